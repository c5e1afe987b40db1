using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Threading.Tasks;
using DAL.Models;
using DAL.Entities;
using System.Linq;

namespace DAL
{
	#region Casting

	#region CastingDataProvider

	/// <summary>
	/// <c>CastingDataProvider</c> class provides data source to perform various <b>Database Operations</b>.
	/// </summary>
	///
	/// <remarks>
	/// You can not manually create an instance of this class.
	/// </remarks>
	///
	/// <seealso cref="CastingRepository"/>
	public sealed class CastingDataProvider : BaseDataProvider
    {
		/// <summary>
		/// Set only in the constructor and not reassigned anywhere in this class. Every public
		/// member forwards to it, so the provider keeps no state of its own.
		/// </summary>
		private CastingRepository castingRepository;

		/// <summary>
		/// Initializes a new instance of the <see cref="CastingDataProvider"/> class.
		/// </summary>
		/// <param name="castingRepository">An instance of <see cref="CastingRepository"/></param>
		internal CastingDataProvider(CastingRepository castingRepository)
		{
			// The repository is stored without a null check. A null argument does not fail here.
			// It fails with NullReferenceException on the first method call instead. Because the
			// constructor is internal, only code that can see this assembly's internal members can
			// create the provider.
			this.castingRepository = castingRepository;
		}
		/// <summary>
		/// The following function retrieves List of Casting Name By Entity Id
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingName(CastingRequestContext castingRequestContext, int viewPartNo = 0, int isForging = 0, int IsAllLoad = 1)
		{
			// Optional parameter defaults are compiled into each call site. Changing the defaults
			// of viewPartNo, isForging or IsAllLoad here only reaches callers once they are
			// rebuilt. This method defaults viewPartNo to 0, while GetCastingCodeFromCastingName
			// and GetCastingCodeOfCore default it to 1.
			return castingRepository.GetCastingName(castingRequestContext, viewPartNo, isForging, IsAllLoad);
		}

		/// <summary>
		/// The following function retrieves Async List Of Casting Name By Entity Id
		/// </summary>
		/// <returns>IEnumerable&lt;T&gt;</returns>
		public async Task<IEnumerable<T>> GetCastingNameAsync<T>(CastingRequestContext castingRequestContext) where T : class
		{
			// The repository call is awaited, not returned as a task. Any exception it throws,
			// even before its first asynchronous step, therefore comes back through the returned
			// task instead of being thrown at the call. ConfigureAwait(false) lets the
			// continuation run without the caller's synchronization context. The result itself is
			// returned unchanged.
			return await castingRepository.GetCastingNameAsync<T>(castingRequestContext).ConfigureAwait(false);
		}

		/// <summary>
		/// The following function retrieves Casting Details from CastingId.
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingDetail(int EntityId, Guid CastingId, int MetalId)
		{
			// The provider method is named GetCastingDetail, but it forwards to the repository's
			// GetCastingWithPatternDetail. A rename on either side must keep this link. The order
			// is EntityId, CastingId, MetalId.
			return castingRepository.GetCastingWithPatternDetail(EntityId, CastingId, MetalId);
		}

		/// <summary>
		/// The following function retrieves List of Casting Code By Entity Id
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingCode(CastingRequestContext castingRequestContext, int viewPartNo = 0)
		{
			// viewPartNo defaults to 0 here but to 1 in GetCastingCodeFromCastingName. Callers
			// that rely on the default get different values from the two methods.
			return castingRepository.GetCastingCode(castingRequestContext, viewPartNo);
		}

		/// <summary>
		/// The following function retrieves Async Casting Name And Casting Code By Entity Id. 
		/// </summary>
		/// <returns>IEnumerable&lt;T&gt;</returns>
		public async Task<IEnumerable<T>> GetCastingNameCastingCodeAsync<T>(CastingRequestContext castingRequestContext) where T : class
		{
			return await castingRepository.GetCastingNameCastingCodeAsync<T>(castingRequestContext).ConfigureAwait(false);
		}

		/// <summary> 
		/// The following function retrieves List of Casting Code By Entity Id
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingCodeFromCastingName(CastingRequestContext castingRequestContext, int viewPartNo = 1)
		{
			return castingRepository.GetCastingCodeFromCastingName(castingRequestContext, viewPartNo);
		}

		/// <summary>
		/// The following function retrieves Async List of Casting Code By Entity Id
		/// </summary>
		/// <returns>IEnumerable&lt;T&gt;</returns>
		public async Task<IEnumerable<T>> GetCastingCodeFromCastingNameAsync<T>(CastingRequestContext castingRequestContext, int viewPartNo = 1) where T : class
		{
			// This await has no ConfigureAwait(false), and neither do those in
			// GetCastingDetailsWithPartsAsync and GetCastingCodeAccordingtoMachineRouteCard. Their
			// continuations resume on the caller's captured context when there is one. The
			// viewPartNo default of 1 matches the synchronous overload.
			return await castingRepository.GetCastingCodeFromCastingNameAsync<T>(castingRequestContext,viewPartNo);
		}

		/// <summary>
		/// The following function retrieves Casting Details By Entity Id
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingDetailsWithParts(CastingRequestContext castingRequestContext)
		{
			return castingRepository.GetCastingDetailsWithParts(castingRequestContext);
		}

