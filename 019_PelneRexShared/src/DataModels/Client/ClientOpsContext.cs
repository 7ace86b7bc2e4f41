/*
 * Defines the Entity Framework Core context for the client operations database. Its DbSet
 * properties expose the tables, and OnModelCreating maps each entity to a SQL Server table with
 * its key, column types and sizes, defaults, triggers, indexes and relationships. Callers query
 * and change entities through the DbSets, then persist them with SubmitChanges, which is a single
 * SaveChanges, or with SaveChangesWithConcurrencyHandling. That method handles optimistic
 * concurrency failures by reloading the conflicting rows for six entity types and retrying, up to
 * five attempts in all. SetIsolationLevelReadCommitted sends a raw SET statement that applies to
 * the database session it runs on.
 */
namespace PelneRex.Shared.DataModels.Client;

using global::Microsoft.EntityFrameworkCore;
using global::Microsoft.Extensions.Logging;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

/// <summary>
/// Localizable(false) marks the class as holding no text for translation, so its SQL, table names
/// and log messages are not treated as localizable resources. The primary constructor passes the
/// typed options, which carry the provider and connection configuration, straight to the base
/// constructor.
/// </summary>
[Localizable(false)]
public class ClientOpsContext(DbContextOptions<ClientOpsContext> options) : NORTALIAContext(options)
{
    /// <summary>
    /// Sends a SQL Server SET statement instead of opening a transaction with an explicit isolation
    /// level. The setting belongs to the session that ran it, so later queries feel it only when
    /// they run on that same session, for example while the connection stays open or inside a
    /// transaction. The rows-affected count that ExecuteSqlRaw returns is discarded.
    /// </summary>
    public void SetIsolationLevelReadCommitted()
    {
        // The text is a fixed literal run as-is with no parameters; EF opens the connection for
        // the call if it is not already open.
        Database.ExecuteSqlRaw("SET TRANSACTION ISOLATION LEVEL READ COMMITTED");
    }

    /// <summary>
    /// Saves pending changes and recovers from optimistic concurrency conflicts. noAttempts counts
    /// attempts already made. Each call adds one, calls SaveChanges and, on
    /// DbUpdateConcurrencyException, reloads the database row for each failed entry, makes those
    /// values the entry's original values, waits 100 ms and calls itself again. The local current
    /// values are kept, so the retried UPDATE writes them over what another writer stored. With the
    /// default of 0 there are at most five SaveChanges calls; a caller passing 3 gets at most two,
    /// since the second failure reaches 5.
    /// </summary>
    public void SaveChangesWithConcurrencyHandling(int noAttempts = 0)
    {
        // Only DbUpdateConcurrencyException is caught. Any other failure from SaveChanges, such as
        // a constraint violation or a lost connection, leaves the method at once with no retry.
        try
        {
            // The counter goes up before the save, so the value tested in the catch block includes
            // the attempt that just failed. The first call moves 0 to 1, and a failure on the
            // fifth attempt sees 5.
            noAttempts += 1;
            // EF raises DbUpdateConcurrencyException when an UPDATE or DELETE affects fewer rows
            // than expected, either because the stored concurrency values no longer match the
            // entry's original values or because the row is gone. Unless the caller opened its own
            // transaction, SaveChanges runs the batch in one transaction, so a failed attempt
            // commits none of it.
            SaveChanges();
        }
        catch (DbUpdateConcurrencyException ex)
        {
            // Trace from the default start: failures on attempts 1 to 4 fall through to a retry. A
            // failure on attempt 5 makes 5 >= 5 true, so the caller receives the exception from
            // the fifth SaveChanges call.
            if (noAttempts >= 5)
            {
                // A bare throw rethrows the caught exception with its stack trace and Entries list
                // intact, so callers can still see which entities failed.
                throw;
            }

            // http://msdn.microsoft.com/en-us/library/bb896354.aspx
            foreach (var entry in ex.Entries)
            {
                // Stays null when the entity is none of the handled types, or when a
                // SingleOrDefault lookup finds no row with the entity's key. Both cases lead to
                // the else branch, which ends the retry.
                object? originalEntryEntity = null;
                // Each branch matches the entity's runtime type and re-reads its row by the same
                // key columns that OnModelCreating declares for that type, for example DatabaseID,
                // Schema and TableName for DBDatabaseTable. An entity type that must survive
                // conflicts needs a branch here keyed the same way; other types are rethrown on
                // the first conflict.
                if (entry.Entity is op_InteractionWorkflow opIntWF)
                {
                    // AsNoTracking is needed because the conflicting entity is already tracked
                    // under the same key. A tracking query would return that tracked instance with
                    // its stale values instead of the row now stored in the database.
                    originalEntryEntity = InteractionWorkflows.AsNoTracking().SingleOrDefault(p => p.WorkflowAssociationInstanceID == opIntWF.WorkflowAssociationInstanceID);
                }
                else if (entry.Entity is DBDatabaseTable dbDT)
                {
                    // Matches all three parts of the composite key that HasKey sets for
                    // dm_TableMappings, so at most one row can match.
                    originalEntryEntity = DatabaseTables.AsNoTracking().SingleOrDefault(p => p.DatabaseID == dbDT.DatabaseID && p.Schema == dbDT.Schema && p.TableName == dbDT.TableName);
                }
                else if (entry.Entity is DBDatabaseColumn dbDC)
                {
                    // Uses the four-part key of dm_ColumnMappings. Each failed entry is refreshed
                    // on its own, so if a table and its columns both conflict, each is reloaded by
                    // its own key.
                    originalEntryEntity = DatabaseColumns.AsNoTracking().SingleOrDefault(p => p.DatabaseID == dbDC.DatabaseID && p.Schema == dbDC.Schema && p.TableName == dbDC.TableName && p.ColumnName == dbDC.ColumnName);
                }
                else if (entry.Entity is op_OfferHistoryInsertQueue opOfferHist)
                {
                    // Queue rows are found by InsertID alone, the single-column key of
                    // op_OfferHistoryInsertQueue.
                    originalEntryEntity = OfferHistoryInsertQueue.AsNoTracking().SingleOrDefault(p => p.InsertID == opOfferHist.InsertID);
                }
                else if (entry.Entity is ChannelExecution chExec)
                {
                    // Only scalar columns are read back: without Include, the untracked query
                    // loads no related results, templates or assets, and the copy loop below only
                    // walks properties.
                    originalEntryEntity = ChannelExecutions.AsNoTracking().SingleOrDefault(p => p.ChannelExecutionID == chExec.ChannelExecutionID);
                }
                else if (entry.Entity is op_InteractionActivityQueue opIntActQue)
                {
                    // QueueID is the single-column key of op_InteractionActivityQueue. Like the
                    // other lookups this runs synchronously, so each failed entry costs one
                    // database round trip before the retry.
                    originalEntryEntity = InteractionActivityQueues.AsNoTracking().Single(p => p.QueueID == opIntActQue.QueueID);
                }
                // A fresh row was found, so its stored values become the baseline for the next
                // save of this entry.
                if (originalEntryEntity != null)
                {
                    // Entry on an instance the context does not track returns a detached entry
                    // without starting to track it. The loop can then read the fresh values
                    // through the same property API it uses for the tracked entry.
                    var originalEntry = this.Entry(originalEntryEntity);
                    if (originalEntry != null)
                    {
                        // Metadata lists every property of the entity type, keys included, so the
                        // whole row's original values are refreshed rather than only the columns
                        // that changed.
                        foreach (var prop in entry.Metadata.GetProperties())
                        {
                            // Setting OriginalValue leaves CurrentValue unchanged. The next
                            // SaveChanges checks against the values just read and writes the local
                            // values over them. Example: another writer changed a column from A to
                            // B while the local entity holds C, so the original becomes B and the
                            // retry stores C.
                            entry.Property(prop.Name).OriginalValue = originalEntry.Property(prop.Name).CurrentValue;
                        }
                    }
                }
                else
                {
                    // Reached when no fresh row exists or the type is not handled. Catalog table
                    // and column entries get an error log line naming their key parts before the
                    // rethrow; other types are rethrown without a log line.
                    if (entry.Entity is DBDatabaseTable errorDBDT)
                    {
                        // LoggerHelper.Log receives the message, TraceEventType.Error and a
                        // category string. The message carries Schema.TableName and DatabaseID,
                        // which are the key parts of the failing dm_TableMappings row.
                        LoggerHelper.Log($"Error updating catalog entry for table {errorDBDT.Schema}.{errorDBDT.TableName} ({errorDBDT.DatabaseID})", TraceEventType.Error, "Business Error");
                    }
                    else if (entry.Entity is DBDatabaseColumn errorDBDC)
                    {
                        // Column messages add ColumnName, so they carry all four key parts of the
                        // dm_ColumnMappings row.
                        LoggerHelper.Log($"Error updating catalog entry for column {errorDBDC.Schema}.{errorDBDC.TableName}.{errorDBDC.ColumnName} ({errorDBDC.DatabaseID})", TraceEventType.Error, "Business Error");
                    }

                    // Rethrowing here leaves the loop part way through. Entries handled earlier in
                    // ex.Entries keep their refreshed original values in the tracker, later
                    // entries are untouched, and no further attempt is made even if attempts
                    // remain.
                    throw;
                }
            }

            // Thread.Sleep blocks the calling thread for 100 ms before each retry, so from the
            // default start the four retries add 400 ms of waiting.
            System.Threading.Thread.Sleep(100);

            // The retry is a recursive call inside the catch block, so a later exception
            // propagates out through every earlier frame, and the five-attempt limit bounds the
            // depth. The same context and tracked entities are reused, and a failed SaveChanges
            // keeps them pending, so the retry sends every change that was pending before the
            // first attempt again.
            SaveChangesWithConcurrencyHandling(noAttempts);
        }
    }

    /// <summary>
    /// Saves pending changes once with no concurrency handling, so a DbUpdateConcurrencyException
    /// reaches the caller directly. The count of written rows that SaveChanges returns is dropped.
    /// </summary>
    public void SubmitChanges()
    {
        SaveChanges();
    }

    /// <summary>
    /// DbContext fills public DbSet properties when the context is constructed, so these are not
    /// null at run time even without an initializer. The null! initializer only silences the
    /// nullable warning for this property.
    /// </summary>
    public virtual DbSet<AuxiliaryDatabase> AuxiliaryDatabases { get; set; } = null!;

    /// <summary>
    /// Rows of dm_ColumnMappings, keyed by DatabaseID, Schema, TableName and ColumnName together;
    /// also read untracked by the concurrency retry.
    /// </summary>
    public virtual DbSet<DBDatabaseColumn> DatabaseColumns { get; set; }

