/*
 * Builds the default set of background task records for one client. GetTasks returns a new list of
 * eleven Task objects. Each one names its implementing class by assembly name and full type name,
 * and has a polling interval in seconds and the shared DefaultStartDate as its first fire time.
 * The caller's clientID is copied onto every record. databaseMode only decides whether the
 * attribute value catalog and audience snapshot tasks start enabled. Nothing is stored here: each
 * call produces fresh objects with fresh TaskIDs.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.StartUp
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.Process.Dataflow;
    using PelneRex.Resonance.Process.Planning;
    using PelneRex.Shared.ClientAccess;
    using PelneRex.Shared.Configuration.Core;
    using PelneRex.Shared.DataModels;
    using PelneRex.Shared.DataModels.Cluster;
    using PelneRex.Shared.Events;
    using PelneRex.Shared.HealthCheck;

    public class ClientTaskHelper
    {
        /// <summary>
        /// A fixed UTC instant, midnight on 1 January 2000, used as NextFireTime for every task, so
        /// each record starts with a first fire time in the past rather than an unset value. A new
        /// DateTime is built on each get, but DateTime is a value type, so every task holds the
        /// same moment.
        /// </summary>
        private static DateTime DefaultStartDate
        {
            get { return new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc); }
        }

        /// <summary>
        /// Returns a newly allocated list on every call, so the caller owns it and may change
        /// entries freely. TaskID comes from Guid.NewGuid for each entry, so two calls for the same
        /// client give records with different IDs that cannot be matched by ID. A null clientID is
        /// copied through unchanged. A null databaseMode compares unequal to every enum member, so
        /// both mode-dependent tasks come out enabled, the same as for any mode the code does not
        /// test.
        /// </summary>
        public static List<global::PelneRex.Shared.DataModels.Cluster.Task> GetTasks(Guid? clientID, ClientDatabaseMode? databaseMode)
        {

            var tasks =
                new List<global::PelneRex.Shared.DataModels.Cluster.Task>
                {
                    // Polls every 600 seconds. Like every entry, it sets IsRunning and
                    // RequestRunNow to false, so a new record reads as idle with no manual run
                    // pending.
                    new global::PelneRex.Shared.DataModels.Cluster.Task
                    {
                        IsEnabled = true,
                        IsScheduled = false,
                        PollingIntervalSeconds = 60*10, // Run every 10 minutes
                        TaskID = Guid.NewGuid(),
                        TaskName = global::PelneRex.Shared.Globalization.Shared.FulfillmentStateFlowCountUpdates,
                        TaskDescription = global::PelneRex.Shared.Globalization.Shared.UpdatesFulfillmentStateFlowCountsForFulfillmentActivities,
                        RequestRunNow = false,
                        IsRunning = false,
                        NextFireTime = DefaultStartDate,
                        TaskAssemblyName = typeof (UpdateFulfillmentStateCountsTask).Assembly.GetName().Name,
                        TaskClassName = typeof (UpdateFulfillmentStateCountsTask).FullName,
                        ClientID = clientID
                    },
                    new global::PelneRex.Shared.DataModels.Cluster.Task
                    {
                        // Polls every 86,400 seconds (60*60*24), the longest interval in the list.
                        IsEnabled = true,
                        IsScheduled = false,
                        PollingIntervalSeconds = 60*60*24 /* 24 hours */,
                        TaskID = Guid.NewGuid(),
                        TaskName = global::PelneRex.Shared.Globalization.Shared.ContactUniverseCounts,
                        TaskDescription = global::PelneRex.Shared.Globalization.Shared.UpdatesCachedValuesForTheAudienceContactUniverseCounts,
                        RequestRunNow = false,
                        IsRunning = false,
                        NextFireTime = DefaultStartDate,
                        TaskAssemblyName = typeof (TaskDataflowUniverseCounts).Assembly.GetName().Name,
                        TaskClassName = typeof (TaskDataflowUniverseCounts).FullName,
                        ClientID = clientID
                    },
                    new global::PelneRex.Shared.DataModels.Cluster.Task
                    {
                        // A 60-second interval, shared only with the count result widget task
                        // further down.
                        IsEnabled = true,
                        IsScheduled = false,
                        PollingIntervalSeconds = 60, // 1 minute
                        TaskID = Guid.NewGuid(),
                        TaskName = global::PelneRex.Shared.Globalization.Shared.EventAlerting,
                        TaskDescription = global::PelneRex.Shared.Globalization.Shared.SendsAlertsToUsersWhoHaveRegisteredToReceiveThem,
                        RequestRunNow = false,
                        IsRunning = false,
                        NextFireTime = DefaultStartDate,
                        TaskAssemblyName = typeof (EventAlertingTask).Assembly.GetName().Name,
                        TaskClassName = typeof (EventAlertingTask).FullName,
                        ClientID = clientID
                    },
                    new global::PelneRex.Shared.DataModels.Cluster.Task
                    {
                        IsEnabled = true,
                        IsScheduled = false,
                        PollingIntervalSeconds = 60*60 /* Every hour */,
                        TaskID = Guid.NewGuid(),
                        TaskName = global::PelneRex.Shared.Globalization.Shared.ClientHealthMonitor,
                        TaskDescription = global::PelneRex.Shared.Globalization.Shared.RunsTheClientHealthChecks,
                        RequestRunNow = false,
                        IsRunning = false,
                        NextFireTime = DefaultStartDate,
                        TaskAssemblyName = typeof (ClientHealthCheckTask).Assembly.GetName().Name,
                        TaskClassName = typeof (ClientHealthCheckTask).FullName,
                        ClientID = clientID
                    },
                    new global::PelneRex.Shared.DataModels.Cluster.Task
                    {
                        // Enabled unless databaseMode is LegacyPulse. For SplitMode, null or any
                        // other value the ternary yields true.
                        IsEnabled = (databaseMode == ClientDatabaseMode.LegacyPulse) ? false : true,
                        IsScheduled = false,
                        PollingIntervalSeconds = 60*10, // Every 10 minutes
                        TaskID = Guid.NewGuid(),
                        TaskName = global::PelneRex.Shared.Globalization.Shared.AttributeValueCatalog,
                        TaskDescription = global::PelneRex.Shared.Globalization.Shared.CalculatesAttributeValueCounts,
                        RequestRunNow = false,
                        IsRunning = false,
                        NextFireTime = DefaultStartDate,
                        TaskAssemblyName = typeof (TaskUpdateAttributeValueLists).Assembly.GetName().Name,
                        TaskClassName = typeof (TaskUpdateAttributeValueLists).FullName,
                        ClientID = clientID
                    },
                    new global::PelneRex.Shared.DataModels.Cluster.Task
                    {
                        // Stricter than the entry above: disabled for both LegacyPulse and
                        // SplitMode. So SplitMode enables the attribute catalog but not this
                        // snapshot task, while null or any other mode leaves it enabled.
                        IsEnabled = (databaseMode == ClientDatabaseMode.LegacyPulse || databaseMode == ClientDatabaseMode.SplitMode) ? false : true,
                        IsScheduled = false,
                        PollingIntervalSeconds = 60*10, // Every 10 minutes
                        TaskID = Guid.NewGuid(),
                        TaskName = global::PelneRex.Shared.Globalization.Shared.AudienceSnapshotRequests,
                        TaskDescription = global::PelneRex.Shared.Globalization.Shared.MonitorsForExternalRequestsToRefreshAudienceSnapshots,
                        RequestRunNow = false,
                        IsRunning = false,
                        NextFireTime = DefaultStartDate,
                        TaskAssemblyName = typeof (TaskDataflowSnapshot).Assembly.GetName().Name,
                        TaskClassName = typeof (TaskDataflowSnapshot).FullName,
                        ClientID = clientID
                    },
                    new global::PelneRex.Shared.DataModels.Cluster.Task
                    {
                        // Always created disabled, whatever databaseMode is. Its name and
                        // description are fixed English strings rather than Globalization
                        // resources. ScheduleHour 1 and ScheduleMinute 0 are set while IsScheduled
                        // stays false, as on each of the last five entries.
                        IsEnabled = false,
                        IsScheduled = false,
                        PollingIntervalSeconds = 60*10, // Every 10 minutes
                        ScheduleHour = 1, // 1 AM
                        ScheduleMinute = 0,
                        TaskID = Guid.NewGuid(),
                        TaskName = "Goal smart asset monitor",
                        TaskDescription = "Monitors and maintains goal smart assets",
                        RequestRunNow = false,
                        IsRunning = false,
                        NextFireTime = DefaultStartDate,
                        TaskAssemblyName = typeof (global::PelneRex.Resonance.Process.Interactions.Web.TaskGoalDrivenAssetAssessment).Assembly.GetName().Name,
                        TaskClassName = typeof (global::PelneRex.Resonance.Process.Interactions.Web.TaskGoalDrivenAssetAssessment).FullName,
                        ClientID = clientID
                    },
                    new global::PelneRex.Shared.DataModels.Cluster.Task
                    {
                        // Enabled with a 60-second interval, and it carries the same 1:00 schedule
                        // fields as the entry above.
                        IsEnabled = true,
                        IsScheduled = false,
                        PollingIntervalSeconds = 60, // 1 minute
                        ScheduleHour = 1, // 1 AM
                        ScheduleMinute = 0,
                        TaskID = Guid.NewGuid(),
                        TaskName = global::PelneRex.Shared.Globalization.Shared.CalculateCountResultWidgetCounts,
                        TaskDescription = global::PelneRex.Shared.Globalization.Shared.UpdatesCountsForCountResultsWidgets,
                        RequestRunNow = false,
                        IsRunning = false,
                        NextFireTime = DefaultStartDate,
                        TaskAssemblyName = typeof (global::PelneRex.Resonance.SelectionRules.Execution.TaskSelectionResultsCache).Assembly.GetName().Name,
                        TaskClassName = typeof (global::PelneRex.Resonance.SelectionRules.Execution.TaskSelectionResultsCache).FullName,
                        ClientID = clientID
                    },
                    new global::PelneRex.Shared.DataModels.Cluster.Task
                    {
                        // Another always-disabled entry with literal English text. Both of its
                        // schedule fields are zero and it polls every 600 seconds.
                        IsEnabled = false,
                        IsScheduled = false,
                        PollingIntervalSeconds = 60 * 10, // Every 10 minutes
                        ScheduleHour = 0,
                        ScheduleMinute = 0,
                        TaskID = Guid.NewGuid(),
                        TaskName = "Export backfill state data",
                        TaskDescription = "Exports offer history state data for any audience definition that has the backfill settings enabled",
                        RequestRunNow = false,
                        IsRunning = false,
                        NextFireTime = DefaultStartDate,
                        TaskAssemblyName = typeof (global::PelneRex.Resonance.Process.Interactions.Channels.TaskProcessorBackfillStateExport).Assembly.GetName().Name,
                        TaskClassName = typeof (global::PelneRex.Resonance.Process.Interactions.Channels.TaskProcessorBackfillStateExport).FullName,
                        ClientID = clientID
                    },
                    new global::PelneRex.Shared.DataModels.Cluster.Task
                    {
                        // Always disabled. It polls hourly with both schedule fields at zero.
                        IsEnabled = false,
                        IsScheduled = false,
                        PollingIntervalSeconds = 60*60 /* Every hour */,
                        ScheduleHour = 0, // 12 AM
                        ScheduleMinute = 0,
                        TaskID = Guid.NewGuid(),
                        TaskName = "Queue activity content monitor",
                        TaskDescription = "Updates content used by Queue Listeners automatically",
                        RequestRunNow = false,
                        IsRunning = false,
                        NextFireTime = DefaultStartDate,
                        TaskAssemblyName = typeof (global::PelneRex.Resonance.Process.ContentUpdates.QueueActivityContentMonitorTask).Assembly.GetName().Name,
                        TaskClassName = typeof (global::PelneRex.Resonance.Process.ContentUpdates.QueueActivityContentMonitorTask).FullName,
                        ClientID = clientID
                    },
                    new global::PelneRex.Shared.DataModels.Cluster.Task
                    {
                        // The only entry with a literal English name and description that starts
                        // enabled. It polls every 3,600 seconds.
                        IsEnabled = true,
                        IsScheduled = false,
                        PollingIntervalSeconds = 60*60 /* Every hour */,
                        ScheduleHour = 0, // 12 AM
                        ScheduleMinute = 0,
                        TaskID = Guid.NewGuid(),
                        TaskName = "Database value list cache",
                        TaskDescription = "Updates the cached values for all database value lists",
                        RequestRunNow = false,
                        IsRunning = false,
                        NextFireTime = DefaultStartDate,
                        TaskAssemblyName = typeof (global::PelneRex.Resonance.Process.ClientJobs.DatabaseListCacheTask).Assembly.GetName().Name,
                        TaskClassName = typeof (global::PelneRex.Resonance.Process.ClientJobs.DatabaseListCacheTask).FullName,
                        ClientID = clientID
                    }
                };

            // Eleven entries in a fixed order: three are always disabled, two depend on
            // databaseMode and the remaining six are always enabled.
            return tasks;
        }
    }
}
