/*
 * A WPF value converter that picks an icon for a bound activity, trigger or label string and
 * returns it as an ImageSource. Convert tests the value against four families in order: outbound
 * engagement activities (by their trigger), interaction activities, fulfillment activities and
 * triggers. If none of these applies, it matches the value as a display string. Each match asks
 * InteractionActivityHelper for a pack URI, and ImageSourceConverter loads that URI into an image.
 * An unmatched value keeps the default document icon, and any exception gives null.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.CustomerEngagement;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Messages;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Converters {
    /// <summary>
    /// The attribute records object-to-ImageSource as metadata for tooling; WPF does not enforce it
    /// at run time.
    /// </summary>
    [ValueConversion(typeof(object), typeof(ImageSource))]
    public class ActivityIconConverter : IValueConverter {
        /// <summary>
        /// Target type, parameter and culture are ignored. Only the runtime type of value, or its
        /// string content, chooses the icon.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            try {
                // The default icon stays in place when no case below matches, for example for
                // null, an unknown type or an unrecognised label.
                var activityIconImageSource = "pack://application:,,,/PelneRex.Client;component/images/document_64.png";
                // Tested first, so an OutboundEngagementActivity takes its icon from its Trigger,
                // even if it also implements one of the interfaces tested further down.
                if (value is OutboundEngagementActivity) {
                    // Type patterns never match null, so a missing trigger, or any trigger other
                    // than these three, keeps the default icon.
                    switch ((value as OutboundEngagementActivity).Trigger) {
                        case TriggerManual _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.EngagementActivityOnDemand);
                            break;
                        case TriggerScheduleOnce _:
                            // Engagement activities use the Engagement* icons, not the Trigger*
                            // icons that the ITrigger branch below gives the same trigger types.
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.EngagementActivityScheduled);
                            break;
                        case TriggerRecurrence _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.EngagementRecurring);
                            break;
                    }
                } else if (value is IInteractionActivity) {
                    // Cases are tested from top to bottom and the first match wins, so an object
                    // matching two listed types gets the earlier type's icon.
                    switch (value) {
                        case InteractiveDataflowActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.DataFlowInteractive);
                            break;
                        case OfferActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Offer);
                            break;
                        case TranspromoActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Transpromo);
                            break;
                        case ExportActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Export);
                            break;
                        case BroadcastActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Broadcast);
                            break;
                        case ControlActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Control);
                            break;
                        case BatchDataflowActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.DataFlowBatch);
                            break;
                        case WaitForTriggerActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.WorkflowWaitForTrigger);
                            break;
                        // DelayActivity is shown with the Rollback icon, the same icon the string
                        // branch gives the label "Rollback".
                        case DelayActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Rollback);
                            break;
                        case SubscriptionGroupActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.SubscriptionGroup);
                            break;
                        case DecisionActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Decision);
                            break;
                        case MessageListActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.MessageList);
                            break;
                        case OperationalTriggerActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Operational);
                            break;
                        case DataManagementActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.DataManagementProject);
                            break;
                        case DataTransferActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.DataTransfer);
                            break;
                    }
                } else if (value is IFulfillmentActivity) {
                    switch (value) {
                        // Channels share the icon of their activity type: OfferChannel with Offer,
                        // and BroadcastChannelItem with Broadcast below.
                        case OfferChannel _:
                        case OfferActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Offer);
                            break;
                        case BroadcastChannelItem _:
                        case BroadcastActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Broadcast);
                            break;
                        case ExportActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Export);
                            break;
                        case ControlActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Control);
                            break;
                        case DecisionActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Decision);
                            break;
                        // Outbound channel fulfillment is shown with the MessageList icon.
                        case OutboundChannelFullfilmentActivity _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.MessageList);
                            break;
                        // Unlike the other switches, this one has a default, so a fulfillment type
                        // not listed here gets the Offer icon rather than the document icon.
                        default:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Offer);
                            break;
                    }
                } else if (value is ITrigger) {
                    // Standalone triggers get the Trigger* icons. TriggerOperational, which the
                    // engagement branch does not handle, maps to QueueListener.
                    switch (value) {
                        case TriggerManual _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.TriggerManual);
                            break;
                        case TriggerActivityState _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.TriggerActivityState);
                            break;
                        case TriggerScheduleOnce _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.TriggerScheduled);
                            break;
                        case TriggerRecurrence _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.TriggerRecurring);
                            break;
                        case TriggerOperational _:
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.QueueListener);
                            break;
                    }
                } else {
                    // value as string is null for any non-string value. A switch on a null string
                    // matches none of these labels, so such values keep the default icon.
                    switch (value as string) {
                        // Labels match exactly and case-sensitively, so "manual" falls through to
                        // the default icon. The labels mirror the type mappings above, for example
                        // "Batch audience" gives the same icon as BatchDataflowActivity.
                        case "Manual":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.TriggerManual);
                            break;
                        case "Scheduled":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.TriggerScheduled);
                            break;
                        case "Recurring":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.TriggerRecurring);
                            break;
                        case "Activity State":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.TriggerActivityState);
                            break;
                        case "Batch audience":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.DataFlowBatch);
                            break;
                        case "Broadcast":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Broadcast);
                            break;
                        case "Control":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Control);
                            break;
                        case "Export":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Export);
                            break;
                        case "Interactive audience":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.DataFlowInteractive);
                            break;
                        case "Offer":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Offer);
                            break;
                        case "Transpromo":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Transpromo);
                            break;
                        case "Subscription Group":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.SubscriptionGroup);
                            break;
                        case "Wait for event":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.WorkflowWaitForTrigger);
                            break;
                        // "Rollback" and DelayActivity both resolve to
                        // InteractionActivityType.Rollback.
                        case "Rollback":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Rollback);
                            break;
                        case "Decision":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Decision);
                            break;
                        case "Message List":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.MessageList);
                            break;
                        case "Operational":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.Operational);
                            break;
                        case "Data Management Project":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.DataManagementProject);
                            break;
                        // "Queue Listener" gives the same icon as a TriggerOperational object.
                        case "Queue Listener":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.QueueListener);
                            break;
                        case "Data Transfer":
                            activityIconImageSource = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.DataTransfer);
                            break;
                    }
                }
                // ImageSourceConverter turns the pack URI string into an ImageSource by resolving
                // the resource it names.
                var converter = new ImageSourceConverter();
                // The as cast gives null, not an exception, if the conversion produces something
                // other than an ImageSource.
                return converter.ConvertFromString(activityIconImageSource) as ImageSource;
            } catch {
                // Every exception from the helper lookup or the image loading ends here, so the
                // bound image shows nothing and the exception does not reach the binding.
                return null;
            }
        }

        /// <summary>
        /// Icons only flow to the view. A binding that pushes a value back through this converter
        /// gets an exception.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