		/// <summary>
		/// The following function retrieves Async Casting Details By Entity Id
		/// </summary>
		/// <returns>IEnumerable&lt;T&gt;</returns>
		public async Task<IEnumerable<T>> GetCastingDetailsWithPartsAsync<T>(CastingRequestContext castingRequestContext) where T : class
		{
			return await castingRepository.GetCastingDetailsWithPartsAsync<T>(castingRequestContext);
		}
		/// <summary>
		/// The following function retrieves Casting Rate history From CastingId.
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingRateHistory(Guid castingId, string castingName, Guid customerId, int metalId, int entityId, string plantId, DateTime fromDate, DateTime toDate)
		{
			// castingId and customerId are both Guid, and fromDate and toDate are both DateTime.
			// The compiler does not catch a swap within either pair, so the repository receives
			// them in exactly this order.
			return castingRepository.GetCastingRateHistory(castingId, castingName, customerId, metalId, entityId, plantId, fromDate, toDate);
		}
		/// <summary>
		/// The following function retrieves Casting Sub Rates history From CastingId.
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingRateHistorySub(Guid castingId, Guid customerId, int metalId, DateTime fromDate, DateTime toDate)
		{
			return castingRepository.GetCastingRateHistorySub(castingId, customerId, metalId, fromDate, toDate);
		}
		/// <summary>
		/// The following function retrieves Casting Rate history From CastingId.
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingRateHistoryViewReport(Guid castingId, string castingName, Guid customerId, int metalId, bool showHistory, int entityId, string plantId, 
			DateTime fromDate, DateTime toDate)
		{
			// Same order as GetCastingRateHistory, with showHistory placed after metalId.
			return castingRepository.GetCastingRateHistoryViewReport(castingId, castingName, customerId, metalId, showHistory, entityId, plantId, fromDate, toDate);
		}
		/// <summary> 
		/// The following function retrieves List of Casting Code Of Core By Entity Id
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingCodeOfCore(CastingRequestContext castingRequestContext, int viewPartNo = 1)
		{
			return castingRepository.GetCastingCodeOfCore(castingRequestContext, viewPartNo);
		}
		/// <summary>
		/// The following function retrieves Casting From Supplier Id.
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingFromSupplierId(Guid supplierId, int entityId, string plantId)
		{
			return castingRepository.GetCastingFromSupplierId(supplierId, entityId, plantId);
		}

		/// <summary>
		/// The following function retrieves ProcessWisePendingCastingStock.
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetProcessWisePendingCastingStock(int parameter,string plantId)
		{
			return castingRepository.GetProcessWisePendingCastingStock(parameter, plantId);
		}
		/// <summary>
		/// The following function retrieves Casting Gst Details.
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingGstDetails(Guid castingId, Guid customerid=new Guid())
		{
			// When the caller leaves out customerid, it defaults to new Guid(), which equals
			// Guid.Empty. That value is forwarded unchanged, and this provider gives it no meaning
			// of its own.
			return castingRepository.GetCastingGstDetails(castingId,customerid);
		}
		/// <summary>
		/// The following function retrieves Casting Details From CastingId.
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingDetailsFromCastingId(Guid castingId,int entityId)
		{
			return castingRepository.GetCastingDetailsFromCastingId(castingId,entityId);
		}
		/// <summary>
		/// The following function retrieves Casting Weight.
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingWeight(Guid castingId, int metalId, int condOfsupply)
		{
			return castingRepository.GetCastingWeight(castingId, metalId, condOfsupply);
		}

		/// <summary>
		/// The following function retrieves Casting Rate.
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingRate(Guid customerId, Guid castingId, int metalId, int condOfSupply)
		{
			return castingRepository.GetCastingRate(customerId,castingId, metalId, condOfSupply);
		}

		/// <summary>
		/// The following function CheckPartAndReturnPart.
		/// </summary>
		/// <returns>Guid</returns>
		public Guid CheckPartAndReturnPart(Guid castingId)
		{
			return castingRepository.CheckPartAndReturnPart(castingId);
		}

		/// <summary>
		/// The following function retrieves Casting Stock Break Up.
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetStockBreakUp(Guid castingId, int EntityId, string Plant)
		{
			return castingRepository.GetStockBreakUp(castingId, EntityId, Plant);
		}

		/// <summary>
		/// The following function retrieves Inhouse Casting Stock.
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetInhouseCastingStock(Guid castingId)
		{
			return castingRepository.GetInhouseCastingStock(castingId);
		}

		/// <summary>
		/// The following function retrieves Casting Wise Grade Property.
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingWiseGradeProperty(CastingRequestContext castingRequestContext)
		{
			return castingRepository.GetCastingWiseGradeProperty(castingRequestContext);
		}

		/// <summary>
		/// The following function retrieves List Of Casting Code Rejection
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingCodeOfRejection(bool isFromRegister, int entityId, string plantId)
        {
			return castingRepository.GetCastingCodeOfRejection(isFromRegister,entityId, plantId);
		}

		/// <summary>
		/// The following function retrieves List Of Casting Name Rejection
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingNameOfRejection(bool isFromRegister, int entityId, string plantId)
        {
			return castingRepository.GetCastingNameOfRejection(isFromRegister,entityId, plantId);
		}

