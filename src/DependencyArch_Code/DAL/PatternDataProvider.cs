/*
 * Serves pattern, core box, die and tool data, mostly scoped by entity and plant. Every method
 * except GetUserWisePlants forwards to PatternRepository; that one goes to PlantRepository, which
 * is why this provider holds both repositories. Results come back as DataTables, as DataSets for
 * multi-table reports, or as an int from the tool-life insert.
 */
using DAL.Models;
using System;
using System.Data;

namespace DAL
{
    public sealed class PatternDataProvider : BaseDataProvider
    {
        /// <summary>
        /// Both fields are private by default and are set only by the internal constructor.
        /// </summary>
        PatternRepository patternRepository;
        PlantRepository plantRepository;

        internal PatternDataProvider(PatternRepository patternRepository, PlantRepository plantRepository)
        {
            this.patternRepository = patternRepository;
            this.plantRepository = plantRepository;
        }

        /// <summary>
        /// entityId and plantId scope the list; plantId is a string here, not a number.
        /// </summary>
        public DataTable GetIssuedPatternCode(int entityId, string plantId)
        {
            return patternRepository.GetIssuedPatternCode(entityId, plantId);
        }

        /// <summary>
        /// Returns the core boxes linked to one pattern, keyed by its Guid.
        /// </summary>
        public DataTable GetCoreBoxInPattern(Guid patternId)
        {
            return patternRepository.GetCoreBoxInPattern(patternId);
        }

        /// <summary>
        /// Narrows issue details to one pattern, entity, plant and customer.
        /// </summary>
        public DataTable GetPatternIssueDetailByPatternId(Guid patternId, int entityId, string plantId, Guid customerId)
        {
            return patternRepository.GetPatternIssueDetailByPatternId(patternId, entityId, plantId, customerId);
        }

        public DataTable GetCoreBoxIssueDetailByPatternId(Guid coreBoxId, int entityId, string plantId)
        {
            return patternRepository.GetCoreBoxIssueDetailByPatternId(coreBoxId, entityId, plantId);
        }

        /// <summary>
        /// Return details are keyed by the issue transaction id, not the pattern id.
        /// GetCoreBoxReturnDetails does the same for core boxes.
        /// </summary>
        public DataTable GetPatternReturnDetails(Guid patternIssueTransId)
        {
            return patternRepository.GetPatternReturnDetails(patternIssueTransId);
        }

        public DataTable GetCoreBoxReturnDetails(Guid coreIssueTransId)
        {
            return patternRepository.GetCoreBoxReturnDetails(coreIssueTransId);
        }
        /// <summary>
        /// Takes its filters bundled in a PatternCodeRequestContext.
        /// </summary>
        public DataTable GetPatternCode(PatternCodeRequestContext patternCodeRequestContext)
        {
            return patternRepository.GetPatternCode(patternCodeRequestContext);
        }

        /// <summary>
        /// beforeDays is forwarded unchanged to the age report query, along with the pattern,
        /// customer, entity and plant filters.
        /// </summary>
        public DataTable GetPatternAgeReport(Guid patternId, Guid customerId, int beforeDays, int entityId, string plantId)
        {
            return patternRepository.GetPatternAgeReport(patternId, customerId, beforeDays, entityId, plantId);
        }

        public DataTable GetPatternAmortiseCostReportData(Guid patternId, Guid customerId, DateTime startDate, DateTime endDate, int entityId, string plantId)
        {
            return patternRepository.GetPatternAmortiseCostReportData(patternId, customerId, startDate, endDate, entityId, plantId);
        }

        public DataTable GetPlanningWisePatternListReportData(Guid patternId, DateTime startDate, DateTime endDate, bool isMelting, int entityId, string plantId)
        {
            return patternRepository.GetPlanningWisePatternListReportData(patternId, startDate, endDate, isMelting, entityId, plantId);
        }

        public DataTable GetPatternLogDetails(Guid patternId)
        {
            return patternRepository.GetPatternLogDetails(patternId);
        }

        /// <summary>
        /// The only call routed to PlantRepository instead of PatternRepository.
        /// </summary>
        public DataTable GetUserWisePlants(int userId, int entityId, string plantId)
        {
            return plantRepository.GetUserWisePlants(userId, entityId, plantId);
        }

