/*
 * Holds a seed allocation's outcome: the new counter in two widths, failed attempts and block
 * size.
 */
using System;

namespace PelneRex.Shared.DataModels {
    public class SeedResult {
        public Int32 NextSeedInt { get; set; }
        public Int64 NextSeedLong { get; set; }
        public Int32 DeadlockErrors { get; set; }
        public Int32 NumberOfSeeds { get; set; }
    }
}
