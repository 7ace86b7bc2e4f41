/*
 * Channel definition for direct Azure push notifications. It stores the recipient address
 * attribute, notification hub name and connection string, declares which channel features are
 * supported, and supplies the action instance and connectivity tester. Design-time validation
 * checks the hub settings, the connection string's key name and key, and the notification
 * lifetime. Runtime validation checks message length and, when JSON payloads are on, that the
 * message parses as a JSON object. Two outcomes, Sent and Failed, are added both as states after
 * the targeted state and as fulfillment metrics, with matching IDs.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PelneRex.Azure.Shared.AzurePushDirect;

public class ChannelAzurePushDirect : ChannelPushNotificationBase,
    IChannelAzurePushDirect
{
    private IAttribute _recipientAddressKeyField;
    private string _notificationHubName;
    private string _connectionString;
    
    /// <summary>
    /// Setting a different attribute also raises DatabaseStatusChanged, unlike the other two
    /// settings, and the same attribute is returned as ContactKey.
    /// </summary>
    [SerializorProperty("rAKF", IsDynamic = true)]
    public IAttribute RecipientAddressKeyField
    {
        get
        {
            return this._recipientAddressKeyField;
        }
        set
        {
            if (this._recipientAddressKeyField != value)
            {
                this._recipientAddressKeyField = value;
                this.RaisePropertyChanged("RecipientAddressKeyField");
                this.ValidationStateChanged();
                this.DatabaseStatusChanged();
            }
        }
    }

    [SerializorProperty("aPhN")]
    public string NotificationHubName
    {
        get
        {
            return this._notificationHubName;
        }
        set
        {
            if (this._notificationHubName != value)
            {
                this._notificationHubName = value;
                this.RaisePropertyChanged("NotificationHubName");
                this.ValidationStateChanged();
            }
        }
    }

    [SerializorProperty("aPcS")]
    public string ConnectionString
    {
        get
        {
            return this._connectionString;
        }
        set
        {
            if (this._connectionString != value)
            {
                this._connectionString = value;
                this.RaisePropertyChanged("ConnectionString");
                this.ValidationStateChanged();
            }
        }
    }

    public override string ChannelLabel => PelneRex.Plugins.Globalization.Shared.AzurePushDirectNotification;

    /// <summary>
    /// Recipients are keyed by the recipient address attribute, so ContactKey is null until
    /// RecipientAddressKeyField is set.
    /// </summary>
    public override IAttribute ContactKey => this.RecipientAddressKeyField;

    public override bool IsFileExportRequired => false;

    public override bool SupportsSeeds => false;

    /// <summary>
    /// A fixed string, not the localized text used for ChannelLabel.
    /// </summary>
    public override string DeliveryMethod => "Push Notification Direct";

    public override bool RequiresTemplate => true;

    public override bool SupportsDataSynchronisation => false;

    public override bool IsConnectivityTestSupported => true;

    public override bool RequiresSelectAttributes => true;

    public override bool IsAndroidMessagingOverrideSupported => false;

    public override bool IsIosMessagingOverrideSupported => false;
    
    public override bool IsPersonalizeContentSendQueueSupported => true;

    public override bool IsMailMergeFilesGenerationSupported => true;

    public override IActionInstance GetActionInstance()
    {
        return new ActionInstanceAzurePushDirect();
    }

    /// <summary>
    /// Each call builds a new tester that holds this channel.
    /// </summary>
    public override IConnectivityTester GetConnectivityTester()
    {
        return new ConnectivityTesterAzurePushDirect(this);
    }

    public override List<string> ValidationIssues
    {
        get
        {
            var issues = base.ValidationIssues;
            if (string.IsNullOrEmpty(NotificationHubName))
            {
                issues.Add(PluginValidationIssue.PleaseProvideNotificationHubName());
            }
            if (string.IsNullOrEmpty(ConnectionString))
            {
                issues.Add(PluginValidationIssue.PleaseProvideConnectionString());
            }
            // An empty or null connection string fails this check too, so it reports both the
            // missing and the invalid connection string.
            if (!IsValidConnectionString(ConnectionString))
            {
                issues.Add(PluginValidationIssue.PleaseProvideValidConnectionString());
            }
            // Lifetime must lie in 0 to 999 inclusive; for example 1000 or -1 adds the issue.
            if (this.TimeToLiveValue < 0 ||
                this.TimeToLiveValue > 999)
            {
                issues.Add("Notification lifetime must be between 0 and 999 only");
            }
            return issues;
        }
    }

    /// <summary>
    /// Sent and Failed follow the targeted state; their IDs equal those of the metrics built in
    /// BuildChannelFulfillmentMetrics, so a change to one ID must be made in both places.
    /// </summary>
    protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
    {
        var sentState = new ChannelFulfillmentState { Name = "Sent" };
        sentState.DBFieldName = "Sent";
        sentState.StateType = eFulfillmentStateType.Instantiation;
        sentState.ID = Guid.Parse("73EBD6FD-454F-4207-9973-B3DA0693DC0C");
        var failedState = new ChannelFulfillmentState { Name = "Failed" };
        failedState.DBFieldName = "Failed";
        failedState.StateType = eFulfillmentStateType.Instantiation;
        failedState.ID = Guid.Parse("200B4D46-6AAF-49CF-8D96-5843D7FBB23D");
        targetedState.FollowingStates.Add(sentState);
        targetedState.FollowingStates.Add(failedState);
    }

    protected override void AddRuntimeValidationForActivity(List<string> issues, IInteractionActivity activity, IOfferTemplate template)
    {
        try
        {
            base.AddRuntimeValidationForActivity(issues, activity, template);
            // Only offer activities using a PushNotificationDirectTemplate get the extra checks;
            // other activities and templates get only the base validation.
            if (activity is OfferActivity)
            {
                if (template is PushNotificationDirectTemplate pushNotificationTemplate)
                {
                    // Content over 2000 characters adds a warning issue but does not stop the JSON
                    // check below.
                    if (!string.IsNullOrWhiteSpace(pushNotificationTemplate.Message?.Content)
                        && pushNotificationTemplate.Message.Content.Length > 2000)
                    {
                        issues.Add(PluginValidationIssue.IssuesMayOccurAtExecutionIfMessageContentExceeds2000Characters());
                    }
                    if (!this.SendMessageAsJsonPayload)
                    {
                        return;
                    }
                    // check to ensure the message content is valid json, or would contain valid json.
                    try
                    {
                        // Empty content and content that fails JObject.Parse both end up as an
                        // issue carrying the exception message; JObject.Parse also rejects valid
                        // JSON that is not an object, such as an array.
                        if (string.IsNullOrWhiteSpace(pushNotificationTemplate.Message?.Content))
                        {
                            throw AzurePushDirectUserException.PleaseSpecifyValidJSONContent();
                        }
                        Newtonsoft.Json.Linq.JObject.Parse(pushNotificationTemplate.Message.Content);
                    }
                    catch (Exception exp)
                    {
                        issues.Add(exp.Message);
                    }
                }
            }
        }
        catch (Exception exp)
        {
            // Any other failure is logged and rethrown.
            LoggerHelper.HandleException(exp, "Business Error");
            throw;
        }
    }

    protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
    {
        var sent = new FulfillmentMetric
        {
            Description = PelneRex.Plugins.Globalization.Shared.Sent,
            Name = PelneRex.Plugins.Globalization.Shared.Sent,
            ID = Guid.Parse("73EBD6FD-454F-4207-9973-B3DA0693DC0C"),
            Channel = this
        };
        var failed = new FulfillmentMetric
        {
            Description = PelneRex.Plugins.Globalization.Shared.Failed,
            Name = PelneRex.Plugins.Globalization.Shared.Failed,
            ID = Guid.Parse("200B4D46-6AAF-49CF-8D96-5843D7FBB23D"),
            Channel = this
        };
        // The Sent and Failed metrics are appended to the base flow's initial states.
        var states = base.BuildChannelFulfillmentMetrics();
        states.InitialStates.Add(sent);
        states.InitialStates.Add(failed);
        return states;
    }

    /// <summary>
    /// Requires a non-empty SharedAccessKeyName and SharedAccessKey; Endpoint is split out but not
    /// required. Any exception yields false.
    /// </summary>
    private static bool IsValidConnectionString(string connectionString)
    {
        try
        {
            var parts = Regex.Split(";" + connectionString, ";(Endpoint|SharedAccessKeyName|SharedAccessKey)=",
                RegexOptions.IgnoreCase);
            // Finds the first index of the key name token, or -1 when absent; since a captured
            // token is always followed by one more element, index + 1 stays in range.
            var keyNameIndex = parts.Select((x, index) => new
            {
                x,
                index
            }).Where(p => p.x == "SharedAccessKeyName").Select(i => i.index).DefaultIfEmpty(-1).FirstOrDefault();
            var keyIndex = parts.Select((x, index) => new
            {
                x,
                index
            }).Where(p => p.x == "SharedAccessKey").Select(i => i.index).DefaultIfEmpty(-1).FirstOrDefault();
            var sasKeyName = string.Empty;
            if (keyNameIndex >= 0)
            {
                sasKeyName = parts[keyNameIndex + 1];
            }
            var sasKey = string.Empty;
            if (keyIndex >= 0)
            {
                sasKey = parts[keyIndex + 1];
            }
            // In the example the indexes are 3 and 5, giving "N" and "K", so the result is true;
            // an empty key value, as in "SharedAccessKey=", gives false.
            return !string.IsNullOrEmpty(sasKeyName) && !string.IsNullOrEmpty(sasKey);
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Tracing is declared supported for this channel.
    /// </summary>
    public override bool IsEnableTraceSupported => true;
}
