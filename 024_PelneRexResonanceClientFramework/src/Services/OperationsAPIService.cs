/*
 * Wraps the server's Operations and Configuration REST routes as static client calls: cluster
 * status, realtime version, database connections, audit, log and SQL-trace search, execution
 * services, system tasks, health, diagnostics and configuration parameters. Each method builds a
 * relative route plus query arguments and hands it, with an HTTP verb and an optional body, to the
 * PerformAPIWebRequest helpers inherited from ServiceBase. Typed calls return the deserialized
 * result. Search and status calls unpack a result wrapper into a return value and an out
 * parameter, and substitute fixed defaults when the wrapper comes back null.
 */
using Microsoft.AspNetCore.Mvc;
using PelneRex.Resonance.Process.Diagnostics;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DatabaseAccess.DatabaseService;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.TaskManager;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Threading.Tasks;

namespace PelneRex.Resonance.ClientFramework.Services
{
    public class OperationsAPIService : ServiceBase
    {
        /// <summary>
        /// Interpolating the bool writes True or False into the query string.
        /// </summary>
        public static PelneRex.Shared.ClientAccess.ClientList GetClusterStatusForClient(Guid clientID, bool updateUserActivityTimestamp)
        {
            return PerformAPIWebRequest<PelneRex.Shared.ClientAccess.ClientList>($"api/Cluster/Client/{clientID}/Status?updateUserActivityTimestamp={updateUserActivityTimestamp}");
        }

        public static PelneRex.Resonance.Process.Interactions.Web.RealtimeVersionInfo GetRealtimeVersionInfo()
        {
            return PerformAPIWebRequest<PelneRex.Resonance.Process.Interactions.Web.RealtimeVersionInfo>("api/Operations/RealtimeVersion");
        }

        /// <summary>
        /// Uses the same route as GetRealtimeVersionInfo, but awaits the async helper instead of
        /// calling the blocking one.
        /// </summary>
        public static async Task<PelneRex.Resonance.Process.Interactions.Web.RealtimeVersionInfo> GetRealtimeVersionInfoAsync()
        {
            var result = await PerformAPIWebRequestAsync<PelneRex.Resonance.Process.Interactions.Web.RealtimeVersionInfo>("api/Operations/RealtimeVersion");
            return result;
        }

        /// <summary>
        /// All three filters are optional, and each becomes a named query argument through ToString
        /// on its nullable value.
        /// </summary>
        public async static Task<List<DatabaseConnectionModel>> GetConnectionsAsync(
            Guid? databaseID,
            ConnectionState? connectionState,
            CommandState? commandState)
        {
            var result = await PerformAPIWebRequestAsync<List<DatabaseConnectionModel>>(
                $"api/Operations/db-connections",
                args: new NameValueCollection() {
                    { "databaseID", databaseID.ToString() },
                    { "connectionState", connectionState.ToString() },
                    { "commandState", commandState.ToString() },
                });
            return result;
        }

        /// <summary>
        /// Issues a DELETE addressed in the path by execution service, connection, command and
        /// execution name, with the optional file id as a query argument. The response is read as
        /// an ActionResult.
        /// </summary>
        public async static Task<ActionResult> CancelCommandAsync(
            Guid executionServiceId,
            Guid connectionId,
            Guid connectionCommandId,
            Guid? fileId,
            string executionName)
        {
            var result = await PerformAPIWebRequestAsync<ActionResult>(
                $"api\\Operations\\db-connections\\{executionServiceId}\\{connectionId}\\{connectionCommandId}\\{executionName}",
                verb: APIRequestVerb.Delete,
                args: new NameValueCollection() {
                    { "fileId", fileId.ToString() },
                });
            return result;
        }

        /// <summary>
        /// Posts the criteria list with the page number as a query argument. The returned
        /// AuditSearchResult supplies both the page of items and the total page count.
        /// </summary>
        public static List<IAuditItem> SearchAuditItems(List<SearchCriteria> searchCriteria, int pageNumber, out int numberOfPages)
        {
            var result = PerformAPIWebRequest<AuditSearchResult>("api/Operations/AuditItems/Search", verb: APIRequestVerb.Post, searchCriteria, args: new NameValueCollection() { { "pageNumber", pageNumber.ToString() } });
            if (result != null)
            {
                numberOfPages = result.NumberOfPages;
                return result.AuditItems;
            }
            else
            {
                // A null result reports zero pages and a null list rather than an empty one, so
                // callers must check for null before iterating.
                numberOfPages = 0;
                return null;
            }
        }

