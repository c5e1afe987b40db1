/*
 * Wraps SQL Server data access for entity types and for stored procedures or text commands, mixing
 * Dapper and Dapper.Contrib calls with plain ADO.NET commands, readers and data adapters. Entity
 * methods take the table and key names from attributes on the type, turn LINQ predicates into a
 * clause and parameters through WhereClauseBuilder, and get the SQL text from QueryProvider.
 * Command-based methods convert Parameter lists into Dapper DynamicParameters or provider
 * DbParameters, and return either rows affected or the value of a ReturnValue parameter. Every
 * call creates its own connection through GetConnection, except that the command overloads of
 * Insert, Update and Delete can reuse a connection registered through CreateConnectionInPool by
 * passing its Id. Entity inserts run inside a transaction that commits only when the row-count
 * query reports an affected row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Threading.Tasks;
using CommonUtilities;
using Dapper;
using Dapper.Contrib.Extensions;
using DAL.Entities;
using DAL.Models;

namespace DAL
{
    /// <summary>
    /// Client will interact with DAL using this instance.
    /// Use IDbContext in client. Don't directly use this
    /// </summary>
    internal class DbContext
    {
        /// <summary>
        /// Set once in the constructor and copied into every connection that GetConnection creates;
        /// the constructor rejects blank values, so each connection gets a non-empty string.
        /// </summary>
        private string connectionString;
        /// <summary>
        /// Supplies the SQL text (top-1 select, select-all, delete, count, row count) that the
        /// predicate-based methods and the transaction helpers combine with a table name and a
        /// generated clause.
        /// </summary>
        private QueryProvider queryProvider;
        /// <summary>
        /// Every connection, parameter and data adapter created in this class comes from this one
        /// factory, so all of them belong to the same provider.
        /// </summary>
        private DbProviderFactory dbProviderFactory;
        /// <summary>
        /// Turns a LINQ predicate into a clause string plus a parameter object; both are always
        /// passed on together to Dapper so the clause's placeholders can be bound.
        /// </summary>
        private WhereClauseBuilder whereClauseBuilder;
        /// <summary>
        /// Registry of caller-created connections keyed by ConnectionPool.Id.
        /// CreateConnectionInPool adds entries, GetConnectionPool looks them up for the Insert,
        /// Update and Delete command overloads, and RemoveConnectionFromPool drops them. The
        /// concurrent dictionary lets these run from several threads on one context.
        /// </summary>
        private System.Collections.Concurrent.ConcurrentDictionary<string, ConnectionPool> connectionPools;

        internal DbContext(string connectionString)
        {
            // A null, empty or whitespace-only string fails here rather than at the first Open
            // call.
            if (string.IsNullOrWhiteSpace(connectionString))
                throw new Exception("Connection string is empty");

            this.connectionString = connectionString;
            // Resolves the provider by its invariant name; DbProviderFactories.GetFactory throws
            // when nothing is registered under that name, so construction fails early.
            this.dbProviderFactory = DbProviderFactories.GetFactory("System.Data.SqlClient");
            this.whereClauseBuilder = new WhereClauseBuilder();
            this.queryProvider = new QueryProvider();
            this.connectionPools = new System.Collections.Concurrent.ConcurrentDictionary<string, ConnectionPool>();
        }

        #region Select Operations
        /// <summary>
        /// Get the tabular data like DataTable or DataSet
        /// Using Generic type T can get the tabular data like DataTable or DataSet
        /// </summary>
        public T GetTabularResult<T>(CommandType commandType, string commandText, IEnumerable<Parameter> parameters)
        {
            // Only DataTable and DataSet are accepted; any other T reaches the final throw.
            // Convert.ChangeType hands the object back unchanged because its runtime type already
            // equals the target type, and the cast to T then succeeds because T is that same type.
            var typeOfResult = typeof(T);
            var dataTableType = typeof(DataTable);
            var dataSetType = typeof(DataSet);

            if (typeOfResult.Equals(dataTableType))
                return (T)Convert.ChangeType(GetResultAsDataTable(commandType, commandText, parameters), dataTableType);
            else if (typeOfResult.Equals(dataSetType))
                return (T)Convert.ChangeType(GetResultAsDataSet(commandType, commandText, parameters), dataSetType);
            else
                throw new Exception("Unknown result type");
        }

        /// <summary>
        /// Same dispatch as GetTabularResult. The DataTable branch reads through an async reader,
        /// while the DataSet branch fills through a data adapter and returns an already completed
        /// task.
        /// </summary>
        public async Task<T> GetTabularResultAsync<T>(CommandType commandType, string commandText, IEnumerable<Parameter> parameters)
        {
            var returnType = typeof(T);
            var dataTableType = typeof(DataTable);
            var dataSetType = typeof(DataSet);

            if (returnType.Equals(dataTableType))
                return (T)Convert.ChangeType(await GetResultAsDataTableAsync(commandType, commandText, parameters), dataTableType);
            if (returnType.Equals(dataSetType))
                return (T)Convert.ChangeType(await GetResultAsDataSetAsync(commandType, commandText, parameters), dataSetType);
            
            throw new Exception("Unknown result type");
        }

        /// <summary>
        /// Use Dapper.Contrib - To get single row
        /// </summary>
        public TEntity Get<TEntity>(int id) where TEntity : BaseEntity
        {
            // Dapper.Contrib builds the lookup from the entity's table and key attributes and
            // returns null when no row has that id. The connection arrives closed, so Dapper opens
            // it for the call and closes it again.
            return GetConnection().Get<TEntity>(id);
        }

        /// <summary>
        /// Use Dapper.Contrib - To get single row
        /// </summary>
        public async Task<TEntity> GetAsync<TEntity>(int id) where TEntity : BaseEntity
        {
            return await GetConnection().GetAsync<TEntity>(id);
        }

        /// <summary>
        /// Use Dapper.Contrib - To get single row
        /// </summary>
        public TEntity Get<TEntity>(Guid id) where TEntity : BaseEntity
        {
            // Same lookup with a Guid key value in place of an int.
            return GetConnection().Get<TEntity>(id);
        }

        /// <summary>
        /// Use Dapper.Contrib - To get single row
        /// </summary>
        public async Task<TEntity> GetAsync<TEntity>(Guid id) where TEntity : BaseEntity
        {
            return await GetConnection().GetAsync<TEntity>(id);
        }

        /// <summary>
        /// Use Dapper - Pass in a Where Clause - to get single row
        /// </summary>
        public TEntity Get<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : BaseEntity
        {
            // The table name comes from the entity's TableAttribute, or is empty when there is
            // none. The predicate becomes a clause and its parameter values, and the provider
            // wraps both in a single-row select. QueryFirstOrDefault returns null when nothing
            // matches and ignores any further rows.
            var tableName = GetTableName<TEntity>();
            var whereClause = whereClauseBuilder.GetClause(predicate);
            var query = queryProvider.SelectTop1Query(tableName, whereClause.Clause);
            return GetConnection().QueryFirstOrDefault<TEntity>(query, whereClause.Parameters);
        }

        /// <summary>
        /// Use Dapper - Pass in a Where Clause - to get single row
        /// </summary>
        public async Task<TEntity> GetAsync<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : BaseEntity
        {
            var tableName = GetTableName<TEntity>();
            var whereClause = whereClauseBuilder.GetClause(predicate);
            var query = queryProvider.SelectTop1Query(tableName, whereClause.Clause);
            return await GetConnection().QueryFirstOrDefaultAsync<TEntity>(query, whereClause.Parameters);
        }

        /// <summary>
        /// Use Dapper to query the database - to get single row
        /// </summary>
        public TEntity Get<TEntity>(string commandText, IEnumerable<Parameter> parameters, CommandType commandType = CommandType.StoredProcedure) where TEntity : class
        {
            // Parameters become Dapper DynamicParameters so their directions and sizes are kept.
            // commandType defaults to StoredProcedure, so commandText is a procedure name unless
            // the caller passes CommandType.Text.
            var commandDefination = new CommandDefinition
            (
                                                commandText: commandText,
                                                parameters: GetDynamicParameters(parameters),
                                                commandType: commandType
            );

            // QuerySingleOrDefault returns null for no rows but throws when the command yields
            // more than one row, unlike the predicate overload above, which takes the first.
            return GetConnection().QuerySingleOrDefault<TEntity>(commandDefination);
        }

        /// <summary>
        /// Use Dapper to query the database - to get single row
        /// </summary>
        public async Task<TEntity> GetAsync<TEntity>(string commandText, IEnumerable<Parameter> parameters, CommandType commandType = CommandType.StoredProcedure) where TEntity : class
        {
            var commandDefination = new CommandDefinition
            (
                                                commandText: commandText,
                                                parameters: GetDynamicParameters(parameters),
                                                commandType: commandType
            );

            return await GetConnection().QuerySingleOrDefaultAsync<TEntity>(commandDefination);
        }

        /// <summary>
        /// Use Dapper.Contrib - To get all the rows in the table
        /// </summary>
        public IEnumerable<TEntity> GetAll<TEntity>() where TEntity : BaseEntity
        {
            // Dapper.Contrib selects every row of the mapped table with no filter, and the whole
            // result is buffered in memory.
            return GetConnection().GetAll<TEntity>();
        }

        /// <summary>
        /// Use Dapper.Contrib - To get all the rows in the table
        /// </summary>
        public async Task<IEnumerable<TEntity>> GetAllAsync<TEntity>() where TEntity : BaseEntity
        {
            return await GetConnection().GetAllAsync<TEntity>();
        }

        /// <summary>
        /// Use Dapper - Pass in a Where Clause - to get all the rows in the table
        /// </summary>
        public IEnumerable<TEntity> GetAll<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : BaseEntity
        {
            // Same clause path as the single-row predicate Get, but with the provider's select-all
            // query. Dapper buffers all matching rows, and no match gives an empty sequence rather
            // than null.
            var tableName = GetTableName<TEntity>();
            var whereClause = whereClauseBuilder.GetClause(predicate);
            var query = queryProvider.SelectAllQuery(tableName, whereClause.Clause);
            return GetConnection().Query<TEntity>(query, whereClause.Parameters);
        }

        /// <summary>
        /// Use Dapper - Pass in a Where Clause - to get all the rows in the table
        /// </summary>
        public async Task<IEnumerable<TEntity>> GetAllAsync<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : BaseEntity
        {
            var tableName = GetTableName<TEntity>();
            var whereClause = whereClauseBuilder.GetClause(predicate);
            var query = queryProvider.SelectAllQuery(tableName, whereClause.Clause);
            return await GetConnection().QueryAsync<TEntity>(query, whereClause.Parameters);
        }

        /// <summary>
        /// Use Dapper to query the database - to get all the rows in the result set
        /// </summary>
        public IEnumerable<TEntity> GetAll<TEntity>(string commandText, IEnumerable<Parameter> parameters, CommandType commandType = CommandType.StoredProcedure) where TEntity : class
        {
            // Dapper buffers the whole result set by default, so the returned sequence can still
            // be enumerated after Dapper has closed the connection again.
            var commandDefination = new CommandDefinition
            (
                                                commandText: commandText,
                                                parameters: GetDynamicParameters(parameters),
                                                commandType: commandType
            );

            return GetConnection().Query<TEntity>(commandDefination);
        }

        /// <summary>
        /// Use Dapper to query the database - to get all the rows in the result set
        /// </summary>
        public async Task<IEnumerable<TEntity>> GetAllAsync<TEntity>(string commandText, IEnumerable<Parameter> parameters, CommandType commandType = CommandType.StoredProcedure) where TEntity : class
        {
            var commandDefination = new CommandDefinition
            (
                                                commandText: commandText,
                                                parameters: GetDynamicParameters(parameters),
                                                commandType: commandType
            );

            return await GetConnection().QueryAsync<TEntity>(commandDefination);
        }

        #endregion Select Operations

        #region Insert Operations
        /// <summary>
        /// Use Dapper.Contrib - Insert into DB
        /// </summary>
        public bool Insert<TEntity>(TEntity entity) where TEntity : BaseEntity
        {
            // ExecuteUsingTransaction opens the connection and begins a transaction before this
            // callback runs, and it closes the connection afterwards. The callback must end the
            // transaction itself: it commits when the row-count query reports at least one
            // affected row and rolls back otherwise.
            return ExecuteUsingTransaction((connection, transaction) =>
            {
                connection.Insert<TEntity>(entity, transaction: transaction);
                // Runs on the same connection and inside the same transaction as the insert,
                // directly after it; a zero result leads to a rollback and a false return.
                var isInserted = IsAnyRowAffected(connection, transaction);
                
                if (isInserted)
                    transaction.Commit();
                else
                    transaction.Rollback();
                
                return isInserted;
            });
        }

        /// <summary>
        /// Use Dapper.Contrib - Insert into DB
        /// </summary>
        public async Task<bool> InsertAsync<TEntity>(TEntity entity) where TEntity : BaseEntity
        {
            return await ExecuteUsingTransactionAsync(async (connection, transaction) =>
            {
                // The insert is awaited before the row-count check, so the check runs only after
                // the statement has finished on this connection.
                await connection.InsertAsync<TEntity>(entity, transaction: transaction);
                var result = IsAnyRowAffected(connection, transaction);

                if (result)
                    transaction.Commit();
                else
                    transaction.Rollback();

                return result;
            });
        }

        /// <summary>
        /// Use Dapper.Contrib - Insert multiple rows into DB
        /// </summary>
        public bool Insert<TEntity>(IEnumerable<TEntity> entities) where TEntity : BaseEntity
        {
            return ExecuteUsingTransaction((connection, transaction) =>
            {
                // Passing the collection as IEnumerable<TEntity> makes Dapper.Contrib insert each
                // element in turn inside the one transaction. The single row-count check that
                // follows then decides commit or rollback for the whole batch.
                connection.Insert<IEnumerable<TEntity>>(entities, transaction: transaction);
                var isInserted = IsAnyRowAffected(connection, transaction);

                if (isInserted)
                    transaction.Commit();
                else
                    transaction.Rollback();

                return isInserted;
            });
        }

        /// <summary>
        /// Use Dapper.Contrib - Insert multiple rows into DB
        /// </summary>
        public async Task<bool> InsertAsync<TEntity>(IEnumerable<TEntity> entities) where TEntity : BaseEntity
        {
            return await ExecuteUsingTransactionAsync(async (connection, transaction) =>
            {
                await connection.InsertAsync<IEnumerable<TEntity>>(entities, transaction: transaction);
                var result = await IsAnyRowAffectedAsync(connection, transaction);

                if (result)
                    transaction.Commit();
                else
                    transaction.Rollback();

                return result;
            });
        }

        /// <summary>
        /// Use Dapper to execute stored procedure
        /// </summary>
        public int Insert(string commandText, IEnumerable<Parameter> parameters, CommandType commandType = CommandType.StoredProcedure, string connectionPoolId = "")
        {
            // Runs the command through ExecuteNonQuery. A non-blank connectionPoolId selects the
            // registered connection and its transaction; otherwise a new connection is used. The
            // result is the rows affected, or the ReturnValue parameter's value when one is
            // supplied.
            return ExecuteNonQuery(commandType, commandText, parameters, connectionPoolId);
        }

        /// <summary>
        /// Use Dapper to execute stored procedure
        /// </summary>
        public async Task<int> InsertAsync(string commandText, IEnumerable<Parameter> parameters, CommandType commandType = CommandType.StoredProcedure, string connectionPoolId = "")
        {
            return await ExecuteNonQueryAsync(commandType, commandText, parameters, connectionPoolId);
        }

        #endregion Insert Operations

        #region Update Operations
        /// <summary>
        /// Use Dapper.Contrib - Update DB
        /// </summary>
        public bool Update<TEntity>(TEntity entity) where TEntity : BaseEntity
        {
            // Dapper.Contrib updates the row matched by the entity's key and returns true when a
            // row was changed. Unlike Insert, no explicit transaction is used here.
            return GetConnection().Update<TEntity>(entity);
        }

        /// <summary>
        /// Use Dapper.Contrib - Update DB
        /// </summary>
        public async Task<bool> UpdateAsync<TEntity>(TEntity entity) where TEntity : BaseEntity
        {
            return await GetConnection().UpdateAsync<TEntity>(entity);
        }

        /// <summary>
        /// Use Dapper.Contrib - Update multiple rows
        /// </summary>
        public bool Update<TEntity>(IEnumerable<TEntity> entity) where TEntity : BaseEntity
        {
            // For a collection, Dapper.Contrib updates each element and returns true when the
            // combined affected count is above zero. For example, with three entities of which
            // only one matches a row, the result is still true.
            return GetConnection().Update<IEnumerable<TEntity>>(entity);
        }

        /// <summary>
        /// Use Dapper.Contrib - Update multiple rows
        /// </summary>
        public async Task<bool> UpdateAsync<TEntity>(IEnumerable<TEntity> entity) where TEntity : BaseEntity
        {
            return await GetConnection().UpdateAsync<IEnumerable<TEntity>>(entity);
        }

        /// <summary>
        /// Use Dapper to execute stored procedure
        /// </summary>
        public int Update(string commandText, IEnumerable<Parameter> parameters, CommandType commandType = CommandType.StoredProcedure, string connectionPoolId = "")
        {
            // Shares ExecuteNonQuery with the Insert and Delete command overloads; only the method
            // name differs, so the command text decides what actually runs.
            return ExecuteNonQuery(commandType, commandText, parameters, connectionPoolId);
        }

        /// <summary>
        /// Use Dapper to execute stored procedure
        /// </summary>
        public async Task<int> UpdateAsync(string commandText, IEnumerable<Parameter> parameters, CommandType commandType = CommandType.StoredProcedure, string connectionPoolId = "")
        {
            return await ExecuteNonQueryAsync(commandType, commandText, parameters, connectionPoolId);
        }

        #endregion Update Operations

        #region Delete Operations
        /// <summary>
        /// Use Dapper - Delete - Pass where clause as predicate
        /// </summary>
        public bool Delete<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : BaseEntity
        {
            // The predicate is turned into a clause and parameters and wrapped in the provider's
            // delete query. Any positive affected count gives true: for example, 4 rows deleted
            // gives true and 0 gives false.
            var tableName = GetTableName<TEntity>();
            var whereClause = whereClauseBuilder.GetClause(predicate);
            var query = queryProvider.DeleteQuery(tableName, whereClause.Clause);
            var result = GetConnection().Execute(query, whereClause.Parameters);
            return (result > 0) ? true : false;
        }

        /// <summary>
        /// Use Dapper - Delete - Pass where clause as predicate
        /// </summary>
        public async Task<bool> DeleteAsync<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : BaseEntity
        {
            var tableName = GetTableName<TEntity>();
            var whereClause = whereClauseBuilder.GetClause(predicate);
            var query = queryProvider.DeleteQuery(tableName, whereClause.Clause);
            var result = await GetConnection().ExecuteAsync(query, whereClause.Parameters);
            return (result > 0) ? true : false;
        }

        /// <summary>
        /// Use Dapper.Contrib - Delete all rows
        /// </summary>
        public bool DeleteAll<TEntity>() where TEntity : BaseEntity
        {
            // Dapper.Contrib removes every row of the mapped table. The result is true only when
            // at least one row was deleted, so an already empty table gives false.
            return GetConnection().DeleteAll<TEntity>();
        }

        /// <summary>
        /// Use Dapper.Contrib - Delete all rows
        /// </summary>
        public async Task<bool> DeleteAllAsync<TEntity>() where TEntity : BaseEntity
        {
            return await GetConnection().DeleteAllAsync<TEntity>();
        }

        /// <summary>
        /// Use Dapper to execute stored procedure - return the rows affected
        /// </summary>
        public int Delete(string commandText, IEnumerable<Parameter> parameters, CommandType commandType = CommandType.StoredProcedure, string connectionPoolId = "")
        {
            return ExecuteNonQuery(commandType, commandText, parameters, connectionPoolId);
        }

        /// <summary>
        /// Use Dapper to execute stored procedure - return the rows affected
        /// </summary>
        public async Task<int> DeleteAsync(string commandText, IEnumerable<Parameter> parameters, CommandType commandType = CommandType.StoredProcedure, string connectionPoolId = "")
        {
            return await ExecuteNonQueryAsync(commandType, commandText, parameters, connectionPoolId);
        }
        #endregion Delete Operations

        #region Count        
        /// <summary>
        /// Use Dapper to count all the rows
        /// </summary>
        public int Count<TEntity>() where TEntity : BaseEntity
        {
            // The table name and key name come from attributes on TEntity. GetTableKey gives an
            // empty string when no property carries KeyAttribute, and that empty key is passed on
            // as is. The empty clause argument asks for an unfiltered count, and Trim removes
            // leading and trailing whitespace from the generated text before it is sent.
            var typeOfEntity = typeof(TEntity);
            var tableName = GetTableName(typeOfEntity);
            var tableKey = GetTableKey(typeOfEntity);
            var query = queryProvider.CountQuery(tableKey, tableName, "");
            return GetConnection().ExecuteScalar<int>(query.Trim());
        }
        
        /// <summary>
        /// Use Dapper to count all the rows
        /// </summary>
        public async Task<int> CountAsync<TEntity>() where TEntity : BaseEntity
        {
            var typeOfEntity = typeof(TEntity);
            var tableName = GetTableName(typeOfEntity);
            var tableKey = GetTableKey(typeOfEntity);
            var query = queryProvider.CountQuery(tableKey, tableName, "");
            return await GetConnection().ExecuteScalarAsync<int>(query.Trim());
        }

        /// <summary>
        /// Use Dapper to count the rows matching the where clause
        /// </summary>
        public int Count<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : BaseEntity
        {
            var typeOfEntity = typeof(TEntity);
            var tableName = GetTableName(typeOfEntity);
            var tableKey = GetTableKey(typeOfEntity);
            // The clause's parameters go with the query so ExecuteScalar can bind them; the first
            // column of the first row is converted to int.
            var whereClause = whereClauseBuilder.GetClause(predicate);
            var query = queryProvider.CountQuery(tableKey, tableName, whereClause.Clause);
            return GetConnection().ExecuteScalar<int>(query, whereClause.Parameters);
        }

        /// <summary>
        /// Use Dapper to count the rows matching the where clause
        /// </summary>
        public async Task<int> CountAsync<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : BaseEntity
        {
            var typeOfEntity = typeof(TEntity);
            var tableName = GetTableName(typeOfEntity);
            var tableKey = GetTableKey(typeOfEntity);
            var whereClause = whereClauseBuilder.GetClause(predicate);
            var query = queryProvider.CountQuery(tableKey, tableName, whereClause.Clause);
            return await GetConnection().ExecuteScalarAsync<int>(query, whereClause.Parameters);
        }

        /// <summary>
        /// Use Dapper to execute stored procedure - return the count
        /// </summary>
        public int Count(string commandText, IEnumerable<Parameter> parameters, CommandType commandType = CommandType.StoredProcedure)
        {
            // Delegates to ExecuteScalar<int>, so the first column of the first row returned by
            // the command becomes the count.
            return ExecuteScalar<int>(commandType, commandText, parameters);
        }

        /// <summary>
        /// Use Dapper to execute stored procedure - return the count
        /// </summary>
        public async Task<int> CountAsync(string commandText, IEnumerable<Parameter> parameters, CommandType commandType = CommandType.StoredProcedure)
        {
            return await ExecuteScalarAsync<int>(commandType, commandText, parameters);
        }
        #endregion Count

        #region Execute Operations
        /// <summary>
        /// Execute query and read the result by invoking callBack
        /// </summary>
        public void GetResultAsCollection(CommandType commandType, string commandText, IEnumerable<Parameter> parameters, Action<DbDataReader> callBack)
        {
            // Parameters are converted to provider DbParameters before the connection is created;
            // GetDbParameters returns null rather than an empty list when there are none.
            var dbParameters = GetDbParameters(parameters);
            using (var cn = GetConnection())
            {
                using (var cmd = GetCommand(cn))
                {
                    // The connection is opened explicitly because ExecuteReader needs an open
                    // connection; the Dapper-based methods leave opening to Dapper instead.
                    cn.Open();
                    cmd.CommandType = commandType;
                    cmd.CommandText = commandText;
                    cmd.AddParameters(dbParameters);
                    using (var reader = cmd.ExecuteReader())
                    {
                        // callBack runs once per row, with the reader positioned on that row. It
                        // should only read the current values, because a Read inside the callback
                        // would advance the shared reader and skip a row in this loop.
                        while (reader.Read())
                        {
                            if ((reader.IsClosed || !reader.HasRows))
                            {
                            }
                            else
                                callBack(reader);
                        }
                    }
                    cmd.Parameters.Clear();
                    cn.Close();
                }
            }
        }

        /// <summary>
        /// Execute query and read the result by invoking callBack
        /// </summary>
        public async Task GetResultAsCollectionAsync(CommandType commandType, string commandText, IEnumerable<Parameter> parameters, Action<DbDataReader> callBack)
        {
            var dbParameters = GetDbParameters(parameters);
            using (var cn = GetConnection())
            {
                using (var cmd = GetCommand(cn))
                {
                    cn.Open();
                    cmd.CommandType = commandType;
                    cmd.CommandText = commandText;
                    cmd.AddParameters(dbParameters);
                    // Uses ExecuteReaderAsync and ReadAsync, but cn.Open above is synchronous and
                    // callBack is a plain Action, so both still run on the calling thread.
                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        while (await reader.ReadAsync())
                        {
                            if ((reader.IsClosed || !reader.HasRows))
                            {
                            }
                            else
                                callBack(reader);
                        }
                    }
                    cmd.Parameters.Clear();
                    cn.Close();
                }
            }
        }

        /// <summary>
        /// Use Dapper and execute stored procedure - Map the resultset to Class
        /// </summary>
        public IEnumerable<T> GetResultAsCollection<T>(CommandType commandType, string commandText, IEnumerable<Parameter> parameters)
        {
            // Every row is mapped to T by column name; T can be any type, not only a BaseEntity.
            var commandDefination = new CommandDefinition
            (
                                                commandText: commandText,
                                                parameters: GetDynamicParameters(parameters),
                                                commandType: commandType
            );

            return GetConnection().Query<T>(commandDefination);
        }

        /// <summary>
        /// Use Dapper and execute stored procedure - Map the resultset to Class
        /// </summary>
        public async Task<IEnumerable<T>> GetResultAsCollectionAsync<T>(CommandType commandType, string commandText, IEnumerable<Parameter> parameters)
        {
            var commandDefination = new CommandDefinition
            (
                                                commandText: commandText,
                                                parameters: GetDynamicParameters(parameters),
                                                commandType: commandType
            );

            return await GetConnection().QueryAsync<T>(commandDefination);
        }

        /// <summary>
        /// Use Dapper and execute query - Map the resultset to Class
        /// </summary>
        public async Task<IEnumerable<T>> GetResultAsCollectionAsync<T>(string commandText, object parameters = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType? commandType = null)
        {
            // parameters is handed to Dapper unchanged, so it can be an anonymous object or a
            // DynamicParameters instance. A null commandType leaves the command type unset, so the
            // command runs as text, and a null commandTimeout falls back to the default timeout.
            var commandDefination = new CommandDefinition
            (
                                                commandText: commandText,
                                                parameters: parameters,
                                                transaction: transaction,
                                                commandType: commandType,
                                                commandTimeout: commandTimeout
            );

            return await GetConnection().QueryAsync<T>(commandDefination);
        }

        /// <summary>
        /// Execute command and returns the value of return parameter
        /// </summary>
        public int GetResultFromReturnParameter(string commandText, IEnumerable<Parameter> parameters, CommandType commandType = CommandType.StoredProcedure)
        {
            // A ReturnValue parameter is required: its name is looked up before execution, and its
            // value is read from DynamicParameters only after Execute has finished and the
            // provider has filled it in. For example, a procedure ending in RETURN 5, called with
            // a parameter whose direction is ReturnValue, yields 5.
            var returnParameterName = GetReturnParameterName(parameters);
            if (returnParameterName.IsNullOrWhiteSpace())
                throw new Exception("Return parameter doesn't exist");

            var dynamicParameters = GetDynamicParameters(parameters);
            GetConnection().Execute(commandText, dynamicParameters, commandType: commandType);
            return dynamicParameters.Get<int>(returnParameterName);
        }

        /// <summary>
        /// Execute command and returns the value of return parameter
        /// </summary>
        public async Task<int> GetResultFromReturnParameterAsync(string commandText, IEnumerable<Parameter> parameters, CommandType commandType = CommandType.StoredProcedure)
        {
            var returnParameterName = GetReturnParameterName(parameters);
            if (returnParameterName.IsNullOrWhiteSpace())
                throw new Exception("Return parameter doesn't exist");

            var dynamicParameters = GetDynamicParameters(parameters);
            await GetConnection().ExecuteAsync(commandText, dynamicParameters, commandType: commandType);
            return dynamicParameters.Get<int>(returnParameterName);
        }

        /// <summary>
        /// Execute command and returns the value of return parameter as string
        /// </summary>
        public string GetResultFromReturnParameterString(string commandText, IEnumerable<Parameter> parameters, CommandType commandType = CommandType.StoredProcedure)
        {
            // Same flow, but the value is read as object and passed through Convert.ToString, so a
            // null value comes back as an empty string instead of failing an int conversion.
            var returnParameterName = GetReturnParameterName(parameters);
            if (returnParameterName.IsNullOrWhiteSpace())
                throw new Exception("Return parameter doesn't exist");

            var dynamicParameters = GetDynamicParameters(parameters);
            GetConnection().Execute(commandText, dynamicParameters, commandType: commandType);
            return Convert.ToString(dynamicParameters.Get<object>(returnParameterName));
        }

        /// <summary>
        /// Execute query and returns the result of first column in first row
        /// </summary>
        public T ExecuteScalar<T>(CommandType commandType, string commandText, IEnumerable<Parameter> parameters)
        {
            // Dapper converts the first column of the first row to T; with no rows it returns
            // default(T), for example 0 for int.
            var commandDefination = new CommandDefinition
            (
                                                commandText: commandText,
                                                parameters: GetDynamicParameters(parameters),
                                                commandType: commandType
            );

            return GetConnection().ExecuteScalar<T>(commandDefination);
        }

        /// <summary>
        /// Execute query and returns the result of first column in first row
        /// </summary>
        public async Task<T> ExecuteScalarAsync<T>(CommandType commandType, string commandText, IEnumerable<Parameter> parameters)
        {
            var commandDefination = new CommandDefinition
            (
                                                commandText: commandText,
                                                parameters: GetDynamicParameters(parameters),
                                                commandType: commandType
            );

            return await GetConnection().ExecuteScalarAsync<T>(commandDefination);
        }

        #endregion Execute Operations

        #region Provides Connection, Command & Dataadapter
        /// <summary>
        /// Converts caller Parameters into provider parameters. A null or empty input returns null
        /// rather than an empty list, so callers must accept a null list.
        /// </summary>
        public List<DbParameter> GetDbParameters(IEnumerable<Parameter> parameters)
        {
            List<DbParameter> dbParameters = new List<DbParameter>();
            if (parameters == null || parameters.IsNullOrEmpty())
                return null;

            foreach (Parameter param in parameters)
            {
                // GetDbType prefers the declared DbType and otherwise falls back to the value's
                // type; a null Size becomes 0.
                var dbParam = CreateDbParameter(param.ParameterName, param.Value, GetDbType(param.DbType, param.Value));
                dbParam.Direction = param.Direction;
                dbParam.Size = param.Size.GetValueOrDefault();
                dbParameters.Add(dbParam);
            }

            return dbParameters;
        }

        /// <summary>
        /// Unlike GetDbParameters, this overload does not copy Size, so the parameter's size is
        /// left to the provider.
        /// </summary>
        public DbParameter CreateDbParameter(Parameter parameter)
        {
            var dbParam = dbProviderFactory.CreateParameter();
            dbParam.ParameterName = parameter.ParameterName;
            dbParam.Value = parameter.Value;
            dbParam.DbType = GetDbType(parameter.DbType, parameter.Value);
            dbParam.Direction = parameter.Direction;
            return dbParam;
        }

        /// <summary>
        /// The type is inferred from the value alone, and a null value is typed AnsiString.
        /// </summary>
        public DbParameter CreateDbParameter(string parameterName, object value)
        {
            return CreateDbParameter(parameterName, value, GetDbType(value));
        }

        public DbParameter CreateDbParameter(string parameterName, object value, DbType dbType)
        {
            var dbParam = dbProviderFactory.CreateParameter();
            dbParam.ParameterName = parameterName;
            dbParam.Value = value;
            dbParam.DbType = dbType;
            return dbParam;
        }

        /// <summary>
        /// Registers a new connection from GetConnection under the ConnectionPool's Id and returns
        /// the entry. The caller passes that Id as connectionPoolId to the Insert, Update and
        /// Delete command overloads, whose ExecuteNonQuery reads the entry's Connection and
        /// Transaction. TryAdd fails when the Id is already registered, and that raises the
        /// exception.
        /// </summary>
        public ConnectionPool CreateConnectionInPool()
        {
            var pool = new ConnectionPool { Connection = GetConnection() };
            if (!connectionPools.TryAdd(pool.Id, pool))
                throw new Exception("Error occured while creating a connection in pool");
            return pool;
        }

        public void RemoveConnectionFromPool(string connectionPoolId)
        {
            // Blank ids are ignored, and an unknown id leaves the registry unchanged without an
            // exception. Only the registry entry is dropped; the connection itself is neither
            // closed nor disposed here.
            if (connectionPoolId.IsNullOrWhiteSpace())
                return;

            ConnectionPool pool = null;
            this.connectionPools.TryRemove(connectionPoolId, out pool);
            pool = null;
        }

        /// <summary>
        /// Each call creates a new, unopened connection. Callers either open it themselves or let
        /// Dapper or a data adapter open and close it. SqlClient's own pooling by connection string
        /// applies to these connections regardless of the connectionPools registry.
        /// </summary>
        public IDbConnection GetConnection()
        {
            var cn = dbProviderFactory.CreateConnection();
            cn.ConnectionString = connectionString;
            return cn;
        }

        /// <summary>
        /// The cast holds for connections from GetConnection, because the factory creates a
        /// DbConnection, whose CreateCommand returns a DbCommand.
        /// </summary>
        public DbCommand GetCommand(IDbConnection dbConnection)
        {
            return (DbCommand)dbConnection.CreateCommand();
        }

        public DbDataAdapter GetDataAdapter()
        {
            return dbProviderFactory.CreateDataAdapter();
        }
        #endregion Provides Connection, Command & Dataadapter

        #region Internal Methods
        /// <summary>
        /// The connection is never opened here: DbDataAdapter.Fill opens a closed connection for
        /// the duration of the fill and closes it again. Only the first result set lands in the
        /// DataTable.
        /// </summary>
        private DataTable GetResultAsDataTable(CommandType commandType, string commandText, IEnumerable<Parameter> parameters)
        {
            DataTable dt = new DataTable();
            var dbParameters = GetDbParameters(parameters);
            using (var cn = GetConnection())
            {
                using (var cmd = GetCommand(cn))
                {
                    using (var da = GetDataAdapter())
                    {
                        cmd.CommandType = commandType;
                        cmd.CommandText = commandText;
                        cmd.AddParameters(dbParameters);
                        da.SelectCommand = cmd;
                        da.Fill(dt);                        
                        cmd.Parameters.Clear();
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Opens the connection itself and loads the reader into the DataTable; DataTable.Load
        /// consumes one result set, so any later result sets are not loaded.
        /// </summary>
        private async Task<DataTable> GetResultAsDataTableAsync(CommandType commandType, string commandText, IEnumerable<Parameter> parameters)
        {
            DataTable dt = new DataTable();
            var dbParameters = GetDbParameters(parameters);
            using (var cn = GetConnection())
            {
                using (var cmd = GetCommand(cn))
                {
                    cn.Open();
                    cmd.CommandType = commandType;
                    cmd.CommandText = commandText;
                    cmd.AddParameters(dbParameters);
                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        dt.Load(reader);
                    }
                    cmd.Parameters.Clear();
                    cn.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// Flattens every row into text: each field's ToString is followed by a space, and each row
        /// ends with a line break. For example, rows (1, 'a') and (2, NULL) give "1 a " and "2  "
        /// on separate lines, since DBNull prints as an empty string. The dictionary argument
        /// selects the private SqlParameter overload of GetDbParameters, not the Parameter-based
        /// one.
        /// </summary>
        public async Task<string> ExecuteQueryAsync(string commandText, CommandType commandType, IDictionary<string, object> parameters)
        {
            var dbParameters = GetDbParameters(parameters);
            StringBuilder result = new StringBuilder();
            using (var cn = GetConnection())
            {
                using (var cmd = GetCommand(cn))
                {
                    cn.Open();
                    cmd.CommandType = commandType;
                    cmd.CommandText = commandText;
                    cmd.Parameters.AddRange(dbParameters.ToArray());
                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        while (await reader.ReadAsync())
                        {
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                result.Append(reader[i].ToString() + " ");
                            }
                            result.AppendLine();
                        }
                    }
                    cmd.Parameters.Clear();
                    cn.Close();
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        private IEnumerable<SqlParameter> GetDbParameters(IDictionary<string, object> parameters)
        {
            // Each key becomes a parameter name and each value its value, with SqlParameter
            // inferring the type from the value. The sequence is lazy and is only materialized by
            // the ToArray call in ExecuteQueryAsync.
            return parameters.Select(p => new SqlParameter(p.Key, p.Value));
        }

        /// <summary>
        /// DbDataAdapter.Fill adds one DataTable per result set, so a command returning two selects
        /// yields ds.Tables[0] and ds.Tables[1]. The adapter opens and closes the connection
        /// itself.
        /// </summary>
        private DataSet GetResultAsDataSet(CommandType commandType, string commandText, IEnumerable<Parameter> parameters)
        {
            DataSet ds = new DataSet();
            var dbParameters = GetDbParameters(parameters);
            using (var cn = GetConnection())
            {
                using (var cmd = GetCommand(cn))
                {
                    using (var da = GetDataAdapter())
                    {
                        cmd.CommandType = commandType;
                        cmd.CommandText = commandText;
                        cmd.AddParameters(dbParameters);
                        da.SelectCommand = cmd;
                        da.Fill(ds);
                        cmd.Parameters.Clear();
                    }
                }
            }
            return ds;
        }

        private async Task<DataSet> GetResultAsDataSetAsync(CommandType commandType, string commandText, IEnumerable<Parameter> parameters)
        {
            DataSet ds = new DataSet();
            var dbParameters = GetDbParameters(parameters);
            using (var cn = GetConnection())
            {
                using (var cmd = GetCommand(cn))
                {
                    using (var da = GetDataAdapter())
                    {
                        cmd.CommandType = commandType;
                        cmd.CommandText = commandText;
                        cmd.AddParameters(dbParameters);
                        da.SelectCommand = cmd;
                        da.Fill(ds);
                        cmd.Parameters.Clear();
                    }
                }
            }
            // The fill above runs synchronously; Task.FromResult only wraps the finished DataSet
            // so the method fits the async signature.
            return await Task.FromResult(ds);
        }

        /// <summary>
        /// Without a pool id, a fresh connection and no transaction are used. With one, the
        /// registered connection and its Transaction are reused, and GetConnectionPool throws for
        /// an id that is not registered. The result is Dapper's affected-row count unless a
        /// ReturnValue parameter exists. For example, a procedure that updates 3 rows and executes
        /// RETURN 7 gives 7 with such a parameter and 3 without one.
        /// </summary>
        private int ExecuteNonQuery(CommandType commandType, string commandText, IEnumerable<Parameter> parameters, string connectionPoolId)
        {
            var connectionPool = GetConnectionPool(connectionPoolId);
            var connection = (connectionPool == null) ? GetConnection() : connectionPool.Connection;
            var transaction = (connectionPool == null) ? null : connectionPool.Transaction;

            var returnParameterName = GetReturnParameterName(parameters);
            var dynamicParameters = GetDynamicParameters(parameters);
            // Dapper opens the connection only if it is closed and then closes it again, so an
            // already open pooled connection stays open after this call.
            var returnValue = connection.Execute(commandText, dynamicParameters, transaction: transaction, commandType: commandType);
            return (returnParameterName.IsNullOrWhiteSpace()) ? returnValue : dynamicParameters.Get<int>(returnParameterName);
        }

        private async Task<int> ExecuteNonQueryAsync(CommandType commandType, string commandText, IEnumerable<Parameter> parameters, string connectionPoolId)
        {
            var connectionPool = GetConnectionPool(connectionPoolId);
            var connection = (connectionPool == null) ? GetConnection() : connectionPool.Connection;
            var transaction = (connectionPool == null) ? null : connectionPool.Transaction;

            var returnParameterName = GetReturnParameterName(parameters);
            var dynamicParameters = GetDynamicParameters(parameters);
            var result = await connection.ExecuteAsync(commandText, dynamicParameters, transaction: transaction, commandType: commandType);
            return (returnParameterName.IsNullOrWhiteSpace()) ? result : dynamicParameters.Get<int>(returnParameterName); 
        }

        private string GetTableName<TEntity>() where TEntity : BaseEntity
        {
            return GetTableName(typeof(TEntity));
        }

        /// <summary>
        /// Matches the attribute by its simple type name only, so any attribute class called
        /// TableAttribute counts, and reads its Name through dynamic binding at run time. Inherited
        /// attributes are not searched. SingleOrDefault throws if more than one match is declared,
        /// and no match gives an empty string that the query builders then receive as the table
        /// name.
        /// </summary>
        private string GetTableName(Type type)
        {
            var attribute = type.GetCustomAttributes(false).SingleOrDefault(attr => attr.GetType().Name == "TableAttribute");
            if (attribute != null)
                return ((dynamic)(attribute)).Name;
            else
                return string.Empty;
        }

        /// <summary>
        /// Returns the name of the first property carrying the KeyAttribute type visible here, or a
        /// subclass of it, scanning properties in the order reflection returns them. An entity
        /// without such a property yields an empty string.
        /// </summary>
        private string GetTableKey(Type type)
        {
            var properties = type.GetProperties();
            if (properties.IsNullOrEmpty())
                return string.Empty;

            foreach (var prop in properties)
            {
                var attributes = prop.GetCustomAttributes(true);
                if (attributes.IsNullOrEmpty())
                {
                    continue;
                }

                foreach (var attribute in attributes)
                {
                    if (attribute is KeyAttribute)
                        return prop.Name;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Copies the name, value, resolved DbType, direction and size of each parameter into
        /// Dapper DynamicParameters. Keeping this instance lets callers read ReturnValue and output
        /// parameters after execution. An empty set returns null, so Dapper runs the command with
        /// no parameters.
        /// </summary>
        private DynamicParameters GetDynamicParameters(IEnumerable<Parameter> parameters)
        {
            if (parameters.IsNullOrEmpty())
                return null;

            var dynamicParameters = new DynamicParameters();
            foreach (var param in parameters)
            {
                dynamicParameters.Add(param.ParameterName, param.Value,
                                                    GetDbType(param.DbType, param.Value),
                                                    param.Direction, param.Size);

            }
            return dynamicParameters;
        }
        
        /// <summary>
        /// Opens the connection if needed, starts one transaction and hands both to func, which is
        /// responsible for calling Commit or Rollback. Disposing the transaction at the end of the
        /// using block rolls back any work func left uncommitted, including when func throws. The
        /// finally block closes the connection on every path.
        /// </summary>
        private T ExecuteUsingTransaction<T>(Func<IDbConnection, IDbTransaction, T> func)
        {
            T returnType;
            var connection = GetConnection();
            try
            {
                if (connection.State != ConnectionState.Open)
                    connection.Open();

                using (var transaction = connection.BeginTransaction())
                {
                    returnType =  func(connection, transaction);
                }
                return returnType;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (connection.State != ConnectionState.Closed)
                    connection.Close();
            }
        }

        /// <summary>
        /// func is awaited inside the using block so the transaction stays alive until the
        /// callback's work completes. Open and BeginTransaction themselves remain synchronous.
        /// </summary>
        private async Task<T> ExecuteUsingTransactionAsync<T>(Func<IDbConnection, IDbTransaction, Task<T>> func)
        {
            T returnType;
            var connection = GetConnection();
            try
            {
                if (connection.State != ConnectionState.Open)
                    connection.Open();

                using (var transaction = connection.BeginTransaction())
                {
                    returnType = await func(connection, transaction);
                }
                return returnType;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (connection.State != ConnectionState.Closed)
                    connection.Close();
            }
        }

        /// <summary>
        /// Turns the row-count query's result into a bool: 1 or more gives true, and 0 gives false.
        /// </summary>
        private bool IsAnyRowAffected(IDbConnection connection, IDbTransaction transaction)
        {
            int rowsAffected = GetNumberOfRowsAffected(connection, transaction);
            return (rowsAffected > 0) ? true : false;
        }

        private async Task<bool> IsAnyRowAffectedAsync(IDbConnection connection, IDbTransaction transaction)
        {
            int rowsAffected = await GetNumberOfRowsAffectedAsync(connection, transaction);
            return (rowsAffected > 0) ? true : false;
        }

        private int GetNumberOfRowsAffected(IDbConnection connection, IDbTransaction transaction)
        {
            // Runs the provider's row-count query with no parameters on the given connection. The
            // transaction must be passed because SqlClient rejects a command on a connection that
            // has an active local transaction unless the command is enlisted in it.
            return connection.ExecuteScalar<int>(queryProvider.SelectRowCountQuery(), null, transaction);
        }

        private async Task<int> GetNumberOfRowsAffectedAsync(IDbConnection connection, IDbTransaction transaction)
        {
            return await connection.ExecuteScalarAsync<int>(queryProvider.SelectRowCountQuery(), null, transaction);
        }

        private object GetScopeIdentity(IDbConnection connection, IDbTransaction transaction)
        {
            return connection.ExecuteScalar<object>(queryProvider.SelectScopeIdentityQuery(), null, transaction);
        }

        private async Task<object> GetScopeIdentityAsync(IDbConnection connection, IDbTransaction transaction)
        {
            return await connection.QueryFirstOrDefaultAsync<object>(queryProvider.SelectScopeIdentityQuery(), null, transaction);
        }

        private DbType GetDbType(object value)
        {
            // A null value has no runtime type to map, so AnsiString is used; other values are
            // mapped from their type by the ToDbType extension.
            if (value == null) return DbType.AnsiString;
            return value.GetType().ToDbType();
        }

        /// <summary>
        /// An explicit DbType on the Parameter wins; otherwise a null value maps to AnsiString and
        /// any other value is mapped from its runtime type. For example, DbType null with value 42
        /// uses the mapping for int, while DbType String with value null stays String.
        /// </summary>
        private DbType GetDbType(DbType? dbType, object value)
        {
            if (dbType != null) return dbType.Value;
            if (value == null) return DbType.AnsiString;
            return value.GetType().ToDbType();
        }

        /// <summary>
        /// A blank id means no pooled connection and returns null, which makes ExecuteNonQuery
        /// create a new connection. A non-blank id that is not registered throws instead of falling
        /// back to a new connection.
        /// </summary>
        private ConnectionPool GetConnectionPool(string connectionPoolId)
        {
            if (connectionPoolId.IsNullOrWhiteSpace())
                return null;

            if (!connectionPools.ContainsKey(connectionPoolId))
                throw new Exception("Connection does not exist in pool");

            return connectionPools[connectionPoolId];
        }

        /// <summary>
        /// Finds the first parameter whose direction is ReturnValue; if several are given, only the
        /// first is used. A null list or no match gives an empty string, which callers treat as
        /// having no return parameter.
        /// </summary>
        private string GetReturnParameterName(IEnumerable<Parameter> parameters)
        {
            if (parameters == null)
                return string.Empty;

            var parameter = parameters.FirstOrDefault(x => x.Direction == ParameterDirection.ReturnValue);
            if (parameter != null)
                return parameter.ParameterName;
            else
                return string.Empty;
        }
        #endregion Internal Methods       
    }
}
