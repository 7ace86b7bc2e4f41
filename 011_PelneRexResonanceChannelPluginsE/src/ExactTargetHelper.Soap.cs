using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Threading;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    /// <summary>
    /// The SOAP calls of the plugin: every Retrieve, Create, Update and Perform goes through these
    /// helpers, which retry a call that fails on the wire, wait for asynchronous requests and turn
    /// an error status of the partner API into an exception.
    /// </summary>
    public partial class ExactTargetHelper
    {
        /// <summary>
        /// A call is tried this many times in all (attempts count from RetryAttemptStart) when the
        /// connection or the service fails; the channel's APICallRetryPeriod (seconds) is waited
        /// between two tries.
        /// </summary>
        private const int MaxCallAttempts = 3;

        private const string ErrorStatus = "error";

        /// <summary>
        /// Runs the call; a communication failure or timeout is tried again after retryPeriod
        /// seconds until MaxCallAttempts is reached (or at once rethrown when ignoreRetry is set).
        /// </summary>
        private static T CallWithRetry<T>(IInstance actionInstance, int attempt, int apiCallRetryPeriod, string description, bool ignoreRetry, Func<T> call)
        {
            while (true)
            {
                try
                {
                    return call();
                }
                catch (Exception ex) when ((ex is CommunicationException || ex is TimeoutException) && !ignoreRetry && attempt < MaxCallAttempts)
                {
                    string message = $"Salesforce Marketing Cloud call '{description}' failed (attempt {attempt} of {MaxCallAttempts}), retrying in {apiCallRetryPeriod} seconds: {ex.Message}";
                    if (actionInstance != null)
                        actionInstance.LogCurrentActivity(message);
                    else
                        Trace.TraceWarning(message);

                    Thread.Sleep(TimeSpan.FromSeconds(Math.Max(0, apiCallRetryPeriod)));
                    attempt++;
                }
            }
        }

        /// <summary>
        /// One Retrieve call; the status ("OK", "MoreDataAvailable", "Error") is handed back as it
        /// came, for the caller to judge.
        /// </summary>
        public static void PerformRetrieveRequest(SoapClient client, RetrieveRequest request, int attempt, int apiCallRetryPeriod, string description, out APIObject[] results, out string status, bool ignoreRetry = false)
        {
            PerformRetrieveRequest(null, client, request, attempt, apiCallRetryPeriod, description, out results, out status, ignoreRetry);
        }

        private static void PerformRetrieveRequest(IInstance actionInstance, SoapClient client, RetrieveRequest request, int attempt, int apiCallRetryPeriod, string description, out APIObject[] results, out string status, bool ignoreRetry = false)
        {
            APIObject[] retrieved = null;
            status = CallWithRetry(actionInstance, attempt, apiCallRetryPeriod, description, ignoreRetry, () =>
            {
                var overallStatus = client.Retrieve(request, out _, out var apiObjects);
                retrieved = apiObjects;
                return overallStatus;
            });
            results = retrieved;
        }

        /// <summary>
        /// Retrieves every object the request matches (all pages: a "MoreDataAvailable" answer is
        /// continued with its request ID); an error status throws.
        /// </summary>
        public static void PerformRetrieveRequest(IInstance actionInstance, SoapClient client, RetrieveRequest request, int overwriteExitingEnabled, int apiCallRetryPeriod, string description, out APIObject[] results)
        {
            int attempt = overwriteExitingEnabled;
            var all = new List<APIObject>();
            var currentRequest = request;
            while (true)
            {
                string requestId = null;
                APIObject[] page = null;
                string status = CallWithRetry(actionInstance, attempt, apiCallRetryPeriod, description, false, () =>
                {
                    return client.Retrieve(currentRequest, out requestId, out page);
                });

                if (string.Equals(status, ErrorStatus, StringComparison.InvariantCultureIgnoreCase))
                {
                    throw ExactTargetPelneRexException.RetrieveErrorFor(description, status);
                }

                if (page != null)
                    all.AddRange(page);

                if (!string.Equals(status, MoreDataAvailableStatus, StringComparison.InvariantCultureIgnoreCase) || string.IsNullOrEmpty(requestId))
                    break;

                currentRequest = new RetrieveRequest { ObjectType = request.ObjectType, ContinueRequest = requestId };
            }

            results = all.ToArray();
        }

        /// <summary>
        /// Retrieves the counts of one send (sent, delivered, errors, invalid addresses, existing
        /// unsubscribes and undeliverables, forwards) and its sent date; the status is handed back.
        /// </summary>
        public static string RetrieveSendMetrics(SoapClient client, string sendId, out string requestID, out APIObject[] results)
        {
            var request = new RetrieveRequest
            {
                ObjectType = "Send",
                Properties = new[] { "ID", "SentDate", "NumberSent", "NumberDelivered", "NumberErrored", "InvalidAddresses", "ExistingUnsubscribes", "ExistingUndeliverables", "ForwardedEmails" },
                Filter = new SimpleFilterPart
                {
                    Property = "ID",
                    SimpleOperator = SimpleOperators.equals,
                    Value = new[] { sendId }
                }
            };

            return client.Retrieve(request, out requestID, out results);
        }

        /// <summary>
        /// The account's data extensions (name, customer key), at most maxCount of them; the
        /// data connector offers their names as audience lists.
        /// </summary>
        public static List<DataExtension> GetDataExtentions(IExactTargetChannel channel, int maxCount)
        {
            var client = GetExactTargetClient(channel);
            var request = new RetrieveRequest
            {
                ObjectType = "DataExtension",
                Properties = new[] { "ObjectID", "CustomerKey", "Name" }
            };

            PerformRetrieveRequest(client, request, RetryAttemptStart, channel.APICallRetryPeriod, "DataExtension", out var results, out var status);
            if (string.Equals(status, ErrorStatus, StringComparison.InvariantCultureIgnoreCase))
            {
                throw ExactTargetPelneRexException.RetrieveErrorFor("DataExtension", status);
            }

            return (results ?? Array.Empty<APIObject>()).OfType<DataExtension>().Take(maxCount).ToList();
        }

        /// <summary>
        /// Retrieves the first object of the type whose filter property equals the value, with the
        /// properties named, or null when there is none.
        /// </summary>
        public static APIObject GetAPIObject(SoapClient client, string objectType, string filterProperty, string filterValue, params string[] properties)
        {
            var request = new RetrieveRequest
            {
                ObjectType = objectType,
                Properties = properties,
                Filter = new SimpleFilterPart
                {
                    Property = filterProperty,
                    SimpleOperator = SimpleOperators.equals,
                    Value = new[] { filterValue }
                }
            };

            PerformRetrieveRequest(client, request, RetryAttemptStart, 0, objectType, out var results, out var status, true);
            if (string.Equals(status, ErrorStatus, StringComparison.InvariantCultureIgnoreCase))
            {
                throw ExactTargetPelneRexException.RetrieveErrorFor(objectType, status);
            }
            return results?.FirstOrDefault();
        }

        /// <summary>
        /// Creates the objects. With timeoutOverride set the request is queued asynchronously at
        /// the service (the call does not wait for the objects to be made; see MonitorAsyncRequest).
        /// </summary>
        public static CreateResult[] PerformCreateRequest(IInstance actionInstance, SoapClient client, APIObject[] objects, int overwriteExitingEnabled, int apiCallRetryPeriod, bool timeoutOverride, out string overallStatus, out string requestID)
        {
            var options = new CreateOptions();
            if (timeoutOverride)
            {
                options.RequestType = ExactTargetClient.RequestType.Asynchronous;
                options.RequestTypeSpecified = true;
            }

            string status = null, id = null;
            var results = CallWithRetry(actionInstance, overwriteExitingEnabled, apiCallRetryPeriod, "Create", false,
                () => client.Create(options, objects, out id, out status));
            overallStatus = status;
            requestID = id;
            return results;
        }

        public static CreateResult[] PerformCreateRequest(IInstance actionInstance, SoapClient client, APIObject[] objects, int overwriteExitingEnabled, int apiCallRetryPeriod, out string overallStatus, out string requestID)
        {
            return PerformCreateRequest(actionInstance, client, objects, overwriteExitingEnabled, apiCallRetryPeriod, false, out overallStatus, out requestID);
        }

        public static UpdateResult[] PerformUpdateRequest(UpdateOptions options, IInstance actionInstance, SoapClient client, APIObject[] objects, int overwriteExitingEnabled, int apiCallRetryPeriod, out string overallStatus)
        {
            string status = null;
            var results = CallWithRetry(actionInstance, overwriteExitingEnabled, apiCallRetryPeriod, "Update", false,
                () => client.Update(options ?? new UpdateOptions(), objects, out _, out status));
            overallStatus = status;
            return results;
        }

        public static UpdateResult[] PerformUpdateRequest(IInstance actionInstance, SoapClient client, APIObject[] objects, int overwriteExitingEnabled, int apiCallRetryPeriod, out string overallStatus)
        {
            return PerformUpdateRequest(null, actionInstance, client, objects, overwriteExitingEnabled, apiCallRetryPeriod, out overallStatus);
        }

        /// <summary>
        /// Updates the objects; an error status throws.
        /// </summary>
        public static UpdateResult[] PerformUpdateRequest(IInstance actionInstance, SoapClient client, APIObject[] objects, int overwriteExitingEnabled, int apiCallRetryPeriod)
        {
            var results = PerformUpdateRequest(actionInstance, client, objects, overwriteExitingEnabled, apiCallRetryPeriod, out var overallStatus);
            HandleExactTargetError(overallStatus, results, "Update");
            return results;
        }

        /// <summary>
        /// Performs the action (for instance "start") on the definitions: an import, a send or a
        /// file transfer starts at the service. The returned results carry the started task.
        /// </summary>
        public static PerformResult[] PerformTaskStartRequest(IInstance actionInstance, SoapClient client, APIObject[] definitions, string action, int overwriteExitingEnabled, int apiCallRetryPeriod, bool timeoutOverride, out string overallStatus, out string overallStatusMessage, out string requestID)
        {
            var options = new PerformOptions();
            if (timeoutOverride)
            {
                options.RequestType = ExactTargetClient.RequestType.Asynchronous;
                options.RequestTypeSpecified = true;
            }

            string status = null, statusMessage = null, id = null;
            var results = CallWithRetry(actionInstance, overwriteExitingEnabled, apiCallRetryPeriod, action, false,
                () => client.Perform(options, action, definitions, out status, out statusMessage, out id));
            overallStatus = status;
            overallStatusMessage = statusMessage;
            requestID = id;
            return results;
        }

        /// <summary>
        /// Waits for an asynchronous request: polls its result items every apiCallRetryPeriod
        /// seconds until the service has answered it or pollingTimeout (seconds) has passed. A
        /// result item with an error status throws.
        /// </summary>
        public static void MonitorAsyncRequest(string requestId, IInstance actionInstance, SoapClient client, int attempt, int apiCallRetryPeriod, int pollingTimeout, string description)
        {
            if (string.IsNullOrEmpty(requestId))
                return;

            var deadline = DateTime.UtcNow.AddSeconds(pollingTimeout);
            var request = new RetrieveRequest
            {
                ObjectType = "ResultItem",
                Properties = new[] { "RequestID", "StatusCode", "StatusMessage", "ErrorCode" },
                Filter = new SimpleFilterPart
                {
                    Property = "RequestID",
                    SimpleOperator = SimpleOperators.equals,
                    Value = new[] { requestId }
                }
            };

            while (true)
            {
                PerformRetrieveRequest(actionInstance, client, request, attempt, apiCallRetryPeriod, description, out var results);
                var items = results?.OfType<ResultItem>().ToList() ?? new List<ResultItem>();
                if (items.Count > 0)
                {
                    var failed = items.FirstOrDefault(i => string.Equals(i.StatusCode, ErrorStatus, StringComparison.InvariantCultureIgnoreCase));
                    if (failed != null)
                    {
                        throw ExactTargetPelneRexException.ExactTargetErrorWasEncounteredDuringStatusErrorCodeStatusMessageStatusCode(description, failed.StatusCode, failed.ErrorCode, failed.StatusMessage, requestId);
                    }
                    return;
                }

                if (DateTime.UtcNow >= deadline)
                {
                    actionInstance?.LogCurrentActivity($"No result yet for the asynchronous Salesforce Marketing Cloud request {requestId} ({description}) after {pollingTimeout} seconds");
                    return;
                }

                Thread.Sleep(TimeSpan.FromSeconds(Math.Max(1, apiCallRetryPeriod)));
            }
        }

        /// <summary>
        /// After an asynchronous create: waits for the request, then reads the object back by its
        /// customer key (null when the service does not hold it yet).
        /// </summary>
        public static DataExtension TryRetrieveDataExtension(string requestId, string customerKey, IInstance actionInstance, SoapClient client, int apiCallRetryPeriod, int pollingTimeout)
        {
            MonitorAsyncRequest(requestId, actionInstance, client, RetryAttemptStart, apiCallRetryPeriod, pollingTimeout, "DataExtension");
            return GetAPIObject(client, "DataExtension", "CustomerKey", customerKey, "ObjectID", "CustomerKey", "Name") as DataExtension;
        }

        public static ImportDefinition TryRetrieveImportDefinition(string requestId, string customerKey, IInstance actionInstance, SoapClient client, int apiCallRetryPeriod, int pollingTimeout)
        {
            MonitorAsyncRequest(requestId, actionInstance, client, RetryAttemptStart, apiCallRetryPeriod, pollingTimeout, "ImportDefinition");
            return GetAPIObject(client, "ImportDefinition", "CustomerKey", customerKey, "ObjectID", "CustomerKey", "Name") as ImportDefinition;
        }

        public static EmailSendDefinition TryRetrieveEmailSendDefinition(string requestId, string customerKey, IInstance actionInstance, SoapClient client, int apiCallRetryPeriod, int pollingTimeout)
        {
            MonitorAsyncRequest(requestId, actionInstance, client, RetryAttemptStart, apiCallRetryPeriod, pollingTimeout, "EmailSendDefinition");
            return GetAPIObject(client, "EmailSendDefinition", "CustomerKey", customerKey, "ObjectID", "CustomerKey", "Name") as EmailSendDefinition;
        }

        public static Email TryRetrieveEmail(string requestId, string customerKey, IInstance actionInstance, SoapClient client, int apiCallRetryPeriod, int pollingTimeout)
        {
            MonitorAsyncRequest(requestId, actionInstance, client, RetryAttemptStart, apiCallRetryPeriod, pollingTimeout, "Email");
            return GetAPIObject(client, "Email", "CustomerKey", customerKey, "ID", "CustomerKey", "Name") as Email;
        }

        /// <summary>
        /// Throws when the call did not succeed: an overall status other than "OK" with no results
        /// names the action and the detail; otherwise the first result whose status is not "OK"
        /// is reported with its error code and message.
        /// </summary>
        public static void HandleExactTargetError(string overallStatus, Result[] results, string action, string detail = null)
        {
            if (string.Equals(overallStatus, OkStatus, StringComparison.InvariantCultureIgnoreCase))
                return;

            if (results == null || results.Length == 0)
            {
                throw ExactTargetPelneRexException.ErrorWasEncounteredDuringNoResultsOrErrorCodeWereReturned(action, string.Join(" ", new[] { overallStatus, detail }.Where(s => !string.IsNullOrEmpty(s))));
            }

            var failed = results.FirstOrDefault(r => !string.Equals(r.StatusCode, OkStatus, StringComparison.InvariantCultureIgnoreCase)) ?? results[0];
            throw ExactTargetPelneRexException.ExactTargetErrorWasEncounteredDuringStatusErrorCodeStatusMessageStatusCode(action, overallStatus, failed.ErrorCode, failed.StatusMessage, failed.StatusCode);
        }

        /// <summary>
        /// Checks the channel's service credentials before the service is browsed: the service
        /// address, and the login name and password unless OAuth is used, must be set; then the
        /// service at that address is asked for its system status with those credentials (with
        /// OAuth, its token is requested first). A refused login or a status other than "OK" throws.
        /// </summary>
        public static void ValidateServiceCredentials(IExactTargetChannel channel)
        {
            if (string.IsNullOrWhiteSpace(channel.ServiceAddress))
            {
                throw ExactTargetUserException.PleaseProvideAPIServiceAddress();
            }

            if (!channel.OAuthAuthenticationEnabled)
            {
                if (string.IsNullOrEmpty(channel.LoginName))
                {
                    throw ExactTargetUserException.PleaseProvideServiceUsername();
                }

                if (string.IsNullOrEmpty(channel.LoginPassword?.EncryptedPassword))
                {
                    throw ExactTargetUserException.PleaseProvideTheServicePassword();
                }
            }

            using (SoapClient client = GetExactTargetClient(channel))
            {
                SystemStatusResult[] results = client.GetSystemStatus(null, out string overallStatus, out string overallStatusMessage, out _);
                HandleExactTargetError(overallStatus, results, "GetSystemStatus", overallStatusMessage);
            }
        }

        /// <summary>
        /// Writes an error of the channel to the server log (category "Business Error").
        /// </summary>
        public static void LogErrorMessage(IExactTargetChannel channel, string message)
        {
            var channelName = (channel as ChannelBase)?.Name;
            LoggerHelper.Log(string.IsNullOrEmpty(channelName) ? message : $"{channelName}: {message}", TraceEventType.Error, "Business Error");
        }

        public static void LogChannelErrorMessage(IExactTargetChannel channel, string message)
        {
            LogErrorMessage(channel, message);
        }
    }
}
