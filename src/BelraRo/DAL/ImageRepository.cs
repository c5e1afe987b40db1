/*
 * Reads company images and page settings from the database. Three methods call FetchCompanyImage
 * with different parameter sets, GetPageSetting calls PageSettingSelectByName, and GetImage
 * queries ImagePath entities through DbContext.GetAll. Table-shaped results come back as
 * DataTables, and single images come back as byte arrays read with ExecuteScalar.
 */
using DAL.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using DAL.Models;

namespace DAL
{
    class ImageRepository : BaseRepository
    {
        #region Constructor
        public ImageRepository(DbContext dbContext) : base(dbContext)
        {

        }
        #endregion

        public DataTable GetCompanyImage(long entityId)
        {
            var parameterList = new List<Parameter>
            {
                new Parameter("@EntityID",entityId)
            };
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "FetchCompanyImage", parameterList);
        }

        public byte[] GetCompanyImage(string imageType)
        {
            var parameterList = new List<Parameter>
            {
                new Parameter("@ImageType",imageType)
            };
            return dbContext.ExecuteScalar<byte[]>(CommandType.StoredProcedure, "FetchCompanyImage", parameterList);
        }

        /// <summary>
        /// Sends both the image type and the entity id, so the procedure receives both values in a
        /// single call.
        /// </summary>
        public byte[] GetHeaderFooterImage(string imageType, int entityId)
        {
            var parameterList = new List<Parameter>
            {
                new Parameter("@ImageType",imageType),
                new Parameter("@EntityID",entityId)
            };
            return dbContext.ExecuteScalar<byte[]>(CommandType.StoredProcedure, "FetchCompanyImage", parameterList);
        }


        /// <summary>
        /// Filters with a lambda instead of a stored procedure, matching ImagePath rows on their
        /// Guid Id.
        /// </summary>
        public IEnumerable<ImagePath> GetImage(Guid id)
        {
            return dbContext.GetAll<ImagePath>(x => x.Id == id);
        }

        public DataTable GetPageSetting(string Name, int EntityId)
        {
            var parameterList = new List<Parameter>
            {
                new Parameter("@Name",Name),
                new Parameter("@EntityID",EntityId)
            };
            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "PageSettingSelectByName", parameterList);
        }
    }
}
