/*
 * Holds the survey's link strings from the "links" object; both keys are optional, so a missing
 * key leaves its property null.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo.DataContracts
{
    // For accessing survey_links of SG
    // https://apihelp.surveygizmo.com/help/surveys
    [DataContract]
    public record SurveyLink
    {
        [DataMember(Name = "default", IsRequired = false, EmitDefaultValue = false)]
        public string? DefaultCampaignLink { get; set; }

        [DataMember(Name = "campaign", IsRequired = false, EmitDefaultValue = false)]
        public string? CampaignLink { get; set; }
    }
}
