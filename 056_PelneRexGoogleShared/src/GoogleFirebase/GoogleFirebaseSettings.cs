/*
 * Repeats the four values of GoogleFirebaseConstants and adds a token-info endpoint. The FCM
 * format string takes a project ID in its one placeholder, for example through string.Format. The
 * two classes are separate, so editing one leaves the other unchanged.
 */
namespace PelneRex.Google.Shared.GoogleFirebase;

/// <summary>
/// Exposes settings for GoogleFirebaseService URL endpoints.
/// </summary>
public static class GoogleFirebaseSettings
{
    public const string OAuthTokenEndpoint = "https://www.googleapis.com/oauth2/v4/token";

    public const string SendFcmEndpointFormat = "https://fcm.googleapis.com/v1/projects/{0}/messages:send";

    public const string CloudPlatformScope = "https://www.googleapis.com/auth/cloud-platform";

    public const string FirebaseMessagingScope = "https://www.googleapis.com/auth/firebase.messaging";

    public const string TokenInfoEndpoint = "https://www.googleapis.com/oauth2/v3/tokeninfo";
}
