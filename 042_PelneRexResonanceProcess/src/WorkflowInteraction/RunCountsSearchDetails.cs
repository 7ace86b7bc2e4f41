/*
 * Holds the filters GetRunCounts turns into SQL. The date range, granularity and sandbox flag are
 * echoed into the results. InteractionID and NameContains may not both be set.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared.DataModels;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public class RunCountsSearchDetails
    {
        public DateTime FromDateUTC { get; set; }

        public DateTime ToDateUTC { get; set; }

        public DateBucketGranularity Granularity { get; set; }

        public bool? IsSandBox { get; set; }

        public Guid? InteractionID { get; set; }

        public string NameContains { get; set; } = string.Empty;

        public List<WorkflowInstanceStatus> Statuses { get; set; } = new List<WorkflowInstanceStatus>();

        /// <summary>
        /// Defaults to true, and when true the query always joins the file and folder tables and
        /// filters by UserName.
        /// </summary>
        public bool ApplyFolderPermissions { get; set; } = true;

        public string UserName { get; set; } = string.Empty;
    }
}
