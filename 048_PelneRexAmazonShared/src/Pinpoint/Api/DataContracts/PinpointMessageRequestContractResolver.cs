using Newtonsoft.Json.Serialization;
using System.Reflection;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts
{
    /// <summary>
    /// When this contract resolver is used, it just means that, if the message request
    /// has message configuration, the actual serialized json should be 'Endpoints' and
    /// not 'Addresses'.
    /// </summary>
    public class PinpointMessageRequestContractResolver : DefaultContractResolver
    {
        public PinpointMessageRequestContractResolver(bool useEndpoint)
        {
            EndpointUsed = useEndpoint;
        }

        public bool EndpointUsed { get; }

        /// <summary>
        /// Only the "Addresses" property declared on PinpointMessageRequest is renamed, and only
        /// when EndpointUsed is true; every other property keeps its default name.
        /// </summary>
        protected override JsonProperty CreateProperty(
            MemberInfo member,
            Newtonsoft.Json.MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);

            // PropertyName holds the JSON name after any JsonProperty attribute, so an attribute
            // renaming the member would stop this match.
            if (
                property.DeclaringType == typeof(PinpointMessageRequest) &&
                property.PropertyName == "Addresses" &&
                EndpointUsed
            )
            {
                property.PropertyName = "Endpoints";
            }

            return property;
        }
    }
}
