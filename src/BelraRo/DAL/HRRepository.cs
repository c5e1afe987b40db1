/*
 * Supplies the database calls for payroll allowances (earnings). SP_AllowanceDetails handles
 * insert, update, delete, single fetch, combo data, the name check and reordering, while
 * SP_AllowanceRegister handles the paged list and the total count. Each method begins its
 * Parameter list with @Parameter, the mode number that picks the procedure's branch, so the same
 * number means different things in the two procedures. Write and count methods add a return-value
 * slot and return its integer, and read methods return a DataTable. An earning id of 0 means no
 * id, and most methods then leave @EarningId out.
 */
#region NameSpaces
using DAL.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DAL.Models;
#endregion


namespace DAL
{
    #region Class
    /// <summary>
    /// Holds no fields of its own and reaches the database only through the DbContext passed to
    /// BaseRepository.
    /// </summary>
    class HRRepository : BaseRepository
    {
        #region Constructor
        public HRRepository(DbContext dbContext) : base(dbContext)
        {

        }
        #endregion

        #region Add New Allowance
        /// <summary>
        /// This method will insert the new earnings based on situation 
        /// </summary>
        /// <param name="earningName"></param>
        /// <param name="earningType"></param>
        /// <param name="payslipName"></param>
        /// <param name="payType"></param>
        /// <param name="calculationType"></param>
        /// <param name="isTaxable"></param>
        /// <param name="isConsiderEPF"></param>
        /// <param name="ePFConsideron"></param>
        /// <param name="isConsiderESI"></param>
        /// <param name="Amount"></param>
        /// <param name="createdBy"></param>
        /// <param name="isEarning"></param>
        /// <param name="IsSysGenerated"></param>
        /// <param name="IsEligibalEsic"></param>
        /// <returns></returns>
        public int Insert_EarningDetails(String earningName, Int32 earningType, String payslipName, int payType,
            int calculationType, Boolean isTaxable, Boolean isConsiderEPF, int ePFConsideron, Boolean isConsiderESI,
             Double amount, int createdBy, Boolean isEarning, Boolean IsSysGenerated, Boolean IsEligibalEsic )
        {
            // Mode 1 sends every field unconditionally, including false flags and a zero amount,
            // so the caller must supply a full set of values. No @EarningId is sent in this mode.
            // The IsEligibalEsic argument reaches the procedure under the name @IsEligibleESIC.
            var parameterList = new List<Parameter>
            {
                //0
                 new Parameter("@Parameter",1),
                new Parameter("@EarningTypeName",earningName),	
                new Parameter("@EarningTypeId",earningType),	
                new Parameter("@PayslipName",payslipName),	
                new Parameter("@PayType",payType),		
                new Parameter("@CalculationType",calculationType),
                new Parameter("@IsTaxable",isTaxable),	
                new Parameter("@IsConsiderEPF",isConsiderEPF),	
                new Parameter("@EPFConsideron", ePFConsideron), 
                new Parameter("@IsConsiderESI", isConsiderESI), 
                new Parameter("@Amount", amount), 
                new Parameter("@CreatedBy", createdBy),
                new Parameter("@IsEarning", isEarning),
                new Parameter("@IsSysGenerated", IsSysGenerated),
                  new Parameter("@IsEligibleESIC", IsEligibalEsic),
                new Parameter
                {
                    ParameterName = "@ReturnValue",
                    Direction = ParameterDirection.ReturnValue
                }
            };
            return dbContext.GetResultFromReturnParameter("SP_AllowanceDetails", parameterList, CommandType.StoredProcedure);
        }
        #endregion

        #region Update earning allowence

