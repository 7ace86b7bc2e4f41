/*
 * Adds an AccessTokenArgs property to BrandedLinkArgs, the type SetAuthorizationHeader consumes.
 */
using PelneRex.Plugins.Caching;

namespace PelneRex.Resonance.WebAdapters.Rebrandly.Api
{
    internal class RebrandlyBrandedLinkArgs : BrandedLinkArgs
    {
        public AccessTokenArgs AccessTokenParameters { get; set; }
    }
}
