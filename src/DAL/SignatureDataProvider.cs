/*
 * Fetches signature details for a page within an entity from SignatureRepository, keyed either by
 * a numeric page id or by a page code.
 */
using System.Data;

namespace DAL
{
    public sealed class SignatureDataProvider : BaseDataProvider
    {
        /// <summary>
        /// The field has no access modifier, so it is private.
        /// </summary>
        SignatureRepository signatureRepository;

        internal SignatureDataProvider(SignatureRepository signatureRepository)
        {
            this.signatureRepository = signatureRepository;
        }
        /// <summary>
        /// To Get Signature Details
        /// </summary>
        public DataTable GetSignatureDetails(int pageId, int entityId)
        {
            return signatureRepository.GetSignatureDetails(pageId, entityId);
        }

        public DataTable GetSignatureDetails(string pageCode, int entityId)
        {
            return signatureRepository.GetSignatureDetails(pageCode, entityId);
        }
    }
}
