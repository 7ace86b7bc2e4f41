/*
 * Checks a ChannelFacebookOfflineEvent in four stages on one ConnectivityTestItem. The stages are
 * a name comparison against AccountName, a lookup of offline event data for the ad account's
 * business, app token retrieval, and a website URL comparison against WebsiteUrl. A name mismatch
 * or a null dataset is a Warning and lets the run continue, while an exception in any of the first
 * three stages sets Error and returns at once. Later findings overwrite earlier ones, so a final
 * URL Error replaces a Warning. Exceptions outside the inner try blocks are logged and rethrown.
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
    public class ConnectivityTesterFacebookOfflineEvent : ConnectivityTesterBase
    {
        public ConnectivityTesterFacebookOfflineEvent(ChannelFacebookOfflineEvent channel) : base(channel)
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
                    Name = PelneRex.Plugins.Globalization.Shared.ConnectToFacebookOfflineEvent,
                    Result = eConnectivityResult.Success
                };
                results.Add(facebookConnection);
                var channel = (ChannelFacebookOfflineEvent)_connectionObject;
                // The connection and the current-user read are not guarded by an inner try, so
                // their exceptions are rethrown rather than shown on the item.
                var facebookAccount = channel.GetNewFacebookConnection();
                var currentUser = facebookAccount.GetCurrentUserDetails();

                var appTokenForFacebookOfflineEvent = string.Empty;

                // local var to avoid goto calls
                bool nonContinuous = false;

                // Try and determine what the account holder name is.
                try
                {
                    // A missing name attribute gives null here, which counts as a mismatch unless
                    // AccountName is also null.
                    if (currentUser.Attribute("name")?.Value != channel.AccountName)
                    {
                        facebookConnection.Result = eConnectivityResult.Warning;
                        facebookConnection.Message =
                            string.Format(PelneRex.Plugins.Globalization.Shared.TheAccountName0DoesNotMatchTheAuthenticatedFacebookOfflineEventAccountName,
                                channel.AccountName);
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

                try
                {
                    // The AdAccount.AdBusiness.BusinessId path is read inside the try, so a null
                    // AdAccount or AdBusiness becomes an Error carrying the exception's message
                    // rather than escaping the method.
                    var dataset = facebookAccount.GetOfflineEvents(channel.AdAccount.AdBusiness.BusinessId);
                    // A null result, as opposed to an exception, is only a Warning, and the token
                    // and URL checks still run.
                    if (dataset == null)
                    {
                        facebookConnection.Result = eConnectivityResult.Warning;
                        facebookConnection.Message = PelneRex.Plugins.Globalization.Shared.AuthenticatedAccountUnableToConnectToFacebookOfflineConversionAPI;
                        overallResult = eConnectivityResult.Warning;
                    }
                }
                catch(Exception e)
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
                    // The token feeds the website URL lookup; any exception is reported as a
                    // client ID and secret mismatch and ends the test.
                    appTokenForFacebookOfflineEvent = facebookAccount.GetAppToken();
                }
                catch
                {
                    facebookConnection.Result = eConnectivityResult.Error;

                    facebookConnection.Message =
                        string.Format(
                            PelneRex.Plugins.Globalization.Shared
                                .TheClientIDAndClientSecretForTheFacebookOfflineEventAccount0DoNotMatch,
                            channel.AccountName);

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
                    if (!string.Equals(facebookAccount.GetAppWebsiteURL(channel.ClientId, appTokenForFacebookOfflineEvent),
                        channel.WebsiteUrl, StringComparison.CurrentCultureIgnoreCase))
                    {
                        facebookConnection.Result = eConnectivityResult.Error;
                        facebookConnection.Message =
                            string.Format(PelneRex.Plugins.Globalization.Shared.TheWebsiteURLForTheFacebookOfflineEventAccount0IsInvalid,
                                channel.AccountName);

                        overallResult = eConnectivityResult.Error;
                    }
                }
                catch
                {
                    // Reached when GetAppWebsiteURL throws, and reported as a verification problem
                    // rather than as an invalid URL.
                    facebookConnection.Result = eConnectivityResult.Error;

                    facebookConnection.Message =
                        string.Format(
                            PelneRex.Plugins.Globalization.Shared
                                .ThereWasAProblemVerifyingTheWebsiteURLForTheFacebookOfflineEventAccount0,
                            channel.AccountName);

                    overallResult = eConnectivityResult.Error;
                }



                return results;
            }
            catch (Exception ex)
            {
                // The exception is logged through LoggerHelper and rethrown unchanged.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