		/// <summary>
		/// The following function retrieves List Of Casting Name Code Dispatch Advice
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingNameCodeForDispatchAdvice(int entityId, string plantId)
        {
			return castingRepository.GetCastingNameCodeForDispatchAdvice(entityId,plantId);
		}

		#region GetCastingCodeForDispatch

		/// <summary>
		/// The following function retrieves List Of Casting Code Dispatch
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingCodeForDispatch(bool isExport, string pageName, int entityId, string plantId)
		{
			return castingRepository.GetCastingCodeForDispatch(isExport,pageName,entityId,plantId);
		}

		/// <summary>
		/// The following function retrieves List Of Casting Code Register
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingCodeForRegister(bool isExport, int entityId, string plantId)
		{
			return castingRepository.GetCastingCodeForRegister(isExport, entityId, plantId);
		}

		/// <summary>
		/// The following function retrieves List Of Casting Name Register
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingNameForRegister(bool isExport, int entityId, string plantId)
		{
			return castingRepository.GetCastingNameForRegister(isExport, entityId, plantId);
		}

		/// <summary>
		/// The following function retrieves List Of Casting Code Dispatch
		/// </summary>
		/// <returns>Async Method IEnumerable</returns>
		public async Task<IEnumerable<T>> GetCastingCodeForDispatchAsync<T>(bool isExport, string pageName, int entityId, string plantId) where T : class
		{
			// pageName is passed as a plain string. This provider does not check it against any
			// fixed set of values.
			return await castingRepository.GetCastingCodeForDispatchAsync<T>(isExport,pageName,entityId,plantId).ConfigureAwait(false);
		}
		#endregion

		#region GetCastingNameForDispatch
		/// <summary>
		/// The following function retrieves List Of Casting Name Dispatch
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetCastingNameForDispatch(bool isExport, string pageName, int entityId, string plantId)
		{
			return castingRepository.GetCastingNameForDispatch(isExport,pageName,entityId,plantId);
		}

		/// <summary>
		/// The following function retrieves List Of Casting Name Dispatch Async
		/// </summary>
		/// <returns>IEnumerable&lt;T&gt;</returns>
		public async Task<IEnumerable<T>> GetCastingNameForDispatchAsync<T>(bool isExport, string pageName, int entityId, string plantId) where T : class
		{
			return await castingRepository.GetCastingNameForDispatchAsync<T>(isExport,pageName,entityId,plantId).ConfigureAwait(false);
		}

		#endregion
		/// <summary>
		///  The following function retrieve Casting Wise Metal.
		/// </summary>
		/// <param name="castingId">castingId parameter is Guid</param>
		/// <returns>DataTable</returns>
		public DataTable GetCastingWiseMetal(Guid castingId)
		{
			return castingRepository.GetCastingWiseMetal(castingId);
		}
		/// <summary>
		///  The following function retrieve Casting Wise Metal Async.
		/// </summary>
		/// <returns>async Instance of IEnumerable&lt;T&gt;.</returns>
		public async Task<IEnumerable<T>> GetCastingWiseMetalAsync<T>(Guid castingId, long EntityID, string PlantID) where T : class
		{
			// The async variant needs EntityID and PlantID, which the synchronous
			// GetCastingWiseMetal does not take.
			return await castingRepository.GetCastingWiseMetalAsync<T>(castingId,EntityID,PlantID).ConfigureAwait(false);
		}

		/// <summary>
		///  The following function retrieve Get Casting Wise Weight.
		/// </summary>
		/// <param name="castingId">castingId parameter is Guid</param>
		/// <returns>DataTable</returns>
		public DataTable GetCastingWiseWeightDetail(Guid castingId, long metalId)
        {
			return castingRepository.GetCastingWiseWeightDetail(castingId, metalId);
		}
		/// <summary>
		///  The following function retrieve Get Casting Wise Weight Async
		/// </summary>
		/// <returns>Async Method IEnumerable&lt;T&gt;.</returns>
		public async Task<IEnumerable<T>> GetCastingWiseWeightDetailAsync<T>(Guid castingId, long metalId) where T : class
        {
			return await castingRepository.GetCastingWiseWeightDetailAsync<T>(castingId,metalId).ConfigureAwait(false);
		}
		/// <summary>
		///  This function represents Image of Part from Part.
		/// </summary>
		/// <param name="id">id parameter is Guid</param>
		/// <returns>DataTable</returns>
		public DataTable GetImages(Guid id)
		{
			return castingRepository.GetImages(id);
		}
		/// <summary>
		///  This async function represents Image of Part from Part.
		/// </summary>
		/// <param name="id">The Id is Guid.</param>
		/// <returns>Async Method IEnumerable&lt;T&gt;.</returns>
		public async Task<IEnumerable<T>> GetImagesAsync<T>(Guid id) where T : class
		{
			return await castingRepository.GetImagesAsync<T>(id).ConfigureAwait(false);
		}

		/// <summary>
		/// The following function retrieves List of Casting Name By CastingId
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable FatchCastingName(Guid castingId, long entityId, string plantId)
        {
			return castingRepository.FatchCastingName(castingId, entityId, plantId);
		}

