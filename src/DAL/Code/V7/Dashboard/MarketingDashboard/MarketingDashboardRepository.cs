/*
 * Loads the data behind the marketing dashboard panels, one DataTable per panel, each from the
 * same "MarketingDashboard" stored procedure. Every method builds a fresh parameter list, sets the
 * integer "@Parameter" selector (1 to 9) that tells the procedure which result to produce, adds
 * the entity and a date range taken from the request context, and awaits the shared dbContext
 * inherited from BaseRepository. The methods keep no state between calls and can run in any order.
 * All but InquiryDetails also filter by plant.
 */
#region References
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DAL.Models;
using DAL.Models.Request;
#endregion
namespace DAL
{
    /// <summary>
    /// Every method here differs only in the selector value and in which request fields it sends,
    /// so a new panel usually means a new selector plus the matching handling inside the procedure.
    /// </summary>
    class MarketingDashboardRepository : BaseRepository
    {
        /// <summary>
        /// The context handed to the base class is the dbContext that each query method below uses
        /// to run the procedure.
        /// </summary>
        public MarketingDashboardRepository(DbContext dbContext) : base(dbContext) { }
        public async Task<DataTable> InquiryAndAmount(MarketingDashboardRequestContext obj)
        {
            try
            {
                // A new list per call keeps parameters from one request out of the next.
                List<Parameter> parameters = new List<Parameter>();
                // Selector 1 asks the procedure for inquiry counts and amounts, filtered on the
                // inquiry date range.
                parameters.Add(new Parameter("@Parameter", 1));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@PlantID", obj.PlantID));
                parameters.Add(new Parameter("@InquiryDateFrom", obj.InquiryDateFrom));
                parameters.Add(new Parameter("@InquiryDateTo", obj.InquiryDateTo));
                // An empty plantIdString means the "@PlantIdString" parameter is left out rather
                // than sent blank. A null plantIdString is not equal to string.Empty, so in that
                // case the parameter is still added and carries null.
                if (obj.plantIdString != string.Empty) parameters.Add(new Parameter("@PlantIdString", obj.plantIdString));
                // The procedure name and command type are identical in every method; only the
                // parameter list tells the procedure which result set to return.
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                                                                        "MarketingDashboard", parameters);
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Selector 2 uses the quotation date range (QuoteDateFrom/QuoteDateTo) instead of the
        /// inquiry range, so the caller must fill the quote dates for this panel.
        /// </summary>
        public async Task<DataTable> QuotationAndAmount(MarketingDashboardRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                // Changing this number makes the procedure answer as a different panel even though
                // the other parameters stay the same.
                parameters.Add(new Parameter("@Parameter", 2));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@PlantID", obj.PlantID));
                parameters.Add(new Parameter("@QuoteDateFrom", obj.QuoteDateFrom));
                parameters.Add(new Parameter("@QuoteDateTo", obj.QuoteDateTo));
                if (obj.plantIdString != string.Empty) parameters.Add(new Parameter("@PlantIdString", obj.plantIdString));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                                                                        "MarketingDashboard", parameters);
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Selector 3 sends the same fields as QuotationAndAmount (quote dates, entity, plant) and
        /// differs only in the selector, so both panels always cover the same quotation period for
        /// a given request.
        /// </summary>
        public async Task<DataTable> OrderReqandConversionper(MarketingDashboardRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                // Selector 3 must match the branch the procedure uses for order requests and
                // conversion percentages.
                parameters.Add(new Parameter("@Parameter", 3));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@PlantID", obj.PlantID));
                parameters.Add(new Parameter("@QuoteDateFrom", obj.QuoteDateFrom));
                parameters.Add(new Parameter("@QuoteDateTo", obj.QuoteDateTo));
                if (obj.plantIdString != string.Empty) parameters.Add(new Parameter("@PlantIdString", obj.plantIdString));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                                                                        "MarketingDashboard", parameters);
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Selector 4 uses the inquiry date range, like selector 1, so the average is taken over
        /// the same inquiries shown in InquiryAndAmount.
        /// </summary>
        public async Task<DataTable> AverageInqValue(MarketingDashboardRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 4));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@PlantID", obj.PlantID));
                parameters.Add(new Parameter("@InquiryDateFrom", obj.InquiryDateFrom));
                parameters.Add(new Parameter("@InquiryDateTo", obj.InquiryDateTo));
                if (obj.plantIdString != string.Empty) parameters.Add(new Parameter("@PlantIdString", obj.plantIdString));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                                                                        "MarketingDashboard", parameters);
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Selector 5 sends the same inquiry-range filters as selectors 1, 4, 8 and 9.
        /// </summary>
        public async Task<DataTable> InquiryAnalysis(MarketingDashboardRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 5));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@PlantID", obj.PlantID));
                parameters.Add(new Parameter("@InquiryDateFrom", obj.InquiryDateFrom));
                parameters.Add(new Parameter("@InquiryDateTo", obj.InquiryDateTo));
                if (obj.plantIdString != string.Empty) parameters.Add(new Parameter("@PlantIdString", obj.plantIdString));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                                                                        "MarketingDashboard", parameters);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Selector 6 is the only one that sends both date ranges. Inquiries are filtered on the
        /// inquiry dates and quotations on the quote dates, so the caller must fill all four dates.
        /// </summary>
        public async Task<DataTable> InquiryvsQuotation(MarketingDashboardRequestContext obj)
        {
            try
            {
                // The inquiry pair is added before the quote pair here, but the parameters are
                // named, so the procedure does not depend on their position.
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 6));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@PlantID", obj.PlantID));
                parameters.Add(new Parameter("@InquiryDateFrom", obj.InquiryDateFrom));
                parameters.Add(new Parameter("@InquiryDateTo", obj.InquiryDateTo));
                parameters.Add(new Parameter("@QuoteDateFrom", obj.QuoteDateFrom));
                parameters.Add(new Parameter("@QuoteDateTo", obj.QuoteDateTo));
                if (obj.plantIdString != string.Empty) parameters.Add(new Parameter("@PlantIdString", obj.plantIdString));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                                                                        "MarketingDashboard", parameters);
            }
            catch (Exception ex) { throw ex; }
        }

        public async Task<DataTable> InquiryDetails(MarketingDashboardRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 7));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                // The leading underscore in "@_InquiryId" must match the procedure's parameter
                // name exactly, or the value will not bind.
                parameters.Add(new Parameter("@_InquiryId", obj.InquiryId));
                parameters.Add(new Parameter("@InquiryDateFrom", obj.InquiryDateFrom));
                parameters.Add(new Parameter("@InquiryDateTo", obj.InquiryDateTo));  
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                                                                        "MarketingDashboard", parameters);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Selector 8 uses the inquiry date range, entity and plant filters, grouped by inquiry
        /// type in the procedure's result.
        /// </summary>
        public async Task<DataTable> InquiryType(MarketingDashboardRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 8));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@PlantID", obj.PlantID));
                parameters.Add(new Parameter("@InquiryDateFrom", obj.InquiryDateFrom));
                parameters.Add(new Parameter("@InquiryDateTo", obj.InquiryDateTo));
                if (obj.plantIdString != string.Empty) parameters.Add(new Parameter("@PlantIdString", obj.plantIdString));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                                                                        "MarketingDashboard", parameters);
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Selector 9 sends the same filters as selector 8, so the two panels cover the same set of
        /// inquiries for a given request.
        /// </summary>
        public async Task<DataTable> InquiryAbout(MarketingDashboardRequestContext obj)
        {
            try
            {
                List<Parameter> parameters = new List<Parameter>();
                parameters.Add(new Parameter("@Parameter", 9));
                parameters.Add(new Parameter("@EntityID", obj.EntityID));
                parameters.Add(new Parameter("@PlantID", obj.PlantID));
                parameters.Add(new Parameter("@InquiryDateFrom", obj.InquiryDateFrom));
                parameters.Add(new Parameter("@InquiryDateTo", obj.InquiryDateTo));    
                if (obj.plantIdString != string.Empty) parameters.Add(new Parameter("@PlantIdString", obj.plantIdString));
                return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure,
                                                                        "MarketingDashboard", parameters);
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
