// SQL Server stand-in: the provider factory, which also holds the journal of commands run and the seeded answers.
// Stand-in for Microsoft SQL Server, which is not on these machines; it answers from its input, keeps no product logic.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace SqlServerStandIn
{
    public sealed class StandInFactory : DbProviderFactory
    {
        // A public static field named Instance, as DbProviderFactories.RegisterFactory(name, Type) looks for.
        public static readonly StandInFactory Instance = new StandInFactory();

        private readonly object sync = new object();
        private readonly List<StandInJournalEntry> journal = new List<StandInJournalEntry>();
        private readonly Dictionary<string, DataTable[]> seeds = new Dictionary<string, DataTable[]>(StringComparer.Ordinal);
        private int sequence;

        private StandInFactory()
        {
        }

        /// <summary>A snapshot of the commands run so far, in order.</summary>
        public IReadOnlyList<StandInJournalEntry> Journal
        {
            get
            {
                lock (sync)
                {
                    return journal.ToArray().AsReadOnly();
                }
            }
        }

        public override DbConnection CreateConnection()
        {
            return new StandInConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new StandInCommand();
        }

        public override DbParameter CreateParameter()
        {
            return new StandInParameter();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new StandInDataAdapter();
        }

        /// <summary>Every later command with exactly this text answers with copies of these result sets.</summary>
        public void Seed(string commandText, params DataTable[] resultSets)
        {
            if (commandText == null)
            {
                throw new ArgumentNullException(nameof(commandText));
            }
            DataTable[] copies = Copy(resultSets ?? new DataTable[0]);
            lock (sync)
            {
                seeds[commandText] = copies;
            }
        }

        public void ClearSeeds()
        {
            lock (sync)
            {
                seeds.Clear();
            }
        }

        /// <summary>Empties the journal and sets the sequence back to 0.</summary>
        public void ClearJournal()
        {
            lock (sync)
            {
                journal.Clear();
                sequence = 0;
            }
        }

        internal int Record(string commandText, IReadOnlyList<KeyValuePair<string, object>> parameters, DbTransaction transaction)
        {
            lock (sync)
            {
                sequence++;
                journal.Add(new StandInJournalEntry(sequence, commandText, parameters, transaction));
                return sequence;
            }
        }

        // Drops the entries of a rolled back transaction. Sequence numbers are not given back.
        internal void Drop(DbTransaction transaction)
        {
            lock (sync)
            {
                journal.RemoveAll(entry => entry.Transaction == transaction);
            }
        }

        // Copies of the result sets seeded for this text, or null when none are.
        internal DataTable[] FindSeed(string commandText)
        {
            lock (sync)
            {
                DataTable[] tables;
                if (commandText == null || !seeds.TryGetValue(commandText, out tables))
                {
                    return null;
                }
                return Copy(tables);
            }
        }

        private static DataTable[] Copy(DataTable[] tables)
        {
            var copies = new DataTable[tables.Length];
            for (int i = 0; i < tables.Length; i++)
            {
                copies[i] = tables[i] == null ? new DataTable() : tables[i].Copy();
            }
            return copies;
        }
    }
}
