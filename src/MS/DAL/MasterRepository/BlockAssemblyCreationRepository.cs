/*
 * Wraps the BlockAssemblyCreation stored procedures so that each public method runs one procedure
 * through the dbContext inherited from BaseRepository. Each call passes whatever parameters the
 * supplied BlockAssemblyCreationContext yields from GetParameters. Read methods return a
 * DataTable, or a DataSet for the child data. The insert, update and delete methods return the int
 * produced by GetResultFromReturnParameterAsync. Five of the read methods call the same
 * BlockAssemblyCreation_FetchData procedure with identical arguments, so which rows come back
 * depends only on what the caller put into the context.
 */
using DAL.Models.Request;
using System.Data;
using System.Threading.Tasks;

namespace DAL
{
    internal class BlockAssemblyCreationRepository : BaseRepository
    {
        /// <summary>
        /// The DbContext is handed to BaseRepository, which supplies the dbContext field that every
        /// method here uses.
        /// </summary>
        public BlockAssemblyCreationRepository(DbContext dbContext)
           : base(dbContext) { }
        #region FetchBlockassemblyMasterData
        public async Task<DataTable> GetBlockassemblyMasterDataAsync(BlockAssemblyCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "BlockAssemblyCreation_GetBlockassemblyMasterData", context.GetParameters());
        }



        #endregion FetchBlockassemblyMasterData

        #region FetchblockassemblychildData
        /// <summary>
        /// Asks for a DataSet rather than a DataTable, so a procedure that returns several result
        /// sets can be read back as several tables.
        /// </summary>
        public async Task<DataSet> GetblockassemblychildDataAsync(BlockAssemblyCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataSet>(CommandType.StoredProcedure, "BlockAssemblyCreation_GetblockassemblychildData", context.GetParameters());
        }



        #endregion FetchblockassemblychildData
        #region FetchFilterData
        public async Task<DataTable> GetFilterDataAsync(BlockAssemblyCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "BlockAssemblyCreation_FetchData", context.GetParameters());
        }



        #endregion FetchFilterData
        #region FetchFilterData
        /// <summary>
        /// Sends exactly what GetFilterDataAsync, FetchParameterAsync,
        /// FetchBlockAssemblyProcessingDetailsAsync and FetchPouringDetailsAsync send: the same
        /// procedure and the context's parameters. Choosing one of these methods over another does
        /// not change the query; the context does.
        /// </summary>
        public async Task<DataTable> FetchMoldBoxDetailsListAsync(BlockAssemblyCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "BlockAssemblyCreation_FetchData", context.GetParameters());
        }



        #endregion FetchFilterData
        #region Parameter
        public async Task<DataTable> FetchParameterAsync(BlockAssemblyCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "BlockAssemblyCreation_FetchData", context.GetParameters());
        }



        #endregion Parameter

        #region FetchBlockAssemblyProcessingDetails
        public async Task<DataTable> FetchBlockAssemblyProcessingDetailsAsync(BlockAssemblyCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "BlockAssemblyCreation_FetchData", context.GetParameters());
        }



        #endregion FetchBlockAssemblyProcessingDetails

        #region FetchBlockAssemblyProcessingDetails
        public async Task<DataTable> FetchPouringDetailsAsync(BlockAssemblyCreationContext context)
        {
            return await dbContext.GetTabularResultAsync<DataTable>(CommandType.StoredProcedure, "BlockAssemblyCreation_FetchData", context.GetParameters());
        }



        #endregion FetchBlockAssemblyProcessingDetails

        #region InsertBlockassemblcreation
        /// <summary>
        /// Insert, update and delete each pass the context's parameters to their own procedure and
        /// return the resulting int to the caller unchanged, with no checks of their own.
        /// </summary>
        public async Task<int> InsertBlockassemblycreationAsync(BlockAssemblyCreationContext context)
        {

            return await dbContext.GetResultFromReturnParameterAsync("BlockAssemblyCreation_Insert", context.GetParameters());
        }



        #endregion
        #region UpdateBlockassemblcreation
        public async Task<int> UpdateBlockassemblycreationAsync(BlockAssemblyCreationContext context)
        {

            return await dbContext.GetResultFromReturnParameterAsync("BlockAssemblyCreation_Update", context.GetParameters());
        }



        #endregion
        #region DeleteBlockassemblycreation
        public async Task<int> DeleteBlockassemblycreationAsync(BlockAssemblyCreationContext context)
        {

            return await dbContext.GetResultFromReturnParameterAsync("BlockAssemblyCreation_Delete", context.GetParameters());
        }



        #endregion
    }
}
