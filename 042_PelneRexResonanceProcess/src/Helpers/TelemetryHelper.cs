/*
 * Builds a multi-sheet Excel audit report for one client and period and writes it to a stream the
 * caller supplies. GetExcelStream gets an AuditInfo from GetAuditReport and passes it to
 * GetExcelDoc, which calls one Add...Worksheet method per sheet in a fixed order and then
 * finalizes the sheets; ExcelPackage then writes the sheets and stylesheet. Each sheet method
 * starts with GetWorksheet, which writes four tenant and period header rows, then lays out
 * key/value rows through AddTableToWorksheet with titles, comments and blank filler rows. Row
 * width is set per call, so each sheet method must pass matching widths to keep its cells aligned.
 * Every method with a try block logs the exception as "Business Error" and rethrows it.
 */
using PelneRex.Resonance.DatabaseMapping;
using DocumentFormat.OpenXml.Spreadsheet;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.ExcelReporting;
using PelneRex.Shared;
using PelneRex.Shared.Audit.Telemetry;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PelneRex.Resonance.Process.Helpers
{
    public static partial class TelemetryHelper
    {
        private static List<DesignerFileItem>? _fileDesignerLookup = null;

        /// <summary>
        /// Build the excel file and save to stream
        /// </summary>
        /// <param name="clientID">Client ID</param>
        /// <param name="periodStart">Start date for period to get audits</param>
        /// <param name="periodEnd">End date for period to get audits</param>
        /// <param name="pulseConnection">Connection string to the pulse database</param>
        /// <param name="stream"></param>
        public static void GetExcelStream(Guid clientID, string pulseConnection, DateTime periodStart, DateTime periodEnd, Stream stream)
        {
            try
            {
                // The audit data for the client and the period is loaded first, and everything
                // after this works only on that snapshot.
                AuditInfo auditInfo = GetAuditReport(clientID, pulseConnection, periodStart, periodEnd);

                // Builds the sheets and stylesheet in memory. Nothing is written to the stream
                // until the next step.
                ExcelDocComponents excelComponents = auditInfo.GetExcelDoc(pulseConnection);

                // Writes the built sheets and stylesheet into the caller's stream. The stream
                // stays open for the caller to position, read or dispose.
                ExcelPackage excelPackage = new ExcelPackage();
                excelPackage.CreateExcelReportStream(stream, excelComponents.WorkSheets, excelComponents.StylesheetBuilder);
            }
            catch (Exception ex)
            {
                // Logs and rethrows. A failure raised in a helper below is therefore logged once
                // by each enclosing try on its way up, as well as here.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets an object that has the file and stylesheet contents to be used to build a file
        /// </summary>
        /// <param name="auditInfo">The audit object to get the properties from</param>
        /// <param name="pulseConnection">Connection string to the pulse database</param>
        public static ExcelDocComponents GetExcelDoc(this AuditInfo auditInfo, string pulseConnection)
        {
            try
            {
                // One ExcelDocComponents collects every sheet in this call, and the Add... methods
                // below append to it in the order they are called.
                ExcelDocComponents excelDoc = new ExcelDocComponents();

                // build all the spreadsheets
                AddTenantSummaryWorksheet(auditInfo, pulseConnection, excelDoc);

                // The calls below run in a fixed order, from audit metrics through to client
                // metrics, after the tenant summary. Reordering these calls changes the order in
                // which the sheets are added to the document.
                AddAuditMetricsWorksheet(auditInfo, excelDoc);
                AddActiveTriggersWorksheet(auditInfo, excelDoc);
                AddDatabaseQueriesWorksheet(auditInfo, excelDoc);
                AddAdminCollectionsWorksheet(auditInfo, excelDoc);
                AddInUseDesignersWorksheet(auditInfo, excelDoc);
                AddNotInUseDesignersWorksheet(auditInfo, excelDoc);
                AddFileChangesWorksheet(auditInfo, excelDoc);
                AddInteractionsWorksheet(auditInfo, excelDoc);
                AddClientMetricsWorksheet(auditInfo, excelDoc);

                // Runs only after every sheet has been added. A sheet added after this call would
                // miss whatever finalization does.
                excelDoc.FinalizeWorksheets();

                return excelDoc;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #region Worksheet components

        /// <summary>
        /// Client sheet: a title and then either the client timing rows or a two-cell placeholder
        /// with a note when no metrics were collected.
        /// </summary>
        private static void AddClientMetricsWorksheet(AuditInfo auditInfo, ExcelDocComponents excelDoc)
        {
            // add the sheet
            ExcelWorkSheet currentWorksheet = GetWorksheet(auditInfo, excelDoc, "Client");

            // add table title
            AddTableTitle(currentWorksheet, "Client Metrics - 7-day Average (milliseconds)");
            // A null ClientMetrics selects the placeholder branch. An object with no file-open
            // entries still prints the three fixed rows.
            if (auditInfo.ClientMetrics != null)
            {
                // add a filler row
                AddTableToWorksheet(currentWorksheet, new Dictionary<string, object>());

                // The three fixed timing rows come first. Their values are not strings, so
                // AddTableToWorksheet writes them through AddCellValue rather than as inline text.
                Dictionary<string, object> tableRows = new Dictionary<string, object>(){
                    {"Sign In", auditInfo.ClientMetrics.SigninDuration },
                    {"Execute File search", auditInfo.ClientMetrics.ExecuteFileSystemSearch },
                    {"Get Interaction status", auditInfo.ClientMetrics.GetInteractionStatus }
                };
                // Adds one row per file type, keyed on its file type text. Two entries with the
                // same file type would produce the same key, so Dictionary.Add throws, and the
                // exception propagates to GetExcelDoc.
                foreach (OpenFileDuration fileSpeed in auditInfo.ClientMetrics.OpenFileFromClientDuration)
                {
                    tableRows.Add("File type: " + fileSpeed.FileType + ", time to open", fileSpeed.TimeToOpen);
                }
                // The keys are italic here, to set these timing rows apart from the bold keys used
                // on the summary-style sheets.
                AddTableToWorksheet(currentWorksheet, tableRows, italicKey: true);

                // add a filler row
                AddFillerRow(currentWorksheet);
            }
            else
            {
                // The placeholder key has an empty string value, so it renders as a labelled row
                // with a blank value cell. AddComment then adds the note between two filler rows.
                AddTableToWorksheet(currentWorksheet, new Dictionary<string, object>() { { "Client:", string.Empty } });
                AddComment(currentWorksheet, "No Client metrics where collected within the selected time frame");
            }
        }

        /// <summary>
        /// Interactions sheet: one four-row block per interaction metric, each followed by a blank
        /// row. A placeholder and note are written instead when the list is empty.
        /// </summary>
        private static void AddInteractionsWorksheet(AuditInfo auditInfo, ExcelDocComponents excelDoc)
        {
            // add the sheet
            ExcelWorkSheet currentWorksheet = GetWorksheet(auditInfo, excelDoc, "Interactions");

            // add table title
            AddTableTitle(currentWorksheet, "Interactions");

            // Any() is called directly, so InteractionMetrics must be non-null. An empty list
            // leads to the placeholder branch.
            if (auditInfo.InteractionMetrics.Any())
            {
                // add a filler row
                AddTableToWorksheet(currentWorksheet, new Dictionary<string, object>());

                Dictionary<string, object> tableRows;
                // A fresh dictionary per metric keeps each interaction's four keys unique. A
                // single shared dictionary would throw on the second "Interaction Name".
                foreach (InteractionMetric metric in auditInfo.InteractionMetrics)
                {
                    tableRows = new Dictionary<string, object>(){
                        {"Interaction Name", metric.InteractionName },
                        {"Trigger Name", metric.WorkflowName },
                        { "First Triggered", GetDisplayDate(metric.DateFirstTriggered) },
                        { "Last Event", GetDisplayDate(metric.DateLastActivity) }
                    };

                    // Dates go through GetDisplayDate before being stored, so the value cell
                    // receives whatever form that helper returns rather than the raw dates.
                    AddTableToWorksheet(currentWorksheet, tableRows, italicKey: true);

                    // add a filler row
                    AddFillerRow(currentWorksheet);
                }
            }
            else
            {
                AddTableToWorksheet(currentWorksheet, new Dictionary<string, object>() { { "Interactions:", string.Empty } });
                AddComment(currentWorksheet, "No interactions were executed within the selected time frame");
            }
        }

        /// <summary>
        /// Files sheet with two independent sections, Created and Modified. Each section shows
        /// either one indented block per file or a note saying there were none.
        /// </summary>
        private static void AddFileChangesWorksheet(AuditInfo auditInfo, ExcelDocComponents excelDoc)
        {
            // add the sheet
            ExcelWorkSheet currentWorksheet = GetWorksheet(auditInfo, excelDoc, "Files");

            // add table title
            AddTableTitle(currentWorksheet, "Files");

            Dictionary<string, object> tableRows;
            // When files exist, the section uses a three-cell width. The subtitle is key, empty
            // value and one trailing blank, and each file row is one indent cell, key and value.
            // Both are three cells wide, matching the three-cell filler rows.
            if (auditInfo.NewFiles.Any())
            {
                // add created sub-title
                AddTableToWorksheet(currentWorksheet, new Dictionary<string, object>() { { "Created:", string.Empty } }, columnCount: 3);

                // Each file builds its own dictionary, so its optional rows can differ from the
                // next file's.
                foreach (FileAuditInfo file in auditInfo.NewFiles)
                {
                    tableRows = new Dictionary<string, object>(){
                        {"Name", file.Name },
                        {"Type", file.Type }
                    };
                    // The SubType row appears only when SubType is neither null nor empty. A file
                    // with no subtype therefore has one row fewer.
                    if (!string.IsNullOrEmpty(file.SubType))
                    {
                        tableRows.Add("SubType", file.SubType);
                    }
                    tableRows.Add("Date Created", GetDisplayDate(file.CreatedDate));
                    tableRows.Add("Created By", file.CreatedBy);
                    // The modified rows are added only when the two dates differ. For example, a
                    // file whose CreatedDate equals its ModifiedDate and which has a SubType gives
                    // five rows: Name, Type, SubType, Date Created and Created By.
                    if (!file.CreatedDate.Equals(file.ModifiedDate))
                    {
                        tableRows.Add("Date Modified", GetDisplayDate(file.ModifiedDate));
                        tableRows.Add("Modified By", file.ModifiedBy);
                    }

                    // An indent of 1 shifts key and value to cells 1 and 2, with a blank off-white
                    // cell at 0, so the file details sit under the subtitle.
                    AddTableToWorksheet(currentWorksheet, tableRows, 1, italicKey: true);

                    // add a filler row
                    AddFillerRow(currentWorksheet, rowSize: 3);
                }
            }
            else
            {
                // add created sub-title
                AddTableToWorksheet(currentWorksheet, new Dictionary<string, object>() { { "Created:", string.Empty } }, 0);
                // The empty branch uses the default two-cell width for both the subtitle and the
                // note, instead of the three-cell width used when files exist.
                AddComment(currentWorksheet, "No files were created within the selected time frame");
            }

            // This is checked independently of NewFiles, so both sections always appear, each
            // either filled or with its own note.
            if (auditInfo.ModifiedFiles.Any())
            {
                // add modified sub-title
                AddTableToWorksheet(currentWorksheet, new Dictionary<string, object>() { { "Modified:", string.Empty } }, 0, columnCount: 3);

                foreach (FileAuditInfo file in auditInfo.ModifiedFiles)
                {
                    tableRows = new Dictionary<string, object>(){
                        {"Name", file.Name },
                        {"Type", file.Type }
                    };
                    if (!string.IsNullOrEmpty(file.SubType))
                    {
                        tableRows.Add("SubType", file.SubType);
                    }
                    tableRows.Add("Date Created", GetDisplayDate(file.CreatedDate));
                    tableRows.Add("Created By", file.CreatedBy);
                    if (!file.CreatedDate.Equals(file.ModifiedDate))
                    {
                        tableRows.Add("Date Modified", GetDisplayDate(file.ModifiedDate));
                        tableRows.Add("Modified By", file.ModifiedBy);
                    }

                    AddTableToWorksheet(currentWorksheet, tableRows, 1, italicKey: true);

                    // add a filler row
                    AddFillerRow(currentWorksheet, rowSize: 3);
                }
            }
            else
            {
                // add modified sub-title
                AddTableToWorksheet(currentWorksheet, new Dictionary<string, object>() { { "Modified:", string.Empty } }, 0);
                AddComment(currentWorksheet, "No files were modified within the selected time frame");
            }
        }

        /// <summary>
        /// Lists every unused designer as a key with an empty value under the standard header rows.
        /// With no unused designers, only the header rows and the filler row are written.
        /// </summary>
        private static void AddNotInUseDesignersWorksheet(AuditInfo auditInfo, ExcelDocComponents excelDoc)
        {
            // add the sheet
            ExcelWorkSheet currentWorksheet = GetWorksheet(auditInfo, excelDoc, "Designers - Not In Use");

            Dictionary<string, object> tableRows = new Dictionary<string, object>();
            // Designer names become dictionary keys, so two audits with the same Designer value
            // make Add throw. A name beginning with "Filler" would be drawn as a blank key cell by
            // AddTableToWorksheet.
            foreach (DesignerAudit designer in auditInfo.UnusedDesigners)
            {
                tableRows.Add(designer.Designer, string.Empty);
            }
            AddTableToWorksheet(currentWorksheet, tableRows);
        }

        /// <summary>
        /// One block per in-use designer: a three-cell title, its created and modified counts, then
        /// optional in-use and unused file type lists, and a closing filler row.
        /// </summary>
        private static void AddInUseDesignersWorksheet(AuditInfo auditInfo, ExcelDocComponents excelDoc)
        {
            // add the sheet
            ExcelWorkSheet currentWorksheet = GetWorksheet(auditInfo, excelDoc, "Designers - In Use");

            Dictionary<string, object> tableRows;
            // The table variable is reassigned for every table below, so each AddTableToWorksheet
            // call gets only the rows just built.
            foreach (DesignerAudit designer in auditInfo.InUseDesigners)
            {
                // add table title
                AddTableTitle(currentWorksheet, designer.Designer, 3);

                tableRows = new Dictionary<string, object>(){
                    {"Files created", designer.CreatedFileCount },
                    {"Files modified", designer.ModifiedFileCount }
                };
                AddTableToWorksheet(currentWorksheet, tableRows, columnCount: 3);

                // The check using ?. and == true skips the subsection when InUseFileTypes is null
                // as well as when it is empty.
                if (designer.InUseFileTypes?.Any() == true)
                {
                    // add in use file types subtitle
                    AddTableToWorksheet(currentWorksheet, new Dictionary<string, object>() { { "In use file types:", string.Empty } }, columnCount: 3);

                    // Each file type is written as an indented four-row block followed by a
                    // three-cell filler row that separates it from the next type.
                    foreach (FileType fileType in designer.InUseFileTypes)
                    {
                        tableRows = new Dictionary<string, object>(){
                        {"Type", fileType.Type },
                        {"SubType", fileType.SubType },
                        {"Files created", fileType.CreatedCount },
                        {"Files modified", fileType.ModifiedCount }
                        };

                        AddTableToWorksheet(currentWorksheet, tableRows, 1, italicKey: true);

                        // add a filler row
                        AddFillerRow(currentWorksheet, rowSize: 3);
                    }
                }

                // Unused types get the same null or empty guard. Only Type and SubType are shown,
                // because these types have no counts.
                if (designer.UnusedFileTypes?.Any() == true)
                {
                    // add unused filetypes subtitle
                    AddTableToWorksheet(currentWorksheet, new Dictionary<string, object>() { { "Unused file types", string.Empty } }, columnCount: 3);

                    foreach (FileType fileType in designer.UnusedFileTypes)
                    {
                        tableRows = new Dictionary<string, object>(){
                            {"Type", fileType.Type },
                            {"SubType", fileType.SubType }
                        };

                        AddTableToWorksheet(currentWorksheet, tableRows, 1, italicKey: true);

                        // add a filler row
                        AddFillerRow(currentWorksheet, rowSize: 3);
                    }
                }

                // add a filler row
                AddFillerRow(currentWorksheet, rowSize: 3);
            }
        }

        /// <summary>
        /// The table is built before the sheet is created. Building it only reads AuditInfo
        /// properties, so this order does not change the output.
        /// </summary>
        private static void AddAdminCollectionsWorksheet(AuditInfo auditInfo, ExcelDocComponents excelDoc)
        {
            Dictionary<string, object> tableRows = new Dictionary<string, object>() {
                    { "Number of tables in the Catalog", auditInfo.AdminCatalogTables },
                    { "Number of columns in the Catalog", auditInfo.AdminCatalogColumns },
                    {"Number of Audience Definitions", auditInfo.AdminAudienceDefinitions},
                    {"Number of Audience Snapshots", auditInfo.AdminAudienceSnapshots},
                    {"Number of Channels", auditInfo.AdminChannels},
                    {"Number of SQL Definitions", auditInfo.AdminSQLDefinitions},
                    {"Number of Single Customer Views", auditInfo.AdminSingleCustomerViews},
                    {"Number of Cached Attribute Lists", auditInfo.AdminCachedAttributeLists}
                };

            // build the worksheet
            ExcelWorkSheet currentWorksheet = GetWorksheet(auditInfo, excelDoc, "Administration Collections");
            AddTableToWorksheet(currentWorksheet, tableRows);
        }

        /// <summary>
        /// Reports query duration buckets and failures as four rows, with a note under them about
        /// where the figures come from.
        /// </summary>
        private static void AddDatabaseQueriesWorksheet(AuditInfo auditInfo, ExcelDocComponents excelDoc)
        {
            // build from underlying properties for this audit
            Dictionary<string, object> tableRows = new Dictionary<string, object>() {
                    {"Queries completed in under 1 minute", auditInfo.QueriesUnder1Minute },
                    {"Queries completed between 1 and 60 minutes", auditInfo.QueriesOver1Minute },
                    {"Queries completed in over 1 hour", auditInfo.QueriesOver1Hour },
                    {"Queries failed", auditInfo.QueriesFailed }
                };

            ExcelWorkSheet currentWorksheet = GetWorksheet(auditInfo, excelDoc, "Database Queries");
            AddTableToWorksheet(currentWorksheet, tableRows);
            AddComment(currentWorksheet, "Note, metrics are dependent on query trace logs which are subject to purging by the system housekeeper");
        }

        /// <summary>
        /// Reports the number of active interaction triggers of each kind as five key/value rows.
        /// </summary>
        private static void AddActiveTriggersWorksheet(AuditInfo auditInfo, ExcelDocComponents excelDoc)
        {
            // build from underlying properties for this audit
            Dictionary<string, object> tableRows = new Dictionary<string, object>() {
                    {"Scheduled", auditInfo.InteractionTriggersScheduled },
                    {"Recurring", auditInfo.InteractionTriggersRecurring },
                    {"Constraints", auditInfo.InteractionTriggersConstraints },
                    {"Activity State", auditInfo.InteractionTriggersActivityState },
                    {"Queue Listener", auditInfo.InteractionTriggersQueueListener }
                };

            ExcelWorkSheet currentWorksheet = GetWorksheet(auditInfo, excelDoc, "Active Triggers");
            AddTableToWorksheet(currentWorksheet, tableRows);
        }

        /// <summary>
        /// Keys Filler1 to Filler7 are unique only so the dictionary accepts them.
        /// AddTableToWorksheet treats any key starting with "Filler" as a blank key cell, and the
        /// empty string value gives a blank value cell, so each one becomes a spacer row between
        /// metric groups.
        /// </summary>
        private static void AddAuditMetricsWorksheet(AuditInfo auditInfo, ExcelDocComponents excelDoc)
        {
            // build from underlying properties for this audit
            Dictionary<string, object> tableRows = new Dictionary<string, object>() {
                {"Number of active users", auditInfo.ActiveUsers },
                {"Filler1", string.Empty },
                {"Number of rule counts", auditInfo.RuleCount },
                {"Number of rule waterfall counts", auditInfo.RuleWaterfallCount },
                {"Number of rules exported", auditInfo.RuleExport },
                {"Filler2", string.Empty },
                {"Audience tests completed", auditInfo.AudienceTestCompleted },
                {"Audience tests failed", auditInfo.AudienceTestFailed },
                {"Filler3", string.Empty },
                {"Interaction workflows completed", auditInfo.InteractionWorkflowCompleted },
                {"Interaction workflows failed", auditInfo.InteractionActivityFailed },
                {"Interaction workflows rolled back", auditInfo.InteractionWorkflowRollback },
                {"Filler4", string.Empty },
                {"Audience snapshots completed", auditInfo.AudienceSnapshotCompleted },
                {"Audience snapshots failed", auditInfo.AudienceSnapshotFailed },
                {"Filler5", string.Empty },
                {"Data connectors completed", auditInfo.DataConnectorCompleted },
                {"Data connectors failed", auditInfo.DataConnectorFailed },
                {"Filler6", string.Empty },
                {"Published smart assets", auditInfo.PublishSmartAsset },
                {"Published rules", auditInfo.PublishRule },
                {"Published landing pages", auditInfo.PublishLandingPage },
                {"Published realtime layouts", auditInfo.PublishRealtimeLayout },
                {"Filler7", string.Empty },
                {"Approval requests", auditInfo.AppovalRequest },
                {"Approval requests approved", auditInfo.AppovalApproved },
                {"Approval requests denied", auditInfo.AppovalDenied }
            };

            ExcelWorkSheet currentWorksheet = GetWorksheet(auditInfo, excelDoc, "Audit Metrics");
            AddTableToWorksheet(currentWorksheet, tableRows);
            AddComment(currentWorksheet, "Note, metrics are dependent on audit logs which are subject to purging by the system housekeeper");
        }

        /// <summary>
        /// Tenant Summary: the report time, the assembly version and the database type of the main
        /// warehouse and of each auxiliary database.
        /// </summary>
        private static void AddTenantSummaryWorksheet(AuditInfo auditInfo, string pulseConnection, ExcelDocComponents excelDoc)
        {
            // add the sheet
            ExcelWorkSheet currentWorksheet = GetWorksheet(auditInfo, excelDoc, "Tenant Summary");

            // The "s" format writes the UTC time as yyyy-MM-ddTHH:mm:ss, the same pattern
            // GetWorksheet uses for the report period.
            Dictionary<string, object> tableRows = new Dictionary<string, object>() {
                                                                    { "Current date (UTC)", DateTime.UtcNow.ToString("s") },
                                                                    { "NORTALIA version", AssemblyMetadataHelper.GetAssemblyFileVersion(System.Reflection.Assembly.GetCallingAssembly()) }
                                                                    };

            // get client database properties
            using (ClientOpsContext clientContext = ContextHelper.GetClientOpsContext(ClientAccessHelper.GetConnectionStrings(auditInfo.ClientID, pulseConnection).OperationDatabase))
            {
                // The operations database connection is resolved per client from the pulse
                // connection. The context lives only inside this using block, so the database list
                // is read before the worksheet rows are written.
                Databases databases = CollectionPersistence.GetObjectCollection<Databases>(clientContext, false);
                // The main database is looked up by the fixed ID from DatabaseAdapterFactory. When
                // no entry has that ID, mainDatabase is null.
                Database? mainDatabase = databases.GetObject(DatabaseAdapterFactory.MainDatabaseID);
                // A missing main database gives a null value here, which AddTableToWorksheet
                // writes as an empty cell rather than throwing.
                tableRows.Add("Data warehouse", mainDatabase?.DatabaseType.ToString());
                // Every database other than the main one is listed as an auxiliary. The key is its
                // name plus " (Aux)", so two auxiliary databases with the same name would make Add
                // throw.
                foreach (Database database in databases.Where(aux => aux.ID!= DatabaseAdapterFactory.MainDatabaseID))
                {
                    tableRows.Add(database.Name + " (Aux)", database.DatabaseType.ToString());
                }
            }

            // An explicit indent of 0 with the default width of 2 gives plain key and value cells,
            // matching the header rows above them.
            AddTableToWorksheet(currentWorksheet, tableRows, 0);
        }

        /// <summary>
        /// Adds sheet and initial header rows (two table columns)
        /// </summary>
        /// <param name="auditInfo">The audit object to get the properties from</param>
        /// <param name="excelDoc">The excel file object</param>
        /// <param name="worksheetName">The display name of the sheet</param>
        /// <returns></returns>
        private static ExcelWorkSheet GetWorksheet(AuditInfo auditInfo, ExcelDocComponents excelDoc, string worksheetName, int columnCount = 2)
        {
            // Every sheet in this file is created through here, so each one starts with the same
            // four header rows and a blank row.
            try
            {
                ExcelWorkSheet currentWorksheet = excelDoc.AddNewWorkSheet(worksheetName);

                // add rows with audit details
                var auditProperties = new Dictionary<string, string>() {
                    { "Tenant", auditInfo.TenantName },
                    { "Client ID", auditInfo.ClientID.ToString() },
                    { "Report Start", auditInfo.ReportPeriodStart.ToString("s")},
                    { "Report End", auditInfo.ReportPeriodEnd.ToString("s") }
                    };

                // Writes one row per header entry: the key in bold white on a dark cell at column
                // 0 and the value on a dark cell at column 1.
                foreach (var property in auditProperties)
                {
                    Row tnRow = currentWorksheet.BuildExcelWorksheet_AddRow(columnCount);
                    currentWorksheet.BuildExcelWorksheet_AddInlineStr(tnRow, 0, property.Key, ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, true);
                    currentWorksheet.BuildExcelWorksheet_AddInlineStr(tnRow, 1, property.Value, ExcelHelper.StyleHeaderDarkBackgroundWhite, true);
                    // For widths above 2, the row is padded with dark empty cells. For example,
                    // columnCount 3 adds one cell at index 2. All callers here use the default of
                    // 2, so no padding is added.
                    if (columnCount > 2)
                    {
                        for (int i = 0; i < (columnCount - 2); i++)
                        {
                            currentWorksheet.BuildExcelWorksheet_AddInlineStr(tnRow, 2 + i, string.Empty, ExcelHelper.StyleHeaderDarkBackgroundWhite, false);
                        }
                    }
                }

                // The blank row separates the header from the sheet body and uses the same width
                // as the header rows.
                AddFillerRow(currentWorksheet, columnCount);

                return currentWorksheet;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds table title row
        /// </summary>
        /// <param name="currentWorksheet">The worksheet to add the title to</param>
        /// <param name="title">The title to add</param>
        private static void AddTableTitle(ExcelWorkSheet currentWorksheet, string title, int rowSize = 2)
        {
            // Title row: the text sits bold on gray in the first cell, and the other rowSize - 1
            // cells are gray blanks. For example, rowSize 3 gives one title cell plus two gray
            // cells.
            try
            {
                Row tnRow = currentWorksheet.BuildExcelWorksheet_AddRow(rowSize);
                currentWorksheet.BuildExcelWorksheet_AddInlineStr(tnRow, 0, title, ExcelHelper.StyleGrayBackgroundBoldWhite, true);
                for (var i = 1; i < rowSize; i++)
                    currentWorksheet.BuildExcelWorksheet_AddInlineStr(tnRow, i, string.Empty, ExcelHelper.StyleGrayBackground, false);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Writes a note as an italic row placed between two blank rows, always two cells wide,
        /// whatever width the surrounding table used.
        /// </summary>
        private static void AddComment(ExcelWorkSheet currentWorksheet, string comment)
        {
            try
            {
                // add a filler row
                AddFillerRow(currentWorksheet);

                // The note text is in cell 0 and cell 1 gets only the off-white background, so the
                // row matches the two-cell filler rows around it.
                Row tnRow = currentWorksheet.BuildExcelWorksheet_AddRow(2);
                currentWorksheet.BuildExcelWorksheet_AddInlineStr(tnRow, 0, comment, ExcelHelper.StyleOffWhiteBackgroundItalicCharcoal, false);
                currentWorksheet.BuildExcelWorksheet_AddInlineStr(tnRow, 1, string.Empty, ExcelHelper.StyleOffWhiteBackground, false);

                // add a filler row
                AddFillerRow(currentWorksheet);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A blank spacer row of rowSize off-white cells, used between blocks. Callers pass 3 where
        /// their tables are three cells wide.
        /// </summary>
        private static void AddFillerRow(ExcelWorkSheet currentWorksheet, int rowSize = 2)
        {
            try
            {
                // Every cell of the row is written, so the spacer fills the whole width instead of
                // leaving gaps in the background.
                Row tnRow = currentWorksheet.BuildExcelWorksheet_AddRow(rowSize);
                for (var i = 0; i < rowSize; i++)
                {
                    currentWorksheet.BuildExcelWorksheet_AddInlineStr(tnRow, i, string.Empty, ExcelHelper.StyleOffWhiteBackgroundRight, false);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds a table to the worksheet
        /// </summary>
        /// <param name="currentWorksheet">The worksheet to add the title to</param>
        /// <param name="indent">spaces before first column</param>
        /// <param name="tableRows">Dictionary where the objects key = the rows first column and table rows value = the rows data</param>
        private static void AddTableToWorksheet(ExcelWorkSheet currentWorksheet, Dictionary<string, object> tableRows, int indent = 0, int columnCount = 2, bool italicKey = false)
        {
            // Writes one row per dictionary entry, in the order the dictionary is enumerated. An
            // empty dictionary writes nothing at all.
            try
            {
                foreach (var tableRow in tableRows)
                {
                    // Row width is the table width plus the indent. For example, indent 1 with
                    // columnCount 2 gives three cells: a blank at 0, the key at 1 and the value at
                    // 2.
                    Row tnRow = currentWorksheet.BuildExcelWorksheet_AddRow(columnCount + indent);

                    // add spaces before the first column
                    if (indent > 0)
                    {
                        // Leading indent cells are filled with the off-white background so that
                        // the indented blocks still have an unbroken background.
                        for (int i = 0; i < indent; i++)
                        {
                            currentWorksheet.BuildExcelWorksheet_AddInlineStr(tnRow, i, string.Empty, ExcelHelper.StyleOffWhiteBackground, false);
                        }
                    }

                    // Any key that begins with "Filler" is shown as an empty key cell, which lets
                    // callers add spacer rows while keeping the dictionary keys unique. Otherwise
                    // the key is italic when italicKey is set and bold when it is not.
                    if (tableRow.Key.StartsWith("Filler"))
                    {
                        currentWorksheet.BuildExcelWorksheet_AddInlineStr(tnRow, indent, string.Empty, ExcelHelper.StyleOffWhiteBackground, true);
                    }
                    else if (italicKey)
                    {
                        currentWorksheet.BuildExcelWorksheet_AddInlineStr(tnRow, indent, tableRow.Key, ExcelHelper.StyleOffWhiteBackgroundItalicCharcoal, true);

                    }
                    else
                    {
                        currentWorksheet.BuildExcelWorksheet_AddInlineStr(tnRow, indent, tableRow.Key, ExcelHelper.StyleOffWhiteBackgroundBoldCharcoal, true);
                    }

                    // add the value
                    if (tableRow.Value is string || tableRow.Value == null)
                    {
                        // Strings and null are written as inline text, with null becoming an empty
                        // string. Any other value, such as a count, is converted with ToString and
                        // passed to AddCellValue, so it is written as a cell value rather than
                        // inline text.
                        currentWorksheet.BuildExcelWorksheet_AddInlineStr(tnRow, indent + 1, tableRow.Value == null ? string.Empty : tableRow.Value.ToString()!,
                        ExcelHelper.StyleOffWhiteBackgroundCharcoal, true);
                    }
                    else
                    {
                        // if intenger convert to string to get the right datatype formatting
                        currentWorksheet.BuildExcelWorksheet_AddCellValue(tnRow, indent + 1, tableRow.Value.ToString()!, ExcelHelper.StyleOffWhiteBackgroundCharcoal);
                    }


                    // add spaces after
                    if (columnCount > 2)
                    {
                        // For tables wider than two cells, the trailing blanks start at index 2.
                        // For example, columnCount 3 with indent 0 fills cell 2 after the key at 0
                        // and the value at 1.
                        for (int i = 0; i < (columnCount - 2); i++)
                        {
                            currentWorksheet.BuildExcelWorksheet_AddInlineStr(tnRow, 2 + i, string.Empty, ExcelHelper.StyleOffWhiteBackground, false);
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
    }
}
