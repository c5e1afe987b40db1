/*
 * Wraps the Charge and Purchase_Item_Master stored procedures, which list, check, save, delete and
 * unblock charges and look up item quality and RR data for them. Every method builds a fresh
 * parameter list whose first entry is an integer selector in @Parameter, adds fields from a
 * ChargeMasterRequestContext, and hands the list to the DbContext from BaseRepository. Reads
 * return the DataTable from GetTabularResultAsync. Insert, update, delete and unblock return an
 * int taken from an appended @RETURN_VALUE parameter. Charging and RR item lists travel as XML
 * strings made from DataTables named Charging and RR, and the class keeps no fields, so calls
 * share no state here.
 */
using DAL.Models;
using DAL.Models.Request;
using CommonUtilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.IO;

namespace DAL
{
    internal class ChargeMasterRepository : BaseRepository
    {
        public ChargeMasterRepository(DbContext dbContext) : base(dbContext)
        {

        }

        /// <summary>
        /// Selector 18 on Purchase_Item_Master; the charge name filter is added only when
        /// non-empty, while EntityId is always sent.
        /// </summary>
        public async Task<DataTable> FetchChargingMaterialAsync(ChargeMasterRequestContext obj)
        {
            try
            {

                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@" + "Parameter", 18));

                if (!string.IsNullOrEmpty(obj.ChargeName))
                parameters.Add(new Parameter("@ChargeName", obj.ChargeName));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));


