/*
 * Sends furnace-master lookups, saves and deletes to the Production stored procedure, each call
 * carrying its own fixed @Parameter code (59, 127, 118, 63 or 65). The three lookups return a
 * DataTable scoped by EntityID, and they add the furnace name or short code only when it is
 * non-empty. Save and delete append a @ReturnValue parameter and return the int obtained from
 * GetResultFromReturnParameterAsync. The methods share only the injected dbContext, and
 * SaveFurnacemaster does not call the duplicate checks itself.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    class FuranceMasterRepository : BaseRepository
    {
        #region ctor
        public FuranceMasterRepository(DbContext dbContext) : base(dbContext)
        {

        }

        public async Task<DataTable> GetDuplicateFurnace(FuranceMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                parameters.Add(new Parameter("@Parameter", 59));

                if (obj.Furnace != null && obj.Furnace != string.Empty)
                    parameters.Add(new Parameter("@Furnace", obj.Furnace));


                parameters.Add(new Parameter("@EntityID", obj.EntityID));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Production", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Has the same parameter shape as GetDuplicateFurnace but uses code 127, returning the
        /// rows Production yields for that furnace name and entity.
        /// </summary>
        public async Task<DataTable> FurnaceUsed(FuranceMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                parameters.Add(new Parameter("@Parameter", 127));

                if (obj.Furnace != null && obj.Furnace != string.Empty)
                    parameters.Add(new Parameter("@Furnace", obj.Furnace));


                parameters.Add(new Parameter("@EntityID", obj.EntityID));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Production", parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// To get Duplicate ShortCode
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<DataTable> GetDuplicateShortCode(FuranceMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();

                parameters.Add(new Parameter("@Parameter", 118));

                // Only a non-empty ShortCode is sent; EntityID is added in every case.
                if (obj.ShortCode != null && obj.ShortCode != string.Empty)
                    parameters.Add(new Parameter("@ShortCode", obj.ShortCode));


                parameters.Add(new Parameter("@EntityID", obj.EntityID));

                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "Production", parameters);
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// To save furnace master
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<int> SaveFurnacemaster(FuranceMasterRequestContext obj)
        {
            try
            {
                // The five descriptive fields are sent unconditionally, including null or zero
                // values.
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 63));
                parameters.Add(new Parameter("@Furnace", obj.Furnace));
                parameters.Add(new Parameter("@ShortCode", obj.ShortCode));
                parameters.Add(new Parameter("@FurnaceCapacity", obj.FurnaceCapacity));
                parameters.Add(new Parameter("@FurnaceSize", obj.FurnaceSize));
                parameters.Add(new Parameter("@MoltenMetalWeight", obj.MoltenMetalWeight));
                // A nonzero FurnaceId sends the id and the modification stamp; FurnaceId 0 sends
                // neither. CreatedBy and CreatedOn are added below in both cases, set from UserId
                // and the current time.
                if (obj.FurnaceId != 0)
                {
                    parameters.Add(new Parameter("@FurnaceId", obj.FurnaceId));
                    parameters.Add(new Parameter("@ModifiedBy", obj.UserId));
                    parameters.Add(new Parameter("@ModifiedOn", DateTime.Now));
                }
                // LifeofLining is sent only when it is positive; 0 or a negative value leaves the
                // parameter out.
                if (obj.LifeofLining > 0)
                {
                    parameters.Add(new Parameter("@LifeofLining", obj.LifeofLining));
                }
                parameters.Add(new Parameter("@CreatedBy", obj.UserId));
                parameters.Add(new Parameter("@CreatedOn", DateTime.Now));
                parameters.Add(new Parameter("@HeatTimeMin", obj.HeatTimeMin));
                parameters.Add(new Parameter("@HeatTimeMax", obj.HeatTimeMax));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));

                // The return-value parameter goes last, after all inputs. ConfigureAwait(false)
                // lets the method resume without returning to the captured synchronization
                // context.
                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@ReturnValue",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Production", parameters, CommandType.StoredProcedure).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// To delete furnace master Data
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<int> DeleteFurnace(FuranceMasterRequestContext obj)
        {

            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 65));
                // Without a nonzero FurnaceId, the call carries only @Parameter 65 and the
                // return-value parameter.
                if (obj.FurnaceId != 0)
                {
                    parameters.Add(new Parameter("@FurnaceId", obj.FurnaceId));

                }
                Parameter returnParameter = new Parameter
                {
                    ParameterName = "@ReturnValue",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);
                return await dbContext.GetResultFromReturnParameterAsync("Production", parameters, CommandType.StoredProcedure).ConfigureAwait(false);

            }
            catch (Exception)
            {
                throw;
            }

        }

        #endregion
    }
}