        /// <summary>
        /// Keeps the same paging contract as SearchAuditItems, but filters by one version-control
        /// id in the query string instead of posting criteria.
        /// </summary>
        public static List<IAuditItem> SearchAuditItemsOnVersionControlID(Guid versionControlID, int pageNumber, out int numberOfPages)
        {
            var result = PerformAPIWebRequest<AuditSearchResult>("api/Operations/AuditItems", args: new NameValueCollection() { { "versionControlID", versionControlID.ToString() }, { "pageNumber", pageNumber.ToString() } });
            if (result != null)
            {
                numberOfPages = result.NumberOfPages;
                return result.AuditItems;
            }
            else
            {
                numberOfPages = 0;
                return null;
            }
        }

        public static PelneRex.Resonance.Execution.ExecutionServicesStatus GetExecutionServicesStatus()
        {
            return PerformAPIWebRequest<PelneRex.Resonance.Execution.ExecutionServicesStatus>("api/Operations/ExecutionServices");
        }

        public static PelneRex.Resonance.Execution.ExecutionSearchResults SearchExecutionSchedule(PelneRex.Resonance.Execution.ExecutionSearchArgs filterOptions)
        {
            return PerformAPIWebRequest<PelneRex.Resonance.Execution.ExecutionSearchResults>("api/Operations/ExecutionServices/Schedule", APIRequestVerb.Post, filterOptions);
        }

        /// <summary>
        /// The three switches travel in the query string of a POST with no body, and the response
        /// is read as ExecutionSearchResults.
        /// </summary>
        public static PelneRex.Resonance.Execution.ExecutionSearchResults SetClientExecutionServiceRules(bool workflowsEnabled, bool clientJobsEnabled, bool systemTasksEnabled)
        {
            return PerformAPIWebRequest<PelneRex.Resonance.Execution.ExecutionSearchResults>($"api/Operations/ExecutionServices/Rules?workflowsEnabled={workflowsEnabled.ToString()}&clientJobsEnabled={clientJobsEnabled.ToString()}&systemTasksEnabled={systemTasksEnabled.ToString()}", APIRequestVerb.Post);
        }

        /// <summary>
        /// Unpacks SystemTasksResult into the task collection and the task manager's health.
        /// </summary>
        public static SystemTaskCollection GetSystemTasks(out eSystemHealth taskManagerHealth)
        {
            var result = PerformAPIWebRequest<SystemTasksResult>("api/Operations/SystemTasks");
            if (result != null)
            {
                taskManagerHealth = result.SystemHealth;
                return result.SystemTasks;
            }
            else
            {
                // With a null result the health is reported as Critical and the collection as
                // null.
                taskManagerHealth = eSystemHealth.Critical;
                return null;
            }
        }

        public static SystemTaskCollection UpdateSystemTasks(SystemTaskCollection systemTasks)
        {
            return PerformAPIWebRequest<SystemTaskCollection>("api/Operations/SystemTasks/All", verb: APIRequestVerb.Put, systemTasks);
        }

        /// <summary>
        /// runCheckNow goes in the query string. The HealthMonitor itself is returned, and its
        /// LastRefresh is also copied to the out parameter.
        /// </summary>
        public static HealthMonitor GetSystemHealth(bool runCheckNow, out DateTime lastRefreshed)
        {
            var result = PerformAPIWebRequest<HealthMonitor>($"api/Operations/SystemHealth?runCheckNow={runCheckNow.ToString()}");
            if (result != null)
            {
                lastRefreshed = result.LastRefresh;
                return result;
            }
            else
            {
                // DateTime.MinValue marks that no refresh time is known.
                lastRefreshed = DateTime.MinValue;
                return null;
            }
        }

        public static List<LogItem> SearchLogItems(List<SearchCriteria> searchCriteria, int pageNumber, out int numberOfPages)
        {
            var result = PerformAPIWebRequest<LogItemSearchResult>("api/Operations/LogItems/Search", verb: APIRequestVerb.Post, searchCriteria, args: new NameValueCollection() { { "pageNumber", pageNumber.ToString() } });
            if (result != null)
            {
                numberOfPages = result.NumberOfPages;
                return result.LogItems;
            }
            else
            {
                numberOfPages = 0;
                return null;
            }
        }

        /// <summary>
        /// Adds ordering to the paging arguments: orderByFieldName may be null, and orderAscending
        /// is false unless the caller sets it.
        /// </summary>
        public static List<SQLTraceItem> SearchSQLTraceItems(List<SearchCriteria> searchCriteria, int pageNumber, out int numberOfPages, string orderByFieldName = null, bool orderAscending = false)
        {
            var result = PerformAPIWebRequest<SQLTraceItemSearchResult>("api/Operations/SQLTraceItems/Search", verb: APIRequestVerb.Post, searchCriteria, args: new NameValueCollection() { { "pageNumber", pageNumber.ToString() }, { "orderByFieldName", orderByFieldName }, { "orderAscending", orderAscending.ToString() } });
            if (result != null)
            {
                numberOfPages = result.NumberOfPages;
                return result.SQLTraceItems;
            }
            else
            {
                numberOfPages = 0;
                return null;
            }
        }

