/*
 * Bundles a retrying HTTP client, a Marigold channel and an endpoint URI with the inherited basic
 * token arguments.
 */
using PelneRex.Shared.Security;
using System;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api;

internal class AccessTokenArgs : BasicTokenArgs
{
    public MarigoldRetryableHttpClient ClientService { get; init; }

    public IChannelMarigold Channel { get; init; }

    public Uri AccessTokenEndpoint { get; init; }
}
