/*
 * Describes a database command as data: the command text, its CommandType and a sequence of named
 * parameters. Each parameter carries a value, a direction, and an optional DbType, size, precision
 * and scale. A new SQLRequestContext defaults to CommandType.StoredProcedure, so CommandText is
 * read as a procedure name unless the caller changes the type.
 */
namespace DAL.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class SQLRequestContext
    {
        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public IEnumerable<Parameter> Parameters { get; set; }
        public SQLRequestContext()
        {
            CommandType = CommandType.StoredProcedure;
        }
    }

    public sealed class Parameter
    {

        public string ParameterName { get; set; }
        public object Value { get; set; }
        public ParameterDirection Direction { get; set; }
        public DbType? DbType { get; set; }
        public Int32? Size { get; set; }
        public Byte? Precision { get; set; }
        public Byte? Scale { get; set; }
        public IDbDataParameter AttachedParam { get; set; }

        /// <summary>
        /// These two properties are internal, so only code in this assembly can set or read them;
        /// callers outside it see only the public members.
        /// </summary>
        internal Object OutputTarget { get; set; }
        internal Boolean CameFromTemplate { get; set; }

        public Parameter()
        {
        }

        public Parameter(String parameterName, Object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public Parameter(String parameterName, Object value, DbType dbType)
        {
            ParameterName = parameterName;
            Value = value;
            DbType = dbType;
        }
    }
}
