namespace PelneRex.Google.Shared.GoogleFirebase;

using System;

/// <summary>
/// Represent an interface for Google Firebase Service.
/// </summary>
public interface IGoogleFirebaseService
{
    /// <summary>
    /// Initializes the Google Firebase Service with the provided configuration.
    /// </summary>
    /// <param name="channel">The channel.</param>
    void Initialize(IChannelGoogleFirebase channel);

    /// <summary>
    /// Creates the authorization URL that user must navigate to in order to authorize the application.
    /// </summary>
    /// <returns>The authorization URL.</returns>
    string CreateAuthorizationUrl();

    /// <summary>
    /// Requests an access token using the provided authorization code.
    /// </summary>
    /// <param name="code">The authorization code obtained after authorization.</param>
    /// <param name="accessToken">The access token.</param>
    void RequestAccessToken(
        string code,
        out AccessTokenInfo accessToken);

    /// <summary>
    /// Checks the validity of the refresh token.
    /// </summary>
    /// <param name="refreshToken">The refresh token.</param>
    string CheckRefreshTokenValidity(
        string refreshToken,
        bool throwException,
        out Exception error);

    /// <summary>
    /// Retrieves a new access token using the provided refresh token.
    /// </summary>
    /// <param name="refreshToken">The refresh token obtained after authorization.</param>
    /// <param name="newAccessToken">The new access token.</param>
    void GetAccessToken(
        string refreshToken,
        out string newAccessToken);

    /// <summary>
    /// Sends a Firebase Cloud Message (FCM) to a specific device.
    /// using Google FCM API HTTP v1.
    /// </summary>
    /// <param name="fcm">The firebase message to be send.</param>
    /// <param name="accessToken">The access token.</param>
    /// <param name="channel">The channel / connection.</param>
    /// <param name="logFcm">Flag to indicate whether to log the firebase message.</param>
    string SendFcm(GoogleFirebaseMessage fcm, string accessToken, IChannelGoogleFirebase channel, bool logFcm, out Exception error);
}
