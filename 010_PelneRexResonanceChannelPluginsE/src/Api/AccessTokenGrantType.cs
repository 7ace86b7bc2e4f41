/*
 * Two-value enum separating an authorization-code grant from a refresh-token grant.
 */
namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api
{
    public enum AccessTokenGrantType
    {
        AuthorizationCode,
        RefreshToken
    }
}
