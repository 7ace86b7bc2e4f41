/*
 * Extends the basic token arguments with a grant type and the HTTP client to use.
 */
using PelneRex.Shared.Security;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api;
internal class AccessTokenArgs : BasicTokenArgs
{
    public AccessTokenGrantType GrantType { get; set; }

    public EloquaHttpClient ClientService { get; set; }
}
