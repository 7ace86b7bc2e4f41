/*
 * Describes, as plain data with no logic, the changes that one database upgrade applies, grouped
 * by area: configuration, permissions, alerts, health checks, tables, columns, indexes, stored
 * procedures, cluster items, system tasks, housekeepers, and SQL scripts run before and after the
 * upgrade. DatabaseUpgradeCommands holds one object per area, and each of those holds lists of
 * plain names or small item records split by operation, such as inserts, renames, updates and
 * deletes. Every reference property starts as null, because null! only silences nullable warnings,
 * so whatever fills these objects must set each one or readers must handle null. Boolean flags
 * start as false.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;

/// <summary>
/// The commands to apply to a database to execute a given database upgrade.
/// </summary>
public class DatabaseUpgradeCommands
{
    /// <summary>
    /// Configuration changes.
    /// </summary>
    public ConfigurationCommands Configuration { get; set; } = null!;

    /// <summary>
    /// Permission changes.
    /// </summary>
    public PermissionCommands Permissions { get; set; } = null!;

    /// <summary>
    /// Alert changes.
    /// </summary>
    public AlertCommands Alerts { get; set; } = null!;

    /// <summary>
    /// Health check changes.
    /// </summary>
    public AlertCommands HealthChecks { get; set; } = null!;

    /// <summary>
    /// Table changes.
    /// </summary>
    public SQLTableObjects Tables { get; set; } = null!;

    /// <summary>
    /// Column changes, such as for table alterations.
    /// </summary>
    public SQLColumnObjects Columns { get; set; } = null!;

    /// <summary>
    /// Index changes, such as for table alterations or performance tweaks.
    /// </summary>
    public SQLIndexObjects Indexes { get; set; } = null!;

    /// <summary>
    /// Stored procedure changes.
    /// </summary>
    public SQLObjects StoredProcedures { get; set; } = null!;

    /// <summary>
    /// Cluster item changes.
    /// </summary>
    public ClusterCommands Cluster { get; set; } = null!;

    /// <summary>
    /// System task changes.
    /// </summary>
    public SystemTasks Tasks { get; set; } = null!;

    /// <summary>
    /// Houskeeper changes.
    /// </summary>
    public HouseKeepers HouseKeepers { get; set; } = null!;

    /// <summary>
    /// SQL files to execute before upgrading the database.
    /// </summary>
    public List<string> PreUpgradeScripts { get; set; } = null!;

    /// <summary>
    /// SQL files to execute after upgrading the database.
    /// </summary>
    public List<string> PostUpgradeScripts { get; set; } = null!;
}

/// <summary>
/// Unlike the alert and permission groups, renames here also carry a new description, and
/// UpdateDefaults holds ConfigurationDefaultValue records rather than plain names.
/// </summary>
public class ConfigurationCommands
{
    public List<string> Inserts { get; set; } = null!;

    public List<ItemRenameWithDescription> Renames { get; set; } = null!;

    public List<string> Updates { get; set; } = null!;

    public List<string> Deletes { get; set; } = null!;

    public List<ConfigurationDefaultValue> UpdateDefaults { get; set; } = null!;
}

/// <summary>
/// Both the Alerts and HealthChecks properties of DatabaseUpgradeCommands use this class, so any
/// change to it reshapes both sections.
/// </summary>
public class AlertCommands
{
    public List<string> Inserts { get; set; } = null!;

    public List<ItemRename> Renames { get; set; } = null!;

    public List<string> Updates { get; set; } = null!;

    public List<string> Deletes { get; set; } = null!;
}

public class PermissionCommands
{
    /// <summary>
    /// Inserts hold PermissionInsert records rather than plain names, while renames, updates and
    /// deletes follow the same shape as AlertCommands.
    /// </summary>
    public List<PermissionInsert> Inserts { get; set; } = null!;

    public List<ItemRename> Renames { get; set; } = null!;

    public List<string> Updates { get; set; } = null!;

    public List<string> Deletes { get; set; } = null!;
}

public class PermissionInsert
{
    public string Name { get; set; } = null!;

    /// <summary>
    /// A list of strings carried with each inserted permission name; like the other lists it is
    /// null until assigned.
    /// </summary>
    public List<string> AddToGroupsWithPermissions { get; set; } = null!;
}

/// <summary>
/// Pairs an old name with its new one for alert, health check and permission renames.
/// </summary>
public class ItemRename
{
    public string NewName { get; set; } = null!;

    public string OldName { get; set; } = null!;
}

public class ItemRenameWithDescription
{
    public string NewName { get; set; } = null!;

    public string NewDescription { get; set; } = null!;

    public string OldName { get; set; } = null!;
}

/// <summary>
/// The record type of ConfigurationCommands.UpdateDefaults: a configuration name with two string
/// values, OldValue and OldSystemInfo.
/// </summary>
public class ConfigurationDefaultValue
{
    public string Name { get; set; } = null!;

    public string OldValue { get; set; } = null!;

    public string OldSystemInfo { get; set; } = null!;
}

public class ItemUpdate
{
    public string Name { get; set; } = null!;

    public string Description { get; set; } = null!;
}

public class SQLTableObjects
{
    public List<string> New { get; set; } = null!;

    public List<string> Updates { get; set; } = null!;

    public List<string> Inserts { get; set; } = null!;

    /// <summary>
    /// Each item names a table and an old key name, plus an AlterDataTypes flag that stays false
    /// unless set.
    /// </summary>
    public List<SQLPrimaryKeyItem> UpdatePrimaryKey { get; set; } = null!;
}

public class SQLPrimaryKeyItem
{
    public string Table { get; set; } = null!;

    public string OldKeyName { get; set; } = null!;

    public bool AlterDataTypes { get; set; }
}

/// <summary>
/// Used for stored procedures, which only take new and updated entries, with no inserts, drops or
/// renames.
/// </summary>
public class SQLObjects
{
    public List<string> New { get; set; } = null!;

    public List<string> Updates { get; set; } = null!;
}

public class SQLColumnObjects
{
    public List<SQLColumnItem> New { get; set; } = null!;

    public List<SQLColumnItem> Alter { get; set; } = null!;

    public List<SQLColumnItem> Drop { get; set; } = null!;
}

/// <summary>
/// New, Alter and Drop column lists all use this one item type, so changing its fields affects
/// every column operation at once.
/// </summary>
public class SQLColumnItem
{
    public string Table { get; set; } = null!;

    public string Column { get; set; } = null!;

    public string UpdateFrom { get; set; } = null!;

    public string UpdateFunction { get; set; } = null!;
}

public class SQLIndexObjects
{
    /// <summary>
    /// Index changes only support adding and dropping, each identified by a table and an index
    /// name.
    /// </summary>
    public List<SQLIndexItem> New { get; set; } = null!;

    public List<SQLIndexItem> Drop { get; set; } = null!;
}

public class SQLIndexItem
{
    public string Table { get; set; } = null!;

    public string Index { get; set; } = null!;
}

public class ClusterCommands
{
    /// <summary>
    /// ClearPlugins and the flag in UpgradeFunctionCommands are plain bools, so they stay false
    /// unless the upgrade data sets them.
    /// </summary>
    public bool ClearPlugins { get; set; }

    public UpgradeFunctionCommands UpgradeFunctions { get; set; } = null!;
}

public class UpgradeFunctionCommands
{
    public bool v_7_4_SchemaUpdate { get; set; }
}

public class SystemTasks
{
    public List<SystemTask> New { get; set; } = null!;

    public List<string> Deletes { get; set; } = null!;
}

public class SystemTask
{
    public string Name { get; set; } = null!;
    
    /// <summary>
    /// IsCluster defaults to false when not set.
    /// </summary>
    public bool IsCluster { get; set; }
}

/// <summary>
/// Housekeepers only support inserts and deletes, each given by name.
/// </summary>
public class HouseKeepers
{
    public List<string> Inserts { get; set; } = null!;

    public List<string> Deletes { get; set; } = null!;
}
