using System.Runtime.Serialization;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo.DataContracts
{
    // A campaign allows you to set up specific constraints, such as limiting the number of responses,
    // and tracking how your survey is distributed.
    // A campaign alters the link to the survey slightly to make it specific to the campaign.
    // It will have a specific URL that you can send to respondents.
    // https://apihelp.surveygizmo.com/help/surveys#/surveys/{surveyid}/campaigns
    [DataContract]
    public record SurveyCampaign : SgObject
    {
        [DataMember(Name = "name", IsRequired = false, EmitDefaultValue = false)]
        public string? Name { get; set; }
      
        /// <summary>
        /// The wire key "uri" maps to SharedLink, so renaming the property does not change the
        /// JSON.
        /// </summary>
        [DataMember(Name = "uri", IsRequired = false, EmitDefaultValue = false)]
        public string? SharedLink { get; set; }
      
        [DataMember(Name = "status", IsRequired = false, EmitDefaultValue = false)]
        public string? Status { get; set; }
      
        /// <summary>
        /// The key "SSL" must keep its upper case to match. The value stays a string, so no
        /// true/false parsing is assumed.
        /// </summary>
        [DataMember(Name = "SSL", IsRequired = false, EmitDefaultValue = false)]
        public string? IsUsedSSL { get; set; }
      
        /// <summary>
        /// Campaigns use "datecreated", unlike "created_on" on Survey.
        /// </summary>
        [DataMember(Name = "datecreated", IsRequired = false, EmitDefaultValue = false)]
        public string? DateCreated { get; set; }
    }
}
