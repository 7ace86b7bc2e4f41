/*
 * Reads web form submissions from a queue and stores them. ReadMessage turns each queued XML
 * message of elem entries (n for name, v for value) into a WebFormSubmission, checks it against
 * the stored form definition, and adds it with publish-result counts to a WebFormLookups cache.
 * When configuration enables it, ReadMessage may also forward a trigger message to a separate
 * listener queue. ProcessMessages then works from that cache: it writes a request audit, stores
 * the submissions as documents or as relational rows keyed from seed tables, logs validation
 * errors, updates publish results and emails notifications. GetQueueReadingArguments prepares the
 * configuration, storage context and lazily created queue handle that ReadMessage shares.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Tasks;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Queues;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Utilities;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Attribute;
using Microsoft.EntityFrameworkCore;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    /// Processes form submissions for Web forms
    /// </summary>
    public class TaskProcessFormSubmissions : TaskProcessorQueueReaderBase
    {
        #region Constructor

        public TaskProcessFormSubmissions()
        {
        }

        #endregion

        /// <summary>
        /// Fixed label handed to the base class for this kind of queue.
        /// </summary>
        protected override string QueueType
        {
            get { return "Web form processing"; }
        }

        /// <summary>
        /// Only the configuration key name is given here; the queue path behind it is not read in
        /// this class.
        /// </summary>
        protected override string QueueConfigurationName
        {
            get { return "FormSubmissionQueuePath"; }
        }

        /// <summary>
        /// Create the object to store global results, the web form cache
        /// </summary>
        /// <returns></returns>
        protected override IQueueTaskResults CreateNewResultsObject()
        {
            // ReadMessage and ProcessMessages both cast the results object back with as
            // WebFormLookups, so any other type here would make those casts yield null.
            return new WebFormLookups();
        }

        /// <summary>
        /// Create the quuee processing arguments object
        /// </summary>
        /// <param name="connectionStrings">Connection strings object</param>
        /// <returns></returns>
        protected override QueueReadingArguments GetQueueReadingArguments(ConnectionStrings connectionStrings)
        {
            try
            {
                // One arguments object is built per run and later cast back with as
                // WebFormQueueReadingArguments in ReadMessage, which also stores its lazily opened
                // listener queue on it.
                var queueReadingArguments = new WebFormQueueReadingArguments()
                {
                    ConnectionStrings = connectionStrings
                };

                // Both listener settings are read in one call from the ClientAccess connection; a
                // missing key simply leaves the matching property untouched.
                var configValues = ConfigurationHelper.GetValues(connectionStrings.ClientAccess, new List<string> { "ListenerQueueIsEnabled", "ListenerQueuePath" });

                // The flag is taken only when the stored value is a real bool, so a string such as
                // "true" is ignored and the property keeps its initial value.
                if (configValues.ContainsKey("ListenerQueueIsEnabled") && configValues["ListenerQueueIsEnabled"] is bool)
                {
                    queueReadingArguments.OpsWflowEnabled = (bool)configValues["ListenerQueueIsEnabled"];
                }
                // The listener path is read only when the listener is enabled, so a path
                // configured without the flag is never used by ReadMessage.
                if (queueReadingArguments.OpsWflowEnabled && configValues.ContainsKey("ListenerQueuePath") && configValues["ListenerQueuePath"] is string)
                {
                    queueReadingArguments.OpsWflowQueuePath = (string)configValues["ListenerQueuePath"];
                }
                // This storage context is created once per run and is what ReadMessage uses to
                // load each form definition by its GUID.
                queueReadingArguments.StorageContext = new StorageDataContext(connectionStrings.OperationDatabase);
                return queueReadingArguments;
            }
            catch (Exception caughtEx)
            {
                // The exception is logged under the business policy and then rethrown, so a
                // failure here still propagates to the caller.
                LoggerHelper.HandleException(caughtEx, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Processes each message from the web form processing queue
        /// </summary>
        /// <param name="clientID">The client ID that is processing the messages</param>
        /// <param name="task"></param>
        /// <param name="connectionStrings">Connection strings object</param>
        /// <param name="databaseObjects">Database connection objects</param>
        /// <param name="queueArgs">Arguments created by GetQueueReadingArguments()</param>
        protected override void ProcessMessages(System.Guid? clientID, PelneRex.Shared.DataModels.Cluster.Task task, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, QueueReadingArguments queueArgs)
        {
            try
            {
                // The cache holds every form and submission gathered by ReadMessage;
                // ProcessMessages reads it but never adds submissions to it.
                var cache = this._cache as WebFormLookups;

                string operationDatabase = connectionStrings.OperationDatabase;

                #region Audit

                // TaskDetails is an XML string that carries the lastAudit attribute between runs;
                // it is parsed only when it is not blank.
                XElement details = null;
                if (!String.IsNullOrWhiteSpace(task.TaskDetails))
                {
                    details = ContextHelper.ConvertStringtoXML(task.TaskDetails);
                }
                // An empty task element stands in when there are no details or they failed to
                // convert, so the lastAudit lookups below never meet a null element.
                if (details == null)
                {
                    details = new XElement("task");
                }

                // True means the audit row is written and lastAudit is restamped; only the "empty
                // run already audited today" case below clears it.
                bool BlockChecks = true;

                var auditResult = new List<RequestAuditUpdate>();
                // Any failure while building the audit, including First on an empty endpoint list,
                // is swallowed; the audit is then sent with whatever the list holds and
                // BlockChecks stays true.
                try
                {
                    var res = new RequestAuditUpdate();
                    // The audit row is added to the list before its counts are summed, so the list
                    // holds the same object that the loop below updates.
                    res.Endpoint = RequestAuditHelper.GetAvailableEndpoints(RequestType.WebForms).First();
                    res.RequestCount = 0;
                    res.ResultCount = 0;
                    res.RequestDate = DateTime.Now;
                    auditResult.Add(res);
                    // RequestCount is the total number of submissions over all forms and
                    // ResultCount mirrors it; for example forms with 3 and 2 submissions give 5
                    // and 5.
                    foreach (var form in cache.WebForms)
                    {
                        res.RequestCount += form.Submissions.Count;
                        res.ResultCount = res.RequestCount;
                    }
                    // Runs that gathered no forms are audited at most once per calendar day,
                    // judged from the lastAudit attribute.
                    if (cache.WebForms.Any() == false)
                    {
                        if (details.Attribute("lastAudit") != null)
                        {
                            DateTime lastAuditDate;
                            if (DateTime.TryParse(details.Attribute("lastAudit").Value, out lastAuditDate))
                            {
                                // Dates are compared as short date strings, so only the day
                                // matters; a lastAudit stamped earlier today clears BlockChecks,
                                // while one from yesterday leaves the audit on.
                                if (lastAuditDate.ToShortDateString() == DateTime.Now.ToShortDateString())
                                {
                                    BlockChecks = false;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                // After an audit, lastAudit is restamped in the sortable "s" format, which
                // DateTime.TryParse reads back on the next run; the new details are written back
                // onto the task object.
                if (BlockChecks)
                {
                    RequestAuditHelper.AuditRequest(connectionStrings, auditResult, RequestType.WebForms);
                    details.SetAttributeValue("lastAudit", DateTime.Now.ToString("s"));
                    task.TaskDetails = ContextHelper.ConvertXMLtoString(details);
                }
                #endregion

                // With no forms nothing is stored, no errors are logged, publish results are not
                // updated and no emails are sent; only the audit above may have happened.
                if (cache.WebForms.Any() == false)
                {
                    return;
                }

                // Document mode writes one document per submission into a single collection; the
                // relational branch below builds tables and seeds instead.
                if (databaseObjects.IsDocumentDatabaseMode)
                {
                    var submissions = new List<DocumentElementList>();

                    //Write the submissions to the database
                    foreach (var form in cache.WebForms)
                    {
                        // The form's published metadata is parsed once per form and then attached
                        // to every one of its submissions.
                        JObject publishedMeta = null;
                        if (form.WebForm != null && form.WebForm.CustomMetaData != null && form.WebForm.CustomMetaData is MetaItems)
                        {
                            try
                            {
                                // Metadata that fails to parse as JSON is ignored, leaving
                                // publishedMeta null so that no PublishedMeta property is written.
                                publishedMeta = JObject.Parse((form.WebForm.CustomMetaData as MetaItems).GetJSONMetaString());
                            }
                            catch (Exception)
                            {
                            }
                        }

                        foreach (var submission in form.Submissions)
                        {
                            // The element joins the batch before it is filled; it is built up in
                            // place by the Add calls that follow.
                            var elem = new DocumentElementList();
                            submissions.Add(elem);

                            // Forms in the cache always have a WebForm, because ReadMessage
                            // returns before adding a form whose definition could not be loaded.
                            elem.Add("FormIdentifier", form.WebForm.FormIdentifier);
                            elem.Add("SubmissionDate", DateTime.UtcNow);
                            elem.Add("EmailAddress", submission.EmailAddress);
                            elem.Add("VisitorID", submission.VisitorID);
                            // Optional IDs are written only when present, so documents differ in
                            // which properties they carry.
                            if (submission.ChannelExecutionID.HasValue)
                            {
                                elem.Add("ChannelExecutionID", submission.ChannelExecutionID.Value);
                            }
                            if (!string.IsNullOrEmpty(submission.RPContactID))
                            {
                                elem.Add("RPContactID", submission.RPContactID);
                            }

                            // Field values become a nested element keyed by field name, in
                            // submission order.
                            var vals = new DocumentElementList();
                            foreach (var value in submission.Values)
                            {
                                vals.Add(value.Name, value.FieldValue);
                            }
                            if (form.WebForm != null)
                            {
                                elem.Add("Values", vals);
                            }
                            if (publishedMeta != null)
                            {
                                elem.Add("PublishedMeta", publishedMeta);
                            }
                        }
                    }

                    // All submissions for all forms go to the database in a single bulk insert,
                    // and only when there is at least one.
                    if (submissions.Any())
                    {
                        var exec = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContextNoDefinition();
                        exec.PerformBulkInsert(
                            DocumentDatabaseCatalogHelper.CollectionPelneRexWebForms,
                            submissions);
                    }
                }
                else
                {
                    // This setting chooses the relational layout: true stores each submission's
                    // fields as one JSON string, false stores one row per field in a separate
                    // table.
                    var writeFieldsAsJSON = ConfigurationHelper.GetValue<bool>(connectionStrings.OperationDatabase, "FormSubmissionPersistFieldsAsJSON");

                    var queryGenerator = databaseObjects.QueryGenerator;
                    // This data context is passed only to the table construction helper for the
                    // submission table.
                    var databaseObjecsContext = new DatabaseObjectsDataContext(connectionStrings.OperationDatabase, false);

                    // Create statements for the form and field tables are collected here and run
                    // together at the first Execute call, before any data is written.
                    var queries = new List<string>();

                    #region Write form identifiers
                    //The NORTALIA_WebForm table might not exist in some cases
                    //       - if this is the case, create it.
                    var webFormTable = new DatabaseTable
                    {
                        DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                        Schema = queryGenerator.WriteSchema,
                        TableName = "NORTALIA_WebForm"
                    };
                    // The form table maps each form identifier to an integer FormID, which is then
                    // used in the submission and field rows.
                    webFormTable.AddColumn("FormID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false), 0);
                    webFormTable.AddColumn("FormName", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, true), 0);
                    queryGenerator.GetQueryStrings_CreateTable(
                        queries,
                        webFormTable,
                        new PrimaryKeyIndex("FormID"),
                        null,
                        true);
                    #endregion

                    // Submission rows use FormSubmissionID values reserved from the
                    // WebFormSubmission seed rather than a database-generated key.
                    var webFormSubmission = new DatabaseTable
                    {
                        DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                        Schema = queryGenerator.WriteSchema,
                        TableName = "NORTALIA_WebFormSubmission"
                    };
                    webFormSubmission.AddColumn("FormSubmissionID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false), 0);
                    webFormSubmission.AddColumn("FormID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false), 0);
                    webFormSubmission.AddColumn("SubmissionDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, false), 0);
                    webFormSubmission.AddColumn("EmailAddress", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 256, true), 0);
                    webFormSubmission.AddColumn("VisitorID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, true), 0);
                    webFormSubmission.AddColumn("ChannelExecutionID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, true), 0);
                    // The RPContactID column type depends on the generator: a 30-character string
                    // when incrementing ints are not supported, otherwise a 64-bit integer; the
                    // insert code below makes the same choice.
                    if (queryGenerator.IsIncrementingIntSupported == false)
                    {
                        webFormSubmission.AddColumn("RPContactID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 30, true), 0);
                    }
                    else
                    {
                        webFormSubmission.AddColumn("RPContactID", ColumnDataType.BigInteger, queryGenerator.GetDatabaseType(ColumnDataType.BigInteger, 0, true), 0);
                    }
                    // PublishHistoryID holds the publish history record that ReadMessage found for
                    // the submission, when there is one.
                    webFormSubmission.AddColumn("PublishHistoryID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, true), 0);

                    // The Fields column only exists in JSON mode. In the other mode, field values
                    // go to NORTALIA_WebFormFieldSubmission instead, so exactly one of the two storage
                    // layouts is created.
                    if (writeFieldsAsJSON)
                    {
                        webFormSubmission.AddColumn("Fields", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 10000, true), 0);
                    }

                    // The submission table is built through the campaign output helper instead of
                    // the plain generator call used for the other tables.
                    queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(
                        connectionStrings,
                        webFormSubmission,
                        databaseObjects,
                        databaseObjecsContext,
                        new PrimaryKeyIndex("FormSubmissionID"),
                        null,
                        new List<DatabaseIndex>(),
                        new List<string>(),
                        NORTALIATableType.Other,
                        null));

                    // The table description is built even in JSON mode because its name is needed
                    // later; its columns are added only in per-field mode.
                    var webFormFieldSubmission = new DatabaseTable
                    {
                        DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                        Schema = queryGenerator.WriteSchema,
                        TableName = "NORTALIA_WebFormFieldSubmission"
                    };
                    // NORTALIA_WebFormFieldSubmission is only created when fields are stored per row.
                    // Its FormFieldSubmissionID is passed as the auto-numbered column, so the
                    // insert-from-source below can leave it out.
                    if (writeFieldsAsJSON == false)
                    {
                        webFormFieldSubmission.AddColumn("FormFieldSubmissionID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false), 0);
                        webFormFieldSubmission.AddColumn("FormSubmissionID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false), 0);
                        webFormFieldSubmission.AddColumn("FormID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false), 0);
                        webFormFieldSubmission.AddColumn("FieldName", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, true), 0);
                        webFormFieldSubmission.AddColumn("FieldValue", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 4000, true), 0);
                        queryGenerator.GetQueryStrings_CreateTable(
                            queries,
                            webFormFieldSubmission,
                            new PrimaryKeyIndex("FormFieldSubmissionID"),
                            "FormFieldSubmissionID",
                            true);
                    }
                    // All table creation statements run here in one batch, before any identifiers
                    // or submission rows are written.
                    databaseObjects.DatabaseAccess.Execute(queries);

                    //Setup structure for importing form fields (will insert into NORTALIA_WebFormFieldSubmission after.
                    var formFieldImport = new DataTable("NORTALIAFormImport");
                    // These in-memory columns have the same names as the staging table created
                    // later, so the bulk insert can map them by name.
                    formFieldImport.Columns.Add("FormSubmissionID", typeof(int));
                    formFieldImport.Columns.Add("FormID", typeof(int));
                    formFieldImport.Columns.Add("FieldName", typeof(string));
                    formFieldImport.Columns.Add("FieldValue", typeof(string));

                    // This context is used only to reserve IDs from the Pulse_Seed table, and it
                    // is disposed once every form has been written.
                    using (ClientOpsContext context = ContextHelper.GetClientOpsContext(operationDatabase, false, false))
                    {

                        //Write the submissions to the database
                        foreach (var form in cache.WebForms)
                        {
                            //Only write queries if there are submissions
                            if (form.Submissions.Any())
                            {
                                #region Write form identifier if not present
                                // nextFormEntryID is the form's FormID, either found in the form
                                // table or newly reserved.
                                int nextFormEntryID;

                                // Each form gets its own batch, so a failure part way through
                                // leaves the forms already written in place.
                                queries = new List<string>();

                                // The form identifier goes through ValidateStringConstant before
                                // being placed inside the quoted literal of the lookup query.
                                var selectFormDetailsQuery = String.Format(
                                    "SELECT {0} FROM {1} WHERE {2} = '{3}'",
                                    queryGenerator.GetDatabaseObjectIndentifier("FormID"),
                                    webFormTable.FullDBName(queryGenerator),
                                    queryGenerator.GetDatabaseObjectIndentifier("FormName"),
                                    queryGenerator.ValidateStringConstant(form.WebForm.FormIdentifier));

                                // A null or DBNull result means the form has no row yet; any other
                                // value is converted to an int FormID.
                                object result = databaseObjects.DatabaseAccess.ExecuteScalar(selectFormDetailsQuery);
                                if (result == null || DBNull.Value.Equals(result))
                                {
                                    // The form has no row in NORTALIA_WebForm yet, so a new FormID is
                                    // taken from the WebForm seed and its insert is queued in the
                                    // same batch as the submission rows. That way both are sent
                                    // together in one Execute call.
                                    nextFormEntryID = context.GetNextSeedWithRetry("Pulse_Seed", "SeedType", "CurrentSeed", "WebForm", 1, 100).NextSeedInt;
                                    queries.Add(queryGenerator.GetQueryString_InsertValueRow(
                                        webFormTable,
                                        new List<AttributeConstant>
                                    {
                                        new AttributeConstant("FormID", nextFormEntryID, ColumnDataType.Integer),
                                        new AttributeConstant("FormName", form.WebForm.FormIdentifier, ColumnDataType.String)
                                    }));
                                }
                                else
                                {
                                    nextFormEntryID = Convert.ToInt32(result);
                                }
                                #endregion

                                //Get next ID
                                var formSubIdStart = context.GetNextSeedWithRetry("Pulse_Seed", "SeedType", "CurrentSeed", "WebFormSubmission", form.Submissions.Count, 100).NextSeedInt - form.Submissions.Count + 1;

                                foreach (var submission in form.Submissions)
                                {
                                    // Email and visitor are always written, even when empty; the
                                    // optional columns below are added only when they have a
                                    // value.
                                    var subqueries = new List<AttributeConstant>
                                    {
                                        new AttributeConstant("FormSubmissionID", formSubIdStart, ColumnDataType.Integer),
                                        new AttributeConstant("FormID", nextFormEntryID, ColumnDataType.Integer),
                                        new AttributeConstant("SubmissionDate", DateTime.Now, ColumnDataType.DateTime),
                                        new AttributeConstant("EmailAddress", submission.EmailAddress, ColumnDataType.String),
                                        new AttributeConstant("VisitorID", submission.VisitorID, ColumnDataType.String),
                                    };
                                    if (submission.ChannelExecutionID.HasValue)
                                    {
                                        subqueries.Add(new AttributeConstant("ChannelExecutionID", submission.ChannelExecutionID.Value, ColumnDataType.Integer));
                                    }
                                    if (!string.IsNullOrEmpty(submission.RPContactID))
                                    {
                                        long parsedContactIdAsInt;
                                        // A numeric contact ID is written as a 64-bit integer when
                                        // the column was created as BigInteger; otherwise the raw
                                        // string is written.
                                        if (queryGenerator.IsIncrementingIntSupported && long.TryParse(submission.RPContactID, out parsedContactIdAsInt))
                                        {
                                            subqueries.Add(new AttributeConstant("RPContactID", parsedContactIdAsInt, ColumnDataType.BigInteger));
                                        }
                                        else
                                        {
                                            subqueries.Add(new AttributeConstant("RPContactID", submission.RPContactID, ColumnDataType.String));
                                        }
                                    }
                                    if (submission.PublishHistoryID.HasValue)
                                    {
                                        subqueries.Add(new AttributeConstant("PublishHistoryID", submission.PublishHistoryID.Value, ColumnDataType.Integer));
                                    }
                                    // In JSON mode the fields go into the Fields column of the
                                    // submission row itself, and no field rows are staged.
                                    if (writeFieldsAsJSON)
                                    {
                                        // Entries from a multi-select list share one JSON array
                                        // per field name, so their repeated names become one
                                        // property.
                                        var multiselects = new Dictionary<string, JArray>();

                                        var json = new JObject();
                                        foreach (var value in submission.Values)
                                        {
                                            if (value.IsMultiSelectList)
                                            {
                                                if (!multiselects.ContainsKey(value.Name))
                                                {
                                                    multiselects.Add(value.Name, new JArray());
                                                    json.Add(new JProperty(value.Name, multiselects[value.Name]));
                                                }
                                                // For example, a list box field "colors" sent as
                                                // "red,blue" gives the property "colors": ["red",
                                                // "blue"].
                                                multiselects[value.Name].Add(new JValue(value.FieldValue));
                                            }
                                            else
                                            {
                                                // JObject.Add throws when a property name is already
                                                // present, so each single-valued name must appear
                                                // only once in Values.
                                                json.Add(new JProperty(value.Name, value.FieldValue));
                                            }
                                        }

                                        subqueries.Add(new AttributeConstant("Fields", json.ToString(), ColumnDataType.String));
                                    }
                                    // One insert statement per submission is queued; they all run
                                    // together with the form insert, if one was queued, at the
                                    // Execute call below.
                                    queries.Add(queryGenerator.GetQueryString_InsertValueRow(webFormSubmission,
                                            subqueries));

                                    //When inserting large numbers of rows into a database, SQL Server and Postgres
                                    //hit sub-optimal performance. Instead, create a temporary table for the import and
                                    //insert each row, then use the database to optimally copy the data.

                                    if (writeFieldsAsJSON == false)
                                    {
                                        // Each field value becomes one staging row tied to this
                                        // submission's reserved FormSubmissionID and its FormID.
                                        foreach (var value in submission.Values)
                                        {
                                            var dr = formFieldImport.NewRow();
                                            dr["FormSubmissionID"] = formSubIdStart;
                                            dr["FormID"] = nextFormEntryID;
                                            dr["FieldName"] = value.Name;
                                            dr["FieldValue"] = value.FieldValue;
                                            formFieldImport.Rows.Add(dr);
                                        }
                                    }

                                    // The ID moves to the next one in the reserved block, keeping
                                    // IDs and submissions in the same order.
                                    formSubIdStart++;
                                }

                                // Sends this form's insert statements in one batch.
                                databaseObjects.DatabaseAccess.Execute(queries);
                            }
                        }
                    }

                    // The field rows go through the NORTALIAFormImport staging table. It is created,
                    // bulk loaded, copied into NORTALIA_WebFormFieldSubmission with the auto-numbered
                    // FormFieldSubmissionID left out, and then dropped. The staging table uses a
                    // fixed name, so two runs sharing a schema at the same time would use the same
                    // table.
                    if (writeFieldsAsJSON == false)
                    {
                        // This table description mirrors the columns of formFieldImport, so that
                        // the bulk insert and the copy below line up by name.
                        queries = new List<string>();
                        var importTable = new DatabaseTable
                        {
                            DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                            Schema = queryGenerator.WriteSchema,
                            TableName = "NORTALIAFormImport"
                        };
                        importTable.AddColumn("FormSubmissionID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false), 0);
                        importTable.AddColumn("FormID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false), 0);
                        importTable.AddColumn("FieldName", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, true), 0);
                        importTable.AddColumn("FieldValue", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 4000, true), 0);
                        // The staging table is created with no primary key and no auto-numbered
                        // column.
                        queryGenerator.GetQueryStrings_CreateTable(
                            queries,
                            importTable,
                            "",
                            "");
                        // The staging table must exist before the bulk insert below, so its create
                        // statement runs on its own first.
                        databaseObjects.DatabaseAccess.Execute(queries);

                        //Write to temporary table for bulk insert purposes
                        databaseObjects.DatabaseAccess.PerformBulkInsert(importTable.Schema, importTable.TableName, formFieldImport);

                        // The copy and the drop are queued together, so the staging table is
                        // removed in the same batch that empties it into the field table.
                        queries = new List<string>();
                        // The column list is taken from importTable, so the staging table's
                        // columns must match the names in NORTALIA_WebFormFieldSubmission, apart from
                        // its own key.
                        queryGenerator.GetQueryStrings_TableInsertFromSource(
                            queries,
                            queryGenerator.WriteSchema,
                            importTable.TableName,
                            webFormFieldSubmission.TableName,
                            importTable.GetAsAttributeGroup("FormFieldSubmissionID"),
                            importTable.DatabaseColumns.Select(col => col.ColumnName).ToList(),
                            new List<string>(),
                            new List<IAttribute>(),
                            "FormFieldSubmissionID",
                            false,
                            false);

                        // Dropping the staging table means the next run has to create it again
                        // with the statement above.
                        queryGenerator.GetQueryStrings_DropTable(queries, importTable.Schema, importTable.TableName);

                        // Runs the copy into NORTALIA_WebFormFieldSubmission followed by the drop.
                        databaseObjects.DatabaseAccess.Execute(queries);
                    }
                }

                // Validation errors are reported after the submissions are stored, and a failure
                // while logging them is handled here without stopping publish results or emails.
                try
                {
                    var sbValidationErrors = new StringBuilder(128);
                    var anyErrors = false;
                    sbValidationErrors.AppendLine("Web form submission errors:");
                    foreach (var form in cache.WebForms)
                    {
                        if (form.Errors.Any())
                        {
                            anyErrors = true;
                            foreach (var err in form.Errors)
                            {
                                // Each line has the form "[FormName] message   (Count: n)", where
                                // the count comes from how many times AddError recorded that
                                // message.
                                sbValidationErrors.AppendLine(String.Format("[{0}] {1}   (Count: {2})", form.WebForm.Name, err.ErrorMessage, err.Count));
                            }
                        }
                    }
                    // The header line alone is never logged; the text is written only when at
                    // least one form has errors.
                    if (anyErrors)
                    {
                        LoggerHelper.Log(sbValidationErrors.ToString(), TraceEventType.Error);
                    }
                }
                catch (Exception caughtEx)
                {
                    LoggerHelper.HandleException(caughtEx, "Business Exception Policy");
                }


                // Publish result counts gathered by ReadMessage are written only after storage has
                // succeeded, because any earlier exception rethrows and skips this call.
                WebPublishingHelper.UpdatePublishResults(operationDatabase, cache.Results);

                // Emails go out last, so a storage failure above means no notification is sent for
                // that run.
                SendEmails(connectionStrings.ClientAccess, cache.WebForms);
            }
            catch (Exception caughtEx)
            {
                // Every failure in this method that is not caught further in is logged and
                // rethrown to the caller.
                LoggerHelper.HandleException(caughtEx, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Process a single form submission
        /// </summary>
        /// <param name="elemDetails">The details of an individual form submission</param>
        /// <param name="currentCache">The current results cache</param>
        /// <param name="queueArgs">Arguments that were created by GetQueueReadingArguments()</param>
        protected override void ReadMessage(XElement elemDetails, IQueueTaskResults currentCache, QueueReadingArguments queueArgs)
        {
            try
            {
                // Both casts depend on the objects created by CreateNewResultsObject and
                // GetQueueReadingArguments; any other types make them null.
                var cache = currentCache as WebFormLookups;
                var args = queueArgs as WebFormQueueReadingArguments;

                // The nortaliaEmail value is not an address but the name of the form field that
                // carries one; it is matched against field names below.
                string subscribedEmail = string.Empty;
                var elEmail = elemDetails.Elements("elem").Where(elm => elm.Attribute("n") != null && elm.Attribute("v") != null && elm.Attribute("n").Value == "nortaliaEmail").FirstOrDefault();
                if (elEmail != null)
                {
                    subscribedEmail = elEmail.Attribute("v").Value;
                }

                try
                {
                    // The trigger block has its own try, so a failure in sending the trigger only
                    // gets logged and the submission is still read.
                    var sendCheck = elemDetails.Elements("elem").Where(elm => elm.Attribute("n") != null && elm.Attribute("v") != null && elm.Attribute("n").Value == "nortaliaTrKey").FirstOrDefault();
                    // Trigger messages are sent only when the listener queue is enabled in
                    // configuration, a path is set, and the message carries an nortaliaTrKey element.
                    if (args.OpsWflowEnabled && !String.IsNullOrWhiteSpace(args.OpsWflowQueuePath) && sendCheck != null) // We have the required params to check for sending ops trigger messages
                    {
                        // Look for the required params in the ops params
                        // We need to check for custom fields
                        string nortaliaTrKey = String.Empty;
                        string sendAddress = String.Empty;
                        // The message takes the shape Root > Parameters plus TriggerKey and, when
                        // found, SendAddress.
                        XElement xmpWfParams = new XElement("Root");
                        XElement opsWfSendParams = new XElement("Parameters");
                        xmpWfParams.Add(opsWfSendParams);
                        // Every elem that has both n and v is sorted into the trigger key, the
                        // send address or a parameter; the first matching branch wins.
                        foreach (var item in elemDetails.Elements("elem"))
                        {
                            if (item.Attribute("n") != null && item.Attribute("v") != null)
                            {
                                var key = item.Attribute("n").Value;
                                var value = item.Attribute("v").Value;
                                // The trigger key itself is kept out of Parameters and goes into
                                // its own TriggerKey element.
                                if (key == "nortaliaTrKey")
                                {
                                    nortaliaTrKey = value;
                                }
                                else if (key != null && key.Equals("sendaddress", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // A field named sendaddress in any case sets the address and
                                    // is not copied into Parameters.
                                    sendAddress = value;
                                }
                                else if (!string.IsNullOrEmpty(subscribedEmail) && key == subscribedEmail && string.IsNullOrWhiteSpace(sendAddress)) // Cater for custom email address field.
                                {
                                    // The field named by nortaliaEmail supplies the address only
                                    // when none has been set yet, and, unlike sendaddress, it is
                                    // also kept as a parameter.
                                    sendAddress = value;
                                    // XmlConvert.EncodeName escapes names that are not valid XML
                                    // names; for example "first name" becomes "first_x0020_name".
                                    opsWfSendParams.Add(new XElement(XmlConvert.EncodeName(key), value));
                                }
                                else if (key != null && !key.StartsWith("nortalia")) // Non system field
                                {
                                    // Other system fields, whose names start with "nortalia", are
                                    // left out of the trigger parameters.
                                    opsWfSendParams.Add(new XElement(XmlConvert.EncodeName(key), value));
                                }
                            }
                        }
                        xmpWfParams.Add(new XElement("TriggerKey", nortaliaTrKey));
                        // SendAddress is added only when an address was found, so the message may
                        // carry just the trigger key and parameters.
                        if (!String.IsNullOrWhiteSpace(sendAddress))
                        {
                            xmpWfParams.Add(new XElement("SendAddress", sendAddress));
                        }
                        // The listener queue is opened on first use and kept on the shared
                        // arguments object, so later messages in the same run reuse it.
                        if (args.OpsQueueInstance == null)
                        {
                            QueueConnectors queueConnectors = CollectionPersistence.GetObjectCollection<QueueConnectors>(args.ConnectionStrings.ClientAccess, false);
                            IQueueConnector webQueueConnector = queueConnectors.GetWebQueueConnector();
                            args.OpsQueueInstance = webQueueConnector.GetInstance(args.OpsWflowQueuePath, QueueFunction.Send, 5);
                        }
                        args.OpsQueueInstance.SendMessage(xmpWfParams.ToString(), 7, "");
                    }
                }
                catch (Exception caughtEx)
                {
                    // A generic line is logged first and then the exception itself, after which
                    // reading goes on with the form data.
                    LoggerHelper.Log("Error sending ops trigger message", TraceEventType.Error);
                    LoggerHelper.HandleException(caughtEx, "Business Exception Policy");
                }

                //Form key
                var elFormID = elemDetails.Elements("elem").Where(elm => elm.Attribute("n") != null && elm.Attribute("v") != null && elm.Attribute("n").Value == "nortaliaID").FirstOrDefault();
                // Messages without a parsable nortaliaID form key, or whose form cannot be loaded, are
                // dropped without any error being recorded.
                if (elFormID == null)
                {
                    return;
                }

                // The nortaliaID value must be a GUID, since it is used both to find the form in
                // the cache and to load its definition.
                Guid formID;
                if (!Guid.TryParse(elFormID.Attribute("v").Value, out formID))
                {
                    return;
                }

                // An unparsable nortaliaPagePublishID is treated as absent, so no publish result
                // is counted for that submission.
                var elPublishID = elemDetails.Elements("elem").Where(elm => elm.Attribute("n") != null && elm.Attribute("v") != null && elm.Attribute("n").Value == "nortaliaPagePublishID").FirstOrDefault();
                int? publishID = null;
                int pid;
                if (elPublishID != null)
                {
                    if (int.TryParse(elPublishID.Attribute("v").Value, out pid))
                    {
                        publishID = pid;
                    }
                }

                // Each form is loaded from storage at most once per run; later submissions for the
                // same GUID reuse the cached entry.
                var form = cache.WebForms.Where(frm => frm.WebForm.ID == formID).FirstOrDefault();
                if (form == null)
                {
                    form = new WebFormLookup();
                    // Forms whose definition cannot be loaded are not cached, so each such message
                    // repeats the lookup and is then dropped.
                    form.WebForm = (WebFormContent)args.StorageContext.GetSerializationObject(formID, false);
                    if (form.WebForm == null)
                    {
                        return;
                    }
                    cache.WebForms.Add(form);
                }

                int? webFormPublishHistoryID = null;
                if (publishID.HasValue)
                {
                    // A result already counted for this form's publish and parent history is just
                    // incremented, without another database lookup.
                    var formPublish = cache.Results.Where(res => 
                        res.PublishID == form.WebForm.PublishID
                        && res.ParentHistoryInstanceID == publishID.Value).FirstOrDefault();
                    if (formPublish == null)
                    {
                        //Check to see if we have to look it up. Note that it's possible for divert splits to go to a web form one level
                        //down, so we need to scan all child channels for the web form, and use the first one we've got for tracking
                        //purpose. Note that also means that the Ops_PublishResult is not necessarily shown for the web form
                        using (var context = new WebPublishingDataContext(args.ConnectionStrings.OperationDatabase))
                        {
                            // The first history record under the parent publish that belongs to
                            // this form's publish is used, which lets a form reached one level
                            // down still be tracked.
                            var publishRecord = context.op_PublishHistories.Where(pub =>
                                    pub.ParentHistoryID == publishID.Value
                                    && pub.PublishID == form.WebForm.PublishID)
                                .FirstOrDefault();
                            if (publishRecord != null)
                            {
                                // A new result starts at Value 1 for this submission; later
                                // matches in the run raise it through the increment below.
                                cache.Results.Add(new PublishResult
                                {
                                    Value = 1,
                                    HistoryInstanceID = publishRecord.HistoryID,
                                    PublishID = form.WebForm.PublishID,
                                    Detail = form.WebForm.FormIdentifier,
                                    ParentHistoryInstanceID = publishID.Value,
                                    ResultParameterID = new Guid("b5debe21-b81f-499f-950d-0d9abd12b729"),
                                    Name = "Form Submission"
                                });
                                // The found history ID is stored on the submission and later
                                // written to its PublishHistoryID column.
                                webFormPublishHistoryID = publishRecord.HistoryID;
                            }
                        }
                    }
                    else
                    {
                        formPublish.Value++;
                    }
                }

                // The visitor ID is kept as a string even when absent, in which case it stays
                // empty.
                string visitorKey = string.Empty;
                var elVisitorKey = elemDetails.Elements("elem").Where(elm => elm.Attribute("n") != null && elm.Attribute("v") != null && elm.Attribute("n").Value == "nortaliaVisitorID").FirstOrDefault();
                if (elVisitorKey != null)
                {
                    visitorKey = elVisitorKey.Attribute("v").Value;
                }

                // addSubmission turns false on the first required-field or validation failure, and
                // that submission is then dropped.
                bool addSubmission = true;
                var newSubmission = new WebFormSubmission
                {
                    VisitorID = visitorKey,
                    PublishHistoryID = webFormPublishHistoryID
                };

                // Fields are taken in the order of the form definition; static elements such as
                // text carry no input and are skipped.
                foreach (var formElement in form.WebForm.FormElements)
                {
                    if (formElement is WebFormElementStatic)
                    {
                        continue;
                    }
                    string fieldSubmittedValue = string.Empty;
                    // A field is matched by its n attribute alone, so an elem without v still
                    // counts as present and gives an empty value.
                    var elemElement = elemDetails.Elements("elem").Where(elm => elm.Attribute("n") != null && elm.Attribute("n").Value == formElement.FieldName).FirstOrDefault();
                    // A missing required field records an error and stops the loop, so the later
                    // fields of that submission are not checked.
                    if (elemElement == null && formElement is IWebFormEditableElement && ((IWebFormEditableElement)formElement).IsRequired)
                    {
                        form.AddError("Required element '" + formElement.Name + "' not present in submission");
                        addSubmission = false;
                        break;
                    }
                    else if (elemElement == null && formElement is WebFormElementCheckBox)
                    {
                        // Browsers usually omit unchecked checkboxes, so a missing optional
                        // checkbox is stored as "False".
                        fieldSubmittedValue = "False";
                    }
                    else if (elemElement == null)
                    {
                        // Any other missing optional field is simply left out of the stored
                        // values.
                        continue;
                    }
                    else if (elemElement.Attribute("v") != null)
                    {
                        // Submitted values are trimmed before validation and storage.
                        fieldSubmittedValue = elemElement.Attribute("v").Value.Trim();
                    }

                    string fieldNormalisedValue;
                    // An invalid value records an error against the form and drops the whole
                    // submission.
                    if (formElement is IWebFormEditableElement && !((IWebFormEditableElement)formElement).IsValidSubmission(fieldSubmittedValue, out fieldNormalisedValue))
                    {
                        form.AddError("Element '" + formElement.Name + "' has invalid submission");
                        addSubmission = false;
                        break;
                    }
                    fieldNormalisedValue = fieldSubmittedValue;

                    // The submission's email address comes from whichever form field is named by
                    // the nortaliaEmail element.
                    if (formElement.FieldName == subscribedEmail)
                    {
                        // The submission's EmailAddress is taken from whichever form field the
                        // nortaliaEmail element names, after trimming.
                        newSubmission.EmailAddress = fieldSubmittedValue;
                    }
                    // Field names are trimmed before being used as keys in storage and emails.
                    var fieldName = formElement.FieldName;
                    if (fieldName != null)
                    {
                        fieldName = fieldName.Trim();
                    }
                    //Special case - multi choice lists
                    if (formElement is WebFormElementListBox)
                    {
                        // A list box value is split on commas into one pair per choice; for
                        // example "a,b" gives two pairs named after the field, both marked as
                        // multi-select.
                        var normalizedValues = fieldNormalisedValue.Split(',');

                        foreach (var normalizedValue in normalizedValues)
                        {
                            newSubmission.Values.Add(new WebFormNameValuePair
                            {
                                Name = fieldName,
                                FieldValue = normalizedValue,
                                IsMultiSelectList = true
                            });
                        }
                    }
                    else
                    {
                        newSubmission.Values.Add(new WebFormNameValuePair
                        {
                            Name = fieldName,
                            FieldValue = fieldNormalisedValue
                        });
                    }
                }

                // Elements marked c="1" are custom fields that are not in the form definition;
                // they are added without validation.
                var customFields = elemDetails.Elements("elem").Where(elemElement => elemElement.Attribute("c") != null && elemElement.Attribute("c").Value == "1").ToList();
                foreach (var customField in customFields)
                {
                    // Custom fields are stored only when they have a non-blank name and a
                    // non-empty value.
                    if (customField.Attribute("n") != null && !string.IsNullOrWhiteSpace(customField.Attribute("n").Value) && customField.Attribute("v") != null && !string.IsNullOrEmpty(customField.Attribute("v").Value))
                    {
                        newSubmission.Values.Add(new WebFormNameValuePair
                        {
                            Name = customField.Attribute("n").Value,
                            FieldValue = customField.Attribute("v").Value
                        });
                    }
                }

                // Tracking fields starting with "nortaliaTrk" are stored with the submission even
                // though they are not form elements. A name like "nortaliaTrKey" differs in case and
                // does not match.
                var nortaliaTrkFields = elemDetails.Elements("elem")
                    .Where(elm => elm.Attribute("n") != null && elm.Attribute("v") != null && elm.Attribute("n").Value.StartsWith("nortaliaTrk")).ToList();
                // These values are added before the addSubmission check, but they are kept only if
                // the submission is added.
                foreach (var field in nortaliaTrkFields)
                {
                    newSubmission.Values.Add(new WebFormNameValuePair
                    {
                        Name = field.Attribute("n").Value,
                        FieldValue = field.Attribute("v").Value
                    });
                }

                // Only submissions that passed every check get contact and execution IDs and are
                // added to the form.
                if (addSubmission)
                {
                    // The contact ID stays a string here; ProcessMessages decides whether to write
                    // it as a number or as text.
                    var contactIDField = elemDetails.Elements("elem").Where(elm => elm.Attribute("n") != null && elm.Attribute("v") != null && elm.Attribute("n").Value == "nortaliaCID").FirstOrDefault();
                    if (contactIDField != null)
                    {
                        var rpContactIDValue = contactIDField.Attribute("v").Value;
                        if (!string.IsNullOrEmpty(rpContactIDValue))
                        {
                            //NOTE: We can't parse a value to an INT here - if we are using a database that isn't SQL server don't support 64 bit IDs
                            //ie Postgres, while identifiers in the ID column might fit in an INT64, this can't be inserted into a column of type
                            //int32 - which makes using autonumber columns tricky
                            newSubmission.RPContactID = rpContactIDValue;
                        }
                    }

                    // The channel execution ID is kept only when it parses as an int, and is left
                    // null otherwise.
                    var channelExecutionID = elemDetails.Elements("elem").Where(elm => elm.Attribute("n") != null && elm.Attribute("v") != null && elm.Attribute("n").Value == "nortaliaExID").FirstOrDefault();
                    if (channelExecutionID != null)
                    {
                        string channelExecutionIDValue = channelExecutionID.Attribute("v").Value;
                        int channelExID;
                        if (!string.IsNullOrEmpty(channelExecutionIDValue) && int.TryParse(channelExecutionIDValue, out channelExID))
                        {
                            newSubmission.ChannelExecutionID = channelExID;
                        }
                    }
                    // The submission joins the form's list, which ProcessMessages then stores and
                    // emails.
                    form.AddSubmission(newSubmission);
                }
            }
            catch (Exception caughtEx)
            {
                // Rethrown after logging, so a message that fails here ends the reading in the
                // caller rather than being skipped.
                LoggerHelper.HandleException(caughtEx, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Send out emails for the submissions. We send one email per submission because we don't want to send something
        /// that is too complex, and if we're doing one per submission, we're doing the same data everytime.
        /// </summary>
        private void SendEmails(string clusterConnection, List<WebFormLookup> forms)
        {
            try
            {
                // One SMTP helper is shared for all forms and submissions and is disposed once the
                // loops finish.
                using (var helper = new SMTPHelper())
                {
                    foreach (var form in forms)
                    {
                        // Forms with no notification addresses send nothing, whatever number of
                        // submissions they have.
                        if (form.WebForm.NotificationEmailAddresses.Any())
                        {
                            foreach (var sub in form.Submissions)
                            {
                                // Each email is sent in its own try, so one failed submission does
                                // not stop the rest.
                                try
                                {
                                    MailMessage mail = new MailMessage();
                                    foreach (var address in form.WebForm.NotificationEmailAddresses)
                                    {
                                        // Every notification address of the form receives each
                                        // submission's email.
                                        mail.To.Add(address.Address);
                                    }
                                    mail.Subject = String.Format("Web form submission - {0}", form.WebForm.Name);
                                    var plainDescription = String.Format("A new web form submission for form '{0}' has been processed", form.WebForm.Name);
                                    // The plain and HTML views carry the same details, and mail
                                    // clients pick one of the two to show.
                                    AlternateView plainView = AlternateView.CreateAlternateViewFromString(GetPlainContent(plainDescription, form.WebForm.NotificationMessage, form.WebForm.FormIdentifier, sub), null, "text/plain");
                                    mail.AlternateViews.Add(plainView);
                                    AlternateView htmlView = AlternateView.CreateAlternateViewFromString(GetHTMLContent(plainDescription, form.WebForm.NotificationMessage, form.WebForm.FormIdentifier, sub), null, "text/html");
                                    mail.AlternateViews.Add(htmlView);

                                    // Sends the message through the shared helper, once for each
                                    // submission.
                                    helper.Send(mail);
                                }
                                catch (Exception caughtEx)
                                {
                                    LoggerHelper.HandleException(caughtEx, "Business Exception Policy");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception caughtEx)
            {
                // Only failures outside the per-email try, such as creating the helper, reach here
                // and are rethrown.
                LoggerHelper.HandleException(caughtEx, "Business Exception Policy");
                throw;
            }

        }

        /// <summary>
        /// Generates a plain text body for the email
        /// </summary>
        /// <param name="description">Intro paragraph</param>
        /// <param name="formIdentifier"></param>
        /// <param name="submission"></param>
        /// <returns></returns>
        private string GetPlainContent(string description, string customMessage, string formIdentifier, WebFormSubmission submission)
        {
            // The text runs: description, blank line, optional custom message and blank line, then
            // the form identifier and one "Name: value" line per stored value.
            StringBuilder str = new StringBuilder();
            str.AppendLine(description);
            str.AppendLine("");
            if (!string.IsNullOrWhiteSpace(customMessage))
            {
                str.AppendLine(customMessage);
                str.AppendLine("");
            }
            str.AppendLine(String.Format("Form identifier: {0}", formIdentifier));
            // Values appear in stored order, so a multi-select field shows one line per chosen
            // option.
            foreach (var value in submission.Values)
            {
                str.AppendLine(String.Format("{0}: {1}", value.Name, value.FieldValue));
            }
            return str.ToString();
        }

        /// <summary>
        /// Generates an HTML component for the body of the email
        /// </summary>
        /// <param name="description"></param>
        /// <param name="formIdentifier"></param>
        /// <param name="submission"></param>
        /// <returns></returns>
        private string GetHTMLContent(string description, string customMessage, string formIdentifier, WebFormSubmission submission)
        {
            // The HTML is built with XElement so that field names and values are escaped as XML
            // text.
            var elemHtml = new XElement("html");
            var elemBody = new XElement("body");
            var elemHead = new XElement("head");
            var elemStyle = new XElement("style");

            elemHtml.Add(elemHead);
            elemHtml.Add(elemBody);
            elemHead.Add(elemStyle);

            #region Header styling
            // The brace and quote characters are passed as format arguments, since literal braces
            // in a format string would have to be doubled.
            StringBuilder sbStyle = new StringBuilder();
            sbStyle.AppendLine(
                String.Format("p {0}margin:0in;margin-bottom:.0001pt;font-size:11.0pt;font-family:{1}Calibri{1},{1}sans-serif{1};{2}",
                    '{', '"', '}'));
            sbStyle.AppendLine(
                "table {font: 10.0pt Calibri, Arial, Helvetica, sans-serif;" +
                "border-collapse: collapse; border: solid #005577 3px;\t}");

            sbStyle.AppendLine(
                "td {padding: 4 0.5em;}");
            elemStyle.Value = sbStyle.ToString();
            #endregion


            elemBody.Add(new XElement("p", description));
            // "nbsp" is a placeholder text; XElement would escape an ampersand written here, so
            // the entity is put back after serialization.
            elemBody.Add(new XElement("p", "nbsp"));
            if (!string.IsNullOrWhiteSpace(customMessage))
            {
                elemBody.Add(new XElement("p", customMessage));
                elemBody.Add(new XElement("p", "nbsp"));
            }
            elemBody.Add(new XElement("p", "Form details:"));

            // The table has a first row with the form identifier, followed by one row per
            // submitted value.
            var elemTable = new XElement("table");
            elemTable.SetAttributeValue("cellspacing", "2");
            elemTable.SetAttributeValue("cellpadding", "0");
            elemBody.Add(elemTable);

            var elemHeadRow = new XElement("tr");
            elemTable.Add(elemHeadRow);
            // The label cell comes first and the identifier second, matching the name and value
            // order of the rows below.
            var elemIdentifierValue = new XElement("td", "Form identifier");
            var elemIdentifierKey = new XElement("td", formIdentifier);
            elemHeadRow.Add(elemIdentifierValue);
            elemHeadRow.Add(elemIdentifierKey);
            // As in the plain version, each stored value becomes a row of name and value cells.
            foreach (var value in submission.Values)
            {
                var elemDetailsRow = new XElement("tr");
                elemTable.Add(elemDetailsRow);
                var elemDetailsKey = new XElement("td", value.Name);
                var elemDetailsValue = new XElement("td", value.FieldValue);
                elemDetailsRow.Add(elemDetailsKey);
                elemDetailsRow.Add(elemDetailsValue);
            }

            // The replacement runs on the finished markup, turning each nbsp placeholder into an
            // entity that the XML writer did not escape.
            var result = elemHtml.ToString().Replace("nbsp", "&nbsp");
            return result;
        }
    }
}
