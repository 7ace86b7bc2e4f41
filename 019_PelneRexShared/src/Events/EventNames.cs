/*
 * Defines the fixed event-name strings for notifications as public string constants in one class.
 * Several events come as a Production and Test pair, each suffixed " - Production" or " - Test",
 * alongside an unsuffixed base name for the same kind of event. Because these are const fields,
 * their values are copied into referencing code at compile time, so changing a value needs those
 * consumers rebuilt.
 */
namespace PelneRex.Shared.Events
{
    /// <summary>
    /// Holds only constants; each value is the exact text of an event name, so an ordinal
    /// comparison against it must match spacing, capitalisation and the hyphen separator exactly.
    /// </summary>
    public class EventNames
    {
        public const string AudienceSnapshotFailure = "Audience Snapshot Failure";
        public const string DataConnectorFailure = "Data Connector Failure";
        public const string DataProjectExecution = "Data Project Execution";
        public const string FileModified = "File Modified";
        public const string FolderContentsModified = "Folder Contents Modified";
        public const string FolderModified = "Folder Modified";
        public const string InteractionActivityTargetedThresholdExceeded = "Interaction Activity - Targeted Threshold Exceeded";
        /// <summary>
        /// Production and Test variants differ only in their suffix; the shared prefix equals the
        /// unsuffixed constant declared further down, for example "Interaction Audience Complete".
        /// </summary>
        public const string InteractionAudienceCompleteProduction = "Interaction Audience Complete - Production";
        public const string InteractionAudienceCompleteTest = "Interaction Audience Complete - Test";
        public const string InteractionFulfilmentCompleteProduction = "Interaction Fulfilment Complete - Production";
        public const string InteractionFulfilmentCompleteTest = "Interaction Fulfilment Complete - Test";
        public const string InteractionWorkflowCompleteProduction = "Interaction Workflow Complete - Production";
        public const string InteractionWorkflowCompleteTest = "Interaction Workflow Complete - Test";
        public const string InteractionWorkflowFailureProduction = "Interaction Workflow Failure - Production";
        public const string InteractionWorkflowFailureTest = "Interaction Workflow Failure - Test";
        public const string InteractionWorkflowPauseProduction = "Interaction Workflow Pause - Production";
        public const string InteractionWorkflowPauseTest = "Interaction Workflow Pause - Test";
        public const string InteractionRecurrenceCompleteProduction = "Interaction Recurrence Complete - Production";
        public const string InteractionRecurrenceCompleteTest = "Interaction Recurrence Complete - Test";
        public const string LongRunningInteractionActivityProduction = "Long Running Interaction Activity - Production";
        public const string LongRunningInteractionActivityTest = "Long Running Interaction Activity - Test";
        public const string LongRunningSystemTask = "Long Running System Task";
        /// <summary>
        /// Field names collapse the spaced wording: PulseDirectreceipt holds "Pulse - Direct
        /// receipt", with the second word lowercase in the value as well.
        /// </summary>
        public const string PulseDirectreceipt = "Pulse - Direct receipt";
        public const string PulseRelatedobject = "Pulse - Related object";
        public const string SystemHealthAttentionRequired = "System Health - Attention Required";
        public const string SystemHealthWarning = "System Health - Warning";
        public const string ExecutionServicesEnabledStatusChanged = "Execution Services - Enabled Status Changed";
        /// <summary>
        /// Unsuffixed base names matching each Production/Test pair declared above; the Database
        /// Trigger Constraint Failure pair below has no such base constant.
        /// </summary>
        public const string InteractionAudienceComplete = "Interaction Audience Complete";
        public const string InteractionFulfilmentComplete = "Interaction Fulfilment Complete";
        public const string InteractionWorkflowComplete = "Interaction Workflow Complete";
        public const string InteractionWorkflowFailure = "Interaction Workflow Failure";
        public const string InteractionWorkflowPause = "Interaction Workflow Pause";
        public const string InteractionRecurrenceComplete = "Interaction Recurrence Complete";
        public const string LongRunningInteractionActivity = "Long Running Interaction Activity";
        public const string AudienceWaterfallReportFailure = "Audience Waterfall Report Failure";
        public const string AuditFileGenerationFailure = "Audit File Generation Failure";
        /// <summary>
        /// The field name ends in Warning but the value is just "License Expiry", so matching on
        /// text must use that value, not the identifier.
        /// </summary>
        public const string LicenseExpiryWarning = "License Expiry";
        public const string DatabaseTriggerConstraintFailureProduction = "Database Trigger Constraint Failure - Production";
        public const string DatabaseTriggerConstraintFailureTest = "Database Trigger Constraint Failure - Test";
        public const string ExcessiveLoggingActivity = "Excessive Logging Activity";
    }
}
