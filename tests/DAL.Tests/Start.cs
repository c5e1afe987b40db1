using System.Data.Common;
using System.Linq;
using DAL;
using SqlServerStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DAL.Tests
{
    /// <summary>
    /// The start as a host joins it: the stand-in registered as System.Data.SqlClient,
    /// DataProviderFactory over IoCContainer; each test begins with an empty journal and no seeds.
    /// </summary>
    public abstract class Start
    {
        protected readonly DataProviderFactory Factory;

        protected Start()
        {
            DbProviderFactories.RegisterFactory("System.Data.SqlClient", StandInFactory.Instance);
            StandInFactory.Instance.ClearJournal();
            StandInFactory.Instance.ClearSeeds();
            Factory = new DataProviderFactory(new IoCContainer("Data Source=localhost;Initial Catalog=Foundry"));
        }

        protected static StandInJournalEntry LastCommand
        {
            // Only the most recent command; tests that make several calls see just the last one.
            get { return StandInFactory.Instance.Journal.Last(); }
        }

        /// <summary>The input parameters of a journal entry as "name=value" texts, '@' left out.</summary>
        protected static string[] Inputs(StandInJournalEntry entry)
        {
            return entry.Parameters.Select(p => p.Key.TrimStart('@') + "=" + p.Value).ToArray();
        }
    }
}
