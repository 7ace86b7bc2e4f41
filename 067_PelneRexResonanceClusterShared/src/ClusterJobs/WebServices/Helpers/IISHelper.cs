/*
 * Holds the job ID, task name and server name for IIS deployment work and sends log entries to
 * DeploymentStatusLog tagged with that job and task. The constructor reads the IIS version from
 * the registry and selects IIS10Commands for major version 8 or 10; any other version raises
 * WebServicesException. SetSite must be called before site-scoped commands run, because
 * IIS10Commands reads SiteName back from this object.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.WebServices.Helpers
{
    using System;
    using System.IO;
    using System.ComponentModel;
    
    using PelneRex.Shared.Exceptions;
    using PelneRex.KnownException;

    [Localizable(false)]
    public class IISHelper
    {       
        private const string IISVersionSubKey = @"HKEY_LOCAL_MACHINE\Software\Microsoft\InetStp";

        public string TaskName { get; private set; }

        public string ServerName { get; private set; }

        public string SiteName { get; private set; }

        public long SiteID { get; private set; }

        public Guid JobID { get; set; }

        public IIISCommands Commands { get; private set; }

        public IISHelper(Guid jobID, string taskName, string serverName)
        {
            JobID = jobID;
            TaskName = taskName;
            ServerName = serverName;

            var serverVersion = GetServerVersion();
            switch (serverVersion.Major)
            {
                case 8:
                case 10:
                    this.Commands = new IIS10Commands(this);
                    break;
                default:
                    throw WebServicesException.HelperClassOnlyWorksWithIISVersionAndAbove(serverVersion);
            }
        }

        public void SetSite(string siteName)
        {
            this.SiteName = siteName;
            // GetSiteID throws when the site is missing, but by then SiteName has already been
            // assigned.
            this.SiteID = Commands.GetSiteID(SiteName);
        }

        /// <summary>
        /// Reads MajorVersion and MinorVersion under the InetStp key, each defaulting to 0, so a
        /// machine without these values yields 0.0 and the constructor throws.
        /// </summary>
        public Version GetServerVersion()
        {
            var majorVersion = ClusterSharedRegistryHelper.GetRegistryValue<int>(Path.Combine(IISVersionSubKey, "MajorVersion"), 0);
            var minorVersion = ClusterSharedRegistryHelper.GetRegistryValue<int>(Path.Combine(IISVersionSubKey, "MinorVersion"), 0);

            return new Version(majorVersion, minorVersion);
        }

        /// <summary>
        /// Forwards to the selected command set, reordering the arguments to match its signature.
        /// </summary>
        public bool DiscoverIISSettings(string serverName, string applicationName, Resonance.ClusterShared.ClusterJobs.Processors.ConfigurationParameters parameters, out string failureMessage)
        {
            return Commands.DiscoverIISSettings(serverName, parameters, applicationName, out failureMessage);
        }

        public void LogMessage(string message, DeploymentLogStatus status)
        {
            DeploymentStatusLog.LogMessage(JobID, TaskName, message, status);
        }

        public void LogMessage(string message, string detailedMessage, DeploymentLogStatus status)
        {
            DeploymentStatusLog.LogMessage(JobID, TaskName, message, detailedMessage, status);
        }

        public void LogException(Exception ex)
        {
            DeploymentStatusLog.LogException(JobID, TaskName, ex);
        }

        public void LogException(string message, Exception ex)
        {
            DeploymentStatusLog.LogException(JobID, TaskName, message, ex);
        }
    }
}
