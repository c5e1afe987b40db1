/*
 * Builds parameter lists from customer register filters and runs stored procedures through the
 * dbContext inherited from BaseRepository. Each call returns either a DataTable of rows or an
 * integer read from the procedure's return value. Each method sets @Parameter to a number that
 * picks which branch of Customer_Register or SP_Customer_Master runs. Optional Guid filters are
 * sent only when not Guid.Empty, and SupStatus only when it is zero or above, so an unset filter
 * is left out of the call rather than sent. GetCustomerDetail and GetTotalCustomerRecords send the
 * same filter set in modes 1 and 2, so a caller can pair one page of rows with the total for
 * paging.
 */
using DAL.Models;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    /// <summary>
    /// Keeps no state of its own: every method builds a fresh parameter list per call and runs it
    /// on the dbContext passed to the constructor.
    /// </summary>
    internal class CustomerRegisterRepository : BaseRepository
    {
        #region Constructors
        /// <summary>
        /// The context is handed to BaseRepository, which makes it available to the methods below
        /// as dbContext.
        /// </summary>
        public CustomerRegisterRepository(DbContext dbContext) : base(dbContext)
        {
        }
        #endregion
        #region Customer Register

        /// <summary>
        /// Runs mode 1 of Customer_Register to fetch one page of customers. PageNumber, PageSize
        /// and InitialLoad are passed through unchanged for the procedure to apply.
        /// </summary>
        public DataTable GetCustomerDetail(CustomerRegisterRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 1));
            paremeters.Add(new Parameter("@PageNumber", obj.PageNumber));
            paremeters.Add(new Parameter("@PageSize", obj.PageSize));
            paremeters.Add(new Parameter("@InitialLoad", obj.InitialLoad));

            // When no customer was picked the id is Guid.Empty, and @CustomerId is left out of the
            // call entirely instead of being sent with that value.
            if (obj.CustomerId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerId", obj.CustomerId));
            }

            paremeters.Add(new Parameter("@IfActualCustomer", obj.IfActualCustomer));
            paremeters.Add(new Parameter("@Customerflag", obj.Customerflag));
            if (obj.CustomerTypeId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerTypeId", obj.CustomerTypeId));
            }
            if (obj.CustomerCategoryId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerCategoryId", obj.CustomerCategoryId));
            }
            if (obj.CustomerGroupId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerGroupId", obj.CustomerGroupId));
            }
            // SupStatus acts as a filter only at zero or above. For example, -1 leaves @SupStatus
            // out, while 0 sends it.
            if (obj.SupStatus >= 0)
            {
                paremeters.Add((new Parameter("@SupStatus", obj.SupStatus)));
            }
            // These flags and the plant string are always sent, whatever their value, unlike the
            // optional Guid filters above.
            paremeters.Add(new Parameter("@EntityId", obj.EntityId));
            paremeters.Add(new Parameter("@IsAll", obj.IsAll));
            paremeters.Add(new Parameter("@Block", obj.Block));
            paremeters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            paremeters.Add(new Parameter("@IsPendingDoc", obj.IsPendingDoc));


            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Customer_Register", paremeters);
        }

        /// <summary>
        /// Runs mode 2 of Customer_Register with the same filters as GetCustomerDetail. It returns
        /// the count the procedure gives back as its return value, not a result set. Keep the two
        /// filter lists in step, or the total will not describe the rows being paged.
        /// </summary>
        public async Task<int> GetTotalCustomerRecords(CustomerRegisterRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 2));
            paremeters.Add(new Parameter("@PageNumber", obj.PageNumber));
            paremeters.Add(new Parameter("@PageSize", obj.PageSize));
            paremeters.Add(new Parameter("@InitialLoad", obj.InitialLoad));
            if (obj.CustomerId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerId", obj.CustomerId));
            }
            paremeters.Add(new Parameter("@Customerflag", obj.Customerflag));
            if (obj.CustomerTypeId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerTypeId", obj.CustomerTypeId));
            }
            if (obj.CustomerCategoryId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerCategoryId", obj.CustomerCategoryId));
            }
            paremeters.Add(new Parameter("@IfActualCustomer", obj.IfActualCustomer));
            if (obj.CustomerGroupId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerGroupId", obj.CustomerGroupId));
            }
            if (obj.SupStatus >= 0)
            {
                paremeters.Add((new Parameter("@SupStatus", obj.SupStatus)));
            }
            paremeters.Add(new Parameter("@EntityId", obj.EntityId));
            paremeters.Add(new Parameter("@IsAll", obj.IsAll));
            paremeters.Add(new Parameter("@Block", obj.Block));
            paremeters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            paremeters.Add(new Parameter("@IsPendingDoc", obj.IsPendingDoc));

            // This parameter carries no input: the procedure's RETURN value comes back through it,
            // and GetResultFromReturnParameter hands that int back as this method's result.
            var returnParameter = new Parameter();
            returnParameter.ParameterName = "@ReturnValue";
            returnParameter.Direction = ParameterDirection.ReturnValue;
            paremeters.Add(returnParameter);
            return dbContext.GetResultFromReturnParameter("Customer_Register", paremeters, CommandType.StoredProcedure);

        }



        /// <summary>
        /// Mode 11 of SP_Customer_Master fetches a customer's contacts. Unlike the lookups below,
        /// the id is always sent, even when it is Guid.Empty.
        /// </summary>
        public DataTable GetCustomerContactDetail(Guid customerId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 11));
            paremeters.Add(new Parameter("@CustomerId", customerId));

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", paremeters);

        }
        public DataTable GetCustomerBankDetail(Guid customerId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 22));
            if (customerId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerId", customerId));
            }
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", paremeters);

        }
        /// <summary>
        /// Mode 26 fetches testing charges, with the same rule of omitting an empty customer id.
        /// </summary>
        public DataTable GetTestingChargeDetail(Guid customerId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 26));
            if (customerId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerId", customerId));
            }
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", paremeters);

        }
        public DataTable GetTDDetail(Guid customerId)
        {
            List<Parameter> paremeters = new List<Parameter>();
            paremeters.Add(new Parameter("@Parameter", 28));
            if (customerId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerId", customerId));
            }
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", paremeters);

        }

        public DataTable CustomerDetailExcel(CustomerRegisterRequestContext obj)
        {

            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", obj.Parameter));
            if (obj.CustomerId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerID", obj.CustomerId));
            }
            // Customerflag is sent only when it is neither null nor "", whereas the paged calls
            // above always send it.
            if (obj.Customerflag != null && obj.Customerflag != "")
            {
                paremeters.Add(new Parameter("@Customerflag", obj.Customerflag));
            }
            if (obj.CustomerCategoryId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerCategoryId", obj.CustomerCategoryId));
            }
            if (obj.CustomerGroupId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerGroupId", obj.CustomerGroupId));
            }
            if (obj.CustomerTypeId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerTypeId", obj.CustomerTypeId));
            }
            paremeters.Add(new Parameter("@IfActualCustomer", obj.IfActualCustomer));
            paremeters.Add(new Parameter("@Active", obj.Active));
            if (obj.SupStatus >= 0)
            {
                paremeters.Add((new Parameter("@SupStatus", obj.SupStatus)));
            }
            paremeters.Add(new Parameter("@EntityId", obj.EntityId));
            paremeters.Add(new Parameter("@All", obj.IsAll));
            paremeters.Add(new Parameter("@Block", obj.Block));
            // Both branches send PlantIdString unchanged, so it reaches the procedure whether it
            // is empty or not.
            if (obj.PlantIdString != string.Empty)
            {
                paremeters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            }
            else
            {
                paremeters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            }
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Customer_Register", paremeters);

        }


        /// <summary>
        /// Mode 25 of SP_Customer_Master returns bank details for the filtered set of customers.
        /// Guids are omitted when empty, Customerflag when null or "", and SupStatus when negative.
        /// </summary>
        public DataTable FetchCustomerBankDetail(CustomerRegisterRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", 25));
            if (obj.CustomerId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerId", obj.CustomerId));
            }
            
            if (obj.Customerflag != null && obj.Customerflag != "")
            {
                paremeters.Add(new Parameter("@Customerflag", obj.Customerflag));
            }
            if (obj.CustomerCategoryId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerCategoryId", obj.CustomerCategoryId));
            }
            if (obj.CustomerTypeId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerTypeId", obj.CustomerTypeId));
            }
            if (obj.CustomerGroupId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerGroupId", obj.CustomerGroupId));
            }

            if (obj.SupStatus >= 0)
            {
                paremeters.Add((new Parameter("@SupStatus", obj.SupStatus)));
            }
            paremeters.Add(new Parameter("@IfActualCustomer", obj.IfActualCustomer));

            paremeters.Add(new Parameter("@EntityId", obj.EntityId));
            paremeters.Add(new Parameter("@IsAll", obj.IsAll));
            paremeters.Add(new Parameter("@Block", obj.Block));
            paremeters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", paremeters);

        }


        /// <summary>
        /// Mode 37 returns address details with the same filters as FetchCustomerBankDetail, except
        /// that SupStatus is never sent here.
        /// </summary>
        public DataTable FetchCustomerAddressDetail(CustomerRegisterRequestContext obj)
        {
            List<Parameter> paremeters = new List<Parameter>();

            paremeters.Add(new Parameter("@Parameter", 37));
            if (obj.CustomerId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerId", obj.CustomerId));
            }
           
            if (obj.Customerflag != null && obj.Customerflag != "")
            {
                paremeters.Add(new Parameter("@Customerflag", obj.Customerflag));
            }
            if (obj.CustomerCategoryId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerCategoryId", obj.CustomerCategoryId));
            }
            if (obj.CustomerTypeId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerTypeId", obj.CustomerTypeId));
            }
            if (obj.CustomerGroupId != Guid.Empty)
            {
                paremeters.Add(new Parameter("@CustomerGroupId", obj.CustomerGroupId));
            }
            paremeters.Add(new Parameter("@IfActualCustomer", obj.IfActualCustomer));

            paremeters.Add(new Parameter("@EntityId", obj.EntityId));
            paremeters.Add(new Parameter("@IsAll", obj.IsAll));
            paremeters.Add(new Parameter("@Block", obj.Block));
            paremeters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", paremeters);
        }
        
        

