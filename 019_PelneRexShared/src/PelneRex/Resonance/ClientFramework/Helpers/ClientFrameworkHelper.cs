
/*
 * Maps each InteractionActivityType value to a WPF pack URI string that names an icon image
 * compiled into the client assembly, so a view can show an activity's icon from its type alone. It
 * is an extension method, called as activityType.GetActivityIconImageSource(). It only picks a
 * string and never loads or checks the image. Values it does not list get a generic document icon.
 */
namespace PelneRex.Resonance.ClientFramework.Helpers
{
    public static class ClientFrameworkHelper
    {
        /// <summary>
        /// Any value without its own case falls through to default. That includes an integer cast
        /// to the enum that matches no named member. A caller therefore always gets a non-null URI
        /// and never an exception.
        /// </summary>
        public static string GetActivityIconImageSource(this InteractionActivityType activityType)
        {
            // Every listed case returns a different path. The trigger, delay, wait and stop icons
            // sit under an images/data subfolder, and the rest sit directly under images.
            switch (activityType)
            {
                case InteractionActivityType.DesignerNote:
                    return "pack://application:,,,/PelneRex.Client;component/images/note_64.png";

                case InteractionActivityType.TriggerManual:
                    return "pack://application:,,,/PelneRex.Client;component/images/data/play_64.png";

                case InteractionActivityType.TriggerScheduled:
                    return "pack://application:,,,/PelneRex.Client;component/images/data/play_clock_64.png";

                // Recurring uses the reload icon and Scheduled uses the clock icon. The engagement
                // cases further down follow the same suffix pattern.
                case InteractionActivityType.TriggerRecurring:
                    return "pack://application:,,,/PelneRex.Client;component/images/data/play_reload_64.png";

                case InteractionActivityType.TriggerActivityState:
                    return "pack://application:,,,/PelneRex.Client;component/images/data/play_next_64.png";

                case InteractionActivityType.TriggerOperational:
                    return "pack://application:,,,/PelneRex.Client;component/images/trigger_operational_64.png";

                case InteractionActivityType.DataFlowBatch:
                    return "pack://application:,,,/PelneRex.Client;component/images/batch_activity_64.png";

                case InteractionActivityType.DataFlowInteractive:
                    return "pack://application:,,,/PelneRex.Client;component/images/interactive_activity_64.png";

                // A delay and a wait for a trigger both use a pause image, and only the delay adds
                // the reload badge.
                case InteractionActivityType.WorkflowDelay:
                    return "pack://application:,,,/PelneRex.Client;component/images/data/pause_reload_64.png";

                case InteractionActivityType.WorkflowWaitForTrigger:
                    return "pack://application:,,,/PelneRex.Client;component/images/data/pause_64.png";

                case InteractionActivityType.WorkflowStop:
                    return "pack://application:,,,/PelneRex.Client;component/images/data/stop_64.png";

                case InteractionActivityType.Export:
                    return "pack://application:,,,/PelneRex.Client;component/images/export_activity_64.png";

                case InteractionActivityType.Offer:
                    return "pack://application:,,,/PelneRex.Client;component/images/offer_64.png";

                case InteractionActivityType.Control:
                    return "pack://application:,,,/PelneRex.Client;component/images/template_mail_cancel_64.png";

                case InteractionActivityType.Transpromo:
                    return "pack://application:,,,/PelneRex.Client;component/images/invoice_64.png";

                case InteractionActivityType.Broadcast:
                    return "pack://application:,,,/PelneRex.Client;component/images/node_64.png";

                case InteractionActivityType.SubscriptionGroup:
                    return "pack://application:,,,/PelneRex.Client;component/images/flood_mail_64.png";

                case InteractionActivityType.Decision:
                    return "pack://application:,,,/PelneRex.Client;component/images/offer_decision_64.png";

                case InteractionActivityType.MessageList:
                    return "pack://application:,,,/PelneRex.Client;component/images/messagelist_64.png";

                case InteractionActivityType.Operational:
                    return "pack://application:,,,/PelneRex.Client;component/images/offer_operational_64.png";

                case InteractionActivityType.DataManagementProject:
                    return "pack://application:,,,/PelneRex.Client;component/images/dmproject_64.png";

                // On demand, scheduled and on event map to the next, clock and reload suffixes.
                // These match TriggerActivityState, TriggerScheduled and TriggerRecurring above.
                case InteractionActivityType.EngagementActivityOnDemand:
                    return "pack://application:,,,/PelneRex.Client;component/images/journeyactivity_next_64.png";

                case InteractionActivityType.EngagementActivityScheduled:
                    return "pack://application:,,,/PelneRex.Client;component/images/journeyactivity_clock_64.png";

                case InteractionActivityType.EngagementActivityOnEvent:
                    return "pack://application:,,,/PelneRex.Client;component/images/journeyactivity_reload_64.png";

                case InteractionActivityType.DataTransfer:
                    return "pack://application:,,,/PelneRex.Client;component/images/data_transfer_64.png";

                // This catch-all keeps the method total over the enum, so a member without a case
                // here still shows an image instead of a broken one.
                default:
                    return "pack://application:,,,/PelneRex.Client;component/images/document_64.png";
            }
        }
    }
}
