/*
 * Executes the widgets of a stored dashboard on the server in parallel and collects each widget's
 * outcome into a DashboardResults object, which is published as it changes. Execute loads the
 * dashboard and the optional filter, applies session objects to both, and picks the widgets that
 * support server execution and are in the refresh subset. It records an Executing entry for each
 * chosen widget, then starts one task per widget. ExecuteWidget runs inside those tasks and fills
 * in its widget's entry, so the entries must exist before any task starts. After all tasks finish
 * or an hour passes, any entry still unfinished is marked Failed with a reason.
 */
using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Web.Shared.Security;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Process.ClientJobs
{

    public class DashboardExecutionJob : ClientJobBase
    {
        private const string CacheKeyEncryptionKey = "<cache-key-encryption-key>";

        public DashboardExecutionDefinition Definition { get; set; }

        /// <summary>
        /// Shared by every widget task; each task updates only the entry that carries its own
        /// widget ID.
        /// </summary>
        private readonly DashboardResults _currentResults = new DashboardResults();
        /// <summary>
        /// Serialises the success update and the results-update event across the widget tasks.
        /// </summary>
        private readonly object _lockObj = new object();

        public override ISerializor Execute(
            DatabaseMapping.DatabaseConnectionDetails connectionDetails,
            string userName,
            int jobID)
        {
            try
            {
                var tasks = new List<Task>();
                    var keys = new List<string>();

                using (var firstStorageContext = new StorageDataContext(connectionDetails.ConnectionStrings.OperationDatabase))
                {
                    var dashboard = firstStorageContext.GetSerializationObject(Definition.DashboardID, true) as PagePartContainer;
                    // A missing dashboard, or one that is not a PagePartContainer, fails here; the
                    // code below dereferences it without further checks.
                    Contract.Assert(dashboard != null, "DashboardExecutionJob.Execute ==> dashboard != null");
                    
                    if (this.Session != null)
                    {
                        dashboard.UpdateFromSessionObjects(this.Session);
                    }

                    if (dashboard.Configuration.ItemExists("Widgets"))
                    {
                        var widgets = dashboard.Configuration.GetItem("Widgets") as PagePartConfigItemSerializorCollection;

                        if (widgets != null)
                        {
                            // find default cache filter
                            IDatabaseRule filter = null;
                            // The filter object takes precedence over FilterID, which is only
                            // loaded from storage when no object was supplied.
                            if (Definition.Filter != null)
                            {
                                filter = Definition.Filter;
                            }
                            else if (Definition.FilterID != null)
                            {
                                filter = firstStorageContext.GetSerializationObject(Definition.FilterID.Value, true) as IDatabaseRule;
                            }
                            if (filter != null && this.Session != null)
                            {
                                filter.UpdateFromSessionObjects(this.Session);
                            }

                            // run widgets on server in background tasks
                            var widgetList = widgets.Values.Where(w => w is IWidget).ToList();
                            var widgetsToExecute = new List<IServerExecutionWidget>();
                            foreach (var widgetRaw in widgetList.ToList())
                            {
                                // A null or empty refresh list skips this check, so all widgets
                                // are considered. For example, a list holding only widget A leaves
                                // widget B without any entry in the results.
                                if (Definition.WidgetsToRefresh?.Count > 0 && !Definition.WidgetsToRefresh.Contains(widgetRaw.ID))
                                {
                                    continue;
                                }
                                    
                                var widget = widgetRaw as IServerExecutionWidget;
                                // Whether a filter exists is passed in, so a widget may decline
                                // server execution when no filter is available.
                                if (widget != null && widget.IsServerExecutionSupported(filter != null))
                                {
                                    widgetsToExecute.Add(widget);

                                    _currentResults.Widgets.Add(new WidgetResult
                                    {
                                        ID = widgetRaw.ID,
                                        Status = ClientJobStatus.Executing,
                                    });
                                }
                            }

                            // Publishes the full list of Executing entries before any widget
                            // starts, so listeners see every widget that will run.
                            RaiseResultsUpdateEvent(_currentResults, false);

                            foreach (var widget in widgetsToExecute)
                            {
                                // Without a filter Guid.Empty is used, so the key still differs
                                // per widget, and all unfiltered runs of one widget share a key.
                                var key = EncryptionHelper.Encrypt($"{widget.ID}_{filter?.ID ?? Guid.Empty}", CacheKeyEncryptionKey, false);
                                keys.Add(key);
                                // The loop variables widget and key are fresh on each iteration,
                                // so each task runs its own widget with its own key.
                                tasks.Add(Task.Run(() =>
                                {
                                    ExecuteWidget(widget, widget.ID, connectionDetails, filter, key);
                                }));
                            }

                            var timeout = false;
                            if (tasks.Any())
                            {
                                // WaitAll returns false when the one-hour limit (3,600,000 ms)
                                // expires first; tasks still running at that point are not
                                // stopped.
                                timeout = !Task.WaitAll(tasks.ToArray(), (int)TimeSpan.FromHours(1).TotalMilliseconds);
                            }

                            // in the case we ended up in timeout or other unforseen
                            // case, mark each widget with an explanation
                            foreach (var result in _currentResults.Widgets)
                            {
                                // Only entries left in a non-final state are rewritten. For
                                // example, after a timeout an Executing entry becomes Failed with
                                // the message "Timeout reached, widget execution ended with status
                                // of Executing".
                                if (result.Status != ClientJobStatus.Completed &&
                                    result.Status != ClientJobStatus.Failed)
                                {
                                    if (timeout)
                                    {
                                        result.ErrorMessage = $"Timeout reached, widget execution ended with status of {result.Status}";
                                    }
                                    else
                                    {
                                        result.ErrorMessage = $"Widget execution ended with unexpected status of {result.Status}";
                                    }
                                    result.Status = ClientJobStatus.Failed;
                                }
                            }
                        }
                    }

                    return _currentResults;
                }

            }
            catch (Exception ex)
            {
                // Logs the full type and method name with the exception text, then rethrows the
                // exception unchanged.
                Trace.TraceError(
                    $"{typeof(DashboardExecutionJob).FullName}.{nameof(Execute)}" +
                    $"{Environment.NewLine}{ex}");
                throw;
            }
        }

        /// <summary>
        /// Runs one widget against the server and records its outcome in the matching entry of
        /// _currentResults. If no entry has that ID, the widget still runs but nothing is recorded.
        /// </summary>
        public void ExecuteWidget(IServerExecutionWidget serverWidget, Guid widgetID, DatabaseMapping.DatabaseConnectionDetails connectionDetails, IDatabaseRule? filter, string key)
        {
            var widgetResult = _currentResults.Widgets.FirstOrDefault(w => w.ID == widgetID);
            try
            {
                // Passes the job's filter, cache key and the definition's cache minutes along with
                // the session.
                var results = serverWidget.ExecuteOnServer(connectionDetails, null, filter, key, true, Definition.CacheResultsMinutes, true, this.Session);

                if (widgetResult != null)
                {
                    lock (_lockObj)
                    {
                        widgetResult.Results = results;
                        widgetResult.WidgetInfo = serverWidget.CachedWidgetInfo;
                        widgetResult.Status = ClientJobStatus.Completed;
                        // Raised inside the lock so that update events from widgets completing at
                        // the same time are not interleaved.
                        RaiseResultsUpdateEvent(_currentResults, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and stored on the entry instead of being rethrown, so the
                // other widgets carry on.
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                if (widgetResult != null)
                {
                    widgetResult.WidgetInfo = serverWidget.CachedWidgetInfo;
                    widgetResult.Status = ClientJobStatus.Failed;
                    widgetResult.ErrorMessage = ex.Message;
                }
            }
        }
    }
}
