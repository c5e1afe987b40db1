/*
 * Retrieves company, header/footer and page images, plus page settings, from ImageRepository and
 * returns them unchanged.
 */
using DAL.Entities;
using System;
using System.Collections.Generic;
using System.Data;

namespace DAL
{
    public sealed class ImageDataProvider : BaseDataProvider
    {
        private ImageRepository imageRepository;
        internal ImageDataProvider(ImageRepository imageRepository)
        {
            this.imageRepository = imageRepository;
        }

        /// <summary>
        /// GetCompanyImage is overloaded by argument type: a long entity id returns a DataTable,
        /// while a string image type returns raw bytes.
        /// </summary>
        public DataTable GetCompanyImage(long entityId)
        {
            return imageRepository.GetCompanyImage(entityId);
        }

        public byte[] GetCompanyImage(string imageType)
        {
            return imageRepository.GetCompanyImage(imageType);
        }
        /// <summary>
        /// Works like the string overload of GetCompanyImage but is also scoped to one entity.
        /// </summary>
        public byte[] GetHeaderFooterImage(string imageType, int entityId)
        {
            return imageRepository.GetHeaderFooterImage(imageType, entityId);
        }

        public IEnumerable<ImagePath> GetImage(Guid id)
        {
            return imageRepository.GetImage(id);
        }

        public DataTable GetPageSetting(string Name, int entityId)
        {
            return imageRepository.GetPageSetting(Name, entityId);
        }
    }
}