        /// <summary>
        /// This method will update the earning details
        /// </summary>
        /// <param name="earningName"></param>
        /// <param name="earningType"></param>
        /// <param name="payslipName"></param>
        /// <param name="payType"></param>
        /// <param name="calculationType"></param>
        /// <param name="isTaxable"></param>
        /// <param name="isConsiderEPF"></param>
        /// <param name="ePFConsideron"></param>
        /// <param name="isConsiderESI"></param>
        /// <param name="amount"></param>
        /// <param name="modifiedby"></param>
        /// <param name="modifiediOn"></param>
        /// <param name="earningId"></param>
        /// <param name="isEarning"></param>
        /// <param name="IsSysGenerated"></param>
        /// <param name="IsEligibalEsic"></param>
        /// <returns></returns>
        public int Update_EarningDetails(String earningName, Int32 earningType, String payslipName, int payType,
          int calculationType, Boolean isTaxable, Boolean isConsiderEPF, int ePFConsideron, Boolean isConsiderESI,
           Double amount, int modifiedby, DateTime modifiediOn, int earningId, Boolean isEarning, Boolean IsSysGenerated, Boolean IsEligibalEsic)
        {
            // Mode 2 targets the row named by @EarningId. When earningId is 0 the id is omitted,
            // yet all the other fields are still sent.
            var parameterList = new List<Parameter>
            {
                //0
                 new Parameter("@Parameter",2)
            };

            if (earningId != 0)
                parameterList.Add(new Parameter("@EarningId",earningId));

            // Uses the same field set as insert, with ModifiedBy and ModifiedOn replacing
            // CreatedBy. The modification time is whatever the caller passes in modifiediOn.
            parameterList.AddRange(new List<Parameter>
            {
                new Parameter("@EarningTypeName",earningName),
                new Parameter("@EarningTypeId",earningType),
                new Parameter("@PayslipName",payslipName),
                new Parameter("@PayType",payType),
                new Parameter("@CalculationType",calculationType),
                new Parameter("@IsTaxable",isTaxable),
                new Parameter("@IsConsiderEPF",isConsiderEPF),
                 new Parameter("@EPFConsideron", ePFConsideron), 
                 new Parameter("@IsConsiderESI", isConsiderESI), 
                 new Parameter("@Amount", amount), 
                 new Parameter("@ModifiedBy", modifiedby),
                 new Parameter("@ModifiedOn", modifiediOn),

                 new Parameter("@IsEarning", isEarning),
                new Parameter("@IsSysGenerated", IsSysGenerated),
                new Parameter("@IsEligibleESIC", IsEligibalEsic),
                new Parameter
                {
                    ParameterName = "@ReturnValue",
                    Direction = ParameterDirection.ReturnValue
                }
            });
            return dbContext.GetResultFromReturnParameter("SP_AllowanceDetails", parameterList, CommandType.StoredProcedure);
        }
        #endregion

        #region Delete allowence

        /// <summary>
        /// This method will delete the data based on earning id
        /// </summary>
        /// <param name="earningId"></param>
        /// <param name="isDelete"></param>
        /// <param name="deletedBy"></param>
        /// <param name="deletedOn"></param>
        /// <returns></returns>
        public int Delete_allowanceData(int earningId, int isDelete, int deletedBy, DateTime deletedOn)
        {
            // Mode 3 sends the id, the delete flag, the user and the time on every call. Unlike
            // update, an id of 0 is passed as is, and isDelete is an int forwarded unchanged.
            var parameterList = new List<Parameter>
            {
                //0
                 new Parameter("@Parameter",3),
                //1
                new Parameter("@EarningId",earningId),
                //2
                new Parameter("@IsDeleted",isDelete),
                new Parameter("@DeletedBy",deletedBy),
                new Parameter("@DeletedOn",deletedOn),
                new Parameter
                {
                    ParameterName = "@ReturnValue",
                    Direction = ParameterDirection.ReturnValue
                }
            };
            return dbContext.GetResultFromReturnParameter("SP_AllowanceDetails", parameterList, CommandType.StoredProcedure);
        }
        #endregion

        #region Fetch particular allowance

