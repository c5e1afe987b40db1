/*
 * Carries a menu-access request. The scalar fields describe one menu entry and the rights one user
 * has on it. Two kinds of multi-row data each come in two shapes: rights rows as
 * dt_menu_rights_details or AccessPageMenuList, and menu update rows as dtMenuUpdateDetail or
 * MenuUpdateList. The class keeps no link between a DataTable and its list, so filling one leaves
 * the other null.
 */
using System.Collections.Generic;
using System.Data;

namespace DAL.Models
{
    public class AccessMenuRequestContext
    {
        public long AccessMenuId { get; set; }
        public long MenuId { get; set; }
        public long ParentID { get; set; }
        public int UserId { get; set; }
        public bool AccessAdd { get; set; }
        public bool AccessEdit { get; set; }
        public bool AccessDelete { get; set; }
        public bool AccessApprove { get; set; }
        public bool AccessPrint { get; set; }
        public bool AccessView { get; set; }
        public string FormName { get; set; }
        public string Onclick { get; set; }
        public bool IsSubSrNo { get; set; }
        public int SrNo { get; set; }
        public DataTable dt_menu_rights_details { get; set; }
        public DataTable dtMenuUpdateDetail { get; set; }

        public List<AccessPageMenuDto> AccessPageMenuList { get; set; }
        public List<MenuUpdateDto> MenuUpdateList { get; set; }
    }

    /// <summary>
    /// One page's rights in list form, keyed by MenuId, with the same six flags as the request's
    /// scalar fields.
    /// </summary>
    public class AccessPageMenuDto
    {
        public long MenuId { get; set; }
        public bool AccessAdd { get; set; }
        public bool AccessEdit { get; set; }
        public bool AccessDelete { get; set; }
        public bool AccessApprove { get; set; }
        public bool AccessPrint { get; set; }
        public bool AccessView { get; set; }
    }

    /// <summary>
    /// One menu update row: a name, an SrNo position and a ParentID for the menu identified by
    /// MenuId.
    /// </summary>
    public class MenuUpdateDto
    {
        public long MenuId { get; set; }
        public string MenuName { get; set; }
        public int SrNo { get; set; }
        public long ParentID { get; set; }
    }
}
