/*
 * Echoes the search's date range, granularity and sandbox filter alongside the buckets
 * GetRunCounts fills. Each bucket holds a UTC start with its sandbox (test) and production run
 * counts.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared.DataModels;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public class RunCountsResults
    {
        public DateTime FromDateUTC { get; set; }

        public DateTime ToDateUTC { get; set; }

        public DateBucketGranularity Granularity { get; set; }

        public bool? IsSandBox { get; set; }

        public List<RunCountBucket> Buckets { get; set; } = new List<RunCountBucket>();
    }

    public class RunCountBucket
    {
        public DateTime BucketStartUTC { get; set; }

        public int TestCount { get; set; }

        public int ProductionCount { get; set; }
    }
}