                return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public async Task<DataTable> FetchItemQualityPeraMappingAsync(ChargeMasterRequestContext obj)
        {
            try
            {

                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@" + "Parameter", 52));

                if (obj.PurchaseItemId != null && obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@ItemId", obj.PurchaseItemId));


                return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<int> InsertChargeingAsync(ChargeMasterRequestContext obj)
        {
            try
            {

                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@" + "Parameter", 2));


                if (obj.Charging != null && obj.Charging.Count > 0)
                {
                    // The DataTable name becomes the XML element name for each row, so "Charging"
                    // and "RR" are the element names the procedure receives.
                    DataTable dtCharge = obj.Charging.ToDataTable<ChargingItem>();
                    dtCharge.TableName = "Charging";
                    using (var sw = new StringWriter())
                    {
                        dtCharge.WriteXml(sw);
                        parameters.Add(new Parameter("@ChargeTable", sw.ToString()));
                    }
                }
                else
                {
                    parameters.Add(new Parameter("@ChargeTable", ""));
                }

                if (obj.RR != null && obj.RR.Count > 0)
                {
                    DataTable dtRR = obj.RR.ToDataTable<RRItem>();
                    dtRR.TableName = "RR";
                    using (var sw = new StringWriter())
                    {
                        dtRR.WriteXml(sw);
                        parameters.Add(new Parameter("@RRTable", sw.ToString()));
                    }
                }
                else
                {
                    parameters.Add(new Parameter("@RRTable", ""));
                }


                parameters.Add(new Parameter("@CreatedBy", obj.UserId));
                // CreatedOn is the local time of the machine running this code at the moment of
                // the call, not a database time.
                parameters.Add(new Parameter("@CreatedOn", DateTime.Now));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));


                // The return-value parameter is added after all inputs; the int handed back to the
                // caller comes from it.
                var returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("Charge", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Update uses selector 11 and identifies the charge by ChargeName. ModifiedBy, CreatedBy
        /// and DeletedBy all carry the same UserId, each paired with its own DateTime.Now reading,
        /// so all three audit pairs are sent on every update.
        /// </summary>
        public async Task<int> UpdateChargeingAsync(ChargeMasterRequestContext obj)
        {
            try
            {

                var parameters = new List<Parameter>
            {
            new Parameter("@Parameter", 11)
            ,new Parameter("@ChargeName",obj.ChargeName)
            ,new Parameter("@isdefault",obj.IsDefault)
            ,new Parameter("@MetalID",obj.MetalID)
            ,new Parameter("@Modifiedby",obj.UserId)
            ,new Parameter("@ModifiedOn",DateTime.Now)
            ,new Parameter("@CreatedBy",obj.UserId)
            ,new Parameter("@CreatedOn",DateTime.Now)
            ,new Parameter("@DeletedBy",obj.UserId)
            ,new Parameter("@DeletedOn",DateTime.Now)
            };

                // Same empty-string fallback as InsertChargeingAsync: a missing list sends ""
                // rather than leaving the parameter out.
                if (obj.Charging != null && obj.Charging.Count > 0)
                {
                    DataTable dtCharge = obj.Charging.ToDataTable<ChargingItem>();
                    dtCharge.TableName = "Charging";
                    using (var sw = new StringWriter())
                    {
                        dtCharge.WriteXml(sw);
                        parameters.Add(new Parameter("@ChargeTable", sw.ToString()));
                    }
                }
                else
                {
                    parameters.Add(new Parameter("@ChargeTable", ""));
                }

                if (obj.RR != null && obj.RR.Count > 0)
                {
                    DataTable dtRR = obj.RR.ToDataTable<RRItem>();
                    dtRR.TableName = "RR";
                    using (var sw = new StringWriter())
                    {
                        dtRR.WriteXml(sw);
                        parameters.Add(new Parameter("@RRTable", sw.ToString()));
                    }
                }
                else
                {
                    parameters.Add(new Parameter("@RRTable", ""));
                }

                // EntityId goes last among the inputs here, while insert also sends it; unlike
                // insert, no separate @CreatedBy/@CreatedOn step follows the tables.
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                var returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("Charge", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Selector 3 sends only MetalID, and sends it even when it is 0, unlike FetchAllDataAsync
        /// where zero leaves it out.
        /// </summary>
        public async Task<DataTable> FetchIsDefaultAsync(ChargeMasterRequestContext obj)
        {
            try
            {

                var parameters = new List<Parameter>();
                parameters.Add(new Parameter("@" + "Parameter", 3));
                parameters.Add(new Parameter("@MetalID", obj.MetalID));
                return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "Charge", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> FetchAllDataAsync(ChargeMasterRequestContext obj)
        {
            try
            {

                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@" + "Parameter", 4));
                parameters.Add(new Parameter("@EntityId", obj.EntityId));
                if (obj.MetalID != 0)
                    parameters.Add(new Parameter("@MetalID", obj.MetalID));
                if (obj.PurchaseItemId != Guid.Empty && obj.PurchaseItemId != null)
                    parameters.Add(new Parameter("@purchaseitemid", obj.PurchaseItemId));
                if (!string.IsNullOrEmpty(obj.ChargeName))
                    parameters.Add(new Parameter("@ChargeName", obj.ChargeName));
                parameters.Add(new Parameter("@IsAll", obj.IsAll));

                if (obj.Block != null)
                    parameters.Add(new Parameter("@Block", obj.Block));

                return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "Charge", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Selector 8 sends only the name, with no EntityId, so the lookup is not narrowed by
        /// entity; ChargeName is passed as given, with no empty check.
        /// </summary>
        public async Task<DataTable> CheckChargeNameAsync(ChargeMasterRequestContext obj)
        {
            try
            {

                var parameters = new List<Parameter>
            {
            new Parameter("@Parameter", 8)
            ,new Parameter("@ChargeName",obj.ChargeName)
            };

                return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "Charge", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<DataTable> FetchRRTypeAsync(ChargeMasterRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@" + "Parameter", 77));

                if (obj.PurchaseItemId != null && obj.PurchaseItemId != Guid.Empty)
                    parameters.Add(new Parameter("@ItemId", obj.PurchaseItemId));

                return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "Purchase_Item_Master", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        /// <summary>
        /// Selector 10 fetches a charge for editing by ChargeName and EntityID, and always sends
        /// both.
        /// </summary>
        public async Task<DataTable> FetchDataForChargeEditAsync(ChargeMasterRequestContext obj)
        {
            try
            {

                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@" + "Parameter", 10));
                parameters.Add(new Parameter("@ChargeName", obj.ChargeName));
                parameters.Add(new Parameter("@EntityID", obj.EntityId));


                return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "Charge", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Delete keys the charge by ChargeName and records UserId and DateTime.Now as DeletedBy
        /// and DeletedOn; it differs from UnBlockChargeAsync only in its selector, 12 here and 19
        /// there.
        /// </summary>
        public async Task<int> DeleteChargeAsync(ChargeMasterRequestContext obj)
        {
            try
            {

                var parameters = new List<Parameter>
            {
            new Parameter("@Parameter", 12)
            ,new Parameter("@ChargeName",obj.ChargeName)
            ,new Parameter("@DeletedBy",obj.UserId)
            ,new Parameter("@DeletedOn",DateTime.Now)
            };
                var returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);

                return await dbContext.GetResultFromReturnParameterAsync("Charge", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Unblock reuses the DeletedBy and DeletedOn parameters to record who made the change and
        /// when.
        /// </summary>
        public async Task<int> UnBlockChargeAsync(ChargeMasterRequestContext obj)
        {
            try
            {

                var parameters = new List<Parameter>
            {
            new Parameter("@Parameter", 19)
            ,new Parameter("@ChargeName",obj.ChargeName)
            ,new Parameter("@DeletedBy",obj.UserId)
            ,new Parameter("@DeletedOn",DateTime.Now)
            };
                var returnParameter = new Parameter
                {
                    ParameterName = "@RETURN_VALUE",
                    Direction = ParameterDirection.ReturnValue
                };

                parameters.Add(returnParameter);


                return await dbContext.GetResultFromReturnParameterAsync("Charge", parameters, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The only method here that takes no request: selector 34 is sent alone, so the result is
        /// not filtered by entity.
        /// </summary>
        public async Task<DataTable> FetchGradeForFilterAsync()
        {
            try
            {

                var parameters = new List<Parameter>
            {
            new Parameter("@Parameter", 34)
            };

                return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "Charge", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Selector 9 always sends EntityID, then adds the name when non-empty, the item when not
        /// Guid.Empty, a non-zero ChargeID, and PageName whenever it is not null. Because only null
        /// is checked, an empty PageName string is still sent.
        /// </summary>
        public async Task<DataTable> FetchAllItemByChargeNameAsync(ChargeMasterRequestContext obj)
        {
            try
            {

                var parameters = new List<Parameter>
            {
            new Parameter("@Parameter", 9)
            ,new Parameter("@EntityID",obj.EntityId)
            };

                if (!string.IsNullOrEmpty(obj.ChargeName))
                    parameters.Add(new Parameter("@ChargeName", obj.ChargeName));
                if (obj.PurchaseItemId != Guid.Empty && obj.PurchaseItemId != null)
                    parameters.Add(new Parameter("@PurchaseItemId", obj.PurchaseItemId));
                if (obj.ChargeID != 0)
                    parameters.Add(new Parameter("@ChargeId", obj.ChargeID));
                if (obj.PageName != null)
                    parameters.Add(new Parameter("@PageName", obj.PageName));

                return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "Charge", parameters);

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Selector 20 sends ChargeName and EntityID unconditionally, unlike
        /// FetchAllItemByChargeNameAsync, where the name is optional.
        /// </summary>
        public async Task<DataTable> FetchAllRRItemByChargeNameAsync(ChargeMasterRequestContext obj)
        {
            try
            {

                var parameters = new List<Parameter>
            {
            new Parameter("@Parameter", 20)
            ,new Parameter("@ChargeName",obj.ChargeName)
            ,new Parameter("@EntityID",obj.EntityId)
            };


                return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "Charge", parameters);

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Selector 33 takes only EntityID and returns the Charge procedure's table unchanged.
        /// </summary>
        public async Task<DataTable> FetchChargeNameForFilter(ChargeMasterRequestContext obj)
        {
            try
            {

                var parameters = new List<Parameter>
            {
            new Parameter("@Parameter", 33),
            new Parameter("@EntityID",obj.EntityId)
            };

                return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "Charge", parameters);

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Same shape as FetchChargeNameForFilter, with selector 35 instead of 33.
        /// </summary>
        public async Task<DataTable> FetchItemForFilter(ChargeMasterRequestContext obj)
        {
            try
            {

                var parameters = new List<Parameter>
            {
            new Parameter("@Parameter", 35),
            new Parameter("@EntityID",obj.EntityId)
            };

                return await dbContext.GetTabularResultAsync<DataTable>(System.Data.CommandType.StoredProcedure, "Charge", parameters);

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
    }
}
