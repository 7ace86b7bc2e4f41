/*
 * Hands out single seeds one at a time from a list of reserved seed blocks, and reports the
 * deadlock errors summed across those blocks. Each block's NextSeedInt and NextSeedLong are read
 * as the last value in the block, and NumberOfSeeds counts the seeds not yet issued.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.DataModels;

namespace PelneRex.Shared.DatabaseAccess
{
    public class SeedDispenser
    {
        private readonly List<SeedResult> _results;
        private readonly int _deadlockErrors;

        public SeedDispenser(List<SeedResult> results)
        {
            _results = results;
            _deadlockErrors = results.Select(r => r.DeadlockErrors).Sum();
        }

        public int DeadlockErrors { get { return _deadlockErrors; } }

        public SeedResult GetNextSeed()
        {
            try
            {
                SeedResult seed;
                if (TryGetNextSeed(out seed))
                {
                    return seed;
                }
            }
            catch (Exception ex)
            {
                ex.HandleException(); throw;
            }
            // Reached when every block has been used up.
            throw new Exception("No seeds available");
        }

        public bool TryGetNextSeed(out SeedResult nextSeed)
        {
            try
            {
                nextSeed = null;
                // Takes blocks in list order and decrements the caller's SeedResult objects in
                // place. Example: NextSeedInt 105 with NumberOfSeeds 3 yields 103, then 104, then
                // 105.
                var available = _results.FirstOrDefault(x => x.NumberOfSeeds > 0);
                if (available != null)
                {
                    available.NumberOfSeeds--;
                    nextSeed = new SeedResult()
                    {
                        NextSeedInt = available.NextSeedInt - available.NumberOfSeeds,
                        NextSeedLong = available.NextSeedLong - available.NumberOfSeeds,
                        NumberOfSeeds = 1,
                        DeadlockErrors = _deadlockErrors
                    };
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                ex.HandleException(); throw;
            }
        }
    }
}