		/// <summary>
		/// The following function retrieves Async List Of Casting Name By CastingId
		/// </summary>
		/// <returns>IEnumerable&lt;T&gt;</returns>
		public async Task<IEnumerable<T>> FatchCastingNameAsync<T>(Guid castingId, long entityId, string plantId) where T : class
        {
			return await castingRepository.FatchCastingNameAsync<T>(castingId,entityId,plantId).ConfigureAwait(false);
		}

		/// <summary>
		/// The following function retrieves List of Casting Code By CastingName
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable FatchCastingCode(string castingName, long entityId, string plantId)
        {
			return castingRepository.FatchCastingCode(castingName,entityId,plantId);
		}
		/// <summary>
		/// The following function retrieves Async List Of Casting Code By CastingName
		/// </summary>
		/// <returns>IEnumerable&lt;T&gt;</returns>
		public async Task<IEnumerable<T>> FatchCastingCodeAsync<T>(string castingName, long entityId, string plantId) where T : class
        {
			return await castingRepository.FatchCastingCodeAsync<T>(castingName,entityId,plantId).ConfigureAwait(false);
		}

		/// <summary>
		/// The following function Fetch Casting Stock
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable FetchCastingStock(Guid castingId)
        {
			return castingRepository.FetchCastingStock(castingId);
		}

		/// <summary>
		/// This Async Function Fetch Casting Stock
		/// </summary>
		/// <returns>Instance of Generic Type.</returns>
		public async Task<T> FetchCastingStockAsync<T>(Guid castingId) where T : class
        {
			// Unlike most async members here, this returns a single T, not a sequence. Whatever
			// the repository yields is passed back unchanged.
			return await castingRepository.FetchCastingStockAsync<T>(castingId).ConfigureAwait(false);
		}

		/// <summary>
		/// The following function retrieves List of Casting Code By CastingName And MetalId
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable FetchCastingCodeFromMetal(string castingName, long metalId, long entityId, string plantId)
        {
			return castingRepository.FetchCastingCodeFromMetal(castingName,metalId,entityId,plantId);
		}
		/// <summary>
		/// The following function retrieves Async List Of Casting Code By CastingName And MetalId
		/// </summary>
		/// <returns>IEnumerable&lt;T&gt;</returns>
		public async Task<IEnumerable<T>> FetchCastingCodeFromMetalAsync<T>(string castingName, long metalId, long entityId, string plantId) where T : class
        {
			return await castingRepository.FetchCastingCodeFromMetalAsync<T>(castingName,metalId,entityId,plantId).ConfigureAwait(false);
		}

		/// <summary>
		/// The following function retrieves List of Casting Name By metalId
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable FetchCastingNameFromMetal(long metalId, long entityId, string plantId)
        {
			return castingRepository.FetchCastingNameFromMetal(metalId,entityId,plantId);
		}

		/// <summary>
		/// The following function retrieves List of Casting Name By metalId
		/// </summary>
		/// <returns>IEnumerable&lt;T&gt;</returns>
		public async Task<IEnumerable<T>> FetchCastingNameFromMetalAsync<T>(long metalId, long entityId, string plantId) where T : class
		{
			return await castingRepository.FetchCastingNameFromMetalAsync<T>(metalId, entityId, plantId).ConfigureAwait(false);
		}
		/// <summary>
		/// The following function retrieves List of LiningNo By FurnaceId
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetFurnaceWiseLiningNo(long furnaceId)
		{
			return castingRepository.GetFurnaceWiseLiningNo(furnaceId);
		}

		/// <summary>
		/// The following function retrieves Series List Sales Return
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetPOSeries(int dispatchId, int seriesType, int isRejection, int isExport, int isCasting, string plantId
			, int isMatInwForJobWork, bool isSRNDetailWiseSeries, bool isInwardForPlant, int EntityId, int pi_PlantID, bool isPOImport
			, bool isReturnAgainstTransfer, bool IsSeriesActive = false)
		{
			// The arguments reach the repository in exactly this order. dispatchId, seriesType,
			// isRejection, isExport and isCasting are all int. isMatInwForJobWork, EntityId and
			// pi_PlantID are int too. isSRNDetailWiseSeries, isInwardForPlant, isPOImport and
			// isReturnAgainstTransfer are all bool. A swap inside any of these groups still
			// compiles and quietly changes what is fetched. IsSeriesActive is false when the
			// caller leaves it out.
			return castingRepository.GetPOSeries(dispatchId, seriesType, isRejection, isExport, isCasting, plantId
				, isMatInwForJobWork, isSRNDetailWiseSeries, isInwardForPlant, EntityId, pi_PlantID,isPOImport, isReturnAgainstTransfer,IsSeriesActive);
		}

		/// <summary>
		/// The following function retrieves List Of Metal
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetAllMetalList(long entityId, int assemblyNotFetch=0)
		{
			return castingRepository.GetAllMetalList(entityId, assemblyNotFetch);
		}

		/// <summary>
		/// The following function retrieves Casting Grade Process Stock
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable FetchCastingGradeProcessStock(Guid castingId, long metalId,Guid processId)
		{
			return castingRepository.FetchCastingGradeProcessStock(castingId,metalId, processId);
		}

