/*
 * Gives HTTP status 403 the named constant AlreadyRebrandedShortLink.
 */
namespace PelneRex.Resonance.WebAdapters.Rebrandly.Api
{
    internal static class HttpErrorStatusCode
    {
        public const int AlreadyRebrandedShortLink = 403;
    }
}
