/*
 * Holds a CoreRepository given at construction but exposes no operations that use it.
 */
using DAL.Repositories;

namespace DAL
{
    public sealed class CoreDataProvider : BaseDataProvider
    {

        CoreRepository coreRepository;

        internal CoreDataProvider(CoreRepository coreRepository)
        {
            this.coreRepository = coreRepository;
        }
    }
}
