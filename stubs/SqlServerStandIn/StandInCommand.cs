// SQL Server stand-in: the command; it journals each run and answers from the seeds or from its own text and parameters.
// Stand-in for Microsoft SQL Server, which is not on these machines; it answers from its input, keeps no product logic.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace SqlServerStandIn
{
    public sealed class StandInCommand : DbCommand
    {
        private readonly StandInParameterCollection parameters = new StandInParameterCollection();
        private string commandText = "";

        public override string CommandText
        {
            get { return commandText; }
            set { commandText = value ?? ""; }
        }

        public override int CommandTimeout { get; set; } = 30;

        /// <summary>
        /// Stored here but never read: a StoredProcedure command is journaled and answered like any
        /// other text, whereas SQL Server would run the procedure.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override bool DesignTimeVisible { get; set; } = true;

        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;

        protected override DbConnection DbConnection { get; set; }

        protected override DbTransaction DbTransaction { get; set; }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new StandInParameter();
        }

        // With seeds this still answers 1: a seed gives result sets, not a row count.
        public override int ExecuteNonQuery()
        {
            // SQL Server returns the number of rows the statement affected; this stub returns 1,
            // or 0 for a refused command, whatever the text does.
            return Run().Refused ? 0 : 1;
        }

        public override object ExecuteScalar()
        {
            Outcome outcome = Run();
            if (outcome.Refused)
            {
                return 0;
            }
            if (outcome.Seeded != null && outcome.Seeded.Length > 0 && outcome.Seeded[0].Rows.Count > 0 && outcome.Seeded[0].Columns.Count > 0)
            {
                return outcome.Seeded[0].Rows[0][0];
            }
            // Where SqlCommand gives null when the first result set has no row, this stub gives
            // the journal sequence number.
            return outcome.Sequence;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            Outcome outcome = Run();
            DataTable[] tables = outcome.Seeded;
            if (outcome.Refused || tables == null)
            {
                tables = new[] { Echo(outcome.Inputs, !outcome.Refused) };
            }
            if (tables.Length == 0)
            {
                tables = new[] { new DataTable() };
            }
            // DataTableReader is sealed, so CommandBehavior.CloseConnection is not honoured: the caller closes the connection.
            return new DataTableReader(tables);
        }

        // Journals the command, then gives its Output, InputOutput and ReturnValue parameters the sequence number (0 when refused).
        private Outcome Run()
        {
            var outcome = new Outcome();
            outcome.Inputs = new List<KeyValuePair<string, object>>();
            foreach (DbParameter parameter in parameters)
            {
                if (parameter.Direction == 0 || parameter.Direction == ParameterDirection.Input || parameter.Direction == ParameterDirection.InputOutput)
                {
                    outcome.Inputs.Add(new KeyValuePair<string, object>(parameter.ParameterName, parameter.Value));
                }
            }
            outcome.Sequence = StandInFactory.Instance.Record(commandText, outcome.Inputs.AsReadOnly(), OpenTransaction());
            outcome.Refused = commandText.IndexOf("Licence", StringComparison.OrdinalIgnoreCase) >= 0;
            outcome.Seeded = outcome.Refused ? null : StandInFactory.Instance.FindSeed(commandText);
            foreach (DbParameter parameter in parameters)
            {
                if (parameter.Direction == ParameterDirection.Output || parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.ReturnValue)
                {
                    parameter.Value = outcome.Refused ? 0 : outcome.Sequence;
                }
            }
            return outcome;
        }

        private StandInTransaction OpenTransaction()
        {
            var transaction = Transaction as StandInTransaction;
            if (transaction != null && transaction.IsOpen)
            {
                return transaction;
            }
            var connection = Connection as StandInConnection;
            return connection == null ? null : connection.Transaction;
        }

        // The answer to an unseeded query: a column CommandText, then one column per named input parameter (without '@').
        private DataTable Echo(List<KeyValuePair<string, object>> inputs, bool withRow)
        {
            var table = new DataTable();
            var values = new List<object>();
            table.Columns.Add("CommandText", typeof(string));
            values.Add(commandText);
            foreach (KeyValuePair<string, object> input in inputs)
            {
                string name = (input.Key ?? "").TrimStart('@');
                if (name.Length == 0 || table.Columns.Contains(name))
                {
                    continue;
                }
                object value = input.Value ?? DBNull.Value;
                var tableValue = value as DataTable;
                if (tableValue != null)
                {
                    value = tableValue.Rows.Count;
                }
                table.Columns.Add(name, value is DBNull ? typeof(object) : value.GetType());
                values.Add(value);
            }
            if (withRow)
            {
                table.Rows.Add(values.ToArray());
            }
            return table;
        }

        private sealed class Outcome
        {
            public int Sequence;
            public bool Refused;
            public DataTable[] Seeded;
            public List<KeyValuePair<string, object>> Inputs;
        }
    }
}