		/// <summary>
		/// This Async Function Fetch Casting Grade Process Stock
		/// </summary>
		/// <returns>Instance of Generic Type.</returns>
		public async Task<T> FetchCastingGradeProcessStockAsync<T>(Guid castingId, long metalId, Guid processId) where T : class
		{
			// Returns a single T. The argument order is castingId, metalId, processId.
			return await castingRepository.FetchCastingGradeProcessStockAsync<T>(castingId, metalId, processId).ConfigureAwait(false);
		}

		public DataTable GetAllOrderDetails(Guid castingId, long metalId, bool printOrderNo)
		{
			return castingRepository.GetAllOrderDetails(castingId, metalId, printOrderNo);
		}

		public DataTable GetDrawingNo(Guid castingId, long metalId)
		{
			return castingRepository.GetDrawingNo(castingId, metalId);
		}

		public DataTable GetCastingParameter(Guid castingId)
		{
			return castingRepository.GetCastingParameter(castingId);
		}

		public string CheckRouteCardExistforCasting(Guid castingId, long metalId)
		{
			return castingRepository.CheckRouteCardExistforCasting(castingId, metalId);
		}

		public async Task<string> CheckRouteCardExistforCastingAsync(Guid castingId, long metalId)
		{
			return await castingRepository.CheckRouteCardExistforCastingAsync(castingId, metalId).ConfigureAwait(false);
		}

		public DataTable IsRouteCardAvaible(Guid castingId, Guid processId, long metalId, string isoCode)
		{
			return castingRepository.IsRouteCardAvaible(castingId,processId,metalId,isoCode);
		}

		public DataTable GetRouteCardWiseCastingName(Guid castingId, long menuId, long entityId, string plantId)
		{
			return castingRepository.GetRouteCardWiseCastingName(castingId,menuId,entityId,plantId);
		}
		public async Task<IEnumerable<T>> GetRouteCardWiseCastingNameAsync<T>(Guid castingId, long menuId, long entityId, string plantId) where T : class
		{
			return await castingRepository.GetRouteCardWiseCastingNameAsync<T>(castingId,menuId,entityId,plantId).ConfigureAwait(false);
		}

		public DataTable GetRouteCardWiseCastingCode(string castingName, long menuId, long entityId, string plantId)
		{
			return castingRepository.GetRouteCardWiseCastingCode(castingName,menuId,entityId,plantId);
		}

		public async Task<IEnumerable<T>> GetRouteCardWiseCastingCodeAsync<T>(string castingName, long menuId, long entityId, string plantId) where T : class
		{
			return await castingRepository.GetRouteCardWiseCastingCodeAsync<T>(castingName,menuId,entityId,plantId).ConfigureAwait(false);
		}

		public DataTable GetCastingWisePartDetail(Guid castingId, long metalId, long menuId)
		{
			return castingRepository.GetCastingWisePartDetail(castingId,metalId,menuId);
		}

		public async Task<IEnumerable<T>> GetCastingWisePartDetailAsync<T>(Guid castingId, long metalId, long menuId) where T : class
		{
			return await castingRepository.GetCastingWisePartDetailAsync<T>(castingId,metalId,menuId).ConfigureAwait(false);
		}

		public DataTable GetMachineShopCastingName(Guid castingId,Guid machineId,Guid processId,long entityId,string plantId)
		{
			return castingRepository.GetMachineShopCastingName(castingId,machineId,processId,entityId,plantId);
		}

		public async Task<IEnumerable<T>> GetMachineShopCastingNameAsync<T>(Guid castingId, Guid machineId, Guid processId, long entityId, string plantId) where T : class
		{
			return await castingRepository.GetMachineShopCastingNameAsync<T>(castingId,machineId,processId,entityId,plantId).ConfigureAwait(false);
		}

		public DataTable GetMachineShopCastingCode(string castingName, Guid machineId, Guid processId, long entityId, string plantId)
		{
			return castingRepository.GetMachineShopCastingCode(castingName,machineId,processId,entityId,plantId);
		}

		public async Task<IEnumerable<T>> GetMachineShopCastingCodeAsync<T>(string castingName, Guid machineId, Guid processId, long entityId, string plantId) where T : class
		{
			return await castingRepository.GetMachineShopCastingCodeAsync<T>(castingName,machineId,processId,entityId,plantId).ConfigureAwait(false);
		}

		public DataTable GetFurnaceList()
		{
			return castingRepository.GetFurnaceList();
		}

		public DataTable GetPrevProcessWiseStockCount(Guid castingId, long metalId, Guid prevProcess)
		{
			return castingRepository.GetPrevProcessWiseStockCount(castingId,metalId, prevProcess);
		}

		public async Task<T> GetPrevProcessWiseStockCountAsync<T>(Guid castingId, long metalId, Guid prevProcess) where T : class
		{
			// Returns a single T. prevProcess comes after metalId, and both Guid values must keep
			// their places.
			return await castingRepository.GetPrevProcessWiseStockCountAsync<T>(castingId, metalId, prevProcess).ConfigureAwait(false);
		}

