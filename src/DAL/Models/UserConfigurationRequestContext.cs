/*
 * Carries a user's password, entity, user and login-history identifiers, plus a list of
 * code-and-flag pairs, one ConfigTableDto per configuration code.
 */
namespace DAL.Models
{
    using System.Collections.Generic;
    public class UserConfigurationRequestContext
    {
        public string Password { get; set; }
        public int EntityID { get; set; }
        public int UserID { get; set; }
        public int LoginHistoryId { get; set; }
        public List<ConfigTableDto> ConfigTable { get; set; }
    }
    public class ConfigTableDto
    {
        public string Code { get; set; }
        public bool permitir { get; set; }
    }
}
