/*
 * Checks whether an inbound SMS channel's Twilio credentials work and reports the outcome as a
 * single test item. It decrypts the stored auth token and builds a REST client whose HTTP handler
 * depends on the channel's trace flag. It then lists the account's incoming phone numbers. An
 * empty list, or any exception from these Twilio calls, marks both the item and the overall result
 * as failed. Those inner errors are traced and swallowed, while errors outside that block, such as
 * a failed channel cast, are logged and rethrown.
 */
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Twilio;
using Twilio.Clients;
using Twilio.Exceptions;
using Twilio.Rest.Api.V2010.Account;
using Twilio.Types;

namespace PelneRex.Resonance.Interactions.Channels.Twilio
{
    public class ConnectivityTesterTwilioInboundSMS : ConnectivityTesterBase
    {
        public ConnectivityTesterTwilioInboundSMS(ChannelTwilioInboundSMS channel) : base(channel)
        {
        }

        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
        {
            try
            {
                var channel = (ChannelTwilioInboundSMS)_connectionObject;
                var items = new List<ConnectivityTestItem>();

                // Starts as success, and only the two failure branches below downgrade it.
                overallResult = eConnectivityResult.ResultSuccess;

                var configurationItem = new ConnectivityTestItem
                {
                    Name = PelneRex.Plugins.Globalization.Shared.ConnectTwilioInbound,
                    Result = eConnectivityResult.ResultSuccess
                };
                // The item is added before the check and changed in place afterward, so a normal
                // return always yields a list with just this one entry.
                items.Add(configurationItem);

                var accountSID = channel.AccountSID;
                var authorizationToken = channel.AuthorizationToken;
                try
                {
                    // Initialize the Twilio client with your Account SID and Auth Token
                    TwilioClient.Init(accountSID, authorizationToken.GetDecryptedPassword());

                    // The read below uses this per-call client, not the global one set up above,
                    // so its requests go through the handler chosen by the channel's TraceEnabled
                    // flag.
                    ITwilioRestClient twilio = new TwilioRestClient(accountSID, authorizationToken.GetDecryptedPassword(), httpClient: TwilioHelper.GetLoggingHandler(channel.TraceEnabled));

                    var phoneNumbersResources = IncomingPhoneNumberResource.Read(client: twilio);

                    // Credentials that authenticate but own no incoming numbers still count as a
                    // failure.
                    if (!phoneNumbersResources.Any())
                    {
                        configurationItem.Result = eConnectivityResult.ResultFailure;
                        configurationItem.Message = string.Format(PelneRex.Plugins.Globalization.Shared.TwilioCredentialsWithSIDDidNotHaveAnyIncomingPhoneNumber, accountSID);
                        overallResult = eConnectivityResult.ResultFailure;
                    }
                }
                catch (Exception ex)
                {
                    configurationItem.Result = eConnectivityResult.ResultFailure;
                    configurationItem.Message = string.Format(PelneRex.Plugins.Globalization.Shared.AccountSIDAndAuthorizationTokenProvidedFailedToConnectToTwilio, accountSID);
                    overallResult = eConnectivityResult.ResultFailure;
                    // The exception details go only to Trace, while the item's message carries
                    // just the account SID.
                    Trace.TraceError(typeof(ConnectivityTesterTwilioInboundSMS).FullName + Environment.NewLine + ex);
                }
                return items;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }
    }
}