		public DataTable GetHeatWiseEntryByProcess(Guid castingId, long metalId, Guid processId, string prevProcessIds, long transferQty, int cce, int invMethod, int owp, int isCastingDim, Guid customerOrderId)
		{
			// This overload takes cce and owp as int. The async overload below takes them as bool
			// and also needs entityID and plantID. A caller moving from one to the other has to
			// convert those two values and supply the extra ids. It cannot reuse the same argument
			// list.
			return castingRepository.GetHeatWiseEntryByProcess(castingId,metalId,processId,prevProcessIds,transferQty,cce,invMethod,owp,isCastingDim,customerOrderId);
		}
		public async Task<IEnumerable<T>> GetHeatWiseEntryByProcessAsync<T>(Guid castingId, long metalId, Guid processId, string prevProcessIds, long transferQty, bool cce, int invMethod, bool owp, int isCastingDim, Guid customerOrderId,long entityID,string plantID) where T : class
		{
			// entityID and plantID exist only on this async path. The synchronous overload above
			// has no way to pass them.
			return await castingRepository.GetHeatWiseEntryByProcessAsync<T>(castingId,metalId,processId,prevProcessIds,transferQty,cce,invMethod,owp,isCastingDim,customerOrderId,entityID,plantID).ConfigureAwait(false);
		}

		public DataTable FetchNextPocessName(Guid castingId, long metalId, Guid processId,long menuId)
		{
			return castingRepository.FetchNextPocessName(castingId, metalId, processId,menuId);
		}

		public int InsertInhouseProcessPerform(InsertInhouseProcess insertInHouseProcess, string xmlBatch)
		{
			// The synchronous insert takes only the batch XML. The time and consumption XML and
			// all the flags are accepted only by the async overload below. The XML string is
			// passed on untouched, because this provider neither parses nor checks it.
			return castingRepository.InsertInhouseProcessPerform(insertInHouseProcess, xmlBatch);
		}

		public async Task<int> InsertInhouseProcessPerformAsync(InsertInhouseProcess insertInHouseProcess, string xmlBatch, string xmlTime, string xmlConsumption, bool OrderWisePouring, bool IsConsumptionMethod, bool IsInwardBatchWise, bool IsProcessInspection, bool IsProcessTransferModule, int PageType, int IsInspectionSeq, bool InspAgainstFinalRej)
		{
			// Twelve values go across by position. OrderWisePouring, IsConsumptionMethod,
			// IsInwardBatchWise, IsProcessInspection, IsProcessTransferModule and
			// InspAgainstFinalRej are all bool. PageType and IsInspectionSeq are both int.
			// Reordering within either group compiles without warning, so the order here must
			// match the repository.
			return await castingRepository.InsertInhouseProcessPerformAsync(insertInHouseProcess,xmlBatch,xmlTime,xmlConsumption,OrderWisePouring,IsConsumptionMethod,IsInwardBatchWise,IsProcessInspection,IsProcessTransferModule,PageType,IsInspectionSeq,InspAgainstFinalRej).ConfigureAwait(false);
		}

		public DataTable GetEmpoyeeNameCodeAccordingtoProcess(long menuId, string departmentCode, int employeeType, bool sysde)
		{
			return castingRepository.GetEmpoyeeNameCodeAccordingtoProcess(menuId, departmentCode, employeeType, sysde);
		}

		public DataSet GetCastings(long entityId)
		{
			return castingRepository.GetCastings(entityId);
		}

		public DataTable GetMetalLookup(long entityId)
		{
			return castingRepository.GetMetalLookup(entityId);
		}

		public Guid ValidatePatternCode(long entityId, string patternCode)
		{
			return castingRepository.ValidatePatternCode(entityId,patternCode);
		}

		public DataSet GetCastingDetails(Guid castingId)
		{
			return castingRepository.GetCastingDetails(castingId);
		}

		public async Task<DataTable> BulkInsertCastingMetals(DataTable dtCasting, DataTable dtMetalDetail)
		{
			// Both tables go to the repository together in one call. The DataTable it returns is
			// handed back as is.
			return await castingRepository.BulkInsertCastingMetals(dtCasting,dtMetalDetail).ConfigureAwait(false);
		}

		/// <summary>
		/// ImagePathId and Id are both Guid, and SrNo and type are both int. They must stay in this
		/// order, since a swap still compiles. The int result comes straight from the repository.
		/// </summary>
		public async Task<int> UploadFiles(Guid ImagePathId, int SrNo, string Photo, Guid Id, string OriginalName, int type)
		{
			return await castingRepository.UploadFiles(ImagePathId,SrNo,Photo,Id,OriginalName,type).ConfigureAwait(false);
		}

		/// <summary>
		/// This Function Is Pattern Or Die.
		/// </summary>
		/// <returns>int</returns>
		public int IsPatternOrDie(Guid castingId)
        {
			return castingRepository.IsPatternOrDie(castingId);
		}

		/// <summary>
		/// This Async Function Fetch Convert Part Code From Casting Metal Process.
		/// </summary>
		/// <returns>Instance of IEnumerable&lt;T&gt;.</returns>
		public async Task<IEnumerable<T>> FetchConvertPartCodeFromCastingMetalProcess<T>(Guid castingId, long metalId, Guid processId) where T : class
		{
			return await castingRepository.FetchConvertPartCodeFromCastingMetalProcess<T>(castingId,metalId,processId).ConfigureAwait(false);
		}

		public int IsCastingAssembly(Guid castingId)
		{
			return castingRepository.IsCastingAssembly(castingId);
		}

