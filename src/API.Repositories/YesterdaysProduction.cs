// Stand-in for the business layer's YesterdaysProduction (namespace BAL), which is not part of this project:
// it keeps no product logic and hands back the data set that the procedure YesterdayProduction_WA returned.
using System.Data;

namespace BAL
{
    public static class YesterdaysProduction
    {
        public static DataSet LogicYesterdaysProduction(DataSet ds)
        {
            return ds;
        }
    }
}
