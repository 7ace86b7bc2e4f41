/*
 * Upgrades an installed realtime web site, its client script folder and a realtime agent service
 * from a deployment folder, by copying files and merging configuration. Upgrade checks every
 * configured target first, then runs the script, site and agent steps in that order, writing to
 * one StringBuilder log and turning any step failure into an error result. File lists are filtered
 * by the installed assembly version and copied with CopyFiles. web.config files are merged from
 * deployment copies with LINQ to XML, appsettings JSON with Json.NET, and the client config script
 * by line edits.
 */
using PelneRex.Resonance.ClusterShared.ClientJobs.Upgrades;
using PelneRex.Resonance.Process.Interactions.Realtime;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Shared.Exceptions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.ComponentModel;

namespace PelneRex.Resonance.ClusterShared
{
    /// <summary>
    /// Marks the literal file names, setting keys and log messages in this class as text that
    /// localization analysis should not flag for translation.
    /// </summary>
    [Localizable(false)]
    public static class ClientWebUpgradeHelper
    {
        /// <summary>
        /// Name of the current client config script, used for both the deployment source and the
        /// installed target inside an rpiwebclient folder. WebProcessorUpgradeFiles lists it with
        /// OnlyIfMissing, so the file copy never overwrites an installed copy; the script step
        /// edits that copy instead.
        /// </summary>
        public static string LatestJavascriptConfigFileName
        {
            get
            {
                return "nortaliaWebClient.config.js";
            }
        }

        /// <summary>
        /// Fixed name of the older assignment-style client config file;
        /// UpgradeFromLegacyJSConfigFile itself takes full paths from its caller rather than this
        /// name.
        /// </summary>
        public static string LegacyJavascriptConfigFileName
        {
            get
            {
                return "rpiweblib_config.js";
            }
        }

        public static Version LatestMaxVersion
        {
            get
            {
                return new Version(6, 6, 999999, 0);
            }
        }

        /// <summary>
        /// Files removed from the site before new files are copied; FilePath is relative to the
        /// site root and empty means the root itself. Each getter call builds a fresh list, so
        /// callers may change the result without affecting later calls.
        /// </summary>
        public static List<WebSiteFile> RealtimeAPIDeleteFiles
        {
            get
            {
                return new List<WebSiteFile>
                {
                    new WebSiteFile { FileName = "Decision.svc", FilePath = string.Empty, LatestVersion = LatestMaxVersion },
                    new WebSiteFile { FileName = "PelneRex.Resonance.WebFormProcessor.dll", FilePath = "bin", LatestVersion = LatestMaxVersion },
                    new WebSiteFile { FileName = "Links.aspx", FilePath = "NORTALIAWebEvents", LatestVersion = LatestMaxVersion },
                    new WebSiteFile { FileName = "Pelnerex.Resonance.WindowsAzureCache.dll", FilePath = "bin", LatestVersion = LatestMaxVersion },
                    new WebSiteFile { FileName = "Microsoft.Practices.EnterpriseLibrary.Logging.Database.dll", FilePath = "bin", LatestVersion = LatestMaxVersion },
                    new WebSiteFile { FileName = "Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Logging.dll", FilePath = "bin", LatestVersion = LatestMaxVersion }
                };
            }
        }

        /// <summary>
        /// Copy plan for the realtime site: each entry is a search pattern plus a relative folder
        /// whose flags go straight into CopyFiles. CopySubFiles recurses into subfolders with the
        /// same pattern, OnlyIfMissing keeps an existing target file, and DeleteAnyOtherFile clears
        /// bin of matching files that the deployment does not ship.
        /// </summary>
        public static List<WebSiteFile> WebProcessorUpgradeFiles
        {
            get
            {
                return new List<WebSiteFile>
                {
                    new WebSiteFile { FileName = WebPublishingHelper.NORTALIAWebClientFileName, FilePath = "rpiwebclient" , LatestVersion = LatestMaxVersion },
                    new WebSiteFile { FileName = LatestJavascriptConfigFileName, FilePath = "rpiwebclient" , LatestVersion = LatestMaxVersion, OnlyIfMissing = true },
                    new WebSiteFile { FileName = "*.ico", FilePath = string.Empty , LatestVersion = LatestMaxVersion },
                    new WebSiteFile { FileName = "*.asax", FilePath = string.Empty , LatestVersion = LatestMaxVersion },
                    new WebSiteFile { FileName = "*.png", FilePath = string.Empty , LatestVersion = LatestMaxVersion },
                    new WebSiteFile { FileName = "*.aspx", FilePath = string.Empty , LatestVersion = LatestMaxVersion, CopySubFiles = true },
                    new WebSiteFile { FileName = "*.dll", FilePath = "bin" , LatestVersion = LatestMaxVersion, DeleteAnyOtherFile = true },
                    new WebSiteFile { FileName = "*.xml", FilePath = "App_Data" , LatestVersion = LatestMaxVersion },
                    new WebSiteFile { FileName = "*.*", FilePath = "Swagger" , LatestVersion = LatestMaxVersion, CopySubFiles = true },
                    new WebSiteFile { FileName = "*.*", FilePath = "Content" , LatestVersion = LatestMaxVersion, CopySubFiles = true },
                    new WebSiteFile { FileName = "*.*", FilePath = "fonts" , LatestVersion = LatestMaxVersion, CopySubFiles = true },
                    new WebSiteFile { FileName = "*.*", FilePath = "Views" , LatestVersion = LatestMaxVersion, CopySubFiles = true }
                };
            }
        }

        /// <summary>
        /// Copy plan for the agent service. It has no client script, App_Data or Swagger entries,
        /// and its *.dll entry has no DeleteAnyOtherFile, so extra assemblies in the service's bin
        /// are kept and only tmp_*.dll leftovers are swept there.
        /// </summary>
        public static List<WebSiteFile> DataDecisionServiceUpgradeFiles
        {
            get
            {
                return new List<WebSiteFile>
                {
                    new WebSiteFile { FileName = "*.ico", FilePath = string.Empty , LatestVersion = LatestMaxVersion },
                    new WebSiteFile { FileName = "*.asax", FilePath = string.Empty , LatestVersion = LatestMaxVersion },
                    new WebSiteFile { FileName = "*.png", FilePath = string.Empty , LatestVersion = LatestMaxVersion },
                    new WebSiteFile { FileName = "*.aspx", FilePath = string.Empty , LatestVersion = LatestMaxVersion, CopySubFiles = true },
                    new WebSiteFile { FileName = "*.dll", FilePath = "bin" , LatestVersion = LatestMaxVersion },
                    new WebSiteFile { FileName = "*.*", FilePath = "Content" , LatestVersion = LatestMaxVersion, CopySubFiles = true },
                    new WebSiteFile { FileName = "*.*", FilePath = "fonts" , LatestVersion = LatestMaxVersion, CopySubFiles = true },
                    new WebSiteFile { FileName = "*.*", FilePath = "Views" , LatestVersion = LatestMaxVersion, CopySubFiles = true }
                };
            }
        }

        public static List<WebSiteFile> GetWebProcessorFilesToUpgrade(this Version installedVersion)
        {
            List<WebSiteFile> toupgrade = new List<WebSiteFile>();
            foreach (WebSiteFile f in WebProcessorUpgradeFiles)
            {
                if (f.LatestVersion.CompareTo(installedVersion) > 0)
                {
                    toupgrade.Add(f);
                }
            }
            return toupgrade;
        }

        /// <summary>
        /// Same strict-greater filter over the six files to delete. The property is read once into
        /// a local because each read builds a new list.
        /// </summary>
        public static List<WebSiteFile> GetWebProcessorFilesToDelete(this Version installedVersion)
        {
            List<WebSiteFile> todelete = new List<WebSiteFile>();
            List<WebSiteFile> delete = RealtimeAPIDeleteFiles;
            foreach (WebSiteFile f in delete)
            {
                if (f.LatestVersion.CompareTo(installedVersion) > 0)
                {
                    todelete.Add(f);
                }
            }
            return todelete;
        }

        /// <summary>
        /// Same filter as the site version, applied to the agent service's eight entries.
        /// </summary>
        public static List<WebSiteFile> GetDataDecisionFilesToUpgrade(this Version installedVersion)
        {
            List<WebSiteFile> toupgrade = new List<WebSiteFile>();
            foreach (WebSiteFile f in DataDecisionServiceUpgradeFiles)
            {
                if (f.LatestVersion.CompareTo(installedVersion) > 0)
                {
                    toupgrade.Add(f);
                }
            }
            return toupgrade;
        }

