/*
 * Data contract for an API error body, whose text may arrive in message, in errorMessage or in
 * both. Either property may be null.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    public class FaultMessage
    {
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "message")]
        public string Message { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "errorMessage")]
        public string ErrorMessage { get; set; }
    }
}
