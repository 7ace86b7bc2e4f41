/*
 * Runs two Salesforce checks in order, a connection probe and then a login, and returns one
 * ConnectivityTestItem for each, with the connection item first. Each item is added to the result
 * list as soon as it is created and then updated in place, so its final Result and Message show in
 * the returned list. overallResult starts as Success and drops to Error when the probe throws or
 * the login fails in any way. The login step runs even when the probe failed. An exception that
 * escapes the steps is logged and rethrown.
 */
using PelneRex.Resonance.ChannelPlugins.Salesforce.API;
using PelneRex.Shared.HealthCheck;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    using Client = API.Client;
    using PelneRex.Plugins.Globalization;
    public class ConnectivityTest : ConnectivityTesterBase
    {
        public ConnectivityTest(ISalesForceChannel channel) : base(channel)
        {
        }

        /// <summary>
        /// Set from the login item's message at the end of each PerformConnectivityTest call that
        /// completes; a call that throws leaves it unchanged.
        /// </summary>
        public string SalesforceConnectivityStatus { get; private set; }

        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
        {
            overallResult = eConnectivityResult.Success;

            try
            {
                // create our result list
                var results = new List<ConnectivityTestItem>();

                // The channel given to the constructor must be a ChannelSalesforce, otherwise this
                // cast throws InvalidCastException, which the outer catch logs and rethrows.
                var channel = (ChannelSalesforce)_connectionObject;

                #region Check connection
                // item 1 - check connection with salesforce.
                var connectionItem = new ConnectivityTestItem()
                {
                    Name = Shared.ConnectToSalesforce,
                    Result = eConnectivityResult.Success
                };
                results.Add(connectionItem);

                var client = new global::PelneRex.Resonance.ChannelPlugins.Salesforce.API.Client(channel);
                try
                {
                    var result = client.CheckConnection();
                    // The reply is compared with "ok" ignoring case, so "OK" also passes; any
                    // other text becomes the item's message, but only as a Warning, and
                    // overallResult is left unchanged.
                    if (!string.Equals(result, "ok", StringComparison.InvariantCultureIgnoreCase))
                    {
                        connectionItem.Result = eConnectivityResult.Warning;
                        connectionItem.Message = result;
                    }
                }
                catch (Exception ex)
                {
                    // Of the connection outcomes, only a thrown exception sets overallResult to
                    // Error.
                    connectionItem.Message = ex.Message;
                    connectionItem.Result = eConnectivityResult.Error;
                    overallResult = eConnectivityResult.Error;
                }
                #endregion

                #region Login into salesforce

                var loginItem = new ConnectivityTestItem()
                {
                    Name = Shared.LogIntoSalesforce,
                    Result = eConnectivityResult.Success,
                };
                results.Add(loginItem);

                // The three settings are checked in this order and only the first missing one is
                // reported, so an empty login name hides a missing security token; Authenticate is
                // called only when all three are present.
                if (string.IsNullOrEmpty(channel.LoginName))
                {
                    overallResult = eConnectivityResult.Error;
                    loginItem.Result = eConnectivityResult.Error;
                    loginItem.Message = Shared.NoLoginNameConfigured;
                }
                else if (string.IsNullOrEmpty(channel.LoginPassword.EncryptedPassword))
                {
                    overallResult = eConnectivityResult.Error;
                    loginItem.Result = eConnectivityResult.Error;
                    loginItem.Message = Shared.NoLoginPasswordConfigured;
                }
                else if (string.IsNullOrEmpty(channel.SecurityToken))
                {
                    overallResult = eConnectivityResult.Error;
                    loginItem.Result = eConnectivityResult.Error;
                    loginItem.Message = Shared.NoSecurityTokenConfigured;
                }
                else
                {
                    try
                    {
                        var result = client.Authenticate();
                        // Unlike the connection probe, any reply other than "ok" from Authenticate
                        // counts as an Error for both the item and overallResult.
                        if (!string.Equals(result, "ok", StringComparison.InvariantCultureIgnoreCase))
                        {
                            overallResult = eConnectivityResult.Error;
                            loginItem.Result = eConnectivityResult.Error;
                            loginItem.Message = result;
                        }
                    }
                    catch (Exception ex)
                    {
                        overallResult = eConnectivityResult.Error;
                        loginItem.Result = eConnectivityResult.Error;
                        loginItem.Message = ex.Message;
                    }
                }
                #endregion
                // Null when login succeeded, because loginItem.Message is only set on failure or a
                // non-"ok" reply.
                this.SalesforceConnectivityStatus = loginItem.Message;
                return results;
            }

            catch (Exception ex)
            {
                // Logs under the "Business Error" label and rethrows with the original stack, so
                // the caller gets no result list.
                global::PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
