/*
 * Forwards mold type and mold line queries to a MoldLineRepository. GetMoldType returns a
 * DataTable, while the two generic async methods await the repository and return its rows as class
 * type T, using ConfigureAwait(false) so continuations skip the caller's context.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    public class MoldLineDataProvider:BaseDataProvider
    {
        private MoldLineRepository moldLineRepository;
        internal MoldLineDataProvider(MoldLineRepository moldLineRepository)
        {
            this.moldLineRepository = moldLineRepository;
        }

        public DataTable GetMoldType()
        {
            return moldLineRepository.GetMoldType();

        }
        public async Task<IEnumerable<T>> GetPatternMoldLine<T>(Guid PatternId) where T : class
        {
            return await moldLineRepository.GetPatternMoldLine<T>(PatternId).ConfigureAwait(false);
        }

        public async Task<IEnumerable<T>> GetMoldLineAsync<T>() where T : class
        {
            return await moldLineRepository.GetMoldLineAsync<T>().ConfigureAwait(false);
        }
    }
}
