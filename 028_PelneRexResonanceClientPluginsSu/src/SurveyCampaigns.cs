/*
 * Serializable survey entry stored under short attribute keys; CampaignLinksInfo holds its link
 * information as a single string.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo
{
    public class SurveyCampaigns : SerializorBase
    {
        [SerializorProperty("sC")]
        public string SurveyName { get; set; }

        [SerializorProperty("sI")]
        public string SurveyId { get; set; }

        [SerializorProperty("cLI")]
        public string CampaignLinksInfo { get; set; }
    }
}
