/*
 * Cache entry for one seed type: the last fetched block, its unused count and a lock.
 */
using PelneRex.Shared.DataModels;

namespace PelneRex.Shared.DatabaseAccess
{
    public class SeedCache
    {
        internal SeedResult SeedResult { get; set; }

        internal int Remaining { get; set; }

        internal object LockObject { get; set; } = new object();
    }
}