		public DataTable GetCustomerwiseCastingDetail(Guid customerId, DateTime startDate, DateTime endDate)
        {
			return castingRepository.GetCustomerwiseCastingDetail(customerId,startDate,endDate);
		}
		public DataTable FetchCastingCodeCastingNameTypeWise(Guid castingId, int entityId, string plantIdString, long PlantId, int metalId, string castingName,Guid dieId,long planMasterId,int isAllLoad,int isForging,int isAllCastings = 0, string isType="", DateTime? MoldPlanDate=null, int IsPatternDieorWax = 0 , int AssemblyOrCasting = -1)
		{
			// All fifteen values are forwarded by position. The plant comes in two forms:
			// plantIdString as a string and PlantId as a long. Both are passed on. entityId,
			// metalId, isAllLoad, isForging, isAllCastings, IsPatternDieorWax and
			// AssemblyOrCasting are all int, so their order must match the repository exactly.
			// When left out, MoldPlanDate arrives as null and AssemblyOrCasting as -1.
			return castingRepository.FetchCastingCodeCastingNameTypeWise(castingId,entityId,plantIdString,PlantId, metalId,castingName, dieId, planMasterId, isAllLoad,isForging,isAllCastings, isType, MoldPlanDate,IsPatternDieorWax, AssemblyOrCasting);
		}

		public DataTable GetContractNameAllDistinct(int entityId, string plantIdString)
		{
			return castingRepository.GetContractNameAllDistinct(entityId, plantIdString);
		}

		public DataTable GetContractorOperator(int entityId, string plantIdString)
		{
			return castingRepository.GetContractorOperator(entityId, plantIdString);
		}

		public DataTable GetCoreCastingName(Guid castingId,Guid patternId,long planMasterId,int entityId,string plantIdString,int viewPartNo = 1, string fromPlantId ="0",int isCoreAvailOnly=0, string toPlantId="0")
		{   
			// fromPlantId and toPlantId are strings defaulting to "0", with isCoreAvailOnly passed
			// between them. These defaults match GetCoreCastingCode below, and the two should be
			// kept in step.
			return castingRepository.GetCoreCastingName(castingId,patternId,planMasterId, entityId,plantIdString, viewPartNo,fromPlantId,isCoreAvailOnly, toPlantId);
		}

		public DataTable GetCoreCastingCode(string castingName,Guid castingId, Guid patternId, long planMasterId, int entityId, string plantIdString, int viewPartNo = 1, string fromPlantId = "0", int isCoreAvailOnly = 0, string toPlantId = "0")
		{
			// Takes the same arguments as GetCoreCastingName, with castingName added in front.
			return castingRepository.GetCoreCastingCode(castingName,castingId,patternId,planMasterId, entityId, plantIdString, viewPartNo,fromPlantId,isCoreAvailOnly, toPlantId);
		}
		public DataTable GetMoldCastingName(int entityId, int viewPartNo = 1)
        {
			return castingRepository.GetMoldCastingName(entityId, viewPartNo);
        }

		public DataTable GetMoldPlanningPattern(int entityId)
		{
			return castingRepository.GetMoldPlanningPattern(entityId);
		}
		public DataTable GetDieCodeDieName(string dieName,string dieCode,Guid dieId,int entityId, string plantIdString)
		{
			return castingRepository.GetDieCodeDieName(dieName,dieCode,dieId, entityId,plantIdString);
		}
		public DataSet ContractorwiseCastingStockBreakup(Guid CastingID, string CastingName, Guid CustomerID, Guid ContractMasterId, int ContractorId, DateTime StartDate, DateTime EndDate, int EntityID, string PlantId, bool IsDayWise, Guid componentId)
		{
			// Eleven values go across by position. CastingID, CustomerID, ContractMasterId and
			// componentId are all Guid, and StartDate and EndDate are both DateTime. Their
			// relative order matters even though the compiler would accept a swap.
			return castingRepository.ContractorwiseCastingStockBreakup(CastingID, CastingName, CustomerID,ContractMasterId,ContractorId, StartDate, EndDate, EntityID,  PlantId,  IsDayWise,componentId);
		}

		public DataSet ContractDetailsForEdit(Guid ContractMasterID)
		{
			return castingRepository.ContractDetailsForEdit(ContractMasterID);
		}
		/// <summary>
		/// The following function retrieves List of Drawing Number By Entity Id
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable GetDrawingNumber(CastingRequestContext castingRequestContext)
		{
			return castingRepository.GetDrawingNumber(castingRequestContext);
		}

        /// <summary>
        /// The following function retrieves List of Other Name By Entity Id
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetOtherName(CastingRequestContext castingRequestContext)
        {
            return castingRepository.GetOtherName(castingRequestContext);
        }
		/// <summary>
		/// The following function CheckCastingPartFurtherUsed.
		/// </summary>
		/// <returns>int</returns>
        public int CheckCastingPartFurtherUsed(Guid partId,Guid parentId)
        {
            return castingRepository.CheckCastingPartFurtherUsed(partId, parentId);
        }
		public DataTable GetCastingstingNameProcessPerform(CastingRequestContext castingRequestContext)
		{
			return castingRepository.GetCastingstingNameProcessPerform(castingRequestContext);
		}
		public DataTable GetCastingCodeFromCastingNameWeb(CastingRequestContext castingRequestContext)
		{
			return castingRepository.GetCastingCodeFromCastingNameWeb(castingRequestContext);
		}

