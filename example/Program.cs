using System;
using System.Data;
using System.Data.Common;
using DAL;
using SqlServerStandIn;

namespace Example
{
    /// <summary>
    /// The host's part: registers the SQL Server stand-in as System.Data.SqlClient, builds the start
    /// and prints what MetalDataProvider.GetMetalName returns.
    /// Usage: dotnet run --project example -- "[connection string]" [entityId]
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            DbProviderFactories.RegisterFactory("System.Data.SqlClient", StandInFactory.Instance);

            var connectionString = args.Length > 0 ? args[0] : "Data Source=localhost;Initial Catalog=Foundry;Integrated Security=True";
            var entityId = args.Length > 1 ? int.Parse(args[1]) : 1;

            var factory = new DataProviderFactory(new IoCContainer(connectionString));
            var table = factory.GetDataProvider<MetalDataProvider>().GetMetalName(entityId);

            foreach (DataColumn column in table.Columns)
                Console.Write(column.ColumnName + "\t");
            Console.WriteLine();
            foreach (DataRow row in table.Rows)
                Console.WriteLine(string.Join("\t", row.ItemArray));
        }
    }
}
