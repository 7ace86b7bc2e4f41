/*
 * Holds the fixed Google OAuth token and token-info endpoints and the Google Ads scope, which the
 * Customer Match authorization code uses.
 */
namespace PelneRex.Google.Shared.GoogleAds;

public static class GoogleAdsCustomerMatchSettings
{
    public const string OAuthTokenEndpoint = "https://www.googleapis.com/oauth2/v4/token";

    public const string GoogleAdsScope = "https://www.googleapis.com/auth/adwords";

    public const string TokenInfoEndpoint = "https://www.googleapis.com/oauth2/v3/tokeninfo";
}
