/*
 * Reads and updates invoice series data through SeriesRepository. Most methods pass straight
 * through. GetSeriesDepartment sorts the repository's mappings by department, and
 * CheckSampleSeries turns a count into a yes/no answer.
 */
using DAL.Entities;
using DAL.Models;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace DAL
{
    public sealed class SeriesDataProvider : BaseDataProvider
    {
        private SeriesRepository seriesRepository;
        internal SeriesDataProvider(SeriesRepository seriesRepository)
        {
            this.seriesRepository = seriesRepository;
        }

        public DataTable GetSeriesType(SeriesTypes seriesTypes)
        {
            return seriesRepository.GetSeriesType(seriesTypes);
        }

        public SeriesTypeEntity GetSeriesDetailsFromSeriesId(int seriesId)
        {
            return seriesRepository.GetSeriesDetailsFromSeriesId(seriesId);
        }

        public IEnumerable<InvoiceSeriesDepartmentMapping> GetSeriesDepartment(SeriesTypes seriesTypes)
        {
            var seriesList = seriesRepository.GetSeriesDepartment(seriesTypes);

            // OrderBy is deferred, so sorting happens when the caller enumerates. The order is
            // ascending by DepartmentId, and equal ids keep the repository's order. If the
            // repository returns null, OrderBy throws.
            return seriesList.OrderBy(x => x.DepartmentId);
        }

        public bool CheckSampleSeries(int seriesId)
        {
            int count = seriesRepository.CheckSampleSeries(seriesId);
            // True only for a count of exactly 1. A count of 0 gives false, and so does a count of
            // 2.
            if (count == 1)
                return true;
            else
                return false;
        }
        public int CheckDomesticSeriesExists(int seriesId)
        {
            return seriesRepository.CheckDomesticSeriesExists(seriesId);
        }

        public DataTable GetDomesticSeriesData(int seriesId)
        {
            return seriesRepository.GetDomesticSeriesData(seriesId);
        }

        /// <summary>
        /// Takes a SeriesTypes value and returns the repository's int result.
        /// </summary>
        public int BlockUnblockSeries(SeriesTypes seriesId)
        {
            return seriesRepository.BlockUnblockSeries(seriesId);
        }

    }

}
