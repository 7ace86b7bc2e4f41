/*
 * Holds a survey's response counts by status as nullable integers, so a count the reply leaves out
 * stays null instead of reading as 0. EmitDefaultValue = false also omits null counts when the
 * record is written out.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo.DataContracts
{
    /// <summary>
    /// A survey's response counts, as the survey's "statistics" member carries them.
    /// </summary>
    [DataContract]
    public record SurveyStat
    {
        [DataMember(Name = "Partial", IsRequired = false, EmitDefaultValue = false)]
        public int? Partial { get; set; }

        [DataMember(Name = "Complete", IsRequired = false, EmitDefaultValue = false)]
        public int? Complete { get; set; }

        [DataMember(Name = "Disqualified", IsRequired = false, EmitDefaultValue = false)]
        public int? Disqualified { get; set; }

        [DataMember(Name = "Deleted", IsRequired = false, EmitDefaultValue = false)]
        public int? Deleted { get; set; }
    }
}
