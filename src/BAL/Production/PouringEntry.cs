// Stand-in for the business layer's PouringEntry (namespace BAL.Production), which is not part of this project.
// Only the members PouringRepository and PouringDataProvider call; it keeps no product logic: it writes the tables
// it is handed as the XML strings Manage_PouringEntry takes, sums the weight columns of the batch grid
// (dgvbatch: NetWeight, GrossWeight) and hands back the rest as it was given.
using System;
using System.Data;
using System.IO;
using System.Threading.Tasks;

namespace BAL.Production
{
    /// <summary>
    /// Every result is a new DataSet or a table handed in; no state is kept between calls.
    /// </summary>
    public class PouringEntry
    {
        // Tables[0]: the batch table; Tables[1]: one row of the XML strings (MoldTypexml, MoldTypeIdXMLTable, Batch_Table).
        // The flags, dtBOQ, dtCoreAll and the mode ("SAVE"/"UPDATE") are not used: nothing in src/ tells how they change the XML.
        public Task<DataSet> BindTables(DataTable dtBOQ, bool processEntryStartFromMolding, bool orderWisePouring, bool singlePieceCastingTraceability,
            DataTable dgvbatch, bool isCastCodeEnable, DataTable dtCoreAll, bool isUpdated, bool isHeatwise, bool isInwardBatchWise,
            DataTable dtMoldType, DataTable dtMoldTypeIdXML, bool lnkBOQStock, string mode)
        {
            DataTable dtXml = new DataTable();
            dtXml.Columns.Add("MoldTypexml");
            dtXml.Columns.Add("MoldTypeIdXMLTable");
            dtXml.Columns.Add("Batch_Table");
            // The values follow the column order above. The insert and the update read them back
            // by column name from Tables[1].Rows[0].
            dtXml.Rows.Add(ToXml(dtMoldType, "MoldType"), ToXml(dtMoldTypeIdXML, "MoldTypeIdXML"), ToXml(dgvbatch, "BatchTable"));
            return Task.FromResult(Tables(dgvbatch, dtXml));
        }

        // Pass-through: nothing in src/ tells what it computes; it hands back copies of the tables it was handed, in order.
        // The last three arguments are passed as 0, null and false by the only caller; their names and the type of the null are not known.
        public Task<DataSet> PouringAddUpdate(bool coreConsumption, DataTable dgvitementry, DataTable dtMoldWiseCoreOld, DataTable dtCoreAll,
            DataTable dtMoldType, bool isUpdated, string batchName, long batchId, DataTable dt_batch, DataTable dgvBatch, bool orderWisePouring,
            bool isOrderPopUp, bool singlePieceCastingTraceability, string entryNo, DateTime productionDate, string operatorName, string heatCode,
            string customerCode, int operatorId, int furnaceCapacity, int plantId, int metalId, bool isConsumptionMethod, bool planV2,
            bool meltPouring, DataTable dtMoldTypeIdXML, string castingCode, DataTable dtSelectedHelperList, int value, DataTable table, bool flag)
        {
            // The tables come back in argument order, from Tables[0] for dgvitementry to Tables[7]
            // for dtSelectedHelperList.
            return Task.FromResult(Tables(dgvitementry, dtMoldWiseCoreOld, dtCoreAll, dtMoldType, dt_batch, dgvBatch, dtMoldTypeIdXML, dtSelectedHelperList));
        }

        // Tables[0]: the cavity rows; Tables[1]: CastingId and MyPatternId, each ",id1,id2" (the repository drops the first character).
        // pouredQty is not used: nothing in src/ tells how it changes the rows.
        public Task<DataSet> dtCasting_Cavity(DataTable dtCavity, long pouredQty)
        {
            DataTable dtIds = new DataTable();
            dtIds.Columns.Add("CastingId");
            dtIds.Columns.Add("MyPatternId");
            // Each id gets a leading comma: ids 12 and 15 give ",12,15". An empty or null table
            // gives "".
            dtIds.Rows.Add(Joined(dtCavity, "CastingID"), Joined(dtCavity, "PatternId"));
            return Task.FromResult(Tables(dtCavity, dtIds));
        }

        // Pass-through: nothing in src/ tells how the core consumption is worked out; the core rows come back as they came.
        public Task<DataTable> CoreitemConsumption(DataTable dtCore, DataTable dtStoreCasting)
        {
            return Task.FromResult(dtCore);
        }

        // Pass-through, as above.
        public Task<DataTable> SetCoreAssigningQty(DataTable dtCore)
        {
            return Task.FromResult(dtCore);
        }

        /// <summary>
        /// Sums GrossWeight over every row; -1 selects all rows.
        /// </summary>
        public Task<double> CalculateTotalGrossWt(DataTable dgvbatch)
        {
            return Task.FromResult(Sum(dgvbatch, "GrossWeight", -1));
        }

        // The string argument is not used: nothing in src/ tells what it selects.
        public Task<double> GetNetWeight(DataTable dgvbatch, string value)
        {
            return Task.FromResult(Sum(dgvbatch, "NetWeight", -1));
        }

        public Task<double> GetNetWeight(DataTable dgvbatch, int row, string value)
        {
            // row is a zero-based row index; an index past the last row sums to 0.
            return Task.FromResult(Sum(dgvbatch, "NetWeight", row));
        }

        // The column summed over all rows (row -1) or over one row; an empty cell counts 0.
        private static double Sum(DataTable dt, string column, int row)
        {
            double sum = 0;
            if (dt != null && dt.Columns.Contains(column))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Convert.ToString turns DBNull into "", so a DBNull, empty or blank cell adds
                    // nothing to the sum.
                    string value = Convert.ToString(dt.Rows[i][column]).Trim();
                    if ((row < 0 || row == i) && value != "")
                        sum += Convert.ToDouble(value);
                }
            }
            return sum;
        }

        private static string Joined(DataTable dt, string column)
        {
            string joined = string.Empty;
            if (dt != null && dt.Columns.Contains(column))
            {
                foreach (DataRow dr in dt.Rows)
                    joined += "," + Convert.ToString(dr[column]);
            }
            return joined;
        }

        /// <summary>
        /// A null table or one without rows gives "" rather than an XML document. The caller's own
        /// table is renamed, and WriteXml names each row element after it, so rows of dgvbatch come
        /// out as BatchTable elements.
        /// </summary>
        private static string ToXml(DataTable dt, string tableName)
        {
            if (dt == null || dt.Rows.Count == 0)
                return string.Empty;
            using (StringWriter sw = new StringWriter())
            {
                dt.TableName = tableName;
                dt.WriteXml(sw);
                return sw.ToString();
            }
        }

        /// <summary>
        /// Each table is copied so that one table can be passed twice (GetBOQDetails passes the
        /// same batch table as two arguments) and so that the caller's tables never join this
        /// DataSet. The name is cleared because a DataSet rejects two tables with one name, and an
        /// unnamed table is given a default name when added. A null argument becomes an empty table
        /// so the tables after it keep their indices.
        /// </summary>
        private static DataSet Tables(params DataTable[] tables)
        {
            DataSet ds = new DataSet();
            foreach (DataTable dt in tables)
            {
                DataTable copy = dt == null ? new DataTable() : dt.Copy();
                copy.TableName = string.Empty;
                ds.Tables.Add(copy);
            }
            return ds;
        }
    }
}
