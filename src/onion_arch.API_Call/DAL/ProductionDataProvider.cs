namespace DAL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Threading.Tasks;
    using DAL.Models;
    /// <summary>
    /// Sealed provider that passes each call to the production repository with arguments and
    /// results unchanged. The exceptions are the microstructure and min/max helpers near the end,
    /// which build or reshape DataTables in memory. Column names and row shapes of the returned
    /// DataTable and DataSet objects are therefore set by the repository, not here.
    /// </summary>
    public sealed class ProductionDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Assigned once in the constructor; nothing in this class replaces either field
        /// afterwards.
        /// </summary>
        private ProductionRepository productionRepository;
        private PlantRepository plantRepository;
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a provider.
        /// Neither repository is checked for null, so a missing one shows up as
        /// NullReferenceException at the first call that uses it.
        /// </summary>
        internal ProductionDataProvider(ProductionRepository productionRepository, PlantRepository plantRepository)
        {
            this.productionRepository = productionRepository;
            this.plantRepository = plantRepository;
        }

        public DataTable GetMeltingSummaryData(int operatorId, int batchId, string furnace, string shift, DateTime productiondateFrom, DateTime productionDateTo, int entityId, string plantId)
        {
            return this.productionRepository.GetMeltingSummaryData(operatorId, batchId, furnace, shift, productiondateFrom, productionDateTo, entityId, plantId);
        }

        public DataSet GetPurchaseOrderSummary(Guid customerOrderId, bool showSPDescription, long entityId)
        {
            // entityId is a long here, while most members of this provider take it as an int.
            return this.productionRepository.GetPurchaseOrderSummary(customerOrderId, showSPDescription, entityId);
        }

        public string FetchISONo(string pageCode, long entityId)
        {
            // The repository member carries an Async suffix but yields a string, so the value is
            // returned as it comes, with nothing awaited.
            return this.productionRepository.FetchISONoAsync(pageCode, entityId);
        }

        public DataTable GetFurnace(int entityId)
        {
            return this.productionRepository.GetFurnace(entityId);
        }
        public DataTable GetShift(int shiftType, int entityId)
        {
            return this.productionRepository.GetShift(shiftType, entityId);
        }

        public DataTable GetHeatNo(HeatNumber heatNumber)
        {
            return this.productionRepository.GetHeatNo(heatNumber);
        }
        public DataTable GetHeatNoOfAvailStock(HeatNumber heatNumber)
        {
            return this.productionRepository.GetHeatNoOfAvailStock(heatNumber);
        }

        public DataTable GetRejectionHeatNo(HeatNumber heatNumber)
        {
            return this.productionRepository.GetRejectionHeatNo(heatNumber);
        }
        public DataTable GetCustomerReturnHeatNo(HeatNumber heatNumber)
        {
            return this.productionRepository.GetCustomerReturnHeatNo(heatNumber);
        }
        public DataTable GetCustomerReturnHeatCode(HeatNumber heatNumber)
        {
            return this.productionRepository.GetCustomerReturnHeatCode(heatNumber);
        }

        public DataSet GetMeltingLogSheet(int batchId, bool active, bool totalCastingInLogSheet)
        {
            return this.productionRepository.GetMeltingLogSheet(batchId, active, totalCastingInLogSheet);
        }

        public DataTable GetHeatPropertyReading(int batchId)
        {
            return this.productionRepository.GetHeatPropertyReading(batchId);
        }

        public DataSet GetMinMaxPropertyOfMetalOrCasting(int metalId, Guid castingId)
        {
            return this.productionRepository.GetMinMaxPropertyOfMetalOrCasting(metalId, castingId);
        }

        public DataTable GetMinMaxpropertyOfMicrostructure(int metalId, Guid castingId, bool isCasting)
        {
            return this.productionRepository.GetMinMaxpropertyOfMicrostructure(metalId, castingId, isCasting);
        }

        public DataTable GetElementDetails()
        {
            return this.productionRepository.GetElementDetails();
        }

        public DataTable GetRejectionWithReasonReport(RejectionRequestContext rejectionRequestContext)
        {
            return this.productionRepository.GetRejectionWithReasonReport(rejectionRequestContext);
        }
        public DataTable GetAllHeatNumber(HeatNumber heatNumber)
        {
            return this.productionRepository.GetAllHeatNumber(heatNumber);
        }

        public DataTable GetItemWiseRejectionReport(RejectionRequestContext rejectionRequestContext)
        {
            return this.productionRepository.GetItemWiseRejectionReport(rejectionRequestContext);
        }

        public DataSet GetProcessWiseRejectionReport(RejectionRequestContext rejectionRequestContext)
        {
            return this.productionRepository.GetProcessWiseRejectionReport(rejectionRequestContext);
        }

        /// <summary>
        /// Gets the molder wise rejection report.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="operatorId">The operator id.</param>
        /// <param name="isProductionDate">if set to <c>true</c> [is production date].</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <param name="operatorType">Type of the operator.</param>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="castingName">Name of the casting.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <returns></returns>
        public DataSet GetMolderWiseRejectionReport(DateTime startDate, DateTime endDate, int operatorId, bool isProductionDate, int entityId, string plantId, int operatorType, Guid castingId, string castingName, int metalId)
        {
            return this.productionRepository.GetMolderWiseRejectionReport(startDate, endDate, operatorId, isProductionDate, entityId, plantId, operatorType, castingId, castingName, metalId);
        }

        /// <summary>
        /// Gets all rejection report.
        /// </summary>
        /// <param name="entityId">The entity identifier.</param>
        /// <returns></returns>
        public DataTable GetAllRejectionReport(int entityId)
        {
            return this.productionRepository.GetAllRejectionReport(entityId);
        }

        public DataSet GetMonthWiseInhouseRejectionAndReasonReport(DateTime startDate, DateTime endDate, Guid castingId, int metalId, string metalGroup, bool isProductionDate, int entityId, int batchId, string heatCode, string PlantId, Guid componentId)
        {
            // The same eleven arguments, in the same order, as
            // GetMonthWiseMachiningRejectionAndReasonReport; only the repository method differs.
            // PlantId and componentId come last, after heatCode.
            return this.productionRepository.GetMonthWiseInhouseRejectionAndReasonReport(startDate, endDate, castingId, metalId, metalGroup, isProductionDate, entityId, batchId, heatCode, PlantId, componentId);
        }
        public DataSet GetMonthWiseMachiningRejectionAndReasonReport(DateTime startDate, DateTime endDate, Guid castingId, int metalId, string metalGroup, bool isProductionDate, int entityId, int batchId, string heatCode, string PlantId, Guid componentId)
        {
            // Keep this list in step with the in-house variant above; the two share every
            // argument.
            return this.productionRepository.GetMonthWiseMachiningRejectionAndReasonReport(startDate, endDate, castingId, metalId, metalGroup, isProductionDate, entityId, batchId, heatCode, PlantId, componentId);
        }

        public DataSet GetSandTypeWiseReport(RejectionRequestContext rejectionRequestContext)
        {
            return this.productionRepository.GetSandTypeWiseReport(rejectionRequestContext);
        }

        public DataTable GetDefectWisePareToChart(RejectionRequestContext rejectionRequestContext)
        {
            return this.productionRepository.GetDefectWisePareToChart(rejectionRequestContext);
        }

        public DataTable GetRejectionParetoChart(RejectionRequestContext rejectionRequestContext)
        {
            return this.productionRepository.GetRejectionParetoChart(rejectionRequestContext);
        }

        /// <summary>
        /// Gets the casting wise rejection.
        /// </summary>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <param name="castingName">Name of the casting.</param>
        /// <param name="flagCustomerGroup">if set to <c>true</c> [flag customer group].</param>
        /// <param name="flagoperatorGroup">if set to <c>true</c> [flagoperator group].</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="isHeatWiseDetail">if set to <c>true</c> [is heat wise detail].</param>
        /// <returns></returns>
        public DataTable GetCastingWiseRejection(Guid castingId, Guid customerId, int metalId, string castingName, bool flagCustomerGroup, bool flagoperatorGroup, DateTime startDate, DateTime endDate, int entityId, bool isHeatWiseDetail, string PlantId, Guid ComponentId, string metalType, Guid MoldLineId, string HeatCode, int BatchId)
        {
            // Sixteen positional arguments. Four are Guid (castingId, customerId, ComponentId,
            // MoldLineId), four are string (castingName, PlantId, metalType, HeatCode) and three
            // are adjacent bools, so a swap within a type compiles. Keep the repository's order.
            return this.productionRepository.GetCastingWiseRejection(castingId, customerId, metalId, castingName, flagCustomerGroup, flagoperatorGroup, startDate, endDate, entityId, isHeatWiseDetail, PlantId, ComponentId, metalType, MoldLineId, HeatCode, BatchId);
        }

        /// <summary>
        /// Gets the job work rejection item wise.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="castingName">Name of the casting.</param>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <param name="jobId">The job identifier.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <returns></returns>
        public DataTable GetJobWorkRejectionItemWise(DateTime startDate, DateTime endDate, Guid castingId, string castingName, Guid customerId, int metalId, long jobId, int entityId, string plantId)
        {
            return this.productionRepository.GetJobWorkRejectionItemWise(startDate, endDate, castingId, castingName, customerId, metalId, jobId, entityId, plantId);
        }

        /// <summary>
        /// Gets the power factor details.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="meterId">The meter identifier.</param>
        /// <returns></returns>
        public DataTable GetPowerFactorDetails(DateTime startDate, DateTime endDate, int meterId)
        {
            return this.productionRepository.GetPowerFactorDetails(startDate, endDate, meterId);
        }

         /// <summary>
        /// Gets the day wise total heat.
        /// </summary>
        /// <returns></returns>
        public DataTable GetDayWiseTotalHeat(DateTime startDate, DateTime endDate, int entityId, string plantId)
        {
            return this.productionRepository.GetDayWiseTotalHeat(startDate,endDate, entityId, plantId);
        }

        /// <summary>
        /// Gets the day wise power consuption.
        /// </summary>
        /// <returns></returns>
        public DataTable GetDayWisePowerConsuption(DateTime startDate,DateTime endDate,string meters,bool isDayWise,bool isAllMeter,string financialYear, int entityId, string plantId)
        {
            // The same eight arguments as GetDayWisePowerConsuptionDownload. meters is a single
            // string, forwarded without splitting or checking.
            return this.productionRepository.GetDayWisePowerConsuption(startDate, endDate, meters, isDayWise, isAllMeter, financialYear,entityId,plantId);
        }

        /// <summary>
        /// Gets the day wise power consuption download.
        /// </summary>
        /// <returns></returns>
        public DataTable GetDayWisePowerConsuptionDownload(DateTime startDate, DateTime endDate, string meters, bool isDayWise, bool isAllMeter, string financialYear, int entityId, string plantId)
        {
            // Identical arguments to GetDayWisePowerConsuption, passed to the download query.
            return this.productionRepository.GetDayWisePowerConsuptionDownload(startDate, endDate, meters, isDayWise, isAllMeter, financialYear, entityId, plantId);
        }

        /// <summary>
        /// Gets the daily production chart.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <returns></returns>
        public DataSet GetDailyProductionChart(DateTime startDate, DateTime endDate, string furncae, string shift, int entityId, string plantId)
        {
            return this.productionRepository.GetDailyProductionChart(startDate, endDate, furncae, shift, entityId, plantId);
        }

        /// <summary>
        /// Gets the process wise pending casting stock.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns></returns>
        public DataTable GetProcessWisePendingCastingStock(int parameter, Guid processId, bool showHeatCodeWise, bool showHeatWise, string plantId, Guid CastingId, string CastingName, bool isProcessTransfer, int plant_id, bool ignoreCustomer)
        {
            // Both a string plantId and an int plant_id are forwarded. Neither is derived from the
            // other here, so the caller must keep them consistent.
            return this.productionRepository.GetProcessWisePendingCastingStock(parameter, processId, showHeatCodeWise, showHeatWise, plantId, CastingId, CastingName, isProcessTransfer, plant_id, ignoreCustomer);
        }
        
        /// <summary>
        /// Gets the pending process wise casting stock.
        /// </summary>
        /// <param name="processId">The process identifier.</param>
        /// <returns></returns>
        public DataTable GetPendingProcessWiseCastingStock(Guid processId,int entityId,bool isProcessTransfer)
        {
            return this.productionRepository.GetPendingProcessWiseCastingStock(processId,entityId,isProcessTransfer);
        }

        /// <summary>
        /// Gets the chemical analysis report.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="all">if set to <c>true</c> [all].</param>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="castingName">Name of the casting.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <param name="heatNo">The heat no.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantIdString">The plant identifier string.</param>
        /// <param name="isHeatPropertyReport">if set to <c>true</c> [is heat property report].</param>
        /// <returns></returns>
        public DataTable GetChemicalAnalysisReport(DateTime startDate, DateTime endDate, bool all, Guid castingId, Guid customerId, string castingName, int metalId, int heatNo, int entityId, string plantIdString, bool isHeatPropertyReport)
        {
            // Chemical takes the extra isHeatPropertyReport flag at the end. The mechanical and
            // micro reports share the remaining ten arguments in the same order.
            return this.productionRepository.GetChemicalAnalysisReport(startDate, endDate, all, castingId, customerId, castingName, metalId, heatNo, entityId, plantIdString, isHeatPropertyReport);
        }

        /// <summary>
        /// Gets the mechanical analysis report.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="all">if set to <c>true</c> [all].</param>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="castingName">Name of the casting.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <param name="heatNo">The heat no.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantIdString">The plant identifier string.</param>
        /// <returns></returns>
        public DataTable GetMechanicalAnalysisReport(DateTime startDate, DateTime endDate, bool all, Guid castingId, Guid customerId, string castingName, int metalId, int heatNo, int entityId, string plantIdString)
        {
            return this.productionRepository.GetMechanicalAnalysisReport(startDate, endDate, all, castingId, customerId, castingName, metalId, heatNo, entityId, plantIdString);
        }

        /// <summary>
        /// Gets the micro analysis report.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="all">if set to <c>true</c> [all].</param>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="castingName">Name of the casting.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <param name="heatNo">The heat no.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantIdString">The plant identifier string.</param>
        /// <returns></returns>
        public DataSet GetMicroAnalysisReport(DateTime startDate, DateTime endDate, bool all, Guid castingId, Guid customerId, string castingName, int metalId, int heatNo, int entityId, string plantIdString)
        {
            // Same arguments as the mechanical report, but the result is a DataSet instead of a
            // single table.
            return this.productionRepository.GetMicroAnalysisReport(startDate, endDate, all, castingId, customerId, castingName, metalId, heatNo, entityId, plantIdString);
        }

        public DataTable GetItemWiseProductionDetail(DateTime startDate, DateTime endDate, bool isRejectionDateWise, Guid castingId, Guid customerId, string furnace, string shift, int metalId, int entityId, string plantId, bool isRequestFromApp=false) {
            // isRequestFromApp defaults to false when callers omit it.
            return this.productionRepository.GetItemWiseProductionDetail(startDate, endDate, isRejectionDateWise,castingId, customerId, furnace, shift, metalId, entityId, plantId,isRequestFromApp);
        }
        public async Task<IEnumerable<T>> GetItemWiseProductionDetailChildAsync<T>(Guid castingId, DateTime productionDateFrom, DateTime productionDateTo, int metalId, bool isRejectionDateWise = false) where T : class
        {
            // Awaited with ConfigureAwait(false), so the code after the repository call does not
            // resume on the caller's synchronization context. The other generic async members here
            // do the same.
            return await this.productionRepository.GetItemWiseProductionDetailChildAsync<T>(castingId, productionDateFrom, productionDateTo, metalId,isRejectionDateWise).ConfigureAwait(false);
        }
        public DataSet GetItemWiseProductionDetailGrandChild(Guid castingId, DateTime productionDate, int metalId, bool isRejectionDateWise=false)
        {
            // Takes a single productionDate, where the child query takes a from/to range.
            return this.productionRepository.GetItemWiseProductionDetailGrandChild( castingId, productionDate, metalId, isRejectionDateWise);
        }
        public async Task<IEnumerable<T>> GetCastingWiseRejectionMainScreenAsync<T>(DateTime rejectionDateFrom, DateTime rejectionDateTo, int entityId,  int metalId,  Guid castingId, string castingName, Guid customerId, int pageNumber, int pageSize, bool isRequestFromApp,int userId=0,int printCustomerCode=0) where T : class
        {
            // pageNumber and pageSize are forwarded unchanged; userId and printCustomerCode
            // default to 0 when omitted.
            return await this.productionRepository.GetCastingWiseRejectionMainScreenAsync<T>(rejectionDateFrom, rejectionDateTo, entityId, metalId, castingId, castingName, customerId, pageNumber, pageSize, isRequestFromApp,userId, printCustomerCode).ConfigureAwait(false);
        }
        public async Task<IEnumerable<T>> GetCastingWiseRejectionClickScreenAsync<T>(DateTime rejectionDateFrom, DateTime rejectionDateTo, int entityId, Guid castingId,int MetalId) where T : class
        {
            return await this.productionRepository.GetCastingWiseRejectionClickScreenAsync<T>(rejectionDateFrom, rejectionDateTo, entityId, castingId,MetalId).ConfigureAwait(false);
        }


        /// <summary>
        /// Gets the heat code.
        /// </summary>
        /// <returns></returns>
        public DataTable GetHeatCode()
        {
            // Parameterless overload; a filtered GetHeatCode overload with casting and date
            // arguments appears further down.
            return this.productionRepository.GetHeatCode();
        }

        public DataTable GetHeatCodeOfAvailStock(HeatNumber heatNumber)
        {
            return this.productionRepository.GetHeatCodeOfAvailStock(heatNumber);
        }

        /// <summary>
        /// Gets the grade wise melting cost.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="isInwardBatchWise">if set to <c>true</c> [is inward batch wise].</param>
        /// <returns></returns>
        public DataTable GetGradeWiseMeltingCost(DateTime startDate, DateTime endDate, bool isInwardBatchWise, int metalId, int IsApp, int BatchId)
        {
            // IsApp is an int rather than a bool and is forwarded unchanged.
            return productionRepository.GetGradeWiseMeltingCost(startDate, endDate, isInwardBatchWise, metalId, IsApp, BatchId);
        }

        /// <summary>
        /// Gets the avg heat time.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="operatorId">The operator identifier.</param>
        /// <param name="furnace">The furnace.</param>
        /// <param name="shift">The shift.</param>
        /// <returns></returns>
        public DataTable GetAvgHeatTime(DateTime startDate, DateTime endDate, int operatorId, string furnace, string shift, int entityId, string plantID)
        {
            return this.productionRepository.GetAvgHeatTime(startDate, endDate, operatorId, furnace, shift, entityId, plantID);
        }

        /// <summary>
        /// Gets the month wise production.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="isProductionDate">if set to <c>true</c> [is production date].</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <returns></returns>
        public DataTable GetMonthWiseProduction(DateTime startDate, DateTime endDate, bool isProductionDate, int entityId, string plantId)
        {
            return this.productionRepository.GetMonthWiseProduction(startDate, endDate, isProductionDate, entityId, plantId);
        }

        /// <summary>
        /// Gets the month wise production vs dispatch report.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="isQtyWise">if set to <c>true</c> [is qty wise].</param>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <returns></returns>
        public DataTable GetMonthWiseProductionVsDispatchReport(DateTime startDate, DateTime endDate, bool isQtyWise, Guid castingId, Guid customerId, int metalId, int entityId, string plantId)
        {
            return this.productionRepository.GetMonthWiseProductionVsDispatchReport(startDate, endDate, isQtyWise, castingId, customerId, metalId, entityId, plantId);
        }

        /// <summary>
        /// Gets the casting production trend chart.
        /// </summary>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="castingName">Name of the casting.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <param name="metalName">Name of the metal.</param>
        /// <param name="metalGroup">The metal group.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <returns></returns>
        public DataTable GetCastingProductionTrendChart(Guid castingId, string castingName, int metalId, string metalName, string metalGroup, int entityId, string plantId)
        {
            return this.productionRepository.GetCastingProductionTrendChart(castingId, castingName, metalId, metalName, metalGroup, entityId, plantId);
        }

        /// <summary>
        /// Gets the production vs rejection trend chart.
        /// </summary>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="castingName">Name of the casting.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <param name="metalName">Name of the metal.</param>
        /// <param name="metalGroup">The metal group.</param>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="customerName">Name of the customer.</param>
        /// <param name="customerGroup">The customer group.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <returns></returns>
        public DataTable GetProductionVsRejectionTrendChart(Guid castingId, string castingName, int metalId, string metalName, string metalGroup, Guid customerId, string customerName, string customerGroup, int entityId, string plantId)
        {
            return this.productionRepository.GetProductionVsRejectionTrendChart(castingId, castingName, metalId, metalName, metalGroup,customerId,customerName,customerGroup, entityId, plantId);
        }

        /// <summary>
        /// Gets the production vs rejection trend chart drill through.
        /// </summary>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="castingName">Name of the casting.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <param name="metalName">Name of the metal.</param>
        /// <param name="metalGroup">The metal group.</param>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="customerName">Name of the customer.</param>
        /// <param name="customerGroup">The customer group.</param>
        /// <param name="month">The month.</param>
        /// <param name="yearId">The year identifier.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <returns></returns>
        public DataTable GetProductionVsRejectionTrendChartDrillThrough(Guid castingId, string castingName, int metalId, string metalName, string metalGroup, Guid customerId, string customerName, string customerGroup, string month, int yearId,int entityId, string plantId)
        {
            return this.productionRepository.GetProductionVsRejectionTrendChartDrillThrough(castingId, castingName, metalId, metalName, metalGroup, customerId, customerName, customerGroup, month, yearId, entityId, plantId);
        }

        /// <summary>
        /// Gets the grade wise production chart.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <returns></returns>
        public DataTable GetGradeWiseProductionChart(DateTime startDate, DateTime endDate, int entityId, string plantId)
        {
            return this.productionRepository.GetGradeWiseProductionChart(startDate, endDate, entityId, plantId);
        }

        /// <summary>
        /// Gets the highest rejection and no rejection.
        /// </summary>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <returns></returns>
        public DataSet GetHighestRejectionAndNoRejection(int entityId, string plantId, DateTime startDate, DateTime endDate)
        {
            return this.productionRepository.GetHighestRejectionAndNoRejection(entityId,plantId, startDate, endDate);
        }

        /// <summary>
        /// Gets the month wise loss.
        /// </summary>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <returns></returns>
        public DataTable GetMonthWiseLoss(int entityId, string plantId)
        {
            return this.productionRepository.GetMonthWiseLoss(entityId,plantId);
        }

        /// <summary>
        /// startDate and endDate are optional here and default to null. The WithAssembly and
        /// CustomerWise variants instead take a nullable start date and a required, non-nullable
        /// end date.
        /// </summary>
        public DataTable GetPendingProduction(bool isOrderWise, bool orderWisePouring, Guid dieId, Guid castingId, int metalId, string metalType, string orderNo, string castingName, Guid customerId, Guid patternId, Guid moldlineId, Guid customerOrderId, int priority, int sandTypeId, int core, bool availPattern, bool active, bool includeSaftyStock, int entityId, string plantId, DateTime? startDate = null, DateTime? endDate = null, bool IsExcessReport = false, bool ShowAll = false, bool excludeScheduleOrder = false, bool isCustomerWiseGrouping = false, bool excludePendingQty = false, bool OrderApprovalRequire = false, bool MoldPlanAuto = false, bool includePreviousDayPlanning=false, int PatternTypeId=0)
        {
            // All thirty-one arguments are positional. Six are Guid (dieId, castingId, customerId,
            // patternId, moldlineId, customerOrderId) and thirteen are bool, so swapping two of
            // the same type compiles and changes the filter silently. Keep the order identical to
            // the repository signature.
            return this.productionRepository.GetPendingProduction(isOrderWise, orderWisePouring, dieId, castingId, metalId, metalType, orderNo, castingName, customerId, patternId, moldlineId, customerOrderId, priority, sandTypeId, core, availPattern, active, includeSaftyStock, entityId, plantId, startDate, endDate, IsExcessReport, ShowAll,excludeScheduleOrder, isCustomerWiseGrouping, excludePendingQty, OrderApprovalRequire, MoldPlanAuto , includePreviousDayPlanning, PatternTypeId);
        }
        /// <summary>
        /// Gets the pending production with assembly.
        /// </summary>
        /// <param name="isOrderWise">if set to <c>true</c> [is order wise].</param>
        /// <param name="orderWisePouring">if set to <c>true</c> [order wise pouring].</param>
        /// <param name="dieId">The die identifier.</param>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <param name="metalType">Type of the metal.</param>
        /// <param name="orderNo">The order no.</param>
        /// <param name="castingName">Name of the casting.</param>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="patternId">The pattern identifier.</param>
        /// <param name="moldlineId">The moldline identifier.</param>
        /// <param name="customerOrderId">The customer order identifier.</param>
        /// <param name="priority">The priority.</param>
        /// <param name="sandTypeId">The sand type identifier.</param>
        /// <param name="core">The core.</param>
        /// <param name="availPattern">if set to <c>true</c> [avail pattern].</param>
        /// <param name="active">if set to <c>true</c> [active].</param>
        /// <param name="includeSaftyStock">if set to <c>true</c> [include safty stock].</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="IsExcessReport">if set to <c>true</c> [is excess report].</param>
        /// <param name="ShowAll">if set to <c>true</c> [show all].</param>
        /// <param name="excludeScheduleOrder">if set to <c>true</c> [exclude schedule order].</param>
        /// <param name="isCustomerWiseGrouping">if set to <c>true</c> [is customer wise grouping].</param>
        /// <param name="excludePendingQty">if set to <c>true</c> [exclude pending qty].</param>
        /// <param name="parameter">The parameter.</param>
        /// <returns></returns>
        public DataTable GetPendingProductionWithAssembly(bool isOrderWise, bool orderWisePouring, Guid dieId, Guid castingId, int metalId, string metalType, string orderNo, string castingName, Guid customerId, Guid patternId, Guid moldlineId, Guid customerOrderId, int priority, int sandTypeId, int core, bool availPattern, bool active, bool includeSaftyStock, int entityId, string plantId, DateTime? startDate, DateTime endDate, bool IsExcessReport = false, bool ShowAll = false, bool excludeScheduleOrder = false, bool isCustomerWiseGrouping = false, bool excludePendingQty = false, int parameter = 0, bool OrderApprovalRequire = false, bool MoldPlanAuto = false, bool includePreviousDayPlanning = false, int PatternTypeId = 0)
        {
            // Unlike GetPendingProduction, this list has an optional int named parameter between
            // excludePendingQty and OrderApprovalRequire. A call that gives the trailing flags by
            // position, copied from GetPendingProduction, will not line up; name those arguments.
            return this.productionRepository.GetPendingProductionWithAssembly(isOrderWise, orderWisePouring, dieId, castingId, metalId, metalType, orderNo, castingName, customerId, patternId, moldlineId, customerOrderId, priority, sandTypeId, core, availPattern, active, includeSaftyStock, entityId, plantId, startDate, endDate, IsExcessReport, ShowAll, excludeScheduleOrder, isCustomerWiseGrouping, excludePendingQty,parameter, OrderApprovalRequire, MoldPlanAuto, includePreviousDayPlanning, PatternTypeId);
        }

        public DataTable GetPendingProductionCustomerWise(bool isOrderWise, bool orderWisePouring, Guid dieId, Guid castingId, int metalId, string metalType, string orderNo, string castingName, Guid customerId, Guid patternId, Guid moldlineId, Guid customerOrderId, int priority, int sandTypeId, int core, bool availPattern, bool active, bool includeSaftyStock, int entityId, string plantId, DateTime? StartDate, DateTime EndDate, bool OrderApprovalRequire, bool MoldPlanAuto = false, bool includePreviousDayPlanning = false, int PatternTypeId = 0) {
            // OrderApprovalRequire is required here and follows EndDate directly. The
            // excess-report, show-all and grouping flags of GetPendingProduction do not exist in
            // this variant.
            return this.productionRepository.GetPendingProductionCustomerWise(isOrderWise, orderWisePouring, dieId, castingId, metalId, metalType, orderNo, castingName, customerId, patternId, moldlineId, customerOrderId, priority, sandTypeId, core, availPattern, active, includeSaftyStock, entityId, plantId, StartDate, EndDate, OrderApprovalRequire, MoldPlanAuto, includePreviousDayPlanning, PatternTypeId);
        }
        public DataTable GetPendingProduction_ScheduleBal(bool isOrderWise, bool orderWisePouring, Guid dieId, Guid castingId, int metalId, string metalType, string orderNo, string castingName, Guid customerId, Guid patternId, Guid moldlineId, Guid customerOrderId, int priority, int sandTypeId, int core, bool availPattern, bool active, bool includeSaftyStock, int entityId, string plantId, DateTime? StartDate, DateTime EndDate)
        {
            // Takes the shared filter list only, ending at EndDate, with none of the trailing
            // option flags.
            return this.productionRepository.GetPendingProduction_ScheduleBal(isOrderWise, orderWisePouring, dieId, castingId, metalId, metalType, orderNo, castingName, customerId, patternId, moldlineId, customerOrderId, priority, sandTypeId, core, availPattern, active, includeSaftyStock, entityId, plantId, StartDate, EndDate);
        }

        public DataTable GetPendingProductionGradeWise(Guid dieId, Guid castingId, int metalId, string metalType, string orderNo, string castingName, Guid customerId, Guid patternId, Guid moldlineId, int priority, int sandTypeId, int core, bool availPattern, bool active, bool includeSaftyStock, int entityId, string plantId)
        {
            // Starts at dieId. The order-wise flags, the customer order id and both dates are
            // absent, so the remaining arguments shift position compared with the other
            // pending-production calls.
            return this.productionRepository.GetPendingProductionGradeWise(dieId, castingId, metalId, metalType, orderNo, castingName, customerId, patternId, moldlineId, priority, sandTypeId, core, availPattern, active, includeSaftyStock, entityId, plantId);
        }

        /// <summary>
        /// Gets the productionReport sand.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="dieId">The die identifier.</param>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="operatorId">The operator identifier.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <param name="batchId">The batch identifier.</param>
        /// <param name="furnace">The furnace.</param>
        /// <param name="shift">The shift.</param>
        /// <param name="heatCode">The heat code.</param>
        /// <param name="customerCode">The customer code.</param>
        /// <param name="metalType">Type of the metal.</param>
        /// <param name="castingName">Name of the casting.</param>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="moldlineId">The moldline identifier.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <returns></returns>
        public DataTable GetproductionReportSand(int pageNumber, int pageSize, int initialLoad, DateTime startDate, DateTime endDate, Guid dieId, Guid castingId, int operatorId, int metalId, int batchId, string furnace, string shift, string heatCode, string customerCode, string metalType, string castingName, Guid customerId, Guid moldlineId, int entityId, string plantId, bool nonCoreCasting)
        {
            // pageNumber, pageSize and initialLoad are forwarded unchanged; no paging arithmetic
            // or range checks happen in this layer, so zero or negative values reach the
            // repository as given.
            return productionRepository.GetproductionReportSand(pageNumber, pageSize, initialLoad, startDate, endDate, dieId, castingId, operatorId, metalId, batchId, furnace, shift, heatCode, customerCode, metalType, castingName, customerId, moldlineId, entityId, plantId, nonCoreCasting);
        }

        /// <summary>
        /// Gets the property records batch identifier wise.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="dieId">The die identifier.</param>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="operatorId">The operator identifier.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <param name="batchId">The batch identifier.</param>
        /// <param name="furnace">The furnace.</param>
        /// <param name="shift">The shift.</param>
        /// <param name="heatCode">The heat code.</param>
        /// <param name="customerCode">The customer code.</param>
        /// <param name="metalType">Type of the metal.</param>
        /// <param name="castingName">Name of the casting.</param>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="moldlineId">The moldline identifier.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <returns></returns>
        public DataTable GetPropertyRecordsBatchIdWise(DateTime startDate, DateTime endDate, Guid dieId, Guid castingId, int operatorId, int metalId, int batchId, string furnace, string shift, string heatCode, string customerCode, string metalType, string castingName, Guid customerId, Guid moldlineId, int entityId, string plantId)
        {
            // The same filter list as GetproductionReportSandDownload, minus IsWithheatProperty
            // and nonCoreCasting.
            return productionRepository.GetPropertyRecordsBatchIdWise(startDate, endDate, dieId, castingId, operatorId, metalId, batchId, furnace, shift, heatCode, customerCode, metalType, castingName, customerId, moldlineId, entityId, plantId);
        }

        /// <summary>
        /// Gets the total records productionReport.
        /// </summary>
        /// <param name="batchId">The batch identifier.</param>
        /// <param name="furnace">The furnace.</param>
        /// <param name="shift">The shift.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <returns></returns>
        public int GetTotalRecordsProductionReport(int pageNumber, int pageSize, int initialLoad, DateTime startDate, DateTime endDate, Guid dieId, Guid castingId, int operatorId, int metalId, int batchId, string furnace, string shift, string heatCode, string customerCode, string metalType, string castingName, Guid customerId, Guid moldlineId, int entityId, string plantId, bool nonCoreCasting)
        {
            // Takes exactly the parameter list of GetproductionReportSand, paging arguments
            // included and in the same order, but returns an int.
            return productionRepository.GetTotalRecordsProductionReport(pageNumber, pageSize, initialLoad, startDate, endDate, dieId, castingId, operatorId, metalId, batchId, furnace, shift, heatCode, customerCode, metalType, castingName, customerId, moldlineId, entityId, plantId, nonCoreCasting);
        }

        /// <summary>
        /// Gets the productionReport sand download.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="dieId">The die identifier.</param>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="operatorId">The operator identifier.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <param name="batchId">The batch identifier.</param>
        /// <param name="furnace">The furnace.</param>
        /// <param name="shift">The shift.</param>
        /// <param name="heatCode">The heat code.</param>
        /// <param name="customerCode">The customer code.</param>
        /// <param name="metalType">Type of the metal.</param>
        /// <param name="castingName">Name of the casting.</param>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="moldlineId">The moldline identifier.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <param name="IsWithheatProperty">The is withheat property.</param>
        /// <returns></returns>
        public DataTable GetproductionReportSandDownload(DateTime startDate, DateTime endDate, Guid dieId, Guid castingId, int operatorId, int metalId, int batchId, string furnace, string shift, string heatCode, string customerCode, string metalType, string castingName, Guid customerId, Guid moldlineId, int entityId, string plantId, int IsWithheatProperty, bool nonCoreCasting)
        {
            // The same filters as GetproductionReportSand without the paging arguments.
            // IsWithheatProperty is an int, not a bool, and is forwarded as is.
            return productionRepository.GetproductionReportSandDownload(startDate, endDate, dieId, castingId, operatorId, metalId, batchId, furnace, shift, heatCode, customerCode, metalType, castingName, customerId, moldlineId, entityId, plantId, IsWithheatProperty, nonCoreCasting);
        }

        /// <summary>
        /// Gets the date wise process detail.
        /// </summary>
        /// <param name="processDate">The process date.</param>
        /// <param name="processId">The process identifier.</param>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="castingName">Name of the casting.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <returns></returns>
        public DataTable GetDateWiseProcessDetail(DateTime processDate, Guid processId, Guid castingId, string castingName, int entityId, string plantId, bool isOrderWise, string batchId, DateTime toDate, string heatCodeId)
        {
            return productionRepository.GetDateWiseProcessDetail(processDate, processId, castingId, castingName,entityId, plantId, isOrderWise, batchId, toDate, heatCodeId);
        }

        /// <summary>
        /// Gets the pattern wise mold.
        /// </summary>
        /// <param name="batchId">The batch identifier.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <returns></returns>
        public DataTable GetPatternWiseMold(long batchId, Guid patternId, Guid castingId, int entityId, int sandTypeId, int IncldPlan, int plantId)
        {
            // batchId is a long here but an int in GetPatternWiseMoldForTransfer, which also adds
            // moldTransferTransId at the end.
            return this.productionRepository.GetPatternWiseMold(batchId, patternId, castingId, entityId, sandTypeId, IncldPlan, plantId);
        }
        public DataTable GetPatternWiseMoldSand(Guid patternId,int isEdit, long FromPlantId)
        {
            return this.productionRepository.GetPatternWiseMoldSand(patternId, isEdit, FromPlantId);
        }

        public DataTable GetPatternWiseMoldForTransfer(int batchId, Guid patternId, Guid castingId, int entityId, int sandTypeId, int IncldPlan, int plantId, long moldTransferTransId) {
            return this.productionRepository.GetPatternWiseMoldForTransfer(batchId, patternId, castingId, entityId, sandTypeId, IncldPlan, plantId, moldTransferTransId);
        }

        public DataTable GetSandProductionItem(long plantId, string boqId, int EntityId, Guid orderTranseId)
        {
            // boqId is a string in this call, although the BOM members elsewhere take it as a
            // Guid.
            return this.productionRepository.GetSandProductionItem(plantId, boqId, EntityId, orderTranseId);
        }


        /// <summary>
        /// Creates the sand production.
        /// </summary>
        /// <param name="isSandProduction">The is sand production.</param>
        /// <param name="createdBy">The created by.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <param name="entryNo">The entry no.</param>
        /// <param name="productionDate">The production date.</param>
        /// <param name="operatorId">The operator identifier.</param>
        /// <param name="shiftId">The shift identifier.</param>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        /// <param name="purchaseItemId">The purchase item identifier.</param>
        /// <param name="boqId">The boq identifier.</param>
        /// <param name="qty">The qty.</param>
        /// <param name="consumptionMethod">if set to <c>true</c> [consumption method].</param>
        /// <param name="isInwardBatchWise">if set to <c>true</c> [is inward batch wise].</param>
        /// <param name="chargeEntryTable">The charge entry table.</param>
        /// <param name="batchNo">The batch no.</param>
        /// <param name="sandPlant">The sand plant.</param>
        /// <param name="isBOMAutoIssue">if set to <c>true</c> [is bom automatic issue].</param>
        /// <param name="isSandAutoIssue">if set to <c>true</c> [is sand automatic issue].</param>
        /// <returns></returns>
        public int CreateSandProduction(int isSandProduction, int createdBy, int entityId, int plantId, string entryNo, DateTime productionDate, int operatorId, int shiftId, DateTime startTime, DateTime endTime, Guid purchaseItemId, Guid boqId, decimal qty, bool consumptionMethod, bool isInwardBatchWise, DataTable chargeEntryTable, string batchNo, string sandPlant, bool isBOMAutoIssue, bool isSandAutoIssue, DataTable heatCodeDetails, bool isHeatwise, bool singlePieceCastingTraceability, DataTable castingTable, DateTime endDate, Guid orderTranseId, bool orderWisePouring)
        {
            // Twenty-seven positional arguments, many of them sharing a type. Four are DateTime
            // (productionDate, startTime, endTime, endDate), three are DataTable
            // (chargeEntryTable, heatCodeDetails, castingTable) and six are int. Swapping two of
            // the same type still compiles, so the order must match the repository signature
            // exactly.
            return productionRepository.CreateSandProduction(isSandProduction, createdBy, entityId, plantId, entryNo, productionDate, operatorId, shiftId, startTime, endTime, purchaseItemId, boqId, qty, consumptionMethod, isInwardBatchWise, chargeEntryTable, batchNo, sandPlant, isBOMAutoIssue, isSandAutoIssue, heatCodeDetails,isHeatwise,singlePieceCastingTraceability,castingTable,endDate,orderTranseId,orderWisePouring);
        }

        /// <summary>
        /// Updates the sand production.
        /// </summary>
        /// <param name="isSandProduction">The is sand production.</param>
        /// <param name="sandProductionId">The sand production identifier.</param>
        /// <param name="modifiedBy">The modified by.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <param name="productionDate">The production date.</param>
        /// <param name="operatorId">The operator identifier.</param>
        /// <param name="shiftId">The shift identifier.</param>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        /// <param name="purchaseItemId">The purchase item identifier.</param>
        /// <param name="boqId">The boq identifier.</param>
        /// <param name="qty">The qty.</param>
        /// <param name="consumptionMethod">if set to <c>true</c> [consumption method].</param>
        /// <param name="isInwardBatchWise">if set to <c>true</c> [is inward batch wise].</param>
        /// <param name="chargeEntryTable">The charge entry table.</param>
        /// <param name="batchNno">The batch nno.</param>
        /// <param name="sandPlant">The sand plant.</param>
        /// <param name="isBOMAutoIssue">if set to <c>true</c> [is bom automatic issue].</param>
        /// <param name="isSandAutoIssue">if set to <c>true</c> [is sand automatic issue].</param>
        /// <returns></returns>
        public int UpdateSandProduction(int isSandProduction, long sandProductionId, int modifiedBy, int entityId, int plantId, DateTime productionDate, int operatorId, int shiftId, DateTime startTime, DateTime endTime, Guid purchaseItemId, Guid boqId, decimal qty, bool consumptionMethod, bool isInwardBatchWise, DataTable chargeEntryTable, string batchNno, string sandPlant, bool isBOMAutoIssue, bool isSandAutoIssue, DataTable heatCodeDetails, bool isHeatwise, bool singlePieceCastingTraceability, DataTable castingTable, string modifieddatetime, DateTime endDate, bool orderWisePouring)
        {
            // Also twenty-seven arguments, but not the same list as create. Here sandProductionId
            // is a long and stands second, entryNo and orderTranseId are absent, and
            // modifieddatetime is a string forwarded without parsing. Keep this list aligned with
            // the repository's update signature rather than with CreateSandProduction.
            return productionRepository.UpdateSandProduction(isSandProduction, sandProductionId, modifiedBy, entityId, plantId, productionDate, operatorId, shiftId, startTime, endTime, purchaseItemId, boqId, qty, consumptionMethod, isInwardBatchWise, chargeEntryTable, batchNno, sandPlant, isBOMAutoIssue, isSandAutoIssue, heatCodeDetails,isHeatwise,singlePieceCastingTraceability,castingTable,modifieddatetime,endDate, orderWisePouring);
        }

        /// <summary>
        /// Gets the bom production.
        /// </summary>
        /// <param name="isSandProduction">The is sand production.</param>
        /// <param name="dateFrom">The date from.</param>
        /// <param name="dateTo">The date to.</param>
        /// <param name="operatorId">The operator identifier.</param>
        /// <param name="shiftId">The shift identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <param name="purchaseItemId">The purchase item identifier.</param>
        /// <param name="boqId">The boq identifier.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="initialLoad">The initial load.</param>
        /// <returns></returns>
        public DataTable GetBOMProduction(int isSandProduction, DateTime dateFrom, DateTime dateTo, int operatorId, int shiftId, string plantId, Guid purchaseItemId, Guid boqId, int entityId, int pageNumber, int pageSize, int initialLoad)
        {
            // The three paging arguments come last and are forwarded without checks.
            return this.productionRepository.GetBOMProduction(isSandProduction, dateFrom,dateTo,operatorId, shiftId, plantId, purchaseItemId, boqId, entityId, pageNumber, pageSize, initialLoad);
        }

        /// <summary>
        /// Gets the bom production total records.
        /// </summary>
        /// <param name="isSandProduction">The is sand production.</param>
        /// <param name="dateFrom">The date from.</param>
        /// <param name="dateTo">The date to.</param>
        /// <param name="operatorId">The operator identifier.</param>
        /// <param name="shiftId">The shift identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <param name="purchaseItemId">The purchase item identifier.</param>
        /// <param name="boqId">The boq identifier.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <returns></returns>
        public int GetBOMProductionTotalRecords(int isSandProduction, DateTime dateFrom, DateTime dateTo, int operatorId, int shiftId, string plantId, Guid purchaseItemId, Guid boqId, int entityId)
        {
            // The same filters, in the same order, as GetBOMProduction, without the three paging
            // arguments.
            return this.productionRepository.GetBOMProductionTotalRecords(isSandProduction, dateFrom, dateTo, operatorId, shiftId, plantId, purchaseItemId, boqId, entityId);
        }

        /// <summary>
        /// Gets the BOM consumption.
        /// </summary>
        /// <param name="sandProductionId">The sand production identifier.</param>
        /// <returns></returns>
        public DataTable GetBOMConsumption(long sandProductionId)
        {
            return this.productionRepository.GetBOMConsumption(sandProductionId);
        }


        /// <summary>
        /// Deletes the sand production.
        /// </summary>
        /// <param name="isSandProduction">The is sand production.</param>
        /// <param name="sandProductionId">The sand production identifier.</param>
        /// <param name="deletedBy">The deleted by.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <param name="consumptionMethod">if set to <c>true</c> [consumption method].</param>
        /// <param name="isInwardBatchWise">if set to <c>true</c> [is inward batch wise].</param>
        /// <param name="batchNo">The batch no.</param>
        /// <param name="qty">The qty.</param>
        /// <param name="purchaseItemId">The purchase item identifier.</param>
        /// <param name="isBOMAutoIssue">if set to <c>true</c> [is bom automatic issue].</param>
        /// <param name="isSandAutoIssue">if set to <c>true</c> [is sand automatic issue].</param>
        /// <returns></returns>

        public int DeleteSandProduction(int isSandProduction, long sandProductionId, int deletedBy, int entityId, int plantId, bool consumptionMethod, bool isInwardBatchWise, string batchNo, decimal qty, string purchaseItemId, bool isBOMAutoIssue, bool isSandAutoIssue,bool isHeatwise,bool singlePeiceCastingTraceability, bool orderWisePouring)
        {
            // purchaseItemId is a string here, while create and update take it as a Guid, so
            // callers pass its text form. isHeatwise, singlePeiceCastingTraceability and
            // orderWisePouring are three adjacent bools, and their order must match the
            // repository.
            return this.productionRepository.DeleteSandProduction(isSandProduction, sandProductionId, deletedBy,entityId, plantId, consumptionMethod, isInwardBatchWise, batchNo, qty, purchaseItemId, isBOMAutoIssue, isSandAutoIssue, isHeatwise, singlePeiceCastingTraceability, orderWisePouring);
        }

        /// <summary>
        /// Gets the sand production by identifier.
        /// </summary>
        /// <param name="sandProductionId">The sand production identifier.</param>
        /// <returns></returns>
        public DataTable GetSandProductionById(long sandProductionId)
        {
            return this.productionRepository.GetSandProductionById(sandProductionId);
        }

        /// <summary>
        /// Gets the sand production batch detail.
        /// </summary>
        /// <param name="bomConsumptionId">The bom consumption identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <returns></returns>
        public DataTable GetSandProductionBatchDetail(long bomConsumptionId, long plantId)
        {
            return this.productionRepository.GetSandProductionBatchDetail(bomConsumptionId, plantId);
        }
        /// <summary>
        /// Gets the bom consumption edit.
        /// </summary>
        /// <param name="sandProductionId">The sand production identifier.</param>
        /// <param name="PlantId">The plant identifier.</param>
        /// <param name="EntityId">The entity identifier.</param>
        /// <returns></returns>

        public DataTable GetBOMConsumptionEdit(long sandProductionId, long PlantId, int EntityId)
        {
            return this.productionRepository.GetBOMConsumptionEdit(sandProductionId, PlantId, EntityId);
        }

        /// <summary>
        /// Gets the bom qty.
        /// </summary>
        /// <param name="boqId">The boq identifier.</param>
        /// <param name="purchaseItemId">The purchase item identifier.</param>
        /// <returns></returns>
        public DataTable GetBOMQty(Guid boqId, Guid purchaseItemId)
        {
            return this.productionRepository.GetBOMQty(boqId, purchaseItemId);
        }

        /// <summary>
        /// Gets the on floor stock.
        /// </summary>
        /// <param name="plantId">The plant identifier.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="purchaseItemId">The purchase item identifier.</param>
        /// <param name="isSandProduction">The is sand production.</param>
        /// <param name="isBOMAutoIssue">if set to <c>true</c> [is bom automatic issue].</param>
        /// <param name="isSandAutoIssue">if set to <c>true</c> [is sand automatic issue].</param>
        /// <param name="rawBatchNo">The raw batch no.</param>
        /// <param name="isInwardBatchWise">if set to <c>true</c> [is inward batch wise].</param>
        /// <returns></returns>
        public DataTable GetOnFloorStock(long plantId, int entityId, Guid purchaseItemId, int isSandProduction, bool isBOMAutoIssue, bool isSandAutoIssue, string rawBatchNo, bool isInwardBatchWise)
        {
            return this.productionRepository.GetOnFloorStock(plantId, entityId, purchaseItemId, isSandProduction, isBOMAutoIssue, isSandAutoIssue, rawBatchNo, isInwardBatchWise);
        }

        /// <summary>
        /// Gets the inventory stock.
        /// </summary>
        /// <param name="plantId">The plant identifier.</param>
        /// <param name="stockQty">The stock qty.</param>
        /// <param name="purchaseItemId">The purchase item identifier.</param>
        /// <param name="isSandProduction">The is sand production.</param>
        /// <param name="isBOMAutoIssue">if set to <c>true</c> [is bom automatic issue].</param>
        /// <param name="isSandAutoIssue">if set to <c>true</c> [is sand automatic issue].</param>
        /// <param name="rawBatchNo">The raw batch no.</param>
        /// <param name="isInwardBatchWise">if set to <c>true</c> [is inward batch wise].</param>
        /// <returns></returns>
        public DataTable GetInventoryStock(long plantId, decimal stockQty, Guid purchaseItemId, int isSandProduction, bool isBOMAutoIssue, bool isSandAutoIssue, string rawBatchNo, bool isInwardBatchWise)
        {
            return this.productionRepository.GetInventoryStock(plantId,stockQty, purchaseItemId, isSandProduction,isBOMAutoIssue,isSandAutoIssue,rawBatchNo,isInwardBatchWise);
        }

        /// <summary>
        /// Gets the bom production download.
        /// </summary>
        /// <param name="isSandProduction">The is sand production.</param>
        /// <param name="dateFrom">The date from.</param>
        /// <param name="dateTo">The date to.</param>
        /// <param name="operatorId">The operator identifier.</param>
        /// <param name="shiftId">The shift identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <param name="purchaseItemId">The purchase item identifier.</param>
        /// <param name="boqId">The boq identifier.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <returns></returns>
        public DataTable GetBOMProductionDownload(int isSandProduction, DateTime dateFrom, DateTime dateTo, int operatorId, int shiftId, string plantId, Guid purchaseItemId, Guid boqId, int entityId, bool isAssembly)
        {
            // The same filters as GetBOMProductionTotalRecords, plus isAssembly at the end.
            return this.productionRepository.GetBOMProductionDownload(isSandProduction, dateFrom,dateTo,operatorId, shiftId, plantId, purchaseItemId, boqId, entityId, isAssembly);
        }

        /// <summary>
        /// Fetches the core inventory data.
        /// </summary>
        /// <param name="patternId">The pattern identifier.</param>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="castingName">Name of the casting.</param>
        /// <param name="includeZero">if set to <c>true</c> [include zero].</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="usedForProduction">The used for production.</param>
        /// <returns></returns>
        public DataTable FetchCoreInventoryData(Guid patternId, Guid castingId, string castingName, bool includeZero, int entityId, int usedForProduction)
        {
            return this.productionRepository.FetchCoreInventoryData(patternId, castingId, castingName, includeZero, entityId,usedForProduction);
        }

        /// <summary>
        /// Fetches the core inventory by plant identifier.
        /// </summary>
        /// <param name="coreId">The core identifier.</param>
        /// <returns></returns>
        public DataTable FetchCoreInventoryByPlantId(Guid coreId)
        {
            return this.productionRepository.FetchCoreInventoryByPlantId(coreId);
        }


        /// <summary>
        /// Fetches the molding inventory data.
        /// </summary>
        /// <param name="patternId">The pattern identifier.</param>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="castingName">Name of the casting.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <returns></returns>
        public DataTable FetchMoldingInventoryData(Guid patternId, Guid castingId, string castingName, int entityId, string plantId, bool processEntryStartFromMolding)
        {
            return this.productionRepository.FetchMoldingInventoryData(patternId, castingId, castingName, entityId, plantId,processEntryStartFromMolding);
        }

        /// <summary>
        /// Fetches the mold inventory by plant identifier.
        /// </summary>
        /// <param name="patternId">The pattern identifier.</param>
        /// <param name="sandTypeId">The sand type identifier.</param>
        /// <param name="moldingTypeId">The molding type identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <returns></returns>
        public DataTable FetchMoldInventoryByPlantId(Guid patternId, long sandTypeId, Guid moldingTypeId, string plantId, bool processEntryStartFromMolding)
        {
            return this.productionRepository.FetchMoldInventoryByPlantId(patternId,sandTypeId,moldingTypeId,plantId, processEntryStartFromMolding);
        }


        /// <summary>
        /// Castings the further process done.
        /// </summary>
        /// <param name="knockoutId">The knockout identifier.</param>
        /// <returns></returns>
        public int CastingFurtherProcessDone(long knockoutId, long batchId, long metalId, bool isHeatwise, bool isAssembly=false)
        {
            // isAssembly defaults to false when omitted.
            return this.productionRepository.CastingFurtherProcessDone(knockoutId,batchId, metalId,isHeatwise,isAssembly);
        }

        /// <summary>
        /// Molds the further process done.
        /// </summary>
        /// <param name="MoldingCastingHeatCodeID">The molding casting heat code identifier.</param>
        /// <returns></returns>
        public int MoldFurtherProcessDone(Guid MoldingCastingHeatCodeID)
        {
            return this.productionRepository.MoldFurtherProcessDone(MoldingCastingHeatCodeID);
        }
        /// <summary>
        /// Dailies the profit log sheet report.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <returns></returns>
        public DataSet DailyProfitLogSheetReport(DateTime date, int entityId)
        {
            return productionRepository.DailyProfitLogSheetReport(date, entityId);
        }
        /// <summary>
        /// Dailies the production report.
        /// </summary>
        /// <param name="fromDate">From date.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <returns></returns>
        public DataSet DailyProductionReport(DateTime fromDate, int entityId)
        {
            return productionRepository.DailyProductionReport(fromDate,entityId);
        }
        /// <summary>
        /// Gets the sand plant.
        /// </summary>
        /// <param name="entityId">The entity identifier.</param>
        /// <returns></returns>
        public DataTable GetSandPlant(int entityId)
        {
            return productionRepository.GetSandPlant(entityId);
        }
        /// <summary>
        /// Forgings the report.
        /// </summary>
        /// <param name="entityId">The entity identifier.</param>
        /// <returns></returns>
        public DataSet ForgingReport(int entityId, int month, int year, string plantId)
        {
            return productionRepository.ForgingReport(entityId, month, year, plantId);
        }

        /// <summary>
        /// Gets the type of the bom.
        /// </summary>
        /// <param name="boqId">The boq identifier.</param>
        /// <returns></returns>
        public int GetBOMType(Guid boqId)
        {
            return this.productionRepository.GetBOMType(boqId);
        }

        /// <summary>
        /// Cores the rej report.
        /// </summary>
        /// <param name="machineId">The machine identifier.</param>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="castingName">Name of the casting.</param>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        /// <param name="plantIdString">The plant identifier string.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="shellFlag">if set to <c>true</c> [shell flag].</param>
        /// <param name="isUsedForProduction">if set to <c>true</c> [is used for production].</param>
        /// <param name="isSummary">if set to <c>true</c> [is summary].</param>
        /// <returns></returns>
        public DataTable CoreRejReport(Guid machineId, Guid castingId, string castingName, DateTime fromDate, DateTime toDate, string plantIdString, int entityId, bool shellFlag, bool isUsedForProduction, bool isSummary)
        {
            return productionRepository.CoreRejReport(machineId, castingId, castingName, fromDate, toDate, plantIdString, entityId,shellFlag,isUsedForProduction, isSummary);
        }

        /// <summary>
        /// Meltings the detail download.
        /// </summary>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        /// <param name="plantIdString">The plant identifier string.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="operatorId">The operator identifier.</param>
        /// <param name="batchId">The batch identifier.</param>
        /// <param name="furnace">The furnace.</param>
        /// <param name="shift">The shift.</param>
        /// <returns></returns>
        public async Task<DataTable> MeltingDetailDownload(DateTime fromDate, DateTime toDate, string plantIdString, int entityId, int operatorId, int batchId, string furnace, string shift,bool assemblyNotFetch)
        {
            // This await has no ConfigureAwait(false). Unlike the generic async members, it
            // resumes on the captured synchronization context, if one exists.
            return await productionRepository.MeltingDetailDownload(fromDate, toDate, plantIdString, entityId, operatorId, batchId, furnace, shift,assemblyNotFetch);
        }

        /// <summary>
        /// Gets the cutting consume item.
        /// </summary>
        /// <param name="itemId">The item identifier.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <returns></returns>
        public DataTable GetCuttingConsumeItem(Guid itemId, long metalId)
        {
            return productionRepository.GetCuttingConsumeItem(itemId, metalId);
        }

        /// <summary>
        /// Gets the cutting item tools.
        /// </summary>
        /// <param name="itemId">The item identifier.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <param name="consumeItemId">The consume item identifier.</param>
        /// <returns></returns>
        public DataTable GetCuttingItemTools(Guid itemId, long metalId, Guid consumeItemId)
        {
            return productionRepository.GetCuttingItemTools(itemId, metalId, consumeItemId);
        }

        /// <summary>
        /// Gets the cutting other details.
        /// </summary>
        /// <param name="itemId">The item identifier.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <param name="consumeItemId">The consume item identifier.</param>
        /// <param name="cuttingToolId">The cutting tool identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <param name="EntityID">The entity identifier.</param>
        /// <param name="batchId">The batch identifier.</param>
        /// <returns></returns>
        public DataTable GetCuttingOtherDetails(Guid itemId, long metalId, Guid consumeItemId, Guid cuttingToolId, long plantId,long EntityID, long batchId=0) {
            // batchId is handed over before EntityID, the reverse of this method's own parameter
            // order. Both are long, so a mismatch would still compile; keep the repository's order
            // when editing either signature.
            return productionRepository.GetCuttingOtherDetails(itemId,metalId, consumeItemId, cuttingToolId, plantId, batchId, EntityID);
        }

        /// <summary>
        /// Inserts the update cutting for forging.
        /// </summary>
        /// <param name="cuttingEntryRequestContext">The cutting entry request context.</param>
        /// <returns></returns>
        public int InsertUpdateCuttingForForging(CuttingEntryRequestContext cuttingEntryRequestContext)
        {
            // The same request context type feeds both the insert/update call and
            // FetchCuttingForForgingDetails.
            return productionRepository.InsertUpdateCuttingForForging(cuttingEntryRequestContext);
        }
        /// <summary>
        /// Fetches the cutting for forging details.
        /// </summary>
        /// <param name="cuttingEntryRequestContext">The cutting entry request context.</param>
        /// <returns></returns>
        public DataTable FetchCuttingForForgingDetails(CuttingEntryRequestContext cuttingEntryRequestContext)
        {
            return productionRepository.FetchCuttingForForgingDetails(cuttingEntryRequestContext);
        }

        /// <summary>
        /// Deletes the fetch cutting for forging.
        /// </summary>
        /// <param name="batchId">The batch identifier.</param>
        /// <param name="deletedBy">The deleted by.</param>
        /// <param name="isHeatwise">if set to <c>true</c> [is heatwise].</param>
        /// <param name="ConsumptionMethod">if set to <c>true</c> [consumption method].</param>
        /// <param name="IsInwardBatchWise">if set to <c>true</c> [is inward batch wise].</param>
        /// <returns></returns>
        public int DeleteFetchCuttingForForging(long batchId, int deletedBy, bool isHeatwise, bool ConsumptionMethod, bool IsInwardBatchWise)
        {
            // Three adjacent bools; their order must match the repository's.
            return productionRepository.DeleteFetchCuttingForForging(batchId, deletedBy, isHeatwise,ConsumptionMethod,IsInwardBatchWise);
        }

        /// <summary>
        /// Gets the cutting for forging details by batch identifier.
        /// </summary>
        /// <param name="batchId">The batch identifier.</param>
        /// <returns></returns>
        public DataTable GetCuttingForForgingDetailsByBatchId(long batchId)
        {
            return productionRepository.GetCuttingForForgingDetailsByBatchId(batchId);
        }

        /// <summary>
        /// Gets the heat numbers.
        /// </summary>
        /// <param name="productionDate">The production date.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param> 
        /// <returns></returns>
        public DataTable GetHeatNumbers(string productionDate, long entityId,string plantId)
        {
            // productionDate is a string and is neither parsed nor validated here.
            return productionRepository.GetHeatNumbers(productionDate, entityId, plantId);
        }

        /// <summary>
        /// Gets the heat numbers for process perform.
        /// </summary>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <param name="ProcessID">The process identifier.</param>
        /// <param name="InspAgainstFinalRej">if set to <c>true</c> [insp against final rej].</param>
        /// <returns></returns>
        public DataSet GetHeatNumbersForProcessPerform(long entityId,string plantId, Guid ProcessID, bool InspAgainstFinalRej)
        {
            return productionRepository.GetHeatNumbersForProcessPerform(entityId, plantId, ProcessID, InspAgainstFinalRej);
        }

        /// <summary>
        /// Gets the production wise metal.
        /// </summary>
        /// <param name="entityId">The entity identifier.</param>
        /// <returns></returns>
        public DataTable GetProductionWiseMetal(long entityId)
        {
            return productionRepository.GetProductionWiseMetal(entityId);
        }

        /// <summary>
        /// Fetches the production batch no.
        /// </summary>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="plantId">The plant identifier.</param>
        /// <returns></returns>
        public DataTable FetchProductionBatchNo(long entityId,string plantId)
        {
            return productionRepository.FetchProductionBatchNo(entityId, plantId);
        }

        /// <summary>
        /// Gets the batch wise porduction detail.
        /// </summary>
        /// <param name="batchId">The batch identifier.</param>
        /// <returns></returns>
        public DataTable GetBatchWisePorductionDetail(long batchId)
        {
            return productionRepository.GetBatchWisePorductionDetail(batchId);
        }

        /// <summary>
        /// Fetches the mold cavity.
        /// </summary>
        /// <param name="incldPlan">The incld plan.</param>
        /// <param name="batchId">The batch identifier.</param>
        /// <param name="moldTypeId">The mold type identifier.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="IsEdit">The is edit.</param>
        /// <returns></returns>
        public DataTable FetchMoldCavity(int incldPlan, long batchId, Guid moldTypeId, long metalId, Guid castingId,int PlantId=0,int IsEdit=0)
        {
            // PlantId and IsEdit default to 0 when omitted and are forwarded in that order, after
            // castingId.
            return productionRepository.FetchMoldCavity(incldPlan, batchId, moldTypeId, metalId, castingId, PlantId, IsEdit);
        }

        /// <summary>
        /// Fetches the core by casting identifier by pouring.
        /// </summary>
        /// <param name="castingIdString">The casting identifier string.</param>
        /// <param name="patternIdString">The pattern identifier string.</param>
        /// <param name="batchId">The batch identifier.</param>
        /// <param name="PlantId">The plant identifier.</param>
        /// <returns></returns>
        public DataTable FetchCoreByCastingIdByPouring(string castingIdString, string patternIdString, long batchId, int PlantId = 0)
        {
            // Casting and pattern ids arrive as strings and are passed on without parsing.
            return productionRepository.FetchCoreByCastingIdByPouring(castingIdString,patternIdString,batchId,PlantId);
        }

        /// <summary>
        /// Gets the shift list.
        /// </summary>
        /// <param name="entityId">The entity identifier.</param>
        /// <returns></returns>
        public DataTable GetShiftList(int entityId)
        {
            return productionRepository.GetShiftList(entityId);
        }

        /// <summary>
        /// Gets the heat general details.
        /// </summary>
        /// <param name="batchId">The batch identifier.</param>
        /// <param name="tabName">Name of the tab.</param>
        /// <returns></returns>
        public DataTable GetHeatGeneralDetails(int batchId, int tabName)
        {
            return productionRepository.GetHeatGeneralDetails(batchId, tabName);
        }
        public async Task<T> GetHeatGeneralDetailsAsync<T>(int batchId, int tabName) where T : class
        {
            // Returns the result typed as T instead of the DataTable of GetHeatGeneralDetails; the
            // arguments are the same.
            return await productionRepository.GetHeatGeneralDetailsAsync<T>(batchId, tabName).ConfigureAwait(false);
        }

        public DataTable GetHeatElementDetails(int batchId, int tabName, int tcitm)
        {
            return productionRepository.GetHeatElementDetails(batchId, tabName,tcitm);
        }

        public async Task<IEnumerable<T>> GetHeatElementDetailsAsync<T>(int batchId, int tabName, int tcitm) where T : class
        {
            return await productionRepository.GetHeatElementDetailsAsync<T>(batchId, tabName, tcitm).ConfigureAwait(false);
        }

        public int UpdateHeatGeneralDetails(DAL.Models.HeatGeneralDetails heatGeneralDetails)
        {
            return productionRepository.UpdateHeatGeneralDetails(heatGeneralDetails);
        }

        public int UpdateHeatElementsDetails(int tabName, int batchId, string xmlGradeHeatProperty)
        {
            // The XML payload is a plain string and is not checked before it is forwarded.
            return productionRepository.UpdateHeatElementsDetails(tabName, batchId, xmlGradeHeatProperty);
        }

        public DataTable GetProcessIdFormMenuId(long menuId)
        {
            return productionRepository.GetProcessIdFormMenuId(menuId);
        }

        public async Task<T> GetProcessIdFormMenuIdAsync<T>(long menuId) where T : class
        {
            return await productionRepository.GetProcessIdFormMenuIdAsync<T>(menuId).ConfigureAwait(false);
        }

        public DataTable GetHeatWiseEntry(long batchID, int printOrderNo, long userId, long menuId, Guid processId, int pst, int qc, int isDisplayAllprocess, long entityId)
        {
            // printOrderNo, pst, qc and isDisplayAllprocess are ints in this synchronous form but
            // bools in GetHeatWiseEntryAsync. The async form also adds plantId, castingId and
            // castingName, so the two are not drop-in replacements for each other.
            return productionRepository.GetHeatWiseEntry(batchID,printOrderNo,userId,menuId,processId,pst,qc,isDisplayAllprocess,entityId);
        }
        
        public async Task<IEnumerable<T>> GetHeatWiseEntryAsync<T>(long batchID, bool printOrderNo, long userId, long menuId, Guid processId, bool pst, bool qc,bool isDisplayAllprocess, long entityId,int plantId,Guid castingId,string castingName) where T : class
        {
            // Returns rows typed as T, where the synchronous form returns a DataTable.
            return await productionRepository.GetHeatWiseEntryAsync<T>(batchID, printOrderNo, userId, menuId, processId, pst, qc, isDisplayAllprocess, entityId, plantId, castingId, castingName).ConfigureAwait(false);
        }

        public DataTable FetchProcessToProcess(long userId, Guid castingId, long metalId, int qc, int isDisplayAllprocess, long entityId)
        {
            // qc and isDisplayAllprocess are ints here and in the async counterpart alike, unlike
            // the bools of GetHeatWiseEntryAsync.
            return productionRepository.FetchProcessToProcess(userId, castingId, metalId, qc, isDisplayAllprocess, entityId);
        }

        public async Task<IEnumerable<T>> FetchProcessToProcessAsync<T>(long userId, Guid castingId, long metalId, int qc, int isDisplayAllprocess, long entityId) where T:class
        {
            return await productionRepository.FetchProcessToProcessAsync<T>(userId, castingId, metalId, qc, isDisplayAllprocess, entityId).ConfigureAwait(false);
        }

        public DataTable FetchProcessFromProcess(long userId, Guid castingId, long metalId, int qc, int isDisplayAllprocess, long entityId)
        {
            // Same argument list and order as FetchProcessToProcess; only the repository method
            // differs.
            return productionRepository.FetchProcessFromProcess(userId, castingId, metalId, qc, isDisplayAllprocess, entityId);
        }

        public async Task<IEnumerable<T>> FetchProcessFromProcessAsync<T>(long userId, Guid castingId, long metalId, int qc, int isDisplayAllprocess, long entityId) where T : class
        {
            return await productionRepository.FetchProcessFromProcessAsync<T>(userId, castingId, metalId, qc, isDisplayAllprocess, entityId).ConfigureAwait(false);
        }

        public int InsertMachineShopEntry(GetMachineShopEntry getmachineshopentry, string xmlBatch, string xmlBreakTime, string xmlToolMapping, string xmlMaintenance)
        {
            // The synchronous form takes four XML strings. The async form adds xmlConsumption and
            // three consumption flags, so the two do not record the same data.
            return productionRepository.InsertMachineShopEntry(getmachineshopentry, xmlBatch,xmlBreakTime,xmlToolMapping,xmlMaintenance);
        }
        public async Task<int> InsertMachineShopEntryAsync(GetMachineShopEntry getmachineshopentry,string xmlConsumption, string xmlBatch, string xmlBreakTime, string xmlToolMapping, string xmlMaintenance,bool IsConsumptionMethod, bool IsInwardBatchWise, bool CCE)
        {
            // xmlConsumption comes first, ahead of xmlBatch, so the five string arguments are not
            // in the same positions as in the synchronous call.
            return await productionRepository.InsertMachineShopEntryAsync(getmachineshopentry, xmlConsumption, xmlBatch, xmlBreakTime, xmlToolMapping, xmlMaintenance, IsConsumptionMethod, IsInwardBatchWise, CCE).ConfigureAwait(false);
        }
        public string CheckMeltingExist(string planMasterId, long entityId)
        {
            return productionRepository.CheckMeltingExist(planMasterId,entityId);
        }

        public async Task<T> CheckMeltingExistAsync<T>(string planMasterId, long entityId) where T : class
        {
            return await productionRepository.CheckMeltingExistAsync<T>(planMasterId, entityId).ConfigureAwait(false);
        }
        public string GetProductionHeatNo(string batchNo,int hma)
        {            
            return productionRepository.GetProductionHeatNo(batchNo,hma);
        }

        public async Task<T> GetProductionHeatNoAsync<T>(string batchNo, int hma) where T : class
        {
            return await productionRepository.GetProductionHeatNoAsync<T>(batchNo, hma).ConfigureAwait(false);
        }

        public DataTable SelectedToProcess(Guid processId, Guid castingId, long metalId, long entityId)
        {
            return productionRepository.SelectedToProcess(processId, castingId,metalId, entityId);
        }

        public async Task<T> SelectedToProcessAsync<T>(Guid processId, Guid castingId, long metalId, long entityId) where T : class
        {
            return await productionRepository.SelectedToProcessAsync<T>(processId, castingId, metalId, entityId).ConfigureAwait(false);
        }

        public int InsertProdMeltingEntry(GetMeltingEntry getMeltingEntry, string xmlTappingDetails, string xmlChargeEntry)
        {
            // Both XML payloads are strings and are forwarded unchecked.
            return productionRepository.InsertProdMeltingEntry(getMeltingEntry, xmlTappingDetails, xmlChargeEntry);
        }
        public async Task<int> InsertProdMeltingEntryAsync(GetMeltingEntry getMeltingEntry, string xmlTappingDetails, string xmlChargeEntry)
        {
            return await  productionRepository.InsertProdMeltingEntryAsync(getMeltingEntry, xmlTappingDetails, xmlChargeEntry).ConfigureAwait(false);
        }
        public DataTable CheckHeatNo(string batchNo, long batchId)
        {
            return productionRepository.CheckHeatNo(batchNo, batchId);
        }
        public async Task<T> CheckHeatNoAsync<T>(string batchNo, long batchId,int entityId) where T : class
        {
            // The async form takes an extra entityId that the synchronous CheckHeatNo does not.
            return await productionRepository.CheckHeatNoAsync<T>(batchNo, batchId, entityId).ConfigureAwait(false);
        }
        public int CreateProductionEntryWithHeat(string batchNo, int metalId, int entityId, string furnace, string shift, DateTime productionDate, string entryNo, DateTime createdOn, int createdBy, int plantId, DataTable castingTable, DataTable heatCodeDetails, bool isHeatwise, bool singlePeiceCastingTraceability)
        {
            return productionRepository.CreateProductionEntryWithHeat(batchNo, metalId, entityId,furnace,shift,productionDate,entryNo, createdOn, createdBy, plantId, castingTable, heatCodeDetails, isHeatwise, singlePeiceCastingTraceability);
        }
        public int UpdateProductionEntryWithHeat(string batchNo, int metalId, int entityId, string furnace, string shift, DateTime productionDate, string entryNo, DateTime createdOn, int createdBy, int plantId, DataTable castingTable, DataTable heatCodeDetails, bool isHeatwise, bool singlePeiceCastingTraceability, int batchId, string deleteknockoutIds, string ModifiedDate)
        {
            // Compared with CreateProductionEntryWithHeat, this adds batchId, a comma-free string
            // of knockout ids and ModifiedDate as a string, all at the end. Hmm: rather, these
            // three are appended at the end and forwarded unparsed.
            return productionRepository.UpdateProductionEntryWithHeat(batchNo, metalId, entityId, furnace, shift, productionDate, entryNo, createdOn, createdBy, plantId, castingTable, heatCodeDetails, isHeatwise, singlePeiceCastingTraceability,batchId, deleteknockoutIds, ModifiedDate);
        }

        public DataTable  TestCertificate_HeatnoAndCode(int parameter,DateTime fromDate, DateTime toDate, int entityId, string plantId)
        {
            return productionRepository.TestCertificate_HeatnoAndCode(parameter,fromDate, toDate, entityId, plantId);
        }


        public DataSet LotCardDetail(int entityId, string plantId, string heatCode, string castingName,Guid castingID)
        {
            return productionRepository.LotCardDetail(entityId, plantId, heatCode, castingName, castingID);
        }

        public int GetCavity(Guid castingId)
        {
            return productionRepository.GetCavity(castingId);
        }

        public DataTable CheckProcessType(Guid processId)
        {
            return productionRepository.CheckProcessType(processId);
        }
        public DataTable GetHeatWisePouring(string batchNo)
        {
            return productionRepository.GetHeatWisePouring(batchNo);
        }
        public DataTable FetchHeatNoOrHeatCodeDateWise(DateTime? productionDate, DateTime? endDate, bool fetchAll, bool before15Days, Guid castingId, string heatCode, string batchNo, int entityId, string plantIdString)
        {
            // Both dates are nullable and are forwarded as given, null included.
            return productionRepository.FetchHeatNoOrHeatCodeDateWise(productionDate, endDate, fetchAll, before15Days, castingId, heatCode, batchNo, entityId, plantIdString);
        }
        public DataTable GetHeatNoByHeatCode(Guid castingId, string castingName, string heatCode, int entityId)
        {
            return productionRepository.GetHeatNoByHeatCode(castingId, castingName, heatCode, entityId);
        }
        public DataTable GetHeatCode(Guid castingId, string castingName, int entityId, DateTime? fromDate, DateTime? toDate)
        {
            // Filtered overload of GetHeatCode; the two dates are nullable and pass through as
            // given.
            return productionRepository.GetHeatCode(castingId, castingName, entityId, fromDate, toDate);
        }
        
        public DataTable GetKnockOutPattern(int entityId, string plantId)
        {
            return productionRepository.GetKnockOutPattern(entityId, plantId);
        }

        public DataTable GetKnockOutCustomer()
        {
            return productionRepository.GetKnockOutCustomer();
        }

        public  DataTable GetPlanningMetal(int entityId)
        {
            return productionRepository.GetPlanningMetal(entityId);
        }

        public DataTable GetPlanningCasting(int entityId, string plantId)
        {
            return productionRepository.GetPlanningCasting(entityId, plantId);
        }
        public DataTable GetProductionReportDie()
        {
            return productionRepository.GetProductionReportDie();
        }
        /// <summary>
        /// Gets the pending bill GRN no.
        /// </summary>
        /// <returns></returns>
        public DataTable GetPendingBillGRNNo()
        {
            return productionRepository.GetPendingBillGRNNo();
        }
        /// <summary>
        /// Gets the pending bill inv no.
        /// </summary>
        /// <returns></returns>
        public DataTable GetPendingBillInvNo()
        {
            return productionRepository.GetPendingBillInvNo();
        }       

        /// <summary>
        /// Gets the rejection with on hold reason report.
        /// </summary>
        /// <param name="rejectionRequestContext">The rejection request context.</param>
        /// <returns></returns>
        public DataTable GetRejectionWithOnHoldReasonReport(RejectionRequestContext rejectionRequestContext)
        {
            return this.productionRepository.GetRejectionWithOnHoldReasonReport(rejectionRequestContext);
        }

        /// <summary>
        /// Fetches the plantwise inventory.
        /// </summary>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="castingId">The casting identifier.</param>
        /// <param name="castingName">Name of the casting.</param>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="metalId">The metal identifier.</param>
        /// <returns></returns>
        public DataTable Fetch_PlantWiseInventory(int entityId, Guid castingId, string castingName, Guid customerId, int metalId, bool IsExlude)
        {
            return productionRepository.Fetch_PlantWiseInventory(entityId, castingId, castingName, customerId, metalId, IsExlude);
        }

        /// <summary>
        /// Gets the OEE report.
        /// </summary>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        /// <param name="plantIdString">The plant identifier string.</param>
        /// <param name="entityId">The entity identifier.</param>
        /// <param name="purchaseItemId">The purchase item identifier.</param>
        /// <param name="workCenterId">The work center identifier.</param>
        /// <returns></returns>
        public DataTable OEEReport(DateTime fromDate, DateTime toDate, string plantIdString, int entityId,Guid purchaseItemId,int workCenterId)
        {
            return productionRepository.OEEReport(fromDate,toDate,plantIdString,entityId,purchaseItemId,workCenterId);
        }

        /// <summary>
        /// Fills the microstructure metal itemwise heat.
        /// </summary>
        /// <returns></returns>
        public DataTable FillMicrostructure_Metal_Itemwise_Heat()
        {
            // Every column is added by name only, so all seven are string columns. Ids and limits
            // are held as text, not numbers.
            DataTable dtMicrostructureGradeProperty = new DataTable();
            dtMicrostructureGradeProperty.Columns.Add("Name");
            dtMicrostructureGradeProperty.Columns.Add("Minimum");
            dtMicrostructureGradeProperty.Columns.Add("Maximum");
            dtMicrostructureGradeProperty.Columns.Add("TCMicroMin");
            dtMicrostructureGradeProperty.Columns.Add("TCMicroMax");
            dtMicrostructureGradeProperty.Columns.Add("Achieved");
            dtMicrostructureGradeProperty.Columns.Add("MicrostructureMetalElementId");
            // The result is used with no null or row-count check, so a null or short result fails
            // at the first Rows access below.
            DataTable dtMicrostructureElements = productionRepository.Fetch_MicroStructure_Element_Details();

            DataRow drRawMaterialGradeProperty = dtMicrostructureGradeProperty.NewRow();
            // Element rows are read by fixed position, 0 to 9, so the lookup must return at least
            // ten rows with MSName and MSId columns, in the order
            // SetRecordofMicrostructure_Metal_Itemwise_Heat relies on. With fewer rows, the first
            // missing index throws IndexOutOfRangeException; extra rows are ignored.
            drRawMaterialGradeProperty["Name"] = dtMicrostructureElements.Rows[0]["MSName"].ToString();
            // The four limit cells and Achieved start as empty strings. RemoveBlankMinMax drops
            // any row whose Minimum and Maximum are both still empty at that point.
            drRawMaterialGradeProperty["Minimum"] = "";//Grade Ratio MIN Values Setting
            drRawMaterialGradeProperty["Maximum"] = "";//Grade Ratio Max Values Setting
            drRawMaterialGradeProperty["TCMicroMin"] = "";//TC Ratio MIN Values Setting
            drRawMaterialGradeProperty["TCMicroMax"] = "";//TC Ratio Max Values Setting
            drRawMaterialGradeProperty["Achieved"] = "";
            // MSId is stored in its text form, because the target column holds strings.
            drRawMaterialGradeProperty["MicrostructureMetalElementId"] = dtMicrostructureElements.Rows[0]["MSId"].ToString();
            dtMicrostructureGradeProperty.Rows.Add(drRawMaterialGradeProperty);

            drRawMaterialGradeProperty = dtMicrostructureGradeProperty.NewRow();
            drRawMaterialGradeProperty["Name"] = dtMicrostructureElements.Rows[1]["MSName"].ToString();
            drRawMaterialGradeProperty["Minimum"] = "";//Grade Ratio MIN Values Setting
            drRawMaterialGradeProperty["Maximum"] = "";//Grade Ratio Max Values Setting
            drRawMaterialGradeProperty["TCMicroMin"] = "";//TC Ratio MIN Values Setting
            drRawMaterialGradeProperty["TCMicroMax"] = "";//TC Ratio Max Values Setting
            drRawMaterialGradeProperty["Achieved"] = "";
            drRawMaterialGradeProperty["MicrostructureMetalElementId"] = dtMicrostructureElements.Rows[1]["MSId"].ToString();
            dtMicrostructureGradeProperty.Rows.Add(drRawMaterialGradeProperty);

            drRawMaterialGradeProperty = dtMicrostructureGradeProperty.NewRow();
            drRawMaterialGradeProperty["Name"] = dtMicrostructureElements.Rows[2]["MSName"].ToString();
            drRawMaterialGradeProperty["Minimum"] = "";//Grade Ratio MIN Values Setting
            drRawMaterialGradeProperty["Maximum"] = "";//Grade Ratio Max Values Setting
            drRawMaterialGradeProperty["TCMicroMin"] = "";//TC Ratio MIN Values Setting
            drRawMaterialGradeProperty["TCMicroMax"] = "";//TC Ratio Max Values Setting
            drRawMaterialGradeProperty["Achieved"] = "";
            drRawMaterialGradeProperty["MicrostructureMetalElementId"] = dtMicrostructureElements.Rows[2]["MSId"].ToString();
            dtMicrostructureGradeProperty.Rows.Add(drRawMaterialGradeProperty);

            drRawMaterialGradeProperty = dtMicrostructureGradeProperty.NewRow();
            drRawMaterialGradeProperty["Name"] = dtMicrostructureElements.Rows[3]["MSName"].ToString();
            drRawMaterialGradeProperty["Minimum"] = "";//Grade Ratio MIN Values Setting
            drRawMaterialGradeProperty["Maximum"] = "";//Grade Ratio Max Values Setting
            drRawMaterialGradeProperty["TCMicroMin"] = "";//TC Ratio MIN Values Setting
            drRawMaterialGradeProperty["TCMicroMax"] = "";//TC Ratio Max Values Setting
            drRawMaterialGradeProperty["Achieved"] = "";
            drRawMaterialGradeProperty["MicrostructureMetalElementId"] = dtMicrostructureElements.Rows[3]["MSId"].ToString();
            dtMicrostructureGradeProperty.Rows.Add(drRawMaterialGradeProperty);

            drRawMaterialGradeProperty = dtMicrostructureGradeProperty.NewRow();
            drRawMaterialGradeProperty["Name"] = dtMicrostructureElements.Rows[4]["MSName"].ToString();
            drRawMaterialGradeProperty["Minimum"] = "";//Grade Ratio MIN Values Setting
            drRawMaterialGradeProperty["Maximum"] = "";//Grade Ratio Max Values Setting
            drRawMaterialGradeProperty["TCMicroMin"] = "";//TC Ratio MIN Values Setting
            drRawMaterialGradeProperty["TCMicroMax"] = "";//TC Ratio Max Values Setting
            drRawMaterialGradeProperty["Achieved"] = "";
            drRawMaterialGradeProperty["MicrostructureMetalElementId"] = dtMicrostructureElements.Rows[4]["MSId"].ToString();
            dtMicrostructureGradeProperty.Rows.Add(drRawMaterialGradeProperty);

            drRawMaterialGradeProperty = dtMicrostructureGradeProperty.NewRow();
            drRawMaterialGradeProperty["Name"] = dtMicrostructureElements.Rows[5]["MSName"].ToString();
            drRawMaterialGradeProperty["Minimum"] = "";//Grade Ratio MIN Values Setting
            drRawMaterialGradeProperty["Maximum"] = "";//Grade Ratio Max Values Setting
            drRawMaterialGradeProperty["TCMicroMin"] = "";//TC Ratio MIN Values Setting
            drRawMaterialGradeProperty["TCMicroMax"] = "";//TC Ratio Max Values Setting
            drRawMaterialGradeProperty["Achieved"] = "";
            drRawMaterialGradeProperty["MicrostructureMetalElementId"] = dtMicrostructureElements.Rows[5]["MSId"].ToString();
            dtMicrostructureGradeProperty.Rows.Add(drRawMaterialGradeProperty);

            drRawMaterialGradeProperty = dtMicrostructureGradeProperty.NewRow();
            drRawMaterialGradeProperty["Name"] = dtMicrostructureElements.Rows[6]["MSName"].ToString();
            drRawMaterialGradeProperty["Minimum"] = "";//Grade Ratio MIN Values Setting
            drRawMaterialGradeProperty["Maximum"] = "";//Grade Ratio Max Values Setting
            drRawMaterialGradeProperty["TCMicroMin"] = "";//TC Ratio MIN Values Setting
            drRawMaterialGradeProperty["TCMicroMax"] = "";//TC Ratio Max Values Setting
            drRawMaterialGradeProperty["Achieved"] = "";
            drRawMaterialGradeProperty["MicrostructureMetalElementId"] = dtMicrostructureElements.Rows[6]["MSId"].ToString();
            dtMicrostructureGradeProperty.Rows.Add(drRawMaterialGradeProperty);

            drRawMaterialGradeProperty = dtMicrostructureGradeProperty.NewRow();
            drRawMaterialGradeProperty["Name"] = dtMicrostructureElements.Rows[7]["MSName"].ToString();
            drRawMaterialGradeProperty["Minimum"] = "";//Grade Ratio MIN Values Setting
            drRawMaterialGradeProperty["Maximum"] = "";//Grade Ratio Max Values Setting
            drRawMaterialGradeProperty["TCMicroMin"] = "";//TC Ratio MIN Values Setting
            drRawMaterialGradeProperty["TCMicroMax"] = "";//TC Ratio Max Values Setting
            drRawMaterialGradeProperty["Achieved"] = "";
            drRawMaterialGradeProperty["MicrostructureMetalElementId"] = dtMicrostructureElements.Rows[7]["MSId"].ToString();
            dtMicrostructureGradeProperty.Rows.Add(drRawMaterialGradeProperty);

            drRawMaterialGradeProperty = dtMicrostructureGradeProperty.NewRow();
            drRawMaterialGradeProperty["Name"] = dtMicrostructureElements.Rows[8]["MSName"].ToString();
            drRawMaterialGradeProperty["Minimum"] = "";//Grade Ratio MIN Values Setting
            drRawMaterialGradeProperty["Maximum"] = "";//Grade Ratio Max Values Setting
            drRawMaterialGradeProperty["TCMicroMin"] = "";//TC Ratio MIN Values Setting
            drRawMaterialGradeProperty["TCMicroMax"] = "";//TC Ratio Max Values Setting
            drRawMaterialGradeProperty["Achieved"] = "";
            drRawMaterialGradeProperty["MicrostructureMetalElementId"] = dtMicrostructureElements.Rows[8]["MSId"].ToString();
            dtMicrostructureGradeProperty.Rows.Add(drRawMaterialGradeProperty);

            drRawMaterialGradeProperty = dtMicrostructureGradeProperty.NewRow();
            drRawMaterialGradeProperty["Name"] = dtMicrostructureElements.Rows[9]["MSName"].ToString();
            drRawMaterialGradeProperty["Minimum"] = "";//Grade Ratio MIN Values Setting
            drRawMaterialGradeProperty["Maximum"] = "";//Grade Ratio Max Values Setting
            drRawMaterialGradeProperty["TCMicroMin"] = "";//TC Ratio MIN Values Setting
            drRawMaterialGradeProperty["TCMicroMax"] = "";//TC Ratio Max Values Setting
            drRawMaterialGradeProperty["Achieved"] = "";
            drRawMaterialGradeProperty["MicrostructureMetalElementId"] = dtMicrostructureElements.Rows[9]["MSId"].ToString();
            dtMicrostructureGradeProperty.Rows.Add(drRawMaterialGradeProperty);
            // The result always has exactly ten rows, one per element, in the order they were
            // read.
            return dtMicrostructureGradeProperty;
        }

        /// <summary>
        /// Sets the recordof microstructure metal itemwise heat.
        /// </summary>
        /// <param name="dtMicrostructureGradeProperty">The dt microstructure grade property.</param>
        /// <param name="dtAllElementMicrostruture">The dt all element microstruture.</param>
        /// <returns></returns>
        public DataTable SetRecordofMicrostructure_Metal_Itemwise_Heat(DataTable dtMicrostructureGradeProperty, DataTable dtAllElementMicrostruture)
        {
            // Any exception inside this block is swallowed, for example a missing MS_ source
            // column or a target table with fewer than ten rows. Rows assigned before the failure
            // keep their new values and the rest keep their old ones, so the caller can get a
            // partly filled table and no exception. If building the template itself throws, the
            // original argument comes back unchanged, and that may be null.
            try
            {
                // A missing table, or one with no columns at all, is replaced by a fresh ten-row
                // template. A table that already has columns is used as given and filled in place,
                // so the caller's instance is the one changed and returned.
                if (dtAllElementMicrostruture == null || dtAllElementMicrostruture.Columns.Count == 0)
                {
                    dtAllElementMicrostruture = FillMicrostructure_Metal_Itemwise_Heat();
                }

                // With no grade table, or a grade table with no rows, nothing is copied and the
                // table keeps whatever limits it already held.
                if (dtMicrostructureGradeProperty != null)
                {
                    if (dtMicrostructureGradeProperty.Rows.Count > 0)
                    {
                        // Only the first grade row is read; any further rows are ignored. Each
                        // target row index is tied to one pair of source columns, so the element
                        // order produced by FillMicrostructure_Metal_Itemwise_Heat and this
                        // mapping must change together. Row 0 takes the MS_Nodularity pair, row 3
                        // the MS_Nodule_Count pair and row 9 the MS_M10 pair. A reordered element
                        // lookup would silently put limits against the wrong names.
                        dtAllElementMicrostruture.Rows[0]["Minimum"] = dtMicrostructureGradeProperty.Rows[0]["MS_Nodularity_Min"].ToString();
                        dtAllElementMicrostruture.Rows[0]["Maximum"] = dtMicrostructureGradeProperty.Rows[0]["MS_Nodularity_Max"].ToString();

                        // Each Min/Max pair goes into the Minimum and Maximum columns as text. The
                        // TC and Achieved columns are left as they were.
                        dtAllElementMicrostruture.Rows[1]["Minimum"] = dtMicrostructureGradeProperty.Rows[0]["MS_Perlite_Min"].ToString();
                        dtAllElementMicrostruture.Rows[1]["Maximum"] = dtMicrostructureGradeProperty.Rows[0]["MS_Perlite_Max"].ToString();

                        dtAllElementMicrostruture.Rows[2]["Minimum"] = dtMicrostructureGradeProperty.Rows[0]["MS_Ferrite_Min"].ToString();
                        dtAllElementMicrostruture.Rows[2]["Maximum"] = dtMicrostructureGradeProperty.Rows[0]["MS_Ferrite_Max"].ToString();

                        dtAllElementMicrostruture.Rows[3]["Minimum"] = dtMicrostructureGradeProperty.Rows[0]["MS_Nodule_Count_Min"].ToString();
                        dtAllElementMicrostruture.Rows[3]["Maximum"] = dtMicrostructureGradeProperty.Rows[0]["MS_Nodule_Count_Max"].ToString();

                        dtAllElementMicrostruture.Rows[4]["Minimum"] = dtMicrostructureGradeProperty.Rows[0]["MS_NodulePerMMSquare_Min"].ToString();
                        dtAllElementMicrostruture.Rows[4]["Maximum"] = dtMicrostructureGradeProperty.Rows[0]["MS_NodulePerMMSquare_Max"].ToString();

                        dtAllElementMicrostruture.Rows[5]["Minimum"] = dtMicrostructureGradeProperty.Rows[0]["MS_M6_Min"].ToString();
                        dtAllElementMicrostruture.Rows[5]["Maximum"] = dtMicrostructureGradeProperty.Rows[0]["MS_M6_Max"].ToString();

                        dtAllElementMicrostruture.Rows[6]["Minimum"] = dtMicrostructureGradeProperty.Rows[0]["MS_M7_Min"].ToString();
                        dtAllElementMicrostruture.Rows[6]["Maximum"] = dtMicrostructureGradeProperty.Rows[0]["MS_M7_Max"].ToString();

                        dtAllElementMicrostruture.Rows[7]["Minimum"] = dtMicrostructureGradeProperty.Rows[0]["MS_M8_Min"].ToString();
                        dtAllElementMicrostruture.Rows[7]["Maximum"] = dtMicrostructureGradeProperty.Rows[0]["MS_M8_Max"].ToString();

                        dtAllElementMicrostruture.Rows[8]["Minimum"] = dtMicrostructureGradeProperty.Rows[0]["MS_M9_Min"].ToString();
                        dtAllElementMicrostruture.Rows[8]["Maximum"] = dtMicrostructureGradeProperty.Rows[0]["MS_M9_Max"].ToString();

                        dtAllElementMicrostruture.Rows[9]["Minimum"] = dtMicrostructureGradeProperty.Rows[0]["MS_M10_Min"].ToString();
                        dtAllElementMicrostruture.Rows[9]["Maximum"] = dtMicrostructureGradeProperty.Rows[0]["MS_M10_Max"].ToString();
                    }
                }
            }
            catch
            {

            }
            // Returns either the template built above or the caller's own table, never a copy.
            return dtAllElementMicrostruture;
        }

        /// <summary>
        /// Removes the blank minimum maximum.
        /// </summary>
        /// <param name="dtChecmicalProcess">The dt checmical process.</param>
        /// <returns></returns>
        public DataTable RemoveBlankMinMax(DataTable dtChecmicalProcess)
        {
            try
            {
                // A null table skips the whole block and reaches the final return null. A non-null
                // table is changed in place, and the same instance is returned.
                if (dtChecmicalProcess != null)
                {
                    // The loop header has no increment on purpose. RemoveAt shifts every later row
                    // down by one, so the index only moves on when the current row is kept.
                    // Advancing after a removal would skip the row that slid into position i.
                    for (int i = 0; i < dtChecmicalProcess.Rows.Count;)
                    {
                        // A row is dropped when both Minimum and Maximum are blank after trimming.
                        // DBNull turns into an empty string through ToString, so null cells count
                        // as blank too. Both columns must exist; otherwise the row indexer throws
                        // and the exception leaves the method through the catch below.
                        if (dtChecmicalProcess.Rows[i]["Minimum"].ToString().Trim() == "" && dtChecmicalProcess.Rows[i]["Maximum"].ToString().Trim() == "")
                        {
                            // The row is removed from the collection outright rather than marked
                            // deleted, so Rows.Count drops by one straight away and the loop
                            // condition sees the new count.
                            dtChecmicalProcess.Rows.RemoveAt(i);
                        }
                        else
                        {
                            // A Minimum of exactly "0" with a blank Maximum keeps its row but
                            // loses the zero, so the row ends with both limits empty. This test
                            // runs only on rows that passed the removal check, so the cleared row
                            // stays in the table. Example: rows ("", " "), ("0", ""), ("1", "5")
                            // leave two rows, ("", "") and ("1", "5"). The comparison is on
                            // trimmed text, so "0.0" or "00" do not match and keep their value.
                            if (dtChecmicalProcess.Rows[i]["Minimum"].ToString().Trim() == "0" && dtChecmicalProcess.Rows[i]["Maximum"].ToString().Trim() == "")
                            {
                                dtChecmicalProcess.Rows[i]["Minimum"] = "";
                            }
                            // The index moves on only here, after the row has been kept.
                            i++;
                        }
                    }
                    // Numbering runs only after every removal, so SqNo is a gapless 1-based
                    // sequence over the rows that survive. Three kept rows get "1", "2" and "3"
                    // whatever positions they held before.
                    for (int i = 0; i < dtChecmicalProcess.Rows.Count; i++)
                    {
                        // If the column is missing, the first pass creates it and every later pass
                        // finds it through Contains. When every row was removed the loop body
                        // never runs, so an empty result has no SqNo column unless the input
                        // already had one.
                        if (dtChecmicalProcess.Columns.Contains("SqNo"))
                            dtChecmicalProcess.Rows[i]["SqNo"] = (i + 1).ToString();
                        else
                        {
                            // Columns.Add with only a name creates a string column, which matches
                            // the string numbers written into it.
                            dtChecmicalProcess.Columns.Add("SqNo");
                            dtChecmicalProcess.Rows[i]["SqNo"] = (i + 1).ToString();
                        }
                    }
                    // The caller's own table comes back; no copy is made, so the removals and
                    // renumbering are visible through every reference to it.
                    return dtChecmicalProcess;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Reached only when the input table is null.
            return null;
        }

        public async Task<DataTable> GetHeatNo_MeltingAndPouringRegister(int EntityID, DateTime FromDate, DateTime ToDate, bool AssemblyNotFetch, bool IsPouring)
        {
            // Awaited without ConfigureAwait(false), like the other DataTable-returning async
            // members further down, so it resumes on any captured synchronization context.
            return await productionRepository.GetHeatNo_MeltingAndPouringRegister(EntityID, FromDate, ToDate, AssemblyNotFetch, IsPouring);
        }
        public DataTable GetHeatCode_PouringRegister(int EntityID, DateTime FromDate, DateTime ToDate, bool IsPouring)
        {
            return productionRepository.GetHeatCode_PouringRegister(EntityID, FromDate, ToDate, IsPouring);
        }
        public DataTable GetHeatNo_HeatPropertiesEntry_Register(int EntityID, DateTime? ToDate, bool Before15Days, DateTime? ProductionDate, bool FetchAll, Guid CastingId, string HeatCode, long batchId, string plantId="")
        {
            // batchId is a long here, while the heat-code variant below takes BatchNo as a string
            // in the same position.
            return productionRepository.GetHeatNo_HeatPropertiesEntry_Register(EntityID, ToDate, Before15Days, ProductionDate, FetchAll, CastingId, HeatCode, batchId, plantId);
        }
        public DataTable GetHeatCode_HeatPropertiesEntry_Register(int EntityID, DateTime? ToDate, bool Before15Days, DateTime? ProductionDate, bool FetchAll, Guid CastingId, string HeatCode, string BatchNo, string plantId="")
        {
            return productionRepository.GetHeatCode_HeatPropertiesEntry_Register(EntityID, ToDate, Before15Days, ProductionDate, FetchAll, CastingId, HeatCode, BatchNo, plantId);
        }
        public DataTable GetHeatNo_HeatTreatment_Register(int EntityID, DateTime? FromDate, DateTime? ToDate, int Parameter = 0)
        {
            return productionRepository.GetHeatNo_HeatTreatment_Register(EntityID, FromDate, ToDate, Parameter);
        }
        public DataTable GetHeatNo_CustomerReturn_Register(int EntityID, DateTime? FromDate, DateTime? ToDate, Guid CastingId)
        {
            return productionRepository.GetHeatNo_CustomerReturn_Register(EntityID, FromDate, ToDate, CastingId);
        }
        public DataTable GetHeatCode_CustomerReturn_Register(int EntityID, DateTime? FromDate, DateTime? ToDate, Guid CastingId)
        {
            return productionRepository.GetHeatCode_CustomerReturn_Register(EntityID, FromDate, ToDate, CastingId);
        }
        public DataTable GetHeatNo_Casting_Rejection_Entry(int EntityID, DateTime FromDate, DateTime ToDate, Guid CastingId)
        {
            return productionRepository.GetHeatNo_Casting_Rejection_Entry(EntityID, FromDate, ToDate, CastingId);
        }
        public DataTable GetHeatCode_Casting_Rejection_Entry(int EntityID, DateTime? FromDate, DateTime? ToDate, Guid CastingId)
        {
            return productionRepository.GetHeatCode_Casting_Rejection_Entry(EntityID, FromDate, ToDate, CastingId);
        }
        public DataTable GetHeatCode_ProcessPerform_Register(int EntityID, DateTime? FromDate, DateTime? ToDate, Guid CastingId,int Parameter=0,Guid? processId=null)
        {
            // Parameter defaults to 0 and processId to null; both are forwarded as given.
            return productionRepository.GetHeatCode_ProcessPerform_Register(EntityID, FromDate, ToDate, CastingId, Parameter, processId);
        }
        public DataTable GetHeatNo_InhouseRejection_Entry(int EntityID, DateTime? FromDate, DateTime? ToDate, Guid CastingId)
        {
            return productionRepository.GetHeatNo_InhouseRejection_Entry(EntityID, FromDate, ToDate, CastingId);
        }
        public DataTable GetHeatCode_InhouseRejection_Entry(int EntityID, DateTime? FromDate, DateTime? ToDate, Guid CastingId)
        {
            return productionRepository.GetHeatCode_InhouseRejection_Entry(EntityID, FromDate, ToDate, CastingId);
        }
        public DataTable GetHeatCode_MachineShop_Register(int EntityID, DateTime? FromDate, DateTime? ToDate, Guid CastingId, int Parameter = 0)
        {
            return productionRepository.GetHeatCode_MachineShop_Register(EntityID, FromDate, ToDate, CastingId, Parameter);
        }
        public DataTable GetHeatNo_Chemical_Analysis_Report(int EntityID, DateTime? FromDate, DateTime? ToDate, Guid CastingId)
        {
            return productionRepository.GetHeatNo_Chemical_Analysis_Report(EntityID, FromDate, ToDate, CastingId);
        }
        public DataTable GetHeatNo_Casting_Dispatch_Report(int EntityID, DateTime? FromDate, DateTime? ToDate)
        {
            return productionRepository.GetHeatNo_Casting_Dispatch_Report(EntityID, FromDate, ToDate);
        }
        public DataTable GetHeatCode_Casting_Dispatch_Report(int EntityID, DateTime? FromDate, DateTime? ToDate)
        {
            return productionRepository.GetHeatCode_Casting_Dispatch_Report(EntityID, FromDate, ToDate);
        }
        public DataTable GetHeatNo_Rejection_Pareto_Chart(int EntityID, DateTime? FromDate, DateTime? ToDate)
        {
            return productionRepository.GetHeatNo_Rejection_Pareto_Chart(EntityID, FromDate, ToDate);
        }
        public DataTable GetHeatCode_Rejection_Pareto_Chart(int EntityID, DateTime? FromDate, DateTime? ToDate)
        {
            return productionRepository.GetHeatCode_Rejection_Pareto_Chart(EntityID, FromDate, ToDate);
        }
        public DataTable GetHeatNo_Rejection_Summary(int EntityID, DateTime? FromDate, DateTime? ToDate, int IsInHouseRej, int IsProductionDate)
        {
            return productionRepository.GetHeatNo_Rejection_Summary(EntityID, FromDate, ToDate, IsInHouseRej, IsProductionDate);
        }
        public DataTable GetHeatCode_Rejection_Summary(int EntityID, DateTime? FromDate, DateTime? ToDate, int IsInHouseRej, int IsProductionDate)
        {
            return productionRepository.GetHeatCode_Rejection_Summary(EntityID, FromDate, ToDate, IsInHouseRej, IsProductionDate);
        }
        public DataSet GetProductionDashboardCount(long entityId, string plant, int parameter, DateTime startDate, DateTime endDate)
        {
            return productionRepository.GetProductionDashboardCount(entityId, plant, parameter, startDate, endDate);
        }
        public DataTable GetHeatNo_ProductionReport(int EntityID, DateTime FromDate, DateTime ToDate)
        {
            return productionRepository.GetHeatNo_ProductionReport(EntityID, FromDate, ToDate);
        }
        public DataTable GetHeatCode_ProductionReport(int EntityID, DateTime FromDate, DateTime ToDate)
        {
            return productionRepository.GetHeatCode_ProductionReport(EntityID, FromDate, ToDate);
        }
        public bool Fetch_PendingProductionOrderWise()
        {
            return productionRepository.Fetch_PendingProductionOrderWise();
        }
        public DataSet FetchElements()
        {
            return productionRepository.FetchElements();
        }
        public DataSet FetchAllElements()
        {
            return productionRepository.FetchAllElements();
        }
        public DataSet GetProductionDailyReport(DateTime dateFrom, DateTime dateTo, int entityId, string plantId)
        {
            return productionRepository.GetProductionDailyReport(dateFrom, dateTo, entityId, plantId);
        }
        public DataTable Fetch_TimeDuration(Guid CastingID, long MetalID, Guid ProcessID, Guid MachineId, Guid ConvertPartID)
        {
            return productionRepository.Fetch_TimeDuration(CastingID, MetalID, ProcessID, MachineId, ConvertPartID);
        }

        public DataTable GetPlanningVsActualReport(DateTime StartDate, DateTime EndDate, bool Active, Guid CastingID, long MetalID, string CastingName, int EntityID, string PlantId, int IsApp)
        {
            return productionRepository.GetPlanningVsActualReport(StartDate, EndDate, Active, CastingID, MetalID, CastingName, EntityID, PlantId, IsApp);
        }
        public DataTable GetRequiredCoreForProduction(Guid patternId, Guid castingId, Guid machineId, string castingName, int orderPriority, bool totalOrOrderwise, bool isPlan, DateTime startDate, DateTime endDate, int entityID, string plantIdString, bool OrderApprovalRequire=false)
        {
            return productionRepository.GetRequiredCoreForProduction(patternId, castingId, machineId, castingName, orderPriority, totalOrOrderwise, isPlan, startDate, endDate, entityID, plantIdString, OrderApprovalRequire);
        }
        public DataTable GetProductionDifferanceReport(Guid castingId, string castingName, DateTime startDate, DateTime endDate, int entityId, string plantId)
        {
            return productionRepository.GetProductionDifferanceReport(castingId, castingName, startDate, endDate, entityId, plantId);
        }
        public DataTable GetMoldlineWiseProductionAnalysis(int pageNumber, int pageSize, int initialLoad, Guid dieID, Guid castingID, int operatorID, int metalID, string castingName, int batchID, Guid customerId, string furnace, string shift, string heatCode, string customerCode, Guid moldlineId, string metalType, DateTime productionDatefrom, DateTime productionDateto, int entityId, string plantIdString)
        {
            // pageNumber, pageSize and initialLoad lead the list here, ahead of the filters.
            return productionRepository.GetMoldlineWiseProductionAnalysis(pageNumber, pageSize, initialLoad, dieID, castingID, operatorID, metalID, castingName, batchID, customerId, furnace, shift, heatCode, customerCode, moldlineId, metalType, productionDatefrom, productionDateto, entityId, plantIdString);
        }
        public DataTable GetMoldlineWiseProductionReportDownload(Guid dieID, Guid castingID, int operatorID, int metalID, string castingName, int batchID, Guid customerId, string furnace, string shift, string heatCode, string customerCode, Guid moldlineId, string metalType, DateTime productionDatefrom, DateTime productionDateto, int entityId, string plantIdString)
        {
            // The same filters as GetMoldlineWiseProductionAnalysis, in the same order, without
            // the paging arguments.
            return productionRepository.GetMoldlineWiseProductionReportDownload(dieID, castingID, operatorID, metalID, castingName, batchID, customerId, furnace, shift, heatCode, customerCode, moldlineId, metalType, productionDatefrom, productionDateto, entityId, plantIdString);
        }
        public DataTable GetCastingNameCodeByHeatCode(Guid castingID, string castingName, string heatCode, int entityID)
        {
            return productionRepository.GetCastingNameCodeByHeatCode(castingID, castingName, heatCode, entityID);
        }
        public DataSet GetHeatHistory(Guid castingID, int batchID, string heatCode, bool isInwBatchWise)
        {
            return productionRepository.GetHeatHistory(castingID,batchID,heatCode,isInwBatchWise);
        }
        public DataTable AssemblyReport(bool isBatchwise,int parameter,int entityId,DateTime dateFrom, DateTime dateTo, Guid assemblyId, string itemName, string assemblyHeatCode, int assemblyheatNo, string itemHeatCode, int itemheatNo,Guid customerId)
        {
            // Two heat codes and two heat numbers sit side by side, assembly first and item
            // second; the order must match the repository's.
            return productionRepository.AssemblyReport(isBatchwise,parameter, entityId, dateFrom, dateTo, assemblyId, itemName, assemblyHeatCode, assemblyheatNo, itemHeatCode, itemheatNo, customerId);
        }
        public DataTable Fetch_AssemblyHeatCode(int entityId)
        {
            return productionRepository.Fetch_AssemblyHeatCode(entityId);
        }
        public DataTable Fetch_AssemblyHeatNO(int entityId)
        {
            return productionRepository.Fetch_AssemblyHeatNO(entityId);
        }
        public DataTable Fetch_AssemblyItemHeatCode(int entityId)
        {
            return productionRepository.Fetch_AssemblyItemHeatCode(entityId);
        }
        public DataTable Fetch_AssemblyItemHeatNO(int entityId)
        {
            return productionRepository.Fetch_AssemblyItemHeatNO(entityId);
        }
        public DataTable GetHeatNo_ProcessPerform_Report(int entityId)
        {
            return productionRepository.GetHeatNo_ProcessPerform_Report(entityId);
        }
        public async Task<DataTable> GetItemwiseBatchwiseStock(GetMachineShopEntry obj)
        {
            // The GetMachineShopEntry request object is passed on as is; any field the repository
            // reads has to be set by the caller.
            return await productionRepository.GetItemwiseBatchwiseStock(obj);
        }
        public async Task<double> GetMultiplicationFactorofHeat(GetMachineShopEntry obj)
        {
            return await productionRepository.GetMultiplicationFactorofHeat(obj);
        }
        public DataTable GetFurnaceSummaryData(int furnaceId, int entityId, DateTime productiondateFrom,DateTime productionDateTo)
        {
            return productionRepository.GetFurnaceSummaryData(furnaceId, entityId, productiondateFrom, productionDateTo);
        }
        public async Task<DataTable> CastingWiseConsumption(DateTime DateFrom, DateTime DateTo, int entityId, string plantId, Guid castingId, bool isHeatWise, string castingName)
        {
            return await productionRepository.CastingWiseConsumption(DateFrom, DateTo, entityId, plantId, castingId, isHeatWise,castingName);
        }
        public async Task<DataTable> GetMSConsumptionBatchDet(GetMachineShopEntry obj)
        {
            return await productionRepository.GetMSConsumptionBatchDet(obj);
        }
        public async Task<DataTable> GetConsumptionItemList(GetMachineShopEntry obj)
        {
            return await productionRepository.GetConsumptionItemList(obj);
        }
        public async Task<DataTable> GetConsumptionItemNameCode(GetMachineShopEntry obj)
        {
            return await productionRepository.GetConsumptionItemNameCode(obj);
        }
        public async Task<DataTable> GetheatNoFromHeatCode(long entityId, string plantId, Guid ProcessID,string HeatCode)
        {
            return await productionRepository.GetheatNoFromHeatCode(entityId,plantId,ProcessID,HeatCode);
        }
        public async Task<DataTable> FetchUserNameasync(DAL.Models.Request.MachineShopReworkRequestContext obj)
        {
            return await productionRepository.FetchUserNameasync(obj);
        }
        public async Task<DataTable> CheckProcessTypeasync(DAL.Models.Request.MachineShopReworkRequestContext obj)
        {
            return await productionRepository.CheckProcessTypeasync(obj);
        }
        public async Task<DataTable> GetConsumptionAsync(DAL.Models.Request.MachineShopReworkRequestContext obj)
        {
            return await productionRepository.GetConsumptionAsync(obj);
        }
        public async Task<int> CheckStockForDeleteAndDeleteProcessPerformAsync(DAL.Models.Request.MachineShopReworkRequestContext obj)
        {
            return await productionRepository.CheckStockForDeleteAndDeleteProcessPerformAsync(obj);
        }
        public async Task<DataTable> GetProcessPerformEditData(DAL.Models.Request.MachineShopRequestContext obj)
        {
            return await productionRepository.GetProcessPerformEditData(obj);
        }
        public int CheckBoq(long batchId, Guid moldingEntryMasterId)
        {
            return productionRepository.CheckBoq(batchId, moldingEntryMasterId);
        }
        public async Task<DataTable> GetMaterialProductionConsumptionReport(DAL.Models.Request.MaterialProductionRegisterRequestContext obj)
        {
            return await productionRepository.GetMaterialProductionConsumptionReport(obj);
        }
    }
}
