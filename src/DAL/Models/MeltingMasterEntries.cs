/*
 * Carries melting-master data. This includes metal and stock DataTables, heat header fields, text
 * values with related flags, and the charge item rows in Lstdt_RR. Each Transactions entry pairs
 * an item name with a consumed quantity, and each dt_RR row holds one charge item with its ratio,
 * stock and batch details. Many dt_RR quantities are strings while Stock and StockTemp are
 * doubles, so combining them needs parsing in the consumer. Nothing here initializes the tables or
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAL.Models
{
    public class MeltingMasterEntries
    {

        public int ROWINDEX { get; set; }

        /// <summary>
        /// The four stock and metal tables are independent DataTables, and nothing in the class
        /// keeps them consistent with each other.
        /// </summary>
        public DataTable DTMETAL { get; set; }
        public DataTable DTBATCHWISESTOCK { get; set; }
        public DataTable DTBATCHSTOCK { get; set; }
        public DataTable DTLASTBATCHSTOCK { get; set; }
        public double VALUECHANGE { get; set; }
        public long PLANMASTERID { get; set; }
        public Guid PURCHASEITEMID { get; set; }

        public DateTime meltingDate { get; set; }
        public string furnace { get; set; }

        public string shift { get; set; }
        public string heatNo { get; set; }
        public string metal { get; set; }

        public string melter { get; set; }

        public string metalCharge { get; set; }

        public List<Transactions> transactions { get; set; }
        /// <summary>
        /// MetalID is an int here, while PLANMASTERID, PlantId and Batchid are longs. Any of them
        /// reads 0 when unset.
        /// </summary>
        public int MetalID { get; set; }

        public bool ConsumptionMethod { get; set; }
        public int InitialLoad { get; set; }

        public int EntityId { get; set; }
        public long PlantId { get; set; }
        public long Batchid { get; set; }
        public DateTime ProductionDate { get; set; }
        public DateTime NextProductionDate { get; set; }
        public int FurnaceId { get; set; }
        public string ChargeName { get; set; }
        public string PlantIdString { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        /// <summary>
        /// These text values are kept as strings beside the numeric ValueRR and the PassOut and
        /// ChkBoxCCtoRR flags, with no conversion between them here.
        /// </summary>
        public string lnkTotalPourText { get; set; }
        public string lnkNetWtText { get; set; }
        public bool ChkBoxCCtoRR { get; set; }
        public string lnkLossText { get; set; }
        public string lblperText { get; set; }
        public string lnkRRText { get; set; }
        public bool PassOut { get; set; }
        public double ValueRR { get; set; }

        public List<dt_RR> Lstdt_RR { get; set; }

        public long NotInBatchId { get; set; }

        public bool ISPREVIOUSCONSUMPTION { get; set; }
        public bool ISCORRECTIONWISE { get; set; }
        public int ISTYPE { get; set; }
    }

    /// <summary>
    /// One consumed item, with its name and its quantity as a double.
    /// </summary>
    public class Transactions
    {
        public string itemname { get; set; }
        public double consumptionQTY { get; set; }
    }

    /// <summary>
    /// One charge item row. RRQty, hidenqtyRR, batchid, chargingQnty and stockqty are strings,
    /// while Stock and StockTemp are doubles.
    /// </summary>
    public class dt_RR
    {
        public int SerialNo { get; set; }
        public int MetalID { get; set; }
        public int ratio { get; set; }
        public int ChargeID { get; set; }
        public string ChargeName { get; set; }
        public string ItemName { get; set; }
        public Guid purchaseItemId { get; set; }
        public double Stock { get; set; }
        public double StockTemp { get; set; }
        public string Type { get; set; }
        public string BatchDetails { get; set; }
        public bool ExcludeInConsumption { get; set; }
        public int RRType { get; set; }
        public string RRQty { get; set; }
        public string hidenqtyRR { get; set; }
        public string batchid { get; set; }
        public string chargingQnty { get; set; }
        public string stockqty { get; set; }
    }

}
