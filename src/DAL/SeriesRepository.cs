using DAL.Entities;
using DAL.Models;
using System.Collections.Generic;
using System.Data;

namespace DAL
{
    internal class SeriesRepository : BaseRepository
    {
        public SeriesRepository(DbContext dbContext) : base(dbContext)
        {
        }

        public DataTable GetSeriesType(SeriesTypes seriesTypes)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@PlantIdString", seriesTypes.PlantId));
            parameters.Add(new Parameter("@SeriesType", seriesTypes.SeriesType));
            if (!string.IsNullOrEmpty(seriesTypes.PageName))
                parameters.Add(new Parameter("@ps_PageName", seriesTypes.PageName));
            parameters.Add(new Parameter("@IsBlock", seriesTypes.IsBlock));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchSeriesType", parameters);
        }

        public SeriesTypeEntity GetSeriesDetailsFromSeriesId(int seriesId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 17));
            parameters.Add(new Parameter("@SeriesId", seriesId));
            return dbContext.Get<SeriesTypeEntity>("Invoice_Series", parameters);
        }

        public IEnumerable<InvoiceSeriesDepartmentMapping> GetSeriesDepartment(SeriesTypes seriesTypes)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@SeriesId", seriesTypes.SeriesId));
            parameters.Add(new Parameter("@SeriesType", seriesTypes.SeriesType));
            parameters.Add(new Parameter("@EntityId", seriesTypes.EntityId));
            return dbContext.GetAll<InvoiceSeriesDepartmentMapping>("Invoice_Series", parameters);
        }

        public int CheckSampleSeries(int seriesId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@SeriesId", seriesId));
            return dbContext.Count("Invoice_Series", parameters);
        }

        public int CheckDomesticSeriesExists(int seriesId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@Parameter", 18));
            parameters.Add(new Parameter("@SeriesID", seriesId));
            parameters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Invoice_Series", parameters, CommandType.StoredProcedure);
        }

        public DataTable GetDomesticSeriesData(int seriesId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@SeriesId", seriesId));
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "Invoice_Series", parameters);
        }

        public int BlockUnblockSeries(SeriesTypes seriesId)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter("@SeriesId", seriesId.SeriesId));
            parameters.Add(new Parameter("@IsBlock", seriesId.IsBlock));
            parameters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
            return dbContext.GetResultFromReturnParameter("Invoice_Series", parameters, CommandType.StoredProcedure);
        }
    }
}
