namespace PelneRex.Resonance.Licensing
{
    using System;
    using System.Linq;
    using PelneRex.Shared.Security;

    /// <summary>
    /// The cluster's licence limits for the jobs that check a tenant against them, read through the
    /// cluster's own licence check (PelneRex.Shared.Security.LicenseHelper).
    /// </summary>
    public static class LicenseHelper
    {
        /// <summary>
        /// The licence's limits and licensed permissions, not narrowed to any user. A licence that
        /// is missing or fails the check gives Licensed false and no tenants.
        /// </summary>
        public static LicenseDetail GetLicenseDetailsWithoutUserPermissions(String clientAccessConnectionString)
        {
            var details = PelneRex.Shared.Security.LicenseHelper.GetLicenseDetails(clientAccessConnectionString, clientAccessConnectionString, false);
            if (!details.IsValid)
            {
                return new LicenseDetail { Licensed = false };
            }

            return new LicenseDetail
            {
                Licensed = true,
                PermissionsAllowed = details.Permissions.Where(permission => permission.IsLicensed).Select(permission => permission.PermissionName).ToList(),
                MaximumTenants = details.MaximumNumberOfClients,
                MaximumExecutionServices = details.NumberOfNodes,
                ExpiryDate = details.ExpiryDate,
                DateIssued = details.DateIssued,
                IsPerpetual = details.IsPerpetual,
                DaysToExpiry = details.DaysToExpiry,
                MajorVersion = details.MajorVersion,
                MinorVersion = details.MinorVersion,
                IsVersionLimited = details.IsVersionConstrained,
                IsTrial = details.IsTrialLicense
            };
        }
    }
}
