/*
 * Checks, for each .NET Framework version named in the job configuration, whether that version is
 * present, using registry values from a fixed table built in the constructor.
 * OnRootConfigurationElementChanged collects the requested versions from CheckVersion elements and
 * sets the description. Execute needs that list: it looks up each version in the table and logs a
 * found, not found or unknown message for it. A version counts as found when its install value
 * exists and, for rows that carry a release number, the release value read is at least that
 * number. An error while checking one version is logged and does not stop the others.
 */
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Prerequisites
{
    [Localizable(false)]
    public class DotNetPrereqJob : ClientConfigurationJob
    {
        /// <summary>
        /// One row of the lookup table: the version text that configuration must match, the
        /// registry value whose presence means installed, a second registry value, and a minimum
        /// release number where zero means no release check.
        /// </summary>
        class DotNetFrameworkKey
        {
            public string Version { get; set; }
            public string IsInstalledKey { get; set; }
            /// <summary>
            /// Read only when ReleaseNumber is above zero, and then as an integer; for rows without
            /// a release number it is stored but never read by Execute.
            /// </summary>
            public string ServicePackKey { get; set; }
            public int ReleaseNumber { get; set; }

            public DotNetFrameworkKey(string version, string isInstalledKey, string servicePackKey, int releaseNumber = 0)
            {
                this.Version = version;
                this.IsInstalledKey = isInstalledKey;
                this.ServicePackKey = servicePackKey;
                this.ReleaseNumber = releaseNumber;
            }
        }

        /// <summary>
        /// Searched in order with FirstOrDefault, so a duplicated version text would only ever use
        /// its first row. The 4.5.2, 4.6.1, 4.7.1 and 4.8 rows share the same two registry values
        /// and differ only by release number.
        /// </summary>
        private List<DotNetFrameworkKey> DotNetFrameworkKeys { get; set; }

        /// <summary>
        /// Filled only by OnRootConfigurationElementChanged, and Execute iterates it. Duplicate
        /// versions are kept, so each copy is checked and logged again.
        /// </summary>
        private List<string> CheckVersions { get; set; }

        public DotNetPrereqJob()
            : base()
        {
            base.Description = "Determine if the correct version of .NET is installed";

            this.DotNetFrameworkKeys = new List<DotNetFrameworkKey>();
            this.DotNetFrameworkKeys.Add(new DotNetFrameworkKey("1.0", @"HKEY_LOCAL_MACHINE\Software\Microsoft\.NETFramework\Policy\v1.0\3705", @"HKEY_LOCAL_MACHINE\Software\Microsoft\Active Setup\Installed Components\{78705f0d-e8db-4b2d-8193-982bdda15ecd}\Version"));
            this.DotNetFrameworkKeys.Add(new DotNetFrameworkKey("1.1", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v1.1.4322\Install", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v1.1.4322\SP"));
            this.DotNetFrameworkKeys.Add(new DotNetFrameworkKey("2.0", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v2.0.50727\Install", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v2.0.50727\SP"));
            this.DotNetFrameworkKeys.Add(new DotNetFrameworkKey("3.0", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v3.0\Setup\InstallSuccess", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v3.0\SP"));
            this.DotNetFrameworkKeys.Add(new DotNetFrameworkKey("3.5", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v3.5\Install", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v3.5\SP"));
            this.DotNetFrameworkKeys.Add(new DotNetFrameworkKey("4.0 Client Profile", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Client\Install", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Client\Servicing"));
            this.DotNetFrameworkKeys.Add(new DotNetFrameworkKey("4.0 Full Profile", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Install", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Servicing"));
            // Worked example of the release check on these four rows: a Release value of 461900 is
            // at least 379893, 394254 and 461308, so 4.5.2, 4.6.1 and 4.7.1 are found, but it is
            // below 528040, so 4.8 is not found.
            this.DotNetFrameworkKeys.Add(new DotNetFrameworkKey("4.5.2", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Install", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Release", 379893));
            this.DotNetFrameworkKeys.Add(new DotNetFrameworkKey("4.6.1", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Install", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Release", 394254));
            this.DotNetFrameworkKeys.Add(new DotNetFrameworkKey("4.7.1", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Install", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Release", 461308));
            this.DotNetFrameworkKeys.Add(new DotNetFrameworkKey("4.8", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Install", @"HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full\Release", 528040));
        }

        protected override void OnRootConfigurationElementChanged()
        {
            // CheckVersion elements with a missing or empty version attribute are then dropped
            // without any message, so they neither count toward the description nor get checked.
            base.OnRootConfigurationElementChanged();

            // Read configuration parameters.
            this.CheckVersions = (from element in this.RootConfigurationElement.Elements("CheckVersion")
                                  where element.Attribute("version") != null && !string.IsNullOrEmpty(element.Attribute("version").Value)
                                  select element.Attribute("version").Value)
                                 .ToList();

            // Update description.
            if (this.CheckVersions.Count == 1)
            {
                // With exactly one version the description names it, with two or more it gives
                // only the count, and with none Execute has nothing to loop over.
                base.Description = "Determine if .NET v" + this.CheckVersions.First() + " is installed";
            }
            else if (this.CheckVersions.Count > 0)
            {
                base.Description = string.Format("Determine if {0} different versions of the .NET Framework are installed", this.CheckVersions.Count);
            }
            else
            {
                base.Description = "No versions to check";
            }
        }

        public override void Execute()
        {
            try
            {
                foreach (string checkVersion in this.CheckVersions)
                {
                    try
                    {
                        // Check the registry value.
                        DotNetFrameworkKey frameworkKey = (from DotNetFrameworkKey key in this.DotNetFrameworkKeys
                                                           where key.Version.Equals(checkVersion, StringComparison.CurrentCultureIgnoreCase)
                                                           select key).FirstOrDefault();
                        // The match ignores case under the current culture but otherwise needs the
                        // exact table text, such as '4.0 Full Profile'; a value like '4' matches
                        // no row and is reported as unknown.
                        if (frameworkKey != null)
                        {
                            // Any non-null result counts as installed, whatever its type or
                            // content; null means not installed.
                            object installedValue = ClusterSharedRegistryHelper.GetRegistryValue<object>(frameworkKey.IsInstalledKey, null);
                            if (installedValue != null)
                            {
                                // Where a release number is given, the installed release must be at least that number.
                                if (frameworkKey.ReleaseNumber > 0)
                                {
                                    // A release value that comes back as 0 can never meet a
                                    // positive ReleaseNumber, so that version is reported as not
                                    // found.
                                    int releaseNumber = ClusterSharedRegistryHelper.GetRegistryValue<int>(frameworkKey.ServicePackKey, 0);
                                    if (releaseNumber >= frameworkKey.ReleaseNumber)
                                    {
                                        base.LogInfoMessage(".NET Version {0} was found", checkVersion);
                                    }
                                    else
                                    {
                                        base.LogErrorMessage(".NET Version {0} was not found", checkVersion);
                                    }
                                }
                                else
                                {
                                    // This prerequisite is met.
                                    base.LogInfoMessage(".NET Version {0} was found", checkVersion);
                                }
                            }
                            else
                            {
                                // This prerequisite is not met.
                                base.LogErrorMessage(".NET Version {0} was not found", checkVersion);
                            }
                        }
                        else
                        {
                            base.LogErrorMessage("Unknown .NET version provided: {0}", checkVersion);
                        }
                    }
                    catch (Exception exception)
                    {
                        // Catching inside the loop lets the remaining versions still be checked;
                        // the outer catch only logs errors raised outside this per-version block.
                        base.LogException("An error occurred while attempting to check the registry whether .NET Version " + checkVersion + " is installed", exception);
                    }
                }
            }
            catch (Exception exception)
            {
                base.LogException(exception);
            }
        }
    }
}
