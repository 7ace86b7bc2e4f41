/*
 * Runs a data-project load as a client job: the stored schema may first be adjusted to match a
 * newly landed file, then the file is validated, then loaded into its table and the processing
 * folder archived. Execute sets the shared state (_result, _jobID, _latestStatus) that Validate,
 * Load and the helpers below read, so it must run first; Validate also rewrites Definition.Project
 * (file name, field sizes, OriginalSchema) that Load then relies on. Validate and Load each
 * generate a .dlp job file, submit it through PrepareDMCommand and RequestCommand, and read
 * outcomes back from the audit database keyed by the ValidationInstanceID created at the start of
 * Execute. Load runs only when Validate has set IsValidationSuccessful, and AppendLog collects
 * every step into _result.Log and pushes it to the job log.
 */
namespace PelneRex.Resonance.Process.ClientJobs.DataProjects
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using PelneRex.Resonance.ClientJobs;
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.DatabaseObjects.TableJoin;
    using PelneRex.Resonance.Process.DataIntake.Analysis;
    using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement;
    using PelneRex.Resonance.Process.DataIntake.Execution;
    using PelneRex.Resonance.Process.DataIntake.FileDefinition;
    using PelneRex.Resonance.Process.DataIntake.Project;
    using PelneRex.Shared;
    using PelneRex.Shared.Audit;
    using PelneRex.Shared.Configuration;
    using PelneRex.Shared.DataModels;
    using PelneRex.Shared.DataModels.ClientAudit;
    using PelneRex.Shared.Events;
    using PelneRex.Shared.FileIO;
    using PelneRex.Shared.Globalization;
    using PelneRex.Shared.SessionStorage;

    /// <summary>
    /// Definition must be assigned before Execute runs, because every phase reads
    /// Definition.Project and several of them change its Instance and schema in place.
    /// </summary>
    public class LoadDataProjectJob : ClientJobBase
    {
        /// <summary>
        /// Project being loaded; its Instance.Schema gets columns added or removed, sizes widened
        /// by validation fixes, and is finally replaced by the job's final schema.
        /// </summary>
        public LoadDataProjectDefinition Definition;
        /// <summary>
        /// Copied from Execute's jobID so the private phases and AppendLog can write to the same
        /// job log.
        /// </summary>
        private int _jobID;
        /// <summary>
        /// Outcome returned by Execute on every path; phases fill in counts and flags as they go,
        /// and it also carries the accumulated log text.
        /// </summary>
        private LoadDataProjectJobResult _result;

        /// <summary>
        /// IsFirstInstance selects between the first-load path, which creates the table, and later
        /// loads, which reconcile, alter or check an existing table.
        /// </summary>
        private DataProjectStatusSummary _latestStatus;

        /// <summary>
        /// Exceptions from any phase are caught below rather than propagated, so the caller always
        /// gets _result as far as it was filled, with LoadCompleted stamped in the finally block.
        /// </summary>
        public override PelneRex.Shared.Serialization.ISerializor Execute(PelneRex.Resonance.DatabaseMapping.DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                string opsConnection = connectionDetails.ConnectionStrings.OperationDatabase;
                // The new ValidationInstanceID links the validation job, the load job, the audit
                // rows read back afterwards and the archive subfolder name.
                this._result = new LoadDataProjectJobResult()
                {
                    ValidationInstanceID = Guid.NewGuid(),
                    Project = this.Definition.Project,
                    IsValidationSuccessful = false,
                    IsLoadSuccessful = false,
                    LoadStarted = DateTime.UtcNow,
                };
                this._jobID = jobID;
                this._latestStatus = DataProjectHelper.GetLatestDataProjectStatus(this.Definition.Project.ProjectID, null, connectionDetails.ConnectionStrings.OperationDatabase);

                // Stays null on a first instance, which makes the delete after validation a no-op.
                FileInfo landingFileInfo = null;
                if (!this._latestStatus.IsFirstInstance)
                {
                    // Copy the file to the processing folder
                    landingFileInfo = DataProjectExecutionHelper.GetLandingFileInfo(opsConnection, this.Definition.Project);
                    // The landing FileInfo is kept so the landing copy can be deleted once
                    // Validate has returned.
                    DataProjectExecutionHelper.TransferFileToProcessingDirectory(opsConnection, landingFileInfo, this.Definition.Project.ServerFolderName);

                    // Analyze latest file to program
                    FileInfo landingFile = DataProjectExecutionHelper.GetLandingFileInfo(opsConnection, this.Definition.Project);
                    FileInstance fileInstanceTemp = null;
                    // The analyzed instance is used only for its Schema.Fields, compared to the
                    // stored schema by DatabaseName.
                    FileAnalyzerHelper.AnalyzeFile(landingFile.FullName, connectionDetails, out fileInstanceTemp);

                    // UpdateColumn 0 leaves the stored schema alone, 1 adds fields found only in
                    // the new file, and any other positive value drops fields missing from the new
                    // file.
                    if (this.Definition.Project.Instance.UpdateColumn > 0)
                    {
                        // Add New Column to Schema
                        if (this.Definition.Project.Instance.UpdateColumn == 1)
                        {
                            // A field whose DatabaseName is not yet in the stored schema is made
                            // nullable before the ALTER TABLE, so rows already in the table can
                            // hold no value for it; it is added to both the schema and the table.
                            foreach (var field in fileInstanceTemp.Schema.Fields)
                            {
                                var existing = this.Definition.Project.Instance.Schema.Fields.FirstOrDefault(x => x.DatabaseName == field.DatabaseName);
                                if (existing == null)
                                {
                                    field.IsNullable = true;
                                    this.Definition.Project.Instance.Schema.Fields.Add(field);
                                    DataProjectExecutionHelper.AlterTableAddColumn(connectionDetails, this.Definition.Project.Instance.Schema.TableName, field);
                                }
                            }
                        }
                        else
                        {
                            // Stored fields with no DatabaseName match in the new file; for
                            // example stored A, B, C against a file with A, C gives [B].
                            var removeList = this.Definition.Project.Instance.Schema.Fields.Where(_ => fileInstanceTemp.Schema.Fields.All(f => f.DatabaseName != _.DatabaseName)).ToList();
                            // If remove list contain PK we cannot proceed
                            var isPrimaryKeyInRemoveList = removeList.Exists(field => field.IsKey);
                            // The check runs before any column is dropped, so returning here
                            // leaves the table and schema untouched and IsValidationSuccessful
                            // false.
                            if (isPrimaryKeyInRemoveList)
                            {
                                this.AppendLog(opsConnection, jobID, "Cannot remove primary key column", null);
                                return this._result;
                            }
                            foreach (var field in removeList)
                            {
                                // The field is removed from the in-memory schema as well as the
                                // table so the validation and load scripts generated next do not
                                // reference the dropped column.
                                this.Definition.Project.Instance.Schema.Fields.Remove(field);
                                DataProjectExecutionHelper.AlterTableRemoveColumn(connectionDetails, this.Definition.Project.Instance.Schema.TableName, field);
                            }
                        }
                    }
                }
                // Validate throws for an invalid definition, script failure or too many failed
                // rows, which lands in the catch below; it returns normally with
                // IsValidationSuccessful still false when no validation result row is found.
                this.Validate(connectionDetails, userName);
                // Reached only when Validate returned without throwing, so a thrown validation
                // leaves the landing copy in place.
                if (landingFileInfo != null && landingFileInfo.Exists)
                {
                    landingFileInfo.Delete();
                }

                // A failed validation ends the run here without loading anything.
                if (!this._result.IsValidationSuccessful)
                {
                    return this._result;
                }

                // Load file
                this.Load(connectionDetails, userName);

                // The first load is the one where Load created the table, so database mappings and
                // table joins are refreshed afterwards to include it.
                if (this._latestStatus.IsFirstInstance && this.Definition.Project.TableJoin != null)
                {
                    DatabaseObjectsDataContext databaseContext = new DatabaseObjectsDataContext(opsConnection, false);
                    string defaultSchema = string.Empty;
                    string offerHistorySchema = string.Empty;
                    Guid connectionDatabaseID = DatabaseAdapterFactory.MainDatabaseID;
                    // For the main database both schemas come from configuration; for any other
                    // database only the default schema is taken from its query generator and
                    // offerHistorySchema stays empty.
                    if (this.DatabaseID == null || this.DatabaseID == DatabaseAdapterFactory.MainDatabaseID)
                    {
                        var databaseConnectionValues = ConfigurationHelper.GetValues(opsConnection, new List<string>() { "DefaultSchema", "OfferHistorySchema" });
                        defaultSchema = (string)databaseConnectionValues["DefaultSchema"];
                        offerHistorySchema = (string)databaseConnectionValues["OfferHistorySchema"];
                    }
                    else
                    {
                        connectionDatabaseID = this.DatabaseID.Value;
                        defaultSchema = connectionDetails.DatabaseObjects.QueryGenerator.DefaultSchema;
                    }

                    // if the databaseobjects dll has database-level trace enabled, then we have to mirror that onto the main database access object
                    if (connectionDetails.DatabaseObjects.DatabaseMapping.MainDBAccess != null && connectionDetails.DatabaseObjects.DatabaseAccess.TraceLog != null)
                    {
                        connectionDetails.DatabaseObjects.DatabaseMapping.MainDBAccess.TraceLog = connectionDetails.DatabaseObjects.DatabaseAccess.TraceLog;
                        connectionDetails.DatabaseObjects.DatabaseMapping.MainDBAccess.Context = "Catalog re-sync";
                    }

                    // Runs after the trace log is mirrored, so this re-sync is traced under the
                    // "Catalog re-sync" context.
                    connectionDetails.DatabaseObjects.DatabaseMapping.RefreshDatabaseMappings(opsConnection, databaseContext, defaultSchema, offerHistorySchema);

                    // Stored joins and resolution levels are read, rebuilt against the current
                    // table collection of the connection database, then saved back.
                    var joinsToRegenerate = CollectionPersistence.GetObjectCollection<TableJoinList>(opsConnection, false);
                    var resolutionLevels = CollectionPersistence.GetObjectCollection<ResolutionLevels>(opsConnection, false);
                    joinsToRegenerate = connectionDetails.DatabaseObjects.DatabaseMapping.BuildJoinCollection(defaultSchema, joinsToRegenerate, databaseContext.GetTableCollection(connectionDatabaseID), resolutionLevels);

                    CollectionPersistence.UpdateObjects(opsConnection, joinsToRegenerate, false);
                }

                return this._result;
            }
            catch (Exception ex)
            {
                // The exception is handled and not rethrown; the success flags stay as the phases
                // left them, so IsLoadSuccessful may already be true if only archiving failed.
                LoggerHelper.HandleException(ex, "Business Exception Policy");

                return this._result;
            }
            finally
            {
                // Runs on every exit, including the early returns and the catch path.
                this._result.LoadCompleted = DateTime.UtcNow;
            }
        }


        /// <summary>
        /// Generates the load job, prepares the target table (create on first load, resize on
        /// auto-update, check on later loads), strips fields flagged IsDLField, runs the job and
        /// archives the folder; every failure is audited and rethrown to Execute.
        /// </summary>
        private void Load(DatabaseConnectionDetails connectionDetails, string userName)
        {
            string opsConnection = connectionDetails.ConnectionStrings.OperationDatabase;
            string authConnection = connectionDetails.ConnectionStrings.AuditDatabase;
            // Declared outside the try so the catch can drop the table's "_temp_update" companion
            // once a table has been created or checked.
            DatabaseTable dbtable = null;
            try
            {
                if (!this.Definition.IsValid)
                {
                    this.AppendLog(opsConnection, this._jobID, "The load process cannot start for the following reasons:-", "Invalid project");

                    foreach (var item in this.Definition.ValidationIssues)
                    {
                        this.AppendLog(opsConnection, this._jobID, item, null);
                    }
                }

                // Write Audit Entry
                var auditItem = new AuditItemGeneral("Data Intake", "Data load started", "The data project load was started", this.Definition.Project.ProjectID, this.Definition.Project.Name)
                {
                    UserName = userName
                };
                // Written before any file work so a started load is audited even when a later step
                // fails.
                AuditItemHelper.AddAuditItem(connectionDetails.ConnectionStrings.AuditDatabase, connectionDetails.ConnectionStrings.OperationDatabase, auditItem);

                // Done audit
                string filename = this.Definition.Project.FileName;
                // FileName may already have been replaced by Validate with the name of a file
                // extracted from a zip.
                var fileInfo = DataProjectExecutionHelper.GetProcessingFileInfo(opsConnection, filename, this.Definition.Project.ServerFolderName);

                // Prefix is only set on workflow file properties as it does not go into analyzer
                if (!this.Definition.Project.Instance.Schema.OverrideTablePrefix || string.IsNullOrEmpty(this.Definition.Project.Instance.Schema.TablePrefixTemp))
                {
                    var defaultValue = DataProjectExecutionHelper.GetDefaultTablePrefix(connectionDetails.ConnectionStrings.OperationDatabase);
                    this.Definition.Project.Instance.Schema.TablePrefix = defaultValue;
                }

                FileSchema schema = this.Definition.Project.Instance.Schema;
                IFileOptions options = this.Definition.Project.Instance.Options;

                // Captured now because job.FinalSchema replaces the schema later and gets this
                // strategy restored onto it.
                var strategy = schema.Strategy;

                this.AppendLog(opsConnection, this._jobID, "Preparing to load file " + this.Definition.Project.FileName + " to " + schema.TableName, "Preparing load");

                string dlJobPath = null;
                DataManagementJob job = null;

                this.AppendLog(opsConnection, this._jobID, "Generating script", "Generating script");
                try
                {
                    // Create job on input file

                    var dmJobDirectory = DataProjectExecutionHelper.GetDMProcessingDirectory(
                        connectionDetails.ConnectionStrings.OperationDatabase,
                        this.Definition.Project.ServerFolderName);
                    // Default job input path: the DM processing directory plus the processing
                    // file's name.
                    var dmJobFilePath = Path.Combine(dmJobDirectory, fileInfo.Name);

                    if (ConfigurationHelper.GetValue<bool>(opsConnection, "DataManagementOverrideNetworkRootDirectory"))
                    {
                        dmJobFilePath = ConfigurationHelper.GetValue<int>(opsConnection, "DataManagementVersionMajor") > 6
                            ? $"file:///{GetParentChildDir(fileInfo.Directory?.Parent?.FullName).Replace("\\", "/")}"
                            : $"/{GetParentChildDir(fileInfo.Directory?.Parent?.FullName).Replace("\\", "/")}";

                        dmJobFilePath = Path.Combine(dmJobFilePath, this.Definition.Project.ServerFolderName);
                        dmJobFilePath = Path.Combine(dmJobFilePath, fileInfo.Name).Replace("\\", "/");
                    }

                    // Excel input is converted to CSV beside the source file and the job points at
                    // that CSV inside the DM directory, which replaces any path built by the
                    // override above.
                    if (options is FileOptionsExcel excelOptions)
                    {
                        var fileInstance = this.Definition.Project.Instance;
                        var fileAnalyzerExcel = new FileAnalyzerExcel();
                        string outputCSV = fileAnalyzerExcel.TransformToCSV(fileInstance, fileInfo.FullName, Path.GetDirectoryName(fileInfo.FullName), false, out var transformedOptions, connectionDetails);

                        dmJobFilePath = Path.Combine(dmJobDirectory, Path.GetFileName(outputCSV) ?? string.Empty);

                        // The transformed options are kept on the project instance so the rest of
                        // the run sees the CSV layout.
                        fileInstance.TransformedOptions = transformedOptions;
                        this.Definition.Project.Instance = fileInstance;

                        job = DataManagementGeneratorHelper.GenerateDataLoadJob(dmJobFilePath, fileInstance, connectionDetails, this._result.ValidationInstanceID, this._latestStatus.IsFirstInstance);
                    }
                    else
                    {
                        // Non-Excel input uses a new instance wrapping the current options and
                        // schema, with no transformed options.
                        job = DataManagementGeneratorHelper.GenerateDataLoadJob(dmJobFilePath, new FileInstance { Options = options, Schema = schema }, connectionDetails, this._result.ValidationInstanceID, this._latestStatus.IsFirstInstance);
                    }

                    // OriginalSchema is the snapshot Validate took before widening field sizes;
                    // the auto-update branch below compares against it.
                    if (this.Definition.Project.Instance.OriginalSchema != null)
                    {
                        job.OriginalSchema = this.Definition.Project.Instance.OriginalSchema;
                    }

                    // For file sales.csv and project 42 the name is "load_sales.csv_42.dlp".
                    string dlJobName = string.Format("load_{0}_{1}.dlp", fileInfo.Name, this.Definition.Project.ProjectID);

                    // The job is written next to the data file; with no directory, nothing is
                    // written and dlJobPath stays null.
                    if (fileInfo.Directory != null)
                    {
                        string dlJobPath1 = Path.Combine(fileInfo.Directory.FullName, dlJobName);
                        dlJobPath = Path.Combine(fileInfo.Directory.FullName, dlJobName);

                        DataManagementGeneratorHelper.WriteJobToFile(job, dlJobPath1);
                    }

                    this.AppendLog(opsConnection, this._jobID, Shared.ScriptGenerated, Shared.ScriptGenerated);
                }
                catch (Exception)
                {
                    // Logged here and rethrown to the outer catch, which writes the failure audit.
                    this.AppendLog(opsConnection, this._jobID, Shared.FailedToGenerateScript, Shared.ScriptGenerationFailed);
                    throw;
                }

                // First load: the table is built from FinalSchema, joined, and optionally given
                // attribute columns; any failure logs its message and rethrows.
                if (this._latestStatus.IsFirstInstance)
                {
                    try
                    {
                        DataProjectExecutionHelper.CreateSQLTable(connectionDetails, job.FinalSchema, out dbtable);
                        DataProjectExecutionHelper.CreateTableJoin(connectionDetails, this.Definition.Project, dbtable);

                        if (this.Definition.Project.IsCreateAttributeColumns)
                        {
                            DataProjectExecutionHelper.CreateAttributeColumns(connectionDetails, dbtable, this.Definition.Project.AttribueColumnsFolderId);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.AppendLog(opsConnection, this._jobID, Shared.FailedToCreateTable, Shared.TableCreationFailed);
                        this.AppendLog(opsConnection, this._jobID, ex.Message, Shared.TableCreationFailed);
                        throw;
                    }
                }
                else if (this.Definition.Project.Instance.Options.AllowAutoUpdates)
                {
                    DataProject configuredProject = DataProjectHelper.GetLatestDataProject(this.Definition.Project.ProjectID, connectionDetails.ConnectionStrings.OperationDatabase);
                    FileSchema existingSchema = job.OriginalSchema;
                    if (configuredProject?.Instance?.Schema != null)
                    {
                        existingSchema = configuredProject.Instance.Schema;
                    }

                    List<string> changesList = job.OriginalSchema.GetExpansionIssues(existingSchema);
                    bool fieldsFailed = false;
                    if (changesList.Count > 0)
                    {
                        // Blank entries are ignored; any non-empty message is logged and aborts
                        // the load before any column is resized.
                        foreach (var item in changesList.Where(comparisonList => !string.IsNullOrEmpty(comparisonList)))
                        {
                            this.AppendLog(opsConnection, this._jobID, item, Shared.FieldComparison);
                            fieldsFailed = true;
                        }

                        if (fieldsFailed)
                        {
                            throw PelneRex.Shared.Exceptions.ClientJobsException.FailedToAlterTable();
                        }
                    }

                    // Reached only when no expansion issue was found, and the table's column sizes
                    // are altered from the two schemas.
                    DataProjectExecutionHelper.AlterTableColumnSize(connectionDetails, job.OriginalSchema, existingSchema);
                    this.AppendLog(opsConnection, this._jobID, "Table " + job.OriginalSchema.TableName + " was modified successfully", null);
                }

                // Replace with columns from existing table
                if (!this._latestStatus.IsFirstInstance)
                {
                    StringBuilder message = new StringBuilder(256);
                    message.Append("Checking & creating ");
                    message.Append(job.FinalSchema.TableName);
                    message.Append(" table");
                    this.AppendLog(opsConnection, this._jobID, message.ToString(), Shared.CheckingCreatingTable);

                    DataProjectExecutionHelper.CreateSQLTable(connectionDetails, job.FinalSchema, out dbtable, true);
                    message = new StringBuilder(256);
                    message.Append("Checking & creating table ");
                    message.Append(dbtable.TableName);
                    message.Append(" table completed successfully");

                    this.AppendLog(opsConnection, this._jobID, message.ToString(), Shared.DoneCheckingCreatingTable);

                    DataProjectExecutionHelper.CreateTableJoin(connectionDetails, this.Definition.Project, dbtable);
                }

                // Remove DL after info
                for (int i = 0; i < job.FinalSchema.Fields.Count; i++)
                {
                    if (job.FinalSchema.Fields[i].IsDLField)
                    {
                        job.FinalSchema.Fields.RemoveAt(i);
                        i--;
                    }
                }

                // Restores the strategy captured before job generation and stores the final schema
                // back on the project.
                job.FinalSchema.Strategy = strategy;
                this.Definition.Project.Instance.Schema = job.FinalSchema;

                this.LoadData(dlJobPath, opsConnection, authConnection, this._jobID, userName);

                // Archive files
                //   Move files in the processing folder to the archive directory
                this.ArchiveFiles(fileInfo, opsConnection);
            }
            catch (Exception exc)
            {
                // The failure audit and temp-table drop sit in their own try so an error in them
                // cannot replace exc, which is logged and rethrown after.
                try
                {
                    var auditFailureItem = new AuditItemGeneral("Data Intake", "Load failed", Shared.DataProjectLoadFailedSeeServerErrorLogForMoreDetails, this.Definition.Project.ProjectID, this.Definition.Project.Name)
                    {
                        UserName = userName
                    };

                    if (dbtable != null)
                    {
                        // For table Sales this drops "Sales_temp_update" in the same schema.
                        DataProjectExecutionHelper.DropSQLTable(connectionDetails, dbtable.Schema, dbtable.TableName + "_temp_update");
                    }

                    AuditItemHelper.AddAuditItem(connectionDetails.ConnectionStrings.AuditDatabase, connectionDetails.ConnectionStrings.OperationDatabase, auditFailureItem);
                }
                catch (Exception)
                {
                    // If this fails, don't make a fuss, it is not critical because we are on the failed path anyway
                }

                LoggerHelper.HandleException(exc, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Submits the load job once (validation gets two attempts), audits completion, reads
        /// counts for this ValidationInstanceID and raises a success event; any failure is logged
        /// and rethrown.
        /// </summary>
        private void LoadData(string dmJobPath, string operationConnectionString, string auditConnectionString, int jobId, string userName)
        {
            try
            {
                this.AppendLog(operationConnectionString, jobId, "Submitting job to PelneRex DM service", "Load started");
                var command = this.PrepareDMCommand(dmJobPath, operationConnectionString, auditConnectionString);

                // Failure comes back through the out parameter rather than as a thrown exception,
                // so it is rethrown here.
                this.RequestCommand(command, out Exception exc);
                if (exc != null)
                {
                    this.AppendLog(operationConnectionString, jobId, "Error connecting to the DataManagement service", "Connection error");
                    throw exc;
                }

                var auditItem = new AuditItemGeneral("Data Intake", "Load complete", "The data project was loaded successfully.", this.Definition.Project.ProjectID, this.Definition.Project.Name)
                {
                    UserName = userName
                };
                AuditItemHelper.AddAuditItem(auditConnectionString, operationConnectionString, auditItem);
                this.AppendLog(operationConnectionString, jobId, "DataManagement Load Complete", "Load complete");

                // Get load details
                using (var auditContext = ContextHelper.GetClientAuditContext(auditConnectionString))
                {
                    // Load results are found by the same ValidationInstanceID, which the load job
                    // was generated with in Load.
                    var dataLoadResult = JobExecutionDetailsDataHelper.GetLoadResults(auditContext, this._result.ValidationInstanceID);
                    this._result.RecordsRead = dataLoadResult.RecordsRead;
                    this._result.RecordsLoaded = dataLoadResult.RecordsLoaded;
                    this._result.RecordsFiltered = dataLoadResult.RecordsFiltered;
                    this._result.RecordsUpdated = dataLoadResult.RecordsUpdated;
                    // Set only after the counts have been read successfully.
                    this._result.IsLoadSuccessful = true;
                }

                // Add success event
                var evt = new EventNotification()
                {
                    Subject = Shared.DataProjectLoadStatus,
                    EventName = Shared.DataProjectExecution,
                    Description = this.Definition.Project.Name,
                    Details = new Dictionary<string, string>
                    {
                        { "Total Rows: ", this._result.LinesInFile.ToString() },
                        { "Rows read: ", this._result.RecordsRead.ToString() },
                        { "Rows Loaded: ", this._result.RecordsLoaded.ToString() },
                        { "No. of record failed: ", this._result.TotalFailures.ToString() },
                        { "Load Results: ", this._result.IsLoadSuccessful ? "Successful":"Failed" },
                    },
                };
                EventHelper.AddNewEventNotification(operationConnectionString, evt);
            }
            catch (Exception ex)
            {
                this.AppendLog(operationConnectionString, jobId, "Error executing PelneRex DM job " + ex.Message, "Load error");
                throw;
            }
        }

        /// <summary>
        /// Moves the whole processing folder into the archive directory under the
        /// ValidationInstanceID, then checks for an error file and records its name and size on the
        /// result.
        /// </summary>
        private void ArchiveFiles(FileInfo fileInfo, string operationConnectionString)
        {
            try
            {
                // Make sure we have a directory called archive to move the landed files into
                var archiveDir = (string)ConfigurationHelper.GetValue(operationConnectionString, "DataIntakeArchiveDirectory", false).Value;
                DirectoryInfo backupDir = new DirectoryInfo(archiveDir);
                if (!backupDir.Exists)
                {
                    backupDir.Create();
                }

                // With no directory the error-file fields on the result are left unset.
                if (fileInfo.Directory == null)
                {
                    return;
                }

                // DirectoryInfo caches its state, so it is refreshed before Exists is read after
                // the load has run.
                fileInfo.Directory.Refresh();
                var archiveSubFolderPathCombined = Path.Combine(archiveDir, this._result.ValidationInstanceID.ToString());
                if (fileInfo.Directory.Exists)
                {
                    // Moves the data file together with everything else in the folder, including
                    // the .dlp job files written there.
                    fileInfo.Directory.MoveTo(archiveSubFolderPathCombined);
                }

                // Now pick up the error file and add the relevant info to the result file
                string errorFile = archiveSubFolderPathCombined + "\\" + Path.GetFileNameWithoutExtension(fileInfo.Name) + ".errors.txt";
                bool errorFileExists = File.Exists(errorFile);
                long bytes = 0;
                if (errorFileExists == true)
                {
                    // need more than 2 lines to qualify as an actual error file
                    StreamReader reader = new StreamReader(errorFile);
                    int lines = 0;

                    // Reads at most three lines; a file with zero or one line counts as no error
                    // file, while two or more lines set its byte size on the result.
                    while (reader.Peek() >= 0 && lines <= 2)
                    {
                        reader.ReadLine();
                        lines++;
                    }

                    reader.Close();

                    if (lines < 2)
                    {
                        errorFileExists = false;
                    }
                    else
                    {
                        var errorFileInfo = new FileInfo(errorFile);
                        bytes = errorFileInfo.Length;
                    }
                }

                this._result.HasErrorFile = errorFileExists;
                // The name is recorded even when no error file qualifies, with HasErrorFile false
                // and size 0.
                this._result.ErrorFile = Path.GetFileName(errorFile);
                this._result.ErrorFileSize = bytes;
            }
            catch (Exception exc)
            {
                this.AppendLog(operationConnectionString, this._jobID, exc.Message, null);
                LoggerHelper.HandleException(exc, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Returns the last two non-empty segments of a backslash path in their order;
        /// "C:\data\intake\" gives "data\intake" (the trailing empty segment is skipped), and a
        /// single segment such as "C:" is returned alone.
        /// </summary>
        private static string GetParentChildDir(string dirPath)
        {
            var splitPath = dirPath.Split('\\');
            List<string> toReverseList = new List<string>();
            int matchCount = 0;
            foreach (var item in splitPath.Reverse())
            {
                if (!string.IsNullOrEmpty(item))
                {
                    toReverseList.Add(item);
                    matchCount++;
                }
                if (matchCount == 2)
                {
                    break;
                }
            }
            return string.Join("\\",toReverseList.ToArray().Reverse());
        }

        /// <summary>
        /// Settles the table prefix and any zip, checks the definition, generates and runs a
        /// validation job, widens fields the validation flagged, then computes failure figures and
        /// enforces the configured failure limit; failures are logged and rethrown.
        /// </summary>
        private void Validate(DatabaseConnectionDetails connectionDetails, string userName)
        {
            try
            {
                string opsConnection = connectionDetails.ConnectionStrings.OperationDatabase;
                string authConnection = connectionDetails.ConnectionStrings.AuditDatabase;

                string filename = this.Definition.Project.FileName;
                var fileInfo = DataProjectExecutionHelper.GetProcessingFileInfo(connectionDetails.ConnectionStrings.OperationDatabase, filename, this.Definition.Project.ServerFolderName);
                // Prefix is only set on workflow file properties as it does not go into analyzer
                if (!this.Definition.Project.Instance.Schema.OverrideTablePrefix || string.IsNullOrEmpty(this.Definition.Project.Instance.Schema.TablePrefixTemp))
                {
                    var defaultValue = DataProjectExecutionHelper.GetDefaultTablePrefix(connectionDetails.ConnectionStrings.OperationDatabase);
                    this.Definition.Project.Instance.Schema.TablePrefix = defaultValue;
                }

                // A zip is extracted with the configured path, password and timeout, and the
                // project FileName becomes the extracted name, which Load later uses to find the
                // file.
                if (this.Definition.Project?.Instance?.Options != null && ClientJobs.FileCompression.IsZipFile(fileInfo.Extension))
                {
                    var path = DataProjectExecutionHelper.GetZipPath(opsConnection);
                    var password = DataProjectExecutionHelper.GetZipPassword(opsConnection);
                    var timeout = DataProjectExecutionHelper.GetZipTimeout(opsConnection);
                    var decompressedFile = DataIntake.Packaging.FileCompressionHelper.DecompressFile(fileInfo.FullName, path, password, timeout);

                    fileInfo = new FileInfo(decompressedFile);
                    filename = this.Definition.Project.FileName = fileInfo.Name;
                }

                // Returning here leaves IsValidationSuccessful false, so Execute stops before
                // Load.
                if (this.Definition.Project.Instance == null)
                {
                    return;
                }

                FileSchema schema = this.Definition.Project.Instance.Schema;
                IFileOptions options = this.Definition.Project.Instance.Options;

                // An invalid definition logs each issue, writes an audit item and throws, so no
                // validation job is generated.
                if (!this.Definition.IsValid)
                {
                    this.AppendLog(opsConnection, this._jobID, "The validation proces cannot start for the following reasons:-", "Validation cannot start");
                    foreach (var item in this.Definition.ValidationIssues)
                    {
                        this.AppendLog(opsConnection, this._jobID, item, null);
                    }

                    var auditFailureItem = new AuditItemGeneral("Data Intake", "Invalid data source", "The data project definition is not valid and failed to execute", this.Definition.Project.ProjectID, this.Definition.Project.Name)
                    {
                        UserName = userName
                    };
                    AuditItemHelper.AddAuditItem(connectionDetails.ConnectionStrings.AuditDatabase, connectionDetails.ConnectionStrings.OperationDatabase, auditFailureItem);

                    throw PelneRex.Shared.Exceptions.ValidationUserException.DataProjectConfigurationIsNotValid();
                }

                this.AppendLog(opsConnection, this._jobID, "Preparing to validate file " + this.Definition.Project.FileName, "Starting validation");

                string dlJobPath = null;
                this.AppendLog(opsConnection, this._jobID, "Generating validation script", "Generating script");
                try
                {
                    // Create job on input file
                    var dmJobDirectory = DataProjectExecutionHelper.GetDMProcessingDirectory(
                        connectionDetails.ConnectionStrings.OperationDatabase,
                        this.Definition.Project.ServerFolderName);
                    // Uses filename, which is the extracted name when a zip was opened above.
                    var dmJobFilePath = Path.Combine(dmJobDirectory, filename);

                    if (ConfigurationHelper.GetValue<bool>(opsConnection, "DataManagementOverrideNetworkRootDirectory"))
                    {
                        dmJobFilePath = ConfigurationHelper.GetValue<int>(opsConnection, "DataManagementVersionMajor") <= 6
                            ? "/" + GetParentChildDir(fileInfo?.Directory?.Parent?.FullName).Replace("\\", "/")
                            : "file:///" + GetParentChildDir(fileInfo?.Directory?.Parent?.FullName).Replace("\\", "/");

                        dmJobFilePath = Path.Combine(dmJobFilePath, this.Definition.Project.ServerFolderName);
                        dmJobFilePath = Path.Combine(dmJobFilePath, filename).Replace("\\", "/");
                    }

                    var fileInstance = new FileInstance { Options = options, Schema = schema };

                    // Unlike Load, the transformed options are set only on this local instance and
                    // not stored back on the project.
                    if (fileInstance.Options is FileOptionsExcel excelOptions)
                    {
                        var fileAnalyzerExcel = new FileAnalyzerExcel();
                        string outputCSV = fileAnalyzerExcel.TransformToCSV(fileInstance, fileInfo?.FullName, Path.GetDirectoryName(fileInfo?.FullName), true, out var transformedOptions, connectionDetails);

                        dmJobFilePath = Path.Combine(dmJobDirectory, Path.GetFileName(outputCSV) ?? string.Empty);

                        fileInstance.TransformedOptions = transformedOptions;
                    }

                    // The validation job writes its results under ValidationInstanceID, which the
                    // queries below use.
                    var job = DataManagementGeneratorHelper.GenerateValidationJob(dmJobFilePath, fileInstance, this._result.ValidationInstanceID, connectionDetails, this.Definition.Project.ProjectID);

                    // For sales.csv and project 42 the name is "validate_sales.csv_42.dlp".
                    string dlJobName = "validate_" + fileInfo?.Name + "_" + this.Definition.Project.ProjectID + ".dlp";

                    string dlJobPath1 = Path.Combine(fileInfo?.Directory?.FullName ?? string.Empty, dlJobName);
                    // When dlJobPath1 is rooted, Path.Combine returns it unchanged, so the job
                    // sits beside the data file; with no directory it falls under dmJobDirectory.
                    dlJobPath = Path.Combine(dmJobDirectory, dlJobPath1);

                    DataManagementGeneratorHelper.WriteJobToFile(job, dlJobPath);

                    this.AppendLog(opsConnection, this._jobID, "Validation script generated", "Script generated");
                }
                catch (Exception)
                {
                    this.AppendLog(opsConnection, this._jobID, "Failed to generate the validation script", "Script generation failed");
                    throw;
                }

                this.AppendLog(opsConnection, this._jobID, "Preparing to validate the file", "Executing validation");
                var validationResult = this.ValidateData(dlJobPath, opsConnection, authConnection, this._jobID);

                // ValidateData returns null when no ValidationResult row exists; returning leaves
                // the validation flagged as unsuccessful.
                if (validationResult == null)
                {
                    this.AppendLog(opsConnection, this._jobID, "No validation results were generated.", "Validation failed");
                    return;
                }

                // Reset the updated schema origin
                FileSchema originalSchema = new FileSchema
                {
                    CustomTableName = this.Definition.Project.Instance.Schema.CustomTableName,
                    TablePrefix = this.Definition.Project.Instance.Schema.TablePrefix,
                };
                foreach (var field in this.Definition.Project.Instance.Schema.Fields)
                {
                    FileField addField = new FileField
                    {
                        Type = field.Type,
                        Size = field.Size,
                        Scale = field.Scale,
                        IsKey = field.IsKey,
                        IsNullable = field.IsNullable,
                        DisplayName = field.DisplayName,
                        IsExcluded = field.IsExcluded,
                    };
                    originalSchema.Fields.Add(addField);
                }

                this.Definition.Project.Instance.OriginalSchema = originalSchema;

                // DL Input auto update schema go here
                string auditSchemaName = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "AuditDatabaseSchema", false).Value.ToString();

                using (var clientAuditContext = ContextHelper.GetClientAuditContext(connectionDetails.ConnectionStrings.AuditDatabase))
                {
                    var databaseHelper = DataProjectOpsDatabaseContextHelperBase.Create(clientAuditContext);
                    // Detail rows for this run only, selected by the ValidationInstanceID.
                    IQueryable<ValidationDetail> validationResultDetails = databaseHelper.GetValidationDetails(auditSchemaName, "ValidationDetail", this._result.ValidationInstanceID.ToString());

                    if (validationResultDetails != null)
                    {
                        if (validationResultDetails.Any())
                        {
                            int anyFixed = 0;
                            foreach (var validationResultDetail in validationResultDetails)
                            {
                                // Matched by DatabaseName; SingleOrDefault throws if two schema
                                // fields share that name.
                                FileField fileField = this.Definition.Project.Instance.Schema.Fields.SingleOrDefault(i => i.DatabaseName == validationResultDetail.FieldName);

                                // Only messages containing "too large to fit within field" are
                                // handled; the text after "Required Size:" is parsed, so
                                // "...Required Size: 120" yields 120, and a field of size 100
                                // grows to 120.
                                if (validationResultDetail.Message.Contains("too large to fit within field"))
                                {
                                    if (int.TryParse(validationResultDetail.Message.Substring(validationResultDetail.Message.IndexOf("Required Size:", StringComparison.Ordinal) + "Required Size:".Length, validationResultDetail.Message.Length - (validationResultDetail.Message.IndexOf("Required Size:", StringComparison.Ordinal) + "Required Size:".Length)), out int intRequiredSize))
                                    {
                                        if (intRequiredSize > fileField.Size)
                                        {
                                            fileField.Size = intRequiredSize;
                                        }

                                        // Marks the detail row for deletion; it is removed when
                                        // SaveChanges runs after the loop and counted as one fixed
                                        // failure.
                                        clientAuditContext.ValidationDetail.Remove(validationResultDetail);
                                        anyFixed++;
                                    }
                                    else if (validationResultDetail.Message.Contains("does not fit within field type"))
                                    {
                                        string stuff = validationResultDetail.Message.Substring(validationResultDetail.Message.IndexOf("Value: [", StringComparison.Ordinal) + "Value: [".Length, validationResultDetail.Message.IndexOf("] does not fit within field type", StringComparison.Ordinal) - validationResultDetail.Message.IndexOf("Value: [", StringComparison.Ordinal) - "Value: [".Length);
                                        FileField field = new FileField(stuff);

                                        if (fileField != null)
                                        {
                                            fileField.Size = field.Size;
                                            fileField.Scale = field.Scale;
                                        }

                                        clientAuditContext.ValidationDetail.Remove(validationResultDetail);
                                        anyFixed++;
                                    }
                                }
                            }

                            // Saves once for all deletions; it also runs when nothing was fixed.
                            clientAuditContext.SaveChanges();

                            // Counts are lowered by the number fixed: 5 failures with 3 fixed
                            // leaves 2, and only when the total reaches 0 is NoLinesFailed reset
                            // to 0.
                            if (anyFixed != 0)
                            {
                                // Reset validation results
                                var validationResults = databaseHelper.GetValidationResult(auditSchemaName, "ValidationResult", this._result.ValidationInstanceID.ToString()).FirstOrDefault();
                                if (validationResults != null)
                                {
                                    validationResults.TotalFailures = validationResults.TotalFailures - anyFixed;

                                    if (validationResults.TotalFailures == 0)
                                    {
                                        validationResults.NoLinesFailed = 0;
                                    }

                                    clientAuditContext.SaveChanges();

                                    // Copies the adjusted figures onto the result ValidateData
                                    // returned, which came from another context, so the
                                    // calculations below use them.
                                    validationResult.NoLinesFailed = validationResults.NoLinesFailed;
                                    validationResult.TotalFailures = validationResults.TotalFailures;
                                }
                            }
                        }
                    }
                }

                this._result.LinesInFile = validationResult.NoLinesInFile;
                this._result.LinesValidated = validationResult.NoLinesValidated;
                this._result.ValidationSuccesses = validationResult.NoLinesValidated - validationResult.NoLinesFailed;
                this._result.ValidationFailures = validationResult.NoLinesFailed;
                this._result.TotalFailures = validationResult.TotalFailures;
                // There is a maximum of 50 lines per page, so figure out how many pages there is to read
                int pages = validationResult.TotalFailures == 0 ? 0 : (int)Math.Ceiling((decimal)validationResult.TotalFailures / 50);
                this._result.ValidationPages = pages;

                int maximumValidationFailurePercent = (int)ConfigurationHelper.GetValue(opsConnection, "MaximumPercentValidationFailures", false).Value;

                // For 25 failed of 200 validated this is 12.5, logged as "12%" because Math.Round
                // on a decimal rounds halves to even.
                decimal percentageFailed = 100M * validationResult.NoLinesFailed / validationResult.NoLinesValidated;
                this.AppendLog(opsConnection, this._jobID, ((int)Math.Round(percentageFailed)).ToString() + "% of rows failed validation", null);

                // Reaching the limit exactly also fails; with a 10% limit, 12.5% fails. The throw
                // goes through the catch below and then Execute's, which returns the result.
                if (percentageFailed >= maximumValidationFailurePercent)
                {
                    this._result.IsValidationSuccessful = false;
                    string message = string.Format("Validation failures exceeded the maximum limit of {0}%", maximumValidationFailurePercent);
                    this.AppendLog(opsConnection, this._jobID, message, Shared.TooManyValidationFailures);

                    // Add event for maximum validation limit
                    var toManyFailuresEvent = new EventNotification
                    {
                        Subject = Shared.DataIntakeValidationFailure,
                        EventName = "Data Intake Events",
                        Description = Shared.NumberOfValidationFailuresHasExceededMaximumLimitAllowedFileCannotBeLoaded,
                        Details = new Dictionary<string, string>
                        {
                            { "Data Source Name", this.Definition.Project.Name },
                            { "File Name", this.Definition.Project.FileName },
                            { "User Name", userName },
                            { "Percentage of rows failed", Math.Round(percentageFailed).ToString(CultureInfo.InvariantCulture) },
                            { "Maximum limit (% of failed rows)", maximumValidationFailurePercent.ToString() }
                        }
                    };
                    EventHelper.AddNewEventNotification(opsConnection, toManyFailuresEvent);
                    var auditFailureItem = new AuditItemGeneral("Data Intake", "Validation failure", string.Format("Validation failures exceeded the maximum limit of {0}% while loading {1}", maximumValidationFailurePercent.ToString(), null), this.Definition.Project.ProjectID, this.Definition.Project.Name)
                    {
                        UserName = userName
                    };

                    AuditItemHelper.AddAuditItem(connectionDetails.ConnectionStrings.AuditDatabase, connectionDetails.ConnectionStrings.OperationDatabase, auditFailureItem);

                    throw PelneRex.Shared.Exceptions.ValidationUserException.WithMessage(message);
                }

                this._result.IsValidationSuccessful = true;
                this.AppendLog(opsConnection, this._jobID, "File " + this.Definition.Project.FileName + " successfully passed the validation criteria", "Validation passed");
            }
            catch (Exception ex)
            {
                // opsConnection is scoped inside the try, so the log is written using the
                // connection string of connectionDetails.OperationalDatabaseAccess.
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                var connectionString = connectionDetails.OperationalDatabaseAccess.ConnectionString;
                this.AppendLog(connectionString, this._jobID, "File validation failed, " + ex.Message, "Validation failed");
                throw;
            }
        }

        /// <summary>
        /// Deletes ValidationDetail rows and then ValidationResult rows in the given audit schema,
        /// passing the ValidationInstanceID column name and the project ID as text to
        /// DeleteFromTable.
        /// </summary>
        private void ClearValidationResults(string auditConnectionString, string schema)
        {
            try
            {
                using (var clientAuditContext = ContextHelper.GetClientAuditContext(auditConnectionString))
                {
                    var databaseHelper = DataProjectOpsDatabaseContextHelperBase.Create(clientAuditContext);
                    databaseHelper.DeleteFromTable(schema, "ValidationDetail", "ValidationInstanceID", this.Definition.Project.ProjectID.ToString());
                    databaseHelper.DeleteFromTable(schema, "ValidationResult", "ValidationInstanceID", this.Definition.Project.ProjectID.ToString());
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Clears earlier rows, submits the validation job with one retry, and returns this run's
        /// single ValidationResult row, or null when there is none.
        /// </summary>
        private PelneRex.Shared.DataModels.ClientAudit.ValidationResult ValidateData(string dmJobPath, string operationConnectionString, string auditConnectionString, int jobID)
        {
            try
            {
                this.AppendLog(operationConnectionString, jobID, "Submitting job to PelneRex DM service", "Starting validation");
                string schema = ConfigurationHelper.GetValue(operationConnectionString, "AuditDatabaseSchema", false).Value.ToString();
                this.ClearValidationResults(auditConnectionString, schema);

                var command = this.PrepareDMCommand(dmJobPath, operationConnectionString, auditConnectionString);

                Exception exc = null;
                // At most two attempts: if the first fails and the second succeeds, exc is null;
                // if both fail, the exception from the second is thrown.
                for (int i = 0; i < 2; i++)
                {
                    this.RequestCommand(command, out exc);
                    if (exc == null)
                    {
                        break;
                    }
                }
                if (exc != null)
                {
                    this.AppendLog(operationConnectionString, jobID, "Error connecting to the DataManagement service", "Connection error");
                    throw exc;
                }
                this.AppendLog(operationConnectionString, jobID, "DataManagement Validation Complete", "Validation complete");

                using (var clientAuditContext = ContextHelper.GetClientAuditContext(auditConnectionString))
                {
                    var databaseHelper = DataProjectOpsDatabaseContextHelperBase.Create(clientAuditContext);
                    // SingleOrDefault gives null when the job wrote no row and throws when this
                    // instance has more than one.
                    return databaseHelper.GetValidationResult(schema, "ValidationResult", this._result.ValidationInstanceID.ToString()).SingleOrDefault();
                }
            }
            catch (Exception ex)
            {
                this.AppendLog(operationConnectionString, jobID, "Error executing PelneRex DM job " + ex.Message, "Execution error");
                throw;
            }
        }

        /// <summary>
        /// Builds a run command from the operations configuration and points it at the generated
        /// .dlp file; the audit connection string is not used.
        /// </summary>
        public PelneRex.Shared.Commands.RunDataManagementJobCommand PrepareDMCommand(string dlJobPath, string operationConnectionString, string auditConnectionString)
        {
            var dmcmd = PelneRex.Shared.Commands.DataManagementCommandHelper.GetDMRunCommand(operationConnectionString, true);
            dmcmd.ProjectPath = dlJobPath;

            return dmcmd;
        }

        /// <summary>
        /// Appends to the result log and persists the whole accumulated text; for "a" then "b" the
        /// log becomes "a" + newline + "b", while an empty entry after the first adds nothing.
        /// </summary>
        protected void AppendLog(string opsConnection, int jobId, string log, string lastStatusMessage)
        {
            // While the log is empty, the new value replaces it even when that value is itself
            // empty or null.
            if (string.IsNullOrEmpty(this._result.Log))
            {
                this._result.Log = log;
            }
            else if (!string.IsNullOrEmpty(log))
            {
                this._result.Log += Environment.NewLine + log;
            }

            // The status is replaced on every call, so passing null clears the previous status
            // message.
            this.LastStatusMessage = lastStatusMessage;
            this.Log = this._result.Log;

            // Sends the full accumulated log each time rather than just the new line.
            this.UpdateLog(opsConnection, jobId, this._result.Log, lastStatusMessage);
        }
    }
}
