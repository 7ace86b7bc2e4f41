/*
 * Plain holder for license terms: allowed permissions, limits on users, tenants and execution
 * services, issue and expiry dates, version limits, and trial or perpetual flags, with no logic of
 * its own.
 */
namespace PelneRex.Shared.Security
{
    public class LicenseDetail
    {
        public LicenseDetail()
        {
        }

        public bool Licensed { get; set; }

        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public List<string> PermissionsAllowed { get; set; } = new List<string>();

        public int MaximumUsers { get; set; }

        public int MaximumTenants { get; set; }

        public int MaximumExecutionServices { get; set; }

        public DateTime? ExpiryDate { get; set; }

        public DateTime DateIssued { get; set; }

        public bool IsPerpetual { get; set; }

        public int? DaysToExpiry { get; set; }

        public int? MajorVersion { get; set; }

        public int? MinorVersion { get; set; }

        public bool IsVersionLimited { get; set; }

        public bool IsTrial { get; set; }
    }
}
