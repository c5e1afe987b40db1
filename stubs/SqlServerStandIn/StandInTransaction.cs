// SQL Server stand-in: a transaction; Rollback drops its entries from the journal, Commit keeps them.
// Stand-in for Microsoft SQL Server, which is not on these machines; it answers from its input, keeps no product logic.
using System.Data;
using System.Data.Common;

namespace SqlServerStandIn
{
    public sealed class StandInTransaction : DbTransaction
    {
        private readonly StandInConnection connection;
        private readonly IsolationLevel isolationLevel;

        internal StandInTransaction(StandInConnection connection, IsolationLevel isolationLevel)
        {
            this.connection = connection;
            this.isolationLevel = isolationLevel == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : isolationLevel;
        }

        public override IsolationLevel IsolationLevel
        {
            get { return isolationLevel; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
        }

        internal bool IsOpen { get; private set; } = true;

        public override void Commit()
        {
            End();
        }

        public override void Rollback()
        {
            if (IsOpen)
            {
                StandInFactory.Instance.Drop(this);
            }
            End();
        }

        // As with SQL Server, a transaction disposed of before Commit is rolled back.
        protected override void Dispose(bool disposing)
        {
            if (disposing && IsOpen)
            {
                Rollback();
            }
            base.Dispose(disposing);
        }

        private void End()
        {
            IsOpen = false;
            connection.Ended(this);
        }
    }
}