    /// <summary>
    /// Rows of dm_TableMappings, keyed by DatabaseID, Schema and TableName; each row owns the
    /// DatabaseColumns that share those three values.
    /// </summary>
    public virtual DbSet<DBDatabaseTable> DatabaseTables { get; set; }

    public virtual DbSet<op_ClientJob> ClientJobs { get; set; }

    public virtual DbSet<ConfigValue> ConfigValues { get; set; }

    /// <summary>
    /// Mapped to op_Events and keyed by EventName, so each event name exists once.
    /// </summary>
    public virtual DbSet<UserEvent> Events { get; set; }

    public virtual DbSet<EventFired> EventsFired { get; set; }

    public virtual DbSet<EventsUserRegistration> EventsUserRegistration { get; set; }

    public virtual DbSet<op_InteractionWorkflow> InteractionWorkflows { get; set; }

    public virtual DbSet<op_DataWorkflow> DataWorkflows { get; set; }

    public virtual DbSet<SystemHealthCheck> HealthChecks { get; set; }

    public virtual DbSet<OpPluginsClientOverride> OpPluginsClientOverride { get; set; }

    public virtual DbSet<UserDetail> OpUsers { get; set; }

    public virtual DbSet<UsersInGroups> UsersInGroups { get; set; }

    public virtual DbSet<UserGroup> UserGroups { get; set; }

    public virtual DbSet<UserPermission> UserPermissions { get; set; }

    public virtual DbSet<PermissionsInGroups> UserPermissionsInGroups { get; set; }

    public virtual DbSet<File> Files { get; set; }

    public virtual DbSet<FileFollowers> FileFollowers { get; set; }

    public virtual DbSet<Folder> Folders { get; set; }

    public virtual DbSet<Attachment> Attachments { get; set; }

    public virtual DbSet<FolderPermission> FolderPermissions { get; set; }

    public virtual DbSet<AttributeValues> AttributeValues { get; set; }

    /// <summary>
    /// Mapped to op_SelectionResultsCache, where a unique index allows one row per
    /// VersionControlID, Frequency and FunctionType.
    /// </summary>
    public virtual DbSet<SelectionResultsCache> SelectionResultsCaches { get; set; }

    public virtual DbSet<KeyIndexLookup> KeyIndexLookups { get; set; }

    public virtual DbSet<MessageList> MessageLists { get; set; }

    public virtual DbSet<NodeSearchLookup> NodeSearchLookups { get; set; }

    public virtual DbSet<op_PublishContext> PublishContexts { get; set; }

    public virtual DbSet<op_PublishGoalDrivenAsset> PublishGoalDrivenAssets { get; set; }

    public virtual DbSet<op_PublishGoalIDLookup> PublishGoalIdlookup { get; set; }

    public virtual DbSet<op_PublishHistory> PublishHistory { get; set; }

    public virtual DbSet<op_PublishHistoryWebAdapter> PublishHistoryWebAdapters { get; set; }

    public virtual DbSet<op_PublishPageContentLookup> PublishPageContentLookup { get; set; }

    public virtual DbSet<op_PublishResult> PublishResult { get; set; }

    public virtual DbSet<op_PublishResultHistory> PublishResultHistory { get; set; }

    public virtual DbSet<op_PublishedObject> PublishedObjects { get; set; }

    public virtual DbSet<op_WebContentLookup> WebContentLookup { get; set; }

    public virtual DbSet<op_OfferHistoryInsertConfiguration> OfferHistoryInsertConfiguration { get; set; }

    /// <summary>
    /// Queue rows keyed by InsertID; one of the entity types that
    /// SaveChangesWithConcurrencyHandling reloads and retries on conflict.
    /// </summary>
    public virtual DbSet<op_OfferHistoryInsertQueue> OfferHistoryInsertQueue { get; set; }

    public virtual DbSet<op_OfferHistoryStateInsertQueue> OfferHistoryStateInsertQueue { get; set; }

    public virtual DbSet<ChannelExecution> ChannelExecutions { get; set; }

    public virtual DbSet<ChannelExecutionHistoricResult> ChannelExecutionHistoricResults { get; set; }

    public virtual DbSet<ChannelExecutionOfferTemplate> ChannelExecutionOfferTemplates { get; set; }

    public virtual DbSet<ChannelExecutionResult> ChannelExecutionResults { get; set; }

    public virtual DbSet<op_InteractionWorkflowsTriggerRequest> InteractionWorkflowsTriggerRequests { get; set; }

    public virtual DbSet<op_InteractionIDLookup> InteractionIDLookups { get; set; }

    public virtual DbSet<op_WorkflowQueue> WorkflowQueues { get; set; }

    public virtual DbSet<OpRequestAudit> RequestAudits { get; set; }

    public virtual DbSet<OpWidgetResult> WidgetResults { get; set; }

    public virtual DbSet<opQueueListenerEvents> ListenerEvents { get; set; }

    public virtual DbSet<ListSynch> ListSynchs { get; set; }

    /// <summary>
    /// Keyed by QueueID; conflicts on these rows are also handled by the retry method.
    /// </summary>
    public virtual DbSet<op_InteractionActivityQueue> InteractionActivityQueues { get; set; }

    public virtual DbSet<ValueListCache> ValueListCaches { get; set; }

    /// <summary>
    /// No table name is set in OnModelCreating, so by convention this maps to a table or view named
    /// AudienceResults, keyed by WorkflowAssociationInstanceID and ProcessAssociationID.
    /// </summary>
    public virtual DbSet<DbAudienceResults> AudienceResults { get; set; }

    /// <summary>
    /// Maps by convention to OfferResults, keyed by ChannelExecutionID and StateID.
    /// </summary>
    public virtual DbSet<DbOfferResults> OfferResults { get; set; }

    /// <summary>
    /// Maps by convention to SearchFiles with key ID.
    /// </summary>
    public virtual DbSet<SearchFile> SearchFiles { get; set; }

    public virtual DbSet<SearchMessageListFile> SearchMessageListFiles { get; set; }

    /// <summary>
    /// Keyless set: it can be queried but never tracked or saved.
    /// </summary>
    public virtual DbSet<AttributeListUsageCount> AttributeListUsageCounts { get; set; }

    /// <summary>
    /// Maps by convention to WorkflowAssociationDetails, keyed by OriginalID.
    /// </summary>
    public virtual DbSet<WorkflowAssociationDetail> WorkflowAssociationDetails { get; set; }

    public virtual DbSet<APIAccessToken> APIAccessTokens { get; set; }

    public virtual DbSet<PersonalizeContentTemplateRecord> PersonalizeContentTemplateRecords { get; set; }

    public virtual DbSet<CatalogFile> CatalogFiles { get; set; }

    /// <summary>
    /// One row per limiter Name in op_ApiCallRateLimiters.
    /// </summary>
    public virtual DbSet<ApiCallRateLimiter> ApiCallRateLimiters { get; set; }