        /// <summary>
        /// to fetch the particular data 
        /// </summary>
        /// <param name="earningId"></param>
        /// <returns></returns>
        public DataTable GetEarningName(int earningId)
        {
            // Mode 4 fetches one allowance by id. With earningId 0, only the mode is sent.
            var parameterList = new List<Parameter>
            {
                //0
                new Parameter("@Parameter",4)
            };

            if (earningId != 0)
                parameterList.Add(new Parameter("@EarningId",earningId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_AllowanceDetails", parameterList);
        }

        #endregion

        #region Fetch All Earning 
        /// <summary>
        /// This method to fetch the all data
        /// </summary>
        /// <param name="earningId"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <param name="initialLoad"></param>
        /// <returns></returns>
        public DataTable Fetch_AllEarning(int earningId, int pageNumber, int pageSize, int initialLoad)
        {
            // Mode 2 of SP_AllowanceRegister returns one page of rows, and Fetch_TotalRecords
            // calls mode 1 with the same arguments to get the count. Pass matching values to both
            // so the count describes the same list. No offset is worked out here: for example,
            // pageNumber 3 and pageSize 20 reach the procedure as 3 and 20.
            var parameterList = new List<Parameter>
            {
                //0
                 new Parameter("@Parameter",2)
            };

            if (earningId != 0)
                parameterList.Add(new Parameter("@EarningId",earningId));

            parameterList.AddRange(new List<Parameter>
            {
                 new Parameter("@PageNumber",pageNumber),
                 new Parameter("@PageSize",pageSize),
                 new Parameter("@InitialLoad",initialLoad)
            });
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_AllowanceRegister", parameterList);
        }

        /// <summary>
        /// This method to fetch the total records
        /// </summary>
        /// <param name="earningId"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <param name="initialLoad"></param>
        /// <returns></returns>
        public Int32 Fetch_TotalRecords(int earningId, int pageNumber, int pageSize, int initialLoad)
        {
            // The count comes back through the return-value slot rather than as a row, which is
            // why GetResultFromReturnParameter is used here instead of GetTabularResult.
            var parameterList = new List<Parameter>
            {
                //0
                 new Parameter("@Parameter",1)
            };

            if (earningId != 0)
                parameterList.Add(new Parameter("@EarningId",earningId));

            parameterList.AddRange(new List<Parameter>
            {
                 new Parameter("@PageNumber",pageNumber),
                 new Parameter("@PageSize",pageSize),
                 new Parameter("@InitialLoad",initialLoad),
                 new Parameter
                {
                    ParameterName = "@ReturnValue",
                    Direction = ParameterDirection.ReturnValue
                }
            });


            // pageNumber, pageSize and initialLoad are sent even though the result is a single
            // count, keeping the argument set identical to Fetch_AllEarning.
            return dbContext.GetResultFromReturnParameter("SP_AllowanceRegister", parameterList, CommandType.StoredProcedure);
        }
        #endregion

        #region Called when update the allownace
        /// <summary>
        /// This method will fetch all the data while update
        /// </summary>
        /// <param name="earningId"></param>
        /// <returns></returns>
        public DataTable EarningDetailGetData(int earningId)
        {
            // Mode 5 returns the data loaded for editing an allowance. Like mode 4, it leaves out
            // @EarningId when the id is 0.
            var parameterList = new List<Parameter>
            {
                //0
                new Parameter("@Parameter",5)
            };

            if (earningId != 0)
                parameterList.Add(new Parameter("@EarningId",earningId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_AllowanceDetails", parameterList);
        }

        /// <summary>
        /// This method will combo fill based on the situation
        /// </summary>
        /// <param name="earningTypeId"></param>
        /// <returns></returns>
        public DataTable FetchEarningTypeforcombo(int earningTypeId)
        {
            // Mode 7 returns the combo items. The filter key is the earning type id, not the
            // earning id, and 0 sends no filter.
            var parameterList = new List<Parameter>
            {
                //0
                new Parameter("@Parameter",7)
            };

            if (earningTypeId != 0)
                parameterList.Add(new Parameter("@EarningTypeId",earningTypeId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_AllowanceDetails", parameterList);
        }
        #endregion


        #region Check Earning Name
        /// <summary>
        ///This method is used to check the valid earning name
        /// </summary>
        /// <param name="earningId"></param>
        /// <param name="earningTypeName"></param>
        /// <returns></returns>
        public Boolean Check_EarningName(int earningId, String earningTypeName)
        {
            // Mode 9 always sends the name to check, and sends the earning id alongside it only
            // when the id is non-zero.
            var parameterList = new List<Parameter>
            {
                //0
                 new Parameter("@Parameter",9)
            };

            if (earningId != 0)
                parameterList.Add(new Parameter("@EarningId",earningId));

            parameterList.Add(new Parameter("@EarningTypeName",earningTypeName));


            var chk = (System.Data.DataTable)dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_AllowanceDetails", parameterList);
            // Reads the temp column of the first returned row and returns true only when its text
            // is exactly "1". Any other text, such as "0", "True" or the empty string from a
            // DBNull, gives false.
            if (chk.Rows[0]["temp"].ToString() == "1")
                return true;
            else
                return false;
        }
        #endregion

        #region Update allowance order 
        /// <summary>
        ///This method will update indivisual order 
        /// </summary>
        /// <param name="EarningTypeName"></param>
        /// <param name="SerialNo"></param>
        /// <param name="OtherEarningId"></param>
        /// <param name="OtherSerialNo"></param>
        /// <param name="modifiedby"></param>
        /// <param name="modifiediOn"></param>
        /// <param name="earningId"></param>
        /// <returns></returns>
        public int UpdateAllowanceMaster(string EarningTypeName, Int32 SerialNo, Guid OtherEarningId,
            int OtherSerialNo, int modifiedby, DateTime modifiediOn, int earningId)

        {
            // Mode 6 sends this earning's id, name and new sequence together with another
            // earning's id and serial number, so both rows' order positions reach the procedure in
            // one call. OtherEarningId is a Guid while earningId is an int, and each is passed
            // with its own type.
            var parameterList = new List<Parameter>
            {
                new Parameter("@Parameter",6),

				new Parameter("@EarningId",earningId),

                new Parameter("@EarningTypeName",EarningTypeName),
               
                new Parameter("@EarningSequence",SerialNo),
                 new Parameter("@OtherEarningId",OtherEarningId),
                 new Parameter("@OtherSerialNo",OtherSerialNo),
				 new Parameter("@ModifiedBy",modifiedby),
                 new Parameter("@ModifiedOn",modifiediOn),
                 new Parameter
                {
                    ParameterName = "@ReturnValue",
                    Direction = ParameterDirection.ReturnValue
                }
            };
            // The procedure's integer return value is handed back unchanged to the caller.
            return dbContext.GetResultFromReturnParameter("SP_AllowanceDetails", parameterList, CommandType.StoredProcedure);
        }
        #endregion
    }
}
#endregion