        public DataTable GetPatternCodeFromCastingId(Guid castingId)
        {
            return patternRepository.GetPatternCodeFromCastingId(castingId);
        }

        public DataTable GetDieCode(int entityId, string plantId)
        {
            return patternRepository.GetDieCode(entityId, plantId);
        }

        public DataTable GetPattern(int entityId, string plantId)
        {
            return patternRepository.GetPattern(entityId, plantId);
        }

        /// <summary>
        /// Returns a DataSet so the method card can span several tables; isActive is forwarded
        /// unchanged.
        /// </summary>
        public DataSet GetPatternMethodCard(Guid patternId, int entityId, bool isActive)
        {
            return patternRepository.GetPatternMethodCard(patternId, entityId, isActive);
        }

        public DataTable GetTool(int entityId)
        {
            return patternRepository.GetTool(entityId);
        }

        /// <summary>
        /// reportId is a bool and is passed through unchanged with the entity and Guid.
        /// </summary>
        public DataTable GetToolData(int entityId, Guid id, bool reportId)
        {
            return patternRepository.GetToolData(entityId, id, reportId);
        }

        /// <summary>
        /// Hands the whole tool table and the creating user's id to the repository in one call and
        /// returns its int result unchanged.
        /// </summary>
        public int InsertToolLife(DataTable DtTool, int createdBy)
        {
            return patternRepository.InsertToolLife(DtTool, createdBy);
        }

        public DataSet GetPatternIssueReports(Guid patternIssueId)
        {
            return patternRepository.GetPatternIssueReports(patternIssueId);
        }
        public DataTable GetCoreBoxPattern(int entityId, string plantId)
        {
            return patternRepository.GetCoreBoxPattern(entityId, plantId);
        }
        /// <summary>
        /// dieName is optional; if the caller omits it, its default value is forwarded.
        /// </summary>
        public DataTable GetAllDieCode(int entityId, string dieName = "")
        {
            return patternRepository.GetAllDieCode(entityId, dieName);
        }
        public DataTable GetAllDieName(int entityId)
        {
            return patternRepository.GetAllDieName(entityId);
        }
        /// <summary>
        /// The optional fromPlantId, isMoldAvailOnly, toPlantId and IsOnlyPattern default to 0 or
        /// false and are forwarded in the same order. fromPlantId is an int, while toPlantId is a
        /// long.
        /// </summary>
        public DataTable GetBlockPattern(Guid customerId, string castingName, Guid castingId, int entityId, string plantId, long planMasterId, int fromPlantId = 0, int isMoldAvailOnly = 0, long toPlantId = 0, bool IsOnlyPattern = false)
        {
            return patternRepository.GetBlockPattern(customerId, castingName, castingId, entityId, plantId, planMasterId, fromPlantId, isMoldAvailOnly, toPlantId, IsOnlyPattern);
        }
        /// <summary>
        /// Takes the same parameters as GetBlockPattern except IsOnlyPattern, and forwards them to
        /// a separate repository query.
        /// </summary>
        public DataTable GetMoldPlanPattern(Guid customerId, string castingName, Guid castingId, int entityId, string plantId, long planMasterId, int fromPlantId = 0, int isMoldAvailOnly = 0, long toPlantId = 0)
        {
            return patternRepository.GetMoldPlanPattern(customerId, castingName, castingId, entityId, plantId, planMasterId, fromPlantId, isMoldAvailOnly, toPlantId);
        }

        /// <summary>
        /// pageType and isEdit are forwarded with the plant id string, and the repository decides
        /// what they select.
        /// </summary>
        public DataTable GetPatternListWithPlantMapping(int entityId, int pageType, bool isEdit, string plantIdString)
        {
            return patternRepository.GetPatternListWithPlantMapping(entityId, pageType, isEdit, plantIdString);
        }

        /// <summary>
        /// Takes no parameters, unlike GetDieCode, so this layer applies no entity or plant
        /// scoping.
        /// </summary>
        public DataTable Get_DieCode()
        {
            return patternRepository.Get_DieCode();
        }

        /// <summary>
        /// Models.Request resolves against the enclosing DAL namespace, so the parameter type is
        /// DAL.Models.Request.CoreRegisterRequestContext.
        /// </summary>
        public DataTable GetPatternDieCode(Models.Request.CoreRegisterRequestContext obj)
        {
            return patternRepository.GetPatternDieCode(obj);
        }
    }
}
