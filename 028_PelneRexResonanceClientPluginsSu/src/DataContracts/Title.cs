using System.Runtime.Serialization;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo.DataContracts
{
    /// <summary>
    /// A question's or option's title, given per language.
    /// </summary>
    [DataContract]
    public record Title
    {
        [DataMember(Name = "English", IsRequired = false, EmitDefaultValue = false)]
        public string? English { get; set; }
    }
}
