/*
 * Reuses every create-request property and adds one Guid, CoreProductionMasterId.
 */
using System;
using System.Security.Cryptography;

namespace DAL.Models.Request.CoreProduction
{
    public class DBCoreProductionUpdateRequest : DBCoreProductionCreateRequest
    {
        public Guid CoreProductionMasterId { get; set; }
    }
}
