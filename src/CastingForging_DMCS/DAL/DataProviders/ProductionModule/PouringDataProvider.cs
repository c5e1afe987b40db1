/*
 * Supplies pouring entry data. Most methods pass a PouringRequestContext to PouringRepository and
 * return its DataTable, DataSet, bool or int result unchanged. Two methods compute on top of the
 * repository. GetCoreStockDetails builds core consumption rows through PouringEntry and
 * ProductionRepository, then reports whether cores apply and whether each core has enough stock.
 * SetCalculation derives gross weight, net weight, total pour, loss, loss percent and RR quantity,
 * writes them onto the context, and spreads the RR over the RR rows by ratio. Each of the two
 * returns a DataSet: a one-row result table first, then the detail rows.
 */
using BAL.Production;
using DAL.Models.Request;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace DAL.DataProviders.ProductionModule
{
    /// <summary>
    /// Sealed. Its only state is the two repositories set in the constructor. No method keeps data
    /// between calls beyond what SetCalculation writes onto the context object it is given.
    /// </summary>
    public sealed class PouringDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Source for every call below except the mold cavity lookup in GetCoreStockDetails;
        /// SetCalculation makes several reads on it in sequence.
        /// </summary>
        private PouringRepository _pouringRepository;
        /// <summary>
        /// Used only by GetCoreStockDetails, for its synchronous FetchMoldCavity call.
        /// </summary>
        private ProductionRepository _productionRepository;
        /// <summary>
        /// Internal, so instances are built only inside this assembly; both repositories are stored
        /// as given, with no null check here.
        /// </summary>
        internal PouringDataProvider(PouringRepository pouringRepository, ProductionRepository productionRepository)
        {
            _pouringRepository = pouringRepository;
            _productionRepository = productionRepository;

        }

        /// <summary>
        /// Passes the context straight through; ConfigureAwait(false) here and in the other read
        /// wrappers keeps the continuation off any captured synchronization context.
        /// </summary>
        public async Task<DataTable> GetCastingNameFromMetal(PouringRequestContext obj)
        {
            return await _pouringRepository.GetCastingNameFromMetal(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> GetCastingCodeFromMetal(PouringRequestContext obj)
        {
            return await _pouringRepository.GetCastingCodeFromMetal(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> GetPlantIdByType(PouringRequestContext obj)
        {
            return await _pouringRepository.GetPlantIdByType(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> GetFurnaceCapacityForProduction(PouringRequestContext obj)
        {
            return await _pouringRepository.GetFurnaceCapacityForProduction(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// SetCalculation calls the repository version of this read, after setting obj.Chargename,
        /// as its last fallback source of RR rows.
        /// </summary>
        public async Task<DataTable> GetChargingEntry(PouringRequestContext obj)
        {
            return await _pouringRepository.GetChargingEntry(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// Table 0 of the result is one row holding Corevisible and CoreConsumptionStatus, and
        /// table 1 holds the core rows with their assigned quantities.
        /// </summary>
        public async Task<DataSet> GetCoreStockDetails(int rowIndex, long editBatchID, bool coreConsumption, long pouredQty, Guid moldTypeId, Guid castingId, long batchId, int metalId, int plantId)
        {
            bool Corevisible;
            bool CoreConsumptionStatus;

            // Starts true and can only turn false, so a single core row short of stock fails the
            // whole check.
            bool result = true;
            // Stays an empty table without columns unless cores are found, and that empty table is
            // what table 1 carries back in the no-core cases.
            DataTable TmpCoreStock = new DataTable();
            
            // Core stock is checked only when the caller asks for core consumption; otherwise both
            // flags are false and table 1 is empty.
            if (coreConsumption == true)
            {
                Guid TmpMoldTypid = Guid.Empty;

                // Every core row is later stamped with this id; an empty moldTypeId leaves
                // Guid.Empty there.
                if (!string.IsNullOrEmpty(Convert.ToString(moldTypeId)) && moldTypeId != Guid.Empty)
                    TmpMoldTypid = moldTypeId;
                int IsEdit = 0;
                // Mold cavity rows for this batch, mold type, metal, casting and plant; the
                // literal 1 and IsEdit 0 are passed as they stand. This call is synchronous,
                // unlike the rest of the method.
                DataTable dtCavity = _productionRepository.FetchMoldCavity(1, batchId, moldTypeId, metalId, castingId,
                        plantId, IsEdit);

                BAL.Production.PouringEntry pouring = new BAL.Production.PouringEntry();

                // dtCasting_Cavity turns the cavity rows and the poured quantity into two tables.
                // Table 0 holds the casting rows used for core consumption, and table 1 holds the
                // casting and pattern ids used for the core lookup.
                DataSet ds = await pouring.dtCasting_Cavity(dtCavity, pouredQty);
                DataTable dtStoreCasting = ds.Tables[0].Copy();

                DataTable dtComaSepratedVal = ds.Tables[1].Copy();
                string CastingId = string.Empty;
                string MyPatternId = string.Empty;
                // Both ids come from the first row only; if table 1 is empty they stay empty and
                // the core lookup below is skipped.
                if (dtComaSepratedVal != null && dtComaSepratedVal.Rows.Count > 0)
                {
                    CastingId = dtComaSepratedVal.Rows[0]["CastingId"].ToString();
                    MyPatternId = dtComaSepratedVal.Rows[0]["MyPatternId"].ToString();
                }

                // Needs both ids; with either one missing, TmpCoreStock stays empty and no core
                // rows come back.
                if (CastingId != string.Empty && MyPatternId != string.Empty)
                {
                    DataTable dtCore = await _pouringRepository.GetCoreByCastingIDByPouring(0, CastingId, MyPatternId, plantId);
                    // Core rows are combined with the stored casting rows to give each core's
                    // consumption. The result is copied, so the column added next does not change
                    // the table PouringEntry returned.
                    DataTable DtTmpCore = await pouring.CoreitemConsumption(dtCore, dtStoreCasting);
                    TmpCoreStock = DtTmpCore.Copy();
                    // The column is added only when absent; an existing MoldTypeId is overwritten
                    // by the loop below rather than duplicated.
                    if (!TmpCoreStock.Columns.Contains("MoldTypeId"))
                        TmpCoreStock.Columns.Add("MoldTypeId");

                    if(TmpCoreStock != null && TmpCoreStock.Rows.Count > 0)
                    {
                        for(int Prow= 0; Prow < TmpCoreStock.Rows.Count;Prow++)
                        {
                            TmpCoreStock.Rows[Prow]["MoldTypeId"] = TmpMoldTypid;
                        }
                    }
                }



                // Runs even when no cores were found, so SetCoreAssigningQty then receives the
                // empty table; its result replaces TmpCoreStock.
                TmpCoreStock = await pouring.SetCoreAssigningQty(TmpCoreStock);

                // Any row whose CoreConsumption exceeds its Stock clears result. For example, rows
                // needing 4 of 10 and 6 of 5 give Corevisible true and CoreConsumptionStatus
                // false. Both columns must convert to double on every row.
                if (TmpCoreStock != null && TmpCoreStock.Rows.Count > 0)
                {
                    for (int j = 0; j < TmpCoreStock.Rows.Count; j++)
                    {
                        if (Convert.ToDouble(TmpCoreStock.Rows[j]["CoreConsumption"]) > Convert.ToDouble(TmpCoreStock.Rows[j]["Stock"]))
                            result = false;
                    }
                    Corevisible = true;
                    CoreConsumptionStatus = result;

                }
                else
                {
                    // With no core rows after assignment there is nothing to show, and the status
                    // is reported false rather than passed.
                    Corevisible = false;
                    CoreConsumptionStatus = false;
                }
            }
            else
            {
                Corevisible = false;
                CoreConsumptionStatus = false;
            }

            // Columns are added without a type, so they default to string and the flags are stored
            // as "True" or "False".
            DataTable dtCorevisible = new DataTable();
            dtCorevisible.Columns.Add("Corevisible");
            dtCorevisible.Columns.Add("CoreConsumptionStatus");
            DataRow dr1 = dtCorevisible.NewRow();
            dr1["Corevisible"] = Corevisible;
            dr1["CoreConsumptionStatus"] = CoreConsumptionStatus;
            dtCorevisible.Rows.Add(dr1);

            // A copy is returned, so table 1 is detached from the working table used above.
            DataTable dtMoldCore = TmpCoreStock.Copy() ;

            DataSet dsRet = new DataSet();
            dsRet.Tables.Add(dtCorevisible);
            dsRet.Tables.Add(dtMoldCore);


            return dsRet;


        }


        /// <summary>
        /// SetCalculation reads ChargeName from the first row of this same repository result.
        /// </summary>
        public async Task<DataTable> GetDataForConsumptionEditqty(PouringRequestContext obj)
        {
            return await _pouringRepository.GetDataForConsumptionEditqty(obj).ConfigureAwait(false);
        }


        /// <summary>
        /// Writes lnkGrossWt, lnkNetWt, lnkTotalPour, lnkLoss, lblper and lnkRR on obj, and may
        /// change Chargename, CastingidString, MetalIDString and IsFirstFifo. Returns those six
        /// values as one row in table 0, with dt_RR (possibly replaced by a fetched table) as table
        /// 1. Everything except gross weight needs a positive BatchId.
        /// </summary>
        public async Task<DataSet> SetCalculation(PouringRequestContext obj, DataTable dt_RR, DataTable dgvbatch)
        {
            try
            {

                bool PassOut = false;
                double ValueRR = 0;
                int isEditLoad = 0;
                // Local copies: PassOut is changed below without touching obj.PassOut, and ValueRR
                // is the RR quantity the caller already holds.
                PassOut = obj.PassOut;
                ValueRR = obj.ValueRR;
                // Gross weight is summed from the batch rows before the BatchId check, so it is
                // filled in even without a batch. It stays as passed when dgvbatch is empty, and
                // table 0 then shows "0.00" if it is null or empty.
                if (dgvbatch != null && dgvbatch.Rows.Count > 0)
                {
                    BAL.Production.PouringEntry pouringEntry = new BAL.Production.PouringEntry();
                    double lnkGrossWt = await pouringEntry.CalculateTotalGrossWt(dgvbatch);
                    obj.lnkGrossWt = lnkGrossWt.ToString("f3");

                }

                // A zero or negative batch id skips straight to building the result from obj's
                // current values.
                if (Convert.ToInt32(obj.BatchId) > 0)
                {
                    // Only the first row's ChargeName is taken; it is needed if RR rows must later
                    // be loaded from the charging entry.
                    DataTable dtNew = await _pouringRepository.GetDataForConsumptionEditqty(obj);
                    DataTable dt_consumption_edit = new DataTable();
                    string CcName = "";
                    if (dtNew != null && dtNew.Rows.Count > 0)
                        CcName = dtNew.Rows[0]["ChargeName"].ToString();
                    else
                        CcName = "";

                    decimal CntRRValue;
                    CntRRValue = 0;
                    dt_consumption_edit = await _pouringRepository.GetChargingEntry(obj);

                    DataTable dt_RR1 = new DataTable();

                    decimal rrvalues;
                    rrvalues = 0;
                    
                    // With caller-supplied RR rows, their RRQty values are summed, with blanks
                    // counting as 0; for example "2.5", "" and " 1.25" give 3.75.
                    if (dt_RR != null && dt_RR.Rows.Count > 0)
                    {
                        for (int row = 0; row < dt_RR.Rows.Count; row++)
                        {
                            string tmpRrval = dt_RR.Rows[row]["RRQty"].ToString();
                            tmpRrval = tmpRrval.Trim();
                            if (tmpRrval == "") tmpRrval = "0";
                            rrvalues = rrvalues + Convert.ToDecimal(tmpRrval);
                        }
                    }
                    else
                    {


                        // No RR rows from the caller: saved RR edit quantities are tried first,
                        // then the charging entry. On this path rrvalues stays 0.
                        dt_RR = await _pouringRepository.GetDataForRREditQtyMeltingPouring(obj);
                        if (dt_RR == null || dt_RR.Rows.Count <= 0)
                        {
                            // The charging entry is read for the charge name taken from the
                            // consumption edit rows; an empty name is passed when that read
                            // returned no rows.
                            obj.Chargename = CcName;
                            dt_RR = await _pouringRepository.GetChargingEntry(obj);
                            if (dt_RR.Rows.Count > 0)
                            {

                                if (dt_RR != null && dt_RR.Columns.Count > 0)
                                {
                                    // RRQty is added if missing, so the later loop can write
                                    // distributed quantities into it.
                                    if (!dt_RR.Columns.Contains("RRQty"))
                                    {
                                        dt_RR.Columns.Add("RRQty");
                                    }
                                }

                                // Only rows with Type 'R' are kept, and Select needs a Type
                                // column. With none matching, dt_RR becomes an empty table without
                                // columns, which later forces rrvalues to 0.
                                DataRow[] dr_RR = dt_RR.Select("Type = 'R'");
                                if (dr_RR != null && dr_RR.Length != 0)
                                {
                                    dt_RR = dr_RR.CopyToDataTable();
                                }
                                else
                                { dt_RR = new DataTable(); }
                            }
                        }
                    }




                    // These working columns are made to exist so the per-row loop can write
                    // hidden, charging and stock quantities and the batch id.
                    if (dt_RR != null)
                    {
                        if (!dt_RR.Columns.Contains("hidenqtyRR"))
                            dt_RR.Columns.Add("hidenqtyRR");
                        if (!dt_RR.Columns.Contains("batchid"))
                            dt_RR.Columns.Add("batchid");
                        if (!dt_RR.Columns.Contains("chargingQnty"))
                            dt_RR.Columns.Add("chargingQnty");
                        if (!dt_RR.Columns.Contains("stockqty"))
                            dt_RR.Columns.Add("stockqty");

                    }

                    // Batch totals: charged quantity, loss in kg and loss percent. Values are
                    // rounded to 2 places but formatted with 3, so 123.456 shows as "123.460".
                    // When no rows come back, obj keeps the values the caller sent.
                    DataTable dt_consumption = await _pouringRepository.GetDataForConsumptionEdit(obj);

                    if (dt_consumption != null && dt_consumption.Rows.Count > 0)
                    {

                        obj.lnkTotalPour = Math.Round(Convert.ToDouble(dt_consumption.Rows[0]["totalChargingQnty"]), 2).ToString("f3");
                        obj.lnkLoss = Math.Round(Convert.ToDouble(dt_consumption.Rows[0]["totallossKG"]), 2).ToString("f3");
                        obj.lblper = Math.Round(Convert.ToDouble(dt_consumption.Rows[0]["totallossPER"]), 2).ToString("f2") + " %";

                    }

                    BAL.Production.PouringEntry pouring = new BAL.Production.PouringEntry();
                    // Net weight of the whole batch, rounded to 2 places; this rounded value is
                    // what the loss formulas below subtract.
                    double ntwt = await pouring.GetNetWeight(dgvbatch, "");
                    ntwt = Math.Round(ntwt, 2);
                    obj.lnkNetWt = ntwt.ToString("f3");

                    string lblLastYield = "";



                    // lblLastYield is empty, so yield starts at 0 and only the casting metal
                    // records below give it a value.
                    string tmpYield = lblLastYield;
                    if (tmpYield == string.Empty) tmpYield = "0";
                    decimal yield = Convert.ToDecimal(tmpYield);


                    // Both branches run the same per-row yield loop. The first runs whenever a
                    // casting is selected, and the second only when no casting is selected and
                    // PassOut is false. With PassOut true and no casting, CntRRValue stays 0.
                    if (obj.CastingId != Guid.Empty)
                    {

                        string Castingidstring = "'" + obj.CastingId.ToString() + "'";
                        if (dgvbatch != null && dgvbatch.Rows.Count > 0)
                        {
                            // For each batch row, the context is pointed at that row's quoted
                            // casting id and at obj's metal, so after the loop CastingidString
                            // holds the last row's id. Each term is (100 × net ÷ yield) − net; for
                            // example, net 80 at yield 80 adds 20.000.
                            for (int i = 0; i < dgvbatch.Rows.Count; i++)
                            {
                                if (dgvbatch.Rows[i]["CastingID"] != null)
                                {
                                    string tmpCastingid = dgvbatch.Rows[i]["CastingID"].ToString();
                                    obj.CastingidString = "'" + tmpCastingid + "'";
                                    obj.MetalIDString = obj.MetalId.ToString();
                                    DataTable dtChegeRecord = await _pouringRepository.GetCastingMetalRecord(obj);
                                    if (dtChegeRecord != null && dtChegeRecord.Rows.Count > 0)
                                    {
                                        double ntwt1 = await pouring.GetNetWeight(dgvbatch, i, "");

                                        ntwt1 = Math.Round(ntwt1, 3);

                                        yield = Convert.ToDecimal(dtChegeRecord.Rows[0]["Yield"].ToString() == string.Empty ? "0" : dtChegeRecord.Rows[0]["Yield"].ToString());

                                        if (yield != 0)
                                            CntRRValue = CntRRValue + Convert.ToDecimal(Math.Round((100 * ntwt1) / Convert.ToDouble(yield) - ntwt1, 3));
                                    }

                                }


                            }

                        }

                        // CntRRValue is set to gross minus net from the formatted strings, for
                        // example "120.000" − "100.000" = 20; this is the value carried into the
                        // RR choice below.
                        CntRRValue = Convert.ToDecimal(obj.lnkGrossWt) - Convert.ToDecimal(obj.lnkNetWt);

                    }
                    else
                    {

                        if (!PassOut)
                        {
                            if (dgvbatch != null && dgvbatch.Rows.Count > 0)
                            {

                                for (int i = 0; i < dgvbatch.Rows.Count; i++)
                                {
                                    if (dgvbatch.Rows[i]["CastingID"] != null)
                                    {
                                        string tmpCastingid = dgvbatch.Rows[i]["CastingID"].ToString();

                                        obj.CastingidString = "'" + tmpCastingid + "'";
                                        obj.MetalIDString = obj.MetalId.ToString();
                                        DataTable dtChegeRecord = await _pouringRepository.GetCastingMetalRecord(obj);
                                        if (dtChegeRecord != null && dtChegeRecord.Rows.Count > 0)
                                        {
                                            double ntwt1 = await pouring.GetNetWeight(dgvbatch, i, "");

                                            ntwt1 = Math.Round(ntwt1, 3);

                                            yield = Convert.ToDecimal(dtChegeRecord.Rows[0]["Yield"].ToString() == string.Empty ? "0" : dtChegeRecord.Rows[0]["Yield"].ToString());

                                            if (yield != 0)
                                                CntRRValue = CntRRValue + Convert.ToDecimal(Math.Round((100 * ntwt1) / Convert.ToDouble(yield) - ntwt1, 3));
                                        }

                                    }


                                }

                            }

                            // Same gross minus net result as in the casting branch.
                            CntRRValue = Convert.ToDecimal(obj.lnkGrossWt) - Convert.ToDecimal(obj.lnkNetWt);

                        }
                    }




                    // A positive CntRRValue takes ValueRR when the caller gave one, otherwise
                    // CntRRValue rounded to 3 places, and clears PassOut and IsUpdate. For
                    // example, CntRRValue 20 with ValueRR 0 gives 20, and CntRRValue 0 with
                    // ValueRR 5 gives 5 through the else branch below.
                    double rrvalues1 = 0;
                    bool IsUpdate = true;
                    // Captures the sum of the caller's RR rows before rrvalues is replaced; every
                    // path below reassigns rrvalues.
                    decimal RRtotalQty = rrvalues;
                    if (CntRRValue > 0)
                    {

                        if (ValueRR > 0 & IsUpdate)
                            rrvalues1 = ValueRR;
                        else
                            rrvalues1 = Math.Round(Convert.ToDouble(CntRRValue), 3);

                        PassOut = false;
                        IsUpdate = false;
                    }

                    // Reachable only when CntRRValue was not positive, since a positive value sets
                    // PassOut false. Then obj.Isupdated makes the caller's ValueRR the RR as it
                    // stands.
                    if (PassOut == true && obj.Isupdated == true)
                    {
                        rrvalues = Convert.ToDecimal(ValueRR);
                    }
                    else
                    {
                        if (ValueRR > 0 & IsUpdate)
                            rrvalues1 = ValueRR;
                        rrvalues = Convert.ToDecimal(rrvalues1);
                    }

                    // Without RR rows there is nothing to spread the quantity over, so the RR
                    // becomes 0. This runs before RRtotalQty is copied, so the default loss
                    // formula then deducts nothing.
                    if (dt_RR == null || dt_RR.Rows.Count <= 0)
                    {
                        rrvalues = 0;
                    }

                    // A separate foundry shows RR as 0 and deducts the summed caller RR rows in
                    // the loss. Otherwise the chosen RR value is both shown and deducted.
                    if (obj.SeparateFoundry)
                    {
                        decimal TempTotlRRQty;
                        TempTotlRRQty = 0;
                        rrvalues = TempTotlRRQty;
                    }
                    else
                    {
                        RRtotalQty = rrvalues;
                    }


                    // isEditLoad is 0 here, so this block runs for every positive BatchId.
                    if (isEditLoad == 0)
                    {
                        if (obj.LossActorFix || obj.SeparateFoundry)
                        {
                            if (obj.SeparateFoundry)
                            {
                                // Loss is total pour − net weight − summed RR rows; for example,
                                // 500 − 400 − 60 = 40 kg, which is 8.00 % of 500. When total pour
                                // is blank, "0" or not positive, the percent keeps the value read
                                // from the consumption totals.
                                obj.lnkRR = Math.Round(rrvalues, 2).ToString("f2");
                                decimal rrValue = Convert.ToDecimal(obj.lnkTotalPour.Trim() == "" ? "0" : obj.lnkTotalPour.Trim()) - Convert.ToDecimal(ntwt) - RRtotalQty;
                                obj.lnkLoss = Math.Round(rrValue, 2).ToString("f3");
                                decimal pers;
                                pers = 0;
                                if (obj.lnkTotalPour.Trim() != "" && obj.lnkTotalPour.Trim() != "0" && Convert.ToDouble(obj.lnkTotalPour.Trim()) > 0)
                                    pers = (100 * rrValue) / Convert.ToDecimal(obj.lnkTotalPour.Trim());
                                if (pers.ToString().ToLower() != "nan")
                                    obj.lblper = Math.Round(pers, 2).ToString("f2") + " %";
                            }
                            else
                            {
                                // Fixed loss: the percent is given, the loss is that share of
                                // total pour, and RR is what remains after net weight and loss.
                                // For example, 500 at 5 % gives loss 25.000 and RR 500 − (400 +
                                // 25) = 75.00.
                                obj.lblper = obj.LossFixValue.ToString("f2") + " %";

                                double rrValue = Convert.ToDouble(obj.lnkTotalPour.Trim() == "" ? "0" : obj.lnkTotalPour.Trim());
                                double pers = 0;
                                pers = (rrValue * obj.LossFixValue) / 100;
                                obj.lnkLoss = pers.ToString("f3");
                                double fnlRR = Convert.ToDouble(obj.lnkTotalPour.Trim() == "" ? "0" : obj.lnkTotalPour.Trim()) - (ntwt + pers);
                                obj.lnkRR = Math.Round(fnlRR, 2).ToString("f2");
                            }
                        }
                        else
                        {
                            // Default case: RR is the chosen value and the loss is what is left.
                            // For example, total 500, net 400 and RR 20 give loss 80.000 and 16.00
                            // %.
                            obj.lnkRR = Math.Round(rrvalues, 2).ToString("f2");
                            decimal rrValue = Convert.ToDecimal(obj.lnkTotalPour.Trim() == "" ? "0" : obj.lnkTotalPour.Trim()) - Convert.ToDecimal(ntwt) - RRtotalQty;

                            obj.lnkLoss = Math.Round(rrValue, 2).ToString("f3");
                            decimal pers;
                            pers = 0;
                            if (obj.lnkTotalPour.Trim() != "" && obj.lnkTotalPour.Trim() != "0" && Convert.ToDouble(obj.lnkTotalPour.Trim()) > 0)
                                pers = (100 * rrValue) / Convert.ToDecimal(obj.lnkTotalPour.Trim());
                            if (pers.ToString().ToLower() != "nan")
                                obj.lblper = Math.Round(pers, 2).ToString("f2") + " %";
                        }


                        // Prepares each RR row for saving: proportional RR quantity, hidden copy,
                        // charging quantity, stock and batch id.
                        if (dt_RR != null && dt_RR.Rows.Count > 0)
                        {



                            for (int i = 0; i < dt_RR.Rows.Count; i++)
                            {
                                // For a separate foundry, rows are left untouched unless
                                // CntRRValue was positive (IsUpdate false). Even then, only rows
                                // with an RRType other than "1" are filled, and a blank RRType
                                // counts as "1".
                                if (obj.SeparateFoundry)
                                {
                                    if (IsUpdate)
                                    {
                                        continue;
                                    }

                                    if (dt_RR.Columns.Contains("RRType"))
                                    {
                                        string ChkRRType = dt_RR.Rows[i]["RRType"].ToString();
                                        ChkRRType = ChkRRType.Trim();
                                        if (ChkRRType == "") ChkRRType = "1";

                                        if (ChkRRType == "1")
                                        {
                                            continue;
                                        }
                                    }

                                }


                                double StockValues = 0;

                                decimal Dec_RRQty;
                                Dec_RRQty = 0;
                                // A blank or missing RRQty or hidenqtyRR reads as 0.
                                if (dt_RR.Columns.Contains("RRQty") && !string.IsNullOrEmpty(Convert.ToString(dt_RR.Rows[i]["RRQty"])))
                                    Dec_RRQty = Convert.ToDecimal(Convert.ToString(dt_RR.Rows[i]["RRQty"]));

                                decimal Dec_hidenqtyRR;
                                Dec_hidenqtyRR = 0;
                                if (dt_RR.Columns.Contains("hidenqtyRR") && !string.IsNullOrEmpty(Convert.ToString(dt_RR.Rows[i]["hidenqtyRR"])))
                                    Dec_hidenqtyRR = Convert.ToDecimal(Convert.ToString(dt_RR.Rows[i]["hidenqtyRR"]));



                                // First pass only: each row's share is its ratio percent of the
                                // shown RR; for example, ratio 40 of "75.00" gives 30.000. A row
                                // whose RRQty equals hidenqtyRR is overwritten with the share, and
                                // a row where they differ keeps its RRQty. Rows need a ratio
                                // column.
                                if (obj.IsFirstFifo)
                                {
                                    double RRFindValue = Convert.ToDouble(obj.lnkRR.ToString());

                                    StockValues = Math.Round(Convert.ToDouble(dt_RR.Rows[i]["ratio"].ToString()) * RRFindValue / 100, 3);
                                    if (Dec_RRQty == Dec_hidenqtyRR)
                                    {
                                        dt_RR.Rows[i]["RRQty"] = StockValues;
                                        Dec_RRQty = Convert.ToDecimal(StockValues);
                                    }
                                }



                                // Where RRQty differed, hidenqtyRR is reset to the share instead,
                                // and chargingQnty is then set only if RRQty happens to equal that
                                // share.
                                if (obj.IsFirstFifo && Dec_RRQty != Dec_hidenqtyRR)
                                {
                                    dt_RR.Rows[i]["hidenqtyRR"] = StockValues;
                                    Dec_hidenqtyRR = Convert.ToDecimal(StockValues);
                                }

                                // After an overwrite the two values match, so the share also
                                // becomes the charging quantity.
                                if (obj.IsFirstFifo && Dec_RRQty == Dec_hidenqtyRR)
                                    dt_RR.Rows[i]["chargingQnty"] = StockValues;


                                // Stock is copied into stockqty as text when both columns exist.
                                if (dt_RR.Columns.Contains("Stock") && dt_RR.Columns.Contains("stockqty"))
                                    dt_RR.Rows[i]["stockqty"] = dt_RR.Rows[i]["Stock"].ToString();

                                if (dt_RR.Columns.Contains("batchid"))
                                    dt_RR.Rows[i]["batchid"] = Convert.ToInt32(obj.BatchId);
                            }
                            // Cleared so a later call with the same context does not spread the RR
                            // over the rows again; it stays set when dt_RR has no rows.
                            if (obj.IsFirstFifo)
                                obj.IsFirstFifo = false;

                        }


                    }
                }



                // The result row uses untyped, and so string, columns holding obj's display
                // values; table 1 is dt_RR itself, not a copy.
                DataTable dt = new DataTable();


                dt.Columns.Add("lnkTotalPour");
                dt.Columns.Add("lnkLoss");
                dt.Columns.Add("lblper");
                dt.Columns.Add("lnkNetWt");
                dt.Columns.Add("lnkGrossWt");
                dt.Columns.Add("lnkRR");

                DataRow drdt = dt.NewRow();

                drdt["lnkTotalPour"] = obj.lnkTotalPour;
                drdt["lnkLoss"] = obj.lnkLoss;
                drdt["lblper"] = obj.lblper;
                drdt["lnkNetWt"] = obj.lnkNetWt;
                // A null or empty gross weight shows as "0.00".
                drdt["lnkGrossWt"] = string.IsNullOrEmpty(obj.lnkGrossWt) ? "0.00" : obj.lnkGrossWt; ;
                drdt["lnkRR"] = obj.lnkRR;


                dt.Rows.Add(drdt);

                DataSet dsRet = new DataSet();
                dsRet.Tables.Add(dt);
                dsRet.Tables.Add(dt_RR);
                return dsRet;


            }
            catch (Exception)
            {
                throw;

            }
        }

        /// <summary>
        /// Insert Pouring Entry
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="dt_RR"></param>
        /// <param name="dgvbatch"></param>
        /// <param name="BOQ"></param>
        /// <param name="dtCoreAll"></param>
        /// <param name="dtMoldType"></param>
        /// <param name="dtReasonMaster"></param>
        /// <param name="dtMoldTypeIdXML"></param>
        /// <param name="dtHeatCodeDetails"></param>
        /// <returns></returns>
        public async Task<int> InsertPouringEntry(PouringRequestContext obj, DataTable dt_RR, DataTable dgvbatch, DataTable BOQ, DataTable dtCoreAll, DataTable dtMoldType,
            DataTable dtReasonMaster, DataTable dtMoldTypeIdXML, DataTable dtHeatCodeDetails,DataTable dt_Image)
        {
            // All ten inputs go through unchanged, and the int comes straight from the repository.
            return await _pouringRepository.InsertPouringEntry(obj, dt_RR, dgvbatch, BOQ, dtCoreAll, dtMoldType, dtReasonMaster, dtMoldTypeIdXML, dtHeatCodeDetails,dt_Image);
        }


        /// <summary>
        /// Check Heat Code Is Already There Or Not
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<bool> CheckHeatCode(PouringRequestContext obj)
        {
            // Whether the heat code counts as present is decided entirely by the repository.
            return await _pouringRepository.CheckHeatCode(obj).ConfigureAwait(false);
        }



        /// <summary>
        /// Get Data For List 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<DataTable> GetMoldProductionEntryList(PouringRequestContext obj)
        {
            return await _pouringRepository.GetMoldProductionEntryList(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// Get BOQ ByCasting Id For Record Found
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public async Task<DataTable> GetBOQByCastingID(List<object> obj, PouringRequestContext obj1)
        {
            // Takes a list of plain objects together with the context and passes both on as they
            // are.
            return await _pouringRepository.GetBOQByCastingID(obj, obj1).ConfigureAwait(false);
        }


        /// <summary>
        /// Get Data For Consumption Edit
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<DataTable> GetDataForConsumptionEdit(PouringRequestContext obj)
        {
            // SetCalculation reads totalChargingQnty, totallossKG and totallossPER from the first
            // row of this repository result.
            return await _pouringRepository.GetDataForConsumptionEdit(obj).ConfigureAwait(false);
        }



        /// <summary>
        /// Get Casting Metal Record
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<DataTable> GetCastingMetalRecord(PouringRequestContext obj)
        {
            // SetCalculation calls the repository version once per batch row, after setting
            // CastingidString and MetalIDString, and reads Yield from the first row.
            return await _pouringRepository.GetCastingMetalRecord(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// Get Charge Name Record
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<DataTable> GetChargeNameRecord(PouringRequestContext obj)
        {
            return await _pouringRepository.GetChargeNameRecord(obj).ConfigureAwait(false);

        }


        /// <summary>
        /// Get Data For RR Edit Qty Melting Pouring
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<DataTable> GetDataForRREditQtyMeltingPouring(PouringRequestContext obj)
        {
            // First source of RR rows for SetCalculation when the caller passes none.
            return await _pouringRepository.GetDataForRREditQtyMeltingPouring(obj).ConfigureAwait(false);
        }

        /// <summary>
        /// Get Customer Order Details For Melting Pouring
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="PrintOrderNo"></param>
        /// <returns></returns>
        public async Task<DataTable> GetCustomerOrderdetailsPouringForMelting(PouringRequestContext obj, bool PrintOrderNo)
        {
            // PrintOrderNo is passed on as given, alongside the context.
            return await _pouringRepository.GetCustomerOrderdetailsPouringForMelting(obj, PrintOrderNo).ConfigureAwait(false);

        }

        /// <summary>
        /// Get Is Test Bar By Casting Id
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<DataTable> GetIsTestBarByCastingId(PouringRequestContext obj)
        {
            return await _pouringRepository.GetIsTestBarByCastingId(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchRRValueForMeltingPouringAsync(PouringRequestContext obj)
        {
            return await _pouringRepository.FetchRRValueForMeltingPouringAsync(obj).ConfigureAwait(false);

        }

        public async Task<DataTable> FetchProductionEditDataSandPouringForMeltingAsync(PouringRequestContext obj)
        {
            return await _pouringRepository.FetchProductionEditDataSandPouringForMeltingAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchHeatCodeHistoryEditAsync(PouringRequestContext obj)
        {
            return await _pouringRepository.FetchHeatCodeHistoryEditAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchPourQtyLaddlePouringForMeltingAsync(PouringRequestContext obj)
        {
            return await _pouringRepository.FetchPourQtyLaddlePouringForMeltingAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchPourQtyLaddleMappingAsync(PouringRequestContext obj)
        {
            return await _pouringRepository.FetchPourQtyLaddleMappingAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchAllMoldTypeDetailForEditByBatchIdPouringForMeltingAsync(PouringRequestContext obj)
        {
            return await _pouringRepository.FetchAllMoldTypeDetailForEditByBatchIdPouringForMeltingAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchBOQDetailAsync(PouringRequestContext obj)
        {
            return await _pouringRepository.FetchBOQDetailAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchCoreDetailPouringForMeltingAsync(PouringRequestContext obj)
        {
            return await _pouringRepository.FetchCoreDetailPouringForMeltingAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchPouringPlanReasonAsync(PouringRequestContext obj)
        {
            return await _pouringRepository.FetchPouringPlanReasonAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchDataForRREditQtyAsync(PouringRequestContext obj)
        {
            return await _pouringRepository.FetchDataForRREditQtyAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchConsumptionBatchDetailAsync(PouringRequestContext obj)
        {
            return await _pouringRepository.FetchConsumptionBatchDetailAsync(obj).ConfigureAwait(false);
        }

        public async Task<int> CastingFurtherProcessDone(PouringRequestContext obj)
        {
            // Awaited without ConfigureAwait(false), like the other int-returning forwards here,
            // so the continuation resumes on any captured context.
            return await _pouringRepository.CastingFurtherProcessDone(obj);
        }

        public async Task<int> CheckChemicalProperties(PouringRequestContext obj)
        {
            return await _pouringRepository.CheckChemicalProperties(obj);

        }



        public async Task<int> CheckPatternIsLooseOrNotAsync(PouringRequestContext obj)
        {
            return await _pouringRepository.CheckPatternIsLooseOrNotAsync(obj);

        }

        public async Task<int> UpdateProductionSandPouringForMeltingAsync(PouringRequestContext obj, DataTable rrEntryTable, DataTable dtHeatCodeDetails,
            DataTable dtReasonMaster, DataTable dtBOQ, DataTable dgvbatch, DataTable dtCoreAll, DataTable dtMoldType, DataTable dtMoldTypeIdXML, DataTable dt_Image, DataTable dtDeleteImage)
        {
            // Passes all eleven arguments, including dtDeleteImage, to the repository in the same
            // order; the table order differs from InsertPouringEntry.
            return await _pouringRepository.UpdateProductionSandPouringForMeltingAsync(obj, rrEntryTable, dtHeatCodeDetails, dtReasonMaster, dtBOQ, dgvbatch, dtCoreAll, dtMoldType, dtMoldTypeIdXML,dt_Image, dtDeleteImage);

        }

        /// <summary>
        /// GetProductionEditData_Sand_PouringForMelting
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<DataTable> GetProductionEditData_Sand_PouringForMelting(PouringRequestContext obj)
        {
            return await _pouringRepository.GetProductionEditData_Sand_PouringForMelting(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchCustomerOrderDetailsPouringForMeltingAsync(PouringRequestContext obj)
        {
            return await _pouringRepository.FetchCustomerOrderDetailsPouringForMeltingAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchBOQByCastingIDAsync(PouringRequestContext obj)
        {
            return await _pouringRepository.FetchBOQByCastingIDAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchMoldCavityForEditAsync(PouringRequestContext obj)
        {
            return await _pouringRepository.FetchMoldCavityForEditAsync(obj).ConfigureAwait(false);
        }


        public async Task<DataTable> FetchPlanningRecordPouringAsync(PouringRequestContext obj)
        {
            return await _pouringRepository.FetchPlanningRecordPouringAsync(obj).ConfigureAwait(false);
        }
        public async Task<DataTable> FetchKnockoutMoldTypeIdAsync(PouringRequestContext obj)
        {
            return await _pouringRepository.FetchKnockoutMoldTypeIdAsync(obj).ConfigureAwait(false);
        }

        public async Task<DataTable> FetchProductionBatchNoAll(PouringRequestContext obj)
        {
            return await _pouringRepository.FetchProductionBatchNoAll(obj).ConfigureAwait(false);
        }


        public async Task<DataTable> FetchProductionCastingData(PouringRequestContext obj)
        {
            // Like the other forwards, it adds no caching or error handling of its own.
            return await _pouringRepository.FetchProductionCastingData(obj).ConfigureAwait(false);
        }
    }
}
