/*
 * Declares one request class whose members are all public auto-implemented properties with
 * upper-case names. It carries ids, dates, quantities, flags and three DataTable references, and
 * has no behaviour of its own. Unset ints read 0, unset bools read false, unset DateTime values
 * read DateTime.MinValue, and unset strings and DataTables read null.
 */
using System;
using System.Data;

namespace DAL.Models.Request
{
   public class RejectionEntryContext
    {
        #region 

        public int REJECTIONID { get; set; }
        /// <summary>
        /// ISPROCESSPERFORMORSTOCKTRANSFER and ISINTMACHINESHOP are ints, while ISMACHINESHOP,
        /// ISHEATWISE, ISCASTCODEENABLE and ISDELETED are bools, so the int flags are not limited
        /// to two states.
        /// </summary>
        public int ISPROCESSPERFORMORSTOCKTRANSFER { get; set; }
        public int PARAMETER { get; set; }
        public int PAGETYPE { get; set; }
        public int ENTITYID { get; set; }
        public int PLANTID { get; set; }
        public string PLANTIDSTRING { get; set; }
        public Guid DIEID { get; set; }
        public Guid CASTINGID { get; set; }
        public Guid PROCESSID { get; set; }
        public int BATCHID { get; set; }
        /// <summary>
        /// PARA and PARAMETER are separate int properties; setting one leaves the other at its
        /// current value.
        /// </summary>
        public int PARA { get; set; }
        public int METALID { get; set; }
        public int JOID { get; set; }
        public Guid PARTID { get; set; }
        public int KNOCKOUTID { get; set; }
        public int HEATCODEID { get; set; }
        public DateTime PRODUCTIONFROM { get; set; }
        public DateTime PRODUCTIONTO { get; set; }
        public DateTime REJECTIONDATE { get; set; }
        public bool ISHEATWISE { get; set; }
        public bool ISCASTCODEENABLE { get; set; }
        public bool INSPAGAINSTFINALREJ { get; set; }
        public bool ICASTLYT { get; set; }
        public int REJLOADFLAG { get; set; }
        public string HEATCODE { get; set; }
        public string CHALLANNO { get; set; }
        public string PRINTORDERNO { get; set; }
        public bool ISMACHINESHOP { get; set; }
        public int ISINTMACHINESHOP { get; set; }
        public DateTime DATE { get; set; }
        public string CASTINGNAME { get; set; }
        public string CASTINGCODE { get; set; }
        public string DIENAME { get; set; }
        public string PROCESSNAME { get; set; }
        public int OPERATORID { get; set; }
        public string OPERATORNAME { get; set; }
        public Guid MACHINEID { get; set; }
        public string MACHINECODE { get; set; }
        public string CASTCODE { get; set; }
        public Guid REJECTIONENTRYMASTERID { get; set; }
        public Guid REJECTIONENTRYTRANSID { get; set; }
        public string ENTRYNO { get; set; }
        public DateTime STARTTIME { get; set; }
        public DateTime ENDTIME { get; set; }
        /// <summary>
        /// OKQTY and REJECTQTY are plain ints with no bounds, so nothing here stops negative
        /// quantities.
        /// </summary>
        public int OKQTY { get; set; }
        public int REJECTQTY { get; set; }
        public Guid REJECTIONREASONID { get; set; }
        public string REMARKS { get; set; }
        public bool ISDELETED { get; set; }
        public int CREATEDBY { get; set; }
        public DateTime CREATEDON { get; set; }
        public int MODIFIEDBY { get; set; }
        public DateTime MODIFIEDON { get; set; }
        public int DELETEDBY { get; set; }
        public DateTime DELETEDON { get; set; }
        /// <summary>
        /// The three DataTables are references: assigning one shares the caller's table rather than
        /// copying it, and each stays null until set.
        /// </summary>
        public DataTable DTREJECTIONDETAILS { get; set; }
        public DataTable DTREJECTIONDELETELIST { get; set; }
        public DataTable DTREJECTION { get; set; }
        #endregion
    }
}
