/*
 * Carries a bank link with branch name, account and code numbers, and location ids, all as plain
 * values.
 */
using System;

namespace DAL.Models.Request
{
    public class BankDto
    {
        public Guid BankId { get; set; }
        public string BranchName { get; set; }
        public string ACCNo { get; set; }
        public string IFSCNo { get; set; }
        public string MICRNo { get; set; }
        /// <summary>
        /// City, state and country are three separate integer ids, and nothing here ties them to
        /// each other.
        /// </summary>
        public int CityId { get; set; }
        public int StateId { get; set; }
        public int CountryId { get; set; }
    }
}
