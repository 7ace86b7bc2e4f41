using System;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Obsolete members keep their numbers so that stored values still map to them; do not reuse 1,
    /// 3, 4 or 5.
    /// </summary>
    public enum DynamicContentMode
    {
        Attribute = 0,
        [Obsolete]
        SelectionRule = 1,
        DataflowTemplate = 2,
        [Obsolete]
        DecisionRule = 3,
        [Obsolete]
        EngagementGroupOutbound = 4,
        [Obsolete]
        EngagementGroupInbound = 5,
        ModelProject = 6,
        Rule = 7,
        Tag = 8,
        /// <summary>Content picked by the recipient's language (the channel's region language attribute).</summary>
        Language = 9,
        /// <summary>The Pinpoint helper's words for the model project (bands) and the audience (OutputName) modes.</summary>
        TunedModelBands = ModelProject,
        Split = DataflowTemplate
    }
}
