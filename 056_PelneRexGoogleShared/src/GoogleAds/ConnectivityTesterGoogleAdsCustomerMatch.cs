/*
 * Checks whether a Customer Match channel can reach Google Ads and turns the outcome into
 * connectivity test items. PerformConnectivityTest fails at once for an unauthorized channel.
 * Otherwise it has the auth service check the stored tokens, writes back any returned access
 * token, and adds a warning item when the refresh token will soon expire. Service failures are
 * logged and turned into a readable message by BuildConnectionFailureMessage, which uses
 * ReadResponseBody to pull Google's error text from the captured HTTP response.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Extensions;
using PelneRex.Plugins.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace PelneRex.Google.Shared.GoogleAds
{
    public class ConnectivityTesterGoogleAdsCustomerMatch : ConnectivityTesterBase
    {
        /// <summary>
        /// A refresh token that expires in 30 days or fewer produces a warning; exactly 30 days
        /// still warns because the check is strictly greater than.
        /// </summary>
        private const int RefreshTokenExpiryWarningThresholdDays = 30;

        public ConnectivityTesterGoogleAdsCustomerMatch(ChannelGoogleAdsCustomerMatch channel)
            : base(channel)
        {
        }

        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
        {
            try
            {
                // A failed cast, or any error outside the inner try, is logged and rethrown by the
                // outer catch instead of being reported as a test item.
                var channel = (ChannelGoogleAdsCustomerMatch)_connectionObject;

                var issues = new List<ConnectivityTestItem>();
                overallResult = eConnectivityResult.Pass;

                // Always the first item returned. It starts as Pass and is changed in place, so
                // later updates show up in the list that already holds it.
                var connectionResult = new ConnectivityTestItem()
                {
                    Name = Plugins.Globalization.Shared.ConnectToGoogleAdsService,
                    Result = eConnectivityResult.Pass,
                };
                issues.Add(connectionResult);

                // An unauthorized channel fails without any call to Google.
                if (!channel.IsAuthorized)
                {
                    connectionResult.Result = eConnectivityResult.Fail;
                    connectionResult.Message = Plugins.Globalization.Shared.UnableToConnectToGoogleAds;
                    overallResult = eConnectivityResult.Fail;
                }
                else
                {
                    try
                    {
                        var googleAuthServiceInstance = GoogleAuthServiceProvider.Create(channel);

                        // A non-blank return value is written to the channel's AccessToken, so
                        // later calls use it.
                        var validate = googleAuthServiceInstance.CheckAccessTokenValidity(channel.AccessToken, channel.RefreshToken, out var error);
                        if (!string.IsNullOrWhiteSpace(validate))
                        {
                            channel.AccessToken = validate;
                        }

                        var refreshTokenWarning = BuildRefreshTokenExpiryWarning(googleAuthServiceInstance.RefreshTokenExpiresInSeconds);
                        if (refreshTokenWarning != null)
                        {
                            issues.Add(refreshTokenWarning);
                            // Moves the overall result from Pass to Warning while the connection
                            // item itself stays Pass.
                            if (overallResult == eConnectivityResult.Pass)
                            {
                                overallResult = eConnectivityResult.Warning;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                        connectionResult.Result = eConnectivityResult.Fail;
                        connectionResult.Message = BuildConnectionFailureMessage(ex);
                        overallResult = eConnectivityResult.Fail;
                    }
                }

                return issues;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds a human readable message for a connection test failure. For rejected HTTP
        /// calls the raw HTTP exception message does not surface the Google error body, so
        /// it is read back off the captured response content where available.
        /// </summary>
        [Localizable(false)]
        internal static string BuildConnectionFailureMessage(Exception ex)
        {
            // Starts from the exception message. For a RetryableHttpClientPelneRexException it
            // shows the status as a number followed by its name, then the body text, or the
            // exception message when no body text could be read.
            string detail = ex.Message;

            if (ex is RetryableHttpClientPelneRexException httpException)
            {
                var body = ReadResponseBody(httpException);
                detail = string.IsNullOrWhiteSpace(body)
                    ? $"{(int)httpException.StatusCode} {httpException.StatusCode} - {ex.Message}"
                    : $"{(int)httpException.StatusCode} {httpException.StatusCode} - {body}";
            }

            return $"{Plugins.Globalization.Shared.UnableToConnectToGoogleAds} {detail}";
        }

        [Localizable(false)]
        private static string ReadResponseBody(RetryableHttpClientPelneRexException ex)
        {
            // Null, unreadable or blank content all yield null, which makes the caller fall back
            // to the exception message.
            if (ex.Content == null)
            {
                return null;
            }

            string body;
            try
            {
                // Rewinds a seekable stream so reading starts from the beginning; the reader is
                // opened with leaveOpen true, so the exception's stream is not disposed.
                if (ex.Content.CanSeek)
                {
                    ex.Content.Position = 0;
                }
                using (var reader = new StreamReader(ex.Content, Encoding.UTF8, true, 1024, true))
                {
                    body = reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(body))
            {
                return null;
            }

            // Google returns a JSON error body, eg {"error":"invalid_client","error_description":"..."}
            try
            {
                // When error or error_description is present it returns "error - description", or
                // just error if there is no description. JSON without those keys, or text that is
                // not a JSON object, falls through to the trimmed raw body.
                var json = JObject.Parse(body);
                var error = json["error"]?.ToString();
                var description = json["error_description"]?.ToString();
                if (!string.IsNullOrWhiteSpace(error) || !string.IsNullOrWhiteSpace(description))
                {
                    return string.IsNullOrWhiteSpace(description) ? error : $"{error} - {description}";
                }
            }
            catch (Exception)
            {
                // Not JSON - fall back to the raw body below.
            }

            return body.Trim();
        }

        /// <summary>
        /// Google ONLY issues expiring refresh tokens while the OAuth application consent screen
        /// is in "Testing" publishing status. Once the application is published the refresh token
        /// is good indefinitely. This surfaces the relevant warning when Google reports a
        /// refresh_token_expires_in value that indicates it is under the threshold, so users can
        /// replace the refresh token with one produced by a published application before it lapses.
        /// </summary>
        [Localizable(false)]
        internal static ConnectivityTestItem BuildRefreshTokenExpiryWarning(long? refreshTokenExpiresInSeconds)
        {
            if (refreshTokenExpiresInSeconds == null || refreshTokenExpiresInSeconds <= 0)
            {
                // No expiry reported - token never expires (published OAuth app), likely.
                return null;
            }

            // Example: 864000 seconds is 10 days and gives a warning reading "10 day(s)"; 2678400
            // seconds is 31 days and returns null.
            var expiresInDays = TimeSpan.FromSeconds(refreshTokenExpiresInSeconds.Value).TotalDays;
            if (expiresInDays > RefreshTokenExpiryWarningThresholdDays)
            {
                return null;
            }

            return new ConnectivityTestItem()
            {
                Name = "Google Ads refresh token lifetime",
                Result = eConnectivityResult.Warning,
                Message =
                    $"Google reports that the refresh token for this channel expires in {expiresInDays:0.#} day(s). " +
                    "Google only limits the refresh token lifetime while the OAuth application consent screen is in Testing publishing status. " +
                    "Publish the Google Cloud OAuth application, then re-authorize the channel, to stop it losing authorization.",
            };
        }
    }
}
