using System.Runtime.Serialization;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo.DataContracts
{
    /// <summary>
    /// Envelope around an account request. result_ok is required, so deserialization fails when it
    /// is missing. code and message are optional and absent on success.
    /// </summary>
    [DataContract]
    public record AccountResult : SgObject
    {
        /// <summary>
        /// Indicates if the action was successful or not.
        /// </summary>
        [DataMember(Name = "result_ok", IsRequired = true, EmitDefaultValue = true)]
        public bool Success { get; set; }

        /// <summary>
        /// Public facing code for the error. Matches the error responses from the application.
        /// </summary>
        [DataMember(Name = "code", IsRequired = false, EmitDefaultValue = false)]
        public int? ErrorCode { get; set; }

        /// <summary>
        /// The error message that would be shown to application users.
        /// </summary>
        [DataMember(Name = "message", IsRequired = false, EmitDefaultValue = false)]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Null when the response has no data member.
        /// </summary>
        [DataMember(Name = "data", IsRequired = false, EmitDefaultValue = false)]
        public Account Data { get; set; }
    }
}
