/*
 * Sends an authentication request as JSON to the path /perl/api/v2/auth on the given host. It uses
 * the channel's request timeout and returns the API response unchanged.
 */
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Shared;
using System;
using System.Threading.Tasks;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Api;

public class AuthHttpClient : LuxApiHttpClient
{
    public AuthHttpClient(string apiHostName, ChannelLuxSci channel)
        : base(apiHostName, channel.RequestTimeout, false, false, false)
    {
        this.RequestPath = "/perl/api/v2/auth";
        this.Channel = channel;
    }

    public async Task<LuxSciResponse> GetAuthenticationCode(AuthRequest authRequest)
    {
        var result = await PostAsJsonAsync(authRequest);
        return result;
    }
}
