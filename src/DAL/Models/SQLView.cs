/*
 * Names one view by category, internal name and a separate display label.
 */
namespace DAL.Models
{
    using System;

    public class SQLView
    {
        public SQLViewCategory Category { get; set; }
        public String Name { get; set; }
        public String DisplayName { get; set; }
    }
}
