/*
 * Extension helpers that treat a default value as empty, map CLR types to DbType, append
 * DbParameters to a command, and turn lists into DataTables through DAL.GlobalFunctionHelper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace CommonUtilities
{
    /// <summary>
    /// Extension members that the DAL's repositories and DbContext call.
    /// </summary>
    public static class DotNetExtensions
    {
        /// <summary>
        /// A Guid cannot be null, so only Guid.Empty counts as empty here.
        /// </summary>
        public static bool IsNullOrEmpty(this Guid value)
        {
            return value == Guid.Empty;
        }

        /// <summary>
        /// The null test runs first, so Value is read only when a value is present.
        /// </summary>
        public static bool IsNullOrEmpty(this Guid? value)
        {
            return value == null || value.Value == Guid.Empty;
        }

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// A table that has columns but zero rows also counts as empty.
        /// </summary>
        public static bool IsNullOrEmpty(this DataTable value)
        {
            return value == null || value.Rows.Count == 0;
        }

        /// <summary>
        /// Zero counts as empty, so an id of 0 reads as not set. The long overload below follows
        /// the same rule.
        /// </summary>
        public static bool IsNullOrEmpty(this int value)
        {
            return value == 0;
        }

        public static bool IsNullOrEmpty(this long value)
        {
            return value == 0;
        }

        /// <summary>
        /// Any() stops after the first element, so a lazy sequence is started but not walked in
        /// full.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> value)
        {
            return value == null || !value.Any();
        }

        public static DbType ToDbType(this Type type)
        {
            // Unwrapping Nullable first makes int? give DbType.Int32, the same as int.
            type = Nullable.GetUnderlyingType(type) ?? type;
            // Enums map by their underlying type, so an enum backed by byte yields DbType.Byte.
            if (type.IsEnum) type = Enum.GetUnderlyingType(type);
            if (type == typeof(string)) return DbType.String;
            if (type == typeof(char)) return DbType.StringFixedLength;
            if (type == typeof(bool)) return DbType.Boolean;
            if (type == typeof(byte)) return DbType.Byte;
            if (type == typeof(short)) return DbType.Int16;
            if (type == typeof(int)) return DbType.Int32;
            if (type == typeof(long)) return DbType.Int64;
            if (type == typeof(float)) return DbType.Single;
            if (type == typeof(double)) return DbType.Double;
            if (type == typeof(decimal)) return DbType.Decimal;
            if (type == typeof(DateTime)) return DbType.DateTime;
            if (type == typeof(DateTimeOffset)) return DbType.DateTimeOffset;
            if (type == typeof(TimeSpan)) return DbType.Time;
            if (type == typeof(Guid)) return DbType.Guid;
            if (type == typeof(byte[])) return DbType.Binary;
            // Any type not listed above, such as uint or a custom class, falls through to
            // DbType.Object.
            return DbType.Object;
        }

        public static void AddParameters(this DbCommand command, IEnumerable<DbParameter> parameters)
        {
            // A null list is a no-op, not an error. Parameters keep the order of the list.
            if (parameters == null) return;
            foreach (var parameter in parameters)
                command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Only delegates; the conversion rules are those of GlobalFunctionHelper.ToDataTable.
        /// </summary>
        public static DataTable ToDataTable<T>(this List<T> items)
        {
            return DAL.GlobalFunctionHelper.ToDataTable(items);
        }
    }
}
