using System.Runtime.Serialization;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo.DataContracts
{
    /// <summary>
    /// Base record for the service's contracts. Id is kept as a string and may be null. Record
    /// equality on derived types includes it.
    /// </summary>
    [DataContract]
    public record SgObject
    {
        /// <summary>
        /// Unique identifier of the object.
        /// </summary>
        [DataMember(Name = "id", IsRequired = false, EmitDefaultValue = false)]
        public string Id { get; set; }
    }
}
