/*
 * Reads a stored procedure's parameter list from the database and returns it as Models.Parameter
 * objects sorted by name. It opens its own connection from dbContext and lets
 * SqlCommandBuilder.DeriveParameters fill the command from the server's metadata. It then copies
 * each parameter's name, value, type, direction and size, and the using blocks dispose the
 * connection, command and adapter.
 */
using System.Data.Common;

namespace DAL
{
    using Models;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;

    internal class DbSchemaInfoRepository : BaseRepository
    {
        public DbSchemaInfoRepository(DbContext dbContext) : base(dbContext) { }

        public IEnumerable<Parameter> GetStoredProcedureParameters(string storedProcedureName)
        {
            var storedProcedureParameters = new List<Models.Parameter>();

            using (var sqlConnection = dbContext.GetConnection())
            using (var sqlCommand = dbContext.GetCommand(sqlConnection))
            using (var sqlDataAdapter = dbContext.GetDataAdapter())
            {
                // DeriveParameters needs an open connection and a command of type StoredProcedure,
                // so both are set up before it is called.
                sqlConnection.Open();
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = storedProcedureName;

                SqlCommandBuilder.DeriveParameters(sqlCommand as SqlCommand);
                foreach (DbParameter sqlParameter in sqlCommand.Parameters)
                    storedProcedureParameters.Add(new Parameter
                    {
                        ParameterName = sqlParameter.ParameterName,
                        Value = sqlParameter.Value,
                        DbType = sqlParameter.DbType,
                        Direction = sqlParameter.Direction,
                        Size = sqlParameter.Size
                    });
                sqlCommand.Parameters.Clear();
                sqlConnection.Close();
            }

            // OrderBy is deferred, so the copied list is sorted with the default string comparer
            // each time the result is enumerated; for example, @Code comes before @EntityId.
            var sortedStoredProcedureParameters = storedProcedureParameters.OrderBy(x => x.ParameterName);

            return sortedStoredProcedureParameters;
        }
    }
}
