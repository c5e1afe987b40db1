/*
 * Abstract base for repositories that keeps the constructor-supplied DbContext for subclasses'
 * queries.
 */
namespace DAL
{
    internal abstract class BaseRepository
    {
        protected readonly DbContext dbContext;

        #region Constructors

        public BaseRepository(DbContext dbContext)
        {
            this.dbContext = dbContext;
        }

        #endregion
    }
}
