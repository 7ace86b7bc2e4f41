/*
 * Checks a ChannelFacebookCustomAudience through one ConnectivityTestItem. It opens a new Facebook
 * connection, reads the current user, compares the user's name with the channel's AccountName,
 * gets an app token and compares the app's website URL with WebsiteUrl. A name mismatch is only a
 * Warning and the run continues. An exception while reading the name or getting the token sets
 * Error and returns early. No AuthToken or deprecated-API check is made before the Facebook calls.
 */
using System;
using System.Collections.Generic;
using PelneRex.Resonance.Interactions.Channels.Facebook;
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Plugin class to provide a mechanism to test that the channel can connect
    /// to the channel end point.
    /// </summary>
    public class ConnectivityTesterFacebookCustomAudience : ConnectivityTesterBase
    {
        public ConnectivityTesterFacebookCustomAudience(ChannelFacebookCustomAudience channel)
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
                    Name = PelneRex.Plugins.Globalization.Shared.ConnectToFacebookCustomAudience,
                    Result = eConnectivityResult.Success
                };
                results.Add(facebookConnection);
                var c = (ChannelFacebookCustomAudience)_connectionObject;

                // Opening the connection and reading the user are outside the inner try blocks, so
                // their failures skip the item and go to the outer catch, which logs and rethrows.
                var facebookAccount = c.GetNewFacebookConnection();
                var currentUser = facebookAccount.GetCurrentUserDetails();

                var appTokenForFacebookCustomAudience = string.Empty;

               //local var to avoid goto calls
                bool nonContinuous = false;

                // Try and determine what the account holder name is.
                try
                {
                    // A missing name attribute makes ?.Value null, which differs from any non-null
                    // AccountName and so yields the Warning.
                    if (currentUser.Attribute("name")?.Value != c.AccountName)
                    {
                        facebookConnection.Result = eConnectivityResult.Warning;
                        facebookConnection.Message =
                            string.Format(PelneRex.Plugins.Globalization.Shared.AccountNameDoesNotMatchAuthenticatedFacebookCustomAudienceAccountName,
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
                    // The token is needed for the website URL lookup; any exception here is
                    // reported as a client ID and secret mismatch and ends the test.
                    appTokenForFacebookCustomAudience = facebookAccount.GetAppToken();
                }
                catch
                {
                    facebookConnection.Result = eConnectivityResult.Error;

                    facebookConnection.Message =
                        string.Format(
                            PelneRex.Plugins.Globalization.Shared
                                .ClientIDAndClientSecretForFacebookCustomAudienceAccountDoNotMatch,
                            c.AccountName);

                    overallResult = eConnectivityResult.Error;
                    nonContinuous = true;
                }

                if (nonContinuous)
                {
                    return results;
                }
                //Validate the App Redirect Url is same as channel Redirect Url

                try
                {
                    if (!string.Equals(facebookAccount.GetAppWebsiteURL(c.ClientId, appTokenForFacebookCustomAudience),
                        c.WebsiteUrl, StringComparison.CurrentCultureIgnoreCase))
                    {
                        facebookConnection.Result = eConnectivityResult.Error;
                        facebookConnection.Message =
                            string.Format(PelneRex.Plugins.Globalization.Shared.WebsiteURLForFacebookCustomAudienceAccountIsInvalid,
                                c.AccountName);

                        overallResult = eConnectivityResult.Error;
                    }
                }
                catch
                {
                    // Reached when the URL lookup itself throws, as opposed to returning a
                    // different URL.
                    facebookConnection.Result = eConnectivityResult.Error;

                    facebookConnection.Message =
                        string.Format(
                            PelneRex.Plugins.Globalization.Shared
                                .ThereWasAProblemVerifyingWebsiteURLForTheFacebookCustomAudienceAccount,
                            c.AccountName);

                    overallResult = eConnectivityResult.Error;
                }

                return results;
            }
            catch (Exception ex)
            {
                // The exception is logged through LoggerHelper and rethrown unchanged to the
                // caller.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