    /// <summary>
    /// EF runs this once per context type when it builds the model and caches the result for later
    /// instances, so nothing here may depend on per-instance state. Each block names the table,
    /// sets the key and its constraint name, and sets column types, sizes and defaults. Several
    /// relationships are declared from both ends; EF merges each pair into one relationship, so
    /// both sides must name the same keys.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<AuxiliaryDatabase>(entity =>
        {
            // HasName only sets the primary key constraint name EF expects; it does not rename
            // anything in an existing database.
            entity.HasKey(e => e.ID).HasName("PK_op_AuxiliaryDatabases");

            entity.ToTable("op_AuxiliaryDatabases");

            // ValueGeneratedNever means the application must supply ID on insert; the database is
            // not asked to generate it.
            entity.Property(e => e.ID)
                .ValueGeneratedNever()
                .HasColumnName("ID");
            // HasMaxLength sets the column size in the model, nvarchar(1000) for this string on
            // SQL Server. EF does not check lengths before saving, so a longer value fails at the
            // database.
            entity.Property(e => e.ConnectionString).HasMaxLength(1000);
            // IsRequired makes the column NOT NULL in the model, so saving null for DatabaseType
            // or Name fails.
            entity.Property(e => e.DatabaseType).IsRequired().HasMaxLength(50);
            entity.Property(e => e.Name).IsRequired().HasMaxLength(100);
            // HasColumnName with the property's own name keeps the column name explicit; the
            // mapping is the same as the convention would give.
            entity.Property(e => e.PluginID).HasColumnName("PluginID");
            entity.Property(e => e.Schema).HasMaxLength(100);
            entity.Property(e => e.ConnectionConfiguration).HasMaxLength(1000);
            // With HasDefaultValue, EF leaves the column out of the INSERT when the property still
            // holds its CLR default at save time, false for bool or null for bool?, and the
            // database default fills it.
            entity.Property(e => e.IsAuxExportViaDM).HasDefaultValue(false);
            entity.Property(e => e.DMConnectionName).HasMaxLength(100);
            entity.Property(e => e.IsAuxExportEnabled).HasDefaultValue(true);
            entity.Property(e => e.IsAnonymous).HasDefaultValue(false);
            entity.Property(e => e.IsPIIVault).HasDefaultValue(false);
            entity.Property(e => e.UseDatabaseAgent).HasDefaultValue(false);
        });

        modelBuilder.Entity<DBDatabaseColumn>(entity =>
        {
            // A column is identified by database, schema, table and column name together; these
            // same four values drive the column lookup in SaveChangesWithConcurrencyHandling.
            entity.HasKey(e => new { e.DatabaseID, e.Schema, e.TableName, e.ColumnName }).HasName("PK_ColumnMappings");

            entity.ToTable("dm_ColumnMappings");

            entity.Property(e => e.DatabaseID).HasColumnName("DatabaseID");
            entity.Property(e => e.Schema).HasMaxLength(50);
            entity.Property(e => e.TableName).HasMaxLength(128);
            entity.Property(e => e.ColumnName).HasMaxLength(128);
            entity.Property(e => e.DatabaseDataType).IsRequired().HasMaxLength(100);
            // The SQL Server xml type parses the value on write, so text that is not well-formed
            // XML is rejected by the database.
            entity.Property(e => e.NestedDataTypes).HasColumnType("xml");
            // ValueGeneratedOnAddOrUpdate tells EF the database produces HashID whenever a row is
            // inserted or updated, so EF reads the value back after each such save.
            entity.Property(e => e.HashID).ValueGeneratedOnAddOrUpdate();

            // Each column belongs to the table row whose three key parts equal its own DatabaseID,
            // Schema and TableName. The foreign key reuses the first three columns of the column's
            // own key, and EF does not allow key values of a tracked entity to change, so a column
            // row cannot move to another table.
            entity.HasOne(d => d.DatabaseTable).WithMany(p => p.DatabaseColumns).HasForeignKey(p => new { p.DatabaseID, p.Schema, p.TableName }).HasPrincipalKey(b => new { b.DatabaseID, b.Schema, b.TableName });
        });

        modelBuilder.Entity<DBDatabaseTable>(entity =>
        {
            entity.HasKey(e => new { e.DatabaseID, e.Schema, e.TableName }).HasName("PK_TableMappings");

            // HasTrigger tells EF Core that the table has a trigger. On SQL Server it then avoids
            // the OUTPUT clause form that triggers make fail and uses a statement form that works
            // with them. The trigger itself lives in the database.
            entity.ToTable("dm_TableMappings", tb => tb.HasTrigger("dm_TableMappings_IsVisibleUpdated"));

            entity.Property(e => e.DatabaseID).HasColumnName("DatabaseID");
            entity.Property(e => e.Schema).HasMaxLength(50);
            entity.Property(e => e.TableName).HasMaxLength(128);
            // ValueGeneratedOnAdd: when the property holds its CLR default at insert, the database
            // supplies the value and EF reads it back.
            entity.Property(e => e.DefaultIconIndex).ValueGeneratedOnAdd();
            entity.Property(e => e.DisplayName).HasMaxLength(128);
            entity.Property(e => e.Icon).HasMaxLength(100);
            // SQL Server datetime holds dates from 1753 to 9999 in steps of about 3 ms, so
            // DateTime.MinValue cannot be stored and 12:00:00.001 is saved as 12:00:00.000.
            entity.Property(e => e.ModifiedDate).HasColumnType("datetime");
            entity.Property(e => e.PrimaryKey).HasMaxLength(128);
            entity.Property(e => e.Description).HasMaxLength(1000);
            entity.Property(e => e.ExtendedProperties).HasColumnType("xml");
            entity.Property(e => e.HashID).ValueGeneratedOnAddOrUpdate();

            // The same relationship as on DBDatabaseColumn, declared from the table side with
            // identical keys; the two declarations must change together.
            entity.HasMany(d => d.DatabaseColumns).WithOne(p => p.DatabaseTable).HasForeignKey(p => new { p.DatabaseID, p.Schema, p.TableName }).HasPrincipalKey(b => new { b.DatabaseID, b.Schema, b.TableName });
        });

        modelBuilder.Entity<op_ClientJob>(entity =>
        {
            entity.HasKey(e => e.JobID).HasName("PK_op_ClientJobs");

            entity.ToTable("op_ClientJobs");

            // Supports lookups by ObjectID, UserName and LastEvent together. Index declarations
            // shape the model and migrations; they do not change how queries are written.
            entity.HasIndex(e => new { e.ObjectID, e.UserName, e.LastEvent }).HasDatabaseName("IX_op_ClientJobs_UserObject");

            entity.HasIndex(e => new { e.Results, e.State, e.Submitted, e.JobID, e.JobName, e.JobType, e.HousekeepingDate, e.LastStatusMessage, e.Definition, e.Description, e.ErrorMessage, e.HasAttachment, e.HasLog, e.WorkflowInstanceID, e.ObjectID, e.UserName, e.LastEvent }).HasDatabaseName("IX_op_ClientJobs_UserJobs");

            entity.Property(e => e.JobID).HasColumnName("JobID");
            // Definition must be present and must be well-formed XML to be stored.
            entity.Property(e => e.Definition)
                .IsRequired()
                .HasColumnType("xml");
            entity.Property(e => e.Description).HasMaxLength(1000);
            entity.Property(e => e.HousekeepingDate).HasColumnType("datetime");
            entity.Property(e => e.JobName).HasMaxLength(255);
            entity.Property(e => e.JobType)
                .IsRequired()
                .HasMaxLength(50);
            entity.Property(e => e.LastEvent).HasColumnType("datetime");
            entity.Property(e => e.LastStatusMessage).HasMaxLength(1000);
            entity.Property(e => e.ObjectID).HasColumnName("ObjectID");
            entity.Property(e => e.Results).HasColumnType("xml");
            entity.Property(e => e.State)
                .IsRequired()
                .HasMaxLength(20);
            entity.Property(e => e.Submitted).HasColumnType("datetime");
            entity.Property(e => e.UserName).HasMaxLength(100);
            entity.Property(e => e.WorkflowInstanceID).HasColumnName("WorkflowInstanceID");
            // IsSystem falls back to the database default when EF omits it on insert.
            entity.Property(e => e.IsSystem).HasDefaultValue(false);
        });

        modelBuilder.Entity<File>(entity =>
        {
            // The key constraint is named PK_op_Items although the table is op_Files; constraint
            // names here must match the database as written, not the table name.
            entity.HasKey(e => e.ID).HasName("PK_op_Items");

            entity.ToTable("op_Files");

            entity.HasIndex(e => e.FolderID).HasDatabaseName("IX_op_Files_FolderID");

            entity.HasIndex(e => e.Name).HasDatabaseName("IX_op_Files_Name");

            entity.HasIndex(e => e.VersionControlID).HasDatabaseName("IX_op_Files_VersionControlID");

            entity.HasIndex(e => new { e.IsDeleted, e.DateModified }).HasDatabaseName("IX_op_Files_IsDeleted");

            // These composite indexes lead with FolderID, so queries for one folder's contents
            // that also filter on IsLatest, IsDeleted, Type or Name can start from the folder.
            entity.HasIndex(e => new { e.FolderID, e.IsLatest, e.IsDeleted }).HasDatabaseName("IX_op_Files_FolderContentsNotDeleted");

            entity.HasIndex(e => new { e.FolderID, e.IsEditRow, e.CurrentModifier, e.IsDeleted }).HasDatabaseName("IX_op_Files_Modifier");

            entity.HasIndex(e => new { e.FolderID, e.Name, e.IsLatest, e.IsDeleted }).HasDatabaseName("IX_op_Files_FolderSearch");

            entity.HasIndex(e => new { e.FolderID, e.Type, e.IsLatest, e.IsDeleted }).HasDatabaseName("IX_op_Files_FolderContentsType");

            entity.HasIndex(e => new { e.FolderID, e.Type, e.IsEditRow, e.CurrentModifier, e.IsDeleted }).HasDatabaseName("IX_op_Files_FolderContentsTypeLatest");

            entity.HasIndex(e => new { e.ApprovalDetails, e.ApprovalState, e.CurrentModifier, e.CreatedBy, e.DateCreated, e.WikiPageID, e.SubType, e.Type, e.VersionControlID, e.VersionMajor, e.VersionMinor, e.IsDeleted, e.ID, e.IsCheckedOut, e.IsEditRow, e.ModifiedBy, e.Name, e.DateModified, e.Description, e.Details, e.FileMeta, e.FolderID, e.IsLatest }).HasDatabaseName("IX_op_Files_FolderContents");

            entity.HasIndex(e => new { e.Name, e.ModifiedBy, e.IsEditRow, e.FolderID, e.Description, e.DateModified, e.FileMeta, e.Details, e.ID, e.IsCheckedOut, e.VersionMinor, e.VersionMajor, e.ApprovalDetails, e.VersionControlID, e.DateCreated, e.CreatedBy, e.ApprovalState, e.SubType, e.WikiPageID, e.CurrentModifier, e.Type, e.IsLatest, e.IsDeleted }).HasDatabaseName("IX_op_Files_TypeSearch");

            entity.Property(e => e.ApprovalDetails).HasColumnType("xml");
            entity.Property(e => e.Comment).HasMaxLength(1000);
            entity.Property(e => e.ExternalURL).HasMaxLength(1000);
            entity.Property(e => e.CreatedBy)
                .IsRequired()
                .HasMaxLength(50);
            entity.Property(e => e.CurrentModifier).HasMaxLength(50);
            entity.Property(e => e.DateCreated).HasColumnType("datetime");
            entity.Property(e => e.DateModified).HasColumnType("datetime");
            entity.Property(e => e.Description)
                .IsRequired()
                .HasMaxLength(1000);
            entity.Property(e => e.Details).HasColumnType("xml");
            entity.Property(e => e.FileMeta).HasColumnType("xml");
            entity.Property(e => e.ModifiedBy)
                .IsRequired()
                .HasMaxLength(50);
            entity.Property(e => e.Name)
                .IsRequired()
                .HasMaxLength(100);
            // varchar(100) stores SubType as non-Unicode text, unlike the nvarchar strings around
            // it, so characters outside the column's code page are not kept as written.
            entity.Property(e => e.SubType).HasColumnType("varchar(100)");
            entity.Property(e => e.Type).HasMaxLength(100);
            entity.Property(e => e.VersionMinor).HasColumnType("decimal");

            // File.FolderID references Folder.ID; the same link is declared again from the Folder
            // side with the same keys.
            entity.HasOne(d => d.Folder).WithMany(p => p.Files).HasForeignKey(d => d.FolderID).HasPrincipalKey(p => p.ID);

            // One-to-one link where Attachment.ID is both the attachment key and the foreign key
            // to File.ID, so an attachment row carries its file's ID. Attachment's key is
            // ValueGeneratedNever for that reason.
            entity.HasOne(d => d.Attachment).WithOne(p => p.File).HasForeignKey<Attachment>(p => p.ID);

            // File.VersionControlID references AttributeValues.AttributeID, so many file rows
            // point to one AttributeValues row through their version-control ID.
            entity.HasOne(d => d.AttributeValues).WithMany(p => p.Files).HasForeignKey(p => p.VersionControlID).HasPrincipalKey(b => b.AttributeID);

            // op_PublishedObject.LatestObjectID references File.ID; the published object side
            // declares the same link.
            entity.HasMany(d => d.PublishedObjects).WithOne(p => p.File).HasForeignKey(p => p.LatestObjectID).HasPrincipalKey(b => b.ID);

            // Both op_InteractionWorkflow rows, seen here as InteractionObjects, and
            // ChannelExecution rows link to a file through an InteractionID column that references
            // File.ID.
            entity.HasMany(d => d.InteractionObjects).WithOne(p => p.FileObject).HasForeignKey(p => p.InteractionID).HasPrincipalKey(b => b.ID);

            entity.HasMany(d => d.ChannelExecutions).WithOne(p => p.InteractionFile).HasForeignKey(p => p.InteractionID).HasPrincipalKey(b => b.ID);
        });

        modelBuilder.Entity<FileFollowers>(entity =>
        {
            // One row per VersionControlID and UserID pair, so the same user following the same
            // item twice violates the key.
            entity.HasKey(e => new { e.VersionControlID, e.UserID }).HasName("PK_op_FileFollowers");

            entity.ToTable("op_FileFollowers");

            entity.Property(e => e.UserName)
                .IsRequired()
                .HasMaxLength(256);
            entity.Property(e => e.DateFollowed)
                .IsRequired()
                .HasColumnType("datetime");
        });

        modelBuilder.Entity<Folder>(entity =>
        {
            entity.HasKey(e => e.ID).HasName("PK_op_Folders");

            entity.ToTable("op_Folders");

            // Folder strings are required but have no HasMaxLength, so the SQL Server provider
            // maps them to nvarchar(max) in the model.
            entity.Property(e => e.CreatedBy).IsRequired();
            entity.Property(e => e.DateCreated).HasColumnType("datetime");
            entity.Property(e => e.DateModified).HasColumnType("datetime");
            entity.Property(e => e.Description).IsRequired();
            entity.Property(e => e.Details).HasColumnType("xml");
            entity.Property(e => e.ModifiedBy).IsRequired();
            entity.Property(e => e.Name).IsRequired();

            entity.HasMany(d => d.Files).WithOne(p => p.Folder).HasForeignKey(d => d.FolderID).HasPrincipalKey(p => p.ID);

            entity.HasMany(d => d.Permissions).WithOne(p => p.Folder).HasForeignKey(d => d.FolderID).HasPrincipalKey(p => p.ID);

            // ParentFolderID references the parent's primary key because no principal key is
            // named. InverseParentFolder holds the children, which forms the folder tree.
            entity.HasOne(d => d.ParentFolder).WithMany(p => p.InverseParentFolder).HasForeignKey(d => d.ParentFolderID);
        });

        modelBuilder.Entity<Attachment>(entity =>
        {
            entity.HasKey(e => e.ID).HasName("PK_op_FileImage");

            entity.ToTable("op_FileAttachments");

            entity.Property(e => e.ID).ValueGeneratedNever();
            // Every attachment row must carry its FileAttachment value.
            entity.Property(e => e.FileAttachment).IsRequired();

            entity.HasOne(d => d.File).WithOne(p => p.Attachment).HasForeignKey<Attachment>(p => p.ID);
        });

        modelBuilder.Entity<FolderPermission>(entity =>
        {
            entity.HasKey(e => e.ID).HasName("PK_op_FolderPermissions");

            entity.ToTable("op_FolderPermissions");

            entity.Property(e => e.ID).HasColumnName("ID");
            entity.Property(e => e.FolderID).HasColumnName("FolderID");
            entity.Property(e => e.GroupID).HasColumnName("GroupID");

            entity.HasOne(d => d.Folder).WithMany(p => p.Permissions).HasForeignKey(d => d.FolderID).HasPrincipalKey(p => p.ID);

            // GroupID references UserGroup.ID, so each permission row ties one folder to one
            // group.
            entity.HasOne(d => d.FolderUserGroup).WithMany(p => p.FolderPermissions).HasForeignKey(d => d.GroupID).HasPrincipalKey(p => p.ID);
        });

        modelBuilder.Entity<AttributeValues>(entity =>
        {
            entity.HasKey(e => e.AttributeID).HasName("PK_dm_AttributeValues");

            entity.ToTable("dm_AttributeValues");

            // The application supplies AttributeID; this key is also the target of
            // File.VersionControlID.
            entity.Property(e => e.AttributeID)
                .ValueGeneratedNever()
                .HasColumnName("AttributeID");
            entity.Property(e => e.DatabaseID).HasColumnName("DatabaseID");
            entity.Property(e => e.LastRefresh).HasColumnType("datetime");
            entity.Property(e => e.LockTimestamp).HasColumnType("datetime");
            entity.Property(e => e.TableName).HasMaxLength(100);
            entity.Property(e => e.TableSchema)
                .IsRequired()
                .HasMaxLength(50);
            entity.Property(e => e.ValueDetails).IsRequired();

            entity.HasMany(d => d.Files).WithOne(p => p.AttributeValues).HasForeignKey(p => p.VersionControlID).HasPrincipalKey(b => b.AttributeID);
        });

        modelBuilder.Entity<ConfigValue>(entity =>
        {
            // Config values are keyed by Name, up to 50 characters. Whether names that differ only
            // in case collide depends on the database collation.
            entity.HasKey(e => e.Name).HasName("PK_op_ConfigValues");

            entity.ToTable("op_ConfigValues");

            entity.Property(e => e.Name).HasMaxLength(50);
            entity.Property(e => e.Description)
                .IsRequired()
                .HasMaxLength(100);
            entity.Property(e => e.Group)
                .IsRequired()
                .HasMaxLength(50);
            entity.Property(e => e.SystemInfo).HasColumnType("xml");
            entity.Property(e => e.IsSystemDefined).HasDefaultValue(true);
            // Read back after each insert and update, as for the catalog tables.
            entity.Property(e => e.HashID).ValueGeneratedOnAddOrUpdate();
        });

        modelBuilder.Entity<UserEvent>(entity =>
        {
            // Event names are the key, so registrations and fired events that refer to an event
            // carry its name rather than a numeric ID.
            entity.HasKey(e => e.EventName).HasName("PK_op_Events");

            entity.ToTable("op_Events");

            entity.Property(e => e.EventName).HasMaxLength(50);
            entity.Property(e => e.EventDescription).HasMaxLength(100);
        });

        modelBuilder.Entity<EventFired>(entity =>
        {
            entity.HasKey(e => e.EventID).HasName("PK_op_EventsFired");

            entity.ToTable("op_EventsFired");

            // Each fired event stores well-formed XML details; the column is NOT NULL.
            entity.Property(e => e.Details)
                .IsRequired()
                .HasColumnType("xml");
            entity.Property(e => e.EventName)
                .IsRequired()
                .HasMaxLength(50);
            entity.Property(e => e.EventTimestamp).HasColumnType("datetime");
        });

        modelBuilder.Entity<EventsUserRegistration>(entity =>
        {
            entity.HasKey(e => e.RegistrationID).HasName("PK_op_EventsUserRegistration");

            entity.ToTable("op_EventsUserRegistration");

            // No relationship to op_Events is configured in this method, so EventName is a plain
            // column in the model.
            entity.Property(e => e.EventName)
                .IsRequired()
                .HasMaxLength(50);
        });

        modelBuilder.Entity<op_InteractionWorkflow>(entity =>
        {
            entity.HasKey(e => e.WorkflowAssociationInstanceID).HasName("PK_op_InteractionWorkflows_1");

            // The status trigger on op_InteractionWorkflows makes EF Core use trigger-compatible
            // save statements for this table.
            entity.ToTable("op_InteractionWorkflows", tb => tb.HasTrigger("op_InteractionWorkflows_statusUpdate"));

            entity.HasIndex(e => e.InteractionID).HasDatabaseName("IX_op_InteractionWorkflows_InteractionID");

            entity.HasIndex(e => e.WorkflowAssociationID).HasDatabaseName("IX_op_InteractionWorkflows_WorkflowAssociationID");

            entity.HasIndex(e => e.WorkflowInstanceID).HasDatabaseName("IX_op_InteractionWorkflows_WorkflowInstanceID");

            // Supports status lookups per workflow instance, with DynamicStatus as the leading
            // column.
            entity.HasIndex(e => new { e.DynamicStatus, e.WorkflowInstanceID }).HasDatabaseName("IX_op_InteractionWorkflows_InstanceStatus");

            entity.HasIndex(e => new { e.WorkflowType, e.LastEventTimestamp }).HasDatabaseName("IX_op_InteractionWorkflows_WorkflowType");

            entity.Property(e => e.WorkflowAssociationInstanceID).HasColumnName("WorkflowAssociationInstanceID");
            entity.Property(e => e.AssociationName).HasMaxLength(100);
            entity.Property(e => e.DynamicStatus).HasMaxLength(50);
            entity.Property(e => e.InteractionName).HasMaxLength(100);
            entity.Property(e => e.LastEventTimestamp).HasColumnType("datetime");
            entity.Property(e => e.Status)
                .IsRequired()
                .HasMaxLength(50);
            entity.Property(e => e.TriggeredTimestamp).HasColumnType("datetime");
            entity.Property(e => e.UserName).HasMaxLength(100);
            // WorkflowDetails is required XML, so every workflow row must carry well-formed
            // details.
            entity.Property(e => e.WorkflowDetails)
                .IsRequired()
                .HasColumnType("xml");
            entity.Property(e => e.WorkflowType).HasMaxLength(50);
            entity.Property(e => e.ExecutionState).HasColumnType("xml");

            // Data workflows hang off WorkflowAssociationInstanceID, which is also the first part
            // of op_DataWorkflow's composite key.
            entity.HasMany(d => d.op_DataWorkflows).WithOne(p => p.InteractionWorkflow).HasForeignKey(p => p.WorkflowAssociationInstanceID).HasPrincipalKey(b => b.WorkflowAssociationInstanceID);

            entity.HasOne(d => d.FileObject).WithMany(p => p.InteractionObjects).HasForeignKey(p => p.InteractionID).HasPrincipalKey(b => b.ID);

            // ChannelExecution rows join to their interaction workflow through
            // WorkflowAssociationInstanceID; the ChannelExecution side declares the same link.
            entity.HasMany(d => d.ChannelExecutions).WithOne(p => p.InteractionWorkflow).HasForeignKey(p => p.WorkflowAssociationInstanceID).HasPrincipalKey(b => b.WorkflowAssociationInstanceID);
        });

        modelBuilder.Entity<op_DataWorkflow>(entity =>
        {
            // A data workflow row is identified by its parent interaction workflow instance plus
            // its ProcessAssociationID, so one process association appears once per instance.
            entity.HasKey(e => new { e.WorkflowAssociationInstanceID, e.ProcessAssociationID }).HasName("PK_op_DataWorkflows_2");

            // The table's trigger is declared so that EF Core saves to it with statements that
            // work alongside the trigger.
            entity.ToTable("op_DataWorkflows", tb => tb.HasTrigger("op_DataWorkflow_statusUpdate"));

            entity.HasIndex(e => e.WorkflowInstanceID).HasDatabaseName("IX_op_DataWorkflows_WorkflowInstanceID");

            entity.HasIndex(e => new { e.DynamicStatus, e.WorkflowInstanceID }).HasDatabaseName("IX_op_DataWorkflows_InstanceStatus");

            entity.HasIndex(e => new { e.ProcessAssociationID, e.WorkflowAssociationID, e.IsSandBox }).HasDatabaseName("IX_op_DataWorkflows_Activity");

            entity.Property(e => e.WorkflowAssociationInstanceID).HasColumnName("WorkflowAssociationInstanceID");
            entity.Property(e => e.ProcessAssociationID).HasColumnName("ProcessAssociationID");
            entity.Property(e => e.ActiveBlock).HasMaxLength(100);
            entity.Property(e => e.ActivityName).HasMaxLength(100);
            entity.Property(e => e.ActivityType).HasMaxLength(50);
            entity.Property(e => e.CompletedDetails).HasColumnType("xml");
            entity.Property(e => e.CurrentActivity).HasMaxLength(1000);
            entity.Property(e => e.Details).HasColumnType("xml");
            entity.Property(e => e.DynamicStatus).HasMaxLength(50);
            entity.Property(e => e.LastEventTimestamp).HasColumnType("datetime");
            entity.Property(e => e.LastTriggerTime).HasColumnType("datetime");
            entity.Property(e => e.NextTriggerTime).HasColumnType("datetime");
            entity.Property(e => e.ProcessInstanceStatus).HasMaxLength(50);
            entity.Property(e => e.ProcessName).HasMaxLength(100);
            entity.Property(e => e.ProcessType).HasMaxLength(50);
            entity.Property(e => e.ProgressUpdate).HasColumnType("xml");
            entity.Property(e => e.Results).HasColumnType("xml");
            entity.Property(e => e.Status)
                .IsRequired()
                .HasMaxLength(50);
            entity.Property(e => e.TriggeredTimestamp).HasColumnType("datetime");
            entity.Property(e => e.UserName).HasMaxLength(100);

            entity.HasOne(d => d.InteractionWorkflow).WithMany(p => p.op_DataWorkflows).HasForeignKey(p => p.WorkflowAssociationInstanceID).HasPrincipalKey(b => b.WorkflowAssociationInstanceID);
        });

        modelBuilder.Entity<OpPluginsClientOverride>(entity =>
        {
            entity.HasKey(e => e.PluginID).HasName("PK_op_PluginsClientOverride");

            entity.ToTable("op_PluginsClientOverride");

            // PluginID is supplied by the application; one override row per plugin.
            entity.Property(e => e.PluginID)
                .ValueGeneratedNever()
                .HasColumnName("PluginID");
        });

        modelBuilder.Entity<SystemHealthCheck>(entity =>
        {
            // Health checks are keyed by their Name, up to 50 characters.
            entity.HasKey(e => e.Name).HasName("PK_op_SystemHealthChecks");

            entity.ToTable("op_SystemHealthChecks");

            entity.Property(e => e.Name).HasMaxLength(50);
            entity.Property(e => e.AssemblyName).HasMaxLength(100);
            entity.Property(e => e.ClassName).HasMaxLength(100);
            entity.Property(e => e.Details).HasColumnType("xml");
            entity.Property(e => e.Type).HasMaxLength(50);
        });

        modelBuilder.Entity<UserDetail>(entity =>
        {
            entity.HasKey(e => e.UserID).HasName("PK_op_Users");

            entity.ToTable("op_Users");

            // The application supplies UserID, which is never generated by the database.
            entity.Property(e => e.UserID)
                .ValueGeneratedNever()
                .HasColumnName("UserID");
            entity.Property(e => e.FolderID).HasColumnName("FolderID");
            entity.Property(e => e.UserName)
                .IsRequired()
                .HasMaxLength(256);

            // A user's group memberships join through UserID to the op_UsersInGroups rows.
            entity.HasMany(d => d.UsersInGroups).WithOne(p => p.User).HasForeignKey(p => p.UserID).HasPrincipalKey(b => b.UserID);
        });

        modelBuilder.Entity<UsersInGroups>(entity =>
        {
            // The composite key lets a user join a given group only once.
            entity.HasKey(e => new { e.UserID, e.GroupID }).HasName("PK_op_UsersInGroups");

            entity.ToTable("op_UsersInGroups");

            entity.HasOne(d => d.User).WithMany(p => p.UsersInGroups).HasForeignKey(p => p.UserID).HasPrincipalKey(b => b.UserID);

            entity.HasOne(d => d.Group).WithMany(p => p.UsersInGroups).HasForeignKey(p => p.GroupID).HasPrincipalKey(b => b.ID);
        });

        modelBuilder.Entity<UserGroup>(entity =>
        {
            entity.HasKey(e => e.ID).HasName("PK_op_UserGroups");

            // The entity maps to op_Groups while its key constraint is named PK_op_UserGroups.
            entity.ToTable("op_Groups");

            // When EF sends no ID, the database fills it with newid().
            entity.Property(e => e.ID).HasDefaultValueSql("newid()");
            // Description and Name are non-Unicode varchar columns.
            entity.Property(e => e.Description).HasColumnType("varchar(1000)");
            entity.Property(e => e.Name)
                .IsRequired()
                .HasColumnType("varchar(100)");

            entity.HasMany(d => d.UsersInGroups).WithOne(p => p.Group).HasForeignKey(p => p.GroupID).HasPrincipalKey(b => b.ID);

            entity.HasMany(d => d.Permissions).WithOne(p => p.Group).HasForeignKey(p => p.GroupID).HasPrincipalKey(b => b.ID);

            entity.HasMany(d => d.FolderPermissions).WithOne(p => p.FolderUserGroup).HasForeignKey(d => d.GroupID).HasPrincipalKey(p => p.ID);
        });

        modelBuilder.Entity<UserPermission>(entity =>
        {
            entity.HasKey(e => e.Name).HasName("PK_op_Permissions");

            entity.ToTable("op_Permissions");

            entity.Property(e => e.Name).HasMaxLength(100);
            entity.Property(e => e.Description).HasMaxLength(1000);
            entity.Property(e => e.IsSystemDefined).HasDefaultValue(true);
            entity.Property(e => e.IsDocDBEnabled).HasDefaultValue(true);
            entity.Property(e => e.IsSQLDBEnabled).HasDefaultValue(true);
            entity.Property(e => e.IsDocSQLAuxEnabled).HasDefaultValue(true);

            // Permissions link to groups through PermissionsInGroups.PermissionName, which
            // references the permission Name.
            entity.HasMany(d => d.Groups).WithOne(p => p.Permission).HasForeignKey(p => p.PermissionName).HasPrincipalKey(b => b.Name);
        });

        modelBuilder.Entity<PermissionsInGroups>(entity =>
        {
            // One row per permission and group pair, so granting the same permission to a group
            // twice violates the key.
            entity.HasKey(e => new { e.PermissionName, e.GroupID }).HasName("PK_op_PermissionsInGroups_1");

            entity.ToTable("op_PermissionsInGroups");

            entity.Property(e => e.PermissionName).HasMaxLength(100);
            entity.Property(e => e.GroupID).HasColumnName("GroupID");

            entity.HasOne(d => d.Permission).WithMany(p => p.Groups).HasForeignKey(p => p.PermissionName).HasPrincipalKey(b => b.Name);

            entity.HasOne(d => d.Group).WithMany(p => p.Permissions).HasForeignKey(p => p.GroupID).HasPrincipalKey(b => b.ID);
        });

        modelBuilder.Entity<SelectionResultsCache>(entity =>
        {
            entity.HasKey(e => e.ReportID).HasName("PK_op_SelectionResultsCache");

            entity.ToTable("op_SelectionResultsCache");

            // At most one cache row may exist for each VersionControlID, Frequency and
            // FunctionType combination; inserting a second one fails with a unique index
            // violation.
            entity.HasIndex(e => new { e.VersionControlID, e.Frequency, e.FunctionType }).HasDatabaseName("IX_op_SelectionResultsCache").IsUnique();

            entity.Property(e => e.ReportID).HasColumnName("ReportID");
            entity.Property(e => e.DeactivateDate).HasColumnType("datetime");
            entity.Property(e => e.FileName)
                .IsRequired()
                .HasMaxLength(100);
            entity.Property(e => e.FunctionType)
                .IsRequired()
                .HasMaxLength(100);
            entity.Property(e => e.LastErrorMessage).HasMaxLength(1000);
            entity.Property(e => e.LastExecution).HasColumnType("datetime");
            entity.Property(e => e.LastRefreshedBy)
                .IsRequired()
                .HasMaxLength(100);
            entity.Property(e => e.NextScheduledExecution).HasColumnType("datetime");
            entity.Property(e => e.Results).HasColumnType("xml");
            entity.Property(e => e.VersionControlID).HasColumnName("VersionControlID");
        });

        modelBuilder.Entity<KeyIndexLookup>(entity =>
        {
            entity.HasKey(e => e.KeyName).HasName("PK_op_KeyIndexLookup");

            entity.ToTable("op_KeyIndexLookup");

            entity.Property(e => e.KeyName).HasMaxLength(100);
            // KeyIndex is generated by the database on insert and read back by EF.
            entity.Property(e => e.KeyIndex).ValueGeneratedOnAdd();
        });

        modelBuilder.Entity<MessageList>(entity =>
        {
            entity.HasKey(e => e.InstanceID).HasName("PK_op_MessageLists");

            entity.ToTable("op_MessageLists");

            entity.Property(e => e.InstanceID).HasColumnName("InstanceID");
            entity.Property(e => e.ActivatedBy)
                .IsRequired()
                .HasMaxLength(100);
            entity.Property(e => e.ActivationDate).HasColumnType("datetime");
            entity.Property(e => e.ActiveVersion)
                .IsRequired()
                .HasMaxLength(50);
            entity.Property(e => e.DeactivatedBy).HasMaxLength(100);
            entity.Property(e => e.DeactivationDate).HasColumnType("datetime");
            entity.Property(e => e.FileID).HasColumnName("FileID");
            entity.Property(e => e.MasterID).HasColumnName("MasterID");
            entity.Property(e => e.MessageDetails).HasColumnType("xml");
            entity.Property(e => e.MessageEndDate).HasColumnType("datetime");
            entity.Property(e => e.MessageListID).HasColumnName("MessageListID");
            entity.Property(e => e.MessageStartDate).HasColumnType("datetime");
            entity.Property(e => e.Name)
                .IsRequired()
                .HasMaxLength(100);
            entity.Property(e => e.PublishJobDate).HasColumnType("datetime");
            entity.Property(e => e.VersionControlID).HasColumnName("VersionControlID");
        });

        modelBuilder.Entity<NodeSearchLookup>(entity =>
        {
            // The constraint name PK_op_NodeSearchReceiver differs from the table name
            // op_NodeSearchLookup; it must match the database as written.
            entity.HasKey(e => e.ID).HasName("PK_op_NodeSearchReceiver");

            entity.ToTable("op_NodeSearchLookup");

            entity.Property(e => e.ID).HasColumnName("ID");
            entity.Property(e => e.HierarchyID).HasColumnName("HierarchyID");
            entity.Property(e => e.NodeID).HasColumnName("NodeID");
            entity.Property(e => e.SearchNodeID).HasColumnName("SearchNodeID");
        });

        modelBuilder.Entity<op_PublishContext>(entity =>
        {
            entity.HasKey(e => e.ContextID).HasName("PK_op_PublishContexts");

            entity.ToTable("op_PublishContexts");

            entity.HasIndex(e => e.ContextName).HasDatabaseName("IX_op_PublishContexts_ContextName");

            // ContextName leads both indexes, so lookups by context alone or by context and slot
            // can use them.
            entity.HasIndex(e => new { e.ContextName, e.SlotName }).HasDatabaseName("IX_op_PublishContexts_ContextSlot");

            entity.Property(e => e.ContextID).HasColumnName("ContextID");
            entity.Property(e => e.ContentPath).HasMaxLength(1000);
            entity.Property(e => e.ContextName)
                .IsRequired()
                .HasMaxLength(50);
            entity.Property(e => e.ObjectID).HasColumnName("ObjectID");
            entity.Property(e => e.ObjectName)
                .IsRequired()
                .HasMaxLength(100);
            entity.Property(e => e.ObjectType)
                .IsRequired()
                .HasMaxLength(50);
            entity.Property(e => e.PublishID).HasColumnName("PublishID");
            entity.Property(e => e.SlotName).HasMaxLength(50);
        });

        modelBuilder.Entity<op_PublishGoalDrivenAsset>(entity =>
        {
            // One goal-driven asset row per PublishID and PageHistoryID pair.
            entity.HasKey(e => new { e.PublishID, e.PageHistoryID }).HasName("PK_op_PublishGoalDrivenAssets");

            entity.ToTable("op_PublishGoalDrivenAssets");

            entity.Property(e => e.PublishID).HasColumnName("PublishID");
            entity.Property(e => e.PageHistoryID).HasColumnName("PageHistoryID");
            entity.Property(e => e.Details).HasColumnType("xml");
            entity.Property(e => e.EndTestPhaseDate).HasColumnType("datetime");
            entity.Property(e => e.ExpiryDate).HasColumnType("datetime");
            entity.Property(e => e.GoalName)
                .IsRequired()
                .HasMaxLength(100);
            entity.Property(e => e.IsMLModelReady).HasColumnName("IsMLModelReady");
            entity.Property(e => e.LastGoalAssessmentDate).HasColumnType("datetime");
            entity.Property(e => e.NextGoalAssessmentDate).HasColumnType("datetime");
            entity.Property(e => e.ObjectID).HasColumnName("ObjectID");
            entity.Property(e => e.OptimizationType)
                .IsRequired()
                .HasMaxLength(50);
            entity.Property(e => e.PublishedDate).HasColumnType("datetime");
        });

        modelBuilder.Entity<op_PublishGoalIDLookup>(entity =>
        {
            // A goal ID is looked up by its name and object type together.
            entity.HasKey(e => new { e.GoalName, e.ObjectType }).HasName("PK_op_PublishGoalIDLookup_1");

            entity.ToTable("op_PublishGoalIDLookup");

            entity.Property(e => e.GoalName).HasMaxLength(100);
            entity.Property(e => e.ObjectType).HasMaxLength(50);
            entity.Property(e => e.GoalID).HasColumnName("GoalID");
        });

        modelBuilder.Entity<op_PublishHistory>(entity =>
        {
            entity.HasKey(e => e.HistoryID).HasName("PK_op_PublishHistory");

            entity.ToTable("op_PublishHistory");

            entity.Property(e => e.HistoryID).HasColumnName("HistoryID");
            entity.Property(e => e.ContentFolderPath).HasMaxLength(255);
            entity.Property(e => e.FileVersion).HasMaxLength(10);
            entity.Property(e => e.Name)
                .IsRequired()
                .HasMaxLength(255);
            entity.Property(e => e.ObjectID).HasColumnName("ObjectID");
            entity.Property(e => e.ObjectType)
                .IsRequired()
                .HasMaxLength(100);
            entity.Property(e => e.ParentHistoryID).HasColumnName("ParentHistoryID");
            entity.Property(e => e.ParentObjectID).HasColumnName("ParentObjectID");
            entity.Property(e => e.PublishFolderID).HasColumnName("PublishFolderID");
            entity.Property(e => e.PublishFolderName).HasMaxLength(100);
            entity.Property(e => e.PublishID).HasColumnName("PublishID");
            entity.Property(e => e.PublishSiteID).HasColumnName("PublishSiteID");
            entity.Property(e => e.PublishSiteName).HasMaxLength(100);
            entity.Property(e => e.PublishType)
                .IsRequired()
                .HasMaxLength(100);
            entity.Property(e => e.PublishURL)
                .HasMaxLength(1000)
                .HasColumnName("PublishURL");
            entity.Property(e => e.PublishedBy).HasMaxLength(100);
            entity.Property(e => e.PublishedDate).HasColumnType("datetime");
            entity.Property(e => e.PublishedIdentifier).HasMaxLength(255);
            entity.Property(e => e.UnPublishedBy).HasMaxLength(100);
            entity.Property(e => e.UnPublishedDate).HasColumnType("datetime");

            // A history row belongs to the op_PublishedObject with the same PublishID; the
            // published object side declares the same link.
            entity.HasOne(d => d.op_PublishedObject).WithMany(p => p.op_PublishHistories).HasForeignKey(p => p.PublishID).HasPrincipalKey(b => b.PublishID);

            entity.HasMany(d => d.op_PublishResults).WithOne(p => p.op_PublishHistory).HasForeignKey(p => p.HistoryID).HasPrincipalKey(b => b.HistoryID);

            entity.HasMany(d => d.op_PublishResultHistories).WithOne(p => p.op_PublishHistory).HasForeignKey(p => p.HistoryID).HasPrincipalKey(b => b.HistoryID);

            entity.HasMany(d => d.op_PublishHistoryWebAdapters).WithOne(p => p.op_PublishHistory).HasForeignKey(p => p.HistoryID).HasPrincipalKey(b => b.HistoryID);

            // ParentHistoryID is the foreign key for ParentHistoryObject and targets that entity's
            // primary key, since no principal key is named.
            entity.HasOne(d => d.ParentHistoryObject).WithMany(p => p.op_PublishHistories).HasForeignKey(d => d.ParentHistoryID);

            // ChannelExecutionID ties history rows to the execution's RealtimeAssets collection.
            entity.HasOne(d => d.ChannelExecution).WithMany(p => p.RealtimeAssets).HasForeignKey(p => p.ChannelExecutionID).HasPrincipalKey(b => b.ChannelExecutionID);
        });

        modelBuilder.Entity<op_PublishHistoryWebAdapter>(entity =>
        {
            // One row per history entry and web adapter pair.
            entity.HasKey(e => new { e.HistoryID, e.WebAdapterID }).HasName("PK_op_PublishHistoryWebAdapters");

            entity.ToTable("op_PublishHistoryWebAdapters");

            entity.Property(e => e.HistoryID).HasColumnName("HistoryID");
            entity.Property(e => e.WebAdapterID).HasColumnName("WebAdapterID");
            entity.Property(e => e.WebAdapterName)
                .IsRequired()
                .HasMaxLength(100);
            entity.Property(e => e.WebAdapterType)
                .IsRequired()
                .HasMaxLength(100);

            entity.HasOne(d => d.op_PublishHistory).WithMany(p => p.op_PublishHistoryWebAdapters).HasForeignKey(p => p.HistoryID).HasPrincipalKey(b => b.HistoryID);
        });

        modelBuilder.Entity<op_PublishPageContentLookup>(entity =>
        {
            // No relationships are configured here; ContentPublishID is a plain column in the
            // model.
            entity.HasKey(e => new { e.WebPageHistoryID, e.ContentHistoryID }).HasName("PK_op_PublishPageContentLookup");

            entity.ToTable("op_PublishPageContentLookup");

            entity.Property(e => e.WebPageHistoryID).HasColumnName("WebPageHistoryID");
            entity.Property(e => e.ContentHistoryID).HasColumnName("ContentHistoryID");
            entity.Property(e => e.ContentPublishID).HasColumnName("ContentPublishID");
        });

        modelBuilder.Entity<op_PublishResult>(entity =>
        {
            entity.HasKey(e => e.ResultHistoryID).HasName("PK_op_PublishResult");

            entity.ToTable("op_PublishResult");

            entity.Property(e => e.ResultHistoryID).HasColumnName("ResultHistoryID");
            entity.Property(e => e.CurrentValue).HasColumnType("numeric");
            entity.Property(e => e.DateLastUpdated).HasColumnType("datetime");
            entity.Property(e => e.HistoryID).HasColumnName("HistoryID");
            entity.Property(e => e.PageHistoryID).HasColumnName("PageHistoryID");
            entity.Property(e => e.PreviousValue).HasColumnType("numeric");
            entity.Property(e => e.ResultName)
                .IsRequired()
                .HasMaxLength(100);

            // Results hang off a history row through HistoryID and can also belong to a channel
            // execution through ChannelExecutionID, where they appear as DecisionResults.
            entity.HasOne(d => d.op_PublishHistory).WithMany(p => p.op_PublishResults).HasForeignKey(p => p.HistoryID).HasPrincipalKey(b => b.HistoryID);

            entity.HasOne(d => d.ChannelExecution).WithMany(p => p.DecisionResults).HasForeignKey(p => p.ChannelExecutionID).HasPrincipalKey(b => b.ChannelExecutionID);
        });

        modelBuilder.Entity<op_PublishResultHistory>(entity =>
        {
            entity.HasKey(e => e.ResultHistoryID).HasName("PK_op_PublishResultHistory");

            entity.ToTable("op_PublishResultHistory");

            entity.Property(e => e.ResultHistoryID).HasColumnName("ResultHistoryID");
            entity.Property(e => e.CurrentValue).HasColumnType("numeric");
            entity.Property(e => e.DateID).HasColumnName("DateID");
            entity.Property(e => e.DateLastUpdated).HasColumnType("datetime");
            entity.Property(e => e.HistoryID).HasColumnName("HistoryID");
            entity.Property(e => e.PageHistoryID).HasColumnName("PageHistoryID");
            entity.Property(e => e.PreviousValue).HasColumnType("numeric");
            entity.Property(e => e.ResultID).HasColumnName("ResultID");
            entity.Property(e => e.ResultName)
                .IsRequired()
                .HasMaxLength(100);

            entity.HasOne(d => d.op_PublishHistory).WithMany(p => p.op_PublishResultHistories).HasForeignKey(p => p.HistoryID).HasPrincipalKey(b => b.HistoryID);
        });

        modelBuilder.Entity<op_PublishedObject>(entity =>
        {
            entity.HasKey(e => e.PublishID).HasName("PK_op_PublishedObjects");

            entity.ToTable("op_PublishedObjects");

            // PublishID is supplied by the application; history rows and publish contexts
            // reference it.
            entity.Property(e => e.PublishID)
                .ValueGeneratedNever()
                .HasColumnName("PublishID");
            entity.Property(e => e.LatestObjectID).HasColumnName("LatestObjectID");
            entity.Property(e => e.LatestPublishedDate).HasColumnType("datetime");
            entity.Property(e => e.Name)
                .IsRequired()
                .HasMaxLength(500);
            entity.Property(e => e.ObjectType)
                .IsRequired()
                .HasMaxLength(100);
            entity.Property(e => e.VersionControlID).HasColumnName("VersionControlID");

            entity.HasMany(d => d.op_PublishHistories).WithOne(p => p.op_PublishedObject).HasForeignKey(p => p.PublishID).HasPrincipalKey(b => b.PublishID);

            entity.HasMany(d => d.op_PublishContexts).WithOne(p => p.op_PublishedObject).HasForeignKey(p => p.PublishID).HasPrincipalKey(b => b.PublishID);

            entity.HasOne(d => d.File).WithMany(p => p.PublishedObjects).HasForeignKey(p => p.LatestObjectID).HasPrincipalKey(b => b.ID);
        });

        modelBuilder.Entity<op_WebContentLookup>(entity =>
        {
            // The constraint name is used exactly as written and must match the database.
            entity.HasKey(e => e.PublishID).HasName("PK_op_WebContentLookep");

            entity.ToTable("op_WebContentLookup");

            // ContentID is not the key, yet it must be unique across all rows.
            entity.HasIndex(e => e.ContentID).HasDatabaseName("IX_op_WebContentLookup").IsUnique();

            entity.Property(e => e.PublishID)
                .ValueGeneratedNever()
                .HasColumnName("PublishID");
            // The database generates ContentID on insert and EF reads it back, so new rows get
            // their content ID only after the save.
            entity.Property(e => e.ContentID)
                .ValueGeneratedOnAdd()
                .HasColumnName("ContentID");
            entity.Property(e => e.LookupTable).HasMaxLength(50);
            entity.Property(e => e.LookupTableSchema).HasMaxLength(50);
            entity.Property(e => e.OfferID).HasColumnName("OfferID");
            entity.Property(e => e.PublishFolderPath).HasMaxLength(500);
            entity.Property(e => e.PublishedDate).HasColumnType("datetime");
            entity.Property(e => e.SlotLookup).HasColumnType("xml");
            entity.Property(e => e.TemplateID).HasColumnName("TemplateID");
        });

        modelBuilder.Entity<op_OfferHistoryInsertConfiguration>(entity =>
        {
            // The table is mapped with only its key; other columns follow EF conventions.
            entity.HasKey(e => e.QueueID).HasName("PK_op_OfferHistoryInsertConfiguration");

            entity.ToTable("op_OfferHistoryInsertConfiguration");
        });

        modelBuilder.Entity<op_OfferHistoryInsertQueue>(entity =>
        {
            entity.HasKey(e => e.InsertID).HasName("PK_op_OfferHistoryInsertQueue");

            entity.ToTable("op_OfferHistoryInsertQueue");

            entity.Property(e => e.ChannelExecutionID).HasColumnName("ChannelExecutionID");
            // The lock columns are plain datetime values with no time zone, so all writers must
            // use the same clock basis for comparisons between them to hold.
            entity.Property(e => e.KeepAlive).HasColumnType("datetime");
            entity.Property(e => e.LockExpires).HasColumnType("datetime");
            entity.Property(e => e.LockObtained).HasColumnType("datetime");
            entity.Property(e => e.LockReleased).HasColumnType("datetime");
            entity.Property(e => e.LockRequested).HasColumnType("datetime");
            entity.Property(e => e.OfferHistoryTable)
                .IsRequired()
                .HasMaxLength(100);
            entity.Property(e => e.WorkflowAssociationInstanceID).HasColumnName("WorkflowAssociationInstanceID");
        });

        modelBuilder.Entity<op_OfferHistoryStateInsertQueue>(entity =>
        {
            entity.HasKey(e => e.InsertID).HasName("PK_op_OfferHistoryStateInsertQueue");

            entity.ToTable("op_OfferHistoryStateInsertQueue");

            entity.Property(e => e.KeepAlive).HasColumnType("datetime");
            entity.Property(e => e.LockExpires).HasColumnType("datetime");
            entity.Property(e => e.LockObtained).HasColumnType("datetime");
            entity.Property(e => e.LockReleased).HasColumnType("datetime");
            entity.Property(e => e.LockRequested).HasColumnType("datetime");
            // StateTable is required, up to 100 characters.
            entity.Property(e => e.StateTable)
                .IsRequired()
                .HasMaxLength(100);
        });

        modelBuilder.Entity<ChannelExecution>(entity =>
        {
            entity.HasKey(e => e.ChannelExecutionID).HasName("PK_op_ChannelExecution");

            entity.ToTable("op_ChannelExecution");

            // Supports finding the executions of one interaction workflow instance.
            entity.HasIndex(e => e.WorkflowAssociationInstanceID).HasDatabaseName("IX_op_ChannelExecution_WorkflowAssociationInstanceID");

            entity.Property(e => e.ChannelAssemblyName)
                .IsRequired()
                .HasMaxLength(100);
            entity.Property(e => e.ChannelClassName)
                .IsRequired()
                .HasMaxLength(100);
            entity.Property(e => e.DataflowTemplateDefinitionID).HasColumnName("DataflowTemplateDefinitionID");
            entity.Property(e => e.Details).HasColumnType("xml");
            entity.Property(e => e.ExecutionDate).HasColumnType("datetime");
            entity.Property(e => e.LastSynchronizationDate).HasColumnType("datetime");
            // varchar(max) keeps the execution log as non-Unicode text of unbounded length.
            entity.Property(e => e.ExecutionLog).HasColumnType("varchar(max)");
            entity.Property(e => e.ExecutionStatus)
                .IsRequired()
                .HasMaxLength(20);
            entity.Property(e => e.OfferActivityName)
                .IsRequired()
                .HasMaxLength(100);
            entity.Property(e => e.OfferChannelSubName)
                .IsRequired()
                .HasMaxLength(100);
            entity.Property(e => e.OfferCodeResults).HasColumnType("xml");
            entity.Property(e => e.ResultsTableName)
                .IsRequired()
                .HasMaxLength(100);

            // Results, historic results and offer templates all join to their execution through
            // ChannelExecutionID.
            entity.HasMany(d => d.ChannelExecutionResults).WithOne(p => p.ChannelDetails).HasForeignKey(p => p.ChannelExecutionID).HasPrincipalKey(b => b.ChannelExecutionID);

            entity.HasMany(d => d.ChannelExecutionHistoricResults).WithOne(p => p.ChannelDetails).HasForeignKey(p => p.ChannelExecutionID).HasPrincipalKey(b => b.ChannelExecutionID);

            entity.HasMany(d => d.ChannelExecutionOfferTemplates).WithOne(p => p.ChannelDetails).HasForeignKey(p => p.ChannelExecutionID).HasPrincipalKey(b => b.ChannelExecutionID);

            entity.HasMany(d => d.DecisionResults).WithOne(p => p.ChannelExecution).HasForeignKey(p => p.ChannelExecutionID).HasPrincipalKey(b => b.ChannelExecutionID);

            entity.HasMany(d => d.RealtimeAssets).WithOne(p => p.ChannelExecution).HasForeignKey(p => p.ChannelExecutionID).HasPrincipalKey(b => b.ChannelExecutionID);

            // InteractionID references File.ID; the File side declares the same link.
            entity.HasOne(d => d.InteractionFile).WithMany(p => p.ChannelExecutions).HasForeignKey(p => p.InteractionID).HasPrincipalKey(b => b.ID);

            entity.HasOne(d => d.InteractionWorkflow).WithMany(p => p.ChannelExecutions).HasForeignKey(p => p.WorkflowAssociationInstanceID).HasPrincipalKey(b => b.WorkflowAssociationInstanceID);
        });

        modelBuilder.Entity<ChannelExecutionHistoricResult>(entity =>
        {
            // No HasKey is given, so the key comes from EF's naming convention on the entity
            // class.
            entity.ToTable("op_ChannelExecutionHistoricResults");

            entity.HasIndex(e => new { e.ChannelExecutionID, e.StateID, e.DateID }).HasDatabaseName("IX_op_ChannelExecution_HistoricResults");

            entity.Property(e => e.CurrentValue).HasColumnType("decimal");
            entity.Property(e => e.DateLastUpdated).HasColumnType("datetime");
            entity.Property(e => e.PreviousValue).HasColumnType("decimal");
            entity.Property(e => e.StateCategory).HasMaxLength(100);
            entity.Property(e => e.StateName)
                .IsRequired()
                .HasMaxLength(50);
        });

        modelBuilder.Entity<ChannelExecutionOfferTemplate>(entity =>
        {
            // Offer templates are keyed by OfferTemplateInstanceID; their link to ChannelExecution
            // is declared on the execution side.
            entity.HasKey(e => e.OfferTemplateInstanceID).HasName("PK_op_ChannelExecutionOfferTemplates");

            entity.ToTable("op_ChannelExecutionOfferTemplates");

            entity.Property(e => e.Initialized).HasColumnType("datetime");
            entity.Property(e => e.LastModifiedDate).HasColumnType("datetime");
        });

        modelBuilder.Entity<ChannelExecutionResult>(entity =>
        {
            // No HasKey here either, so the key comes from convention; the index below covers
            // lookups by execution and state.
            entity.ToTable("op_ChannelExecutionResults");

            entity.HasIndex(e => new { e.ChannelExecutionID, e.StateID }).HasDatabaseName("IX_op_ChannelExecutionResults");

            entity.Property(e => e.BreakdownResults).HasColumnType("xml");
            entity.Property(e => e.CurrentValue).HasColumnType("decimal");
            entity.Property(e => e.DateLastUpdated).HasColumnType("datetime");
            entity.Property(e => e.PreviousValue).HasColumnType("decimal");
            entity.Property(e => e.StateCategory).HasMaxLength(100);
            entity.Property(e => e.StateName)
                .IsRequired()
                .HasMaxLength(50);

            entity.HasOne(d => d.ChannelDetails).WithMany(p => p.ChannelExecutionResults).HasForeignKey(p => p.ChannelExecutionID).HasPrincipalKey(b => b.ChannelExecutionID);
        });

        modelBuilder.Entity<op_InteractionWorkflowsTriggerRequest>(entity =>
        {
            // Trigger requests are mapped with only a key and table name.
            entity.HasKey(e => e.RequestID).HasName("PK_op_InteractionWorkflowsTriggerRequests_1");

            entity.ToTable("op_InteractionWorkflowsTriggerRequests");
        });

        modelBuilder.Entity<op_InteractionIDLookup>(entity =>
        {
            entity.HasKey(e => e.ExecutionID).HasName("PK_op_InteractionIDLookup");

            entity.ToTable("op_InteractionIDLookup");

            entity.HasIndex(e => e.ObjectID).HasDatabaseName("IX_op_InteractionIDLookup_ObjectID");

            // Lookups by ObjectID alone or with ParentObjectID can use these indexes.
            entity.HasIndex(e => new { e.ObjectID, e.ParentObjectID }).HasDatabaseName("IX_op_InteractionIDLookup_Combined");

            entity.Property(e => e.IDType)
                .IsRequired()
                .HasMaxLength(50)
                .HasColumnName("IDType");
        });

        modelBuilder.Entity<op_WorkflowQueue>(entity =>
        {
            // Queue tasks are keyed by TaskID.
            entity.HasKey(e => e.TaskID).HasName("PK_op_WorkflowQueue");

            entity.ToTable("op_WorkflowQueue");

            entity.Property(e => e.DateKeepAlive).HasColumnType("datetime");
            entity.Property(e => e.DateRequested).HasColumnType("datetime");
            entity.Property(e => e.TaskName)
                .IsRequired()
                .HasMaxLength(50);
        });

        modelBuilder.Entity<OpRequestAudit>(entity =>
        {
            entity.HasKey(e => e.EntryID).HasName("PK_op_RequestAudit");

            entity.ToTable("op_RequestAudit");

            // The date type keeps only the calendar day, so any time part of RequestDate is
            // dropped when stored.
            entity.Property(e => e.RequestDate).HasColumnType("date").IsRequired();
            entity.Property(e => e.FirstUpdate).HasColumnType("datetime").IsRequired();
            entity.Property(e => e.UpdateTimestamp).HasColumnType("datetime").IsRequired();
            entity.Property(e => e.Endpoint).HasMaxLength(500).IsRequired();
            entity.Property(e => e.RequestType).HasMaxLength(50).IsRequired();
            // EntryHash is required, up to 1000 characters.
            entity.Property(e => e.EntryHash).HasMaxLength(1000).IsRequired();
            entity.Property(e => e.UpdateCount).IsRequired();
            entity.Property(e => e.Requests).IsRequired();
            entity.Property(e => e.Results).IsRequired();
            entity.Property(e => e.ReportingTimezone).HasMaxLength(200).IsRequired();
        });

        modelBuilder.Entity<DbAudienceResults>(entity =>
        {
            // No ToTable, so the table or view name comes from the DbSet by convention; the pair
            // of IDs forms the key.
            entity.HasKey(e => new { e.WorkflowAssociationInstanceID, e.ProcessAssociationID });
        });

        modelBuilder.Entity<DbOfferResults>(entity =>
        {
            // Offer results use ChannelExecutionID and StateID together as the key.
            entity.HasKey(e => new { e.ChannelExecutionID, e.StateID });
        });

        modelBuilder.Entity<OpWidgetResult>(entity =>
        {
            entity.ToTable("op_WidgetResults");

            // Rows are keyed by ResultKey.
            entity.HasKey(e => e.ResultKey).HasName("PK_op_WidgetResults");

            entity.Property(e => e.Results).HasColumnType("xml");
            entity.Property(e => e.WidgetInfo).HasColumnType("xml");
            entity.Property(e => e.WidgetType).HasMaxLength(100).IsRequired();
            entity.Property(e => e.ResultKey).IsRequired();
            entity.Property(e => e.CreatedDate).HasColumnType("datetime").IsRequired();
            // ExpiryDate is required, so every widget result row stores an expiry time.
            entity.Property(e => e.ExpiryDate).HasColumnType("datetime").IsRequired();
            entity.Property(e => e.IsExecutingDate).HasColumnType("datetime");
        });

        modelBuilder.Entity<SearchFile>(entity =>
        {
            // No ToTable is given, so the table or view name comes from the DbSet property by
            // convention.
            entity.HasKey(e => e.ID);
            entity.Property(e => e.DateCreated).HasColumnType("datetime");
            entity.Property(e => e.DateModified).HasColumnType("datetime");
            entity.Property(e => e.FolderCreated).HasColumnType("datetime");
            entity.Property(e => e.FolderModifed).HasColumnType("datetime");
        });

        modelBuilder.Entity<AttributeListUsageCount>(entity =>
        {
            // HasNoKey makes the type read-only to EF: rows can be queried but are never tracked,
            // so they cannot be added or changed through SaveChanges.
            entity.HasNoKey();
        });

        modelBuilder.Entity<SearchMessageListFile>(entity =>
        {
            entity.HasKey(e => e.ID);
            entity.Property(e => e.DateCreated).HasColumnType("datetime");
            entity.Property(e => e.DateModified).HasColumnType("datetime");
            entity.Property(e => e.FolderCreated).HasColumnType("datetime");
            entity.Property(e => e.FolderModifed).HasColumnType("datetime");
            entity.Property(e => e.ActivationDate).HasColumnType("datetime");
            entity.Property(e => e.DeactivationDate).HasColumnType("datetime");
            entity.Property(e => e.MessageStartDate).HasColumnType("datetime");
            entity.Property(e => e.MessageEndDate).HasColumnType("datetime");
            entity.Property(e => e.PublishJobDate).HasColumnType("datetime");
        });

        modelBuilder.Entity<WorkflowAssociationDetail>(entity =>
        {
            // OriginalID serves as the key; the table or view name comes from the DbSet property
            // by convention.
            entity.HasKey(e => e.OriginalID);
            entity.Property(e => e.LastEventTimestamp).HasColumnType("datetime");
        });

        modelBuilder.Entity<opQueueListenerEvents>(entity =>
        {
            // Listener events are keyed by TriggerKey.
            entity.HasKey(e => e.TriggerKey).HasName("PK_op_QueueListenerEvents");

            entity.ToTable("op_QueueListenerEvents");

            entity.Property(e => e.EventName).HasMaxLength(100).IsRequired();
            entity.Property(e => e.ListenerEvents).IsRequired();
            entity.Property(e => e.DateUpdated).HasColumnType("datetime").IsRequired();
        });

        modelBuilder.Entity<ListSynch>(entity =>
        {
            // One list sync row per WorkflowAssociationID.
            entity.HasKey(e => e.WorkflowAssociationID).HasName("PK_op_ListSynchs");

            entity.ToTable("op_ListSynchs");

            entity.Property(e => e.ChannelName).HasMaxLength(100).IsRequired();
            entity.Property(e => e.ChannelDeliveryMethod).HasMaxLength(100).IsRequired();
            entity.Property(e => e.CreatedBy).HasMaxLength(100).IsRequired();
            entity.Property(e => e.ActivationChangedBy).HasMaxLength(100);
            entity.Property(e => e.DateCreated).HasColumnType("datetime").IsRequired();
            entity.Property(e => e.DateLastModified).HasColumnType("datetime").IsRequired();
            entity.Property(e => e.DateFirstActivated).HasColumnType("datetime");
            entity.Property(e => e.DateLastCompleted).HasColumnType("datetime");
        });

        modelBuilder.Entity<APIAccessToken>(entity =>
        {
            entity.HasKey(e => e.TokenKey).HasName("PK_op_APIAccessTokens");

            entity.ToTable("op_APIAccessTokens");

            // Each token row is identified by TokenKey, up to 256 characters.
            entity.Property(e => e.TokenKey).HasMaxLength(256).IsRequired();
            entity.Property(e => e.AccessToken).HasMaxLength(2000).IsRequired();
            entity.Property(e => e.RefreshToken).HasMaxLength(2000);
            entity.Property(e => e.Acquired).HasColumnType("datetime").IsRequired();
            entity.Property(e => e.Expiry).HasColumnType("datetime");
        });

        modelBuilder.Entity<PersonalizeContentTemplateRecord>(entity =>
        {
            entity.HasKey(e => e.ID).HasName("PK_op_PersonalizeContentTemplates");

            entity.ToTable("op_PersonalizeContentTemplates");

            // Property calls with no settings only register the property and change nothing from
            // the convention.
            entity.Property(e => e.ID);
            entity.Property(e => e.ContentTemplateGroupID).HasMaxLength(100);
            entity.Property(e => e.ContentTemplateID).HasMaxLength(100);
            entity.Property(e => e.ChannelID);
            entity.Property(e => e.ChannelExecutionID).HasColumnName("ChannelExecutionID");
            entity.Property(e => e.ContentType).HasMaxLength(50);
            entity.Property(e => e.Content).HasColumnType("xml");
            entity.Property(e => e.DateCreated).HasColumnType("datetime");
        });

        modelBuilder.Entity<op_InteractionActivityQueue>(entity =>
        {
            // This key is the one the concurrency retry uses to re-read conflicting queue rows.
            entity.HasKey(e => e.QueueID).HasName("PK_op_InteractionActivityQueue");

            entity.ToTable("op_InteractionActivityQueue");

            entity.Property(e => e.QueueID).HasColumnName("QueueID");
            entity.Property(e => e.PlanInstanceID).HasColumnName("PlanInstanceID");
            entity.Property(e => e.ActivityID).HasColumnName("ActivityID");
            entity.Property(e => e.WorkflowAssociationInstanceID).HasColumnName("WorkflowAssociationInstanceID");
            entity.Property(e => e.DateQueued).HasColumnType("datetime");
        });

        modelBuilder.Entity<ApiCallRateLimiter>(entity =>
        {
            // One token bucket row per limiter name.
            entity.HasKey(e => e.Name).HasName("PK_op_ApiCallRateLimiters");

            // The row is stored in op_ApiCallRateLimiters.
            entity.ToTable("op_ApiCallRateLimiters");

            entity.Property(e => e.Name).HasMaxLength(256);
            // Both timestamps are plain datetime columns, so the UTC meaning in their names has to
            // be kept by the code that writes them.
            entity.Property(e => e.LastCheckUtcTimestamp).HasColumnType("datetime");
            entity.Property(e => e.NextResetUtcTimestamp).HasColumnType("datetime");
        });

        modelBuilder.Entity<ValueListCache>(entity =>
        {
            // One cache row per ListID; Results holds the cached values as XML.
            entity.HasKey(e => e.ListID).HasName("PK_op_ValueListCache");

            entity.ToTable("op_ValueListCache");

            entity.Property(e => e.ResultsDate).HasColumnType("datetime");
            entity.Property(e => e.Results).HasColumnType("xml");
        });
    }
}
