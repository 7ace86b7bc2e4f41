/*
 * Checks, for each .NET Framework version named in the job configuration, whether the registry
 * shows it as installed, and logs one found, not-found or unknown-version message per version. The
 * constructor builds a fixed table of DotNetFrameworkKey records.
 * OnRootConfigurationElementChanged reads the CheckVersion elements into CheckVersions and sets
 * the Description from how many there are. Execute depends on that list, matching each entry
 * against the table by label. A version passes when its install key yields a value and, where the
 * record sets a minimum release number, the value read from its second key reaches that minimum. A
 * failure for one version is logged and the loop moves on to the next.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Principal;
using System.ServiceProcess;
using System.Xml.Linq;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Prerequisites
{
    [Localizable(false)]
    public class DotNetPrereqJob : ConfigurationJob
    {
        #region Private Members

        /// <summary>
        /// Filled once in the constructor. Execute takes the first entry whose Version equals the
        /// configured string ignoring case, so these labels are the exact strings a CheckVersion
        /// attribute must use, e.g. "4.0 Full Profile" and not "4.0".
        /// </summary>
        private List<DotNetFrameworkKey> DotNetFrameworkKeys { get; set; }

        /// <summary>
        /// Non-empty version attribute values in document order, duplicates kept. The list stays
        /// null until OnRootConfigurationElementChanged runs, and Execute iterates it without a
        /// null check.
        /// </summary>
        private List<string> CheckVersions { get; set; }
        #endregion

        #region Ctor

        public DotNetPrereqJob()
        {
            // The default text shown until configuration arrives. In the table that follows, the
            // last four entries share the v4\Full paths and differ only in release number, so they
            // read the same two values and are told apart only by comparing Release against each
            // threshold.
            Description = PelneRex.Shared.Globalization.Shared.DetermineIfTheCorrectVersionOfNETIsInstalled;
            //list copied from http://social.msdn.microsoft.com/Forums/en-US/netfxsetup/thread/39f43759-0d55-4a4a-8483-c101026aa9ae
            DotNetFrameworkKeys = new List<DotNetFrameworkKey>
            {
                new DotNetFrameworkKey("1.0", 
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\.NETFramework\Policy\v1.0\3705", 
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\Active Setup\Installed Components\{78705f0d-e8db-4b2d-8193-982bdda15ecd}\Version"),
                new DotNetFrameworkKey("1.1", 
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v1.1.4322\Install", 
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v1.1.4322\SP"),
                new DotNetFrameworkKey("2.0", 
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v2.0.50727\Install", 
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v2.0.50727\SP"),
                new DotNetFrameworkKey("3.0", 
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v3.0\Setup\InstallSuccess", 
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v3.0\SP"),
                new DotNetFrameworkKey("3.5", 
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v3.5\Install",
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v3.5\SP"),
                new DotNetFrameworkKey("4.0 Client Profile",
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Client\Install",
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Client\Servicing"),
                new DotNetFrameworkKey("4.0 Full Profile",
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Install",
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Release"),
                new DotNetFrameworkKey("4.5.2",
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Install",
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Release",
                                        379893),
                new DotNetFrameworkKey("4.6.1",
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Install",
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Release",
                                        394254),
                new DotNetFrameworkKey("4.7.1",
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Install",
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Release",
                                        461308),
                new DotNetFrameworkKey("4.8",
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Install",
                                       @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Release",
                                        528040),
            };
        }

        protected override void OnRootConfigurationElementChanged()
        {
            // An element with a missing or empty version attribute is dropped, so <CheckVersion/>
            // adds nothing. The same version given twice is checked and logged twice.
            CheckVersions = this.RootConfigurationElement.Elements("CheckVersion")
                    .Where(element => !string.IsNullOrEmpty(element?.Attribute("version")?.Value))
                    .Select(element => element.Attribute("version").Value).ToList();

            // With one element "4.8" the single-version text gets "4.8". With three elements the
            // multi-version text gets the count 3. With none, NoVersionsToCheck is shown and
            // Execute logs nothing.
            if (CheckVersions.Count == 1)
            {
                Description = string.Format(PelneRex.Shared.Globalization.Shared.DetermineIfNETIsInstalled, CheckVersions.First());
            }
            else if (CheckVersions.Count > 0)
            {
                Description = string.Format(PelneRex.Shared.Globalization.Shared.DetermineIfDifferentVersionsOfNETFrameworkAreInstalled, CheckVersions.Count);
            }
            else
            {
                Description = PelneRex.Shared.Globalization.Shared.NoVersionsToCheck;
            }
        }
        #endregion

        #region Public Methods

        public override void Execute()
        {
            // Catches anything that escapes the loop, such as the null CheckVersions seen when
            // configuration was never applied, and logs it as a single exception.
            try
            {
                foreach (var checkVersion in CheckVersions)
                {
                    // Keeps a registry failure for one version from stopping the checks of the
                    // remaining versions.
                    try
                    {
                        //locate key associated with the version being checked
                        var frameworkKey = DotNetFrameworkKeys
                            .Where(key => key.Version.Equals(checkVersion,
                                 StringComparison.CurrentCultureIgnoreCase))
                                        .FirstOrDefault();

                        // Null means the configured string matched no label, e.g. "4.0" or
                        // "4.8.1", which is reported as unknown instead of not installed.
                        if (frameworkKey != null)
                        {
                            // Read as object so that any value type counts. Only presence matters
                            // here, and the code treats a null result as not installed.
                            var isInstalled = ClusterSharedRegistryHelper.GetRegistryValue<object>(frameworkKey.IsInstalledKey);
                            //if the version is installed
                            if (isInstalled != null)
                            {
                                //if a release number is associated with the version being checked
                                //check that the service pack is equal or greater to the release number
                                if (frameworkKey.ReleaseNumber > 0)
                                {
                                    // For entries with a threshold, the ServicePackKey path points
                                    // at the Release value. For example, a machine whose Release
                                    // equals the 4.7.1 threshold of 461308 passes the "4.7.1"
                                    // check but fails "4.8", whose threshold is 528040.
                                    var servicePack = ClusterSharedRegistryHelper.GetRegistryValue<int>(frameworkKey.ServicePackKey);
                                    if (servicePack >= frameworkKey.ReleaseNumber)
                                    {
                                        LogInfoMessage(".NET Version {0} was found", checkVersion);
                                    }
                                    else
                                    {
                                        LogErrorMessage(".NET Version {0} was not found", checkVersion);
                                    }
                                }
                                //otherwise the version has been found
                                else
                                {
                                    // Entries without a threshold, from "1.0" through "4.0 Full
                                    // Profile", pass on the install key alone, and their second
                                    // key is never read.
                                    LogInfoMessage(".NET Version {0} was found", checkVersion);
                                }
                            }
                            //if the version is not installed we've determined that the check version was not found
                            //this can be an inaccurate check because some installs of the .NET framework do not correctly update the registry.
                            else
                            {
                                LogErrorMessage(".NET Version {0} was not found", checkVersion);
                            }
                        }
                        //if we didn't find a key associated with the check version, the version is unknown
                        else
                        {
                            LogErrorMessage("Unknown .NET version provided: {0}", checkVersion);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The version string is part of the message so the log shows which check
                        // failed. The loop then continues with the next version.
                        LogException("An error occurred while attempting to check the registry whether .NET Version " + checkVersion + " is installed", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
        #endregion

        #region Helper classes
        /// <summary>
        /// Registry lookup record for one version label. A ReleaseNumber of 0 means no minimum
        /// release is enforced.
        /// </summary>
        private class DotNetFrameworkKey
        {
            #region Public Properties

            public string Version { get; set; }

            public string IsInstalledKey { get; set; }

            public string ServicePackKey { get; set; }

            public int ReleaseNumber { get; set; }

            #endregion

            #region Ctor

            /// <summary>
            /// releaseNumber defaults to 0. Execute only compares when the value is above 0, so any
            /// value of 0 or less turns the release check off.
            /// </summary>
            public DotNetFrameworkKey(string version, string isInstalledKey, string servicePackKey, int releaseNumber = 0)
            {
                Version = version;
                IsInstalledKey = isInstalledKey;
                ServicePackKey = servicePackKey;
                ReleaseNumber = releaseNumber;
            }

            #endregion
        }
        #endregion
    }
}
