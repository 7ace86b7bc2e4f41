/*
 * Configures a push notification channel that sends through an Azure Notification Hub. It holds
 * the hub name, the connection string and a list of registered tags, and raises property-change
 * notifications when any of them changes. Broadcasts and data synchronisation run through a new
 * WindowsAzureBroadcastInstance, and health checks through ConnectivityTesterWindowsAzure. Offline
 * configuration loads NotificationHubService at runtime, initializes it with this channel and then
 * calls it. The RegisteredTags setter moves the CollectionChanged handler from the old collection
 * to the new one, so tag edits feed into edit-status tracking. Validation adds hub-specific
 * configuration and template checks to the base channel's issues.
 */
using Newtonsoft.Json;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PelneRex.Azure.Shared.AzureNotificationHub
{
    public class ChannelWindowsAzure : ChannelPushNotificationBroadcastBase, IChannelWindowsAzure
    {
        private string _notificationHubName;
        private string _connectionString;
        private bool _alsoUseRegisteredTags;
        /// <summary>
        /// Backing collection for RegisteredTags. It is null until assigned, and the setter keeps
        /// its CollectionChanged subscription in step with the current instance.
        /// </summary>
        private ObservableCollection<RegisteredTag> _registeredTags;

        [SerializorProperty("nhn")]
        public string NotificationHubName
        {
            get
            {
                return _notificationHubName;
            }
            set
            {
                if (_notificationHubName == value)
                {
                    return;
                }
                _notificationHubName = value;
                RaisePropertyChanged("NotificationHubName");
            }
        }

        [SerializorProperty("cns")]
        public string ConnectionString
        {
            get
            {
                return _connectionString;
            }
            set
            {
                if (_connectionString == value)
                {
                    return;
                }
                _connectionString = value;
                RaisePropertyChanged("ConnectionString");
            }
        }

        [SerializorProperty("uRt")]
        public bool AlsoUseRegisteredTags
        {
            get
            {
                return _alsoUseRegisteredTags;
            }
            set
            {
                if (_alsoUseRegisteredTags == value)
                {
                    return;
                }
                _alsoUseRegisteredTags = value;
                RaisePropertyChanged("AlsoUseRegisteredTags");
                // Also re-evaluates the channel's validation state, so validation output reflects
                // the new flag.
                ValidationStateChanged();
            }
        }

        [SerializorProperty("cID", PropogateSaveStatus = true)]
        public ObservableCollection<RegisteredTag> RegisteredTags
        {
            get
            {
                return _registeredTags;
            }
            set
            {
                // Assigning the same instance returns early, which also skips needlessly
                // unsubscribing and resubscribing the handler.
                if (ReferenceEquals(_registeredTags, value))
                {
                    return;
                }
                // Detaches from the old collection, so that collection's later changes no longer
                // propagate edit status to this channel.
                if (_registeredTags != null)
                {
                    _registeredTags.CollectionChanged -= RegisteredTags_CollectionChanged;
                }
                _registeredTags = value;
                // Only Add and Remove events raised after assignment are tracked. Items already in
                // the assigned collection are not passed to MonitorChildObjectEditStatusEvents
                // here.
                if (_registeredTags != null)
                {
                    _registeredTags.CollectionChanged += RegisteredTags_CollectionChanged;
                }
                RaisePropertyChanged("RegisteredTags");
            }
        }

        #region IChannel Members

        public override bool IsAndroidMessagingOverrideSupported
        {
            get { return false; }
        }

        public override bool IsIosMessagingOverrideSupported
        {
            get { return false; }
        }

        public override string ChannelLabel => "Azure Notification";

        /// <summary>
        /// Gets a new instance of IBroadcastInstance that can be used to perform broadcast operation
        /// </summary>
        /// <returns>The broadcast instance</returns>
        protected override IBroadcastInstance GetNewBroadcastInstance()
        {
            return new WindowsAzureBroadcastInstance(this);
        }

        /// <summary>
        /// Builds the channel fulfillment states
        /// </summary>
        /// <returns>The channel fulfillment states</returns>
        protected override FulfillmentStateFlow BuildChannelFulfillmentStates()
        {
            // This channel adds no fulfillment states of its own, so the flow is returned empty.
            FulfillmentStateFlow flow = new FulfillmentStateFlow();
            return flow;
        }

        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            FulfillmentMetric windowsSubscribers = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.WindowsPhoneSubscribers,
                Name = PelneRex.Plugins.Globalization.Shared.WindowsPhone,
                ID = Guid.Parse("63138854-3603-4911-a155-90164e2dcfac"),
                Channel = this
            };
            FulfillmentMetric androidSubscribers = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.AndroidSubscribers,
                Name = PelneRex.Plugins.Globalization.Shared.Android,
                ID = Guid.Parse("63bb65f5-432c-405a-b056-a6f6c3b390c9"),
                Channel = this
            };
            FulfillmentMetric iosSubscribers = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.IOSSubscribers,
                Name = "iOS",
                ID = Guid.Parse("41d696ba-295c-4a47-94c9-1958a0cf7b7b"),
                Channel = this
            };
            // The base metrics come first, then the three platform metrics are appended in
            // Windows, Android, iOS order. Because the IDs come from fixed Guid.Parse constants,
            // each metric keeps the same identity every time the flow is built.
            FulfillmentStateFlow flow = base.BuildChannelFulfillmentMetrics();
            flow.InitialStates.Add(windowsSubscribers);
            flow.InitialStates.Add(androidSubscribers);
            flow.InitialStates.Add(iosSubscribers);
            return flow;
        }

        /// <summary>
        /// Gets the string that describes the delivery method of the channel
        /// </summary>
        public override string DeliveryMethod => "Push Notification";

        /// <summary>
        /// Gets a value indicating if a template is required when executing an activity on this channel
        /// </summary>
        public override bool RequiresTemplate => true;

        /// <summary>
        /// Gets a value indicating if the channel supports being invoked from a web adaptor (e.g. gateway, process etc.)
        /// </summary>
        public override bool IsWebAdaptorSupported => false;

        /// <summary>
        /// Gets a value indicating whether this channel supports offline configuration
        /// </summary>
        public override bool IsOfflineConfigurationSupported => true;

        /// <summary>
        /// Performs offline configuration of the channel
        /// </summary>
        /// <param name="opsConnectionString">The operation database connection string</param>
        /// <param name="operationType">The type of configuration operation to perform</param>
        /// <param name="arguments">Arguments for the configuration operation, if any</param>
        /// <returns>A string to return to the caller.</returns>
        public override string PerformOfflineConfiguration(string opsConnectionString, string operationType, string arguments)
        {
            try
            {
                // The service type is resolved by assembly and type name at runtime and cast to
                // INotificationHubService. A load failure or a wrong type throws and reaches the
                // catch below.
                INotificationHubService notificationHubService = (INotificationHubService)PluginHelper.GetClass("PelneRex.Azure.Execution", "PelneRex.Azure.Execution.AzureNotificationHub.NotificationHubService");
                notificationHubService.Initialize(this);
                // Blocks on the async tag query. GetAwaiter().GetResult() rethrows the original
                // exception rather than an AggregateException, and the tags are returned to the
                // caller as a JSON string.
                return JsonConvert.SerializeObject(notificationHubService.GetRegisteredTags().ConfigureAwait(false).GetAwaiter().GetResult());
            }
            catch (Exception ex)
            {
                // Logs the error, then rethrows with a bare throw so the original stack trace is
                // kept.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Override to indicate that connectivity test is supported
        /// </summary>
        public override bool IsConnectivityTestSupported
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the object helper that can be used to perform connectivity tests
        /// </summary>
        /// <returns>The connectivity tester object</returns>
        public override IConnectivityTester GetConnectivityTester()
        {
            return new ConnectivityTesterWindowsAzure(this);
        }

        public override bool SupportsDataSynchronisation => true;

        protected override void SetDefaultScheduleDetails()
        {
            // Defaults: synchronisation is not scheduled, the polling interval is 600 seconds (10
            // minutes), the scheduled time is 01:00, and the schedule shares the channel's ID.
            _DataSynchronisationSchedule = new TaskScheduleDetails()
            {
                ID = base.ID,
                IsScheduled = false,
                PollingIntervalSeconds = 600,
                ScheduledHour = 1,
                ScheduledMinute = 0
            };
        }

        public override void SynchroniseData(InteractionWorkflowDataContext dataContext, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, string suppressionTable, XElement taskDetails)
        {
            try
            {
                // Each sync call gets a fresh broadcast instance. Of the arguments, only the
                // operation database connection string and the active fulfillment activities are
                // passed on.
                WindowsAzureBroadcastInstance broadcastInstance = new WindowsAzureBroadcastInstance(this);
                broadcastInstance.SynchroniseData(connectionStrings.OperationDatabase, activeFulfillmentActivities);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // The base issue list is extended in place with this channel's checks.
                List<string> issues = base.ValidationIssues;
                if (string.IsNullOrEmpty(NotificationHubName))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheNotificationHubName());
                }
                if (string.IsNullOrEmpty(ConnectionString))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheConnectionString());
                }
                else
                {
                    // Lowercasing lets the key names match in any letter case, and all three
                    // markers must be present. "sharedaccesskeyname=" does not satisfy the
                    // "sharedaccesskey=" check, because there "sharedaccesskey" is followed by
                    // "name". So a string with an endpoint and a key name but no key is reported
                    // as invalid.
                    string connectionString = ConnectionString.ToLower();
                    if (!connectionString.Contains("endpoint=sb://") || !connectionString.Contains("sharedaccesskeyname=") || !connectionString.Contains("sharedaccesskey="))
                    {
                        issues.Add(PluginValidationIssue.PleaseProvideAValidConnectionString());
                    }
                }
                // The range is inclusive: 0 and 999 pass, while -1 or 1000 add the issue.
                if (TimeToLiveValue < 0 || TimeToLiveValue > 999)
                {
                    issues.Add("Notification lifetime must be between 0 and 999 only");
                }

                return issues;
            }
        }

        /// <summary>
        /// Adds runtime validation information for an activity associated with a channel
        /// </summary>
        /// <param name="issues">The collection of issues to add to</param>
        /// <param name="activity">The activity that is or will be executed</param>
        /// <param name="template">The template that will be used</param>
        protected override void AddRuntimeValidationForActivity(List<string> issues, IInteractionActivity activity, IOfferTemplate? template)
        {
            try
            {
                base.AddRuntimeValidationForActivity(issues, activity, template);

                // Only a broadcast activity using a PushNotificationTemplate gets these checks;
                // any other combination gets just the base validation.
                if (activity is BroadcastActivity _)
                {
                    if (template is PushNotificationTemplate message)
                    {
                        // Content longer than 2000 characters adds a warning (exactly 2000
                        // passes), and the JSON check below still runs.
                        if (!string.IsNullOrWhiteSpace(message.Message?.Content) && message.Message.Content.Length > 2000)
                        {
                            issues.Add(PluginValidationIssue.IssuesMayOccurAtExecutionIfMessageContentExceeds2000Characters());
                        }

                        // Plain-text payloads need no JSON check.
                        if (!SendMessageAsJsonPayload)
                        {
                            return;
                        }

                        // Empty content and JSON parse errors both become issue text instead of
                        // escaping. For example, content "hello" fails JObject.Parse, and so does
                        // "[1]", because the top level must be an object; in both cases the
                        // exception message is added to issues.
                        try
                        {
                            if (string.IsNullOrWhiteSpace(message.Message?.Content))
                            {
                                throw NotificationHubUserException.PleaseSpecifyValidJSONContent();
                            }

                            Newtonsoft.Json.Linq.JObject.Parse(message.Message.Content);
                        }
                        catch (Exception ex)
                        {
                            issues.Add(ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion

        #region Private Members

        private void RegisteredTags_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                // Added items are monitored and removed items unmonitored. Replace, Move and Reset
                // actions skip both branches and only reach the refresh calls below.
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    if (e.NewItems != null)
                    {
                        foreach (RegisteredTag item in e.NewItems)
                        {
                            MonitorChildObjectEditStatusEvents(item);
                        }
                    }
                }
                if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    if (e.OldItems != null)
                    {
                        foreach (RegisteredTag item in e.OldItems)
                        {
                            UnmonitorChildObjectEditStatusEvents(item);
                        }
                    }
                }
                // Edit status and validation are refreshed after every collection change, whatever
                // its action.
                PropogateEditStatus();
                ValidationStateChanged();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        #endregion    
    }
}
