/*
 * Declares one request class that only holds values for a call. Every member is a public
 * auto-implemented property with no logic, mixing scalar, string and DataTable members. Unset
 * value-type properties keep their defaults (0, false, DateTime.MinValue, the default Guid), and
 * unset strings and DataTables are null. Because DataTable is a reference type, assigning one of
 * those properties stores the caller's table, so later changes made through either reference are
 * visible through both.
 */
using System;
using System.Data;

namespace DAL.Models.Request
{
    public class MeltingRegisterRequestContext
    {
        #region
		public bool IsInwardBatchWise { get; set; }
		public bool ConsumptionMethod { get; set; }
		public int type { get; set; }
		/// <summary>
		/// Batch_No, BatchNoInsert and BatchIdInsert are strings while Batch_Id is an int; each is
		/// a separate property with nothing tying them together.
		/// </summary>
		public string Batch_No { get; set; }
		public Guid Machine_Id { get; set; }
		public Guid Die_Id { get; set; }
		public string Die_Name { get; set; }
		public string Casting_Name { get; set; }
		public Guid CastingID { get; set; }
		public int PageType { get; set; }
		public bool IsCastCodeEnable { get; set; }
		public bool IsMolding { get; set; }
		public DateTime CreatedON { get; set; }
        public int ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
		public string OurEntryNo { get; set; }
		public string HeatCode { get; set; }
		public string CustomerCode { get; set; }
		public string CastingIdString { get; set; }
		public string PatternIdString { get; set; }
		public Guid PatternID { get; set; }
		public string Furnace { get; set; }
		public string ShortCode { get; set; }
		public int FurnaceCapacity { get; set; }
		public int RejectionID { get; set; }
		public int CastingStockBatchID { get; set; }
		public string FurnaceSize { get; set; }
		public int HeatTimeMin { get; set; }
		public int LifeofLining { get; set; }
		public int HeatTimeMax { get; set; }
		public double MoltenMetalWeight { get; set; }
		public string Shift { get; set; }
		public int FurnaceId { get; set; }
		public int ShiftId { get; set; }
		public DateTime RejectionDate { get; set; }
		public Guid ProcessId { get; set; }
		public string CastCode { get; set; }
		public int OperatorType { get; set; }
		public string OperatorTypeName { get; set; }
		public string BatchNoInsert { get; set; }
		public string BatchIdInsert { get; set; }
		public int EntityID { get; set; }
		public string PlantIdString { get; set; }
		public string ModifiedDateTime { get; set; }
		/// <summary>
		/// IsPouring, RejLoadFlag and IsCustomerRejection are ints, not bools, so they can hold
		/// values other than 0 and 1.
		/// </summary>
		public int IsPouring { get; set; }
		public int Metal_Id { get; set; }
		public int Batch_Id { get; set; }
		public bool IsMeltConvertToRR { get; set; }
		public int Production_Id { get; set; }
		/// <summary>
		/// loss_KG, loss_Per and TotalChargingQnty are stored independently as doubles; nothing
		/// here computes one from the others.
		/// </summary>
		public double loss_KG { get; set; }
		public double loss_Per { get; set; }
		public double TotalChargingQnty { get; set; }
		public string Batch_Table { get; set; }
		public string Operator_Name { get; set; }
		public int Operator_ID { get; set; }
		/// <summary>
		/// There are two date ranges, Production_Date_from/Production_Date_To and DateFrom/DateTo.
		/// They are unrelated properties, and neither pair is checked for order.
		/// </summary>
		public DateTime Production_Date_from { get; set; }
		public DateTime Production_Date_To { get; set; }
		public int PageNumber { get; set; }
		public int PageSize { get; set; }
		public int InitialLoad { get; set; }
		public DateTime DeletedOn { get; set; }
        public int DeletedBY { get; set; }
		public DateTime DateFrom { get; set; }
		public DateTime DateTo { get; set; }
		/// <summary>
		/// OperatorID and Operator_ID are two distinct int properties, so a consumer reading one
		/// does not see a value set on the other.
		/// </summary>
		public int OperatorID { get; set; }
		public int HeatNo { get; set; }
		public long KnockoutID { get; set; }
		public bool IsHeatwise { get; set; }
		public int RejLoadFlag { get; set; }
		public Guid cid { get; set; }
		public Guid MoldTypeId { get; set; }
		public string MoldTypexml { get; set; }
		public string MoldTypeIdXMLTable { get; set; }
		public int CastingPlantId { get; set; }
		public int PlantId { get; set; }
		/// <summary>
		/// dtReasonMaster, DtTimeDetail, dt_Image and dtDeleteImage default to null, so consumers
		/// must handle a table that was never supplied.
		/// </summary>
		public DataTable dtReasonMaster { get; set; }
		public long PlanMasterID { get; set; }
		public int HeatCodeID { get; set; }
		public bool IsReworkFromCustomer { get; set; }
		public int IsCustomerRejection { get; set; }
		public Guid OrderTranseID { get; set; }
		public Guid InwardCastingPurchaseId { get; set; }
		public string DeletedKnockoutIds { get; set; }
		public string Remarks { get; set; }
		public bool AssemblyNotFetch { get; set; }
		public DataTable DtTimeDetail { get; set; }
		public Guid MoldingEntryMasterId { get; set; }
		public DataTable dt_Image { get; set; }
		public DataTable dtDeleteImage { get; set; }
        public string ChallanNo { get; set; }
		public bool IsCastLyt { get; set; }
		public Guid ImagePathId { get; set; }


		#endregion
	}

}
