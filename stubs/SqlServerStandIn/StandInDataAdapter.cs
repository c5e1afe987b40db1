// SQL Server stand-in: the data adapter; DbDataAdapter does all the work over the stand-in command.
// Stand-in for Microsoft SQL Server, which is not on these machines; it answers from its input, keeps no product logic.
using System.Data.Common;

namespace SqlServerStandIn
{
    public sealed class StandInDataAdapter : DbDataAdapter
    {
    }
}
