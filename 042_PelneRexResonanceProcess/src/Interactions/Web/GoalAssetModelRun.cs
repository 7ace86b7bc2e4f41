/*
 * Holds the state of one run of a published asset: its object and publish identifiers, the
 * published instance, an optional channel execution, the run mode, collected conversion results,
 * optional XML details and data profile text.
 */
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    ///  Contains all the asset information for the current running of the specific asset
    /// </summary>
    class GoalAssetModelRun
    {
        internal Guid ObjectID { get; set; }

        internal Guid PublishID { get; set; }

        internal int PublishedInstanceID { get; set; }

        internal int? ChannelExecutionID { get; set; }

        internal GoalDrivenAssetMode Mode { get; set; }

        /// <summary>
        /// Starts as an empty list, so results can be added without a null check.
        /// </summary>
        internal List<ConversionResult> ConversionResults { get; set; } = new();

        internal XElement? Details { get; set; }

        internal string DataProfileDetails { get; set; }

        internal bool IsDirectContentPublish { get; set; }

        internal bool IsContentCached { get; set; }
    }
}
