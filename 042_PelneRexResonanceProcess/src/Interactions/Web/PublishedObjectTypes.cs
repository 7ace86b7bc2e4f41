/*
 * Maps stored type strings to PublishedObjectType values and lists the names that count as smart
 * asset types. The constants are the exact strings that GetPublishedObjectType matches, and a
 * string switch compares them ordinally and case-sensitively. Any unmatched input, including null,
 * LandingPage, RealtimeLayout and Scorecard, falls through to PublishedObjectType.LandingPage.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public static class PublishedObjectTypes
    {
        public const string LandingPage = "Landing Page";
        public const string ExternalPage = "External Web Page";
        public const string AdvancedSmartAsset = "Advanced Smart Asset";
        public const string RuleSmartAsset = "Rule Smart Asset";
        public const string TableSmartAsset = "Table Smart Asset";
        public const string TagSmartAsset = "Tag Smart Asset";
        public const string GoalSmartAsset = "Goal Smart Asset";
        public const string ModelSmartAsset = "Model Smart Asset";
        public const string RecommendationSmartAsset = "Recommendation Smart Asset";
        public const string ASASmartAssetContent = "Message Content";
        public const string OutboundWithRealtime = "Outbound With Realtime";
        public const string RealtimeLayout = "Realtime Layout";
        //legacy smart assets
        public const string SelectionRule = "Selection Rule";
        public const string Rule = "Rule";
        public const string Scorecard = "Scorecard";
        public const string WebForm = "Web Form";
        /// <summary>
        /// Builds a new list on every call, so a caller can modify it without affecting anyone
        /// else. The list includes SelectionRule and Rule, but not Scorecard, WebForm or
        /// ASASmartAssetContent.
        /// </summary>
        public static List<string> SmartAssetTypes
        {
            get
            {
                return (new List<string>() { AdvancedSmartAsset, RuleSmartAsset, TableSmartAsset, TagSmartAsset, GoalSmartAsset, ModelSmartAsset, RecommendationSmartAsset, SelectionRule, Rule });
            }
        }
        /// <summary>
        /// Seven names collapse into RealtimeDecision. For example, "Tag Smart Asset" maps to
        /// RealtimeDecision, while "tag smart asset" in a different case reaches the default and
        /// maps to LandingPage.
        /// </summary>
        public static PublishedObjectType GetPublishedObjectType(string dbType)
        {
            switch (dbType)
            {
                case WebForm:
                    return(PublishedObjectType.WebForm);
                case RuleSmartAsset:
                case TableSmartAsset:
                case ModelSmartAsset:
                case TagSmartAsset:
                case RecommendationSmartAsset:
                case SelectionRule:
                case Rule:
                    return (PublishedObjectType.RealtimeDecision);
                case GoalSmartAsset:
                    return (PublishedObjectType.GoalDrivenContent);
                case ("Interaction"):
                    return (PublishedObjectType.Interaction);
                case ExternalPage:
                    return (PublishedObjectType.ExternalWebPage);
                case AdvancedSmartAsset:
                    return (PublishedObjectType.InboundMessageList);
                case ASASmartAssetContent:
                    return (PublishedObjectType.InboundMessageSlot);
                case OutboundWithRealtime:
                    return (PublishedObjectType.OutboundOffer);
                default:
                    return (PublishedObjectType.LandingPage);
            }
        }
    }
}
