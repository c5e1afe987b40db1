/*
 * Runs a caller's action inside a transaction on one pooled connection, passing the connection's
 * Id. It commits on success, rolls back and rethrows on exception, and removes the connection from
 * the pool in finally.
 */
using System;

namespace DAL
{
    internal class UnitOfWork
    {
        private readonly DbContext dbContext;
        public UnitOfWork(DbContext dbContext)
        {
            this.dbContext = dbContext;
        }

        public void DoWork(Action<string> action)
        {
            var connectionObject = dbContext.CreateConnectionInPool();
            try
            {
                connectionObject.BeginTransaction();

                action(connectionObject.Id);

                connectionObject.CommitTransaction();
            }
            catch (Exception e)
            {
                connectionObject.RollbackTransaction();
                throw e;
            }
            finally
            {
                dbContext.RemoveConnectionFromPool(connectionObject.Id);
            }
        }
    }
}
