/*
 * Sets the contract for audit records and the enums that name their kinds. Each IAuditItem records
 * who acted (user, computer, IP, server), when, which object and version it concerns, a type and
 * subtype, and free-form XML details, and can turn itself into a PulseMessage. RequestType and the
 * three subtype enums list request sources, workflow and activity interaction events, file and
 * folder operations, and sign-in and account changes.
 */
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Shared;
using System;
using System.Xml.Linq;

namespace PelneRex.Shared.Audit
{
    public interface IAuditItem
    {
        string UserName { get; set; }
        string ComputerName { get; set; }
        string ComputerIP { get; set; }
        string ServerName { get; set; }

        DateTime AuditTimestamp { get; set; }
        /// <summary>
        /// Nullable, so an audit that concerns no single object can leave the ID unset.
        /// </summary>
        Nullable<Guid> ObjectID { get; set; }
        string ObjectName { get; set; }
        string ObjectFolder { get; set; }
        /// <summary>
        /// Read-only here, so implementations produce it, while VersionMajor and VersionMinor are
        /// set by callers.
        /// </summary>
        string ObjectVersion { get; }
        Nullable<int> VersionMajor { get; set; }
        Nullable<int> VersionMinor { get; set; }

        /// <summary>
        /// Type and subtype are read-only, so a caller cannot retag an item; each implementation
        /// fixes its own.
        /// </summary>
        string AuditType { get; }
        string AuditSubType { get; }

        XElement Details { get; set; }

        void SetTimeStamp();

        PulseMessage GetPulseMessage();
    }

    public enum RequestType
    {
        Decision,
        Recommendation,
        QueueListener,
        WebForms,
        Event,
        DataFlowTrigger
    }

    public enum AuditItemInteractionEventSubType
    {
        WorkflowStarted,
        WorkflowCompleted,
        ActivityStarted,
        ActivityCompleted,
        WorkflowFailed,
        WorkflowPaused,
        WorkflowStopped,
        ActivityFailed,
        ActivityPaused,
        ActivityStopped,
        WorkflowRestarted,
        ActivityRestarted,
        WorkflowActivationRequest,
        WorkflowDeactivationRequest,
        WorkflowPauseRequest,
        WorkflowResumeRequest,
        WorkflowStopRequest,
        WorkflowRollbackRequest,
        ActivityPauseRequest,
        ActivityResumeRequest,
        ActivityStopRequest,
        ActivitySkipRequest,
        InitializeAudienceTest,
        WorkflowTriggerRequest,
        ActivityTriggerRequest,
        PauseAllRequest,
        ResumeAllRequest,
        WorkflowReactivationRequest,
        WorkflowTerminationRequest,
        FileDownload,
        TriggerDeactivated,
        LongRunningActivity,
        ValidationIgnored,
        /// <summary>
        /// The explicit 34 leaves 33 unused, since ValidationIgnored above counts to 32; the
        /// members after this one count on from 34, so UserOpened is 35 and Stopped is 39, and
        /// inserting a member before this line shifts none of them.
        /// </summary>
        WorkflowActivationSkipped = 34,
        /// <summary>
        /// A user opened a dataflow command's activity (ExecutionRequest.Open).
        /// </summary>
        UserOpened,
        Activated,
        Deactivated,
        Resumed,
        Stopped
    }

    public enum AuditItemFileAccessSubType
    {
        LoadFile,
        SaveFile,
        DeleteFile,
        CheckIn,
        CheckOut,
        AddFolder,
        ModifyFolder,
        DeleteFolder,
        RollForward,
        RestoreFile,
        PermanentlyDeleteFile,
        RenameFile,
        RequestFileApproval,
        ApproveFile,
        CancelFileApprovalRequest,
        ResendFileApprovalRequest,
        DenyFileApprovalRequest,
        OverwriteFile,
        ImportFromFile,
        CopyFromAnotherClient,
        ExportToFile,
        CopyToAnotherClient,
        CopyToExternalContentProvider,
        MoveFolder,
        CopyFolder,
        CopyFile,
        MoveFile,
        UpdatePermissions
    }

    public enum AuditItemSystemAccessSubType
    {
        LogIn,
        LogOut,
        LogInFailed,
        ChangePassword,
        ChangeUserDetails,
        ChangeSecurityQuestion,
        ChangeRegisteredAlerts,
        ResetUserPassword
    }
}
