/*
 * Holds the Google OAuth token endpoint and the FCM send URL format, whose single placeholder
 * takes a project ID. It also holds the cloud-platform and Firebase messaging scopes; the class is
 * marked non-localizable.
 */
namespace PelneRex.Google.Shared.GoogleFirebase;

using System.ComponentModel;

[Localizable(false)]
public static class GoogleFirebaseConstants
{
    public const string OAuthTokenEndpoint = "https://www.googleapis.com/oauth2/v4/token";

    public const string SendFcmEndpointFormat = "https://fcm.googleapis.com/v1/projects/{0}/messages:send";

    public const string CloudPlatformScope = "https://www.googleapis.com/auth/cloud-platform";

    public const string FirebaseMessagingScope = "https://www.googleapis.com/auth/firebase.messaging";
}
