/*
 * Declares one contract for application pools, virtual directories and sites, so that callers can
 * work against it without depending on a particular IIS implementation.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.WebServices.Helpers
{
    using System.Collections.Generic;

    /// <summary>
    /// The IIS commands of one IIS version (IISHelper picks IIS10Commands for IIS 8 and 10): application
    /// pools, the helper's site's virtual directories, and sites.
    /// </summary>
    public interface IIISCommands
    {
        List<string> GetAppPoolNames();

        bool AppPoolExists(string appPoolName);

        /// <summary>
        /// Validity comes back as the bool, and the reasons come back through errorMessages.
        /// </summary>
        bool IsAppPoolValid(string siteName, string appPoolName, out List<string> errorMessages);

        void CreateAppPool(string appPoolName);

        bool DeleteAppPool(string appPoolName);

        void UpdateAppPoolConfig(string appPoolName);

        void SetAppPoolIdentity(string appPoolName, string username, string password);

        void SetAppPoolIdentity(string appPoolName, AppPoolIdentityType identityType);

        void StartAppPool(string appPoolName);

        void StopAppPool(string appPoolName);

        bool VirtualDirectoryExists(string virtualDirectoryName);

        void CreateVirtualDirectory(string virtualDirectoryName, string physicalPath);

        bool DeleteVirtualDirectory(string virtualDirectoryName);

        void SetPhysicalPath(string virtualDirectoryName, string physicalPath);

        void AssignVirtualDirectoryToAppPool(string virtualDirectoryName, string appPoolName);

        long GetSiteID(string siteName);

        bool SiteExists(string siteName);

        List<string> PortInUse(int sitePort);

        /// <summary>
        /// The only member that exposes a Microsoft.Web.Administration type, so callers of
        /// CreateSite depend on that library too.
        /// </summary>
        global::Microsoft.Web.Administration.Site CreateSite(int sitePort, string siteName, string rootFolder, string sitepoolName, byte[] certificateHash, string hostName);

        bool DeleteSite(string siteName);

        bool StartSite(string siteName, bool waitUntilComplete);

        bool StopSite(string siteName, bool waitUntilComplete);

        IISServerState GetSiteStatus(string siteName);

        /// <summary>
        /// The outcome is the bool, with the reason in failureMessage; the parameters object is
        /// passed in, not returned.
        /// </summary>
        bool DiscoverIISSettings(string serverName, PelneRex.Resonance.ClusterShared.ClusterJobs.Processors.ConfigurationParameters parameters, string applicationName, out string failureMessage);
    }
}