		public DataTable GetPendingCastingRateList(int entityId)
        {
			return castingRepository.GetPendingCastingRateList(entityId);
		}

		public async Task<DataSet> GetCastingCodeAccordingtoMachineRouteCard(CastingRequestContext castingRequestContext)
		{
			return await castingRepository.GetCastingCodeAccordingtoMachineRouteCard(castingRequestContext);
		}

		public async Task<int> updateInhouseProcessPerformAsync(InsertInhouseProcess insertInHouseProcess, string xmlTime, string xmlConsumption, bool IsConsumptionMethod, bool IsInwardBatchWise, Guid processperformId)
		{
			// Unlike the insert, the update takes no batch XML. It names the row to change by
			// processperformId, which is passed last.
			return await castingRepository.updateInhouseProcessPerformAsync(insertInHouseProcess, xmlTime, xmlConsumption, IsConsumptionMethod, IsInwardBatchWise, processperformId).ConfigureAwait(false);
		}
	}

	#endregion
	#endregion

	#region Common

	#region Company

	#region CompanyDataProvider

	/// <summary>
	/// <c>CompanyDataProvider</c> class provides data source to perform various <b>Database Operations</b>.
	/// </summary>
	///
	/// <remarks>
	/// You can not manually create an instance of this class.
	/// </remarks>
	///
	/// <seealso cref="CompanyRepository"/>
	public sealed class CompanyDataProvider : BaseDataProvider
	{
		private CompanyRepository companyRepository;

		/// <summary>
		/// Initializes a new instance of the <see cref="CompanyDataProvider"/> class.
		/// </summary>
		/// <param name="companyRepository">An instance of <see cref="CompanyRepository"/></param>
		internal CompanyDataProvider(CompanyRepository companyRepository)
		{
			// Stored without a null check, the same way as in CastingDataProvider. A null
			// repository only shows up when a method is first called.
			this.companyRepository = companyRepository;
		}

		#region non-async

		/// <summary>
		/// The following function retrieves <see cref="Company"/> entity by entityId.
		/// </summary>
		/// <param name="entityId">The id of the company entity.</param>
		/// <returns>An instance of <see cref="Company"/> is being returned.</returns>
		public Company GetCompany(int entityId)
		{
			return companyRepository.GetCompany(entityId);
		}

		/// <summary>
		/// The following function retrieves <see cref="Company"/> entity by supplying a linq expression query.
		/// For example <c>dataprovider.GetCompany(x => x.Code.Equals("AAA"))</c>;
		/// </summary>
		/// <param name="predicate">The condition the company must satisfy.</param>
		/// <returns>An instance of <see cref="Company"/> is being returned.</returns>
		public Company GetCompany(Expression<Func<Company, bool>> predicate)
		{
			// The predicate arrives as an expression tree, not a compiled delegate, and is handed
			// to the repository in that form. A lambda at the call site binds to this overload,
			// while an int argument selects the one above.
			return companyRepository.GetCompany(predicate);
		}

		/// <summary>
		/// The following function retrieves <see cref="DataTable"/> entity by entityId.
		/// </summary>
		/// <param name="entityId">The id of the company entity.</param>
		/// <returns>An instance of <see cref="DataTable"/> is being returned.</returns>
		public DataTable GetCompanyDetail(int entityId)
		{
			return companyRepository.GetCompanyDetail(entityId);
		}

		#endregion

		#region async
		/// <summary>
		/// The following Async function retrieves Company list.
		/// </summary>
		/// <returns>An instance of IEnumerable&lt;T&gt; is being returned.</returns>
		public async Task<IEnumerable<T>> GetAllCompany<T>() where T : class
		{
			// T is chosen by the caller. This provider adds no mapping and returns the
			// repository's sequence as is.
			return await companyRepository.GetAllCompany<T>().ConfigureAwait(false);
		}

		/// <summary>
		/// The following Async function Insert into bussiness company.
		/// </summary>
		/// <returns>An Async instance of <see cref="int" /> is being returned.</returns>
		public async Task<int> InsertDataAsync(CompanyRequestContext obj)
		{
			// The int result of insert, update and delete comes straight from the repository. This
			// provider does not interpret it.
			return await companyRepository.InsertDataAsync(obj).ConfigureAwait(false);
		}

		/// <summary>
		/// The following Async function Update Bussiness Comapny.
		/// </summary>
		/// <returns>An Async instance of <see cref="int" /> is being returned.</returns>
		public async Task<int> UpdateDataAsync(CompanyRequestContext obj)
		{
			return await companyRepository.UpdateDataAsync(obj).ConfigureAwait(false);
		}

		/// <summary>
		/// The following Async function Delete from bussiness company.
		/// </summary>
		/// <returns>An async instance of <see cref="int" /> is being returned.</returns>
		public async Task<int> DeleteCompanyAsync(CompanyRequestContext obj)
		{
			return await companyRepository.DeleteCompanyAsync(obj).ConfigureAwait(false);
		}

		#endregion

	}

	#endregion

	#endregion

	#endregion
	
}
