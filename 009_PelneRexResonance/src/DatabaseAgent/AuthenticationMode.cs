/*
 * Defines two authentication modes, which System.Text.Json reads and writes as their names rather
 * than numbers.
 */
using System.Text.Json.Serialization;

namespace PelneRex.Resonance.DatabaseAgent
{
    [JsonConverter(typeof(JsonStringEnumConverter<AuthenticationMode>))]
    public enum AuthenticationMode
    {
        Token,
        OIDC
    }
}
