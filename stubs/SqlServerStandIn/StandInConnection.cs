// SQL Server stand-in: the connection; it keeps its connection string, opens, closes and begins transactions.
// Stand-in for Microsoft SQL Server, which is not on these machines; it answers from its input, keeps no product logic.
using System.Data;
using System.Data.Common;

namespace SqlServerStandIn
{
    public sealed class StandInConnection : DbConnection
    {
        private string connectionString = "";
        private string database = "StandIn";
        private ConnectionState state = ConnectionState.Closed;

        public StandInConnection()
        {
        }

        public StandInConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        public override string Database
        {
            get { return database; }
        }

        public override string DataSource
        {
            get { return "StandIn"; }
        }

        public override string ServerVersion
        {
            get { return "16.00.0000"; }
        }

        public override ConnectionState State
        {
            get { return state; }
        }

        protected override DbProviderFactory DbProviderFactory
        {
            get { return StandInFactory.Instance; }
        }

        // The transaction begun on this connection and not yet committed or rolled back, if any.
        internal StandInTransaction Transaction { get; private set; }

        public override void ChangeDatabase(string databaseName)
        {
            database = databaseName;
        }

        public override void Open()
        {
            state = ConnectionState.Open;
        }

        // As with SQL Server, closing rolls back a transaction still open.
        public override void Close()
        {
            if (Transaction != null)
            {
                Transaction.Rollback();
            }
            state = ConnectionState.Closed;
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            Transaction = new StandInTransaction(this, isolationLevel);
            return Transaction;
        }

        protected override DbCommand CreateDbCommand()
        {
            var command = new StandInCommand();
            command.Connection = this;
            return command;
        }

        internal void Ended(StandInTransaction transaction)
        {
            if (Transaction == transaction)
            {
                Transaction = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }
    }
}
