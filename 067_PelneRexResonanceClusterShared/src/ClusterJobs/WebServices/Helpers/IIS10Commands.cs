/*
 * Manages IIS configuration through Microsoft.Web.Administration.ServerManager: application pools,
 * applications under one site, and whole sites. Each method opens its own ServerManager, reads or
 * edits configuration, and calls CommitChanges only after a change. The only state kept between
 * calls is the owning IISHelper, whose SiteName picks the site for the virtual-directory methods,
 * so IISHelper.SetSite must run before those are used. A missing site, pool or directory may raise
 * a WebServicesException, return false, or be ignored, depending on the method. Site start, stop
 * and delete poll the site state once a second for up to 30 seconds.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.WebServices.Helpers
{
    using System;
    using System.Linq;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.ServiceProcess;
    using System.Security.Principal;

    using PelneRex.Shared.Exceptions;
    using PelneRex.KnownException;
    using global::Microsoft.Win32;
    using System.Threading;

    [Localizable(false)]
    public class IIS10Commands : IIISCommands
    {
        /// <summary>
        /// Set once by the constructor; supplies the current site name.
        /// </summary>
        private IISHelper Parent { get; set; }

        /// <summary>
        /// Read from the parent on every use, so a later SetSite call changes which site the
        /// following calls act on.
        /// </summary>
        private string SiteName
        {
            get
            {
                return this.Parent.SiteName;
            }
        }

        public IIS10Commands(IISHelper parentHelper)
        {
            this.Parent = parentHelper; 
        }

        /// <summary>
        /// Returns the name of every configured application pool; an empty list means none are
        /// defined.
        /// </summary>
        public List<string> GetAppPoolNames()
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            return serverManager.ApplicationPools.Select(appPool => appPool.Name).ToList();
        }

        /// <summary>
        /// The match ignores case using the current culture, so "MyPool" matches a pool named
        /// "mypool".
        /// </summary>
        public bool AppPoolExists(string appPoolName)
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            return serverManager.ApplicationPools.Where(appPool => appPool.Name.Equals(appPoolName, StringComparison.CurrentCultureIgnoreCase))
                .Select(appPool => appPool.Name).Any();
        }

        /// <summary>
        /// Checks existence first, then collects one message for each failed rule: Integrated
        /// pipeline mode and runtime "v4.0". A missing pool yields only the "does not exist"
        /// message. The result is true only when no message was added.
        /// </summary>
        public bool IsAppPoolValid(string siteName, string appPoolName, out List<string> errorMessages)
        {
            errorMessages = new List<string>();
            if (this.AppPoolExists(appPoolName))
            {
                var serverManager = new global::Microsoft.Web.Administration.ServerManager();
                var appPool = serverManager.ApplicationPools[appPoolName];
                if (appPool.ManagedPipelineMode != global::Microsoft.Web.Administration.ManagedPipelineMode.Integrated)
                {
                    errorMessages.Add("The application pool '" + appPoolName + "' does not have its Managed Pipeline Mode configured as 'Integrated'");
                }
                if (appPool.ManagedRuntimeVersion != "v4.0")
                {
                    errorMessages.Add("The application pool '" + appPoolName + "' does not have its .NET Framework Version configured as 'v4.0'");
                }
            }
            else
            {
                errorMessages.Add("The application pool '" + appPoolName + "' does not exist");
            }
            return errorMessages.Count == 0;
        }

        /// <summary>
        /// New pools start automatically, run runtime "v4.0" in Integrated mode as NetworkService,
        /// and idle out after one hour. Nothing is saved until CommitChanges.
        /// </summary>
        public void CreateAppPool(string appPoolName)
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            var appPool = serverManager.ApplicationPools.Add(appPoolName);
            appPool.AutoStart = true;
            appPool.ManagedRuntimeVersion = "v4.0";
            appPool.ManagedPipelineMode = global::Microsoft.Web.Administration.ManagedPipelineMode.Integrated;
            appPool.ProcessModel.IdentityType = global::Microsoft.Web.Administration.ProcessModelIdentityType.NetworkService;
            appPool.ProcessModel.IdleTimeout = TimeSpan.FromHours(1);
            serverManager.CommitChanges();
        }

        /// <summary>
        /// Returns false without changing anything when no pool has that name.
        /// </summary>
        public bool DeleteAppPool(string appPoolName)
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            var appPool = serverManager.ApplicationPools[appPoolName];
            if (appPool != null)
            {
                serverManager.ApplicationPools.Remove(appPool);
                serverManager.CommitChanges();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Forces runtime "v4.0" and Integrated mode on an existing pool, the same two settings
        /// IsAppPoolValid checks; a missing pool raises ApplicationPoolSpecifiedDoesNotExist.
        /// </summary>
        public void UpdateAppPoolConfig(string appPoolName)
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            var appPool = serverManager.ApplicationPools[appPoolName];
            if (appPool != null)
            {
                appPool.ManagedRuntimeVersion = "v4.0";
                appPool.ManagedPipelineMode = global::Microsoft.Web.Administration.ManagedPipelineMode.Integrated;

                serverManager.CommitChanges();
            }
            else
            {
                throw WebServicesException.ApplicationPoolSpecifiedDoesNotExist(appPoolName);
            }
        }

        /// <summary>
        /// Switches the pool to run as the given account. A missing pool is ignored without error.
        /// </summary>
        public void SetAppPoolIdentity(string appPoolName, string username, string password)
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            var appPool = serverManager.ApplicationPools[appPoolName];
            if (appPool != null)
            {
                appPool.ProcessModel.IdentityType = global::Microsoft.Web.Administration.ProcessModelIdentityType.SpecificUser;
                appPool.ProcessModel.UserName = username;
                appPool.ProcessModel.Password = password;
                serverManager.CommitChanges();
            }
        }

        /// <summary>
        /// SpecificUser is refused because it needs credentials, which only the username/password
        /// overload sets. Any other identity is applied to an existing pool, and a missing pool is
        /// ignored.
        /// </summary>
        public void SetAppPoolIdentity(string appPoolName, AppPoolIdentityType identityType)
        {
            if (identityType == AppPoolIdentityType.SpecificUser)
            {
                throw WebServicesException.PleaseUseSetAppPoolIdentityAppPoolNameUsernamePasswordToSetACustomIdentity();
            }
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            var appPool = serverManager.ApplicationPools[appPoolName];
            if (appPool != null)
            {
                appPool.ProcessModel.IdentityType = identityType;
                serverManager.CommitChanges();
            }
        }

        /// <summary>
        /// A missing pool is ignored through the null-conditional call.
        /// </summary>
        public void StartAppPool(string appPoolName)
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            var appPool = serverManager.ApplicationPools[appPoolName];
            appPool?.Start();
        }

        public void StopAppPool(string appPoolName)
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            var appPool = serverManager.ApplicationPools[appPoolName];
            appPool?.Stop();
        }

        /// <summary>
        /// Application paths are stored with a leading slash, so "Api" is looked up as "/Api",
        /// ignoring case. Returns false when the current site does not exist.
        /// </summary>
        public bool VirtualDirectoryExists(string virtualDirectoryName)
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            var site = serverManager.Sites[SiteName];
            var vDir = "/" + virtualDirectoryName;
            return site != null ? site.Applications.Where(app => app.Path.Equals(vDir, StringComparison.CurrentCultureIgnoreCase)).Any() : false;
        }

        /// <summary>
        /// Creates the application, or repoints it if it already exists. For example, "Api" with
        /// "D:\web\api" either adds "/Api" at that folder or changes the physical path of the
        /// existing application's first virtual directory. A missing site raises SiteDoesNotExist.
        /// </summary>
        public void CreateVirtualDirectory(string virtualDirectoryName, string physicalPath)
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            var site = serverManager.Sites[SiteName];
            var vDir = "/" + virtualDirectoryName;
            if (site != null)
            {
                // VirtualDirectoryExists opens its own ServerManager, so this check reads saved
                // configuration, not this instance's pending edits.
                if (this.VirtualDirectoryExists(virtualDirectoryName))
                {
                    var app = site.Applications[vDir];
                    app.VirtualDirectories[0].PhysicalPath = physicalPath;
                }
                else
                {
                    site.Applications.Add(vDir, physicalPath);
                }
                serverManager.CommitChanges();
            }
            else
            {
                throw WebServicesException.SiteDoesNotExist();
            }
        }

        /// <summary>
        /// Returns false when either the site or the application is missing; only an actual removal
        /// is committed.
        /// </summary>
        public bool DeleteVirtualDirectory(string virtualDirectoryName)
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            var site = serverManager.Sites[SiteName];
            var vDir = "/" + virtualDirectoryName;
            var app = site?.Applications[vDir];
            if (app != null)
            {
                site.Applications.Remove(app);
                serverManager.CommitChanges();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike CreateVirtualDirectory, this requires the application to exist and throws
        /// VirtualDirectoryDoesNotExist instead of adding it.
        /// </summary>
        public void SetPhysicalPath(string virtualDirectoryName, string physicalPath)
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            var site = serverManager.Sites[SiteName];
            var vDir = "/" + virtualDirectoryName;
            if (site != null)
            {
                if (this.VirtualDirectoryExists(virtualDirectoryName))
                {
                    var app = site.Applications[vDir];
                    app.VirtualDirectories[0].PhysicalPath = physicalPath;
                    serverManager.CommitChanges();
                }
                else
                {
                    throw WebServicesException.VirtualDirectoryDoesNotExist();
                }
            }
            else
            {
                throw WebServicesException.SiteDoesNotExist();
            }
        }

        /// <summary>
        /// Moves an existing application under the current site to the named pool. The pool name is
        /// not checked against the configured pools.
        /// </summary>
        public void AssignVirtualDirectoryToAppPool(string virtualDirectoryName, string appPoolName)
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            var site = serverManager.Sites[SiteName];
            var vDir = "/" + virtualDirectoryName;
            if (site != null)
            {
                if (this.VirtualDirectoryExists(virtualDirectoryName))
                {
                    var app = site.Applications[vDir];
                    app.ApplicationPoolName = appPoolName;
                    serverManager.CommitChanges();
                }
                else
                {
                    throw WebServicesException.VirtualDirectoryDoesNotExist();
                }
            }
            else
            {
                throw WebServicesException.SiteDoesNotExist();
            }
        }

        /// <summary>
        /// Looks up the site by the name passed in, not by SiteName; a missing site raises
        /// SiteDoesNotExist.
        /// </summary>
        public long GetSiteID(string siteName)
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            var site = serverManager.Sites[siteName];
            if (site != null)
            {
                return site.Id;
            }
            else
            {
                throw WebServicesException.SiteDoesNotExist();
            }
        }

        public bool SiteExists(string siteName)
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            var site = serverManager.Sites[siteName];
            return site != null;
        }

        /// <summary>
        /// Returns the names of all sites with at least one binding on the given port, skipping
        /// bindings that have no endpoint. An empty list means IIS is not using the port. Any
        /// failure is wrapped with the port number.
        /// </summary>
        public List<string> PortInUse(int sitePort)
        {
            try
            {
                var serverManager = new global::Microsoft.Web.Administration.ServerManager();
                return serverManager.Sites.Where(site => site.Bindings.Where(siteBinding => siteBinding.EndPoint != null && siteBinding.EndPoint.Port == sitePort).Any()).Select(site => site.Name).ToList();
            }
            catch (Exception ex)
            {
                throw WebServicesException.FailedToCheckIfPortNumberIsCurrentlyInUseWithinIIS(ex, sitePort);
            }
        }

        /// <summary>
        /// With a certificate hash, the site gets a secure binding "*:port:host" tied to that
        /// certificate. For example, port 443 and host "app.local" give "*:443:app.local", plus an
        /// extra http binding "*:80:app.local" when a host name is given. Without a hash, the site
        /// gets a single http binding on sitePort. An empty host name leaves the binding open to
        /// all host names. Applications added later default to sitepoolName.
        /// </summary>
        public global::Microsoft.Web.Administration.Site CreateSite(int sitePort, string siteName, string rootFolder, string sitepoolName, byte[] certificateHash, string hostName)
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            // SiteExists uses a separate ServerManager, so the check reflects saved configuration;
            // an existing site raises SiteAlreadyExists.
            if (!SiteExists(siteName))
            {
                global::Microsoft.Web.Administration.Site site;
                if (certificateHash != null)
                {
                    site = serverManager.Sites.Add(siteName, String.Format("*:{0}:{1}", sitePort, hostName), rootFolder, certificateHash);

                    if (!string.IsNullOrWhiteSpace(hostName))
                    {
                        var binding = site.Bindings.CreateElement("binding");
                        binding["protocol"] = "http";
                        binding["bindingInformation"] = "*:80:" + hostName;

                        site.Bindings.Add(binding);
                    }
                }
                else
                {
                    site = serverManager.Sites.Add(siteName, "http", String.Format("*:{0}:{1}", sitePort, hostName), rootFolder);
                }
                site.ApplicationDefaults.ApplicationPoolName = sitepoolName;
                serverManager.CommitChanges();
                return site;
            }
            else
            {
                throw WebServicesException.SiteAlreadyExists();
            }
        }

        /// <summary>
        /// Stops the site, then polls for up to 30 one-second intervals. The site is removed only
        /// once it reports Stopped, so the result is false both for a missing site and for one
        /// still not stopped after about 30 seconds.
        /// </summary>
        public bool DeleteSite(string siteName)
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            var site = serverManager.Sites[siteName];
            if (site != null)
            {
                site.Stop();
                var timeout = 30;
                while (site.State != global::Microsoft.Web.Administration.ObjectState.Stopped && timeout > 0)
                {
                    Thread.Sleep(1000);
                    timeout--;
                }
                if (site.State == global::Microsoft.Web.Administration.ObjectState.Stopped)
                {
                    serverManager.Sites.Remove(site);
                    serverManager.CommitChanges();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A missing site raises SiteDoesNotExist. Without waiting, the result is true as soon as
        /// Start returns. With waiting, it is whether the site reached Started within about 30
        /// seconds.
        /// </summary>
        public bool StartSite(string siteName, bool waitUntilComplete)
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            var site = serverManager.Sites[siteName];
            if (site != null)
            {
                site.Start();
                if (waitUntilComplete)
                {
                    var timeout = 30;
                    while (site.State != global::Microsoft.Web.Administration.ObjectState.Started && timeout > 0)
                    {
                        Thread.Sleep(1000);
                        timeout--;
                    }
                    return site.State == global::Microsoft.Web.Administration.ObjectState.Started;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                throw WebServicesException.SiteDoesNotExist();
            }
        }

        /// <summary>
        /// Mirrors StartSite but also returns true when the site does not exist, so callers cannot
        /// tell a missing site from a stopped one.
        /// </summary>
        public bool StopSite(string siteName, bool waitUntilComplete)
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            var site = serverManager.Sites[siteName];
            if (site != null)
            {
                site.Stop();
                if (waitUntilComplete)
                {
                    var timeout = 30;
                    while (site.State != global::Microsoft.Web.Administration.ObjectState.Stopped && timeout > 0)
                    {
                        Thread.Sleep(1000);
                        timeout--;
                    }
                    return site.State == global::Microsoft.Web.Administration.ObjectState.Stopped;
                }
                else
                {
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Maps the IIS object state onto IISServerState; any state outside the four listed ones
        /// becomes Unknown. A missing site raises SiteDoesNotExist.
        /// </summary>
        public IISServerState GetSiteStatus(string siteName)
        {
            var serverManager = new global::Microsoft.Web.Administration.ServerManager();
            var site = serverManager.Sites[siteName];
            if (site != null)
            {
                switch (site.State)
                {
                    case global::Microsoft.Web.Administration.ObjectState.Starting:
                        return IISServerState.Starting;
                    case global::Microsoft.Web.Administration.ObjectState.Started:
                        return IISServerState.Started;
                    case global::Microsoft.Web.Administration.ObjectState.Stopping:
                        return IISServerState.Stopping;
                    case global::Microsoft.Web.Administration.ObjectState.Stopped:
                        return IISServerState.Stopped;
                    default:
                        return IISServerState.Unknown;
                }
            }
            else
            {
                throw WebServicesException.SiteDoesNotExist();
            }
        }

        /// <summary>
        /// Candidates are sites with at least one https binding and exactly one application at "/"
        /// plus the name, matched ignoring case. With none, it logs an information entry under an
        /// empty job ID and returns null. Otherwise the first candidate not named "Development"
        /// wins, and a "Development" site is returned only when it is the sole kind of candidate.
        /// Failures are wrapped with the application name.
        /// </summary>
        private global::Microsoft.Web.Administration.Site GetSiteUsingApplication(string applicationName)
        {
            try
            {
                var serverManager = new global::Microsoft.Web.Administration.ServerManager();
                var sites = serverManager.Sites.Where(site => site.Bindings.Where(siteBinding => siteBinding.Protocol == "https").Any() && site.Applications.Where(siteApp => string.Equals(siteApp.Path, "/" + applicationName, StringComparison.InvariantCultureIgnoreCase)).Count() == 1).ToArray();
                if (!sites.Any())
                {
                    DeploymentStatusLog.LogMessage(Guid.Empty, "Discover settings", "No web sites exist on this machine with a https binding for the application " + applicationName + " applications", DeploymentLogStatus.Information);
                    return null;
                }
                var preferredSite = sites.FirstOrDefault(site => site.Name != "Development");
                if (preferredSite != null)
                {
                    return preferredSite;
                }
                return sites.First();
            }
            catch (Exception ex)
            {
                throw WebServicesException.FailedToLookForSiteThatMatchesApplicationProvided(ex, applicationName);
            }
        }

        /// <summary>
        /// Fills the parameters from the found site: site name, root folder, application pool,
        /// https port and certificate hash. Returns false with failureMessage set when no candidate
        /// site exists. Every exception, including the one already wrapped by
        /// GetSiteUsingApplication, is wrapped again.
        /// </summary>
        public bool DiscoverIISSettings(string serverName, PelneRex.Resonance.ClusterShared.ClusterJobs.Processors.ConfigurationParameters parameters, string applicationName, out string failureMessage)
        {
            try
            {
                failureMessage = null;
                var actualSite = GetSiteUsingApplication(applicationName);
                if (actualSite != null)
                {
                    parameters.IISSiteName = actualSite.Name;

                    // The root folder is set only when the site has a root application with a root
                    // virtual directory; otherwise IISSiteRootFolder keeps its previous value.
                    var rootApp = actualSite.Applications.Where(app => app.Path == "/").FirstOrDefault();
                    if (rootApp != null)
                    {
                        var rootVDir = rootApp.VirtualDirectories.Where(vDir => vDir.Path == "/").FirstOrDefault();
                        if (rootVDir != null)
                        {
                            var environmentVariable = Environment.GetEnvironmentVariable("windir", EnvironmentVariableTarget.Machine);
                            System.Diagnostics.Contracts.Contract.Assert(!String.IsNullOrWhiteSpace(environmentVariable), "IIS10Commands.DiscoverIISSettings ==> !string.IsNullOrWhiteSpace(environmentVariable)");
                            // The drive is taken from the machine windir value. For example,
                            // "C:\Windows" gives root "C:\", trimmed to "C:", so
                            // "%SystemDrive%\inetpub\wwwroot" becomes "C:\inetpub\wwwroot".
                            var systemDrive = new System.IO.DirectoryInfo(environmentVariable).Root.FullName.TrimEnd('\\');
                            parameters.IISSiteRootFolder = rootVDir.PhysicalPath.Replace("%SystemDrive%", systemDrive);
                        }
                    }

                    // First cannot fail here, because the site was chosen for having exactly one
                    // application at this path.
                    var siteApp = actualSite.Applications.Where(app => string.Equals(app.Path, "/" + applicationName, StringComparison.InvariantCultureIgnoreCase)).First();
                    parameters.IISAppPoolName = siteApp.ApplicationPoolName;

                    // The site was chosen for having an https binding, so First finds one; when
                    // there are several, the first is used.
                    var siteBinding = actualSite.Bindings.Where(bind => bind.Protocol == "https").First();
                    // Binding information has the form "address:port:host". For example,
                    // "*:443:app.local" splits into three parts with "443" at index 1. If that
                    // part does not parse, the port in the parameters is left unchanged.
                    var parts = siteBinding.BindingInformation.Split(':');
                    int portNumber;
                    if (parts.Length >= 2 && Int32.TryParse(parts[1], out portNumber))
                    {
                        parameters.SetPortNumber(portNumber);
                    }
                    // The certificate hash is stored as text only when the binding carries one.
                    if (siteBinding.CertificateHash != null)
                    {
                        parameters.IISCertificateHash = PelneRex.Resonance.ClusterShared.ClusterJobs.Processors.ConfigurationParameters.ByteArrayToString(siteBinding.CertificateHash);
                    }

                    return true;
                }

                failureMessage = "An IIS site '" + applicationName + "' could not be found on '" + serverName + "'";
                return false;
            }
            catch (Exception ex)
            {
                throw WebServicesException.FailedToDiscoverIIS7ApplicationSettings(ex);
            }
        }
    }
}
