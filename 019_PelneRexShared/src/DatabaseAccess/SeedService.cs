/*
 * Reserves seed numbers of a given seed type from a database seed table. It can keep a block in
 * memory so that small requests avoid a database call. Every request goes through GetNextSeeds,
 * which returns a SeedDispenser over one or two blocks, and the single-seed helpers take one seed
 * from it. Whether TenantID is set picks the table. Cache entries in SeedCache are shared across
 * threads; they are created under LockObject and updated under each entry's own lock.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Security.Cryptography;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;


namespace PelneRex.Shared.DatabaseAccess
{
    public class SeedService
    {
        public Guid? TenantID { get; set; }

        private object LockObject { get; set; } = new object();

        public int SeedCacheSize { get; set; } = 1;

        public ConcurrentDictionary<string, SeedCache> SeedCache { get; set; } = new ConcurrentDictionary<string, SeedCache>();

        public SeedRetryOptions RetryOptions { get; set; } = new SeedRetryOptions();

        public int GetNextSeedInt(NORTALIAContext dbContent, string seedType)
        {
            // Asks for one seed. GetNextSeed throws if the dispenser comes back empty.
            return this.GetNextSeeds(dbContent, seedType, 1).GetNextSeed().NextSeedInt;
        }
        public long GetNextSeedLong(NORTALIAContext dbContent, string seedType)
        {
            return this.GetNextSeeds(dbContent, seedType, 1).GetNextSeed().NextSeedLong;
        }

        public SeedResult GetSeed(NORTALIAContext dbContent, string seedType)
        {
            return this.GetNextSeeds(dbContent, seedType, 1).GetNextSeed();
        }

        public SeedDispenser GetSeeds(NORTALIAContext dbContent, string seedType, int numberOfSeeds)
        {
            return this.GetNextSeeds(dbContent, seedType, numberOfSeeds);
        }

        public SeedDispenser GetNextSeeds(NORTALIAContext dbContent, string seedType, int numberOfSeeds)
        {
            try
            {
                // The cache is used only when it holds more than one seed and the request is
                // smaller than a block. Larger requests, and any request when the cache size is 1,
                // reserve exactly the requested count in the database.
                if (this.SeedCacheSize > 1 && numberOfSeeds < this.SeedCacheSize)
                {
                    SeedCache seedData = null;
                    // Double-checked creation: the first lookup runs without a lock, and the
                    // second lookup under LockObject stops two threads from creating entries for
                    // the same seed type. If TryAdd fails, seedData stays null and the request
                    // falls through to the direct database path.
                    if (!this.SeedCache.TryGetValue(seedType, out seedData))
                    {
                        lock (this.LockObject)
                        {
                            if (!this.SeedCache.TryGetValue(seedType, out seedData))
                            {
                                var newValue = new SeedCache();
                                if (this.SeedCache.TryAdd(seedType, newValue))
                                {
                                    seedData = newValue;
                                }
                            }
                        }
                    }
                    if (seedData != null)
                    {
                        lock (seedData.LockObject)
                        {

                            List<SeedResult> results = new List<SeedResult>();

                            // Example with block size 10 and a cached block ending at 110 (101 to
                            // 110), Remaining 10. A request for 3 leaves Remaining at 7 and
                            // returns a result ending at 103, so the dispenser yields 101 to 103.
                            // The next request for 3 gives 104 to 106.
                            if (seedData.SeedResult != null && seedData.Remaining > 0)
                            {
                                if (seedData.Remaining >= numberOfSeeds)
                                {
                                    seedData.Remaining = seedData.Remaining - numberOfSeeds;
                                    results.Add(new SeedResult()
                                    {
                                        NextSeedInt = seedData.SeedResult.NextSeedInt > 0 ? seedData.SeedResult.NextSeedInt - seedData.Remaining : 0,
                                        NextSeedLong = seedData.SeedResult.NextSeedLong - seedData.Remaining,
                                        NumberOfSeeds = numberOfSeeds
                                    });
                                    return new SeedDispenser(results);
                                }
                                else
                                {
                                    // Too few seeds are left, so the rest of the block is handed
                                    // out whole and only the shortfall is taken from a new block.
                                    // Continuing the example with Remaining 1 and a request for 3,
                                    // seed 110 is returned here and 2 seeds are still needed.
                                    results.Add(new SeedResult()
                                    {
                                        NextSeedInt = seedData.SeedResult.NextSeedInt > 0 ? seedData.SeedResult.NextSeedInt : 0,
                                        NextSeedLong = seedData.SeedResult.NextSeedLong,
                                        NumberOfSeeds = seedData.Remaining
                                    });
                                    numberOfSeeds = numberOfSeeds - seedData.Remaining;
                                }
                            }


                            // Always reserves a full block of SeedCacheSize, whatever count was
                            // asked for. TenantID chooses the table name.
                            seedData.SeedResult = dbContent.GetNextSeed(this.TenantID.HasValue ? "Pulse_Seed" : "nortalia_ClusterSeed",
                                                            "SeedType",
                                                            "CurrentSeed",
                                                            seedType,
                                                            this.SeedCacheSize,
                                                            RetryOptions);
                            // Set after the database call, so if the call fails the remaining
                            // count still matches the stored block.
                            seedData.Remaining = this.SeedCacheSize - numberOfSeeds;
                            // With the new block ending at 120 (111 to 120) and 2 seeds still
                            // needed, Remaining becomes 8. This result ends at 120 - 10 + 2 = 112,
                            // giving 111 and 112. An int seed that is not positive is reported as
                            // 0, while the long seed is always computed.
                            results.Add(new SeedResult()
                            {
                                NextSeedInt = seedData.SeedResult.NextSeedInt > 0 ? seedData.SeedResult.NextSeedInt - this.SeedCacheSize + numberOfSeeds : 0,
                                NextSeedLong = seedData.SeedResult.NextSeedLong - this.SeedCacheSize + numberOfSeeds,
                                NumberOfSeeds = numberOfSeeds
                            });
                            return new SeedDispenser(results);
                        }
                    }
                }

                // The database result itself goes into the dispenser, so its NumberOfSeeds is
                // drawn down as seeds are taken and its DeadlockErrors are reported.
                return new SeedDispenser(new List<SeedResult>() { dbContent.GetNextSeed(this.TenantID.HasValue ? "Pulse_Seed" : "nortalia_ClusterSeed",
                                                "SeedType",
                                                "CurrentSeed",
                                                seedType,
                                                numberOfSeeds,
                                                RetryOptions)});
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
