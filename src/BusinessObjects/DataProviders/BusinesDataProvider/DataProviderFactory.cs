using DAL;

namespace DAL
{
    /// <summary>
    /// Hands out data providers by resolving them from the container it is given, with no caching
    /// of its own.
    /// </summary>
    public class DataProviderFactory
    {
        private IoCContainer container;

        public DataProviderFactory(IoCContainer container)
        {
            this.container = container;
        }

        /// <summary>
        /// Return data provider according to the module type
        /// </summary>
        /// <typeparam name="T">Base data provider type</typeparam>
        /// <returns>Concreate data provider type</returns>
        public T GetDataProvider<T>() where T : BaseDataProvider
        {

            // A null container is stored as given, so the failure shows only here, on the first
            // resolve.
            return container.Resolve<T>();
        }

    }
}
