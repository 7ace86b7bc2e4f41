/*
 * Checks a ChannelFacebookAudience in stages, recording every finding on one shared
 * ConnectivityTestItem and mirroring it in overallResult. A missing AuthToken stops the run at
 * once. Otherwise the stages are: fetch the current user, flag a deprecated-API authorization,
 * compare the account name, get an app token, then compare the app's website URL with WebsiteUrl.
 * A failed name read or token fetch ends the run early, while later findings overwrite the item's
 * Result and Message, so the last failing check is what the caller sees.
 */
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Plugin class to provide a mechanism to test that the channel can connect
    /// to the channel end point.
    /// </summary>
    public class ConnectivityTesterFacebookAudience : ConnectivityTesterBase
    {
        public ConnectivityTesterFacebookAudience(ChannelFacebookAudience channel)
            : base(channel)
        {
        }

        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
        {
            try
            {
                List<ConnectivityTestItem> results = new List<ConnectivityTestItem>();

                overallResult = eConnectivityResult.Success;
                ConnectivityTestItem facebookConnection = new ConnectivityTestItem()
                {
                    Name = PelneRex.Plugins.Globalization.Shared.ConnectToFacebookService,
                    Result = eConnectivityResult.Success
                };
                results.Add(facebookConnection);
                // The cast throws if _connectionObject is not a ChannelFacebookAudience, and the
                // outer catch then logs and rethrows that exception.
                var c = (ChannelFacebookAudience)_connectionObject;

                // local var to avoid goto calls
                bool nonContinuous = false;

                // With no token the test reports Error and returns before any Facebook call is
                // made.
                if (c.AuthToken == null)
                {
                    facebookConnection.Result = eConnectivityResult.Error;
                    facebookConnection.Message = PluginValidationIssue.ThisChannelWasNotProperlySavedAndAuthorizedReauthorizeTheChannelAndTryAgain();
                    overallResult = eConnectivityResult.Error;
                    nonContinuous = true;
                }

                if (nonContinuous)
                {
                    return results;
                }
                // These two calls sit outside any inner try, so a connection or user-lookup
                // failure is not recorded on the item; it reaches the outer catch and is rethrown.
                var client = c.GetNewFacebookConnection();
                var currentUser = client.GetCurrentUserDetails();

                var appTokenForFacebookPost = string.Empty;

                // Check if the connection was authorized with the deprecated API version
                if (c.IsUsingDeprecatedApi)
                {
                    // A deprecated authorization is marked Error but does not stop the run, so a
                    // later name mismatch can replace it with a Warning and its message.
                    facebookConnection.Result = eConnectivityResult.Error;
                    facebookConnection.Message =
                        PluginValidationIssue.ThisChannelWasAuthorizedWithADeprecatedVersionOfTheFacebookApiResetTheAuthenticationToken();
                    overallResult = eConnectivityResult.Error;
                }

                // Try and determine what the account holder name is.
                try
                {
                    // If the user details have no name attribute, ?.Value gives null, which counts
                    // as a mismatch unless AccountName is null too; a mismatch is only a Warning
                    // and the checks go on.
                    if (currentUser.Attribute("name")?.Value != c.AccountName)
                    {
                        facebookConnection.Result = eConnectivityResult.Warning;
                        facebookConnection.Message = string.Format(PelneRex.Plugins.Globalization.Shared.TheAccountName0DoesNotMatchTheAuthenticatedFacebookAccountName,
                                c.AccountName);

                        overallResult = eConnectivityResult.Warning;
                    }
                }
                catch (Exception e)
                {
                    facebookConnection.Result = eConnectivityResult.Error;
                    facebookConnection.Message = e.Message;
                    overallResult = eConnectivityResult.Error;
                    nonContinuous = true;
                }

                if (nonContinuous)
                {
                    return results;
                }
                //Validate the App ID against the key
                try
                {
                    // The token fetched here is reused for the website URL lookup. Any failure,
                    // whatever its cause, is reported as an app ID and secret mismatch and ends
                    // the test.
                    appTokenForFacebookPost = client.GetAppToken();
                }
                catch
                {
                    facebookConnection.Result = eConnectivityResult.Error;

                    facebookConnection.Message =
                        string.Format(
                            PelneRex.Plugins.Globalization.Shared
                                .TheAppIDAndAppSecretForTheFacebookAccountDoNotMatch,
                            c.AccountName);

                    overallResult = eConnectivityResult.Error;
                    nonContinuous = true;
                }

                //Validate the App Redirect Url is same as channel Redirect Url
                if (nonContinuous)
                {
                    return results;
                }

                try
                {
                    if (!string.Equals(client.GetAppWebsiteURL(c.ClientId, appTokenForFacebookPost),
                        c.WebsiteUrl, StringComparison.CurrentCultureIgnoreCase))
                    {
                        facebookConnection.Result = eConnectivityResult.Error;
                        facebookConnection.Message =
                            string.Format(PelneRex.Plugins.Globalization.Shared.TheRedirectURIForTheFacebookAccount0IsInvalid, c.AccountName);

                        overallResult = eConnectivityResult.Error;
                    }
                }
                catch
                {
                    facebookConnection.Result = eConnectivityResult.Error;

                    facebookConnection.Message =
                        string.Format(
                            PelneRex.Plugins.Globalization.Shared
                                .ThereWasAProblemVerifyingTheRedirectURIForTheFacebookAccount,
                            c.AccountName);

                    overallResult = eConnectivityResult.Error;
                }

                return results;
            }
            catch (Exception ex)
            {
                // After LoggerHelper.HandleException, the bare throw passes the same exception on
                // with its original stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