        public static bool UpgradeRealtimeAppSettingsJson(StringBuilder logBuilder,
            Version installedVersion,
            string configurationFilename,
            string deploymentConfigurationFileName)
        {
            try
            {
                // The file is not even read for versions above the ceiling, and true is returned,
                // so callers treat that case as success.
                if (installedVersion.CompareTo(LatestMaxVersion) > 0)
                {
                    // this version of the installed configuration is greater than the latest version expected
                    return true;
                }

                // The whole file is parsed up front. A missing file or a JSON syntax error goes to
                // the catch below and yields false with the message logged.
                JObject installedsettings = JObject.Parse(File.ReadAllText(configurationFilename));
                // Set by any step that adds or moves a key, so a file that already has everything
                // is not rewritten.
                bool upgraded = false;

                JToken installedrealtime;
                // The RealtimeAPIConfiguration root is required. Without it, the thrown
                // configuration exception is caught below and reported as a failed upgrade, and
                // nothing is written.
                if (installedsettings.TryGetValue("RealtimeAPIConfiguration", out installedrealtime) == false)
                {
                    throw ConfigurationClientException.TheRealtimeAPIConfigurationElementIsMissingFromTheInstalledNORTALIARealtimeAPIAppSettingsJsonConfig();
                }

                // Later steps add properties to this object. The assert states the assumption that
                // the root value is a JSON object and not an array or a scalar.
                JObject realtimeAPIConfiguration = installedrealtime as JObject;
                Contract.Assert(realtimeAPIConfiguration != null, "ClientWebUpgradeHelper.UpgradeRealtimeAppSettingsJson ==> realtimeAPIConfiguration != null");

                // Intial > 6.1 items
                if (installedVersion.CompareTo(new Version(6, 1, 999999, 0)) < 0)
                {
                    // A missing QueueListenerConfiguration is created as a one-element array
                    // holding a listener named Default that sends to the EmailAddress parameter
                    // and has an empty parameter list. An existing value is kept whatever it
                    // contains.
                    JToken queueconfigs;
                    if (realtimeAPIConfiguration.TryGetValue(nameof(RealtimeAPIConfig.QueueListenerConfiguration), out queueconfigs) == false)
                    {
                        JArray configs = new JArray(JObject.FromObject(new QueueListenerConfiguration
                            {
                                Name = ("Default"),
                                SendAddressParameter = ("EmailAddress"),
                                Parameters = new List<string>()
                            }));
                        realtimeAPIConfiguration.Add(nameof(RealtimeAPIConfig.QueueListenerConfiguration), configs);
                        upgraded = true;
                    }

                    JToken cachesettings;
                    // The data map additions need CacheSettings to be an object holding a DataMaps
                    // array. If either is missing or of another JSON type, the step is skipped
                    // silently rather than creating the structure.
                    if (realtimeAPIConfiguration.TryGetValue(nameof(RealtimeAPIConfig.CacheSettings), out cachesettings))
                    {
                        JObject settings = cachesettings as JObject;
                        if (settings != null)
                        {
                            JToken datamaps;
                            if (settings.TryGetValue(nameof(CacheSettingsConfiguration.DataMaps), out datamaps))
                            {
                                JArray datamapsArray = datamaps as JArray;
                                if (datamapsArray != null)
                                {
                                    // Any scans the maps for a Type equal to the name, ignoring
                                    // case, so "visitor backup" counts as present. Entries that
                                    // are not objects, lack Type, or hold a null Type fail the
                                    // test, because the comparison must come out exactly true.
                                    if (datamapsArray.Any(t =>
                                                          {
                                                              JObject j = t as JObject;
                                                              if (j != null)
                                                              {
                                                                  JProperty ptype = j.Property("Type");
                                                                  if (ptype != null &&
                                                                      ptype.Value?.ToString()
                                                                           .Equals("Visitor Backup",
                                                                                   StringComparison
                                                                                       .InvariantCultureIgnoreCase) ==
                                                                      true) return true;
                                                              }
                                                              return false;
                                                          }) ==
                                        false)
                                    {
                                        // The added map has an empty Cache name, no compression
                                        // and 9999 days of persistence. JObject.FromObject
                                        // serialises it under the DataMapConfig member names,
                                        // which are the same names the nameof lookups use.
                                        datamapsArray.Add(JObject.FromObject(new DataMapConfig
                                                          {
                                                              Type = "Visitor Backup",
                                                              Cache = string.Empty,
                                                              CompressData = false,
                                                              DaysToPersist = 9999
                                                          }));
                                        upgraded = true;
                                    }

                                    // Same existence test for Message History. It runs after the
                                    // Visitor Backup append, which added a different type and so
                                    // cannot make this test pass.
                                    if (datamapsArray.Any(t =>
                                                          {
                                                              JObject j = t as JObject;
                                                              if (j != null)
                                                              {
                                                                  JProperty ptype = j.Property("Type");
                                                                  if (ptype != null &&
                                                                      ptype.Value?.ToString().Equals("Message History",
                                                                                                    StringComparison
                                                                                                        .InvariantCultureIgnoreCase) ==
                                                                      true) return true;
                                                              }
                                                              return false;
                                                          }) ==
                                        false)
                                    {
                                        datamapsArray.Add(JObject.FromObject(new DataMapConfig
                                                          {
                                                              Type = "Message History",
                                                              Cache = string.Empty,
                                                              CompressData = false,
                                                              DaysToPersist = 9999
                                                          }));
                                        upgraded = true;
                                    }
                                }
                            }
                        }
                    }
                }

                // This cutoff equals LatestMaxVersion. Every installed version that passed the
                // early return gets this check, except one exactly equal to the ceiling.
                if (installedVersion.CompareTo(new Version(6, 6, 999999, 0)) < 0)
                {
                    JToken cachesettings;
                    if (realtimeAPIConfiguration.TryGetValue(nameof(RealtimeAPIConfig.CacheSettings), out cachesettings))
                    {
                        JObject settings = cachesettings as JObject;
                        if (settings != null)
                        {
                            JToken datamaps;
                            if (settings.TryGetValue(nameof(CacheSettingsConfiguration.DataMaps), out datamaps))
                            {
                                JArray datamapsArray = datamaps as JArray;
                                if (datamapsArray != null)
                                {
                                    if (datamapsArray.Any(t =>
                                                          {
                                                              JObject j = t as JObject;
                                                              if (j != null)
                                                              {
                                                                  JProperty ptype = j.Property("Type");
                                                                  if (ptype != null &&
                                                                      ptype.Value?.ToString()
                                                                           .Equals("Visitor Readonly Parameters",
                                                                                   StringComparison
                                                                                       .InvariantCultureIgnoreCase) ==
                                                                      true) return true;
                                                              }
                                                              return false;
                                                          }) ==
                                        false)
                                    {
                                        // Same defaults as the other added maps: empty cache name,
                                        // no compression, 9999 days.
                                        datamapsArray.Add(JObject.FromObject(new DataMapConfig
                                                          {
                                                              Type = "Visitor Readonly Parameters",
                                                              Cache = string.Empty,
                                                              CompressData = false,
                                                              DaysToPersist = 9999
                                                          }));
                                        upgraded = true;
                                    }
                                }
                            }
                        }
                    }
                }

                // 6.3.2 fixes + tweaks
                if (installedVersion.CompareTo(new Version(6, 3, 999999, 0)) < 0)
                {
                    JToken inputValidationProperty;
                    // IDValidationSettings is added as a whole object, with visitor and device ID
                    // validation both off, only when the key is absent. Blocks run in the order
                    // written rather than version order; each block touches different keys, so the
                    // order does not change the result.
                    if (realtimeAPIConfiguration.TryGetValue(nameof(RealtimeAPIConfig.IDValidationSettings), out inputValidationProperty) == false)
                    {
                        JObject inputValidation = JObject.FromObject(new InputValidationConfig
                        {
                            EnableVisitorIDValidation = false,
                            EnableDeviceIDValidation = false
                        });
                        realtimeAPIConfiguration.Add(nameof(RealtimeAPIConfig.IDValidationSettings), inputValidation);
                        upgraded = true;
                    }
                }

                JToken appsettings;
                // All AppSettings changes hang off this property. When the root has no
                // AppSettings, the remaining steps, including the geolocation move, are skipped,
                // and only the earlier additions are saved.
                if (realtimeAPIConfiguration.TryGetValue("AppSettings", out appsettings) == true)
                {
                    JObject realtimeAppSettings = appsettings as JObject;
                    Contract.Assert(realtimeAppSettings != null, "ClientWebUpgradeHelper.UpgradeRealtimeAppSettingsJson ==> realtimeAppSettings != null");

                    // Each setting is added only when its property name is missing; an existing
                    // value, even a JSON null, is left alone. The version gates only limit which
                    // checks run, so a setting that was already added by hand keeps its value.
                    if (installedVersion.CompareTo(new Version(5, 1, 999999, 0)) < 0)
                    {
                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.HashVisitorID)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.HashVisitorID), false);
                            upgraded = true;
                        }
                    }