        public static List<HouseKeepingLogItem> GetLatestHousekeepingLogs()
        {
            return PerformAPIWebRequest<List<HouseKeepingLogItem>>("api/Operations/HousekeepingLogs");
        }

        /// <summary>
        /// Posts the item inside an AuditItemWrapper. AddMetricItem below follows the same pattern
        /// with MetricItemWrapper.
        /// </summary>
        public static void AddAuditItem(IAuditItem auditItem)
        {
            PerformAPIWebRequest("api/Operations/AuditItems", verb: APIRequestVerb.Post, args: null, data: new AuditItemWrapper() { AuditItem = auditItem }, async: false);
        }

        public static void AddMetricItem(IMetricItem metricItem)
        {
            PerformAPIWebRequest("api/Operations/MetricItems", verb: APIRequestVerb.Post, args: null, data: new MetricItemWrapper() { MetricItem = metricItem }, async: false);
        }

        public static void AddLogEntry(NORTALIALogEntry logEntry)
        {
            // Nothing is sent or written when the entry has no message, when the message begins
            // with the APIDEBUG: prefix, or when ClientSession has no server name.
            try
            {
                // Never do this recursively!
                if (logEntry?.LogDetails.Message != null &&
                    !logEntry.LogDetails.Message.StartsWith("APIDEBUG:") &&
                    !string.IsNullOrWhiteSpace(ClientSession.ServerName))
                {
                    // When this bool overload returns false, the entry is written to the local
                    // file logger instead, so it is kept locally.
                    if (!PerformAPIWebRequest("api/Operations/LogEntries", verb: APIRequestVerb.Post, args: null, data: logEntry, async: true))
                    {
                        ClientLoggerAccess.FileLogger.LogMessage(logEntry, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the checks or the request lands here, and the entry is
                // written to the file logger together with that exception.
                ClientLoggerAccess.FileLogger.LogMessage(logEntry, ex);
            }
        }

        /// <summary>
        /// isCluster is passed as a query argument to the same Parameters route.
        /// </summary>
        public static ConfigParameterCollection GetAllConfigurationValues(bool isCluster = false)
        {
            return PerformAPIWebRequest<ConfigParameterCollection>($"api/Configuration/Parameters?isCluster={isCluster}");
        }

        /// <summary>
        /// The two single-parameter lookups differ only in their route segment, ClusterParameters
        /// versus Parameters. The name is appended to the path as given.
        /// </summary>
        public static ConfigParameter GetClusterConfigurationParameter(string parameterName)
        {
            return PerformAPIWebRequest<ConfigParameter>("api/Configuration/ClusterParameters/" + parameterName);
        }

        public static ConfigParameter GetConfigurationParameter(string parameterName)
        {
            return PerformAPIWebRequest<ConfigParameter>("api/Configuration/Parameters/" + parameterName);
        }

        /// <summary>
        /// Sends the whole collection with a PUT, and nothing is returned.
        /// </summary>
        public static void UpdateConfigurationValues(ConfigParameterCollection parameters)
        {
            PerformAPIWebRequest("api/Configuration/Parameters", verb: APIRequestVerb.Put, args: null, data: parameters, async: false);
        }

        public static SystemTask UpdateSystemTask(SystemTask task)
        {
            return PerformAPIWebRequest<SystemTask>("api/Operations/SystemTasks", verb: APIRequestVerb.Put, data: task);
        }

        /// <summary>
        /// Sends a POST with no body or arguments to the channel tasks route.
        /// </summary>
        public static void UpdateChannelTasks()
        {
            PerformAPIWebRequest("api/Operations/Channels/Tasks", verb: APIRequestVerb.Post, args: null, data: null, async: false);
        }

        public static DiagnosticsHistoryRecord GetDiagnosticsSessionDetails()
        {
            return PerformAPIWebRequest<DiagnosticsHistoryRecord>("api/Operations/DiagnosticMode");
        }

        /// <summary>
        /// Starting posts the diagnostics item inside DiagnosticHistoryWrapper. Start and stop both
        /// return the resulting DiagnosticsHistoryRecord.
        /// </summary>
        public static DiagnosticsHistoryRecord StartDiagnostics(IDiagnosticsItem diagnosticItem)
        {
            return PerformAPIWebRequest<DiagnosticsHistoryRecord>("api/Operations/DiagnosticMode/start", verb: APIRequestVerb.Post, data: new DiagnosticHistoryWrapper() { DiagnosticItem = diagnosticItem });
        }

        /// <summary>
        /// Passes no verb or body, like GetDiagnosticsSessionDetails, and differs from it only by
        /// the /stop route.
        /// </summary>
        public static DiagnosticsHistoryRecord StopDiagnostics()
        {
            return PerformAPIWebRequest<DiagnosticsHistoryRecord>("api/Operations/DiagnosticMode/stop");
        }
    }
}
