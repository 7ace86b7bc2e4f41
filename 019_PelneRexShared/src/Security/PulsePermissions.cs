/*
 * Holds the fixed names and identifiers of security groups and permissions as public static
 * readonly fields of one static class, with no methods or other state. Callers read these values
 * directly, so changing a string or Guid changes what every caller compares against.
 */
using System;
using System.ComponentModel;

namespace PelneRex.Shared.Security;

/// <summary>
/// Localizable(false) from System.ComponentModel marks these literals as not meant for translation,
/// so the names stay identical across cultures.
/// </summary>
[Localizable(false)]
public static class PulsePermissions
{
    /// <summary>
    /// Being static readonly rather than const, these fields are read at run time by other
    /// assemblies instead of being copied into them when those assemblies are compiled.
    /// </summary>
    public static readonly string EveryoneGroupName = "Everyone";
    public static readonly string IntegrationAPIGroupName = "Integration API";
    public static readonly string AdministratorsGroupName = "System Administrators";

    /// <summary>
    /// Each Guid is parsed from its string form once, when the class is first initialized; a
    /// malformed literal would make that initialization throw.
    /// </summary>
    public static readonly Guid EveryoneGroupID =
        new("10000000-0000-0000-0000-100000000101");

    public static readonly Guid AdministratorsGroupID =
        new("10000000-0000-0000-0000-100000000102");

    public static readonly Guid IntergrationAPIGroupID =
        new("20000000-0000-0000-0000-200000000101");

    /// <summary>
    /// Permission strings follow an "Area - Feature" pattern: this one is the bare area name, and
    /// the ones after it prefix their feature with "Configuration - ".
    /// </summary>
    public static readonly string Administration = "Configuration";
    public static readonly string AdministrationSystemConfiguration = "Configuration - System configuration";
    public static readonly string AdministrationTags = "Configuration - Tags";
    public static readonly string AdministrationUsers = "Configuration - Users";
    public static readonly string AdministrationUserGroups = "Configuration - User groups";
    public static readonly string AdministrationUserRoles = "Configuration - User roles";
    public static readonly string AdministrationClient = "Configuration - Tenant";

    public static readonly string OperationsSystemHealth = "Operations - System Health";

    public static readonly string OperationsSystemTasks = "Operations - System Tasks";
    public static readonly string OperationsAudienceSnapshots = "Operations - Audience Snapshots";
    public static readonly string OperationsTelemetry = "Operations - Telemetry";
    public static readonly string OperationsWorkflowFoundation = "Operations - Workflow Foundation";
    public static readonly string OperationsServerAndClientLog = "Operations - Server And Client Log";
    public static readonly string OperationsWorkflowSummaries = "Operations - Workflow Summaries";
    public static readonly string OperationsWorkflowInstances = "Operations - Workflow Instances";
    public static readonly string OperationsAudienceInstances = "Operations - Audience Instances";
    public static readonly string OperationsQueryTraceLog = "Operations - Query Trace Log";
    public static readonly string OperationsDatabaseQueryLog = "Operations - Database Query Log";
    /// <summary>
    /// Sub-permissions append a further " - Action" to their parent's string, e.g. "Operations -
    /// Database Query Log" plus " - Cancel Command".
    /// </summary>
    public static readonly string OperationsDatabaseQueryLogCancelCommand = "Operations - Database Query Log - Cancel Command";
    public static readonly string OperationsHousekeeping = "Operations - Housekeeping";
    public static readonly string OperationsAuditLog = "Operations - Audit Log";
    public static readonly string OperationsApprovalSummary = "Operations - Approval Summary";
    public static readonly string OperationsExecutionServices = "Operations - Execution Services";
    public static readonly string OperationsExecutionServicesManageEnabledStatus = "Operations - Execution Services - Manage Enabled Status";
    public static readonly string OperationsDiagnosticsMode = "Operations - Diagnostics Mode";

    public static readonly string UserProfileChangePassword = "User Profile - Change Password";
    public static readonly string UserProfileChangeSecurityQuestion = "User Profile - Change Security Question";
    public static readonly string UserProfileEmailPassword = "User Profile - Email Password";

    public static readonly string FileSystemCreateRootFolder = "File System - Create Root Folder";
    public static readonly string FileSystemApproveFile = "File System - Approve File";
    public static readonly string FileSystemOneClickApproval = "File System - One Click Approval";
    /// <summary>
    /// The value, not the field name, is what callers compare, and this value reads "Copy to Other
    /// Tenants".
    /// </summary>
    public static readonly string FileSystemCopyToAnotherClient = "File System - Copy to Other Tenants";
    public static readonly string FileSystemImportAndExport = "File System - Import and Export";
    public static readonly string FileSystemUploadFileToExternalContentProvider = "File System - Upload File to External Content Provider";

    public static readonly string WikiDesign = "Wiki - Design";

    /// <summary>
    /// This value has no " - " separator, so it stands as a whole area rather than a feature under
    /// one.
    /// </summary>
    public static readonly string TenantTemplates = "Tenant Templates";
}
