/*
 * Serializable survey campaign link, with each property stored under its attribute's short key;
 * IsSSL picks https over http when URLs are built from Url.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo
{
    public class SurveyCampaignLinks : SerializorBase
    {
        [SerializorProperty("sNl")]
        public string LinkName { get; set; }

        [SerializorProperty("sUl")]
        public string Url { get; set; }

        [SerializorProperty("sIl")]
        public string LinkId { get; set; }
        
        [SerializorProperty("sSl")]
        public bool IsSSL { get; set; }
    }
}
