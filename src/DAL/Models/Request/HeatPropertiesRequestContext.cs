/*
 * Bundles the values sent when reading or saving heat properties: identifiers, filters, test
 * readings held as strings, an XML production-details string and six DataTables of images. The
 * properties are plain auto-properties with no logic, so the caller decides which are filled for a
 * given call. Unset tables and strings stay null.
 */
using System;
using System.Data;

namespace DAL.Models.Request
{
    public class HeatPropertiesRequestContext
    {
        public int BATCHID { get; set; }
        public int ENTITYID { get; set; }
        public int HEATPROPERTYID { get; set; }
        public bool ISOUTOFRANGE { get; set; }
        /// <summary>
        /// The image tables come in upload and delete pairs: a general pair, a mechanical pair and
        /// a chemical pair. No table is created here, so the caller must assign every table it
        /// passes on.
        /// </summary>
        public DataTable DTFILEUPLOADIMAGE { get; set; }
        public DataTable DTDELETEIMAGE { get; set; }
        public DataTable DTFILEUPLOADIMAGEMECHANICAL { get; set; }
        public DataTable DTDELETEIMAGEMECHANICAL { get; set; }
        public DataTable DTFILEUPLOADIMAGECHEMICAL { get; set; }
        public DataTable DTDELETEIMAGECHEMICAL { get; set; }
        public string CHEMFIRSTREADING { get; set; }
        public string CHEMSECONDREADING { get; set; }
        public string MECHFIRSTREADING { get; set; }
        public string MECHSECONDREADING { get; set; }
        public string MICROFIRSTREADING { get; set; }
        public string MICROSECONDREADING { get; set; }
        public string CHEMTHIRDREADING { get; set; }
        public string MECHTHIRDREADING { get; set; }
        /// <summary>
        /// PLANTID and PLANTIDINT hold the plant as text and as an int independently, so changing
        /// one never updates the other.
        /// </summary>
        public string PLANTID { get; set; }
        public int PLANTIDINT { get; set; }
        public Guid CASTINGID { get; set; }
        public string BATCHNO { get; set; }
        public string HEATCODE { get; set; }
        public int PARAMETER { get; set; }
        public DateTime DATEFROM { get; set; }
        public DateTime DATETO { get; set; }
        public string FURNACE { get; set; }
        public string SHIFT { get; set; }
        public int METALID { get; set; }
        public string CASTINGCODE { get; set; }
        public string PAGENAME { get; set; }
        public int MECHID { get; set; }
        public int NOOFHEATS { get; set; }
        public DateTime PRODUCTIONDATE { get; set; }
        public int GRADEID { get; set; }
        public string GRADENAME { get; set; }
        /// <summary>
        /// XMLPRODUCTIONDETAILS is raw text, and nothing here parses or checks it.
        /// </summary>
        public string XMLPRODUCTIONDETAILS { get; set; }
        public int USERID { get; set; }
        public DateTime MODIFIEDON { get; set; }
        public int TABNAME { get; set; }
        public int TCITM { get; set; }
        public bool FETCHALL { get; set; }
        public bool BEFORE15DAYS { get; set; }
        public string REMARKS { get; set; }
        public bool ISCASTINGID { get; set; }
    }
}
