using System.Runtime.Serialization;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo.DataContracts
{
    // Surveys represent a unique questionnaire for your respondents.
    // To create anonymous links, you have to return to the web site to configure.
    // https://apihelp.surveygizmo.com/help/surveys
    [DataContract]
    public record Survey : SgObject
    {
        /// <summary>
        /// Every member is optional: a missing key leaves the property null, and null properties
        /// are left out when writing.
        /// </summary>
        [DataMember(Name = "status", IsRequired = false, EmitDefaultValue = false)]
        public string? Status { get; set; }

        /// <summary>
        /// The wire key is "title", so renaming Name does not change the JSON.
        /// </summary>
        [DataMember(Name = "title", IsRequired = false, EmitDefaultValue = false)]
        public string? Name { get; set; }

        /// <summary>
        /// Dates stay raw strings, so no date format is assumed when reading.
        /// </summary>
        [DataMember(Name = "created_on", IsRequired = false, EmitDefaultValue = false)]
        public string? DateCreated { get; set; }

        [DataMember(Name = "modified_on", IsRequired = false, EmitDefaultValue = false)]
        public string? DateModified { get; set; }

        [DataMember(Name = "statistics", IsRequired = false, EmitDefaultValue = false)]
        public SurveyStat? SurveyStatistics { get; set; }

        [DataMember(Name = "links", IsRequired = false, EmitDefaultValue = false)]
        public SurveyLink? SurveyLinks { get; set; }
    }
}
