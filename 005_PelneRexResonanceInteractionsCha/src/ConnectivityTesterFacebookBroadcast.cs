/*
 * Tests a ChannelFacebookBroadcast by first requiring an AuthToken and then running one of two
 * check sequences chosen by the channel's action flags. Post actions get a light check: the
 * deprecated-API flag and a current-user lookup. Marketing and lookalike actions get the fuller
 * sequence of account-name comparison, app token retrieval and redirect URI comparison. Each
 * sequence builds its own result list around one ConnectivityTestItem and sets overallResult
 * itself. Exceptions that escape a stage are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using PelneRex.Plugins.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using PelneRex.Plugins.Validation;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Plugin class to provide a mechanism to test that the channel can connect
    /// to the channel end point.
    /// </summary>
    public class ConnectivityTesterFacebookBroadcast : ConnectivityTesterBase
    {
        public ConnectivityTesterFacebookBroadcast(ChannelFacebookBroadcast channel)
            : base(channel)
        {
        }

        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
        {
            // The list and overallResult are set before the try, so when no action flag is set the
            // caller gets an empty list with Success.
            List<ConnectivityTestItem> results = new List<ConnectivityTestItem>();
            overallResult = eConnectivityResult.Success;
            try
            {
                var c = (ChannelFacebookBroadcast)_connectionObject;

                // local var to avoid goto calls
                bool nonContinuous = false;
                // A missing token is the only case where the item is created here; it is marked
                // Error and returned without calling Facebook.
                if(c.AuthToken == null)
                {
                    ConnectivityTestItem facebookConnection = new ConnectivityTestItem()
                    {
                        Name = PelneRex.Plugins.Globalization.Shared.ConnectToFacebookService,
                        Result = eConnectivityResult.Error,
                        Message = PluginValidationIssue.ThisChannelWasNotProperlySavedAndAuthorizedReauthorizeTheChannelAndTryAgain()
                    };
                    results.Add(facebookConnection);
                    overallResult = eConnectivityResult.Error;
                    nonContinuous = true;
                }

                if (nonContinuous)
                {
                    return results;
                }

                // The two branches are separate ifs. When IsPostAction and a marketing or
                // lookalike flag are both true, the marketing result replaces the post result,
                // including overallResult.
                if(c.IsPostAction)
                {
                    results = PerformBroadcastPostConnectivityTest(c, out overallResult);
                }

                if (c.IsMarketingAction || c.IsLookalikeAction)
                {
                    results = PerformBroadcastMarketingConnectivityTest(c, out overallResult);
                }

                return results;    
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }

        }

        /// <summary>
        /// Reports Error if the channel was authorized with the deprecated API or if the
        /// current-user lookup throws, using the exception message in the latter case. Both checks
        /// always run, so a lookup failure overwrites the deprecated-API message.
        /// </summary>
        private static List<ConnectivityTestItem> PerformBroadcastPostConnectivityTest(ChannelFacebookBroadcast channel, out eConnectivityResult overallResult)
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

                // Check if the connection was authorized with the deprecated API version
                if (channel.IsUsingDeprecatedApi)
                {
                    facebookConnection.Result = eConnectivityResult.Error;
                    facebookConnection.Message =
                        PluginValidationIssue.ThisChannelWasAuthorizedWithADeprecatedVersionOfTheFacebookApiResetTheAuthenticationToken();
                    overallResult = eConnectivityResult.Error;

                }
                try
                {
                    // Only whether the lookup throws matters; the returned details are ignored.
                    channel.GetCurrentUserDetails();
                }
                catch (Exception e)
                {
                    facebookConnection.Result = eConnectivityResult.Error;
                    facebookConnection.Message = e.Message;
                    overallResult = eConnectivityResult.Error;
                }

                return results;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs the marketing and lookalike checks in order, returning early after a failed name
        /// read or a failed app token fetch. The redirect URI check compares against RedirectUri,
        /// not WebsiteUrl, and its outcome is the last word on the item.
        /// </summary>
        private static List<ConnectivityTestItem> PerformBroadcastMarketingConnectivityTest(ChannelFacebookBroadcast channel, out eConnectivityResult overallResult)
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


                // This lookup is outside the inner try blocks, so a failure here goes to the outer
                // catch and is rethrown instead of being recorded on the item.
                var currentUser = channel.GetCurrentUserDetails();

                var appTokenForFacebookPost = string.Empty;

                // local var to avoid goto calls
                bool nonContinuous = false;

                // Try and determine what the account holder name is.
                try
                {
                    // A missing name attribute skips the comparison, so no Warning is raised when
                    // the user details carry no name.
                    if (currentUser.Attribute("name") != null)
                    {
                        if (currentUser.Attribute("name")?.Value != channel.AccountName)
                        {
                            facebookConnection.Result = eConnectivityResult.Warning;
                            facebookConnection.Message =
                                string.Format(PelneRex.Plugins.Globalization.Shared.TheAccountName0DoesNotMatchTheAuthenticatedFacebookAccountName,
                                    channel.AccountName);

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
                                
                //Validate the App ID against the key
                try
                {
                    // Any exception here is reported as the app ID and secret not matching,
                    // regardless of its cause, and stops the run; the token is needed for the
                    // redirect URI lookup.
                    appTokenForFacebookPost = channel.GetAppToken();
                }
                catch
                {
                    facebookConnection.Result = eConnectivityResult.Error;

                    facebookConnection.Message =
                        string.Format(
                            PelneRex.Plugins.Globalization.Shared
                                .TheAppIDAndAppSecretForTheFacebookAccountDoNotMatch,
                            channel.AccountName);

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
                    // Case is ignored under the current culture, so only differences such as a
                    // trailing slash, a path or the scheme make the URI invalid.
                    if (
                        !string.Equals(channel.GetAppWebsiteURL(channel.ClientId,
                            appTokenForFacebookPost),
                            channel.RedirectUri, StringComparison.CurrentCultureIgnoreCase))
                    {
                        facebookConnection.Result = eConnectivityResult.Error;
                        facebookConnection.Message =
                            string.Format(PelneRex.Plugins.Globalization.Shared.TheRedirectURIForTheFacebookAccount0IsInvalid,
                                channel.AccountName);

                        overallResult = eConnectivityResult.Error;
                    }
                }
                catch
                {
                    // Any exception from the lookup, not only a mismatch, lands here and is
                    // reported as a problem verifying the redirect URI.
                    facebookConnection.Result = eConnectivityResult.Error;

                    facebookConnection.Message =
                        string.Format(
                            PelneRex.Plugins.Globalization.Shared
                                .ThereWasAProblemVerifyingTheRedirectURIForTheFacebookAccount,
                            channel.AccountName);

                    overallResult = eConnectivityResult.Error;
                }

                return results;
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown unchanged with its stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

    }
}
