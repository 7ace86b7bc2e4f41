/*
 * Builds health reports for a realtime web service by probing its caches, its agent service and
 * its queues. GetSystemStatus is the entry point: it asks the agent for its status, then resolves
 * a CacheAccess for each configured cache role and passes it to the CacheAccess overloads of
 * GetCacheStatusAsync, which run configuration checks and a read/write probe, and finally reads
 * the queue status. A single OverallStatus flag is lowered whenever a part fails.
 * GetCacheStatusAsync(string) separately runs a longer put, get, visitor, increment and delete
 * sequence against one named cache, and GetVersionInfo reports assembly and agent versions; when
 * the form-processor-only setting is on, agent and cache work is skipped.
 */
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Shared.Configuration.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared
{
    /// <summary>
    /// All members are static and keep no state between calls; each call reads shared configuration
    /// through WebConfigurationHelper and the cache registry through WebCacheAccess.Instance.
    /// </summary>
    public class StatusHelper
    {
        #region Helper methods

        /// <summary>
        /// Get cache status
        /// </summary>
        /// <param name="cacheName">Cache name</param>
        /// <returns></returns>
        public static async Task<CacheStatus> GetCacheStatusAsync(string cacheName)
        {
            // Status starts as true and stays true unless a later probe catches an exception, so a
            // cache that answers every call reports success with no Message.
            var cacheStatus = new CacheStatus
            {
                Status = true
            };
            // In form-processor-only mode no cache is touched and a new failed status is returned
            // at once, so the caller gets an explanation instead of a probe result.
            if (WebConfigurationHelper.Configuration.AppSettings.IsWebFormProcessorOnly)
            {
                return new CacheStatus()
                {
                    Status = false,
                    Message = "The realtime service is configured only for form processing"
                };
            }

            // Check if the cache is present
            var cacheSettings = await WebCacheAccess.Instance.GatAllCachesAsync().ConfigureAwait(false);
            // Matching is case-insensitive and takes the first entry with that name; cacheName
            // must not be null because Equals is called on it.
            var cache = cacheSettings.FirstOrDefault(c => cacheName.Equals(c.Name, StringComparison.InvariantCultureIgnoreCase));
            // A missing entry and an entry whose WebCache is null both end the check early, since
            // every probe below calls through cache.WebCache.
            if (cache == null)
            {
                cacheStatus.Status = false;
                cacheStatus.Message = $"Cache '{cacheName}' not found";
                return cacheStatus;
            }
            else if (cache.WebCache == null)
            {
                cacheStatus.Status = false;
                cacheStatus.Message = $"Cache '{cacheName}' is not initialized";
                return cacheStatus;
            }

            // Test put parameter
            try
            {
                // Each probe below sits in its own try block, so a failure is recorded and the
                // next probe still runs; the Message left at the end comes from the last step that
                // failed. For example, if both the put and the delete throw, Status is false and
                // Message starts with 'Delete test failed.'
                TraceLogHelper.SendTraceInformation($"Cache status check [{cacheName}]. Writing Test 123 to parameter NORTALIATest", global::Microsoft.Extensions.Logging.LogLevel.Information);
                await cache.WebCache.PutAsync("NORTALIATest", "Test 123", 1);
            }
            catch (Exception ex)
            {
                cacheStatus.Status = false;
                cacheStatus.Message = $"Put test failed. {ex.Message}";
                TraceLogHelper.SendTraceInformation($"Cache status check [{cacheName}]. Put test failed. {ex.Message}", global::Microsoft.Extensions.Logging.LogLevel.Information);
            }

            // Test fetch parameter
            try
            {
                // The value read back is only written to the trace and is not compared with what
                // was put, so this step fails only when the get throws.
                var response = await cache.WebCache.GetAsync("NORTALIATest").ConfigureAwait(false);
                TraceLogHelper.SendTraceInformation($"Cache status check [{cacheName}]. Retrieved value {response} from key NORTALIATest", global::Microsoft.Extensions.Logging.LogLevel.Information);
            }
            catch (Exception ex)
            {
                cacheStatus.Status = false;
                cacheStatus.Message = $"Fetch test failed. {ex.Message}";
                TraceLogHelper.SendTraceInformation($"Cache status check [{cacheName}]. Fetch test failed. {ex.Message}", global::Microsoft.Extensions.Logging.LogLevel.Information);
            }

            // Test visitor put and get
            try
            {
                // The visitor round trip runs only when the cache also implements
                // IWebCacheVisitor; for other caches this step is skipped and cannot lower Status.
                if (cache.WebCache is IWebCacheVisitor visitorCache)
                {
                    // The visitor write and read use a fixed test id and a duration of 1.
                    // The value read back is not checked.
                    await visitorCache.PutVisitorAsync(
                        "testvisitorid",
                        new VisitorCacheObject(),
                        includeProfile: true,
                        includeHistory: true,
                        duration: 1);
                    var result = await visitorCache
                        .GetVisitorAsync("testvisitorid", includeProfile: true, includeHistory: true)
                        .ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                // A visitor failure sets the same Message prefix as the plain fetch step, so the
                // trace line, which says 'Fetch test visitor failed', is what tells the two apart.
                cacheStatus.Status = false;
                cacheStatus.Message = $"Fetch test failed. {ex.Message}";
                TraceLogHelper.SendTraceInformation($"Cache status check [{cacheName}]. Fetch test visitor failed. {ex.Message}", global::Microsoft.Extensions.Logging.LogLevel.Information);
            }

            // Test read, increment and fetch increment
            try
            {
                // The counter is initialized, read and then incremented by 2, and each returned
                // value is only logged; no value is compared, so this step fails only when one of
                // the three calls throws.
                var increment = await cache.WebCache.InitializeIncrementAsync("TestIncrement", 3, 1).ConfigureAwait(false);
                TraceLogHelper.SendTraceInformation($"Cache status check [{cacheName}]. Initialized increment TestIncrement with value 3", global::Microsoft.Extensions.Logging.LogLevel.Information);
                increment = await cache.WebCache.GetIncrementAsync("TestIncrement").ConfigureAwait(false);
                TraceLogHelper.SendTraceInformation($"Cache status check [{cacheName}]. Retrieved increment with value {increment}", global::Microsoft.Extensions.Logging.LogLevel.Information);
                increment = await cache.WebCache.IncrementAsync("TestIncrement", 2, 1).ConfigureAwait(false);
                TraceLogHelper.SendTraceInformation($"Cache status check [{cacheName}]. Increment value by 2, increment is now {increment}", global::Microsoft.Extensions.Logging.LogLevel.Information);
            }
            catch (Exception ex)
            {
                cacheStatus.Status = false;
                cacheStatus.Message = $"Increment test failed. {ex.Message}";
                TraceLogHelper.SendTraceInformation($"Cache status check [{cacheName}]. Increment testing failed. {ex.Message}", global::Microsoft.Extensions.Logging.LogLevel.Information);
            }

            // Test delete parameter
            try
            {
                // Only the plain test key is removed here; the counter and the visitor entry
                // written above are left in the cache.
                await cache.WebCache.DeleteAsync("NORTALIATest").ConfigureAwait(false);
                TraceLogHelper.SendTraceInformation($"Cache status check [{cacheName}]. Deleted parmeter NORTALIATest", global::Microsoft.Extensions.Logging.LogLevel.Information);
            }
            catch (Exception ex)
            {
                cacheStatus.Status = false;
                cacheStatus.Message = $"Delete test failed. {ex.Message}";
                TraceLogHelper.SendTraceInformation($"Cache status check [{cacheName}]. Delete test failed. {ex.Message}", global::Microsoft.Extensions.Logging.LogLevel.Information);
            }

            // Get status info
            try
            {
                // Get status information
                cacheStatus.Info = await cache.WebCache.GetStatusStatsAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // A failure to read the stats only fills Info with the error text and leaves
                // Status and Message as the probes set them, so the check can still report
                // success.
                cacheStatus.Info = "Failed to retreive info. " + ex.Message;
            }

            // Returned whether or not probes failed; callers judge the result by Status and read
            // Message for the last failure.
            return cacheStatus;
        }

        /// <summary>
        /// Both versions start as 'Not found' and each lookup has its own try block, so a failure
        /// in one leaves that field at its default while the other can still be filled.
        /// </summary>
        public static async Task<VersionInfo> GetVersionInfo()
        {
            try
            {
                const string notFound = "Not found";
                var versionInfo = new VersionInfo()
                {
                    RealtimeVersion = notFound,
                    RealtimeAgentVersion = notFound
                };

                // Get realtime version info
                try
                {
                    // Reads the file version of the assembly running this code; if the attribute
                    // is absent the null-conditional gives null, which replaces the 'Not found'
                    // default.
                    versionInfo.RealtimeVersion = Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version;
                }
                catch (Exception) { }

                // Get agent version info
                try
                {
                    // In form-processor-only mode the agent is not contacted and its version stays
                    // 'Not found'; a null agent reply sets the field to null instead.
                    if (!WebConfigurationHelper.Configuration.AppSettings.IsWebFormProcessorOnly)
                    {
                        var agent = await new AgentServiceClient().GetVersionAsync();
                        versionInfo.RealtimeAgentVersion = agent?.Version;
                    }
                }
                catch (Exception) { }

                return versionInfo;
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "GetVersionInfo");
                // Anything that escapes the inner blocks is traced as an error and rethrown with
                // 'throw;', which keeps the original stack trace.
                throw;
            }

        }

        #endregion

        /// <summary>
        /// Get system status
        /// </summary>
        /// <returns></returns>
        public static async Task<SystemStatus> GetSystemStatus(Guid? clientD)
        {
            // Create system status
            var systemStatus = new SystemStatus
            {
                OverallStatus = true,
                NORTALIAClientID = WebConfigurationHelper.ClientID
            };
            // A failed version lookup is swallowed and leaves Version unset; it never affects
            // OverallStatus.
            try
            {
                systemStatus.Version = Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version;
            }
            catch (Exception) { }

            // Get agent status
            try
            {
                // In form-processor-only mode the agent is reported as null, which is not counted
                // as a failure, so OverallStatus can remain true with no agent.
                if (WebConfigurationHelper.Configuration.AppSettings.IsWebFormProcessorOnly)
                {
                    systemStatus.RealtimeAgent = null;
                }
                else
                {
                    // clientD is passed straight to the agent's status call.
                    systemStatus.RealtimeAgent = await new AgentServiceClient().GetStatusAsync(clientD).ConfigureAwait(false);
                    // Check if anything failed
                    if (systemStatus.RealtimeAgent == null)
                    {
                        // A null reply is replaced with a stub whose ServiceStatus reports 'Not
                        // initialized', so outside form-processor-only mode every path through
                        // this block leaves a ServiceStatus to read.
                        systemStatus.RealtimeAgent = new AgentStatus
                        {
                            ServiceStatus = new StatusItem
                            {
                                Status = false,
                                Message = $"Not initialized"
                            }
                        };
                        systemStatus.OverallStatus = false;
                    }
                    else if (systemStatus.RealtimeAgent.ServiceStatus == null)
                    {
                        // An agent reply without ServiceStatus keeps its other fields but gets a
                        // failed ServiceStatus added, and the whole system is marked unhealthy.
                        systemStatus.RealtimeAgent.ServiceStatus = new StatusItem
                        {
                            Status = false,
                            Message = $"Status not initialized"
                        };
                        systemStatus.OverallStatus = false;
                    }
                    else if (!systemStatus.RealtimeAgent.ServiceStatus.Status ||
                        systemStatus.RealtimeAgent.ClientAvailability?.Status == false ||
                        systemStatus.RealtimeAgent.Databases?.PulseDatabase?.Status == false ||
                        systemStatus.RealtimeAgent.Databases?.LoggingDatabase?.Status == false ||
                        systemStatus.RealtimeAgent.Databases?.DataWarehouse?.Status == false ||
                        (systemStatus.RealtimeAgent.Databases?.AuxDatabases?.Any(d => !d.Status) ?? false))
                    {
                        // Each sub-status is compared with '== false', so a missing client
                        // availability or database entry (null) is not treated as a failure; only
                        // an explicit false is. For example, with ServiceStatus true and Databases
                        // null, every database term is false, the AuxDatabases term falls back to
                        // false through '?? false', and OverallStatus stays true. Any single
                        // auxiliary database with Status false is enough to fail the system.
                        systemStatus.OverallStatus = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the agent call or the checks above becomes a failed
                // ServiceStatus carrying the exception message, so an agent problem does not make
                // the status request itself fail.
                systemStatus.RealtimeAgent = new AgentStatus
                {
                    ServiceStatus = new StatusItem
                    {
                        Status = false,
                        Message = $"Error accessing the realtime agent service. {ex.Message}"
                    }
                };
                systemStatus.OverallStatus = false;
            }

            // Test caches
            systemStatus.Caches = new CacheStatusItems();
            // Caches is created and then set back to null in form-processor-only mode, so in that
            // mode the result has no cache section and no MemoryCaches list.
            if (WebConfigurationHelper.Configuration.AppSettings.IsWebFormProcessorOnly)
            {
                systemStatus.Caches = null;
            }
            else
            {
                // The cache helper says which cache roles are configured; a role that is not
                // configured is reported as a passing 'Not configured' item, not as a failure.
                var clientCache = WebConfigurationHelper.GetCacheHelper();

                // Default cache setting
                CacheAccess webCache = null;
                // webCache stays null when no default cache is configured; the name comparisons
                // below for the history and meta caches are then false, so those caches are always
                // probed on their own.
                if (clientCache.DefaultCache?.IsConfigured == true)
                {
                    webCache = (await WebCacheAccess.Instance.GetDefaultCacheAsync().ConfigureAwait(false));
                    // The CacheAccess overload first checks the configuration map for the 'Visitor
                    // Profile' type and only then probes the cache; its result may be null, which
                    // the '?.' on the next check treats as not failed.
                    systemStatus.Caches.VisitorProfile = await GetCacheStatusAsync("Visitor Profile", webCache, true).ConfigureAwait(false);
                    if (systemStatus.Caches.VisitorProfile?.Status == false)
                    {
                        systemStatus.OverallStatus = false;
                    }
                }
                else
                {
                    systemStatus.Caches.VisitorProfile = new StatusItem
                    {
                        Status = true,
                        Message = $"Not configured"
                    };
                }

                // Add in decision service cache count
                systemStatus.MemoryCaches = new List<MemoryCacheStatus>()
                {
                    new MemoryCacheStatus()
                    {
                        // Only an entry count is read from DecisionService here; it is
                        // informational and does not change OverallStatus.
                        Name = "DecisionService.Cache",
                        Count = DecisionService.GetCacheCount()
                    }
                };

                // History caches
                if (clientCache.HistoryCache?.IsConfigured == true)
                {
                    var historyCache = await WebCacheAccess.Instance.GetHistoryWebCacheAsync().ConfigureAwait(false);
                    // A history cache with the same settings name as the default cache is treated
                    // as the same store, so it copies the visitor profile status instead of being
                    // probed twice, and OverallStatus is left as the profile check set it. The
                    // names are compared with '==', which is case-sensitive, unlike the
                    // configuration lookups in the overload below.
                    if (webCache?.CacheSettings != null &&
                        historyCache?.CacheSettings != null &&
                        webCache.CacheSettings.Name == historyCache.CacheSettings.Name)
                    {
                        // Share the visitor cache status
                        systemStatus.Caches.VisitorHistory = new StatusItem()
                        {
                            Status = systemStatus.Caches.VisitorProfile.Status,
                            Message = systemStatus.Caches.VisitorProfile.Message
                        };
                    }
                    else
                    {
                        // A separately stored history cache is probed under its own 'Visitor
                        // History' mapping and fails the system only on an explicit false.
                        systemStatus.Caches.VisitorHistory = await GetCacheStatusAsync("Visitor History", historyCache, true).ConfigureAwait(false);
                        if (systemStatus.Caches.VisitorHistory?.Status == false)
                        {
                            systemStatus.OverallStatus = false;
                        }
                    }
                }
                else
                {
                    systemStatus.Caches.VisitorHistory = new StatusItem
                    {
                        Status = true,
                        Message = $"Not configured"
                    };
                }

                // Keeps the meta cache so the product recommendation check can tell whether both
                // use the same store; it stays null when no meta cache is configured.
                CacheAccess nonVisitorDataCache = null;

                // Meta cache
                if (clientCache.MetaCache?.IsConfigured == true)
                {
                    nonVisitorDataCache = await WebCacheAccess.Instance.GetMetaWebCacheAsync().ConfigureAwait(false);
                    // Same sharing rule as for history: a meta cache with the default cache's
                    // settings name reuses the visitor profile result.
                    if (webCache?.CacheSettings != null &&
                        nonVisitorDataCache?.CacheSettings != null &&
                        webCache.CacheSettings.Name == nonVisitorDataCache.CacheSettings.Name)
                    {
                        // Share the visitor cache status
                        systemStatus.Caches.NonVisitorData = new StatusItem()
                        {
                            Status = systemStatus.Caches.VisitorProfile.Status,
                            Message = systemStatus.Caches.VisitorProfile.Message
                        };
                    }
                    else
                    {
                        systemStatus.Caches.NonVisitorData = await GetCacheStatusAsync("Non Visitor Data", nonVisitorDataCache, true).ConfigureAwait(false);
                        if (systemStatus.Caches.NonVisitorData?.Status == false)
                        {
                            systemStatus.OverallStatus = false;
                        }
                    }
                }
                else
                {
                    systemStatus.Caches.NonVisitorData = new StatusItem
                    {
                        Status = true,
                        Message = $"Not configured"
                    };
                }

                // Product recommendation cache
                if (clientCache.ProductRecommendationCache?.IsConfigured == true)
                {
                    var productRecommendationCache = await WebCacheAccess.Instance.GetProductRecommendationCacheAsync().ConfigureAwait(false);
                    // Product recommendations are compared with the meta cache, not the default
                    // cache, so they share the non-visitor data result only when both carry the
                    // same settings name.
                    if (nonVisitorDataCache?.CacheSettings != null &&
                        productRecommendationCache?.CacheSettings != null &&
                        nonVisitorDataCache.CacheSettings.Name == productRecommendationCache.CacheSettings.Name)
                    {
                        // Share the meta cache status
                        systemStatus.Caches.ProductRecommendations = new StatusItem()
                        {
                            Status = systemStatus.Caches.NonVisitorData.Status,
                            Message = systemStatus.Caches.NonVisitorData.Message
                        };
                    }
                    else
                    {
                        systemStatus.Caches.ProductRecommendations = await GetCacheStatusAsync("Product Recommendations", productRecommendationCache, true).ConfigureAwait(false);
                        if (systemStatus.Caches.ProductRecommendations?.Status == false)
                        {
                            systemStatus.OverallStatus = false;
                        }
                    }
                }
                else
                {
                    systemStatus.Caches.ProductRecommendations = new StatusItem
                    {
                        Status = true,
                        Message = $"Not configured"
                    };
                }

                // Visitor backup cache
                if (clientCache.VisitorBackupCache?.IsConfigured == true)
                {
                    var visitorBackupCache = await WebCacheAccess.Instance.GetVisitorBackupCacheAsync().ConfigureAwait(false);
                    // The backup, message history, parameter and offer caches have no sharing
                    // check; a resolved cache is probed as required, while one whose CacheSettings
                    // is null only goes through the configuration checks with no access and
                    // isRequired false.
                    if (visitorBackupCache?.CacheSettings != null)
                    {
                        systemStatus.Caches.VisitorBackup = await GetCacheStatusAsync("Visitor Backup", visitorBackupCache, true).ConfigureAwait(false);
                        if (!systemStatus.Caches.VisitorBackup.Status)
                        {
                            systemStatus.OverallStatus = false;
                        }
                    }
                    else
                    {
                        // With a null CacheAccess and isRequired false the overload returns null,
                        // unless the map names a cache that is missing or lacks Assembly or Class,
                        // in which case it returns a failed item describing that problem; no probe
                        // is run here.
                        systemStatus.Caches.VisitorBackup = await GetCacheStatusAsync("Visitor Backup", null, false).ConfigureAwait(false);
                        if (systemStatus.Caches.VisitorBackup?.Status == false)
                        {
                            systemStatus.OverallStatus = false;
                        }
                    }
                }
                else
                {
                    systemStatus.Caches.VisitorBackup = new StatusItem
                    {
                        Status = true,
                        Message = $"Not configured"
                    };
                }

                // Message history cache
                if (clientCache.MessageHistoryCache?.IsConfigured == true)
                {
                    var messageHistoryCache = await WebCacheAccess.Instance.GetMessageHistoryCacheAsync().ConfigureAwait(false);
                    // Same pattern as the backup cache, under the 'Message History' mapping type.
                    if (messageHistoryCache?.CacheSettings != null)
                    {
                        systemStatus.Caches.MessageHistory = await GetCacheStatusAsync("Message History", messageHistoryCache, true).ConfigureAwait(false);
                        if (!systemStatus.Caches.MessageHistory.Status)
                        {
                            systemStatus.OverallStatus = false;
                        }
                    }
                    else
                    {
                        systemStatus.Caches.MessageHistory = await GetCacheStatusAsync("Message History", null, false).ConfigureAwait(false);
                        if (systemStatus.Caches.MessageHistory?.Status == false)
                        {
                            systemStatus.OverallStatus = false;
                        }
                    }
                }
                else
                {
                    systemStatus.Caches.MessageHistory = new StatusItem
                    {
                        Status = true,
                        Message = $"Not configured"
                    };
                }

                // Visitor parameter
                if (clientCache.VisitorParameterCache?.IsConfigured == true)
                {
                    // The parameter cache is looked up under the mapping type 'Visitor Readonly
                    // Parameters', which must match a DataMaps Type entry, in any casing, for the
                    // check to pass.
                    var visitorParameterCache = await WebCacheAccess.Instance.GetVisitorParameterCacheAsync().ConfigureAwait(false);
                    if (visitorParameterCache?.CacheSettings != null)
                    {
                        systemStatus.Caches.VisitorReadonlyParameter = await GetCacheStatusAsync("Visitor Readonly Parameters", visitorParameterCache, true).ConfigureAwait(false);
                        if (!systemStatus.Caches.VisitorReadonlyParameter.Status)
                        {
                            systemStatus.OverallStatus = false;
                        }
                    }
                    else
                    {
                        systemStatus.Caches.VisitorReadonlyParameter = await GetCacheStatusAsync("Visitor Readonly Parameters", null, false).ConfigureAwait(false);
                        if (systemStatus.Caches.VisitorReadonlyParameter?.Status == false)
                        {
                            systemStatus.OverallStatus = false;
                        }
                    }
                }
                else
                {
                    systemStatus.Caches.VisitorReadonlyParameter = new StatusItem
                    {
                        Status = true,
                        Message = $"Not configured"
                    };
                }

                // Offer cache
                if (clientCache.OfferHistoryCache?.IsConfigured == true)
                {
                    // Same pattern as the backup cache, reading the OfferHistoryCache setting and
                    // mapping under the 'Offer History' type.
                    var offerHistoryCache = await WebCacheAccess.Instance.GetOfferHistoryCacheAsync().ConfigureAwait(false);
                    if (offerHistoryCache?.CacheSettings != null)
                    {
                        systemStatus.Caches.OfferHistory = await GetCacheStatusAsync("Offer History", offerHistoryCache, true).ConfigureAwait(false);
                        if (!systemStatus.Caches.OfferHistory.Status)
                        {
                            systemStatus.OverallStatus = false;
                        }
                    }
                    else
                    {
                        systemStatus.Caches.OfferHistory = await GetCacheStatusAsync("Offer History", null, false).ConfigureAwait(false);
                        if (systemStatus.Caches.OfferHistory?.Status == false)
                        {
                            systemStatus.OverallStatus = false;
                        }
                    }
                }
                else
                {
                    systemStatus.Caches.OfferHistory = new StatusItem
                    {
                        Status = true,
                        Message = $"Not configured"
                    };
                }
            }

            // Fetch queue status objects
            systemStatus.Queues = WebQueueAccess.GetQueueStatusObject();
            // Queue status is read in every mode, including form-processor-only, and only
            // ClientQueues.Status feeds OverallStatus.
            if (!systemStatus.Queues.ClientQueues.Status)
            {
                systemStatus.OverallStatus = false;
            }

            // OverallStatus is only ever lowered after its initial true, so one failing part
            // anywhere makes the whole report unhealthy.
            return systemStatus;
        }

        /// <summary>
        /// Resolves a cache role through configuration before any probe: first the DataMaps entry
        /// whose Type matches cacheType, then the Caches entry whose Name matches that map's Cache,
        /// then a check that Assembly and Class are set. For example, 'Visitor Profile' mapped to a
        /// cache named 'Main' needs a Caches entry named 'main' in any casing with both Assembly
        /// and Class filled in.
        /// </summary>
        public static Task<StatusItem> GetCacheStatusAsync(string cacheType, CacheAccess? cacheAccess, bool isRequired = true)
        {
            // Check if the cache type is mapped
            var profileMap = WebConfigurationHelper.Configuration.CacheSettings?.DataMaps?.FirstOrDefault(m => m.Type?.Equals(cacheType, StringComparison.InvariantCultureIgnoreCase) == true);
            // The method is not async, so these checks run synchronously and their results are
            // wrapped with Task.FromResult. With isRequired false an unmapped role yields null; a
            // required one yields a failed item naming the type.
            if (profileMap == null)
            {
                if (!isRequired)
                {
                    return Task.FromResult((StatusItem?)null);
                }
                return Task.FromResult((StatusItem?)new StatusItem
                {
                    Status = false,
                    Message = $"No {cacheType} cache has been configured"
                });
            }

            // Check if the cache mapped is present
            var cache = WebConfigurationHelper.Configuration.CacheSettings.Caches
                ?.FirstOrDefault(cache => cache.Name?.Equals(profileMap.Cache, StringComparison.InvariantCultureIgnoreCase) == true);
            // A map whose Cache is blank is tolerated only when not required; a non-blank name
            // that matches no cache is reported as failed either way.
            if (cache == null)
            {
                if (!isRequired && string.IsNullOrWhiteSpace(profileMap.Cache))
                {
                    return Task.FromResult((StatusItem?)null);
                }
                return Task.FromResult((StatusItem?)new StatusItem
                {
                    Status = false,
                    Message = $"The {cacheType} cache is mapped to cache '{profileMap.Cache}' which cannot be found"
                });
            }

            // Check for required settings
            if (string.IsNullOrWhiteSpace(cache.Assembly) || string.IsNullOrWhiteSpace(cache.Class))
            {
                // The same tolerance applies when the matched cache lacks Assembly or Class: null
                // for an optional role whose map leaves Cache blank, a failed item otherwise.
                if (!isRequired && string.IsNullOrWhiteSpace(profileMap.Cache))
                {
                    return Task.FromResult((StatusItem?)null);
                }
                return Task.FromResult((StatusItem?)new StatusItem
                {
                    Status = false,
                    Message = $"The {cacheType} cache has not been configured with Assembly or Class name"
                });
            }

            // Check the cache if access to it is available
            if (cacheAccess != null)
            {
                // Carry out diagonis
                return GetCacheStatusAsync(cacheAccess);
            }
            else
            {
                // A role that passes every configuration check but has no CacheAccess yields null
                // instead of a status.
                return Task.FromResult((StatusItem?)null);
            }
        }

        /// <summary>
        /// Runs a two-step probe, a put and then a get of the key 'Test', that stops at the first
        /// failure, unlike the string overload above, which keeps going. Success only means neither
        /// call threw; the value read back is discarded.
        /// </summary>
        private static async Task<StatusItem> GetCacheStatusAsync(CacheAccess cacheAccess)
        {
            // Check if the cache is available
            if (cacheAccess?.CacheSettings?.WebCache == null)
            {
                // A CacheAccess whose settings carry no WebCache is reported as unavailable
                // without being called.
                return new StatusItem
                {
                    Status = false,
                    Message = $"The cache is not available, please ensure it is configured correctly and check the event log for connectivity issues"
                };
            }

            // Test put parameter
            try
            {
                await cacheAccess.PutAsync("Test", "Test", true).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // An exception from the put ends the check with its message, and the get is then
                // not attempted.
                return new StatusItem
                {
                    Status = false,
                    Message = $"Put test failed. {ex.Message}"
                };
            }

            // Test fetch parameter
            try
            {
                // The result is not kept; only an exception counts as failure.
                await cacheAccess.GetAsync("Test", true).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                return new StatusItem
                {
                    Status = false,
                    Message = $"Fetch test failed. {ex.Message}"
                };
            }

            // Reached only when both calls returned, and carries no Message.
            return new StatusItem
            {
                Status = true
            };
        }
    }
}