                    if (installedVersion.CompareTo(new Version(5, 2, 999999, 0)) < 0)
                    {
                        // The 5.2 additions are an empty CacheOutputExclusions array and
                        // CheckForProfileUpdatesOnSave set to false.
                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.CacheOutputExclusions)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.CacheOutputExclusions), new JArray());
                            upgraded = true;
                        }

                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.CheckForProfileUpdatesOnSave)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.CheckForProfileUpdatesOnSave), false);
                            upgraded = true;
                        }
                    }

                    // The 6.1 block adds server cookie defaults (disabled, not HttpOnly, named
                    // rg-visitor, expiry 60, empty domain), an empty CORS origins array, and
                    // message history limits of 100 records and 365 days. It then moves the older
                    // geolocation keys into their own object.
                    if (installedVersion.CompareTo(new Version(6, 1, 999999, 0)) < 0)
                    {
                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.RealtimeServerCookieEnabled)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.RealtimeServerCookieEnabled), false);
                            upgraded = true;
                        }

                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.RealtimeServerCookieHttpOnly)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.RealtimeServerCookieHttpOnly), false);
                            upgraded = true;
                        }

                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.RealtimeServerCookieName)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.RealtimeServerCookieName), "rg-visitor");
                            upgraded = true;
                        }

                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.RealtimeServerCookieExpires)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.RealtimeServerCookieExpires), 60);
                            upgraded = true;
                        }

                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.RealtimeServerCookieDomain)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.RealtimeServerCookieDomain), string.Empty);
                            upgraded = true;
                        }
                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.CORSOrigins)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.CORSOrigins), new JArray());
                            upgraded = true;
                        }

                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.MessageHistoryProfileRecordLimit)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.MessageHistoryProfileRecordLimit), 100);
                            upgraded = true;
                        }
                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.MessageHistoryDaysInProfile)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.MessageHistoryDaysInProfile), 365);
                            upgraded = true;
                        }

                        // GeolocationSettings is built only when the root lacks it. The map key,
                        // coordinate cache minutes, provider and weather units are each copied
                        // from AppSettings into the new object and then removed from AppSettings,
                        // so each value ends up in one place only.
                        JToken geolocationsettings;
                        if (realtimeAPIConfiguration.TryGetValue(nameof(RealtimeAPIConfig.GeolocationSettings), out geolocationsettings) == false)
                        {
                            // Any field not found in AppSettings keeps whatever default
                            // GeolocationConfigSettings gives it.
                            GeolocationConfigSettings geo = new GeolocationConfigSettings();
                            // in case they have added them since the upgrater was written
                            if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.MapAPIKey)) != null)
                            {
                                geo.APIKey = realtimeAppSettings.Property(nameof(RealtimeAPIConfig.AppSettings.MapAPIKey)).Value.ToString();
                                realtimeAppSettings.Property(nameof(RealtimeAPIConfig.AppSettings.MapAPIKey)).Remove();
                            }
                            if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.GeoCoordsCacheTimespanMinutes)) != null)
                            {
                                // The explicit int conversion of the JToken throws when the stored
                                // value is not a number, for example a non-numeric string. That
                                // ends the whole method through the catch, and nothing is written.
                                geo.CoordsCacheTimespanMinutes = (int)realtimeAppSettings.Property(nameof(RealtimeAPIConfig.AppSettings.GeoCoordsCacheTimespanMinutes)).Value;
                                realtimeAppSettings.Property(nameof(RealtimeAPIConfig.AppSettings.GeoCoordsCacheTimespanMinutes)).Remove();
                            }
                            // The provider falls back to a fixed name only when no provider key
                            // exists but a non-blank API key was moved over. With neither,
                            // Provider keeps its default.
                            if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.MapProvider)) != null)
                            {
                                geo.Provider = realtimeAppSettings.Property(nameof(RealtimeAPIConfig.AppSettings.MapProvider)).Value.ToString();
                                realtimeAppSettings.Property(nameof(RealtimeAPIConfig.AppSettings.MapProvider)).Remove();
                            }
                            else if (string.IsNullOrWhiteSpace(geo.APIKey) == false)
                            {
                                // must of been left default
                                geo.Provider = "Bing";
                            }

                            if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.GeoWeatherUnits)) != null)
                            {
                                geo.WeatherUnits = realtimeAppSettings.Property(nameof(RealtimeAPIConfig.AppSettings.GeoWeatherUnits)).Value.ToString();
                                realtimeAppSettings.Property(nameof(RealtimeAPIConfig.AppSettings.GeoWeatherUnits)).Remove();
                            }

                            // FromObject serialises every public member of geo, so the new object
                            // carries all geolocation fields, not only the moved ones.
                            realtimeAPIConfiguration.Add(nameof(RealtimeAPIConfig.GeolocationSettings), JObject.FromObject(geo));
                            upgraded = true;
                        }
                    }
                    // The 6.2 additions are a visit threshold of 120 minutes, IP collection on,
                    // the in-process agent off and post-decision profile saving off.
                    // RealtimeAgentInProcessEnabled is the key Upgrade reads from these JSON files
                    // to decide whether to upgrade an agent inside the site's probe folder.
                    if (installedVersion.CompareTo(new Version(6, 2, 999999, 0)) < 0)
                    {
                        // these might already be in there if they did some sneaky upgrades
                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.ThresholdBetweenSiteVisitsMinutes)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.ThresholdBetweenSiteVisitsMinutes), 120);
                            upgraded = true;
                        }
                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.CacheOutputCollectIPAddress)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.CacheOutputCollectIPAddress), true);
                            upgraded = true;
                        }
                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.RealtimeAgentInProcessEnabled)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.RealtimeAgentInProcessEnabled), false);
                            upgraded = true;
                        }
                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.SaveProfilePostDecisionResponse)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.SaveProfilePostDecisionResponse), false);
                            upgraded = true;
                        }
                    }

                    // The 6.3 additions are cache durations of 60 for recommend results and
                    // decisions, merge events and source-side merge tracking off, a limit of 100
                    // event metadata instances, and audit header metrics off.
                    if (installedVersion.CompareTo(new Version(6, 3, 999999, 0)) < 0)
                    {
                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.NoMinsCacheRecommendResults)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.NoMinsCacheRecommendResults), 60);
                            upgraded = true;
                        }
                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.EnableProfileMergeEvents)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.EnableProfileMergeEvents), false);
                            upgraded = true;
                        }
                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.TrackProfileMergeInSourceProfile)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.TrackProfileMergeInSourceProfile), false);
                            upgraded = true;
                        }
                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.MaxNoEventMetadataInstances)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.MaxNoEventMetadataInstances), 100);
                            upgraded = true;
                        }
                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.EnableAuditMetricsInHeaders)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.EnableAuditMetricsInHeaders), false);
                            upgraded = true;
                        }
                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.DecisionCacheDuration)) == null)
                        {
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.DecisionCacheDuration), 60);
                            upgraded = true;
                        }
                    }

                    if (installedVersion.CompareTo(new Version(6, 4, 999999, 0)) < 0)
                    {
                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.WebVisitorCacheDuration)) == null)
                        {
                            // WebVisitorCacheDuration is added with 0 for versions below the 6.4
                            // cutoff.
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.WebVisitorCacheDuration), 0);
                            upgraded = true;
                        }
                    }

                    if (installedVersion.CompareTo(new Version(6, 5, 999999, 0)) < 0)
                    {
                        if (realtimeAppSettings?.Property(nameof(RealtimeAPIConfig.AppSettings.EventDaysToPersistOverride)) == null)
                        {
                            // The cast picks the JToken overload of Add, so the property is
                            // written with a JSON null value. Later runs then see the property and
                            // do not add it again.
                            realtimeAppSettings.Add(nameof(RealtimeAPIConfig.AppSettings.EventDaysToPersistOverride), (JToken)null);
                            upgraded = true;
                        }
                    }
                }

                if (upgraded)
                {
                    // JToken.ToString() produces indented JSON, so the saved file's layout is
                    // regenerated from the tree and the original spacing is not kept.
                    File.WriteAllText(configurationFilename, installedsettings.ToString());
                }
                return true;

            }
            catch (Exception e)
            {
                // Only the exception message is logged, without its type or stack. Callers see the
                // false result and mark the run as having errors.
                logBuilder.AppendLine("* ERROR * Error updating the installed realtime api appsettings.json configuration file: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Merges the deployment web.config into the installed site's web.config. Some parts are
        /// copied whole from the deployment (the applicationSettings section group and runtime);
        /// others are filled in by name (connection strings and a trace category source). One CORS
        /// header entry is removed. Missing required elements throw configuration exceptions, and
        /// every failure is logged and returns false with nothing saved.
        /// </summary>
        public static bool UpgradeRealtimeWebConfig(StringBuilder logBuilder,
            Version installedVersion,
            string configurationFilename,
            string deploymentConfigurationFileName)
        {
            try
            {
                if (installedVersion.CompareTo(LatestMaxVersion) > 0)
                {
                    // this version of the installed configuration is greater than the latest version expected
                    return true;
                }

                // The deployment file is loaded first, so a missing or malformed deployment file
                // fails before the installed one is read.
                XElement deployment = XElement.Load(deploymentConfigurationFileName);
                XElement installed = XElement.Load(configurationFilename);
                bool upgraded = false;

                XElement installedconfigsections = installed.Element("configSections");
                XElement deploymentconfigsections = deployment.Element("configSections");

                if (installedconfigsections != null && deploymentconfigsections != null)
                {
                    // The applicationSettings section group declaration is replaced whole with the
                    // deployment copy. Sections declared only in the installed group therefore
                    // disappear, and sections new in the deployment gain declarations. Adding the
                    // copy after the old node and then removing the old node keeps its position
                    // among its siblings.
                    XElement deploymentappsettingsect = deploymentconfigsections.Elements("sectionGroup").FirstOrDefault(e =>
                    {
                        return e.Attribute("name")?.Value == "applicationSettings";
                    });
                    XElement installedappsettingsect = installedconfigsections.Elements("sectionGroup").FirstOrDefault(e =>
                    {
                        return e.Attribute("name")?.Value == "applicationSettings";
                    });
                    if (deploymentappsettingsect != null && installedappsettingsect != null)
                    {
                        // The XElement copy constructor makes a deep copy, so the deployment tree
                        // is never detached or altered.
                        installedappsettingsect.AddAfterSelf(new XElement(deploymentappsettingsect));
                        installedappsettingsect.Remove();
                        upgraded = true;
                    }
                }

                // applicationSettings, and the realtime settings element inside it, are required.
                // The thrown exceptions end the merge before the save at the end, so the installed
                // file stays as it was.
                XElement installedAppSettings = installed.Element("applicationSettings");
                if (installedAppSettings == null)
                {
                    throw ConfigurationClientException.TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig();
                }
                XElement deploymentAppSettings = deployment.Element("applicationSettings");
                XElement installedAppSettingsInRealtime = installedAppSettings.Element("PelneRex.InteractionRealtime.Properties.Settings");
                if (installedAppSettingsInRealtime == null)
                {
                    throw ConfigurationClientException.ThePelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig();
                }
                XElement installedAppSettingsInRealtimeAgent = installedAppSettings.Element("PelneRex.Interaction.RealtimeAgent.Properties.Settings");
                // The agent settings block is copied in only when the installed file lacks it and
                // the deployment has it. It is placed directly after the realtime settings
                // element.
                if (installedAppSettingsInRealtimeAgent == null && deploymentAppSettings != null)
                {
                    var deploymentAppSettingsInRealtimeAgent = deploymentAppSettings.Element("PelneRex.Interaction.RealtimeAgent.Properties.Settings");
                    if (deploymentAppSettingsInRealtimeAgent != null)
                    {
                        // this means they added the realtimeagent properties to be included, which we then need to include
                        installedAppSettingsInRealtime.AddAfterSelf(new XElement(deploymentAppSettingsInRealtimeAgent));
                    }
                }

                var installedConnectionStrings = installed.Element("connectionStrings");
                var deployedConnectionStrings = deployment.Element("connectionStrings");

                // When the installed file has no connection strings, the whole deployment block is
                // inserted just before applicationSettings. When both files have them, only the
                // OperationalDatabase and LoggingDatabase entries are added, each only when
                // missing by name, so existing connection values are kept.
                if (installedConnectionStrings == null && deployedConnectionStrings != null)
                {
                    installedAppSettings.AddBeforeSelf(new XElement(deployedConnectionStrings));
                    upgraded = true;
                }
                else if (installedConnectionStrings != null && deployedConnectionStrings != null)
                {
                    // 6.0 connection string fix or any other addition
                    if (installedConnectionStrings.Elements("add").Any(e => e.Attribute("name")?.Value == "OperationalDatabase") == false)
                    {
                        var deployedelement = deployedConnectionStrings.Elements("add").FirstOrDefault(e => e.Attribute("name")?.Value == "OperationalDatabase");
                        if (deployedelement != null)
                        {
                            installedConnectionStrings.Add(new XElement(deployedelement));
                            upgraded = true;
                        }
                    }
                    if (installedConnectionStrings.Elements("add").Any(e => e.Attribute("name")?.Value == "LoggingDatabase") == false)
                    {
                        var deployedelement = deployedConnectionStrings.Elements("add").FirstOrDefault(e => e.Attribute("name")?.Value == "LoggingDatabase");
                        if (deployedelement != null)
                        {
                            installedConnectionStrings.Add(new XElement(deployedelement));
                            upgraded = true;
                        }
                    }
                }

                // 6.0.3 fixes - Debug Log
                XElement installedCategorySourceReference = installed.Descendants("categorySources").FirstOrDefault();
                XElement deploymentCategorySourceReference = deployment.Descendants("categorySources").FirstOrDefault();

                // The SQL Trace category source is appended from the deployment when the installed
                // categorySources lacks it. Only the first categorySources element in each file is
                // considered, wherever it sits in the tree.
                if (installedCategorySourceReference != null && deploymentCategorySourceReference != null)
                {
                    if (installedCategorySourceReference.Elements("add").Any(e => e.Attribute("name")?.Value == "SQL Trace") == false)
                    {
                        var deployedelement = deploymentCategorySourceReference.Elements("add").FirstOrDefault(e => e.Attribute("name")?.Value == "SQL Trace");
                        if (deployedelement != null)
                        {
                            installedCategorySourceReference.Add(new XElement(deployedelement));
                            upgraded = true;
                        }
                    }
                }

                // 6.1.4 fix - developer types
                XElement installedRuntimeReference = installed.Element("runtime");
                XElement deploymentRuntimeReference = deployment.Element("runtime");
                // When both files have a runtime element, the installed one is always replaced by
                // the deployment copy. This sets upgraded, so the file is saved on every such run.
                // The only value carried across is the probing privatePath.
                if (installedRuntimeReference != null && deploymentRuntimeReference != null)
                {
                    // probing and assemblyBinding live in this XML namespace, so a lookup by the
                    // plain local name would not find them.
                    XNamespace asmv1 = "urn:schemas-microsoft-com:asm.v1";
                    string privatepath = string.Empty;
                    XElement element = installedRuntimeReference.Descendants(asmv1 + "probing").FirstOrDefault();
                    if (element != null && element.Attribute("privatePath") != null)
                    {
                        // transfer the private path value to the new runtime
                        privatepath = element.Attribute("privatePath").Value;
                    }
                    XElement addruntime = new XElement(deploymentRuntimeReference);
                    installedRuntimeReference.AddAfterSelf(addruntime);
                    installedRuntimeReference.Remove();
                    // The saved privatePath is written onto the new runtime's probing element when
                    // there is one. Otherwise a probing element is created as the first child of
                    // the first assemblyBinding. When there is no assemblyBinding either, the path
                    // is not carried over.
                    if (string.IsNullOrWhiteSpace(privatepath) == false)
                    {
                        element = addruntime.Descendants(asmv1 + "probing").FirstOrDefault();
                        if (element == null)
                        {
                            // someone is doing some extra runtime custom configurations in their web config, most likely a plugin, which means
                            // we need to add in the probing path
                            XElement assemblyBinding = addruntime.Descendants(asmv1 + "assemblyBinding").FirstOrDefault();
                            if (assemblyBinding != null)
                            {
                                // A comment whose text starts with "probing privatePath" is
                                // removed before the real element is added, so the binding section
                                // does not hold both a commented template and the live element.
                                XNode existingComment = assemblyBinding.Nodes().FirstOrDefault(n =>
                                {
                                    var comment = n as XComment;
                                    return comment != null && comment.Value?.StartsWith("probing privatePath") == true;
                                });
                                if (existingComment != null)
                                {
                                    // clean this up just getting in the way
                                    existingComment.Remove();
                                }
                                element = new XElement(asmv1 + "probing");
                                assemblyBinding.AddFirst(element);
                            }
                        }
                        if (element != null)
                        {
                            element.SetAttributeValue("privatePath", privatepath);
                        }
                    }
                    upgraded = true;
                }

                XElement installedCustomHeaders = installed.Descendants("customHeaders").FirstOrDefault();

                if (installedCustomHeaders != null)
                {
                    // Only the Access-Control-Allow-Origin entry in the first customHeaders
                    // element is removed; all other custom headers stay as they are.
                    XElement iCustomHeader = installedCustomHeaders.Elements("add").Where(e => e.Attribute("name")?.Value == "Access-Control-Allow-Origin").FirstOrDefault();
                    if (iCustomHeader != null)
                    {
                        iCustomHeader.Remove();
                        upgraded = true;
                    }
                }

                if (upgraded)
                {
                    // The installed file is overwritten only when some step set upgraded;
                    // otherwise it is left exactly as loaded.
                    installed.Save(configurationFilename);
                }

                return true;

            }
            catch (Exception e)
            {
                logBuilder.AppendLine("* ERROR * Error updating the installed realtime api web.config: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Smaller merge for the agent service's web.config. It can replace connectionStrings with
        /// a supplied element and swaps in the deployment runtime element. Unlike the site merge,
        /// no probing path is carried over. Upgrade passes null for connectionStrings, so from
        /// there only the runtime replacement runs. Any load or save error is logged and returns
        /// false.
        /// </summary>
        public static bool UpgradeRealtimeAgentWebConfig(StringBuilder logBuilder,
            Version installedVersion,
            string configurationFilename,
            string deploymentConfigurationFileName,
            XElement connectionStrings)
        {
            try
            {
                if (installedVersion.CompareTo(LatestMaxVersion) > 0)
                {
                    // this version of the installed configuration is greater than the latest version expected
                    return true;
                }

                XElement deployment = XElement.Load(deploymentConfigurationFileName);
                XElement installed = XElement.Load(configurationFilename);
                bool upgraded = false;

                // The supplied element replaces the installed connectionStrings in place. It is
                // not added when the installed file has no connectionStrings element.
                if (connectionStrings != null)
                {
                    XElement installedConnectionStrings = installed.Element("connectionStrings");
                    if (installedConnectionStrings != null)
                    {
                        installedConnectionStrings.AddAfterSelf(new XElement(connectionStrings));
                        installedConnectionStrings.Remove();
                        upgraded = true;
                    }
                }

                // 6.1.4 fix - developer types
                XElement installedRuntimeReference = installed.Element("runtime");
                XElement deploymentRuntimeReference = deployment.Element("runtime");
                // The installed runtime is replaced with the deployment copy, including its
                // assembly bindings, whenever both files have one; this alone makes the file be
                // saved.
                if (installedRuntimeReference != null && deploymentRuntimeReference != null)
                {
                    installedRuntimeReference.AddAfterSelf(new XElement(deploymentRuntimeReference));
                    installedRuntimeReference.Remove();
                    upgraded = true;
                }

                if (upgraded)
                {
                    installed.Save(configurationFilename);
                }

                return true;

            }
            catch (Exception e)
            {
                logBuilder.AppendLine("* ERROR * Error updating realtime agent api web config: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies the first deployed child named elemName whose name attribute equals
        /// attributeNameValue into the installed parent, but only when the installed parent has no
        /// such child. addFirst puts the copy at the start instead of the end. The result is true
        /// only when something was added; a missing deployed element gives false.
        /// </summary>
        private static bool AddNewElementOnName(XElement elemParentInstalled, XElement elemParentDeployed, string elemName, string attributeNameValue, bool addFirst = false)
        {
            XElement nAddParam = elemParentInstalled.Elements(elemName).Where(elem =>
            {
                return elem.Attribute("name")?.Value == attributeNameValue;
            }).FirstOrDefault();
            XElement elem_ParamRef = elemParentDeployed.Elements(elemName).Where(elem =>
            {
                return elem.Attribute("name")?.Value == attributeNameValue;
            }).FirstOrDefault();

            if (nAddParam == null && elem_ParamRef != null)
            {
                if (addFirst)
                {
                    elemParentInstalled.AddFirst(new XElement(elem_ParamRef));
                }
                else
                {
                    elemParentInstalled.Add(new XElement(elem_ParamRef));
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads a setting's value text as an int. Empty, whitespace or non-numeric text gives
        /// defaultValue, so "12" gives 12 while "12.5" or a missing setting gives the default.
        /// </summary>
        private static int GetIntSettingValueOnName(XElement elemParentInstalled, string attributeNameValue, int defaultValue)
        {
            string setting = GetElementValueOnName(elemParentInstalled, "setting", attributeNameValue);
            int value;
            if (string.IsNullOrWhiteSpace(setting) || int.TryParse(setting, out value) == false)
            {
                return defaultValue;
            }
            return value;
        }

        /// <summary>
        /// Same for bool. bool.TryParse accepts "true" and "false" in any case, so "True" parses,
        /// while "1" or "yes" fall back to the default.
        /// </summary>
        private static bool GetBoolSettingValueOnName(XElement elemParentInstalled, string attributeNameValue, bool defaultValue)
        {
            string setting = GetElementValueOnName(elemParentInstalled, "setting", attributeNameValue);
            bool value;
            if (string.IsNullOrWhiteSpace(setting) || bool.TryParse(setting, out value) == false)
            {
                return defaultValue;
            }
            return value;
        }

        /// <summary>
        /// Returns the text of the value child of the first matching element. A missing element and
        /// a missing value child both give an empty string, which the typed readers treat as
        /// absent.
        /// </summary>
        private static string GetElementValueOnName(XElement elemParentInstalled, string elemName, string attributeNameValue)
        {
            XElement elem = GetElementValue(elemParentInstalled, elemName, attributeNameValue);
            XElement valueElement = elem?.Element("value");
            if (valueElement != null)
            {
                return valueElement.Value;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the first child named elemName whose name attribute matches, or null. Children
        /// without a name attribute never match.
        /// </summary>
        private static XElement GetElementValue(XElement elemParentInstalled, string elemName, string attributeNameValue)
        {
            return elemParentInstalled.Elements(elemName).Where(elem =>
            {
                return elem.Attribute("name")?.Value == attributeNameValue;
            }).FirstOrDefault();
        }

        /// <summary>
        /// Sets the text of the valueElementName child of the first matching element, replacing all
        /// of that child's content. The result is false, with the tree unchanged, when either the
        /// element or the child is missing.
        /// </summary>
        private static bool UpdateValueElementOnName(XElement elemParentInstalled, string elemName, string attributeNameValue, string valueElementName, string newValue)
        {
            XElement elem = elemParentInstalled.Elements(elemName).Where(elem_nam =>
            {
                return elem_nam.Attribute("name")?.Value == attributeNameValue;
            }).FirstOrDefault();
            XElement valueElement = elem?.Element(valueElementName);
            if (valueElement != null)
            {
                valueElement.Value = newValue;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes only the first matching child; later duplicates with the same name attribute
        /// stay.
        /// </summary>
        private static bool RemoveElementOnName(XElement elemParentInstalled, string elemName, string attributeNameValue)
        {
            XElement nfcpToRemove = elemParentInstalled.Elements(elemName).Where(elem_nb =>
            {
                return elem_nb.Attribute("name")?.Value == attributeNameValue;
            }).FirstOrDefault();
            if (nfcpToRemove != null)
            {
                nfcpToRemove.Remove();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Needs the deployed element and returns false without changes when it is missing. An
        /// installed match is replaced in place by a deep copy; with no installed match, the copy
        /// is appended at the end.
        /// </summary>
        private static bool ReplaceElementOnName(XElement elemParentInstalled, XElement elemParentDeployment, string elemName, string attributeNameValue)
        {
            XElement rgPropElmToRemove = elemParentInstalled.Elements(elemName).Where(elem_nc =>
            {
                return elem_nc.Attribute("name")?.Value == attributeNameValue;
            }).FirstOrDefault();

            XElement rgPropElmNew = elemParentDeployment.Elements(elemName).Where(elem_nd =>
            {
                return elem_nd.Attribute("name")?.Value == attributeNameValue;
            }).FirstOrDefault();
            if (rgPropElmNew == null)
            {
                return false;
            }

            if (rgPropElmToRemove != null)
            {
                rgPropElmToRemove.AddAfterSelf(new XElement(rgPropElmNew));
                rgPropElmToRemove.Remove();
            }
            else
            {
                elemParentInstalled.Add(new XElement(rgPropElmNew));
            }

            return true;
        }

        /// <summary>
        /// Matches by element name only, taking the first child in each parent. A deep copy is
        /// appended when the installed parent lacks the element and the deployment has it.
        /// </summary>
        private static bool AddNewElement(XElement elemParentInstalled, XElement elemParentDeployed, string elemName)
        {
            XElement nAddParam = elemParentInstalled.Element(elemName);
            XElement elem_ParamRef = elemParentDeployed.Element(elemName);
            if (nAddParam == null && elem_ParamRef != null)
            {
                elemParentInstalled.Add(new XElement(elem_ParamRef));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same name-only match. The deployed element replaces the installed one in place, or is
        /// appended when the installed one is missing. Returns false only when the deployment lacks
        /// it.
        /// </summary>
        private static bool ReplaceElement(XElement elemParentInstalled, XElement elemParentDeployed, string elemName)
        {
            XElement rgPropElmToRemove = elemParentInstalled.Element(elemName);
            XElement rgPropElmNew = elemParentDeployed.Element(elemName);
            if (rgPropElmNew != null)
            {
                if (rgPropElmToRemove != null)
                {
                    rgPropElmToRemove.AddAfterSelf(new XElement(rgPropElmNew));
                    rgPropElmToRemove.Remove();
                }
                else
                {
                    elemParentInstalled.Add(new XElement(rgPropElmNew));
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Like AddNewElement, but the copy becomes the first child of the installed parent.
        /// </summary>
        private static bool AddNewElementFirst(XElement elemParentInstalled, XElement elemParentDeployed, string elemName)
        {
            XElement nAddParam = elemParentInstalled.Element(elemName);
            XElement elem_ParamRef = elemParentDeployed.Element(elemName);
            if (nAddParam == null && elem_ParamRef != null)
            {
                elemParentInstalled.AddFirst(new XElement(elem_ParamRef));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Single entry point that checks every selected target, then upgrades scripts, the site
        /// and the agent service in turn. The result is true only when the checks passed and no
        /// later step flagged a problem. error carries a one-line summary and log carries the full
        /// transcript on every path. A failed check returns before any file is copied or edited.
        /// Unexpected exceptions are caught at the end and reported through error.
        /// </summary>
        public static bool Upgrade(WebUpgradeConfiguration config, out string error, out string log)
        {
            bool Success = false;
            StringBuilder logBuilder = new StringBuilder(512);
            error = string.Empty;

            try
            {
                // SaveDetails is called before any check and before anything is logged, so it runs
                // even when the upgrade is later refused; an exception from it lands in the outer
                // catch.
                config.SaveDetails();

                logBuilder.AppendLine("Validating setup");
                string targetDirectory = config.DeploymentFolder;
                // realtime website setup
                string realtimesitefolder = string.Empty, realtimesitefile = string.Empty, realtimesiteconfigfile = string.Empty, realtimesettingsfile = string.Empty, realtimesiteDeploymentConfigfile = string.Empty;
                string realtimeDeploymentFolder = string.Empty;
                // This one file name serves the in-process checks, the installed settings path and
                // the deployment settings path passed to the JSON upgrade.
                string realtimesettingsconfigfile = "appsettings.json.config";

                // realtime client library
                string realtimeclientfolder = string.Empty;

                // data decision service
                string dataDecisionServicefolder = string.Empty, dataDecisionservicefile = string.Empty, dataDecisionserviceconfigfile = string.Empty, dataDecisionDeploymentConfigfile = string.Empty;
                string agentDeploymentFolder = string.Empty;

                // Filled during site checks and used after the site copy to upgrade an agent whose
                // assemblies live in the site's probe folder instead of in a separate service.
                bool RealtimeAgentInProcess = false;
                string RealtimeAgentInProcessProbePath = string.Empty;

                // Only ever cleared, never set back to true. Most later checks still run after a
                // failure and log their own errors, so one pass reports many problems.
                bool isValid = true;

                if (Directory.Exists(targetDirectory) == false)
                {
                    logBuilder.AppendFormat("* Error * Deployment folder '{0}' does not exist", targetDirectory).AppendLine();
                    isValid = false;
                }
                else
                {
                    // The InteractionRealtimeAPI subfolder supplies site files, client scripts and
                    // the deployment web.config. It is checked whatever was selected for upgrade.
                    realtimeDeploymentFolder = Path.Combine(targetDirectory, "InteractionRealtimeAPI");
                    if (Directory.Exists(realtimeDeploymentFolder) == false)
                    {
                        logBuilder.AppendFormat("* Error * InteractionRealtimeAPI deployment folder '{0}' does not exist", realtimeDeploymentFolder).AppendLine();
                        isValid = false;
                    }
                }
                if (config.UpgradeWebProcesserWebSite)
                {
                    realtimesitefolder = config.WebProcessorSiteFolder;
                    if (string.IsNullOrWhiteSpace(realtimesitefolder))
                    {
                        logBuilder.AppendLine("* Error * Interaction Realtime API site folder is not configured");
                        isValid = false;
                    }
                    else if (Directory.Exists(realtimesitefolder) == false)
                    {
                        logBuilder.AppendFormat("* Error * Interaction Realtime API folder '{0}' does not exist", realtimesitefolder).AppendLine();
                        isValid = false;
                    }
                    else
                    {
                        // This assembly under bin identifies the site. Its file version is the
                        // installed version that drives the file lists and the config gates later
                        // on.
                        realtimesitefile = Path.Combine(realtimesitefolder, @"bin\PelneRex.InteractionRealtimeAPI.dll");
                        if (File.Exists(realtimesitefile) == false)
                        {
                            logBuilder.AppendLine("Interaction Realtime API assembly file does not exist");
                            isValid = false;
                        }

                        // This gate reads the cumulative flag. Any earlier failure, even a missing
                        // deployment folder, skips the web.config, version and in-process checks
                        // for the site.
                        if (isValid)
                        {
                            realtimesiteconfigfile = Path.Combine(realtimesitefolder, "web.config");
                            if (File.Exists(realtimesiteconfigfile) == false)
                            {
                                logBuilder.AppendFormat("* Error * Interaction Realtime API configuration file '{0}' does not exist", realtimesiteconfigfile).AppendLine();
                                isValid = false;
                            }

                            realtimesiteDeploymentConfigfile = Path.Combine(realtimeDeploymentFolder, "web.config");
                            if (File.Exists(realtimesiteDeploymentConfigfile) == false)
                            {
                                logBuilder.AppendFormat("* Error * Interaction Realtime API deployment web configuration file '{0}' does not exist", realtimesiteDeploymentConfigfile).AppendLine();
                                isValid = false;
                            }
                            if (File.Exists(realtimesiteconfigfile) && File.Exists(realtimesitefile))
                            {
                                // correct version of it all - check the site is not too old
                                Version currentVersion = new Version(FileVersionInfo.GetVersionInfo(realtimesitefile).FileVersion);

                                // this tool works on 5.0 and up
                                if (currentVersion.Major < 5)
                                {
                                    logBuilder.AppendFormat("* Error * The current version of the web site is '{0}'. This upgrader can only be used on v5.0 or greater.", currentVersion).AppendLine();
                                    isValid = false;
                                }
                                else
                                {
                                    // Check if Realtime Agent is In process
                                    // "RealtimeAgentInProcessEnabled"

                                    var realtimesiteappjsonfilename = Path.Combine(realtimesitefolder, realtimesettingsconfigfile);

                                    // In-process detection reads RealtimeAgentInProcessEnabled
                                    // from the shared settings file, accepting a JSON boolean or a
                                    // string such as "true". Read and parse errors are swallowed
                                    // and leave the flag as it was.
                                    if (File.Exists(realtimesiteappjsonfilename))
                                    {
                                        try
                                        {
                                            var realtimesitejsoncontent = JObject.Parse(File.ReadAllText(realtimesiteappjsonfilename));
                                            var realtimeconfig = realtimesitejsoncontent.Property("RealtimeAPIConfiguration")?.Value as JObject;
                                            if (realtimeconfig != null)
                                            {
                                                var realtimeAppSettingsConfig = realtimeconfig.Property("AppSettings")?.Value as JObject;
                                                if (realtimeAppSettingsConfig != null)
                                                {
                                                    JValue RealtimeAgentInProcessEnabled = realtimeAppSettingsConfig.Property("RealtimeAgentInProcessEnabled")?.Value as JValue;
                                                    if (RealtimeAgentInProcessEnabled != null)
                                                    {
                                                        if (RealtimeAgentInProcessEnabled.Type == JTokenType.Boolean)
                                                        {
                                                            // The cast unboxes the object stored in the JValue,
                                                            // which is a bool for a Boolean token.
                                                            RealtimeAgentInProcess = (Boolean)RealtimeAgentInProcessEnabled.Value;
                                                        }
                                                        else if (RealtimeAgentInProcessEnabled.Type == JTokenType.String)
                                                        {
                                                            // TryParse writes false when the string does not
                                                            // parse, so an unparsable value also turns
                                                            // in-process detection off.
                                                            Boolean.TryParse((String)RealtimeAgentInProcessEnabled.Value, out RealtimeAgentInProcess);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }

                                    // The machine-specific file, appsettings.<machine
                                    // name>.json.config, is read second so that its value
                                    // overrides the shared one. A shared true with a machine file
                                    // holding "false" gives false; a machine file without the key
                                    // leaves true.
                                    realtimesiteappjsonfilename = Path.Combine(realtimesitefolder, "appsettings." + Environment.MachineName + ".json.config");
                                    if (File.Exists(realtimesiteappjsonfilename))
                                    {
                                        try
                                        {
                                            var realtimesitejsoncontent = JObject.Parse(File.ReadAllText(realtimesiteappjsonfilename));
                                            var realtimeconfig = realtimesitejsoncontent.Property("RealtimeAPIConfiguration")?.Value as JObject;
                                            if (realtimeconfig != null)
                                            {
                                                var realtimeAppSettingsConfig = realtimeconfig.Property("AppSettings")?.Value as JObject;
                                                if (realtimeAppSettingsConfig != null)
                                                {
                                                    JValue RealtimeAgentInProcessEnabled = realtimeAppSettingsConfig.Property("RealtimeAgentInProcessEnabled")?.Value as JValue;
                                                    if (RealtimeAgentInProcessEnabled != null)
                                                    {
                                                        if (RealtimeAgentInProcessEnabled.Type == JTokenType.Boolean)
                                                        {
                                                            RealtimeAgentInProcess = (Boolean)RealtimeAgentInProcessEnabled.Value;
                                                        }
                                                        else if (RealtimeAgentInProcessEnabled.Type == JTokenType.String)
                                                        {
                                                            Boolean.TryParse((String)RealtimeAgentInProcessEnabled.Value, out RealtimeAgentInProcess);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }

                                    // For an in-process agent, the site web.config's probing
                                    // privatePath is resolved against the site folder. The agent
                                    // assemblies are copied there later, and the agent deployment
                                    // folder and its web.config must also exist.
                                    if (RealtimeAgentInProcess)
                                    {
                                        logBuilder.AppendLine("Realtime agent is deployed in process");

                                        // Checking Probing Path in web.config:
                                        try
                                        {
                                            XElement realtimsitexml = XElement.Load(realtimesiteconfigfile);
                                            XElement installedRuntimeReference = realtimsitexml.Element("runtime");

                                            if (installedRuntimeReference != null)
                                            {
                                                XNamespace asmv1 = "urn:schemas-microsoft-com:asm.v1";
                                                XElement element = installedRuntimeReference.Descendants(asmv1 + "probing").FirstOrDefault();
                                                if (element != null && element.Attribute("privatePath") != null)
                                                {
                                                    RealtimeAgentInProcessProbePath = element.Attribute("privatePath").Value;
                                                    if (string.IsNullOrWhiteSpace(RealtimeAgentInProcessProbePath) == false)
                                                    {
                                                        // Path.Combine returns the second argument unchanged
                                                        // when it is rooted, so an absolute privatePath is
                                                        // used as is and a relative one is placed under the
                                                        // site folder.
                                                        RealtimeAgentInProcessProbePath = Path.Combine(realtimesitefolder, RealtimeAgentInProcessProbePath);
                                                        logBuilder.AppendLine("Realtime agent probing path is set to " + RealtimeAgentInProcessProbePath);
                                                        if (Directory.Exists(RealtimeAgentInProcessProbePath) == false)
                                                        {
                                                            logBuilder.AppendLine("* Error * In process agent probing path " + RealtimeAgentInProcessProbePath + " does not exist");
                                                            isValid = false;
                                                        }

                                                        // Same value the agent service branch below assigns,
                                                        // so the order of the two branches does not matter.
                                                        agentDeploymentFolder = Path.Combine(targetDirectory, "InteractionRealtimeAgent");

                                                        if (Directory.Exists(agentDeploymentFolder) == false)
                                                        {
                                                            logBuilder.AppendFormat("* Error * The realtime agent service deployment folder '{0}' does not exist", agentDeploymentFolder).AppendLine();
                                                            isValid = false;
                                                        }

                                                        dataDecisionDeploymentConfigfile = Path.Combine(agentDeploymentFolder, "web.config");
                                                        if (File.Exists(dataDecisionDeploymentConfigfile) == false)
                                                        {
                                                            logBuilder.AppendFormat("* Error * Realtime agent web service deployment web configuration file '{0}' does not exist", dataDecisionDeploymentConfigfile).AppendLine();
                                                            isValid = false;
                                                        }
                                                    }
                                                }
                                            }
                                            // A missing or blank probe path is only noted. The
                                            // checks still pass, and the later agent copy is
                                            // skipped because it needs a non-empty path.
                                            if (string.IsNullOrWhiteSpace(RealtimeAgentInProcessProbePath))
                                            {
                                                logBuilder.AppendLine("Realtime agent probing path has not been set in the web.config");
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            // A site web.config that cannot be loaded as XML fails
                                            // the checks; the parser's message follows on its own
                                            // line.
                                            logBuilder.AppendLine("* Error * Unable to parse " + realtimesiteconfigfile);
                                            logBuilder.Append(e.Message).AppendLine();
                                            isValid = false;
                                        }
                                    }


                                    logBuilder.AppendFormat("InteractionRealtimeAPI site found at '{0}'. This will be upgraded", realtimesitefolder).AppendLine();
                                }
                            }
                        }

                        // Assigned whenever the site folder exists, but the file is checked for
                        // existence only when no earlier check failed.
                        realtimesettingsfile = Path.Combine(realtimesitefolder, realtimesettingsconfigfile);

                        if (isValid && File.Exists(realtimesettingsfile) == false)
                        {
                            logBuilder.AppendFormat("* Error * Interaction Realtime API json appsettings file '{0}' does not exist", realtimesettingsfile).AppendLine();
                            isValid = false;
                        }
                    }
                }
                // The script folder must exist and be named rpiwebclient in any case, matching the
                // folder the deployment scripts come from. C:\site\RpiWebClient passes;
                // C:\site\scripts fails.
                if (config.UpgradeLandingPageScripts)
                {
                    realtimeclientfolder = config.LandingPageScriptFolder;
                    if (string.IsNullOrWhiteSpace(realtimeclientfolder))
                    {
                        logBuilder.AppendLine("* Error * NORTALIA web client script folder is not configured");
                        isValid = false;
                    }
                    else if (Directory.Exists(realtimeclientfolder) == false)
                    {
                        logBuilder.AppendFormat("* Error * NORTALIA web client script folder '{0}' does not exist", realtimeclientfolder).AppendLine();
                        isValid = false;
                    }
                    else if (new DirectoryInfo(realtimeclientfolder).Name.Equals("rpiwebclient", StringComparison.InvariantCultureIgnoreCase) == false)
                    {
                        logBuilder.AppendLine("* Error * NORTALIA web client script folder does not match the expected name 'rpiwebclient'");
                        isValid = false;
                    }
                    else
                    {
                        logBuilder.AppendFormat("Latest web client files will be copied to '{0}'", realtimeclientfolder).AppendLine();
                    }
                }
                // The agent service needs its folder, web.config and assembly, plus the deployment
                // InteractionRealtimeAgent folder and its web.config. Each missing item is logged.
                // The version check runs whenever both installed files exist.
                if (config.UpgradeDataDecisionService)
                {
                    dataDecisionServicefolder = config.DataDecisionServiceFolder;
                    if (string.IsNullOrWhiteSpace(dataDecisionServicefolder))
                    {
                        logBuilder.AppendLine("* Error * Realtime agent web service folder is not configured");
                        isValid = false;
                    }
                    else if (Directory.Exists(dataDecisionServicefolder) == false)
                    {
                        logBuilder.AppendFormat("* Error * Realtime agent web service folder '{0}' does not exist", dataDecisionServicefolder).AppendLine();
                        isValid = false;
                    }
                    else
                    {
                        agentDeploymentFolder = Path.Combine(targetDirectory, "InteractionRealtimeAgent");

                        if (Directory.Exists(agentDeploymentFolder) == false)
                        {
                            logBuilder.AppendFormat("* Error * The realtime agent service deployment folder '{0}' does not exist", agentDeploymentFolder).AppendLine();
                            isValid = false;
                        }

                        dataDecisionserviceconfigfile = Path.Combine(dataDecisionServicefolder, "web.config");
                        if (File.Exists(dataDecisionserviceconfigfile) == false)
                        {
                            logBuilder.AppendFormat("* Error * Realtime agent web service configuration file '{0}' does not exist", dataDecisionserviceconfigfile).AppendLine();
                            isValid = false;
                        }

                        dataDecisionDeploymentConfigfile = Path.Combine(agentDeploymentFolder, "web.config");
                        if (File.Exists(dataDecisionDeploymentConfigfile) == false)
                        {
                            logBuilder.AppendFormat("* Error * Realtime agent web service deployment web configuration file '{0}' does not exist", dataDecisionDeploymentConfigfile).AppendLine();
                            isValid = false;
                        }

                        dataDecisionservicefile = Path.Combine(dataDecisionServicefolder, @"bin\PelneRex.Interaction.RealtimeAgent.dll");
                        if (File.Exists(dataDecisionservicefile) == false)
                        {
                            logBuilder.AppendFormat("* Error * Realtime agent service assembly file '{0}' does not exist", dataDecisionservicefile).AppendLine();
                            isValid = false;
                        }

                        if (File.Exists(dataDecisionserviceconfigfile) && File.Exists(dataDecisionservicefile))
                        {
                            // correct version of it all - check the site is not too old
                            Version currentVersion = new Version(FileVersionInfo.GetVersionInfo(dataDecisionservicefile).FileVersion);

                            // this tool works on 5.0 and up
                            if (currentVersion.Major < 5)
                            {
                                logBuilder.AppendFormat("* Error * The current version of the Realtime agent service is '{0}'. This upgrader can only be used on v5.0 or greater.", currentVersion).AppendLine();
                                isValid = false;
                            }
                            else
                            {
                                logBuilder.AppendFormat("Realtime agent site found at '{0}'. This will be upgraded", dataDecisionServicefolder).AppendLine();
                            }
                        }
                    }
                }

                // Nothing below runs after a failed check, so a refused upgrade copies and edits
                // no files.
                if (isValid == false)
                {
                    // invalid setups

                    error = "The upgrade failed the validation tests and did not start. Please correct the errors found in the log";
                    logBuilder.AppendLine("Validation failed, please correct the errors and try again");
                    log = logBuilder.ToString();
                    return Success;
                }

                // Past this point, each step reports problems through others and keeps going, so a
                // failure in the script step does not stop the site or agent steps. Any flag makes
                // the final result false.
                logBuilder.AppendLine("Validation completed successfully");

                // upgrade initiation

                bool others = false;

                // The script step runs whenever a script folder was configured. It copies the
                // client library from the deployment rpiwebclient folder and then edits the
                // installed config script in place.
                if (string.IsNullOrWhiteSpace(realtimeclientfolder) == false)
                {
                    string clientsourceFileName = Path.Combine(realtimeDeploymentFolder, "rpiwebclient", WebPublishingHelper.NORTALIAWebClientFileName);
                    FileInfo clientsourceFile = new FileInfo(clientsourceFileName);
                    if (clientsourceFile.Exists == false)
                    {
                        logBuilder.AppendFormat("* Error * The deployment version of the NORTALIA web client file was not found at '{0}'", clientsourceFileName).AppendLine();
                        others = true;
                    }
                    else
                    {
                        // Copy nortaliaWebClient.js
                        FileInfo clientTargetFile = new FileInfo(Path.Combine(realtimeclientfolder,WebPublishingHelper.NORTALIAWebClientFileName));
                        try
                        {
                            if (clientTargetFile.Exists)
                            {
                                // Timestamps, not versions, decide here: any difference in
                                // last-write time triggers a copy, and equal times are logged as
                                // already present.
                                if (clientTargetFile.LastWriteTime != clientsourceFile.LastWriteTime)
                                {
                                    // copy the file
                                    File.Copy(clientsourceFile.FullName, clientTargetFile.FullName, true);
                                    logBuilder.AppendFormat("Successfully updated  NORTALIA web client library '{0}'", clientTargetFile.FullName).AppendLine();
                                }
                                else
                                {
                                    logBuilder.AppendFormat("NORTALIA web client library '{0}' already exists", clientTargetFile.FullName).AppendLine();
                                }
                            }
                            else
                            {
                                // copy the file
                                File.Copy(clientsourceFile.FullName, clientTargetFile.FullName, true);
                                logBuilder.AppendFormat("Successfully deployed  NORTALIA web client library '{0}'", clientTargetFile.FullName).AppendLine();
                            }
                        }
                        catch (Exception e)
                        {
                            logBuilder.AppendFormat("* Error * Unable to copy the  NORTALIA web client file '{0}' to '{1}'. {2}", clientsourceFileName, realtimeclientfolder, e.Message).AppendLine();
                            others = true;
                        }
                    }
                    // Upgrade the web client config
                    clientsourceFileName = Path.Combine(realtimeDeploymentFolder, "rpiwebclient", LatestJavascriptConfigFileName);
                    clientsourceFile = new FileInfo(clientsourceFileName);
                    if (clientsourceFile.Exists == false)
                    {
                        logBuilder.AppendFormat("* Error * The deployment version of the NORTALIA web client config file was not found at '{0}'", clientsourceFileName).AppendLine();
                        others = true;
                    }
                    else
                    {
                        FileInfo clientTargetFile = new FileInfo(Path.Combine(realtimeclientfolder, LatestJavascriptConfigFileName));
                        try
                        {
                            if (clientTargetFile.Exists)
                            {
                                // we need to upgrade this file to have special parameters set
                                UpgradeJSConfigFile(clientTargetFile.FullName, logBuilder);
                            }
                            else
                            {
                                // A missing installed config script is logged with an error marker
                                // but does not set others, so it does not fail the run.
                                logBuilder.AppendFormat("* Error * The installed version of the NORTALIA web client config file was not found at '{0}'", clientTargetFile.FullName).AppendLine();
                            }
                        }
                        catch (Exception e)
                        {
                            logBuilder.AppendFormat("* Error * Unable to upgrade the NORTALIA web client config '{0}' to '{1}'. {2}", clientsourceFileName, clientTargetFile.FullName, e.Message).AppendLine();
                            others = true;
                        }
                    }
                }

                if (string.IsNullOrWhiteSpace(realtimesitefolder) == false)
                {
                    // copy out the files & dlls we need

                    string sourceFolder = realtimeDeploymentFolder;

                    // The deployment site assembly's file version is compared with the installed
                    // one to decide whether files are copied.
                    string sourceFileName = Path.Combine(sourceFolder, @"bin\PelneRex.InteractionRealtimeAPI.dll");
                    if (File.Exists(sourceFileName) == false)
                    {
                        logBuilder.AppendFormat("* Error * The deployment version of the NORTALIA Realtime API site assembly '{0}' was not found", sourceFileName).AppendLine();
                        others = true;
                    }
                    else
                    {
                        // Files are copied only when the deployment is strictly newer. For equal
                        // or older deployments, the copy is skipped, but the code still falls
                        // through to the configuration merges below.
                        Version sourceVersion = new Version(FileVersionInfo.GetVersionInfo(sourceFileName).FileVersion);
                        Version currentVersion = new Version(FileVersionInfo.GetVersionInfo(realtimesitefile).FileVersion);

                        if (sourceVersion.CompareTo(currentVersion) < 0)
                        {
                            logBuilder.AppendFormat("The current version of the web site ({0}) is greater than the deployment version ({1}). No files will be upgraded", currentVersion, sourceVersion).AppendLine();
                        }
                        else if (sourceVersion.CompareTo(currentVersion) == 0)
                        {
                            logBuilder.AppendFormat("The current version of the web site is the same as the deployment version ({0}). No files will be upgraded", currentVersion).AppendLine();
                        }
                        else
                        {
                            logBuilder.AppendFormat("Preparing to upgrade the web site from {0} to {1}", currentVersion, sourceVersion).AppendLine();

                            // delete any out of date files
                            List<WebSiteFile> filesToDelete = GetWebProcessorFilesToDelete(currentVersion);

                            foreach (WebSiteFile f in filesToDelete)
                            {
                                string targetfolder = realtimesitefolder;
                                if (string.IsNullOrWhiteSpace(f.FilePath) == false)
                                {
                                    targetfolder = Path.Combine(realtimesitefolder, f.FilePath);
                                }
                                string fileToDelete = Path.Combine(targetfolder, f.FileName);
                                if (File.Exists(fileToDelete))
                                {
                                    try
                                    {
                                        File.Delete(fileToDelete);
                                    }
                                    catch (Exception e)
                                    {
                                        others = true;
                                        logBuilder.AppendFormat("* Error * Unable to delete the file '{0}'. {1}", fileToDelete, e.Message).AppendLine();
                                    }
                                }
                            }

                            // now to copy all the latest files out
                            List<WebSiteFile> copyfiles = GetWebProcessorFilesToUpgrade(currentVersion);
                            // The list is empty only when the installed version is at or above
                            // LatestMaxVersion.
                            if (copyfiles.Any() == false)
                            {
                                logBuilder.AppendLine("All files are up-to-date");
                            }
                            else
                            {
                                foreach (WebSiteFile f in copyfiles)
                                {
                                    string sourceActualFolder = sourceFolder;
                                    string targetActualFolder = realtimesitefolder;
                                    if (string.IsNullOrWhiteSpace(f.FilePath) == false)
                                    {
                                        sourceActualFolder = Path.Combine(sourceFolder, f.FilePath);
                                        targetActualFolder = Path.Combine(realtimesitefolder, f.FilePath);
                                    }
                                    if (CopyFiles(new DirectoryInfo(sourceActualFolder), targetActualFolder, f.FileName, f.CopySubFiles, logBuilder, f.OnlyIfMissing, f.DeleteAnyOtherFile) == false)
                                    {
                                        others = true;
                                    }
                                    else
                                    {
                                        logBuilder.AppendFormat("Successfully copied files '{0}' from '{1}'", f.FileName, f.FilePath).AppendLine();
                                    }
                                }
                            }

                            // The in-process agent is upgraded only as part of a site file copy,
                            // and only when a probe path was found during the checks.
                            if (RealtimeAgentInProcess && string.IsNullOrWhiteSpace(RealtimeAgentInProcessProbePath) == false)
                            {
                                logBuilder.AppendLine("Upgrading in-process agent");

                                string RealtimeAgentInProcessFile = Path.Combine(agentDeploymentFolder, @"bin\PelneRex.Interaction.RealtimeAgent.dll");
                                string RealtimeAgentInProcessCurrentFile = Path.Combine(RealtimeAgentInProcessProbePath, @"PelneRex.Interaction.RealtimeAgent.dll");
                                bool upgradeRealtimeAgentInProcess = false;

                                // A missing agent assembly in the probe folder counts as needing
                                // an upgrade. Otherwise the deployment agent must be strictly
                                // newer than the copy in the probe folder.
                                if (File.Exists(RealtimeAgentInProcessCurrentFile))
                                {
                                    Version RealtimeAgentInProcessVersion = new Version(FileVersionInfo.GetVersionInfo(RealtimeAgentInProcessFile).FileVersion);
                                    Version RealtimeAgentInProcessCurrentVersion = new Version(FileVersionInfo.GetVersionInfo(RealtimeAgentInProcessCurrentFile).FileVersion);

                                    if (RealtimeAgentInProcessVersion.CompareTo(RealtimeAgentInProcessCurrentVersion) < 0)
                                    {
                                        logBuilder.AppendFormat("The current version of the realtime agent in-service ({0}) is greater than the deployment version ({1}). No files will be upgraded", RealtimeAgentInProcessCurrentVersion, RealtimeAgentInProcessVersion).AppendLine();
                                    }
                                    else if (RealtimeAgentInProcessVersion.CompareTo(RealtimeAgentInProcessCurrentVersion) == 0)
                                    {
                                        logBuilder.AppendFormat("The current version of the realtime agent in-service is the same as the deployment version ({0}). No files will be upgraded", RealtimeAgentInProcessCurrentVersion).AppendLine();
                                    }
                                    else
                                    {
                                        // need upgrade
                                        upgradeRealtimeAgentInProcess = true;
                                    }
                                }
                                else
                                {
                                    // need upgrade
                                    upgradeRealtimeAgentInProcess = true;
                                }
                                
                                if (upgradeRealtimeAgentInProcess)
                                {
                                    // One entry copies the top-level *.dll files from the agent
                                    // deployment bin into the probe folder. There is no recursion
                                    // and no removal of other assemblies, though CopyFiles still
                                    // sweeps tmp_*.dll leftovers there. The success message prints
                                    // this entry's empty FilePath.
                                    List<WebSiteFile> agentcopyfiles = new List<WebSiteFile>()
                                    {
                                        new WebSiteFile { FileName = "*.dll", FilePath = string.Empty , LatestVersion = LatestMaxVersion }
                                    };

                                    foreach (WebSiteFile f in agentcopyfiles)
                                    {
                                        string sourceActualFolder = Path.Combine(agentDeploymentFolder, "bin");
                                        string targetActualFolder = RealtimeAgentInProcessProbePath;
                                   
                                        if (CopyFiles(new DirectoryInfo(sourceActualFolder), targetActualFolder, f.FileName, f.CopySubFiles, logBuilder, f.OnlyIfMissing, f.DeleteAnyOtherFile) == false)
                                        {
                                            others = true;
                                        }
                                        else
                                        {
                                            logBuilder.AppendFormat("Successfully copied files '{0}' from '{1}'", f.FileName, f.FilePath).AppendLine();
                                        }
                                    }

                                }
                            }
                        }

                        // The installed site version decides which config defaults apply. The
                        // result of each config merge marks the run as having errors on failure.
                        if (UpgradeRealtimeWebConfig(logBuilder, currentVersion, realtimesiteconfigfile, realtimesiteDeploymentConfigfile) == false)
                        {
                            others = true;
                        }

                        // The checks already refused installed majors below 5 from this same
                        // assembly, so the JSON merge runs whenever this step is reached.
                        if (currentVersion.Major >= 5)
                        {
                            // json configuration file upgrade
                            if (UpgradeRealtimeAppSettingsJson(logBuilder, currentVersion, realtimesettingsfile, Path.Combine(sourceFolder, realtimesettingsconfigfile)) == false)
                            {
                                others = true;
                            }
                        }
                    }
                }

                // agentDeploymentFolder was set during the checks, so the deployment agent
                // assembly is looked up under its bin.
                if (string.IsNullOrWhiteSpace(dataDecisionServicefolder) == false)
                {
                    // copy out the files & dlls we need

                    string sourceFileName = Path.Combine(agentDeploymentFolder, @"bin\PelneRex.Interaction.RealtimeAgent.dll");
                    if (File.Exists(sourceFileName) == false)
                    {
                        logBuilder.AppendFormat("* Error * The deployment version of the realtime agent service assembly '{0}' was not found", sourceFileName).AppendLine();
                        others = true;
                    }
                    else
                    {
                        Version sourceVersion = new Version(FileVersionInfo.GetVersionInfo(sourceFileName).FileVersion);
                        Version currentVersion = new Version(FileVersionInfo.GetVersionInfo(dataDecisionservicefile).FileVersion);

                        if (sourceVersion.CompareTo(currentVersion) < 0)
                        {
                            logBuilder.AppendFormat("The current version of the realtime agent service ({0}) is greater than the deployment version ({1}). No files will be upgraded", currentVersion, sourceVersion).AppendLine();
                        }
                        else if (sourceVersion.CompareTo(currentVersion) == 0)
                        {
                            logBuilder.AppendFormat("The current version of the realtime agent service is the same as the deployment version ({0}). No files will be upgraded", currentVersion).AppendLine();
                        }
                        else
                        {
                            logBuilder.AppendFormat("Preparing to upgrade the realtime agent service from {0} to {1}", currentVersion, sourceVersion).AppendLine();

                            // now to copy all the latest files out
                            List<WebSiteFile> copyfiles = GetDataDecisionFilesToUpgrade(currentVersion);
                            if (copyfiles.Any() == false)
                            {
                                logBuilder.AppendLine("All files are up-to-date");
                            }
                            else
                            {
                                foreach (WebSiteFile f in copyfiles)
                                {
                                    string sourceActualFolder = agentDeploymentFolder;
                                    string targetActualFolder = dataDecisionServicefolder;
                                    if (string.IsNullOrWhiteSpace(f.FilePath) == false)
                                    {
                                        sourceActualFolder = Path.Combine(agentDeploymentFolder, f.FilePath);
                                        targetActualFolder = Path.Combine(dataDecisionServicefolder, f.FilePath);
                                    }
                                    if (CopyFiles(new DirectoryInfo(sourceActualFolder), targetActualFolder, f.FileName, f.CopySubFiles, logBuilder, f.OnlyIfMissing, f.DeleteAnyOtherFile) == false)
                                    {
                                        others = true;
                                    }
                                    else
                                    {
                                        logBuilder.AppendFormat("Successfully copied files '{0}' from '{1}'", f.FileName, f.FilePath).AppendLine();
                                    }
                                }
                            }
                        }

                        // The agent config result, like the site one, marks the run as having
                        // errors.
                        bool configUpgradeStatus = UpgradeRealtimeAgentWebConfig(logBuilder, currentVersion, dataDecisionserviceconfigfile, dataDecisionDeploymentConfigfile, null);
                        if (configUpgradeStatus == false)
                        {
                            others = true;
                        }
                    }
                }

                // Any flagged step makes the result false with a summary in error, even though the
                // other steps completed.
                if (others)
                {
                    // some general server side failure
                    error = "The upgrade has completed but reported one or more errors, please review the log";
                    logBuilder.AppendLine("The upgrade has finished with errors, please review the errors above");
                }
                else
                {
                    logBuilder.AppendLine("Upgrade complete");
                    Success = true;
                }
            }
            catch (Exception e)
            {
                // An exception not handled inside a step ends here, for example a file version
                // that Version cannot parse. Success stays false, and the log is still returned
                // below.
                error = "The upgrade failed on the error: " + e.Message;
                logBuilder.AppendLine("Upgrade finished with an unexpected error:-");
                logBuilder.AppendLine(e.Message);
            }

            log = logBuilder.ToString();
            return Success;
        }

        /// <summary>
        /// Adds missing keys to the installed client config script by inserting text lines next to
        /// known anchor keys; the file is treated as plain lines, not parsed as JavaScript. Every
        /// AddJSConfigParam call edits the same list, so later insertions can anchor on lines added
        /// earlier. The file is rewritten only when a line was added. Errors are logged and never
        /// thrown to the caller.
        /// </summary>
        public static void UpgradeJSConfigFile(string fileLocation, StringBuilder logBuilder)
        {
            try
            {
                List<string> configVals = File.ReadAllLines(fileLocation).ToList();

                bool modified = false;

                // realtime configuration data
                if (AddJSConfigParam(logBuilder, configVals, "visitorCookieDuration", "enablePageVisitTracking", "true"))
                {
                    modified = true;
                }

                if (AddJSConfigParam(logBuilder, configVals, "enableUrlParameterCaching", "realtimeCookieSameSite", "\"Lax\""))
                {
                    modified = true;
                }

                if (AddJSConfigParam(logBuilder, configVals, "enableUrlParameterCaching", "serverCookieEnabled", "false"))
                {
                    modified = true;
                }

                // Four keys anchor on requestGeolocation. Each lands directly above the anchor,
                // which has been pushed down by the ones before it, so they appear in call order
                // just above requestGeolocation.
                if (AddJSConfigParam(logBuilder, configVals, "requestGeolocation", "enableCrossDomainTracking", "false"))
                {
                    modified = true;
                }

                if (AddJSConfigParam(logBuilder, configVals, "requestGeolocation", "trackingDomains", "[]"))
                {
                    modified = true;
                }

                if (AddJSConfigParam(logBuilder, configVals, "requestGeolocation", "realtimeListParameters", "[]"))
                {
                    modified = true;
                }

                if (AddJSConfigParam(logBuilder, configVals, "requestGeolocation", "visitorProfileMergeMode", "1"))
                {
                    modified = true;
                }

                if (AddJSConfigParam(logBuilder, configVals, "requestGeolocation", "realtimeContextSearchMode", "0"))
                {
                    modified = true;
                }

                // These two anchor on realtimeContextSearchMode, which may have been inserted just
                // above. With that line at index 14 and requestGeolocation at 15, enableDoNotTrack
                // goes in at 14 and isPreview at 15, leaving enableDoNotTrack, isPreview,
                // realtimeContextSearchMode, requestGeolocation in that order.
                if (AddJSConfigParam(logBuilder, configVals, "realtimeContextSearchMode", "enableDoNotTrack", "false"))
                {
                    modified = true;
                }

                if (AddJSConfigParam(logBuilder, configVals, "realtimeContextSearchMode", "isPreview", "false"))
                {
                    modified = true;
                }

                if (modified)
                {
                    File.WriteAllLines(fileLocation, configVals.ToArray());
                }
            }
            catch (Exception e)
            {
                logBuilder.AppendLine("Error upgrading the js config file:-");
                logBuilder.AppendLine(e.Message);
            }
        }

        /// <summary>
        /// Returns true only when a line was inserted. Nothing happens when paramName appears
        /// anywhere in the file as a case-insensitive substring, even inside a longer key or a
        /// comment, or when no line mentions the anchor.
        /// </summary>
        private static bool AddJSConfigParam(StringBuilder logBuilder, List<string> configVals, string insertParamName, string paramName, string paramValue)
        {
            try
            {
                bool found = configVals.Any(v => v.IndexOf(paramName, StringComparison.InvariantCultureIgnoreCase) >= 0);
                if (found == false)
                {
                    string insertstr = configVals.FirstOrDefault(v => v.IndexOf(insertParamName, StringComparison.InvariantCultureIgnoreCase) >= 0);
                    if (insertstr != null)
                    {
                        // List.Insert at the anchor's index pushes the anchor down, so the new
                        // line sits directly above it. The line is indented four spaces and ends
                        // with a comma, giving text such as "    isPreview: false,".
                        int insertAfter = configVals.IndexOf(insertstr);
                        if (insertAfter >= 0)
                        {
                            configVals.Insert(insertAfter, "    " + paramName + ": " + paramValue + ",");
                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logBuilder.AppendLine("Error upgrading the js config file:-");
                logBuilder.AppendLine(e.Message);
            }
            return false;
        }

        /// <summary>
        /// Carries four settings from the older assignment-style config into the new config script
        /// by text replacement. It returns silently unless both files exist. Each replacement looks
        /// for the exact default text of the new file, so a value already changed there is left as
        /// it is.
        /// </summary>
        public static void UpgradeFromLegacyJSConfigFile(string legacyfileLocation, string latestfilelocation, StringBuilder logBuilder)
        {
            try
            {
                if (File.Exists(latestfilelocation) == false)
                {
                    // do not need to convert. cannot find the latest
                    return;
                }
                if (File.Exists(legacyfileLocation) == false)
                {
                    return;
                }

                string jsClientupdated = File.ReadAllText(latestfilelocation);

                // ReadLines reads lazily, so the legacy file stays open while the loop runs.
                IEnumerable<string> configVals = File.ReadLines(legacyfileLocation);
                bool modified = false;

                foreach (var line in configVals)
                {
                    // Removing every space turns `nortaliaConfig["X"] = v;` into `nortaliaConfig["X"]=v;` so
                    // the name compares exactly. It also strips spaces inside values.
                    string val = line.Replace(" ", "");
                    // Only the text between the first and second '=' becomes the value. For
                    // example, nortaliaConfig["VisitorCookieDuration"]=30; gives the param part up
                    // to '=' and the value 30; after the semicolon cut.
                    string[] parts = val.Split('=');
                    if (parts.Length >= 2)
                    {
                        string param = parts[0];
                        string value = parts[1];

                        // The value ends at its first semicolon. Without one, the whole remainder
                        // is kept, so a line missing its trailing semicolon still yields its
                        // value.
                        int semicolon = value.IndexOf(';');
                        if (semicolon == 0)
                        {
                            // no value, typically oops by customer or typo in legacy file
                            value = string.Empty;
                        }
                        else if (semicolon > 0)
                        {
                            value = value.Substring(0, semicolon);
                        }

                        // Names are matched ignoring case against the exact bracket form with
                        // double quotes. A line written with single quotes in the brackets does
                        // not match any of the four names.
                        if (param.Equals("nortaliaConfig[\"EnableLinkTracking\"]", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (value.Equals("false", StringComparison.InvariantCultureIgnoreCase))
                            {
                                jsClientupdated = jsClientupdated.Replace("enableClickTracking: true", "enableClickTracking: false");
                                modified = true;
                            }
                        }
                        else if (param.Equals("nortaliaConfig[\"VisitorCookieDuration\"]", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Any value other than 365 is substituted; for example, 30 turns
                            // "visitorCookieDuration: 365" into "visitorCookieDuration: 30".
                            if (value != "365")
                            {
                                jsClientupdated = jsClientupdated.Replace("visitorCookieDuration: 365", "visitorCookieDuration: " + value);
                                modified = true;
                            }
                        }
                        else if (param.Equals("nortaliaConfig[\"EnableURLParameterCaching\"]", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (value.Equals("false", StringComparison.InvariantCultureIgnoreCase))
                            {
                                jsClientupdated = jsClientupdated.Replace("enableUrlParameterCaching: true", "enableUrlParameterCaching: false");
                                modified = true;
                            }
                        }
                        else if (param.Equals("nortaliaConfig[\"URLParameterCachingOverrides\"]", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The text inside the first pair of parentheses becomes the array
                            // body. With spaces removed, new Array("a","b") gives "a","b", which
                            // differs from the legacy default list and replaces the new file's
                            // default array. Empty parentheses, or no closing parenthesis (IndexOf
                            // gives -1, so the difference is negative), skip the step.
                            int braceopen = value.IndexOf('(');
                            if (braceopen >= 0)
                            {
                                int braceclose = value.IndexOf(')', braceopen);
                                if ((braceclose - braceopen) > 1)
                                {
                                    // something to process
                                    string insidebraces = value.Substring(braceopen + 1, braceclose - braceopen - 1);
                                    if (insidebraces.Equals("\"Param1\",\"Param2\"", StringComparison.InvariantCultureIgnoreCase) == false)
                                    {
                                        jsClientupdated = jsClientupdated.Replace("urlParameterCachingOverrides: [\"urlParam1\", \"urlParam2\"]", "urlParameterCachingOverrides: [" + insidebraces + "]");
                                        modified = true;
                                    }
                                }
                            }
                        }
                    }
                }

                // modified is set whenever a non-default legacy value is seen, even when Replace
                // found no default text, in which case the file is rewritten with the same
                // content.
                if (modified)
                {
                    File.WriteAllText(latestfilelocation, jsClientupdated);
                }

            }

            catch (Exception e)
            {
                logBuilder.AppendLine("Error upgrading the js config file:-");
                logBuilder.AppendLine(e.Message);
            }
        }

        /// <summary>
        /// Copies files matching searchString from sourceDir into targetDirectory, creating the
        /// target when needed. It first clears stale files from an existing target: either every
        /// matching file absent from the source when deleteOtherFiles is set, or leftover tmp_*.dll
        /// files otherwise. Files that cannot be overwritten because they are in use are renamed
        /// aside and copied again. Failures are logged per file, and the result is true only when
        /// every file and subfolder copied.
        /// </summary>
        public static bool CopyFiles(DirectoryInfo sourceDir, string targetDirectory, string searchString, bool navigateSubFolders, StringBuilder logBuilder, bool onlyIfMissing, bool deleteOtherFiles)
        {
            /* Copies all files from the source directory to the target directory */

            if (sourceDir.Exists == false)
            {
                // A missing source folder fails before the target is created or cleaned.
                logBuilder.AppendFormat("* Error * Directory does not exist '{0}'",
                    sourceDir.FullName).AppendLine();
                return false;
            }

            bool hadissue = false;

            // The source list is taken before the target is cleaned, so the cleanup compares
            // against exactly the files about to be copied. Only the top level is listed;
            // subfolders are handled by recursion below.
            FileInfo[] sourceFiles = sourceDir.GetFiles(searchString, System.IO.SearchOption.TopDirectoryOnly);

            // create the target directory

            DirectoryInfo Target_Dir_Info = new DirectoryInfo(targetDirectory);

            if (Target_Dir_Info.Exists == false)
            {
                try
                {
                    Target_Dir_Info.Create();
                }
                catch (Exception)
                {
                    logBuilder.AppendFormat("* Error * Unable to create directory '{0}'", Target_Dir_Info.FullName).AppendLine();
                    return false;
                }
            }
            else if (deleteOtherFiles)
            {
                // Matching target files absent from the source are deleted, except plugins.txt
                // itself and names listed in it. With bin holding Foo.dll and Custom.dll, a source
                // with only Foo.dll, and plugins.txt listing Custom.dll, nothing is deleted.
                // Because *.dll matches them, tmp_*.dll leftovers are removed here too.
                FileInfo[] existingfiles = Target_Dir_Info.GetFiles(searchString, SearchOption.TopDirectoryOnly);

                // Delete any old files
                List<string> allowfiles = new List<string>();
                // can add additional files by providing a plugins.txt file which are plugins referencing the files just to remove them from deletion
                if (File.Exists(Path.Combine(targetDirectory, "plugins.txt")))
                {
                    try
                    {
                        // Lines are trimmed and compared ignoring case. A read error leaves the
                        // allow list empty, so every unmatched file is then deleted.
                        allowfiles = File.ReadAllLines(Path.Combine(targetDirectory, "plugins.txt")).Select(p => p.Trim()).ToList();
                    }
                    catch (Exception)
                    {
                    }
                }

                foreach (FileInfo file in existingfiles)
                {
                    if (file.Name.Equals("plugins.txt", StringComparison.InvariantCultureIgnoreCase) == false &&
                        sourceFiles.Any(f => f.Name.Equals(file.Name, StringComparison.InvariantCultureIgnoreCase)) == false &&
                        allowfiles.Any(p => p.Equals(file.Name, StringComparison.InvariantCultureIgnoreCase)) == false)
                    {
                        try
                        {
                            file.Delete();
                        }
                        catch (Exception e)
                        {
                            logBuilder.AppendLine("Unable to delete old file '" + file.FullName + "'. " + e.Message);
                        }
                    }
                }
            }
            else
            {
                // Removes files renamed aside by the in-use handling below in earlier runs. Files
                // still locked fail to delete and are only logged.
                FileInfo[] existingfiles = Target_Dir_Info.GetFiles("tmp_*.dll", SearchOption.TopDirectoryOnly);

                // Delete any old files
                foreach (FileInfo file in existingfiles)
                {
                    try
                    {
                        file.Delete();
                    }
                    catch (Exception e)
                    {
                        logBuilder.AppendLine("Unable to delete old file '" + file.FullName + "'. " + e.Message);
                    }
                }
            }

            // Copy each files

            foreach (FileInfo sourceFile in sourceFiles)
            {
                try
                {
                    // With onlyIfMissing, an existing target file is kept untouched and counts as
                    // success.
                    if (onlyIfMissing && File.Exists(Path.Combine(Target_Dir_Info.FullName, sourceFile.Name)))
                    {
                        continue;
                    }

                    string targetFileName = Path.Combine(Target_Dir_Info.FullName, sourceFile.Name);
                    try
                    {
                        File.Copy(sourceFile.FullName, targetFileName, true);
                    }
                    catch (IOException e)
                    {
                        // A copy over an existing file that fails with this HResult or with the
                        // in-use message is retried after renaming the target to tmp_N_name, using
                        // the first free N. If tmp_1_Foo.dll already exists, Foo.dll becomes
                        // tmp_2_Foo.dll. Other IO errors are rethrown to the outer handler.
                        if (File.Exists(targetFileName) 
                            && (e.HResult == (-2147024864) || (e.Message?.Contains("because it is being used by another process") == true)))
                        {
                            // locked this file, perhaps in the app pool?
                            int copy = 1;
                            while (File.Exists(Path.Combine(Target_Dir_Info.FullName, string.Format("tmp_{0}_{1}", copy, sourceFile.Name))))
                            {
                                copy++;
                            }
                            // this is covered on system restart
                            try
                            {
                                File.Move(targetFileName, Path.Combine(Target_Dir_Info.FullName, string.Format("tmp_{0}_{1}", copy, sourceFile.Name)));
                            }
                            catch (Exception e2)
                            {
                                logBuilder.AppendFormat("Unable to move a locked file '{0}'. {1}", targetFileName, e2.Message).AppendLine();
                                logBuilder.AppendFormat("Original copy error: Unable to copy the file '{0}' to '{1}'. {2}", sourceFile.FullName, Target_Dir_Info.Name, e.Message).AppendLine();
                            }
                            // A failure of this retry leaves the catch block and is handled by the
                            // outer catch, which logs it and marks the run as failed.
                            File.Copy(sourceFile.FullName, targetFileName, true);
                        }
                        else
                        {
                            throw;
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                catch (Exception e)
                {
                    // The error names the target folder by its short name only. The loop then goes
                    // on to the remaining files.
                    logBuilder.AppendFormat("* Error * Unable to copy the file '{0}' to '{1}'. {2}",
                        sourceFile.FullName, Target_Dir_Info.Name, e.Message).AppendLine();
                    hadissue = true;
                }
            }

            // Each source subfolder is copied into a same-named target subfolder with the same
            // pattern, so *.aspx copies only .aspx files at every depth. Deletion of other files
            // is turned off for subfolders, which only get the tmp_*.dll sweep.
            if (navigateSubFolders)
            {
                // Copy Subfolders
                DirectoryInfo[] directories = sourceDir.GetDirectories();

                // Copy all files from each subfolder
                foreach (DirectoryInfo direct in directories)
                {
                    bool subfolder = CopyFiles(direct, Path.Combine(targetDirectory, direct.Name), searchString, true, logBuilder, onlyIfMissing, false);
                    if (subfolder == false)
                    {
                        hadissue = true;
                    }
                }
            }

            // Failed deletions of old files are only logged and do not affect this result.
            return hadissue == false;
        }
    }
}
