/*
 * Holds one connection and its transaction under a GUID Id. Connection must be assigned before
 * BeginTransaction. CommitTransaction and RollbackTransaction each end the transaction and also
 * close and dispose the connection, so an instance serves a single transaction.
 */
using System;
using System.Data;

namespace DAL
{
    internal class ConnectionPool
    {
        public string Id { get; private set; }
        public IDbConnection Connection { get; set; }
        public IDbTransaction Transaction { get; private set; }

        public ConnectionPool()
        {
            Id = Guid.NewGuid().ToString();
        }

        public void BeginTransaction()
        {
            // A connection the caller has already opened is used as it is; any other state is
            // opened first.
            if (Connection.State != ConnectionState.Open) Connection.Open();
            Transaction = Connection.BeginTransaction();
        }

        public void CommitTransaction()
        {
            Transaction.Commit();
            Transaction.Dispose();
            // After this the connection is disposed, so BeginTransaction cannot be called again on
            // this instance.
            CloseAndDisposeConnection();
        }

        public void RollbackTransaction()
        {
            Transaction.Rollback();
            Transaction.Dispose();
            CloseAndDisposeConnection();
        }

        private void CloseAndDisposeConnection()
        {
            if (Connection.State != ConnectionState.Closed) Connection.Close();
            Connection.Dispose();
        }
    }
}
