/*
 * Plain result types that pair a channel execution with per-state record counts. Each count names
 * its fulfillment state and says whether that state is negative.
 */
using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public class ChannelExecutionStateResult
    {
        public int ChannelExecutionID { get; set; }

        public ChannelExecution ChannelExecution { get; set; }

        /// <summary>
        /// Starts empty rather than null, so callers can add counts at once.
        /// </summary>
        public List<ChannelExecutionStateCount> StateCounts { get; set; } = new List<ChannelExecutionStateCount>();
    }

    public class ChannelExecutionStateCount
    {
        public Guid StateID { get; set; }

        public string StateName { get; set; }

        public string StateFieldName { get; set; }

        public long StateCount { get; set; }

        public bool IsNegativeState { get; set; }
    }
}
