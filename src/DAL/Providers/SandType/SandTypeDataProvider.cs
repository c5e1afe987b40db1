/*
 * Passes GetSandType calls to a SandTypeRepository; an omitted sandTypeId is sent as 0 and an
 * omitted customerId as default, which is Guid.Empty.
 */
using System;
using System.Data;

namespace DAL
{
    public class SandTypeDataProvider : BaseDataProvider
    {
        private SandTypeRepository sandTypeRepository;
        internal SandTypeDataProvider(SandTypeRepository sandTypeRepository)
        {
            this.sandTypeRepository = sandTypeRepository;
        }

        public DataTable GetSandType(int entityId, int sandTypeId = 0, Guid customerId = default)
        {
            return sandTypeRepository.GetSandType(entityId,sandTypeId,customerId);
           
        }
    }
}
