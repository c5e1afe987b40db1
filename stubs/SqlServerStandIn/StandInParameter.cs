// SQL Server stand-in: a command parameter; a Direction of 0 counts as Input, as SqlClient's does.
// Stand-in for Microsoft SQL Server, which is not on these machines; it answers from its input, keeps no product logic.
using System.Data;
using System.Data.Common;

namespace SqlServerStandIn
{
    public sealed class StandInParameter : DbParameter
    {
        private ParameterDirection direction = ParameterDirection.Input;
        private string parameterName = "";
        private string sourceColumn = "";

        public StandInParameter()
        {
        }

        public StandInParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public override DbType DbType { get; set; } = DbType.String;

        public override ParameterDirection Direction
        {
            get { return direction; }
            set { direction = value == 0 ? ParameterDirection.Input : value; }
        }

        public override bool IsNullable { get; set; }

        public override string ParameterName
        {
            get { return parameterName; }
            set { parameterName = value ?? ""; }
        }

        public override int Size { get; set; }

        public override byte Precision { get; set; }

        public override byte Scale { get; set; }

        public override string SourceColumn
        {
            get { return sourceColumn; }
            set { sourceColumn = value ?? ""; }
        }

        public override bool SourceColumnNullMapping { get; set; }

        public override object Value { get; set; }

        public override void ResetDbType()
        {
            DbType = DbType.String;
        }
    }
}
