/*
 * Imports email reporting results for a channel's active executions, and keeps a send lookup that
 * ties campaign ids to the executions that sent them. ImportSendLevelReportingData turns grouped
 * per-state counts into execution results and derives link-click, not-opened and
 * opened-not-clicked figures; UpdateResults resolves each state name against channel states, then
 * metrics, before writing. The send lookup is either a relational table with a clustered index on
 * campaign id or a document collection with the same four fields. AddToSendLookup writes to it,
 * and GetCampaignExecutions reads back the campaign ids sent in the last 30 days.
 * ImportTrackingData downloads activity export files over FTP, gathers contacts per state and
 * execution through ReadTrackingEvent, flags them in each results table through staging tables,
 * imports suppressions, and then deletes the imported remote files.
 */
using Newtonsoft.Json;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Planning;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Web.Shared.Security;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Marigold
{
    public static partial class MarigoldHelper
    {
        /// <summary>
        /// Writes one set of state results per active execution, newest execution id first. A
        /// failure inside one execution is logged and the loop moves on. The outer catch only sees
        /// failures outside that inner try, such as the per-execution SubmitChanges. It logs them
        /// and rethrows, so the remaining executions are not processed.
        /// </summary>
        public static void ImportSendLevelReportingData(this ChannelDataflowBase channel,
            InteractionWorkflowDataContext dataContext,
            List<ChannelExecution> activeFulfillmentActivities,
            DatabaseAdapterObjects databaseObjects,
            string opsConnectionString)
        {
            try
            {
                // One grouper is built from the ops connection and reused for every execution.
                var grouper = new StateGroupByCounter(opsConnectionString);
                // OrderByDescending yields a sorted sequence and leaves the caller's list in its
                // original order.
                var sortedActivities = activeFulfillmentActivities.OrderByDescending(ch => ch.ChannelExecutionID);
                foreach (var activity in sortedActivities)
                {
                    try
                    {
                        // The loop below reads column 0 of each row as a state's database name and
                        // column 1 as its count.
                        var dataTable = grouper.GetGroupByTable(databaseObjects, activity);
                        // Every state except Targeted and exclude states is seeded with 0. A state
                        // missing from the query is therefore still written, and its earlier value
                        // is overwritten with 0. States that are not ChannelFulfillmentState are
                        // always seeded.
                        var stateResults = new Dictionary<string, long>();
                        foreach (var state in channel.ChannelFulfillmentStates.GetAllStates())
                        {
                            if (state.Name != "Targeted")
                            {
                                if (!(state is ChannelFulfillmentState ct) || !ct.IsExcludeState)
                                {
                                    stateResults[state.Name] = 0;
                                }
                            }
                        }

                        // These stay 0 when no row maps to the Opened or ClickThrough state, so
                        // the derived figures below still get a value.
                        var opened = 0L;
                        var clickedThrough = 0L;
                        //save marigold results into serialization layer.
                        foreach (DataRow row in dataTable.Rows)
                        {
                            // Rows with a null status or a null count are skipped without logging.
                            if (row[0] != DBNull.Value && row[1] != DBNull.Value)
                            {
                                var statusId = row[0].ToString();
                                var count = Convert.ToInt64(row[1]);

                                // Statuses with no matching state are ignored. A row can still add
                                // a state the seeding left out, such as an exclude state, because
                                // the assignment below inserts new keys.
                                var state = channel.ChannelFulfillmentStates.GetStateOnDBName(statusId);
                                if (state != null)
                                {
                                    // Names are compared case-insensitively with the localized
                                    // state names. If two rows map to the same state, the later
                                    // row wins.
                                    if (String.Equals(Plugins.Globalization.Shared.Opened, state.Name, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        opened = count;
                                    }
                                    else if (String.Equals(Plugins.Globalization.Shared.ClickThrough, state.Name,
                                        StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        clickedThrough = count;
                                    }

                                    // This overwrites the seeded 0, so the dictionary holds the
                                    // last count seen for each state name.
                                    stateResults[state.Name] = count;
                                }
                            }
                        }

                        foreach (var stateResult in stateResults)
                        {

                            // The link-click breakdown is only fetched when there is at least one
                            // click-through; a zero count skips this query.
                            if (String.Equals(Plugins.Globalization.Shared.ClickThrough, stateResult.Key,
                                    StringComparison.InvariantCultureIgnoreCase) && stateResult.Value > 0)
                            {
                                var elemBreakdown = channel.GetLinkClickBreakdown(databaseObjects, activity, out var totalCount,
                                    "ClickThrough");
                                // The total is raised to at least the click-through count. For
                                // example, a breakdown total of 40 with 55 click-throughs writes
                                // 55 as the specific link click count.
                                if (totalCount < stateResult.Value)
                                {
                                    totalCount = stateResult.Value;
                                }
                                // Written with the breakdown XML, and with isAddAsIncrement and
                                // allowCountDecrease both false, before the ClickThrough entry
                                // itself is written below.
                                UpdateResults(channel, dataContext, activity,
                                    Plugins.Globalization.Shared.SpecificLinkClicks, totalCount, false, false,
                                    elemBreakdown);

                            }
                            // Every entry is written, including the seeded zeros.
                            UpdateResults(channel, dataContext, activity,
                                stateResult.Key, stateResult.Value, false, false);
                        }

                        // A failed submit here is only logged. The derived figures below are still
                        // computed, and another submit follows at the end of the iteration.
                        try
                        {
                            dataContext.SubmitChanges();
                        }
                        catch (Exception ex)
                        {
                            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                        }

                        // Targeted is read from the execution's existing results rather than from
                        // the grouped query, and serves as the sent count.
                        var targeted =
                            activity.ChannelExecutionResults.Where((res) => res.StateName == "Targeted")
                                .FirstOrDefault();
                        if (targeted != null)
                        {
                            // NotOpened is sent minus opened, with count decreases allowed. For
                            // example, 1000 targeted and 320 opened gives 680. Without a Targeted
                            // result, NotOpened is not written.
                            var sent = Convert.ToInt64(targeted.CurrentValue);
                            UpdateResults(channel, dataContext, activity,
                                Plugins.Globalization.Shared.NotOpened, sent - opened, false, true);
                        }


                        // This is only written when opens are at least click-throughs, so the
                        // value is never negative. For example, 320 opened and 90 clicked gives
                        // 230; 50 opened and 90 clicked writes nothing.
                        if (opened >= clickedThrough)
                            UpdateResults(channel, dataContext, activity,
                                Plugins.Globalization.Shared.OpenedNotClickedThrough, opened - clickedThrough, false, true);

                    }
                    catch (Exception ex)
                    {
                        // The error goes both to the exception handler and to the channel log,
                        // with the execution id, before the next execution is processed.
                        PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                        LogErrorMessage(channel,
                            $"{Plugins.Globalization.Shared.ErrorUpdatingMarigoldReportDatabaseDataExecutionID}: {activity.ChannelExecutionID}. {Plugins.Globalization.Shared.Error}: {ex.Message}");
                    }

                    // Runs after each execution and outside the inner try, so a failure here
                    // reaches the outer catch.
                    dataContext.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                // Rethrows after logging, so the caller sees the original exception.
                throw;
            }
        }

        /// <summary>
        /// Reads the send lookup for each execution and returns one entry per matching campaign id
        /// row. Rows are filtered by execution id, by this channel's id and by a send date within
        /// the last 30 days. The channel id is only filled for the concrete channel type. Duplicate
        /// campaign ids are kept, because neither mode deduplicates.
        /// </summary>
        private static Model.CampaignExecution[] GetCampaignExecutions(string opsConnection,
    List<ChannelExecution> activeFulfillmentActivities,
    DatabaseAdapterObjects databaseObjects, IChannelMarigold channel)
        {
            var campaignExecutions = new List<Model.CampaignExecution>();
            var channelId = string.Empty;
            if (channel is ChannelMarigold ch)
            {
                channelId = ch.ID.ToString();
            }

            if (databaseObjects.IsDocumentDatabaseMode)
            {
                // Only the document branch sorts by execution id, newest first; the relational
                // branch keeps the list order.
                var sortedActivities = activeFulfillmentActivities.OrderByDescending(ch => ch.ChannelExecutionID);
                foreach (var activity in sortedActivities)
                {
                    // In document mode a failing execution is logged and skipped. The relational
                    // branch has no such catch, so its failures reach the caller.
                    try
                    {
                        // The definition has the same field names and types that AddToSendLookup
                        // writes.
                        var def = GetSendLookupDocumentDefinition();

                        var rule = new DocumentDatabaseDecision()
                        {
                            DocumentDefinition = def
                        };
                        rule.AddDecisionItem("ChannelExecutionID", null, activity.ChannelExecutionID);
                        rule.AddDecisionItem("ChannelID", null, channelId);
                        // In document mode the date test is strictly greater than now minus 30
                        // days. The relational branch uses greater-than-or-equal.
                        rule.AddDecisionItem("DateSent", null, DateTime.Now.AddDays(-30), DecisionAttributeNumericOperator.IsGreaterThan);

                        var context = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector()
                            .GetNewExecutionContext(def);
                        context.AddFilterRule(rule);
                        var attribute = new DataReaderOptions();
                        // Only CampaignId is requested, so the first element of each row is that
                        // value.
                        attribute.Attributes.Add(new Resonance.Attribute.AttributeParameter() { Name = "CampaignId" });

                        // Reads at most 100000 rows per execution.
                        var enumerable = context.ReadAllRows(opsConnection, attribute, 100000);
                        foreach (var row in enumerable)
                        {
                            // Empty rows are skipped.
                            if (!row.Any()) continue;
                            var value = row.First().Value;
                            if (value != null)
                            {
                                long? id;
                                // String values are parsed, and other values go through
                                // Convert.ToInt64. A string that fails TryParse also falls through
                                // to Convert.ToInt64, which throws, and the catch below then drops
                                // the rest of that execution's rows.
                                if (value is string && long.TryParse(Convert.ToString(value), out var s))
                                {
                                    id = s;
                                }
                                else
                                {
                                    id = Convert.ToInt64(value);
                                }
                                campaignExecutions.Add(new PelneRex.Resonance.ChannelPlugins.Marigold.Model.CampaignExecution()
                                {
                                    CampaignId = id.Value,
                                    ChannelExecutionId = activity.ChannelExecutionID,
                                    ResultsTableName = activity.ResultsTableName
                                });
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
            }
            else
            {

                foreach (var activity in activeFulfillmentActivities)
                {
                    // The table definition is rebuilt in memory on each pass; this does not touch
                    // the database.
                    var table = GetSendLookupTable(databaseObjects);
                    var campaignIdCol = new Resonance.Attribute.AttributeColumn(table.GetColumn("CampaignId"));

                    var channelExecutionIdCol =
                        new Resonance.Attribute.AttributeColumn(table.GetColumn("ChannelExecutionID"));
                    var channelIdCol = new Resonance.Attribute.AttributeColumn(table.GetColumn("ChannelID"));
                    var dateSendCol = new Resonance.Attribute.AttributeColumn(table.GetColumn("DateSent"));

                    // The sample is selected at the campaign id resolution level, so the result
                    // has a CampaignId column.
                    var campaignIdGroup = new Resonance.Attribute.AttributeGroup(table.GetAsDefaultResolutionLevel("CampaignId"));
                    campaignIdGroup.Add(campaignIdCol);

                    // The three criteria are added to the list after it is attached to the rule,
                    // and they apply together.
                    var rule = new PelneRex.Resonance.SelectionRules.SelectionRule(string.Empty, campaignIdGroup.ResolutionLevel);

                    var criteria = new PelneRex.Resonance.SelectionRules.CriteriaList(string.Empty, table);
                    rule.AddCriteria(criteria);

                    criteria.Add(new Resonance.SelectionRules.Criterion.CriterionAttributeComparison(channelExecutionIdCol,
                           new Resonance.Attribute.AttributeConstant(activity.ChannelExecutionID, Resonance.DatabaseObjects.ColumnDataType.Integer)));

                    criteria.Add(new Resonance.SelectionRules.Criterion.CriterionAttributeComparison(channelIdCol,
                          new Resonance.Attribute.AttributeConstant(channelId, Resonance.DatabaseObjects.ColumnDataType.String)));

                    // Sends at exactly now minus 30 days are included here, unlike in the document
                    // branch.
                    criteria.Add(new Resonance.SelectionRules.Criterion.CriterionAttributeComparison(dateSendCol,
                        new Resonance.Attribute.AttributeConstant(DateTime.Now.AddDays(-30), Resonance.DatabaseObjects.ColumnDataType.DateTime),
                        Resonance.SelectionRules.CriterionOperator.GreaterThanEqualTo));

                    // No deduplication, so a campaign recorded twice for one execution yields two
                    // entries.
                    var sample = new PelneRex.Resonance.DataSampler.DataSamplerSelect(campaignIdGroup)
                    {
                        DeduplicationRule = DataSampler.eDeduplicationRule.NoDeduplication
                    };
                    sample.Filters.Add(rule);
                    // The generated queries run as one data table read.
                    var queries = databaseObjects.QueryGenerator.GetDataSampleQueries(sample);
                    var results = databaseObjects.DatabaseAccess.GetDatatable(queries);
                    foreach (DataRow row in results.Rows)
                    {
                        // Rows with a null CampaignId are skipped.
                        if (row["CampaignId"] != DBNull.Value)
                        {
                            campaignExecutions.Add(new PelneRex.Resonance.ChannelPlugins.Marigold.Model.CampaignExecution()
                            {
                                CampaignId = Convert.ToInt64(row["CampaignId"]),
                                ChannelExecutionId = activity.ChannelExecutionID,
                                ResultsTableName = activity.ResultsTableName
                            });
                        }
                    }
                }
            }

            return campaignExecutions.ToArray();
        }

        /// <summary>
        /// Passes the count, the flags and the optional breakdown on to the plan fulfillment helper
        /// for the resolved state.
        /// </summary>
        private static void UpdateResults(this IChannelDataflow channel, InteractionWorkflowDataContext dataContext, ChannelExecution channelExecution, string stateName, long count, bool isAddAsIncrement, bool allowCountDecrease = false, XElement elemBreakdown = null)
        {
            //state either can be a channel state or a channel matric so we try to look for it on channel states first if it null then try to looking for on matric states.
            //THIS BECAUSE WE DONT KNOW IF STATE CONFIG BEHIND EACH AUDIENCE STATE FIELD ON AUDIENCE MAPPING IS A EITHER A CHANNEL STATE OR SIMPLE MATRIC.
            //ex : Email last opened Date Time its a matric and Email recipients its a channel state.
            var state = channel.ChannelFulfillmentStates.GetState(stateName) ??
                          channel.ChannelFulfillmentMetrics.GetState(stateName);
            // A name that matches neither a state nor a metric writes nothing and raises no error.
            if (state == null)
            {
                return;
            }

            // The update is stamped with the current UTC time. It carries both the resolved
            // state's ID and the name as passed in.
            Planning.PlanFulfillmentHelper.UpdateStateResults(dataContext, channelExecution, state.ID, stateName, channel.Name, count, DateTime.UtcNow, isAddAsIncrement,
                allowCountDecrease, elemBreakdown);
        }


        private static readonly Regex EmailAddressValidator  = new Regex(@"^([a-zA-Z0-9_\-\.$+]+(?<!\.))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,10}|[0-9]{1,3})(\]?)$");
        public static bool TryTrimUrl(string linkName, out string parseUrl)
        {
            parseUrl = "";
            if (string.IsNullOrWhiteSpace(linkName))
                return false;
            var clickUrl = linkName.Trim();
            // An absolute URI skips the hyphen handling and only has its query string removed.
            if (!Uri.TryCreate(clickUrl, UriKind.Absolute, out var _))
            {
                // Splits on each hyphen, so a URL containing hyphens falls into several parts.
                var split = clickUrl.Split("-");
                if (split.Length > 1)
                {
                    clickUrl = split.Last().Trim();
                    // The "/" test looks at the second part, after the last part has already been
                    // chosen as the URL.
                    if (split[1].Trim().StartsWith("/", StringComparison.CurrentCultureIgnoreCase))
                    {
                        //its mewans this link name is not use in top 10 link chart.
                        return false;
                    }
                }
                else
                {
                    // A single part starting with "Link" is rejected, case-insensitively.
                    if (split.First().Trim().StartsWith("Link", StringComparison.CurrentCultureIgnoreCase))
                    {
                        return false;
                    }

                    clickUrl = split.First().Trim();
                }

                // With three or more parts, everything after the first part is rejoined with
                // hyphens. This keeps hyphens that belong to the URL itself.
                if (split.Length > 2)
                {
                    clickUrl = string.Join("-", split[1..]);
                }

                if (string.IsNullOrWhiteSpace(clickUrl))
                    return false;
            }
            var index = clickUrl.IndexOf("?", StringComparison.InvariantCultureIgnoreCase);
            // Without a "?", the text is returned at full length; the 255 cap below only applies
            // when a query string was cut.
            if (index == -1)
            {
                parseUrl = clickUrl;
                return true;
            }

            clickUrl = clickUrl.Substring(0, index);
            // Caps the result at 255 characters.
            if (clickUrl.Length > 255)
            {
                clickUrl = clickUrl.Substring(0, 255);
            }

            parseUrl = clickUrl;
            return true;
        }



        /// <summary>
        /// Only logs for the concrete channel type; other channel types produce no entry. A failure
        /// while logging is written to Trace and never thrown.
        /// </summary>
        internal static void LogErrorMessage(this ChannelDataflowBase channel, string message)
        {
            try
            {
                if (channel is ChannelMarigold ch)
                {
                    PelneRex.Shared.LoggerHelper.Log(
                        $"{message}. Channel Name {ch.Name}. Channel ID {ch.ID}",
                        TraceEventType.Error, "Business Error");
                }
            }
            catch (Exception ex)
            {
                //log if exception throw when logging message
                Trace.TraceError(typeof(MarigoldHelper).FullName + '.' + nameof(LogErrorMessage) +
                                    Environment.NewLine + ex);
            }
        }

        /// <summary>
        /// Maps a status id through Enum.TryParse on the bounce enum, so it must match a member
        /// name as written. A value that does not parse, or a member outside both lists, gives an
        /// empty string, and the caller then tries the category name instead.
        /// </summary>
        private static string TranslateStatusIdToBounceState(string statusId)
        {
            //	return an empty string if the bounce is not found as we do not want it flagged as invalid, we would just not include them in the bounced.
            var soft = string.Empty;
            if (!Enum.TryParse(statusId, out MarigoldBounces bounceKey))
            {
                return soft;
            }

            return bounceKey switch
            {
                MarigoldBounces.HardBounce or MarigoldBounces.CmHardBounce or MarigoldBounces.BadDomain
                    or MarigoldBounces.BadMailBox => "HardBounced",
                MarigoldBounces.BadConfiguration or MarigoldBounces.BadConnection
                    or MarigoldBounces.ContentRelated or MarigoldBounces.MessageExpired or MarigoldBounces.NoAnswerFromHost
                    or MarigoldBounces.Other or MarigoldBounces.PolicyRelated or MarigoldBounces.ProtocolErrors
                    or MarigoldBounces.QuotaIssues or MarigoldBounces.RelayingIssues or MarigoldBounces.InactiveMailBox
                    or MarigoldBounces.CmSoftBounce or MarigoldBounces.SpamRelated or MarigoldBounces.VirusRelated
                    or MarigoldBounces.RoutingErrors => "SoftBounced",
                _ => soft
            };
        }

        /// <summary>
        /// The match is exact and case-sensitive on the hyphenated category names. For example,
        /// "cm-hard-bounce" gives HardBounced, "quota-issues" gives SoftBounced, and any unknown
        /// text gives an empty string.
        /// </summary>
        private static string TranslateCategoryNameToBounceState(string categoryName)
        {
            //	return an empty string if the bounce is not found as we do not want it flagged as invalid, we would just not include them in the bounced.
            var soft = string.Empty;
            if (string.IsNullOrWhiteSpace(categoryName))
            {
                return soft;
            }

            return categoryName switch
            {
                "cm-hard-bounce"
                    or "bad-domain"
                    or "bad-mailbox" => "HardBounced",
                "cm-soft-bounce"
                    or "policy-related"
                    or "bad-connection"
                    or "routing-errors"
                    or "bad-configuration"
                    or "content-related"
                    or "message-expired"
                    or "other"
                    or "protocol-errors"
                    or "quota-issues"
                    or "relaying-issues"
                    or "no-answer-from-host"
                    or "inactive-mailbox"
                    or "virus-related"
                    or "spam-related" => "SoftBounced",
                _ => soft
            };
        }

            /// <summary>
        /// Records that a campaign was sent for a channel execution, so that the reporting import
        /// (GetCampaignExecutions) finds the campaign of each active execution.
        /// </summary>
        public static void AddToSendLookup(DatabaseAdapterObjects databaseObjects, long campaignId, int channelExecutionId, Guid channelId)
        {
            try
            {
                // Document mode inserts one document and returns without any table creation.
                if (databaseObjects.IsDocumentDatabaseMode)
                {
                    var connector = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector();
                    var context = connector.GetNewExecutionContextNoDefinition();
                    var document = new DocumentElementList
                    {
                        { CommonNames.CampaignId, campaignId },
                        { CommonNames.ChannelExecutionID, channelExecutionId },
                        { CommonNames.DateSent, DateTime.Now },
                        { CommonNames.ChannelID, channelId.ToString() }
                    };
                    // Channel id is stored as a string, matching the string filter used when
                    // reading.
                    context.InsertIntoCollection(CommonNames.SendLookupName, new List<DocumentElementList> { document });
                    return;
                }

                // Table creation is requested on every relational call, before the insert.
                CreateSendLookupTable(databaseObjects);

                // DateSent uses local time, the same clock GetCampaignExecutions uses for its
                // 30-day cutoff.
                var insertRecordAttributes = new List<AttributeConstant>
                {
                    new AttributeConstant(CommonNames.CampaignId, campaignId, ColumnDataType.BigInteger),
                    new AttributeConstant(CommonNames.ChannelExecutionID, channelExecutionId, ColumnDataType.Integer),
                    new AttributeConstant(CommonNames.DateSent, DateTime.Now, ColumnDataType.DateTime),
                    new AttributeConstant(CommonNames.ChannelID, channelId, ColumnDataType.String)
                };

                // The insert targets the same table definition that was created above.
                var insertLookupQuery = databaseObjects.QueryGenerator.GetQueryString_InsertValueRow(GetSendLookupTable(databaseObjects), insertRecordAttributes);
                databaseObjects.DatabaseAccess.Execute(insertLookupQuery);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                // Rethrows after logging, so the caller knows the send was not recorded.
                throw;
            }
        }

        /// <summary>
        /// Creates the send lookup table (if missing) with a clustered index on the campaign id.
        /// </summary>
        public static void CreateSendLookupTable(DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                // Nothing is created in document mode, because the collection is written directly
                // on insert.
                if (databaseObjects.IsDocumentDatabaseMode)
                {
                    return;
                }

                var commands = new List<string>();
                // Not unique, because one campaign id can be recorded for several sends.
                var updateIndex = new DatabaseIndex("IX_" + CommonNames.SendLookupName, new List<string> { CommonNames.CampaignId })
                {
                    IsUnique = false,
                    IsClustered = true
                };

                // The create-table commands are queued before the index commands, so the index has
                // its table when the batch runs.
                databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(commands, GetSendLookupTable(databaseObjects), null, null, true);
                databaseObjects.QueryGenerator.GetQueryStrings_IndexColumn(commands, databaseObjects.QueryGenerator.WriteSchema, CommonNames.SendLookupName, updateIndex);
                // Both steps run in a single Execute call.
                databaseObjects.DatabaseAccess.Execute(commands);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The send lookup table: campaign id, execution id, date sent and channel id; the names
        /// match the document definition and the rows AddToSendLookup writes.
        /// </summary>
        [Localizable(false)]
        public static DatabaseTable GetSendLookupTable(DatabaseAdapterObjects databaseObjects)
        {
            // Only builds the definition in memory; no database call is made.
            var queryGenerator = databaseObjects.QueryGenerator;
            var table = new DatabaseTable
            {
                TableName = CommonNames.SendLookupName,
                Schema = queryGenerator.WriteSchema
            };

            table.AddColumn(CommonNames.CampaignId, ColumnDataType.BigInteger, queryGenerator.GetDatabaseType(ColumnDataType.BigInteger, 0, false), 0);
            table.AddColumn(CommonNames.ChannelExecutionID, ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, true), 0);
            table.AddColumn(CommonNames.DateSent, ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, false), 0);
            // Channel id is held as a 100-character string.
            table.AddColumn(CommonNames.ChannelID, ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, false), 0);
            return table;
        }

        /// <summary>
        /// Describes the same four fields and types as the relational table, so both storage modes
        /// share one shape. The object is serialized to JSON as the definition.
        /// </summary>
        [Localizable(false)]
        private static DocumentDatabaseDefinition GetSendLookupDocumentDefinition()
        {
            var tableDefinition = new DocumentDatabaseDefinition
            {
                Name = CommonNames.SendLookupName,
                CollectionName = CommonNames.SendLookupName
            };

            var docObject = new DocumentDatabaseObject
            {
                DisplayName = CommonNames.SendLookupName,
                Name = CommonNames.SendLookupName,
                Elements = [],
                EmbeddedObjects = []
            };

            foreach (var (name, dataType) in new[]
                     {
                         (CommonNames.CampaignId, ColumnDataType.BigInteger),
                         (CommonNames.ChannelExecutionID, ColumnDataType.Integer),
                         (CommonNames.DateSent, ColumnDataType.DateTime),
                         (CommonNames.ChannelID, ColumnDataType.String)
                     })
            {
                docObject.Elements.Add(new DocumentElement { DisplayName = name, Name = name, DataType = dataType, PathName = name });
            }

            tableDefinition.JSONDocumentDefinition = JsonConvert.SerializeObject(docObject);
            return tableDefinition;
        }
            /// <summary>
        /// Imports the email tracking results of the active executions from the activity export
        /// files that the service writes to the channel's FTP location (folder ExportActivity).
        /// Each row is one event of a contact (p_rpcontactid) of an execution
        /// (p_channelexecutionid): an open, click, bounce or unsubscribe sets the contact's state
        /// column (Opened, ClickThrough, HardBounced/SoftBounced, Unsubscribed) to 1 in the
        /// execution's results table; unsubscribes and hard bounces with an address also go to the
        /// suppression table. Imported files are removed from the FTP location.
        /// </summary>
        public static void ImportTrackingData(ChannelMarigold channel,
            DatabaseAdapterObjects databaseObjects,
            string suppressionTable,
            List<ChannelExecution> activeFulfillmentActivities,
            string opsConnectionString,
            FileOutputWriter fileOutputWriter)
        {
            // Returns before any FTP access when there is no location or no active execution.
            if (channel.SelectedFtpLocation == null || activeFulfillmentActivities == null || activeFulfillmentActivities.Count == 0)
            {
                return;
            }

            // Uses the stored FTP location of that name when the ops collection has one, and
            // otherwise the channel's own copy.
            var ftpLocation = CollectionPersistence.GetObjectCollection<FTPLocations>(opsConnectionString, false).GetObject(channel.SelectedFtpLocation)
                              ?? channel.SelectedFtpLocation;
            // Lists only .txt files in the export folder. The password is only decrypted when one
            // is set.
            var listCommand = new ListContentsFromSFTPCommand(ftpLocation.UseBasicFTP)
            {
                Host = ftpLocation.Host,
                PortNumber = ftpLocation.PortNumber,
                UserName = ftpLocation.UserName,
                Password = ftpLocation.Password?.GetDecryptedPassword(),
                FTPProtocol = ftpLocation.FTPProtocol,
                EncryptionType = ftpLocation.EncryptionType,
                RemotePath = ftpLocation.AddRootFolder(CommonNames.ExportActivityFolderName + "/*.txt")
            };
            // A result that is not a list of strings becomes null and is treated as no files.
            var remoteFiles = channel.RequestCommand(listCommand, out var listError) as List<string>;
            if (listError != null)
            {
                // A listing failure throws, so nothing is imported on this run.
                throw MarigoldPelneRexException.SFTPFTPErrorFailedToListFiles(listError);
            }

            if (remoteFiles == null || remoteFiles.Count == 0)
            {
                return;
            }

            // The local download folder is separate per channel id.
            var localFolder = fileOutputWriter.CombineWithBase(CommonNames.ExportActivityFolderName, channel.GetChannelId());
            fileOutputWriter.CreateDirectory(localFolder);

            // state name -> execution id -> contact ids
            var events = new Dictionary<string, Dictionary<int, HashSet<long>>>(StringComparer.InvariantCultureIgnoreCase);
            // Keyed by address, case-insensitively. A later event replaces an earlier one, so an
            // address that unsubscribes in one file and hard bounces in a later one keeps the hard
            // bounce.
            var suppressions = new Dictionary<string, (DateTime Date, string Method)>(StringComparer.InvariantCultureIgnoreCase);
            var importedFiles = new List<string>();
            foreach (var remoteFile in remoteFiles)
            {
                // This relative path is what gets deleted later. The root folder is only added for
                // the download.
                var remotePath = CommonNames.ExportActivityFolderName + "/" + remoteFile;
                var localPath = System.IO.Path.Combine(localFolder, remoteFile);
                var download = ftpLocation.GetDownloadFromFTPCommand();
                download.FTPPath = ftpLocation.AddRootFolder(remotePath);
                download.LocalPath = localPath;
                channel.RequestCommand(download, out var downloadError);
                // A failed download is logged and skipped. The file is not marked as imported, so
                // it stays on the server for a later run.
                if (downloadError != null)
                {
                    LogErrorMessage(channel, $"Failed to download the Marigold activity export file '{remoteFile}': {downloadError.Message}");
                    continue;
                }

                // Each row arrives as a dictionary of column name to value.
                using (var file = Csv.CsvFile.Create(localPath))
                {
                    while (file.Read(out var row))
                    {
                        ReadTrackingEvent(row!, events, suppressions);
                    }
                }

                // The local copy is removed only after a full read. If reading throws, the method
                // exits before any database update and before the remote delete.
                System.IO.File.Delete(localPath);
                importedFiles.Add(remotePath);
            }

            // Executions without a results table are skipped. Events for executions outside the
            // active list are ignored.
            foreach (var activity in activeFulfillmentActivities.Where(a => !string.IsNullOrEmpty(a.ResultsTableName)))
            {
                foreach (var (stateName, executions) in events)
                {
                    if (executions.TryGetValue(activity.ChannelExecutionID, out var contactIds) && contactIds.Count > 0)
                    {
                        // Each state of each execution takes its own staging table round trip.
                        UpdateResultsTableState(databaseObjects, activity, stateName, contactIds);
                    }
                }
            }

            // Suppressions are imported once, after all results tables are updated.
            ImportSuppressions(databaseObjects, suppressionTable, channel.Name, suppressions);

            // Remote files are deleted only after every update above has succeeded. A delete
            // failure is only logged, and a later run reads the files again; setting the state
            // columns to 1 again gives the same result.
            if (importedFiles.Count > 0)
            {
                channel.RequestCommand(ftpLocation.GetDeleteFromSFTPCommand(importedFiles), out var deleteError);
                if (deleteError != null)
                {
                    LogErrorMessage(channel, "Failed to remove the imported Marigold activity export files: " + deleteError.Message);
                }
            }
        }

        /// <summary>
        /// Adds one activity export row to the events by state, and to the suppressions for an
        /// unsubscribe or a hard bounce that carries an address.
        /// </summary>
        private static void ReadTrackingEvent(Dictionary<string, string> row, Dictionary<string, Dictionary<int, HashSet<long>>> events, Dictionary<string, (DateTime Date, string Method)> suppressions)
        {
            // Missing columns give null, and surrounding double quotes are stripped from values.
            string Value(string name) => row.TryGetValue(name, out var value) ? value?.Trim('"') : null;

            // A row without a parseable execution id and contact id is dropped entirely.
            if (!int.TryParse(Value(MarigoldExportActivitySystemNames.CustomChannelExecutionId), out var channelExecutionId)
                || !long.TryParse(Value(MarigoldExportActivitySystemNames.CustomRPContactId), out var rpContactId))
            {
                return;
            }

            // One row can yield several states. For example, filled open and click times give both
            // Opened and ClickThrough.
            var states = new List<(string State, string Date)>();
            if (!string.IsNullOrWhiteSpace(Value(MarigoldExportActivitySystemNames.OpenTime)))
            {
                states.Add((MarigoldFulfillmentStateNames.Opened, Value(MarigoldExportActivitySystemNames.OpenTime)));
            }

            if (!string.IsNullOrWhiteSpace(Value(MarigoldExportActivitySystemNames.ClickTime)))
            {
                states.Add((MarigoldFulfillmentStateNames.ClickThrough, Value(MarigoldExportActivitySystemNames.ClickTime)));
            }

            if (!string.IsNullOrWhiteSpace(Value(MarigoldExportActivitySystemNames.BounceTime)))
            {
                // The status id is tried first and the category name second. A bounce matching
                // neither is not recorded.
                var bounceState = TranslateStatusIdToBounceState(Value(MarigoldExportActivitySystemNames.StatusId));
                if (string.IsNullOrEmpty(bounceState))
                {
                    bounceState = TranslateCategoryNameToBounceState(Value(MarigoldExportActivitySystemNames.CategoryName));
                }

                if (!string.IsNullOrEmpty(bounceState))
                {
                    states.Add((bounceState, Value(MarigoldExportActivitySystemNames.BounceTime)));
                }
            }

            if (!string.IsNullOrWhiteSpace(Value(MarigoldExportActivitySystemNames.UnsubTime)))
            {
                states.Add((MarigoldFulfillmentStateNames.Unsubscribed, Value(MarigoldExportActivitySystemNames.UnsubTime)));
            }

            // The address column name comes from the plugin settings.
            var address = Value(AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName);
            foreach (var (state, date) in states)
            {
                if (!events.TryGetValue(state, out var executions))
                {
                    // The inner dictionaries and sets are created on first use.
                    events[state] = executions = new Dictionary<int, HashSet<long>>();
                }

                if (!executions.TryGetValue(channelExecutionId, out var contactIds))
                {
                    executions[channelExecutionId] = contactIds = new HashSet<long>();
                }

                contactIds.Add(rpContactId);

                // Only unsubscribes and hard bounces with a non-blank address are suppressed; soft
                // bounces never are.
                if (!string.IsNullOrWhiteSpace(address)
                    && (state == MarigoldFulfillmentStateNames.Unsubscribed || state == MarigoldFulfillmentStateNames.HardBounced))
                {
                    // An event time that does not parse is recorded as the current local time.
                    suppressions[address] = (DateTime.TryParse(date, out var eventDate) ? eventDate : DateTime.Now, state);
                }
            }
        }

        /// <summary>
        /// Sets the state column to 1 for the contacts in the execution's results table: the
        /// contact ids are bulk loaded into a staging table that the update joins on RPContactID.
        /// </summary>
        private static void UpdateResultsTableState(DatabaseAdapterObjects databaseObjects, ChannelExecution activity, string stateName, HashSet<long> contactIds)
        {
            var queryGenerator = databaseObjects.QueryGenerator;
            var schema = queryGenerator.WriteSchema;
            // The name is built from the results table and the state, for example "R1_Opened_tmp",
            // then cleaned and cut to the database's name limit. Repeated calls for the same table
            // and state reuse that name.
            var stagingTableName = queryGenerator.GetDBLimitedFieldName(QueryGeneratorHelper.RemoveIllegalCharacters($"{activity.ResultsTableName}_{stateName}_tmp"));
            var stagingTable = new DatabaseTable { TableName = stagingTableName, Schema = schema };
            stagingTable.AddColumn(CommonNames.RPContactID, ColumnDataType.BigInteger, queryGenerator.GetDatabaseType(ColumnDataType.BigInteger, 0));

            var queries = new List<string>();
            // The staging table is created before the bulk insert, because the insert needs it to
            // exist.
            queryGenerator.GetQueryStrings_CreateTable(queries, stagingTable, null, string.Empty, true);
            databaseObjects.DatabaseAccess.Execute(queries);

            // The column name matches the staging column, so the bulk insert can map it.
            var data = new DataTable();
            data.Columns.Add(CommonNames.RPContactID, typeof(long));
            foreach (var contactId in contactIds)
            {
                data.Rows.Add(contactId);
            }

            databaseObjects.DatabaseAccess.PerformBulkInsert(schema, stagingTableName, data);

            queries.Clear();
            // The select over the staged ids drives the update. It sets the column named after the
            // state to 1 on rows whose RPContactID is in the staging table.
            var selectQuery = $"SELECT {queryGenerator.GetDatabaseObjectIndentifier(CommonNames.RPContactID)} FROM {queryGenerator.GetDatabaseObjectIndentifier(schema)}.{queryGenerator.GetDatabaseObjectIndentifier(stagingTableName)}";
            queryGenerator.GetQueryStrings_UpdateColumnOnSelect(queries, schema, activity.ResultsTableName, stateName, new AttributeConstant(stateName, 1, ColumnDataType.Integer), selectQuery, CommonNames.RPContactID);
            // The staging table is dropped in the same batch, after the update.
            queryGenerator.GetQueryStrings_DropTable(queries, schema, stagingTableName);
            databaseObjects.DatabaseAccess.Execute(queries);
        }

        /// <summary>
        /// Adds the unsubscribed and hard bounced addresses to the suppression table (address,
        /// date, method), through a staging table in relational mode.
        /// </summary>
        private static void ImportSuppressions(DatabaseAdapterObjects databaseObjects, string suppressionTable, string channelName, Dictionary<string, (DateTime Date, string Method)> suppressions)
        {
            // Returns when there is no suppression table to write to or nothing to write.
            if (string.IsNullOrEmpty(suppressionTable) || suppressions.Count == 0)
            {
                return;
            }

            if (databaseObjects.IsDocumentDatabaseMode)
            {
                var context = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContextNoDefinition();
                var documents = suppressions.Select(s => new DocumentElementList
                {
                    { "EmailAddress", s.Key },
                    { "DateUnsubscribed", s.Value.Date },
                    { "UnsubscribedMethod", s.Value.Method }
                }).ToList();
                // The document insert passes EmailAddress as its key field.
                context.InsertIntoCollection(suppressionTable, documents, "EmailAddress");
                return;
            }

            var queryGenerator = databaseObjects.QueryGenerator;
            var schema = queryGenerator.WriteSchema;
            // The staging name is built from the suppression table and the channel name, cleaned
            // and cut to the database's name limit.
            var stagingTableName = queryGenerator.GetDBLimitedFieldName(QueryGeneratorHelper.RemoveIllegalCharacters($"{suppressionTable}_tmp_{channelName}"));
            // EmailAddress as the primary key fits the input, because the dictionary already holds
            // each address once, case-insensitively.
            var table = new DatabaseTable { Schema = schema, TableName = stagingTableName, PrimaryKey = "EmailAddress" };
            table.AddColumn("EmailAddress", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100));
            table.AddColumn("DateUnsubscribed", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0));
            // The method column stores the state name, Unsubscribed or HardBounced, within 30
            // characters.
            table.AddColumn("UnsubscribedMethod", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 30));

            var queries = new List<string>();
            queryGenerator.GetQueryStrings_CreateTable(queries, table, null, string.Empty, true);
            databaseObjects.DatabaseAccess.Execute(queries);

            var data = new DataTable();
            data.Columns.Add("EmailAddress", typeof(string));
            data.Columns.Add("DateUnsubscribed", typeof(DateTime));
            data.Columns.Add("UnsubscribedMethod", typeof(string));
            // Each dictionary entry becomes one staging row.
            foreach (var (address, (date, method)) in suppressions)
            {
                data.Rows.Add(address, date, method);
            }

            databaseObjects.DatabaseAccess.PerformBulkInsert(schema, stagingTableName, data);

            // All three staging columns form the attribute group that is copied into the
            // suppression table.
            var attributeGroup = new AttributeGroup(new ResolutionLevel("importDestinationRL", table));
            var attributeNames = new List<string>();
            foreach (var column in table.DatabaseColumns)
            {
                attributeGroup.Add(new AttributeColumn(column));
                attributeNames.Add(column.ColumnName);
            }

            queries.Clear();
            // Copies from staging into the suppression table, with EmailAddress given as the key
            // column and key attribute.
            queryGenerator.GetQueryStrings_TableInsertFromSource(queries, schema, stagingTableName, suppressionTable, attributeGroup, attributeNames,
                new List<string> { table.PrimaryKey }, new List<IAttribute> { new AttributeColumn(table.GetColumn(table.PrimaryKey)) }, null, true, true);
            // The staging table is dropped in the same batch, after the copy.
            queryGenerator.GetQueryStrings_DropTable(queries, schema, stagingTableName);
            databaseObjects.DatabaseAccess.Execute(queries);
        }
    }
}
