/*
 * Carries an entity id, one editable flag, and configuration and process data as DataTable
 * objects, with the process data also available as an XML string.
 */
using System;
using System.Data;

namespace DAL.Models.Request
{
    public class LYTEnviromentConfigurationRequestContext
    {
        public int EntityID { get; set; }
        public bool FetchNextInhouseProcessEditable { get; set; }
        public DataTable Configuration_Data { get; set; }

        public DataTable ProcessTable { get; set; }
        public String ProcessTableXML { get; set; }
    }

}
