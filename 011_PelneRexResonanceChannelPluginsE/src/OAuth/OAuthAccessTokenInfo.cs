/*
 * Caches one access token per OAuth client id across all channels in the process, so channels
 * sharing an id reuse a token until it stops being usable.
 */
namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.OAuth
{
    using PelneRex.Plugins.Exceptions;
    using System.Collections.Concurrent;

    internal static class OauthAccessTokenInfo
    {
        private static readonly ConcurrentDictionary<string, AccessTokenInfo> AccessTokens = new ConcurrentDictionary<string, AccessTokenInfo>();
        private static readonly ConcurrentDictionary<string, object> TokenRequestGates = new ConcurrentDictionary<string, object>();

        public static string Request(IExactTargetChannel channel)
        {
            var key = channel.OauthClientId ?? string.Empty;
            // Lock-free fast path: a usable cached token is returned without taking the per-key
            // gate.
            if (AccessTokens.TryGetValue(key, out var cachedToken) && cachedToken.IsUsable)
            {
                return cachedToken.AccessToken;
            }

            // One lock object per client id serialises token generation, so concurrent callers
            // wait and the re-check below hands them the token the first caller stored instead of
            // requesting again. A null client id shares the empty-string key.
            lock (TokenRequestGates.GetOrAdd(key, _ => new object()))
            {
                if (AccessTokens.TryGetValue(key, out cachedToken) && cachedToken.IsUsable)
                {
                    return cachedToken.AccessToken;
                }

                var generatedToken = new AccessTokenInfo();
                try
                {
                    generatedToken.Generate(channel);
                }
                catch
                {
                    // A failed request removes the old entry, so later callers try again instead
                    // of finding a stale token.
                    AccessTokens.TryRemove(key, out _);
                    throw;
                }

                if (!generatedToken.HasAccessToken)
                {
                    AccessTokens.TryRemove(key, out _);
                    throw new ExactTargetPelneRexException("Access token was not generated successfully");
                }

                AccessTokens[key] = generatedToken;
                return generatedToken.AccessToken;
            }
        }
    }
}
