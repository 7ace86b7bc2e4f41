using System.ComponentModel;

using PelneRex.Resonance.Interactions;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// One metric value for a state in a broadcast.
    /// </summary>
    public interface IBroadcastMetricResult
    {
        /// <summary>
        /// Identifies the state; StateName holds its display name.
        /// </summary>
        System.Guid StateID { get; set; }
        string StateName { get; set; }
        /// <summary>
        /// Grouping label for the metric.
        /// </summary>
        string Category { get; set; }
        /// <summary>
        /// True indicates that is an offer channel type metric.
        /// </summary>
        bool HasFeed { get; set; }
        /// <summary>
        /// If true the value in the next property is relevant, otherwise it should default to zero.
        /// </summary>
        bool IsNativeChannelMetric { get; set; }
        /// <summary>
        /// indicates the number of records created or updated.  only relevant to offers not channels.
        /// </summary>
        decimal Value { get; set; }
    }
}
