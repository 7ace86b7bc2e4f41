/*
 * Checks a ChannelFacebookMarketing using a FacebookMarketingBroadcastInstance built from the
 * channel. It reads the current user, compares a present name attribute with AccountName, fetches
 * an app token and compares the app's website URL with WebsiteUrl. All findings go on one
 * ConnectivityTestItem and into overallResult, with later checks overwriting earlier ones.
 * Messages are built by appending a space and the account name to the localized text rather than
 * by string formatting.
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
    public class ConnectivityTesterFacebookMarketing : ConnectivityTesterBase
    {
        public ConnectivityTesterFacebookMarketing(ChannelFacebookMarketing channel)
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
                    Name = PelneRex.Plugins.Globalization.Shared.ConnectToFacebookMarketing,
                    Result = eConnectivityResult.Success
                };
                results.Add(facebookConnection);
                var c = (ChannelFacebookMarketing)_connectionObject;


                // Creating the instance and reading the user happen outside the inner try blocks,
                // so a failure here is logged and rethrown by the outer catch rather than recorded
                // on the item.
                var facebook = new FacebookMarketingBroadcastInstance(c);
                var currentUser = facebook.GetCurrentUserDetails();

                var appTokenForFacebookMarketing = string.Empty;
               //local var to avoid goto calls
                bool nonContinuous = false;

                // Try and determine what the account holder name is.
                try
                {
                    // This null check means a response without a name attribute raises no Warning;
                    // inside it the ?. below always finds an attribute.
                    if (currentUser.Attribute("name") != null)
                    {
                        if (currentUser.Attribute("name")?.Value != c.AccountName)
                        {
                            facebookConnection.Result = eConnectivityResult.Warning;
                            // With AccountName 'Sales', the message is the localized sentence
                            // followed by ' Sales'.
                            facebookConnection.Message = PelneRex.Plugins.Globalization.Shared.TheAccountNameDoesNotMatchTheAuthenticatedFacebookMarketingAccountName + " " + c.AccountName;
                            overallResult = eConnectivityResult.Warning;
                        }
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
                

                // Validate the App ID against the key
                try
                {
                    // Any exception is reported as a client ID and secret mismatch and returns
                    // early, since the website URL lookup needs this token.
                    appTokenForFacebookMarketing = facebook.GetAppToken();
                }
                catch
                {
                    facebookConnection.Result = eConnectivityResult.Error;
                    facebookConnection.Message = PelneRex.Plugins.Globalization.Shared.TheClientIdAndClientSecretForTheFacebookMarketingAccountDoNotMatch + " " + c.AccountName;
                    overallResult = eConnectivityResult.Error;
                    nonContinuous = true;
                }

                // Validate the App Redirect Url is same as channel Redirect Url
                if (nonContinuous)
                {
                    return results;
                }
                try
                {
                    // The comparison ignores case under the current culture. An empty token from a
                    // failed fetch never reaches this point, because that path has already
                    // returned.
                    if (
                        !String.Equals(facebook.GetAppWebsiteURL(c.ClientId, appTokenForFacebookMarketing),
                                       c.WebsiteUrl, StringComparison.CurrentCultureIgnoreCase))
                    {
                        facebookConnection.Result = eConnectivityResult.Error;
                        facebookConnection.Message =
                            PelneRex.Plugins.Globalization.Shared.TheWebsiteUrlForTheFacebookMarketingAccountIsInvalid + " " + c.AccountName;

                        overallResult = eConnectivityResult.Error;
                    }
                }
                catch
                {
                    // The URL lookup threw, so the problem is reported as a failure to verify, not
                    // as an invalid URL.
                    facebookConnection.Result = eConnectivityResult.Error;

                    facebookConnection.Message =
                        PelneRex.Plugins.Globalization.Shared
                                    .ThereWasAProblemVerifyingTheWebsiteUrlForTheFacebookMarketingAccount + " " + c.AccountName;

                    overallResult = eConnectivityResult.Error;
                }

                return results;
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown with its original stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
