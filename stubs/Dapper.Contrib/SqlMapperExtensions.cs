// Replacement for the Dapper.Contrib package, which no registry here serves: only the members that the DAL calls.
// CRUD extension methods on IDbConnection; all SQL runs through Dapper.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Dapper.Contrib.Extensions
{
    public static class SqlMapperExtensions
    {
        private static readonly ConcurrentDictionary<Type, EntityInfo> Infos = new ConcurrentDictionary<Type, EntityInfo>();

        /// <summary>SELECT * FROM table WHERE key = @id; the first row or null.</summary>
        public static T Get<T>(this IDbConnection connection, object id, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            var info = GetInfo(typeof(T));
            return connection.QueryFirstOrDefault<T>(info.RequireKey(info.SelectById), IdParameter(id), transaction, commandTimeout);
        }

        public static Task<T> GetAsync<T>(this IDbConnection connection, object id, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            var info = GetInfo(typeof(T));
            return connection.QueryFirstOrDefaultAsync<T>(info.RequireKey(info.SelectById), IdParameter(id), transaction, commandTimeout);
        }

        /// <summary>SELECT * FROM table.</summary>
        public static IEnumerable<T> GetAll<T>(this IDbConnection connection, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            return connection.Query<T>(GetInfo(typeof(T)).SelectAll, null, transaction, true, commandTimeout);
        }

        public static Task<IEnumerable<T>> GetAllAsync<T>(this IDbConnection connection, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            return connection.QueryAsync<T>(GetInfo(typeof(T)).SelectAll, null, transaction, commandTimeout);
        }

        /// <summary>
        /// INSERT of one entity, or of each item when T is an IEnumerable of entities (Dapper runs the
        /// statement once per item). Kept simple: returns the rows affected, not the generated key,
        /// and does not write the generated key back into the entity.
        /// </summary>
        public static long Insert<T>(this IDbConnection connection, T entityToInsert, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            CheckNotNull(entityToInsert);
            return connection.Execute(GetInfo(EntityType(typeof(T))).Insert, entityToInsert, transaction, commandTimeout);
        }

        public static Task<int> InsertAsync<T>(this IDbConnection connection, T entityToInsert, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            CheckNotNull(entityToInsert);
            return connection.ExecuteAsync(GetInfo(EntityType(typeof(T))).Insert, entityToInsert, transaction, commandTimeout);
        }

        /// <summary>UPDATE by key of one entity, or of each item of an IEnumerable; true if any row was affected.</summary>
        public static bool Update<T>(this IDbConnection connection, T entityToUpdate, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            CheckNotNull(entityToUpdate);
            var info = GetInfo(EntityType(typeof(T)));
            return connection.Execute(info.RequireKey(info.Update), entityToUpdate, transaction, commandTimeout) > 0;
        }

        public static async Task<bool> UpdateAsync<T>(this IDbConnection connection, T entityToUpdate, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            CheckNotNull(entityToUpdate);
            var info = GetInfo(EntityType(typeof(T)));
            return await connection.ExecuteAsync(info.RequireKey(info.Update), entityToUpdate, transaction, commandTimeout).ConfigureAwait(false) > 0;
        }

        /// <summary>DELETE FROM table; true if any row was deleted.</summary>
        public static bool DeleteAll<T>(this IDbConnection connection, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            return connection.Execute(GetInfo(typeof(T)).DeleteAll, null, transaction, commandTimeout) > 0;
        }

        public static async Task<bool> DeleteAllAsync<T>(this IDbConnection connection, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            return await connection.ExecuteAsync(GetInfo(typeof(T)).DeleteAll, null, transaction, commandTimeout).ConfigureAwait(false) > 0;
        }

        private static EntityInfo GetInfo(Type entityType)
        {
            return Infos.GetOrAdd(entityType, t => new EntityInfo(t));
        }

        private static DynamicParameters IdParameter(object id)
        {
            // DynamicParameters infers the database type from the runtime value (int, Guid, ...).
            var parameters = new DynamicParameters();
            parameters.Add("id", id);
            return parameters;
        }

        private static void CheckNotNull(object entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity", "Dapper.Contrib: cannot write a null entity.");
            }
        }

        /// <summary>The entity type itself, or the element type when T is an array or an IEnumerable of entities.</summary>
        private static Type EntityType(Type type)
        {
            if (type.IsArray)
            {
                return type.GetElementType();
            }
            var enumerable = type.IsInterface && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>)
                ? type
                : type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return enumerable == null ? type : enumerable.GetGenericArguments()[0];
        }

        /// <summary>Per-type metadata and the SQL built from it.</summary>
        private sealed class EntityInfo
        {
            private readonly Type type;
            private readonly bool hasKey;

            public EntityInfo(Type type)
            {
                this.type = type;
                var table = type.GetCustomAttribute<TableAttribute>(false);
                var tableName = table != null && !string.IsNullOrWhiteSpace(table.Name) ? table.Name : type.Name;
                // Dapper.Contrib also leaves properties marked [Computed] or [Write(false)] out of
                // INSERT and UPDATE; this stub has no such check and writes them.
                var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.GetIndexParameters().Length == 0 && p.GetGetMethod() != null && p.GetSetMethod() != null && IsSimple(p.PropertyType))
                    .ToArray();
                // The first [Key] property wins here; Dapper.Contrib also accepts [ExplicitKey],
                // and its Get throws when an entity has more than one key.
                var key = properties.FirstOrDefault(p => p.GetCustomAttribute<KeyAttribute>(true) != null)
                    ?? properties.FirstOrDefault(p => string.Equals(p.Name, "Id", StringComparison.OrdinalIgnoreCase));
                hasKey = key != null;
                var columns = properties.Where(p => p != key).Select(p => p.Name).ToArray();

                SelectAll = "SELECT * FROM " + tableName;
                DeleteAll = "DELETE FROM " + tableName;
                Insert = columns.Length == 0
                    ? "INSERT INTO " + tableName + " DEFAULT VALUES"
                    : "INSERT INTO " + tableName + " (" + string.Join(", ", columns.Select(Quote)) + ") VALUES (" + string.Join(", ", columns.Select(c => "@" + c)) + ")";
                if (key != null)
                {
                    SelectById = "SELECT * FROM " + tableName + " WHERE " + Quote(key.Name) + " = @id";
                    if (columns.Length > 0)
                    {
                        Update = "UPDATE " + tableName + " SET " + string.Join(", ", columns.Select(c => Quote(c) + " = @" + c)) + " WHERE " + Quote(key.Name) + " = @" + key.Name;
                    }
                }
            }

            public string SelectAll { get; }
            public string SelectById { get; }
            public string Insert { get; }
            public string Update { get; }
            public string DeleteAll { get; }

            /// <summary>Returns the key-based SQL or explains why there is none.</summary>
            public string RequireKey(string sql)
            {
                // Dapper.Contrib throws ArgumentException from Update and DataException from Get
                // when there is no key; this stub throws InvalidOperationException for both.
                if (!hasKey)
                {
                    throw new InvalidOperationException("Dapper.Contrib: entity type " + type.FullName
                        + " has no [Key] property (nor a property named Id), which this operation needs.");
                }
                if (sql == null)
                {
                    throw new InvalidOperationException("Dapper.Contrib: entity type " + type.FullName
                        + " has no column to update besides its key.");
                }
                return sql;
            }

            // Column names are bracketed: some columns are reserved words (e.g. CommonDataMaster.Group).
            private static string Quote(string name)
            {
                return "[" + name.Replace("]", "]]") + "]";
            }

            private static bool IsSimple(Type t)
            {
                t = Nullable.GetUnderlyingType(t) ?? t;
                return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                    || t == typeof(DateTimeOffset) || t == typeof(Guid) || t == typeof(TimeSpan) || t == typeof(byte[]);
            }
        }
    }
}
