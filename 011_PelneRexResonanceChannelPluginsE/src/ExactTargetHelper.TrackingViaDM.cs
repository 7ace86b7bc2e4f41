/*
 * Records email tracking events (opens, clicks, bounces, unsubscribes) from the ExactTarget/SFMC
 * service into the local database, and keeps the tables and document collections that link sends
 * to channel executions. Each import overload works out a time window from the sync timestamps
 * kept as attributes on the settings element. It runs an extract job, hands the downloaded files
 * to a data-management (DM) import, and applies the imported states to offer history. It then
 * writes the capture time back to those attributes so the next run picks up from there. The
 * remaining helpers define, create and fill the tracking tables, branching on whether the adapter
 * is in document-database mode.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.EmailDataTransfer;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    /// <summary>
    /// This class contains methods that is common for both Email and EmailDataTransfer channel
    /// </summary>
    public partial class ExactTargetHelper
    {
        /// <summary>
        /// Checks a shared list of already-seen event keys and records the key on first sight. It
        /// returns false for a new key and true for a repeat, so callers can skip duplicate events
        /// across calls that share the same list. Any exception is logged and rethrown.
        /// </summary>
        private static bool IsEventExists(List<string> eventEntries, string subscriberKey, int channelExecutionId, string details = "")
        {
            try
            {
                bool eventExists = false;
                // The key joins the three parts with underscores. For example, subscriber "abc",
                // execution 42 and empty details give "abc_42_". Events that differ only in
                // details therefore count as distinct.
                string trackSubscriber = subscriberKey + "_" + channelExecutionId + "_" + details;

                if (eventEntries.Contains(trackSubscriber))
                {
                    eventExists = true;
                }
                else
                {
                    // Only unseen keys are added, so the caller's list grows by at most one entry
                    // per call.
                    eventEntries.Add(trackSubscriber);
                }

                return eventExists;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the in-memory definition of the data-transfer tracking table without touching the
        /// database. Column types come from the query generator, so they match the target database
        /// dialect.
        /// </summary>
        public static DatabaseTable GetDataTransferTrackingTable(DatabaseAdapterObjects dbObjects)
        {
            try
            {
                var table = new DatabaseTable
                {
                    TableName = "OfferHistory_SFDataTTracking",
                    Schema = dbObjects.QueryGenerator.WriteSchema
                };

                // Both string columns are capped at 50 characters by the generated database type.
                table.AddColumn("EmailName", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 50));
                table.AddColumn("DataExtensionKey",
                    ColumnDataType.String,
                    dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 50));
                table.AddColumn("ChannelExecutionID",
                    ColumnDataType.BigInteger,
                    dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.BigInteger));
                table.AddColumn("DateSent", ColumnDataType.DateTime, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.DateTime));

                return table;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Creates the data-transfer tracking table and its index in one executed batch.
        /// </summary>
        public static void CreateDataTransferTrackingTable(DatabaseAdapterObjects dbObjects)
        {
            try
            {
                // Document mode has no relational tables, so nothing is created there.
                if (dbObjects.IsDocumentDatabaseMode)
                {
                    return;
                }

                var table = GetDataTransferTrackingTable(dbObjects);

                List<string> query = new List<string>();
                // The create-table and index statements are appended to one list, so the index is
                // built in the same Execute call after the table exists.
                dbObjects.QueryGenerator.GetQueryStrings_CreateTable(query, table);
                // The clustered, non-unique index on EmailName lets several rows share an email
                // name.
                dbObjects.QueryGenerator.GetQueryStrings_IndexColumn(
                    query,
                    dbObjects.QueryGenerator.WriteSchema,
                    "OfferHistory_SFDataTTracking",
                    new DatabaseIndex("IX_OfferHistory_SFDataTTracking", new List<string> { "EmailName" }) { IsUnique = false, IsClustered = true });

                dbObjects.DatabaseAccess.Execute(query);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Imports tracking events for the Email channel. Either an extract job is started for a
        /// time window or the channel's automation path is used (DecryptImportedFile). The
        /// downloaded file is then loaded through DM into a table or collection and applied to
        /// offer history. Finally the sync attributes on elemDetails are advanced. Every early
        /// return leaves those attributes as they were, so the next run covers the same window
        /// again.
        /// </summary>
        [Localizable(false)]
        public static void ImportEmailTrackingDataViaDM(
            string operationalConnectionString,
            ChannelExactTargetEmail channel,
            XElement elemDetails,
            List<ChannelExecution> activeFulfillmentActivities,
            DatabaseAdapterObjects databaseObjects,
            string suppressionTable)
        {
            try
            {
                // This zone is passed to the extract job and also used to convert the capture time
                // that is written back to the attributes.
                TimeZoneInfo timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time");
                // A random zip name links the extract job to the file processing step that
                // follows. Both receive the same fileName.
                var fileName = string.Format("{0}.zip", Guid.NewGuid().ToString());
                var exactTargetClient = GetExactTargetClient(channel);
                // With no stored sync date, the window starts one month before now.
                var eventTimeStart = DateTime.UtcNow.AddMonths(-1);
                // The capture time is taken before the job runs and is the value written back at
                // the end. Events that arrive during this run are therefore still inside the next
                // run's window.
                var syncTimeCurrent = DateTime.UtcNow;
                channel.TraceEnabled = channel.IsSoapTracingEnabled;

                // In the automation path there is no window, no availability check and, at the
                // end, no attribute update.
                if (!channel.DecryptImportedFile)
                {
                    // Candidate start times are gathered from six attributes on the settings
                    // element.
                    List<DateTime?> synchDates = new();
                    AddDateToSynchDates(synchDates, elemDetails, "lastExport", true);
                    AddDateToSynchDates(synchDates, elemDetails, "lastSynchOE", true);
                    AddDateToSynchDates(synchDates, elemDetails, "lastSynchCE", true);
                    AddDateToSynchDates(synchDates, elemDetails, "lastSynchUSE", true);
                    AddDateToSynchDates(synchDates, elemDetails, "lastSynchBE", true);
                    AddDateToSynchDates(synchDates, elemDetails, "lastSynchF", true);

                    if (synchDates.Count > 0)
                    {
                        // Picks the latest of the collected dates, ignoring entries without a
                        // value.
                        DateTime? synchDate = synchDates.Where(synchDate => synchDate.HasValue).OrderByDescending(synchDate => synchDate.Value).Select(synchDate => synchDate.Value).FirstOrDefault();
                        // The window reaches two hours before the last sync so events near that
                        // boundary are read again. For example, a latest sync of 10:00 gives a
                        // start of 08:00.
                        eventTimeStart = synchDate.Value.AddHours(-2);
                    }

                    // The checks run in order and stop at the first event type that has records.
                    // The import is skipped only when all four types report nothing since the
                    // window start.
                    if (!AreRecordsAvailable(exactTargetClient, "OpenEvent", eventTimeStart) &&
                        !AreRecordsAvailable(exactTargetClient, "ClickEvent", eventTimeStart) &&
                        !AreRecordsAvailable(exactTargetClient, "BounceEvent", eventTimeStart) &&
                        !AreRecordsAvailable(exactTargetClient, "UnsubEvent", eventTimeStart))
                    {
                        return;
                    }

                    // Starts the extract job for the window from eventTimeStart to
                    // syncTimeCurrent, using the generated file name.
                    ImportEmailTrackingViaDM_RunJob(exactTargetClient, fileName, timeZoneInfo, eventTimeStart, syncTimeCurrent);
                }
                else
                {
                    // The overload that takes the channel runs the job without a computed window.
                    ImportEmailTrackingViaDM_RunJob(exactTargetClient, channel);
                }

                // Reads the upload directory and data connection settings, which are shared by
                // file processing and the DM run.
                var dmOptions = ConfigurationHelper.GetValues(operationalConnectionString, new List<string> { "DataManagementUploadDirectory", "DataManagementDataConnection" });
                // Returns the path of the master file for the DM run. A blank result means there
                // is nothing to load.
                string dmMasterFilePath = ImportEmailTrackingViaDM_ProcessFiles(dmOptions, channel, fileName, operationalConnectionString);
                // The sync attributes are not advanced here, so the same window is read again next
                // time.
                if (string.IsNullOrWhiteSpace(dmMasterFilePath))
                {
                    return;
                }

                DatabaseTable dmAccessTable = null;
                string tableNameCopy;
                // In relational mode a staging table is built from the channel's settings and
                // created before DM writes into it. Its name is the import target.
                if (!databaseObjects.IsDocumentDatabaseMode)
                {
                    dmAccessTable = CreateStateDMTable(channel, databaseObjects.QueryGenerator, databaseObjects.QueryGenerator.WriteSchema);
                    List<string> queryGenerate = new();
                    databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(queryGenerate, dmAccessTable, string.Empty, string.Empty);
                    databaseObjects.DatabaseAccess.Execute(queryGenerate);
                    tableNameCopy = dmAccessTable.TableName;
                }
                else
                {
                    // In document mode no table is created. A unique collection name is generated
                    // for this run instead.
                    tableNameCopy = "PELNEREXSFMC" + Guid.NewGuid().ToString();
                }

                // Loads the master file into the staging table or collection. This must finish
                // before the state loader or offer-history update reads from it.
                ImportEmailTrackingViaDM_RunDM(dmOptions, dmMasterFilePath, databaseObjects, channel, tableNameCopy, operationalConnectionString);

                if (databaseObjects.IsDocumentDatabaseMode)
                {
                    // Maps source status names in the imported documents to the status names the
                    // loader should record.
                    var sourceToStatusOverrides = new Dictionary<string, string>()
                    {
                        { "Unsubscribed", "User Request" },
                        { "HardBounced", "Hard Bounce" }
                    };
                    // Document mode applies the imported states straight from the collection named
                    // tableNameCopy. Address-key matching is enabled and SMS is included.
                    new OutboundDeliveryStateLoader() { IsAddressKeyMatch = true }.ImportStateDataFromDocumentCollection(
                        channel,
                        operationalConnectionString,
                        databaseObjects,
                        activeFulfillmentActivities,
                        tableNameCopy,
                        isSmsInclusive: true,
                        null,
                        false,
                        sourceToStatusOverrides,
                        suppressionTable);
                }
                else
                {
                    // Relational mode updates offer history from the staging table built above.
                    UpdateOfferHistoryFromDMImport(channel, databaseObjects, activeFulfillmentActivities, suppressionTable, dmAccessTable, operationalConnectionString, elemDetails);
                }

                // The automation path ends here without moving any sync attribute.
                if (channel.DecryptImportedFile)
                {
                    return;
                }

                // The capture time is shifted into the same zone used for the job and stored in
                // round-trip "o" format.
                var time = TimeZoneInfo.ConvertTimeFromUtc(syncTimeCurrent, timeZoneInfo);
                var syncTimeNow = time.ToString("o");
                // Attribute returns null when the attribute is missing, and setting Value on it
                // would then fail. SetAttributeValue adds the attribute in that case.
                if (elemDetails.Attribute("lastExport") == null)
                {
                    elemDetails.SetAttributeValue("lastExport", syncTimeNow);
                }
                else
                {
                    elemDetails.Attribute("lastExport").Value = syncTimeNow;
                }

                if (elemDetails.Attribute("lastSynchOE") == null)
                {
                    elemDetails.SetAttributeValue("lastSynchOE", syncTimeNow);
                }
                else
                {
                    elemDetails.Attribute("lastSynchOE").Value = syncTimeNow;
                }

                if (elemDetails.Attribute("lastSynchCE") == null)
                {
                    elemDetails.SetAttributeValue("lastSynchCE", syncTimeNow);
                }
                else
                {
                    elemDetails.Attribute("lastSynchCE").Value = syncTimeNow;
                }

                if (elemDetails.Attribute("lastSynchUSE") == null)
                {
                    elemDetails.SetAttributeValue("lastSynchUSE", syncTimeNow);
                }
                else
                {
                    elemDetails.Attribute("lastSynchUSE").Value = syncTimeNow;
                }

                // Five attributes are advanced. lastSynchF is read when building the window but is
                // not written here.
                if (elemDetails.Attribute("lastSynchBE") == null)
                {
                    elemDetails.SetAttributeValue("lastSynchBE", syncTimeNow);
                }
                else
                {
                    elemDetails.Attribute("lastSynchBE").Value = syncTimeNow;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and rethrown, so the caller sees the original exception and
                // the attributes keep their old values.
                LoggerHelper.HandleException(ex);
                throw;
            }
        }


        /// <summary>
        /// Download tracking events into the outbox
        /// </summary>
        /// <param name="databaseObjects">Database adapter</param>
        /// <param name="channel">The instance of channel</param>
        /// <param name="elemDetails">XML document that contains settings</param>
        [Localizable(false)]
        public static void ImportEmailTrackingDataViaDM(
            string operationalConnectionString,
            EmailDataTransfer.ChannelEmailDataTransfer channel,
            XElement elemDetails,
            List<ChannelExecution> activeFulfillmentActivities,
            DatabaseAdapterObjects databaseObjects,
            string suppressionTable,
            StringBuilder syncLogBuilder)
        {
            // Data-transfer variant of the import. It follows the same window, job, DM and
            // attribute steps as the Email overload and adds progress entries to syncLogBuilder.
            // It always uses a relational staging table and passes the staging table object to the
            // DM run. The offer-history update also receives the channel's import table suffix and
            // the client.
            try
            {
                // Progress messages go into the caller's log builder in step order, so the last
                // entry shows how far a run got.
                ExtensionHelper.AddSyncLog(syncLogBuilder, $"Starting import email tracking data via DM");

                TimeZoneInfo timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time");
                var fileName = string.Format("{0}.zip", Guid.NewGuid().ToString());
                var eventTimeStart = DateTime.UtcNow.AddMonths(-1);
                var syncTimeCurrent = DateTime.UtcNow;
                var exactTargetClient = GetExactTargetClient(channel);
                channel.TraceEnabled = channel.IsSoapTracingEnabled;

                // Same branch as the Email overload. The automation path skips the window, the
                // availability check and the attribute update.
                if (!channel.DecryptImportedFile)
                {
                    List<DateTime?> synchDates = new();
                    AddDateToSynchDates(synchDates, elemDetails, "lastExport", true);
                    AddDateToSynchDates(synchDates, elemDetails, "lastSynchOE", true);
                    AddDateToSynchDates(synchDates, elemDetails, "lastSynchCE", true);
                    AddDateToSynchDates(synchDates, elemDetails, "lastSynchUSE", true);
                    AddDateToSynchDates(synchDates, elemDetails, "lastSynchBE", true);
                    AddDateToSynchDates(synchDates, elemDetails, "lastSynchF", true);

                    if (synchDates.Count > 0)
                    {
                        DateTime? synchDate = synchDates.Where(synchDate => synchDate.HasValue).OrderByDescending(synchDate => synchDate.Value).Select(synchDate => synchDate.Value).FirstOrDefault();
                        // Two hours of overlap before the latest stored sync date. With no stored
                        // date the one-month default stands.
                        eventTimeStart = synchDate.Value.AddHours(-2);
                    }

                    ExtensionHelper.AddSyncLog(syncLogBuilder, $"Test for any records to import");
                    // The return below leaves the log ending at this step when none of the four
                    // event types has records.
                    if (!AreRecordsAvailable(exactTargetClient, "OpenEvent", eventTimeStart) &&
                        !AreRecordsAvailable(exactTargetClient, "ClickEvent", eventTimeStart) &&
                        !AreRecordsAvailable(exactTargetClient, "BounceEvent", eventTimeStart) &&
                        !AreRecordsAvailable(exactTargetClient, "UnsubEvent", eventTimeStart))
                    {
                        return;
                    }

                    ExtensionHelper.AddSyncLog(syncLogBuilder, $"Run job via SFMC SOAP API Extract Request");
                    ImportEmailTrackingViaDM_RunJob(exactTargetClient, fileName, timeZoneInfo, eventTimeStart, syncTimeCurrent);
                }
                else
                {
                    // The automation path relies on a job configured on the service side instead
                    // of a computed extract window.
                    ExtensionHelper.AddSyncLog(syncLogBuilder, $"Run job via SFMC automations");
                    ImportEmailTrackingViaDM_RunJob(exactTargetClient, channel);
                }

                var dmOptions = ConfigurationHelper.GetValues(operationalConnectionString, new List<string> { "DataManagementUploadDirectory", "DataManagementDataConnection" });
                ExtensionHelper.AddSyncLog(syncLogBuilder, $"Imports email tracking data");
                string dmMasterFilePath = ImportEmailTrackingViaDM_ProcessFiles(dmOptions, channel, fileName, operationalConnectionString);
                // A blank master path ends the run before any table is created.
                if (string.IsNullOrWhiteSpace(dmMasterFilePath))
                {
                    return;
                }

                // Unlike the Email overload there is no document-mode branch, so a staging table
                // is always created here.
                var dmAccessTable = CreateStateDMTable(channel, databaseObjects.QueryGenerator, databaseObjects.QueryGenerator.WriteSchema);
                List<string> queryGenerate = new List<string>();
                databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(queryGenerate, dmAccessTable, string.Empty, string.Empty);
                databaseObjects.DatabaseAccess.Execute(queryGenerate);
                ExtensionHelper.AddSyncLog(syncLogBuilder, $"Running DM job to import data");
                // The staging table definition is passed in directly rather than its name.
                ImportEmailTrackingViaDM_RunDM(dmOptions, dmMasterFilePath, databaseObjects, channel, dmAccessTable, operationalConnectionString);
                ExtensionHelper.AddSyncLog(syncLogBuilder, $"Update OH table from DM import");
                // Must run after the DM load, since it reads the rows just loaded into the staging
                // table.
                UpdateOfferHistoryFromDMImport(channel, databaseObjects, activeFulfillmentActivities, suppressionTable, dmAccessTable, channel.DataManagementImportTableSuffix, exactTargetClient, operationalConnectionString);

                // As in the Email overload, the automation path leaves the sync attributes
                // untouched.
                if (channel.DecryptImportedFile)
                {
                    return;
                }

                // The capture time from the start of the run, converted to the job's zone, becomes
                // the next window's reference point.
                var time = TimeZoneInfo.ConvertTimeFromUtc(syncTimeCurrent, timeZoneInfo);
                var syncTimeNow = time.ToString("o");
                if (elemDetails.Attribute("lastExport") == null)
                {
                    elemDetails.SetAttributeValue("lastExport", syncTimeNow);
                }
                else
                {
                    elemDetails.Attribute("lastExport").Value = syncTimeNow;
                }

                if (elemDetails.Attribute("lastSynchOE") == null)
                {
                    elemDetails.SetAttributeValue("lastSynchOE", syncTimeNow);
                }
                else
                {
                    elemDetails.Attribute("lastSynchOE").Value = syncTimeNow;
                }

                if (elemDetails.Attribute("lastSynchCE") == null)
                {
                    elemDetails.SetAttributeValue("lastSynchCE", syncTimeNow);
                }
                else
                {
                    elemDetails.Attribute("lastSynchCE").Value = syncTimeNow;
                }

                if (elemDetails.Attribute("lastSynchUSE") == null)
                {
                    elemDetails.SetAttributeValue("lastSynchUSE", syncTimeNow);
                }
                else
                {
                    elemDetails.Attribute("lastSynchUSE").Value = syncTimeNow;
                }

                if (elemDetails.Attribute("lastSynchBE") == null)
                {
                    elemDetails.SetAttributeValue("lastSynchBE", syncTimeNow);
                }
                else
                {
                    elemDetails.Attribute("lastSynchBE").Value = syncTimeNow;
                }

                // Logged only on a full run. Early returns stop without this entry.
                ExtensionHelper.AddSyncLog(syncLogBuilder, $"Import email tracking data via DM completed");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the definition of the send tracking table.
        /// </summary>
        /// <param name="dbObjects">Database adapter</param>
        public static DatabaseTable GetTrackingTable(DatabaseAdapterObjects dbObjects)
        {
            // Defines the relational send tracking table (SendID, ChannelExecutionID, DateSent).
            // AddSendIdToTrackingTable uses this definition as its insert target.
            try
            {
                var table = new DatabaseTable
                {
                    TableName = "OfferHistory_SFMCTracking",
                    Schema = dbObjects.QueryGenerator.WriteSchema
                };
                // SendID is stored as a big integer, so the string passed to the insert is written
                // into an integer-typed column.
                table.AddColumn("SendID", ColumnDataType.BigInteger, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.BigInteger));
                table.AddColumn("ChannelExecutionID", ColumnDataType.BigInteger, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.BigInteger));
                table.AddColumn("DateSent", ColumnDataType.DateTime, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.DateTime));

                return table;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Describes the send-lookup document collection as a serialized document definition with
        /// four elements. The elements mirror the relational lookup table columns.
        /// </summary>
        private static DocumentDatabaseDefinition GetSendIDLookupDcumentDefinition()
        {
            var definition = new DocumentDatabaseDefinition
            {
                Name = SendIDCollectionName,
                CollectionName = SendIDCollectionName
            };

            var docObj = new DocumentDatabaseObject
            {
                DisplayName = SendIDCollectionName,
                Name = SendIDCollectionName,
                Elements = new(),
                EmbeddedObjects = new()
            };
            // In the document definition SendID is typed as a string, matching the string value
            // inserted in document mode.
            docObj.Elements.Add(new DocumentElement()
            {
                DisplayName = "SendID",
                Name = "SendID",
                DataType = ColumnDataType.String,
                PathName = "SendID"
            });
            docObj.Elements.Add(new DocumentElement()
            {
                DisplayName = "ChannelExecutionID",
                Name = "ChannelExecutionID",
                DataType = ColumnDataType.BigInteger,
                PathName = "ChannelExecutionID"
            });
            docObj.Elements.Add(new DocumentElement()
            {
                DisplayName = "DateSent",
                Name = "DateSent",
                DataType = ColumnDataType.DateTime,
                PathName = "DateSent"
            });
            // ChannelID is stored as text, the string form of the channel Guid.
            docObj.Elements.Add(new DocumentElement()
            {
                DisplayName = "ChannelID",
                Name = "ChannelID",
                DataType = ColumnDataType.String,
                PathName = "ChannelID"
            });

            // The object model is stored as JSON in the definition, serialized with
            // Newtonsoft.Json.
            definition.JSONDocumentDefinition = Newtonsoft.Json.JsonConvert.SerializeObject(docObj);

            return definition;
        }


        /// <summary>
        /// Defines the relational send-lookup table. It differs from the tracking table by the
        /// extra ChannelID column.
        /// </summary>
        private static DatabaseTable GetSendIdLookupTable(DatabaseAdapterObjects databaseAdapter)
        {
            try
            {
                var table = new DatabaseTable
                {
                    TableName = "NORTALIA_SFMCSendID_Lookup",
                    Schema = databaseAdapter.QueryGenerator.WriteSchema
                };
                table.AddColumn("SendID", ColumnDataType.BigInteger, databaseAdapter.QueryGenerator.GetDatabaseType(ColumnDataType.BigInteger));
                table.AddColumn("ChannelExecutionID", ColumnDataType.BigInteger, databaseAdapter.QueryGenerator.GetDatabaseType(ColumnDataType.BigInteger));
                table.AddColumn("DateSent", ColumnDataType.DateTime, databaseAdapter.QueryGenerator.GetDatabaseType(ColumnDataType.DateTime));
                // A Guid's default string form is 36 characters, which fits the 50-character
                // limit.
                table.AddColumn("ChannelID", ColumnDataType.String, databaseAdapter.QueryGenerator.GetDatabaseType(ColumnDataType.String, 50));

                return table;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Inserts a record into the specified SendID Tracking table
        /// </summary>
        /// <param name="dbObjects">Database Access</param>
        /// <param name="sendID">The Unique Identifier of the Exact Target send</param>
        /// <param name="channelExecutionID">The Channel Execution ID</param>
        public static void AddSendIdToTrackingTable(DatabaseAdapterObjects dbObjects, string sendID, int channelExecutionID, Guid channelID)
        {
            try
            {
                // In document mode the row goes into the shared sends collection, the same one
                // AddSendIdToLookupTable writes to, and it includes ChannelID.
                if(dbObjects.IsDocumentDatabaseMode)
                {
                    // This execution context is created without a definition, so inserts go
                    // straight to the named collection.
                    var executionContext = dbObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContextNoDefinition();
                    var dataList = new DocumentElementList();
                    dataList.Add("SendID", sendID);
                    dataList.Add("ChannelExecutionID", channelExecutionID);
                    // Document-mode rows carry a UTC timestamp.
                    dataList.Add("DateSent", DateTime.UtcNow);
                    dataList.Add("ChannelID", channelID.ToString());
                    executionContext.InsertIntoCollection(SendIDCollectionName, new List<DocumentElementList>() { dataList });
                }
                else
                {
                    // In relational mode the row goes into the tracking table, which has only
                    // three columns, so channelID is not stored.
                    dbObjects.DatabaseAccess.Execute(dbObjects.QueryGenerator.GetQueryString_InsertValueRow(
                        GetTrackingTable(dbObjects),
                        new List<AttributeConstant>
                            {
                                new AttributeConstant("SendID", sendID, ColumnDataType.BigInteger),
                                new AttributeConstant(
                                    "ChannelExecutionID",
                                    channelExecutionID,
                                    ColumnDataType.BigInteger),
                                new AttributeConstant("DateSent", DateTime.Now, ColumnDataType.DateTime)
                            }));
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Collection name shared by both send-recording methods in document mode.
        /// </summary>
        public static string SendIDCollectionName
        {
            get 
            {
                return "PelneRexSFMCSends"; 
            }
        }

        /// <summary>
        /// Records which channel execution and channel a send belongs to. Sends are written to the
        /// shared collection in document mode and to the lookup table otherwise.
        /// </summary>
        public static void AddSendIdToLookupTable(DatabaseAdapterObjects dbObjects, string sendID, int channelExecutionID, Guid channelID)
        {
            try
            {
                if(dbObjects.IsDocumentDatabaseMode)
                {
                    var executionContext = dbObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContextNoDefinition();
                    var dataList = new DocumentElementList();
                    dataList.Add("SendID", sendID);
                    dataList.Add("ChannelExecutionID", channelExecutionID);
                    dataList.Add("DateSent", DateTime.UtcNow);
                    dataList.Add("ChannelID", channelID.ToString());
                    executionContext.InsertIntoCollection(SendIDCollectionName, new List<DocumentElementList>() { dataList });
                }
                else
                {
                    // The create step runs before every relational insert, so the table and its
                    // index are in place before the first row is written.
                    CreateSendIdLookupTable(dbObjects);

                    // The four values line up with the four columns defined in
                    // GetSendIdLookupTable.
                    dbObjects.DatabaseAccess.Execute(dbObjects.QueryGenerator.GetQueryString_InsertValueRow(
                        GetSendIdLookupTable(dbObjects),
                        new List<AttributeConstant>
                            {
                                new AttributeConstant("SendID", sendID, ColumnDataType.BigInteger),
                                new AttributeConstant(
                                    "ChannelExecutionID",
                                    channelExecutionID,
                                    ColumnDataType.BigInteger),
                                new AttributeConstant("DateSent", DateTime.Now, ColumnDataType.DateTime),
                                new AttributeConstant("ChannelID", channelID.ToString(), ColumnDataType.String),
                            }));
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Creates the send-lookup table and its index in one batch. Document mode has no table to
        /// create, so it returns at once.
        /// </summary>
        public static void CreateSendIdLookupTable(DatabaseAdapterObjects databaseAdapter)
        {
            try
            {
                if (databaseAdapter.IsDocumentDatabaseMode)
                {
                    return;
                }

                var table = GetSendIdLookupTable(databaseAdapter);
                var query = new List<string>();
                databaseAdapter.QueryGenerator.GetQueryStrings_CreateTable(query, table);
                // The clustered index on SendID then ChannelID groups rows for lookups by send
                // within a channel. Being non-unique, it allows repeated pairs.
                databaseAdapter.QueryGenerator.GetQueryStrings_IndexColumn(
                    query,
                    databaseAdapter.QueryGenerator.WriteSchema,
                    table.TableName,
                    new DatabaseIndex("IX_NORTALIA_SFMCSendID_Lookup", new List<string> { "SendID", "ChannelID" }) { IsUnique = false, IsClustered = true });
                // Table and index statements run together in a single Execute call.
                databaseAdapter.DatabaseAccess.Execute(query);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
    }
}