/// <summary>
/// Mode 38 returns contact details with the same filter set and omission rules as
/// FetchCustomerBankDetail, SupStatus included.
/// </summary>
public DataTable FetchCustomerContactDetail(CustomerRegisterRequestContext obj)
{
    List<Parameter> paremeters = new List<Parameter>();

    paremeters.Add(new Parameter("@Parameter", 38));
    if (obj.CustomerId != Guid.Empty)
    {
        paremeters.Add(new Parameter("@CustomerId", obj.CustomerId));
    }
   
    if (obj.Customerflag != null && obj.Customerflag != "")
    {
        paremeters.Add(new Parameter("@Customerflag", obj.Customerflag));
    }
    if (obj.CustomerCategoryId != Guid.Empty)
    {
        paremeters.Add(new Parameter("@CustomerCategoryId", obj.CustomerCategoryId));
    }
    if (obj.CustomerTypeId != Guid.Empty)
    {
        paremeters.Add(new Parameter("@CustomerTypeId", obj.CustomerTypeId));
    }
    if (obj.CustomerGroupId != Guid.Empty)
    {
        paremeters.Add(new Parameter("@CustomerGroupId", obj.CustomerGroupId));
    }
    if (obj.SupStatus >= 0)
    {
        paremeters.Add((new Parameter("@SupStatus", obj.SupStatus)));
    }
    paremeters.Add(new Parameter("@IfActualCustomer", obj.IfActualCustomer));

    paremeters.Add(new Parameter("@EntityId", obj.EntityId));
    paremeters.Add(new Parameter("@IsAll", obj.IsAll));
    paremeters.Add(new Parameter("@Block", obj.Block));
    paremeters.Add(new Parameter("@PlantIdString", obj.PlantIdString));
    return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_Customer_Master", paremeters);
}
public async Task<int> DeleteCustomerMaster(CustomerRegisterRequestContext obj)
{

    List<Parameter> parameters = new List<Parameter>();

    parameters.Add(new Parameter("@Parameter", 9));
    parameters.Add(new Parameter("@CustomerId", obj.CustomerId));
    parameters.Add(new Parameter("@IsDeleted", obj.IsDeleted));
    parameters.Add(new Parameter("@DeletedBy", obj.UserId));
    // DateTime.Now is the application machine's local time, not UTC and not the database clock, so
    // deletion stamps follow that machine's time zone.
    parameters.Add(new Parameter("@DeletedOn", DateTime.Now));
    parameters.Add(new Parameter("@EntityId", obj.EntityId));

    // The procedure's RETURN value comes back through this parameter and becomes the method's
    // result.
    var returnParameter = new Parameter();
    returnParameter.ParameterName = "@ReturnValue";
    returnParameter.Direction = ParameterDirection.ReturnValue;
    parameters.Add(returnParameter);
    return dbContext.GetResultFromReturnParameter("SP_Customer_Master", parameters, CommandType.StoredProcedure);

}
#endregion

    }
}
