/*
 * Subscription group that only overrides three names with fixed strings; the sub type and the
 * delivery method share the same value.
 */
using PelneRex.Resonance.Process.Interactions.Channels;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo
{
    public class SurveyGizmoSubscriptionGroup : SubscriptionGroupBase
    {
        public override string SubTypeName
        {
            get { return "Alchemer"; }
        }

        public override string DeliveryMethod
        {
            get { return "Alchemer"; }
        }

        public override string SubscriptionGroupLabel
        {
            get { return "Alchemer Survey"; }
        }
    }
}
