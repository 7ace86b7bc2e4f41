/*
 * Checks whether the Twilio messaging service at Plugins.Twilio.TmsBaseUrl answers its readiness
 * probe. The public overload creates a short-lived HttpClient and delegates to a static overload
 * that accepts any client, which builds the test items and derives the overall result from them.
 */
using Microsoft.Extensions.Logging;
using PelneRex.Plugins.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration.Plugins;
using PelneRex.Shared.HealthCheck;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace PelneRex.Resonance.Interactions.Channels.Twilio
{
    public class ConnectivityTesterTwilio
        : ConnectivityTesterBase
    {
        public ConnectivityTesterTwilio(ChannelTwilio channel)
            : base(channel)
        {
        }

        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
        {
            // Uses a ten-second timeout. A request that times out surfaces as an exception, which
            // TestTmsReady records as a Failed item.
            using var httpClient = new HttpClient { Timeout = System.TimeSpan.FromSeconds(10) };
            return PerformConnectivityTest(httpClient, out overallResult);
        }

        internal static List<ConnectivityTestItem> PerformConnectivityTest(
            HttpClient client,
            out eConnectivityResult overallResult)
        {
            try
            {
                var results = new List<ConnectivityTestItem>
                {
                    TestTmsReady(client),
                };

                // The result is Failed if any item failed and Success otherwise. With the single
                // item here, it equals that item's result.
                overallResult = results.Any(e => e.Result == eConnectivityResult.Failed)
                    ? eConnectivityResult.Failed
                    : eConnectivityResult.Success;

                return results;
            }
            catch (Exception ex)
            {
                // Only errors raised outside TestTmsReady's own catch, such as reading the
                // settings, reach this handler. They are logged and rethrown.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private static ConnectivityTestItem TestTmsReady(HttpClient client)
        {
            // Every item starts as Success and is set to Failed on each failure path below.
            var item = new ConnectivityTestItem
            {
                Name = Plugins.Globalization.Shared.ConnectToTwilio,
                Result = eConnectivityResult.Success,
            };

            var twilio = AppSettingsConfig.Plugins.Twilio;
            // When SkipConnectivity is set, the method reports Success without sending any
            // request.
            if (twilio.SkipConnectivity)
            {
                return item;
            }

            if (!Uri.TryCreate(twilio.TmsBaseUrl, UriKind.Absolute, out var baseAddress))
            {
                item.Result = eConnectivityResult.Failed;
                item.Message = $"Plugins.Twilio.TmsBaseUrl is not a valid absolute URL: '{twilio.TmsBaseUrl}'.";
                return item;
            }

            // The leading slash makes the path absolute, so it replaces any path on the base. A
            // base whose path is /api/ still yields /health/ready on the same scheme, host and
            // port.
            var readyUrl = new Uri(baseAddress, "/health/ready");
            try
            {
                using var response = client.GetAsync(readyUrl).GetAwaiter().GetResult();
                // Any status outside the 2xx range fails the item, and the numeric code and reason
                // phrase go into the message.
                if (!response.IsSuccessStatusCode)
                {
                    item.Result = eConnectivityResult.Failed;
                    item.Message = $"TwilioMessagingService readiness probe at {readyUrl} returned {(int)response.StatusCode} {response.ReasonPhrase}.";
                }
            }
            catch (Exception ex)
            {
                // Request errors, including timeouts, are logged and written into the item instead
                // of being thrown.
                LoggerHelper.HandleException(ex, "Business Error");
                item.Result = eConnectivityResult.Failed;
                item.Message = $"Unable to reach TwilioMessagingService readiness probe at {readyUrl}: {ex.Message}";
            }

            return item;
        }
    }
}
