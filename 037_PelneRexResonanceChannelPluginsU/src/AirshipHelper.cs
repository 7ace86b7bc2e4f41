/*
 * Supports an Airship push channel plugin by recording each sent push ID in a tracking store,
 * reading those IDs back to pull per-push reports, and building the JSON push payload template.
 * Tracking lives either in a relational table or in a document collection, chosen by
 * IsDocumentDatabaseMode, and both shapes are built from the same shared column-name fields so
 * that writes and reads line up. AddMessageIdToTrackingTable writes a row as each push is sent and
 * creates the table after a first failed insert. ImportSendLevelReportingData later queries the
 * last 30 days of rows for each channel execution, sums sends and direct responses from the API,
 * and stores them as fulfillment metrics.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.UrbanAirship.Api;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Planning;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.Plugins;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PluginGlobalization = PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.ChannelPlugins.UrbanAirship
{
    public static class AirshipHelper
    {
        /// <summary>
        /// Serves both as the relational table name and as the document collection name, so the two
        /// storage modes share one identifier.
        /// </summary>
        private const string TrackingTableName = "OfferHistory_AirshipTracking";
        /// <summary>
        /// These column names are mutable public statics shared by the table schema, the document
        /// definition, the inserts and the lookups; changing one changes all of them at once, but
        /// rows already stored under the old name will no longer match.
        /// </summary>
        public static string _channelIdColumnName = "ChannelID";
        public static string _pushIdColumnName = "PushID";
        public static string _channelExecutionIDColumnName = "ChannelExecutionID";
        public static string _dateSentColumnName = "DateSent";
        public const string NoConfiguredDevice = "No configured device_types could be resolved from request";

        public static string ReformatAttributeName(IAttribute attribute)
        {
            // Uses the overload that strips illegal characters through QueryGeneratorHelper, not
            // the one that standardizes through a query generator.
            return ReformatAttributeName(attribute.DatabaseColumnName);
        }

        public static string ReformatAttributeName(this IAttribute attribute, IQueryGenerator queryGenerator)
        {
            return ReformatAttributeName(attribute.DatabaseColumnName, queryGenerator);
        }

        /// <summary>
        /// Spaces become underscores before the name is handed to the generator, so "First Name"
        /// reaches StandardizeOfferHistoryTableName as "First_Name". A null name skips the
        /// replacement, because the null-conditional check yields false, and is passed on
        /// unchanged.
        /// </summary>
        public static string ReformatAttributeName(string attributeName, IQueryGenerator queryGenerator)
        {
            bool hasSpace = attributeName?.Contains(' ') == true;
            if (hasSpace)
            {
                attributeName = attributeName.Replace(' ', '_');
            }
            return queryGenerator.StandardizeOfferHistoryTableName(attributeName);
        }

        /// <summary>
        /// With prefix "Step" and appendLineBeforeMessage false, the result is "Airship Trace:
        /// Step: msg"; with it true, the message starts on a new line after "Airship Trace: Step:".
        /// An empty prefix gives "Airship Trace:msg" with no space.
        /// </summary>
        public static string CreateTraceMessage(string message, string prefix = "", bool appendLineBeforeMessage = false)
        {
            if (string.IsNullOrEmpty(prefix) == false)
            {
                prefix = $" {prefix}:{(appendLineBeforeMessage ? Environment.NewLine : " ")}";
            }
            string output = "Airship Trace:" + prefix + message;
            return output;
        }

        /// <summary>
        /// Only describes the tracking table in memory, using the write schema and
        /// database-specific column types; nothing is executed here. Both ID columns are strings of
        /// length 100, and failures are logged and rethrown wrapped in the plugin's own exception
        /// type.
        /// </summary>
        public static DatabaseTable GetTrackingTable(DatabaseAdapterObjects dbObjects)
        {
            try
            {
                var trackingTable = new DatabaseTable()
                {
                    TableName = TrackingTableName,
                    Schema = dbObjects.QueryGenerator.WriteSchema
                };

                trackingTable.AddColumn(_pushIdColumnName, ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100));
                trackingTable.AddColumn(_channelIdColumnName, ColumnDataType.String, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.String, 100));
                trackingTable.AddColumn(_channelExecutionIDColumnName, ColumnDataType.Integer, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.Integer));
                trackingTable.AddColumn(_dateSentColumnName, ColumnDataType.DateTime, dbObjects.QueryGenerator.GetDatabaseType(ColumnDataType.DateTime));

                return trackingTable;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw UrbanAirshipPelneRexException.WithMessage("Failed to get tracking table", ex);
            }
        }

        /// <summary>
        /// Mirrors the four tracking columns as document elements for document-database mode and
        /// stores them as a serialized JSON string on the definition. ImportSendLevelReportingData
        /// uses it to build its filter and read context.
        /// </summary>
        public static DocumentDatabaseDefinition GetPushIdLookupDocumentDefinition()
        {
            try
            {
                var definition = new DocumentDatabaseDefinition
                {
                    Name = TrackingTableName,
                    CollectionName = TrackingTableName
                };

                var documentObject = new DocumentDatabaseObject
                {
                    DisplayName = TrackingTableName,
                    Name = TrackingTableName,
                    Elements = new ObservableCollection<DocumentElement>(),
                    EmbeddedObjects = new ObservableCollection<DocumentDatabaseObject>(),
                };
                documentObject.Elements.Add(new DocumentElement()
                {
                    DisplayName = _pushIdColumnName,
                    Name = _pushIdColumnName,
                    DataType = ColumnDataType.String,
                    PathName = _pushIdColumnName
                });
                documentObject.Elements.Add(new DocumentElement()
                {
                    DisplayName = _channelIdColumnName,
                    Name = _channelIdColumnName,
                    DataType = ColumnDataType.String,
                    PathName = _channelIdColumnName
                });
                documentObject.Elements.Add(new DocumentElement()
                {
                    DisplayName = _channelExecutionIDColumnName,
                    Name = _channelExecutionIDColumnName,
                    DataType = ColumnDataType.Integer,
                    PathName = _channelExecutionIDColumnName
                });
                documentObject.Elements.Add(new DocumentElement()
                {
                    DisplayName = _dateSentColumnName,
                    Name = _dateSentColumnName,
                    DataType = ColumnDataType.DateTime,
                    PathName = _dateSentColumnName
                });

                definition.JSONDocumentDefinition = JsonConvert.SerializeObject(documentObject);

                return definition;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the CREATE TABLE statement and a clustered, non-unique index on PushID into one
        /// query list, then executes them together. PushID is not unique, so recording the same
        /// push twice is allowed.
        /// </summary>
        public static void CreateTrackingTable(DatabaseAdapterObjects dbObjects)
        { 
            try
            {
                var trackingTable = GetTrackingTable(dbObjects);

                var queries = new List<string>();
                dbObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, trackingTable);
                dbObjects.QueryGenerator.GetQueryStrings_IndexColumn(queries,
                        dbObjects.QueryGenerator.WriteSchema,
                        TrackingTableName,
                        new DatabaseIndex("IX_OfferHistory_AirshipTracking", new List<string> { _pushIdColumnName })
                        {
                            IsUnique = false,
                            IsClustered = true,
                        });

                dbObjects.DatabaseAccess.Execute(queries);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// For every active channel execution, the sends and direct responses found across its
        /// tracked pushes are totalled and written as absolute metric values. After the loop, the
        /// lastsyncdate attribute on elemDetails is stamped.
        /// </summary>
        public static void ImportSendLevelReportingData(
            string opsConnection,
            InteractionWorkflowDataContext dataContext,
            IAirshipChannel channel,
            DatabaseAdapterObjects databaseObjects,
            List<ChannelExecution> activeFulfillmentActivities,
            XElement elemDetails)
        {
            try
            {
                var db = databaseObjects.DatabaseAccess;
                var qg = databaseObjects.QueryGenerator;
                // One API provider is created per import and reused for every push report request
                // in the loop below.
                var apiProvider = AirshipApiProvider.Create(channel);

                // start with the push IDs we currently have attached to channel instances.
                foreach (var channelExec in activeFulfillmentActivities.ToList())
                {
                    // Counters restart for each execution; they end up as the sum of every
                    // matching push report, for example two pushes with 5 and 7 sends give 7 + 5 =
                    // 12.
                    int sends = 0;
                    int directResponses = 0;
                    // In document mode, any failure while reading or calling the API is logged and
                    // swallowed, so the counts reached so far are still written below. In
                    // relational mode, failures propagate to the outer catch and stop the whole
                    // import.
                    if (databaseObjects.IsDocumentDatabaseMode)
                    {
                        // Select push IDs from reporting table.
                        try
                        {
                            var definition = GetPushIdLookupDocumentDefinition();
                            var channelExecutionFilter = new DocumentDatabaseDecision()
                            {
                                DocumentDefinition = definition,
                            };
                            // Filter documents by current Channel and where date sent is in the last 30 days - ureqa 6856
                            channelExecutionFilter.AddDecisionItem(_channelExecutionIDColumnName, attributeID: null, channelExec.ChannelExecutionID);
                            channelExecutionFilter.AddDecisionItem(_channelIdColumnName, attributeID: null, channel.ID.ToString());
                            // Document mode filters on UTC time with a strict greater-than
                            // comparison, while the relational branch below uses local time with
                            // greater-than-or-equal.
                            channelExecutionFilter.AddDecisionItem(_dateSentColumnName, null, DateTime.UtcNow.AddDays(-30), DecisionAttributeNumericOperator.IsGreaterThan);
                            var context = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(definition);
                            context.AddFilterRule(channelExecutionFilter);

                            var options = new DataReaderOptions();
                            // Only the PushID attribute is requested, so each row's first value is
                            // taken as the push ID; empty rows and values that are not strings are
                            // skipped.
                            options.Attributes.Add(new AttributeParameter() { Name = _pushIdColumnName });

                            foreach (var row in context.ReadAllRows(opsConnection, options))
                            {
                                if (row.Count > 0)
                                {
                                    var pushId = row.First().Value as string;
                                    if (pushId != null)
                                    {
                                        var report = apiProvider.GetPushReport(pushId);
                                        sends += report.Sends;
                                        directResponses += report.DirectResponses;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex);
                        }
                    }
                    else
                    {
                        var trackingTable = GetTrackingTable(databaseObjects);
                        var pushIdAttribute = new AttributeColumn(trackingTable.GetColumn(_pushIdColumnName));
                        var offerExecutionIdAttribute = new AttributeColumn(trackingTable.GetColumn(_channelExecutionIDColumnName));
                        var channelIdAttribute = new AttributeColumn(trackingTable.GetColumn(_channelIdColumnName));
                        var dateSentAttribute = new AttributeColumn(trackingTable.GetColumn(_dateSentColumnName));
                        // The group is resolved at the PushID level, so each selected row carries
                        // one push ID.
                        var group = new AttributeGroup(trackingTable.GetAsDefaultResolutionLevel(_pushIdColumnName));
                        group.Add(pushIdAttribute);

                        // now select the push ID from our offer tracking table
                        var rule = new SelectionRule(string.Empty, group.ResolutionLevel);
                        var criteriaRoot = new CriteriaList(string.Empty, trackingTable);
                        rule.AddCriteria(criteriaRoot);
                        criteriaRoot.Add(new CriterionAttributeComparison(offerExecutionIdAttribute, new AttributeConstant(channelExec.ChannelExecutionID, ColumnDataType.Integer)));
                        criteriaRoot.Add(new CriterionAttributeComparison(channelIdAttribute, new AttributeConstant(channel.ID.ToString(), ColumnDataType.String)));
                        criteriaRoot.Add(new CriterionAttributeComparison(dateSentAttribute, new AttributeConstant(DateTime.Now.AddDays(-30), ColumnDataType.DateTime), CriterionOperator.GreaterThanEqualTo));
                        var dataSampler = new DataSamplerSelect(group)
                        {
                            DeduplicationRule = eDeduplicationRule.NoDeduplication
                        };
                        dataSampler.Filters.Add(rule);
                        var selectedRows = qg.GetDataSampleQueries(dataSampler);
                        foreach (DataRow row in db.GetDatatable(selectedRows).Rows)
                        {
                            // Rows with a null PushID are skipped before the cast to string.
                            if (row[_pushIdColumnName] != DBNull.Value)
                            {
                                var report = apiProvider.GetPushReport((string)row[_pushIdColumnName]);
                                sends += report.Sends;
                                directResponses += report.DirectResponses;
                            }
                        }
                    }

                    try
                    {
                        // Metrics are written only for direct push channels. Other channel types
                        // still have their reports fetched, but nothing is recorded for them here.
                        if (channel is ChannelUrbanAirshipPushDirect directChannel)
                        {
                            // Passing isAddAsIncrement false and allowCountDecrease false stores
                            // the total as the new value rather than adding it to the old one, and
                            // it does not lower a previously stored higher count.
                            UpdateMetricResults(directChannel, dataContext, channelExec, PluginGlobalization.Sends, sends, isAddAsIncrement: false, allowCountDecrease: false);
                            UpdateMetricResults(directChannel, dataContext, channelExec, PluginGlobalization.DirectResponses, directResponses, isAddAsIncrement: false, allowCountDecrease: false);
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex);
                    }

                }

                // The sync time is written in local time using the round-trip "o" format, and the
                // attribute is updated if it exists or added if it does not. A null elemDetails
                // skips this step.
                var lastSyncAttribute = elemDetails?.Attribute("lastsyncdate");
                if (elemDetails != null)
                {
                    if (lastSyncAttribute != null)
                        lastSyncAttribute.SetValue((DateTime.Now).ToString("o"));
                    else
                        elemDetails.SetAttributeValue("lastsyncdate", (DateTime.Now).ToString("o"));
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// In document mode one document is inserted into the collection with a UTC timestamp and
        /// the method returns. Otherwise a relational insert using local time is attempted.
        /// </summary>
        public static void AddMessageIdToTrackingTable(DatabaseAdapterObjects dbObjects, string pushID, int channelExecutionID, Guid channelID)
        {
            try
            {
                if (dbObjects.IsDocumentDatabaseMode)
                {
                    var documentContext = dbObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContextNoDefinition();
                    var document = new DocumentElementList();
                    document.Add(_pushIdColumnName, pushID);
                    document.Add(_channelIdColumnName, channelID.ToString());
                    document.Add(_channelExecutionIDColumnName, channelExecutionID);
                    document.Add(_dateSentColumnName, DateTime.UtcNow);
                    documentContext.InsertIntoCollection(TrackingTableName, new() { document });
                    return;
                }

                // The relational insert is tried at most twice. The first failure triggers
                // CreateTrackingTable and a retry; a second failure leaves the loop with
                // lastException set.
                var hasTriedCreate = false;

                bool success = true;
                Exception lastException = null;
                // The loop continues while success is true; the flag is cleared after the insert
                // succeeds, which ends the loop.
                while (success)
                {
                    try
                    {
                        var db = dbObjects.DatabaseAccess;
                        var qg = dbObjects.QueryGenerator;
                        var trackingTable = GetTrackingTable(dbObjects);

                        var values = new List<AttributeConstant>
                        {
                            new AttributeConstant(_pushIdColumnName, pushID, ColumnDataType.String),
                            new AttributeConstant(_channelIdColumnName, channelID.ToString(), ColumnDataType.String),
                            new AttributeConstant(_channelExecutionIDColumnName, channelExecutionID, ColumnDataType.Integer),
                            new AttributeConstant(_dateSentColumnName, DateTime.Now, ColumnDataType.DateTime)
                        };
                        var insertValue = qg.GetQueryString_InsertValueRow(trackingTable, values);

                        //insert value in the table
                        db.Execute(insertValue);
                        success = false;
                        lastException = null;
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex);
                        lastException = ex;

                        if (!hasTriedCreate)
                        {
                            // If creating the table throws, that exception leaves the catch block
                            // and reaches the outer handler, which logs and rethrows it instead of
                            // the insert error.
                            CreateTrackingTable(dbObjects);
                            hasTriedCreate = true;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                // Only a failed retry gets here with lastException set, and its error is wrapped
                // in the plugin exception.
                if (lastException != null)
                {
                    throw new UrbanAirshipPelneRexException("Failed to add push ID to tracking table", lastException);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the push request body as a JObject containing "%%audience_id%%" and "%%message%%"
        /// placeholder tokens, which are meant to be replaced later. The audience block is filled
        /// only when addAudiencePlaceholder is true, and the notification block is left out when
        /// the channel sends its message as a JSON payload.
        /// </summary>
        public static JObject GetPushNotificationDetails(
            ChannelUrbanAirshipPushDirect channel, 
            PushNotificationDirectTemplate template,
            bool addAudiencePlaceholder = false,
            AudienceSelectorEnum audienceSelector = AudienceSelectorEnum.ChannelID)
        {
            var jObj = new JObject();

            var audienceORArray = new JArray();
            if(addAudiencePlaceholder)
            {
                // With the ChannelID selector, each targeted platform adds its own channel key.
                // TargetAll adds all five keys, wns included, and all entries are combined under
                // "OR". Every other selector adds one key; an unknown selector leaves the array
                // empty.
                switch (audienceSelector)
                {
                    case AudienceSelectorEnum.ChannelID:
                        if (channel.TargetAll || channel.TargetWeb)
                        {
                            audienceORArray.Add(new JObject
                            {
                                ["channel"] = "%%audience_id%%"
                            });
                        }
                        if (channel.TargetAll || channel.TargetAndroid)
                        {
                            audienceORArray.Add(new JObject
                            {
                                ["android_channel"] = "%%audience_id%%"
                            });
                        }
                        if (channel.TargetAll || channel.TargetAmazon)
                        {
                            audienceORArray.Add(new JObject
                            {
                                ["amazon_channel"] = "%%audience_id%%"
                            });
                        }
                        if (channel.TargetAll || channel.TargetIos)
                        {
                            audienceORArray.Add(new JObject
                            {
                                ["ios_channel"] = "%%audience_id%%"
                            });
                        }
                        if (channel.TargetAll)
                        {
                            audienceORArray.Add(new JObject
                            {
                                ["wns"] = "%%audience_id%%"
                            });
                        }
                        break;
                    case AudienceSelectorEnum.NamedUser:
                        audienceORArray.Add(new JObject
                        {
                            ["named_user"] = "%%audience_id%%"
                        });
                        break;
                    case AudienceSelectorEnum.DeviceToken:
                        audienceORArray.Add(new JObject
                        {
                            ["device_token"] = "%%audience_id%%"
                        });
                        break;
                    case AudienceSelectorEnum.Tag:
                        audienceORArray.Add(new JObject
                        {
                            ["tag"] = "%%audience_id%%"
                        });
                        break;
                    default:
                        break;
                }
         
                jObj["audience"] = new JObject
                {
                    ["OR"] = audienceORArray,
                };
            }

            // In JSON-payload mode, "audience" is set again from the same array, which may be
            // empty if no placeholder was requested, and no "notification" object is added.
            if (channel.SendMessageAsJsonPayload)
            {
                jObj["audience"] = new JObject
                {
                    ["OR"] = audienceORArray
                };
            }
            else
            {
                var notification = new JObject
                {
                    ["alert"] = "%%message%%"
                };
                var hasTitle = false;
                // One title object is shared by the iOS and web overrides. Amazon and Android each
                // get their own object, and these are attached only when a title is present.
                var notificationTitleOverride = new JObject
                {
                    ["title"] = template.Title
                };
                if (string.IsNullOrEmpty(template.Title) == false)
                {
                    hasTitle = true;
                }
                if ((channel.TargetAll || channel.TargetIos) && hasTitle)
                {
                    notification["ios"] = notificationTitleOverride;
                }
                if ((channel.TargetAll || channel.TargetWeb) && hasTitle)
                {
                    notification["web"] = notificationTitleOverride;
                }
                if (channel.TargetAll || channel.TargetAmazon)
                {
                    var amazonOverride = new JObject();
                    if (hasTitle)
                    {
                        amazonOverride.Add("title", template.Title);
                        notification["amazon"] = amazonOverride;
                    }
                }
                if (channel.TargetAll || channel.TargetAndroid)
                {
                    var androidOverride = new JObject();
                    if (hasTitle)
                    {
                        androidOverride.Add("title", template.Title);
                        notification["android"] = androidOverride;
                    }
                }

                List<string> addList = new List<string>();
                List<string> removeList = new List<string>();
                var actions = new JObject();
                var hasAction = false;
                // Tags are split into add_tag and remove_tag arrays. Any tag action other than Add
                // counts as a removal. hasAction becomes true whenever the tag list is non-empty.
                if (template.Tags != null && template.Tags.Count > 0)
                {
                    foreach (var tag in template.Tags)
                    {
                        if (tag.Action == TagActionEnum.Add)
                        {
                            addList.Add(tag.Tag);
                        }
                        else
                        {
                            removeList.Add(tag.Tag);
                        }
                    }
                    if (addList.Count > 0)
                    {
                        actions.Add("add_tag", new JArray(addList));
                    }
                    if (removeList.Count > 0)
                    {
                        actions.Add("remove_tag", new JArray(removeList));
                    }
                    hasAction = true;
                }

                // Deep link, landing page and web page actions become an "open" action. The
                // landing page HTML is wrapped in html and body tags with a UTF-8 text/html
                // content type.
                if (template.NotifyAction != MessageActionEnum.None)
                {
                    JObject content = new();
                    switch (template.NotifyAction)
                    {
                        case MessageActionEnum.DeepLink:
                            content.Add("type", "deep_link");
                            content.Add("content", template.DeepLink);
                            break;
                        case MessageActionEnum.LandingPage:
                            content.Add("type", "landing_page");
                            content.Add("content", new JObject()
                            {
                                ["body"] = "<html><body>" + template.LandingPage.Content + "</body></html>",
                                ["content_type"] = "text/html",
                                ["content_encoding"] = "utf-8"
                            });
                            break;
                        case MessageActionEnum.WebPage:
                            content.Add("type", "url");
                            content.Add("content", template.WebpageUrl);
                            break;
                    }
                    JObject action = new();
                    // Share uses the share text instead of "open", and Home adds no "open" entry,
                    // so for those actions the content built above goes unused.
                    if (template.NotifyAction == MessageActionEnum.Share)
                    {
                        action.Add("share", template.ShareText);
                    }
                    else if (template.NotifyAction != MessageActionEnum.Home)
                    {
                        action.Add("open", content);
                    }
                    // Tag actions are merged into the same "actions" object as the open or share
                    // entry. If nothing at all was added, for example Home with no tags, the
                    // "actions" key is left out.
                    if (hasAction)
                    {
                        foreach (var item in actions)
                        {
                            action.Add(item.Key, item.Value);
                        }
                    }
                    if (action.Count > 0)
                    {
                        notification.Add("actions", action);
                    }
                }
                else
                {
                    if (hasAction)
                    {
                        notification.Add("actions", actions);
                    }
                }

                jObj["notification"] = notification;
            }

            // When all platforms are targeted, device_types is "all" unless a channel-ID audience
            // is used. In that case it becomes the four explicit platforms, matching only those
            // audience keys that can be sent.
            if (channel.TargetAll)
            {
                if (addAudiencePlaceholder == false)
                {
                    jObj["device_types"] = "all";
                }
                else
                {
                    switch (audienceSelector)
                    {
                        case AudienceSelectorEnum.ChannelID:
                            List<string> deviceTypes = new() { "amazon", "android", "ios", "web" };
                            jObj["device_types"] = new JArray(deviceTypes);
                            break;
                        default:
                            jObj["device_types"] = "all";
                            break;
                    }
                
                }
            }
            else
            {
                // Only the selected platforms are listed. If none are selected, device_types is
                // left out of the payload entirely.
                var deviceTypes = new List<string>();
                if (channel.TargetAmazon)
                {
                    deviceTypes.Add("amazon");
                }
                if (channel.TargetAndroid)
                {
                    deviceTypes.Add("android");
                }
                if (channel.TargetIos)
                {
                    deviceTypes.Add("ios");
                }
                if (channel.TargetWeb)
                {
                    deviceTypes.Add("web");
                }
                if (channel.TargetWindows)
                {
                    deviceTypes.Add("wns");
                    if (addAudiencePlaceholder)
                    {
                        // if targeting more than one device, the wns must be removed as the customer bell can only target one device.
                        if ((audienceSelector == AudienceSelectorEnum.ChannelID && deviceTypes.Count > 1) || audienceSelector == AudienceSelectorEnum.ChannelID)
                        {
                            deviceTypes.Remove("wns");
                        }
                    }
                }
                if (deviceTypes.Any())
                {
                    jObj["device_types"] = new JArray(deviceTypes);
                }
            }

            return jObj;
        }

        /// <summary>
        /// Get length of different push notification template parameters to keep it under the payload size limit imposed by urban airship.
        /// https://docs.airship.com/reference/libraries/http/nodejs/#:~:text=Push%20Payload%20Size&text=The%20total%20size%20of%20the,to%202048%20bytes%20per%20platform.
        /// </summary>
        public static int GetTotalLength(PushNotificationDirectTemplate template, bool includeNotificationMessage = true)
        {
            // The count starts at 1, adds 28 plus the title length when there is a title, adds 144
            // for a landing page action, and can add the message length. For example, the title
            // "Sale" and a 20-character message give 1 + 32 + 20 = 53.
            int totalSize = 1;

            if (!string.IsNullOrEmpty(template.Title))
                totalSize += template.Title.Length + 28; // 28 is length of title -> "title": "%%${template.Title}%%"}

            switch (template.NotifyAction)
            {
                case MessageActionEnum.LandingPage:
                    totalSize += 144; // additional json property length that is added to the html landing page (144)
                    break;
            }

            if (includeNotificationMessage)
            {
                // Message.Content is read here without a null check, so it must be set whenever
                // includeNotificationMessage is true.
                totalSize += template.Message.Content.Length;
            }

            return totalSize;
        }

        private static void UpdateMetricResults(
            IChannelDataflow channel, 
            InteractionWorkflowDataContext dataContext, 
            ChannelExecution channelExecution, 
            string stateName, 
            long count, 
            bool isAddAsIncrement, 
            bool allowCountDecrease)
        {
            // The state is looked up by its localized name; if the channel has no state with that
            // name, the update is silently skipped.
            var state = channel.ChannelFulfillmentMetrics.GetState(stateName);
            if (state != null)
            {
                PlanFulfillmentHelper.UpdateStateResults(
                    dataContext,
                    channelExecution,
                    state.ID,
                    stateName,
                    channel.Name,
                    count, // fulfillment value gets updated
                    DateTime.UtcNow,
                    addAsIncrement: isAddAsIncrement,
                    allowCountDecrease: allowCountDecrease,
                    elemBreakdown: null);
            }
        }

        internal static void LogErrorMessage(ChannelDataflowBase channel, string message)
        {
            // The message, channel name and channel ID fill the localized format string in that
            // order, and the entry is logged at Error level.
            LoggerHelper.Log(string.Format(PluginGlobalization.LogErrorMessage, message, channel.Name, channel.ID), eventType: TraceEventType.Error);
        }

        /// <summary>
        /// Same space-to-underscore step as the generator overload, followed by
        /// QueryGeneratorHelper's illegal-character removal.
        /// </summary>
        public static string ReformatAttributeName(string attributeName)
        {
            bool hasSpace = attributeName?.Contains(' ') == true;
            if (hasSpace)
            {
                attributeName = attributeName.Replace(' ', '_');
            }
            return QueryGeneratorHelper.RemoveIllegalCharacters(attributeName);
        }

        public static string EncodeNonAsciiCharacters(string value)
        {
            if (String.IsNullOrWhiteSpace(value))
                return value;

            StringBuilder builder = new StringBuilder(128);
            char[] chars = value.ToCharArray();

            for(var i = 0; i < chars.Length; i++)
            {
                var c = chars[i];
                // A "#" straight after "&" is kept as is, so markup character references such as
                // "&#233;" pass through unencoded.
                if (i > 0 && chars[i - 1] == '&' && c == '#')
                {
                    builder.Append('#');
                    continue;
                }

                if (c == '#')
                {
                    string encodedValue;
                    if (i + 1 < chars.Length)
                    {
                        if (chars[i + 1] == '.')
                        {
                            builder.Append('#');
                            continue;
                        }

                    }
                    encodedValue = "\\\\u" + ((int)c).ToString("x4");
                    builder.Append(encodedValue);
                    continue;

                }
                if (c > 127)
                {
                    var encodedValue = "\\\\u" + ((int)c).ToString("x4");
                    builder.Append(encodedValue);
                    continue;
                }
                builder.Append(c);
            }


            return builder.ToString();
        }

        public static string GetApiBaseUrl(UrbanAirshipSettings settings)
        {
            try
            {
                return new Uri($"https://{settings.ApiUrl}").ToString();
            }
            catch(Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
    }
}
