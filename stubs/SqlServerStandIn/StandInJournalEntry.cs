// SQL Server stand-in: one journal entry, a command that was run with its input parameters.
// Stand-in for Microsoft SQL Server, which is not on these machines; it answers from its input, keeps no product logic.
using System.Collections.Generic;
using System.Data.Common;

namespace SqlServerStandIn
{
    public sealed class StandInJournalEntry
    {
        internal StandInJournalEntry(int sequence, string commandText, IReadOnlyList<KeyValuePair<string, object>> parameters, DbTransaction transaction)
        {
            Sequence = sequence;
            CommandText = commandText;
            Parameters = parameters;
            Transaction = transaction;
        }

        /// <summary>1, 2, 3, ... in the order the commands ran.</summary>
        public int Sequence { get; }

        public string CommandText { get; }

        /// <summary>The Input and InputOutput parameters, in order: names as given, values as given.</summary>
        public IReadOnlyList<KeyValuePair<string, object>> Parameters { get; }

        internal DbTransaction Transaction { get; }

        public override string ToString()
        {
            return Sequence + ": " + CommandText;
        }
    }
}
