/*
 * Keeps a LiveRamp upload tracking store and uses it to push finished segment uploads to
 * destination accounts. The store is a document collection or a relational table, chosen by
 * IsDocumentDatabaseMode. AddUploadToTrackingTable records each upload as undistributed.
 * DistributeSegment creates the table once per config, gathers recent undistributed rows per
 * channel execution through GetUploadTracking, asks the LiveRamp API whether each upload finished,
 * adds its segment to every destination account and then flags the row through
 * UpdateUploadTracking. GetTrackingTable and GetTrackingDocumentDefinition describe the same six
 * fields for the two storage modes, so a field change must be made in both and in the insert and
 * read code. Every method except ValidateRecordCount logs any exception through LoggerHelper and
 * rethrows it.
 */
using Newtonsoft.Json;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.LiveRamp.Api;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DataSampler;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
    /// <summary>
    /// Provides helper methods for operations with LiveRamp
    /// </summary>
    public static class LiveRampHelper
    {
        /// <summary>
        /// Returns list of accptable delimiter for upload file.
        /// </summary>
        public static List<string> AcceptableDelimiters { get; set; } = new List<string>() { ",", "|", "~", '\t'.ToString() };

        /// <summary>
        /// Add a row to the Uploadtracking table. This should be done when we upload a segment
        /// </summary>
        public static void AddUploadToTrackingTable(DatabaseAdapterObjects dbObjects, string nortaliaExecutionId, string distributeDetails, DateTime lastExecuted, int channelExecutionId, Guid channelId)
        {
            // Writes one tracking row per call with IsDistributed set to false, which is what
            // makes DistributeSegment pick it up later. Nothing checks for an existing row with
            // the same NORTALIA execution ID, so calling twice for one upload stores two rows.
            try
            {
                if (dbObjects.IsDocumentDatabaseMode)
                {
                    // Document mode inserts without a definition. The field names here must match
                    // GetTrackingDocumentDefinition, because the later filters in
                    // UpdateUploadTracking and GetUploadTracking address these exact names.
                    var executionContext = dbObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContextNoDefinition();
                    DocumentElementList elements = new DocumentElementList
                        {
                            {"NORTALIAExecutionID",nortaliaExecutionId },
                            {"ChannelExecutionID", channelExecutionId},
                            {"DateSent",lastExecuted },
                            {"ChannelID", channelId.ToString()},
                            {"DistributeDetails", distributeDetails},
                            {"IsDistributed", false}
                        };

                    // The collection name is the same literal used in
                    // GetTrackingDocumentDefinition. CreateTrackingTable prepares nothing in this
                    // mode, so no collection is set up before this insert.
                    executionContext.InsertIntoCollection("LiveRampUploadTracking", new List<DocumentElementList> { elements });
                }
                else
                {
                    // Relational mode builds the insert against the in-memory table description,
                    // so column names and types follow GetTrackingTable. The Guid is written
                    // through ToString, which gives its 36-character hyphenated form and fits the
                    // 100-character ChannelID column.
                    var trackingTable = GetTrackingTable(dbObjects);
                    string queryString = dbObjects.QueryGenerator.GetQueryString_InsertValueRow(trackingTable, new List<AttributeConstant>() {
                                    new AttributeConstant("NORTALIAExecutionID", nortaliaExecutionId, ColumnDataType.String),
                                    new AttributeConstant("ChannelExecutionID", channelExecutionId, ColumnDataType.Integer),
                                    new AttributeConstant("DateSent", lastExecuted, ColumnDataType.DateTime),
                                    new AttributeConstant("ChannelID", channelId.ToString(), ColumnDataType.String),
                                    new AttributeConstant("DistributeDetails", distributeDetails, ColumnDataType.String),
                                    new AttributeConstant("IsDistributed", false, ColumnDataType.Bool)
                            });
                    dbObjects.DatabaseAccess.Execute(queryString);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and then rethrown with a bare throw, so the caller still
                // receives the original exception and stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Marks a row in the LiveRamp Upload Tracking table as complete, via the LiveRamp NORTALIA Execution ID. 
        /// We do not use the Channel ID alone for this because we could be doing multiple uploads in multi tiered mode and each upload will 
        /// have a root channel id of the channel that it is attach to.
        /// </summary>
        public static void UpdateUploadTracking(DatabaseAdapterObjects databaseObjects, IChannelLiveRamp channel, string nortaliaExecutionId)
        {
            try
            {
                // Both branches set IsDistributed to true on the matched rows and leave the other
                // fields as AddUploadToTrackingTable wrote them.
                if (databaseObjects.IsDocumentDatabaseMode)
                {
                    var definition = GetTrackingDocumentDefinition();
                    // The filter matches on NORTALIAExecutionID only, so every row with that execution
                    // ID is marked as distributed, whatever its channel.
                    var rule = new DocumentDatabaseDecision()
                    {
                        DocumentDefinition = definition
                    };
                    rule.AddDecisionItem(
                        "NORTALIAExecutionID",
                        null,
                        nortaliaExecutionId,
                        DecisionAttributeNumericOperator.IsEqualTo);

                    // The context is created with the tracking definition so the filter can
                    // resolve its field names and types. The filter is attached before SetElements
                    // so the change is limited to rows with this execution ID.
                    var executionContext = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(definition);
                    executionContext.AddFilterRule(rule);
                    DocumentElementList elementList = new DocumentElementList
                            {
                                {"IsDistributed", true},
                            };
                    executionContext.SetElements(elementList);
                }
                else
                {
                    var table = GetTrackingTable(databaseObjects);
                    // The comparison column comes from the same table description used for the
                    // update, so its name and type agree with the table CreateTrackingTable
                    // builds.
                    var nortaliaExecutionIdField = new AttributeColumn(table.GetColumn("NORTALIAExecutionID"));
                    List<string> queryStrings = new List<string>();
                    List<string> columnsToUpdate = new List<string> { "IsDistributed" };
                    List<IAttribute> updateAttributes = new List<IAttribute> { new AttributeConstant("IsDistributed", true, ColumnDataType.Bool) };

                    // Relational counterpart of the document filter: it updates IsDistributed on
                    // every row whose NORTALIAExecutionID equals the given value.
                    var selRule = new SelectionRule(string.Empty, table.GetAsDefaultResolutionLevel("NORTALIAExecutionID"));
                    var ruleBase = new CriteriaList(string.Empty, table);
                    selRule.AddCriteria(ruleBase);
                    ruleBase.Add(new CriterionAttributeComparison(nortaliaExecutionIdField, new AttributeConstant(nortaliaExecutionId, ColumnDataType.String)));

                    // The generator appends its statements to queryStrings instead of returning
                    // them, and the whole list is then sent in one Execute call.
                    databaseObjects.QueryGenerator.GetQueryStrings_UpdateColumns(queryStrings, table, columnsToUpdate, updateAttributes, selRule, string.Empty);

                    databaseObjects.DatabaseAccess.Execute(queryStrings);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets a reference to the LiveRamp Upload Tracking table.
        /// </summary>
        public static DatabaseTable GetTrackingTable(DatabaseAdapterObjects dbObjects)
        {
            try
            {
                // Builds only an in-memory description and runs no query, so it is cheap to call
                // from every method that needs column references. CreateTrackingTable turns this
                // same description into the table, and Schema comes from the generator's write
                // schema.
                var tbl = new DatabaseTable()
                {
                    TableName = "LiveRampUploadTracking",
                    Schema = dbObjects.QueryGenerator.WriteSchema
                };
                // String sizes are 100 for the two identifiers and 2000 for DistributeDetails.
                // DistributeDetails holds the JSON that GetUploadTracking later deserializes, so
                // its length limit bounds that payload.
                tbl.AddColumn("NORTALIAExecutionID", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false), 0);
                tbl.AddColumn("ChannelExecutionID", ColumnDataType.Integer, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, false), 0);
                tbl.AddColumn("DateSent", ColumnDataType.DateTime, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, false), 0);
                tbl.AddColumn("ChannelID", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100, false), 0);
                tbl.AddColumn("DistributeDetails", ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 2000, false), 0);
                tbl.AddColumn("IsDistributed", ColumnDataType.Bool, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Bool, 0, false), 0);
                return tbl;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Creates the tracking table for LiveRamp if it's not there already.
        /// </summary>
        public static void CreateTrackingTable(DatabaseAdapterObjects dbObjects)
        {
            try
            {
                if (dbObjects.IsDocumentDatabaseMode)
                {
                    // Do nothing, no need to create the collection up front.
                }
                else
                {
                    var tbl = GetTrackingTable(dbObjects);
                    List<string> queryStrings = new List<string>();
                    string tableSchema = dbObjects.QueryGenerator.WriteSchema;
                    // The create-table statements are appended first and the index statements
                    // after them, so the table exists before the index when the list runs in
                    // order.
                    dbObjects.QueryGenerator.GetQueryStrings_CreateTable(queryStrings, tbl, null, null, true);
                    const string tableName = "LiveRampUploadTracking";
                    // With the constant above, the index is named IX_LiveRampUploadTracking.
                    var indexName = "IX_" + tableName;
                    var indexColumns = new List<string>()
                    {
                        "NORTALIAExecutionID"
                    };
                    var index = new DatabaseIndex(indexName, indexColumns);
                    // The index is non-unique because one NORTALIA execution can have several tracking
                    // rows. It is clustered on NORTALIAExecutionID because both the update and the
                    // lookup filter on that column.
                    index.IsUnique = false;
                    index.IsClustered = true;
                    // The index statements go into the same list as the table statements, so both
                    // are sent in the single Execute call below.
                    dbObjects.QueryGenerator.GetQueryStrings_IndexColumn(queryStrings, tableSchema, tableName, index);
                    dbObjects.DatabaseAccess.Execute(queryStrings);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs the algorithm to check LiveRamp to see if the upload has finished,
        /// and to then send the segment to the destination account.
        /// </summary>
        public static void DistributeSegment(
            InteractionWorkflowDataContext dataContext,
            IChannelLiveRamp channel,
            DatabaseAdapterObjects databaseObjects,
            List<ChannelExecution> activeFulfillmentActivities,
            XElement elemConfig,
            string opsConnection)
        {
            // The steps run in order: make sure the tracking table exists, collect pending rows
            // for every active execution, then distribute them in date order until an upload is
            // not yet complete.
            try
            {
                // Looking for things that have been marked as processed.
                List<UploadTracking> uploadTrackingList = new List<UploadTracking>();

                // Init API.
                LiveRampApiProvider api = new LiveRampApiProvider(channel);

                // The initialized element in the channel's XML config marks that
                // CreateTrackingTable has already run. It is added to this same XElement, so later
                // calls with this config skip table creation. If CreateTrackingTable throws, the
                // marker is not added and creation is tried again next time.
                if (elemConfig.Element("initialized") == null)
                {
                    CreateTrackingTable(databaseObjects);
                    elemConfig.Add(new XElement("initialized") { Value = "complete" });
                }

                // Get upload tracking for the latest channel execution first.
                for (int i = activeFulfillmentActivities.Count - 1; i >= 0; i--)
                {
                    // The loop walks activeFulfillmentActivities from last to first and runs one
                    // tracking query per channel execution, appending every result to one list.
                    var channelExecution = activeFulfillmentActivities[i];
                    // Add the upload to our pending list
                    uploadTrackingList.AddRange(GetUploadTracking(opsConnection, databaseObjects, channelExecution, channel));
                }

                // Then perform a sort based on upload date.
                // This is because the latest upload to LiveRamp has the scope too.
                // So we better distribute the latest segment first.
                uploadTrackingList = uploadTrackingList.OrderBy(rec => rec.DateSent).ToList();

                // Only distribute the latest segment.
                foreach (var uploadTracking in uploadTrackingList)
                {
                    // The list is sorted ascending by DateSent, so the oldest undistributed upload
                    // is checked first. OrderBy is stable, so uploads with equal DateSent keep the
                    // reversed execution order built above. Example: uploads sent on day 1 and day
                    // 3 are handled day 1, then day 3. If day 1 is not complete, the break below
                    // stops before day 3 is checked.
                    if (api.IsUploadComplete(uploadTracking.LiveRampNortaliaExecutionId))
                    {
                        // Details is non-null here, because GetUploadTracking only returns rows
                        // whose JSON parsed with IsDistributeSegment true.
                        var segmentId = api.GetSegmentId(uploadTracking.Details.SegmentName);

                        foreach (var destinationAccount in uploadTracking.Details.DestinationAccounts)
                        {
                            // Each destination account gets its own API call. An exception for any
                            // account leaves the method before UpdateUploadTracking, so the row
                            // stays undistributed and the accounts already handled are requested
                            // again on the next run.
                            SegmentLookupResult segResult = api.AddSegmentToDestinationAccount(destinationAccount, segmentId, out ErrorResult segErrorResult, out bool alreadyActive);
                            
                            // A non-null result with an empty Segments collection counts as a
                            // failure even when no error result came back.
                            if (segResult != null
                                && segResult.Segments.Count == 0)
                            {
                                throw LiveRampPelneRexException.DistributeSegmentToDestinationAccountWasRequestedButReturnedZeroValue();
                            }

                            if (segErrorResult != null
                                && segErrorResult.Errors?.Any() == true)
                            {
                                var errorMessage = segErrorResult.Errors?.FirstOrDefault()?.Detail;

                                // The error is tolerated when the API reported alreadyActive, or
                                // when the first error detail contains the already-active phrase,
                                // compared case-insensitively. If the detail is null, the
                                // null-conditional makes the comparison null < 0, which is false,
                                // so no exception is thrown. Example: alreadyActive false with
                                // detail 'Invalid segment' gives IndexOf -1, so the exception is
                                // thrown.
                                if (!alreadyActive && errorMessage?.IndexOf("Some segments are already active", StringComparison.InvariantCultureIgnoreCase) < 0)
                                {
                                    throw LiveRampPelneRexException.DistributeSegmentToDestinationAccountWasRequestedButReturnedAnError(errorMessage);
                                }
                            }
                        }

                        // Mark as distributed.
                        UpdateUploadTracking(databaseObjects, channel, uploadTracking.LiveRampNortaliaExecutionId);
                    }
                    else
                    {
                        // Important! Only distribute the latest segment, until the previous upload
                        // has been completed. Because distribute generate segment from files
                        // that has been uploaded to LiveRamp was a whole. Can't really distribute
                        // in partial.
                        // 
                        // This means that we have no point continue going further down the list.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private static List<UploadTracking> GetUploadTracking(string opsConnection, DatabaseAdapterObjects databaseObjects, ChannelExecution channelExecution, IChannelLiveRamp channel)
        {
            try
            {
                List<UploadTracking> uploadTrackingList = new List<UploadTracking>();
                // Both branches apply the same four filters: this channel execution, this channel,
                // DateSent within the last 30 days, and IsDistributed false. Rows sent more than
                // 30 days ago are never returned, so DistributeSegment does not handle them even
                // while they remain unflagged.
                if (databaseObjects.IsDocumentDatabaseMode)
                {
                    // An error while reading the collection goes to the inner catch, which passes
                    // it to CheckForUserMessage. Unless that call throws, execution falls through
                    // to the final return with whatever rows were added before the error.
                    try
                    {
                        // Create a document definition
                        var definition = GetTrackingDocumentDefinition();

                        var rule = new DocumentDatabaseDecision()
                        {
                            DocumentDefinition = definition
                        };
                        rule.AddDecisionItem(
                            "ChannelExecutionID",
                            null,
                            channelExecution.ChannelExecutionID,
                            DecisionAttributeNumericOperator.IsEqualTo);
                        rule.AddDecisionItem(
                            "ChannelID",
                            null,
                            channel.ChannelId,
                            DecisionAttributeNumericOperator.IsEqualTo);
                        // This branch measures the 30 days from the current UTC time. The
                        // relational branch below measures them from local time.
                        rule.AddDecisionItem(
                            "DateSent",
                            null,
                            DateTime.UtcNow.AddDays(-30),
                            DecisionAttributeNumericOperator.IsGreaterThanOrEqualTo);
                        rule.AddDecisionItem(
                            "IsDistributed",
                            null,
                            false,
                            DecisionAttributeNumericOperator.IsEqualTo);

                        var executionContext = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(definition);
                        executionContext.AddFilterRule(rule);

                        // Only the three fields needed to build an UploadTracking are requested
                        // from the store.
                        var readerOptions = new DataReaderOptions();
                        readerOptions.Attributes.AddRange(new[]
                        {
                            new AttributeParameter() { Name="NORTALIAExecutionID" },
                            new AttributeParameter() { Name="DateSent" },
                            new AttributeParameter() { Name="DistributeDetails" },
                        });
                        var results = executionContext.ReadAllRows(opsConnection, readerOptions, 100000);

                        foreach (var result in results)
                        {
                            var uploadTracking = new UploadTracking();
                            // Each result is a sequence of named values. Names are compared
                            // case-insensitively, and a field that is missing leaves its property
                            // at the default.
                            foreach (var record in result)
                            {
                                var attrName = record.AttributeName;
                                if (attrName.Equals("NORTALIAExecutionID", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    var value = Convert.ToString(record.Value);
                                    uploadTracking.LiveRampNortaliaExecutionId = value;
                                }

                                if (attrName.Equals("DistributeDetails", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    var value = Convert.ToString(record.Value);
                                    if (!string.IsNullOrEmpty(value))
                                    {
                                        // A JSON parse failure throws into the inner catch, which
                                        // ends reading for all remaining results.
                                        uploadTracking.Details = JsonConvert.DeserializeObject<DistributeSegmentDetail>(value);
                                    }
                                }

                                if (attrName.Equals("DateSent", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    var value = record.Value;
                                    // DateSent is taken only when the stored value is already a
                                    // DateTime. Any other form leaves the default, which sorts
                                    // such rows first in DistributeSegment.
                                    if (value is DateTime)
                                    {
                                        var dateTime = (DateTime)value;
                                        uploadTracking.DateSent = dateTime;
                                    }
                                }
                            }

                            // Rows whose details are absent, empty, or have IsDistributeSegment
                            // false are dropped here, so they never reach the API calls.
                            if (uploadTracking.Details?.IsDistributeSegment == true)
                            {
                                uploadTrackingList.Add(uploadTracking);
                            }
                        }
                        return uploadTrackingList;
                    }
                    catch (Exception ex)
                    {
                        // Ignore if we cannot find table.
                        PluginResultMatchForMessage.CheckForUserMessage(ex);
                    }
                }
                else
                {
                    var table = GetTrackingTable(databaseObjects);
                    var nortaliaExecutionIdField = new AttributeColumn(table.GetColumn("NORTALIAExecutionID"));
                    var channelExecutionIdField = new AttributeColumn(table.GetColumn("ChannelExecutionID"));
                    var channelIdField = new AttributeColumn(table.GetColumn("ChannelID"));
                    var dateSentField = new AttributeColumn(table.GetColumn("DateSent"));
                    var distributeDetailsField = new AttributeColumn(table.GetColumn("DistributeDetails"));
                    var isDistributedField = new AttributeColumn(table.GetColumn("IsDistributed"));
                    // The group names the three selected columns. The selection rule is built at
                    // the group's resolution level, which is keyed on NORTALIAExecutionID.
                    var group = new AttributeGroup(table.GetAsDefaultResolutionLevel("NORTALIAExecutionID"))
                    {
                        nortaliaExecutionIdField,
                        dateSentField,
                        distributeDetailsField,
                    };

                    var selRule = new SelectionRule(string.Empty, group.ResolutionLevel);
                    var ruleBase = new CriteriaList(string.Empty, table);
                    selRule.AddCriteria(ruleBase);
                    ruleBase.Add(new CriterionAttributeComparison(channelExecutionIdField, new AttributeConstant(channelExecution.ChannelExecutionID, ColumnDataType.Integer)));
                    ruleBase.Add(new CriterionAttributeComparison(channelIdField, new AttributeConstant(channel.ChannelId, ColumnDataType.String)));
                    // The cutoff is local time and uses GreaterThanEqualTo, so a row sent exactly
                    // at the cutoff is still included. The other three comparisons are built
                    // without an operator argument.
                    ruleBase.Add(new CriterionAttributeComparison(dateSentField, new AttributeConstant(DateTime.Now.AddDays(-30), ColumnDataType.DateTime), CriterionOperator.GreaterThanEqualTo));
                    ruleBase.Add(new CriterionAttributeComparison(isDistributedField, new AttributeConstant(false, ColumnDataType.Bool)));

                    var sampler = new DataSamplerSelect(group);
                    // No deduplication is applied, so each tracking row for an NORTALIA execution comes
                    // back separately.
                    sampler.DeduplicationRule = eDeduplicationRule.NoDeduplication;
                    sampler.Filters.Add(selRule);

                    // The sampler turns the group and filters into query text. Results come back
                    // as a DataTable whose columns are read by name below.
                    var queries = databaseObjects.QueryGenerator.GetDataSampleQueries(sampler);

                    foreach (DataRow row in databaseObjects.DatabaseAccess.GetDatatable(queries).Rows)
                    {
                        var uploadTracking = new UploadTracking();
                        // Each column is checked against DBNull before use, so a null value leaves
                        // the matching property at its default.
                        if (row["NORTALIAExecutionID"] != DBNull.Value)
                        {
                            uploadTracking.LiveRampNortaliaExecutionId = row["NORTALIAExecutionID"].ToString();
                        }

                        if (row["DistributeDetails"] != DBNull.Value)
                        {
                            var value = row["DistributeDetails"]?.ToString();
                            if (!string.IsNullOrEmpty(value))
                            {
                                uploadTracking.Details = JsonConvert.DeserializeObject<DistributeSegmentDetail>(value);
                            }
                        }

                        if (row["DateSent"] != DBNull.Value)
                        {
                            // The direct cast throws InvalidCastException if the provider returns
                            // DateSent as another type; the outer catch then logs and rethrows it.
                            uploadTracking.DateSent = (DateTime)row["DateSent"];
                        }

                        if (uploadTracking.Details?.IsDistributeSegment == true)
                        {
                            uploadTrackingList.Add(uploadTracking);
                        }
                    }
                }
                // The document branch reaches this line only after its inner catch has handled an
                // error; otherwise it returns earlier.
                return uploadTrackingList;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets document tracking definition.
        /// </summary>
        /// <returns></returns>
        public static DocumentDatabaseDefinition GetTrackingDocumentDefinition()
        {
            try
            {
                // Describes the same six fields and types as GetTrackingTable, for the document
                // store. UpdateUploadTracking and GetUploadTracking pass it to their execution
                // contexts so the filters can resolve field names and types.
                var documentDefinition = new DocumentDatabaseDefinition()
                {
                    Name = "LiveRampUploadTracking",
                    CollectionName = "LiveRampUploadTracking",
                };

                var rootObject = new DocumentDatabaseObject()
                {
                    DisplayName = "LiveRampUploadTracking",
                    Name = "LiveRampUploadTracking",
                    Elements = new System.Collections.ObjectModel.ObservableCollection<DocumentElement>(),
                    EmbeddedObjects = new System.Collections.ObjectModel.ObservableCollection<DocumentDatabaseObject>()
                };

                rootObject.Elements.Add(
                    new DocumentElement()
                    {
                        DisplayName = "NORTALIAExecutionID",
                        Name = "NORTALIAExecutionID",
                        DataType = ColumnDataType.String,
                        PathName = "NORTALIAExecutionID",
                    });
                rootObject.Elements.Add(
                    new DocumentElement()
                    {
                        DisplayName = "ChannelExecutionID",
                        Name = "ChannelExecutionID",
                        DataType = ColumnDataType.Integer,
                        PathName = "ChannelExecutionID",
                    });
                rootObject.Elements.Add(
                    new DocumentElement()
                    {
                        DisplayName = "DateSent",
                        Name = "DateSent",
                        DataType = ColumnDataType.DateTime,
                        PathName = "DateSent",
                    });
                rootObject.Elements.Add(
                    new DocumentElement()
                    {
                        DisplayName = "ChannelID",
                        Name = "ChannelID",
                        DataType = ColumnDataType.String,
                        PathName = "ChannelID",
                    });
                rootObject.Elements.Add(
                    new DocumentElement()
                    {
                        DisplayName = "DistributeDetails",
                        Name = "DistributeDetails",
                        DataType = ColumnDataType.String,
                        PathName = "DistributeDetails",
                    });
                rootObject.Elements.Add(
                    new DocumentElement()
                    {
                        DisplayName = "IsDistributed",
                        Name = "IsDistributed",
                        DataType = ColumnDataType.Bool,
                        PathName = "IsDistributed",
                    });

                // The structure of the root object is stored on the definition as a JSON string.
                documentDefinition.JSONDocumentDefinition = JsonConvert.SerializeObject(rootObject);
                return documentDefinition;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the unique FTP file name.
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="ftpLocation"></param>
        /// <param name="folderPath"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetUniqueFTPFileName(this ChannelLiveRampIdentityLinkInstance instance, FTPLocation ftpLocation, string folderPath, string fileName)
        {
            try
            {
                // FileInfo only parses the path here and does not need the file to exist. Name
                // drops any directory part.
                FileInfo fileInfo = new FileInfo(fileName);
                string serverFileName = fileInfo.Name;
                if (!string.IsNullOrEmpty(fileInfo.Extension))
                {
                    // Strips the extension to get the base for numbered candidates, so
                    // 'segment.csv' gives 'segment'.
                    serverFileName = fileInfo.Name.Replace(fileInfo.Extension, string.Empty);
                }

                int version = 1;
                // The first candidate is fileName exactly as passed, including any directory part.
                // Later candidates are built from the bare name.
                string uploadFileName = fileName;
                bool isCheckingQueryPending = true;

                while (isCheckingQueryPending)
                {
                    // Each pass asks the SFTP location whether folderPath/candidate exists.
                    // Example: for 'segment.csv', where segment.csv and segment_2.csv already
                    // exist, the checks return true, true, false, and the method returns
                    // 'segment_3.csv'.
                    var command = ftpLocation.GetFileExistsSFTPCommand(folderPath + "/" + uploadFileName, true);
                    var result = instance.RequestCommand(command, out Exception ex);
                    // If the command reports an exception or returns something other than a bool,
                    // the loop stops and the current candidate is returned without confirmation.
                    if (ex != null
                        || !(result is bool))
                    {
                        break;
                    }

                    var queryPending = (bool)result;
                    isCheckingQueryPending = queryPending;
                    if (!isCheckingQueryPending)
                    {
                        break;
                    }

                    version++;
                    // version starts at 1 and is incremented before use, so the first numbered
                    // candidate ends in _2.
                    uploadFileName = serverFileName + "_" + version.ToString() + fileInfo.Extension;
                }

                return uploadFileName;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Validates record count.
        /// </summary>
        /// <param name="recordCount"></param>
        /// <exception cref="LiveRampUserException"></exception>
        public static void ValidateRecordCount(long recordCount)
        {
            // The accepted range is 25 to 500,000,000 inclusive: 24 throws, 25 and 500,000,000
            // pass, and 500,000,001 throws. These exceptions are not logged here, unlike those of
            // the other methods.
            if (recordCount < 25)
            {
                throw LiveRampUserException.CannotUploadLessThan25Records();
            }

            if (recordCount > 500000000)
            {
                throw LiveRampUserException.CannotUploadMoreThan500000000Records();
            }
        }
    }
}
