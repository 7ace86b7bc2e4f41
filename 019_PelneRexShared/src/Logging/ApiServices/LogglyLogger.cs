/*
 * Sends each formatted log entry to the Loggly HTTP input as a JSON POST on a background task.
 * LogJsonMessage returns early on a null or blank message, a missing factory, a failed client
 * creation or an empty URL. It queues the send only after all of these checks pass, and any
 * failure after that only writes a trace warning and never reaches the caller. The logger counts
 * as enabled while the provider's current options pass IsValid.
 */
using PelneRex.Shared.DataModels.Logging;
using PelneRex.Shared.Logging;
using System.Diagnostics;
using System.Text;
using System.Text.Json;

namespace PelneRex.Shared.Logging.ApiServices
{
    public sealed class LogglyLogger : PelneRexLoggerBase<LogglyLoggerOptions>
    {
        /// <summary>
        /// Validity is checked again against the provider's current Settings on each call, so no
        /// result is cached.
        /// </summary>
        public override bool IsConfigurationEnabled()
        {
            var isEnabled = Provider.Settings.IsValid();
            return isEnabled;
        }

        /// <summary>
        /// The initializer runs when the logger is constructed, so it captures whatever factory
        /// AppSettingsConfig holds at that moment.
        /// </summary>
        private IHttpClientFactory? HttpClientFactory { get; set; } = AppSettingsConfig.HttpClientFactory;

        public override void LogJsonMessage(Log logJson)
        {
            if (logJson is null)
            {
                return;
            }

#pragma warning disable CA1062
            var content = logJson.FormattedMessage;
#pragma warning restore CA1062

            if (string.IsNullOrWhiteSpace(content))
            {
                return;
            }

            if (HttpClientFactory is null)
            {
                Trace.TraceWarning("The Loggly Loggers HttpClientFactory is not set correctly! Aborting logging ...");
                return;
            }

            // Asks for the named client "LogglyLogger", so any configuration registered under that
            // name applies.
            var httpClient = HttpClientFactory?.CreateClient("LogglyLogger");

            if (httpClient is null)
            {
                Trace.TraceWarning("The Loggly Logger HttpClientFactory could not create a HttpClient!");
                return;
            }

            var url = Provider.Settings.GetHttpClientUrl();

            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }

            // Fire-and-forget: the method returns before the request is sent, and the lambda
            // captures content, url and httpClient as they were at this point.
            _ = Task.Run(new Action(() =>
               {
                   try
                   {
                       var request = new HttpRequestMessage(HttpMethod.Post, url);
                       request.Headers.Add("Accept", "application/json");
                       request.Headers.Add("User-Agent", "NORTALIA Logging Service");
                       request.Content = new StringContent(content, Encoding.UTF8, "application/json");

                       // Send is synchronous and blocks a thread-pool thread until the response
                       // arrives.
                       var response = httpClient.Send(request);

                       if (!response.IsSuccessStatusCode)
                       {
                           Trace.TraceWarning("The Loggly logger insert failed:{0}Url: {1}{0}{2}"
                               , Environment.NewLine
                               , httpClient.BaseAddress
                               , content );
                       }

                   }
                   catch (Exception error) 
                   {
                       Trace.TraceWarning("LogJsonMessage exceptions :{0}{1}", Environment.NewLine, error);
                   }
               }));
        }
    }
}
