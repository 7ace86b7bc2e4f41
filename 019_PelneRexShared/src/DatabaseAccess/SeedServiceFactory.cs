/*
 * Hands out shared SeedService instances: one cluster-wide service and one per tenant ID, so all
 * callers for a tenant share the same in-memory seed cache. Tenant services are created once, with
 * cache size and retry limits read from AppSettingsConfig, and are then kept in the static
 * dictionary. The cluster service has those settings reapplied on every GetClusterSeedService
 * call.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;

namespace PelneRex.Shared.DatabaseAccess
{
    public static class SeedServiceFactory
    {
        /// <summary>
        /// The value set here lasts only until the next GetClusterSeedService call, which
        /// overwrites the cache size from configuration.
        /// </summary>
        public static void SetCacheSize(int cacheSize)
        {
            _ClusterSeedService.SeedCacheSize = cacheSize;
        }
        private static readonly SeedService _ClusterSeedService = new SeedService()
        {
            SeedCacheSize = 10
        };

        private static object _lockObject = new object();

        private static readonly ConcurrentDictionary<Guid, SeedService> _seedServices = new ConcurrentDictionary<Guid, SeedService>();

        public static SeedService GetSeedService(Guid tenantID)
        {
            SeedService result = null;

            // Double-checked lookup: creation runs under _lockObject so that each tenant gets a
            // single service, even when it is first requested from several threads at once.
            if (!_seedServices.TryGetValue(tenantID, out result))
            {
                lock (_lockObject)
                {
                    if (!_seedServices.TryGetValue(tenantID, out result))
                    {
                        result = new SeedService
                        {
                            TenantID = tenantID,
                            SeedCacheSize = AppSettingsConfig.SeedServiceConfiguration.MemoryCacheSize
                        };
                        result.RetryOptions = new SeedRetryOptions
                        {
                            MaxNumberOfRetries = AppSettingsConfig.SeedServiceConfiguration.MaxNumberRetries,
                            MaxRetryDelay = AppSettingsConfig.SeedServiceConfiguration.MaxRetryDelay

                        };
                        _seedServices.TryAdd(tenantID, result);
                    }
                }
            }
            return result;
        }

        public static SeedService GetClusterSeedService()
        {
            _ClusterSeedService.SeedCacheSize = AppSettingsConfig.SeedServiceConfiguration.MemoryCacheSize;
            _ClusterSeedService.RetryOptions = new SeedRetryOptions
            {
                MaxNumberOfRetries = AppSettingsConfig.SeedServiceConfiguration.MaxNumberRetries,
                MaxRetryDelay = AppSettingsConfig.SeedServiceConfiguration.MaxRetryDelay

            };
            return _ClusterSeedService;
        }

        /// <summary>
        /// Extension method that maps a tenant's connection strings to its service through
        /// ClientID.
        /// </summary>
        public static SeedService GetTenantSeedService(this ConnectionStrings connectionStrings)
        {
            return GetSeedService(connectionStrings.ClientID);
        }


    }
}
