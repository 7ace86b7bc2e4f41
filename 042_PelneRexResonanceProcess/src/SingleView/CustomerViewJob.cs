/*
 * Builds a single-customer view for one key. It loads the stored view definition, checks PII
 * permission, fills each attribute group with that key's rows and, unless a configuration flag
 * turns the timeline off, gathers an event history. Events come from document-database collections
 * or from relational tables, depending on the connection's document-database mode. Both paths read
 * offer-history activities, state changes and, when realtime lookup is enabled, web page visits
 * and realtime decisions. The events are then sorted newest first, cut to NumberOfEvents, and
 * given channel, offer, file and published-content details from the operations database.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PelneRex.Resonance.Process.SingleView
{
    /// <summary>
    /// Job that builds one customer's view when Execute is called. Execute reads the three
    /// properties below and works on locals plus the inherited Session, so each call starts from
    /// fresh collections and an empty event list.
    /// </summary>
    public class CustomerViewJob : ClientJobBase
    {
        /// <summary>
        /// Customer View ID
        /// </summary>
        public Guid CustomerViewID { get; set; }

        /// <summary>
        /// Key for identifying the customer events, will be a primary key
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Number of events to pick up per channel and per offer
        /// </summary>
        public int NumberOfEvents { get; set; }

        /// <summary>
        /// Returns a CustomerViewResult holding the filled attribute groups and, when the timeline
        /// is on, the events. connectionDetails supplies the operations database connection string
        /// and the database objects used for relational or document queries. userName is used only
        /// for the PII permission check. Every exception escaping the body is logged as a business
        /// error and rethrown.
        /// </summary>
        public override global::PelneRex.Shared.Serialization.ISerializor? Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            // Row cap for the relational lookup of realtime master keys. The document-mode lookup
            // of visitor IDs passes its own literal cap of 100 rows.
            int realTimeMaxEvents = 100;

            // The whole body runs inside one try. Any failure, including one already logged by the
            // attribute-group handler, reaches the handler at the end, which logs it and rethrows.
            try
            {
                // Variable the main result
                var results = new CustomerViewResult
                {
                    CustomerViewKey = Key,
                    CustomerViewID = CustomerViewID
                };
                
                // The session copy of the view collection is used when there is one. A missing
                // session, a missing collection, or a stored object of another type all give null
                // here, and null falls through to the persisted collection.
                var customerViews = Session?.GetSerializationCollection(typeof(CustomerViews)) as CustomerViews;
                if (customerViews == null)
                {
                    // Only a collection loaded from the operations database gets
                    // UpdateFromSessionObjects. A collection taken straight from the session is
                    // used as it is.
                    customerViews = CollectionPersistence.GetObjectCollection<CustomerViews>(connectionDetails.ConnectionStrings.OperationDatabase, false);
                    if (Session != null)
                    {
                        customerViews.UpdateFromSessionObjects(Session);
                    }
                }

                // Check assumptions
                var customerView = customerViews.GetObject(CustomerViewID);
                // An ID that matches no view ends the job here, before any database context is
                // opened and before any customer data is read.
                if (customerView == null)
                {
                    // Throws a factory-built exception, which the outer handler logs and rethrows.
                    throw SingleCustomerViewException.CustomerViewNotFound();
                }

                // Store database connection detail objects so they are not reloaded over and over
                var connectionDetailsFromAttributes = new Dictionary<Guid, DatabaseConnectionDetails>();

                // Declared outside the using block because the values are read inside it but used
                // long after that context is disposed: the timeline flag right below, and the
                // alternative-database settings in the relational branch.
                Dictionary<string, object?> configurationValues;
                // Stays null until the session or the database fills it below. It is used only at
                // the end, to add channel names and delivery methods to events.
                Channels? channels = null;
                // This context serves only the PII permission check and the channel load, and it
                // is disposed before any attribute or event query runs. The configuration values
                // are read through the connection string, not through this context.
                using (var ctx = ContextHelper.GetClientOpsContext(connectionDetails.ConnectionStrings.OperationDatabase))
                {
                    // Make sure its visable for the user
                    if (customerView.ContainsPII && !HasPIIPermission(ctx, userName))
                    {
                        // Views flagged as holding PII stop here for users without the permission,
                        // before any customer data is read. Because of the short-circuit, views
                        // without the flag never run the permission query.
                        throw new UserException("You do not have permission to view PII data in a Single Customer View");
                    }

                    // customerView.UpdateFromSessionObjects runs whenever a session exists,
                    // whichever source the view collection came from.
                    if (Session != null)
                    {
                        customerView.UpdateFromSessionObjects(Session);
                        // The contains check guards the lookup. If the stored object is not a
                        // Channels collection, the as cast leaves null and the database copy is
                        // loaded next.
                        if (Session.ContainsSerializationCollection(typeof(Channels)))
                        {
                            channels = Session.GetSerializationCollection(typeof(Channels)) as Channels;
                        }
                    }
                    if (channels == null)
                    {
                        // Loaded through the open context. CustomerViews, by contrast, is loaded
                        // from the connection string.
                        channels = CollectionPersistence.GetObjectCollection<Channels>(ctx, false);
                    }

                    // Only these three keys are requested. The ContainsKey checks that follow
                    // treat a key the configuration does not return as off, or as empty.
                    configurationValues = ConfigurationHelper.GetValues(
                        connectionDetails.ConnectionStrings.OperationDatabase,
                        new List<string>
                        {
                            "SingleViewDisableTimeline",
                            "SingleViewUseAlternativeOfferHistoryDB",
                            "SingleViewAlternativeConnectionString",
                        });
                }
                // The flag counts as set only when the value is a boxed bool true. A missing key,
                // a null value, or a string such as "true" all leave the timeline enabled.
                bool disableSingleViewTimeline = configurationValues.ContainsKey("SingleViewDisableTimeline") && configurationValues["SingleViewDisableTimeline"] is bool && (bool)configurationValues["SingleViewDisableTimeline"]!;

                // Add data for each of the attribute groups
                foreach (var grp in customerView.AttributeGroups)
                {
                    // A failing group is logged here and rethrown, so one bad group stops the
                    // whole view rather than being skipped. The outer handler then logs the same
                    // exception a second time.
                    try
                    {
                        // Get the connection details that are valid for this attribute group
                        var resKey = connectionDetails;
                        // Groups with no override, or whose override names the main database, use
                        // the job's own connection details. Any other database gets connection
                        // details built once per DatabaseID and cached in
                        // connectionDetailsFromAttributes, so two groups on the same database
                        // share one object.
                        if (grp.ResolutionKeyOverride != null && grp.ResolutionKeyOverride.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                        {
                            if (connectionDetailsFromAttributes.ContainsKey(grp.ResolutionKeyOverride.DatabaseID))
                            {
                                resKey = connectionDetailsFromAttributes[grp.ResolutionKeyOverride.DatabaseID];
                            }
                            else
                            {
                                // When the job's connection context exists it is cloned for the
                                // override database. If connectionDetails has no context, the ?.
                                // chain passes null instead.
                                resKey = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(connectionDetails.ConnectionStrings.ClientID, grp.ResolutionKeyOverride.DatabaseID, false, connectionDetails?.ConnectionContext?.Clone(grp.ResolutionKeyOverride.DatabaseID));
                                if (resKey == null)
                                {
                                    // A database ID that the factory cannot resolve stops the job
                                    // instead of falling back to the main connection.
                                    throw SingleCustomerViewException.DatabaseConnectionDetailsNotLoaded();
                                }
                                // Cached only after the null check, so the dictionary never holds
                                // null details and a later group on the same database reuses this
                                // object.
                                connectionDetailsFromAttributes.Add(grp.ResolutionKeyOverride.DatabaseID, resKey);
                            }
                        }

                        // Add the results
                        grp.AddResultRows(customerView, resKey, null, Key);

                        // Add to the return object
                        results.AttributeGroups.Add(grp);
                    }
                    catch (Exception ex)
                    {
                        // Logged with the same category the outer handler uses. The bare throw
                        // keeps the original stack trace.
                        LoggerHelper.HandleException(ex, "Business Error");
                        throw;
                    }
                }

                // Add data for events - unless the timeline is disabled
                if (!disableSingleViewTimeline)
                {
                    // Events from every source for this key collect here in the order the sources
                    // are read. Sorting by time happens only after all sources are done.
                    var events = new List<CustomerViewEvent>();
                    // In document-database mode, offer history, states and realtime data come from
                    // document collections through execution contexts. Otherwise the same four
                    // kinds of event come from relational tables through queries built by the
                    // query generator.
                    if (connectionDetails.DatabaseObjects.IsDocumentDatabaseMode)
                    {
                        // Document mode needs NoSQLAudienceDefinition. A view that has only a
                        // relational AudienceDefinition fails here.
                        if (customerView.NoSQLAudienceDefinition == null)
                        {
                            throw SingleCustomerViewException.CustomerViewDoesNotContainAnAudienceDefinition();
                        }

                        // One execution context for the audience definition serves the
                        // offer-history read and then, after Clear, the state read.
                        var ex = connectionDetails.DatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(customerView.NoSQLAudienceDefinition);
                        // Top sampling by volume asks for the first NumberOfEvents rows in the
                        // sort order set below. With NumberOfEvents = 20, this read returns at
                        // most the 20 newest channel executions for the key.
                        var readOptions = new DataReaderOptions
                        {
                            SamplePercentVolume = PelneRex.Resonance.DataSampler.ePercentVolume.Volume,
                            SamplingRule = PelneRex.Resonance.DataSampler.eSamplingRule.Top,
                            Volume = NumberOfEvents
                        };
                        // The execution-date attribute is kept in a variable because it is both
                        // selected and used as the descending sort key. Each catalog lookup uses !
                        // and expects the element to exist in the document catalog.
                        var timestampAttr = new AttributeParameter(
                            customerView.NoSQLAudienceDefinition.DocumentCatalog.GetElementOnID(DocumentDatabaseCatalogHelper.ElemChannelExecutionDate)!,
                            customerView.NoSQLAudienceDefinition);
                        // Execution ID and offer template instance are selected so that events can
                        // later be joined to channel executions and offers in the operations
                        // database.
                        readOptions.Attributes.Add(
                            new AttributeParameter(
                                customerView.NoSQLAudienceDefinition.DocumentCatalog.GetElementOnID(DocumentDatabaseCatalogHelper.ElemChannelExecutionID)!,
                                customerView.NoSQLAudienceDefinition));
                        readOptions.Attributes.Add(
                            new AttributeParameter(
                                customerView.NoSQLAudienceDefinition.DocumentCatalog.GetElementOnID(DocumentDatabaseCatalogHelper.ElemChannelExecutionOfferTemplateInstance)!,
                                customerView.NoSQLAudienceDefinition));
                        readOptions.Attributes.Add(timestampAttr);
                        // Sorting newest first makes the Top sample keep the latest executions
                        // rather than an arbitrary subset.
                        readOptions.OrderByAttributes.Add(
                            new OrderByAttribute
                            {
                                Attribute = timestampAttr,
                                OrderDirection = eOrderBy.Descending
                            });
                        // The filter matches documents whose UniqueKey equals Key. The same
                        // decision object is added again to the state read, so both reads cover
                        // the same customer.
                        var decisionParams = new DocumentDatabaseDecision
                        {
                            DocumentDefinition = customerView.NoSQLAudienceDefinition
                        };
                        decisionParams.AddDecisionItem(
                            customerView.NoSQLAudienceDefinition.UniqueKey,
                            Key,
                            DecisionAttributeNumericOperator.IsEqualTo);
                        readOptions.Filters.Add(decisionParams);
                        // ReadAllRows gets NumberOfEvents as its row limit, in addition to the
                        // volume set in readOptions.
                        foreach (var record in ex.ReadAllRows(connectionDetails.ConnectionStrings.OperationDatabase, readOptions, NumberOfEvents))
                        {
                            // Each record becomes an InteractionActivity event. Attributes are
                            // matched by element name, and a value of any unlisted type leaves
                            // that field unset.
                            var cEvent = new CustomerViewEvent
                            {
                                EventType = CustomerViewEventType.InteractionActivity
                            };
                            foreach (var attr in record)
                            {
                                if (attr.ElementName == DocumentDatabaseCatalogHelper.ElemChannelExecutionDate_Name)
                                {
                                    // The timestamp is taken only when it arrives as a DateTime.
                                    // Otherwise the event keeps the property's default, which
                                    // affects where it lands in the final sort.
                                    if (attr.Value is DateTime)
                                    {
                                        cEvent.EventTimestamp = (DateTime)attr.Value;
                                    }
                                }
                                else if (attr.ElementName == DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name)
                                {
                                    // IDs are accepted as int or long. Convert.ToInt32 throws
                                    // OverflowException for a long outside the int range, and that
                                    // exception ends the job.
                                    if (attr.Value is int)
                                    {
                                        cEvent.ChannelExecutionID = (int)attr.Value;
                                    }
                                    else if (attr.Value is long)
                                    {
                                        cEvent.ChannelExecutionID = Convert.ToInt32(attr.Value);
                                    }
                                }
                                else if (attr.ElementName == DocumentDatabaseCatalogHelper.ElemChannelExecutionOfferTemplateInstance_Name)
                                {
                                    // The offer template instance follows the same int-or-long
                                    // rule. It later links the event to an OfferID.
                                    if (attr.Value is int)
                                    {
                                        cEvent.OfferTemplateInstanceID = (int)attr.Value;
                                    }
                                    else if (attr.Value is long)
                                    {
                                        cEvent.OfferTemplateInstanceID = Convert.ToInt32(attr.Value);
                                    }
                                }
                            }
                            // Every record is added, even one where no attribute matched, so each
                            // record read yields exactly one event.
                            events.Add(cEvent);
                        }

                        // Get the states for this key
                        readOptions = new DataReaderOptions
                        {
                            SamplePercentVolume = PelneRex.Resonance.DataSampler.ePercentVolume.Volume,
                            SamplingRule = PelneRex.Resonance.DataSampler.eSamplingRule.Top,
                            Volume = NumberOfEvents
                        };
                        // Adds an unwind of the offer-history states document for this audience
                        // definition, so the state elements selected below can be read and sorted
                        // like ordinary attributes.
                        readOptions
                            .UnwindConfig
                            .Add(
                                new UnwindOptions()
                                {
                                    ArrayObject = DocumentDatabaseCatalogHelper.CreateOfferHistoryStatesDocument(),
                                    DocumentDefinitionID = customerView.NoSQLAudienceDefinition.ID
                                });
                        // For states, the sort key becomes the state timestamp rather than the
                        // execution date, so the newest state changes fill the NumberOfEvents
                        // limit.
                        timestampAttr = new AttributeParameter(
                            customerView.NoSQLAudienceDefinition.DocumentCatalog.GetElementOnID(DocumentDatabaseCatalogHelper.Elem_State_Timestamp_ID)!,
                            customerView.NoSQLAudienceDefinition);
                        readOptions.Attributes.Add(
                            new AttributeParameter(
                                customerView.NoSQLAudienceDefinition.DocumentCatalog.GetElementOnID(DocumentDatabaseCatalogHelper.ElemChannelExecutionID)!,
                                customerView.NoSQLAudienceDefinition));
                        readOptions.Attributes.Add(
                            new AttributeParameter(
                                customerView.NoSQLAudienceDefinition.DocumentCatalog.GetElementOnID(DocumentDatabaseCatalogHelper.ElemChannelExecutionOfferTemplateInstance)!,
                                customerView.NoSQLAudienceDefinition));
                        // State name and detail are read only here, and are used only on
                        // InteractionEvent rows.
                        readOptions.Attributes.Add(
                            new AttributeParameter(
                                customerView.NoSQLAudienceDefinition.DocumentCatalog.GetElementOnID(DocumentDatabaseCatalogHelper.Elem_State_Name_ID)!,
                                customerView.NoSQLAudienceDefinition));
                        readOptions.Attributes.Add(
                            new AttributeParameter(
                                customerView.NoSQLAudienceDefinition.DocumentCatalog.GetElementOnID(DocumentDatabaseCatalogHelper.Elem_State_Detail_ID)!,
                                customerView.NoSQLAudienceDefinition));
                        readOptions.Attributes.Add(timestampAttr);
                        readOptions.OrderByAttributes.Add(
                            new OrderByAttribute
                            {
                                Attribute = timestampAttr,
                                OrderDirection = eOrderBy.Descending
                            });
                        // Reuses the Key equality filter built for the first read.
                        readOptions.Filters.Add(decisionParams);
                        // The context that served the first read is cleared before it runs this
                        // second, differently configured read.
                        ex.Clear();
                        foreach (var record in ex.ReadAllRows(connectionDetails.ConnectionStrings.OperationDatabase, readOptions, NumberOfEvents))
                        {
                            // Each state record becomes an InteractionEvent. Besides the shared
                            // execution and offer IDs, it carries StateName and StateDetail when
                            // those values are strings.
                            var cEvent = new CustomerViewEvent
                            {
                                EventType = CustomerViewEventType.InteractionEvent
                            };
                            foreach (var attr in record)
                            {
                                if (attr.ElementName == DocumentDatabaseCatalogHelper.Elem_State_Timestamp_Name)
                                {
                                    var timestamp = attr.Value;
                                    // A state timestamp that is not a DateTime leaves
                                    // EventTimestamp at its default.
                                    if (timestamp is DateTime dateValue)
                                    {
                                        cEvent.EventTimestamp = dateValue;
                                    }
                                }
                                else if (attr.ElementName == DocumentDatabaseCatalogHelper.ElemChannelExecutionID_Name)
                                {
                                    var channelExecutionId = attr.Value;
                                    if (channelExecutionId is int intValue)
                                    {
                                        cEvent.ChannelExecutionID = intValue;
                                    }
                                    else if (channelExecutionId is long longValue)
                                    {
                                        cEvent.ChannelExecutionID = Convert.ToInt32(longValue);
                                    }
                                }
                                else if (attr.ElementName == DocumentDatabaseCatalogHelper.ElemChannelExecutionOfferTemplateInstance_Name)
                                {
                                    var offerTemplateInstanceId = attr.Value;
                                    if (offerTemplateInstanceId is int intValue)
                                    {
                                        cEvent.OfferTemplateInstanceID = intValue;
                                    }
                                    else if (offerTemplateInstanceId is long longValue)
                                    {
                                        cEvent.OfferTemplateInstanceID = Convert.ToInt32(longValue);
                                    }
                                }
                                else if (attr.ElementName == DocumentDatabaseCatalogHelper.Elem_State_Name_Name)
                                {
                                    // Non-string state names and details are ignored rather than
                                    // converted.
                                    if (attr.Value is string stateName)
                                    {
                                        cEvent.StateName = stateName;
                                    }
                                }
                                else if (attr.ElementName == DocumentDatabaseCatalogHelper.Elem_State_Detail_Name)
                                {
                                    if (attr.Value is string stateDetail)
                                    {
                                        cEvent.StateDetail = stateDetail;
                                    }
                                }
                            }
                            // Added whether or not any attribute matched.
                            events.Add(cEvent);
                        }

                        // Get realtime behaviour
                        if (customerView.IsRealtimeLookupEnabled)
                        {
                            // In document mode, failures in the realtime lookup are rethrown
                            // unchanged and stop the job. The relational branch instead logs them
                            // and carries on.
                            try
                            {
                                // Get the master key for behaviour lookup
                                var visitorIds = new List<string>();
                                // With an enabled override, visitor IDs are looked up from the
                                // audience's document definition. Otherwise Key itself is the only
                                // visitor ID.
                                if (customerView.RealtimeMasterKey != null && customerView.IsRealtimeMasterKeyOverrideEnabled)
                                {
                                    // The override must be an AttributeParameter. A column
                                    // attribute or any other attribute kind fails here.
                                    if (!(customerView.RealtimeMasterKey is AttributeParameter))
                                    {
                                        throw SingleCustomerViewException.RealtimeMasterkeyOverrideShouldBeAParameterAttributeCreatedFromTheDocumentDefinitionAssociatedWithTheViewSOfferHistoryDBDefinition();
                                    }
                                    var masterParameter = customerView.RealtimeMasterKey as AttributeParameter;
                                    // The parameter must also belong to the view's audience
                                    // document definition. A null DocumentDefinitionID or another
                                    // definition's ID throws the same exception as the type check.
                                    if (masterParameter!.DocumentDefinitionID == null || masterParameter!.DocumentDefinitionID != customerView.NoSQLAudienceDefinition.DocumentDefinition.ID)
                                    {
                                        throw SingleCustomerViewException.RealtimeMasterkeyOverrideShouldBeAParameterAttributeCreatedFromTheDocumentDefinitionAssociatedWithTheViewSOfferHistoryDBDefinition();
                                    }
                                    // Reads up to 100 values of the master parameter. This read
                                    // sets no sort order.
                                    readOptions = new DataReaderOptions
                                    {
                                        SamplePercentVolume = PelneRex.Resonance.DataSampler.ePercentVolume.Volume,
                                        SamplingRule = PelneRex.Resonance.DataSampler.eSamplingRule.Top,
                                        Volume = 100
                                    };
                                    readOptions.Attributes.Add(masterParameter);
                                    // The filter uses the definition's LookupKey, not the
                                    // UniqueKey used by the history reads.
                                    var customersLookupKey = customerView.NoSQLAudienceDefinition.DocumentCatalog.GetAttributeParameter(
                                        customerView.NoSQLAudienceDefinition.DocumentDefinition,
                                        null,
                                        customerView.NoSQLAudienceDefinition.DocumentDefinition.LookupKey);
                                    decisionParams = new DocumentDatabaseDecision()
                                    {
                                        DocumentDefinition = customerView.NoSQLAudienceDefinition.DocumentDefinition
                                    };
                                    decisionParams.AddDecisionItem(customersLookupKey, Key, DecisionAttributeNumericOperator.IsEqualTo);
                                    readOptions.Filters.Add(decisionParams);
                                    // Opens a fresh execution context on the document definition
                                    // itself and leaves ex untouched until it is replaced below.
                                    foreach (var record in connectionDetails.DatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(customerView.NoSQLAudienceDefinition.DocumentDefinition).ReadAllRows(connectionDetails.ConnectionStrings.OperationDatabase, readOptions, 100))
                                    {
                                        // Only the first attribute of each record is read. Empty
                                        // records and null values are skipped, and duplicates are
                                        // kept, so two documents with the same master value add it
                                        // twice.
                                        if (record.Any() && record.First() != null && record.First().Value != null)
                                        {
                                            visitorIds.Add(record.First().Value!.ToString()!);
                                        }
                                    }
                                }
                                else
                                {
                                    // Example: with no override and Key = "C42", the realtime
                                    // collections are searched for visitor ID "C42".
                                    visitorIds.Add(Key);
                                }

                                // Get behaviours
                                if (visitorIds.Any())
                                {
                                    // Get the realtime tracking history
                                    var realtimeHistoryDocumentDefinition = DocumentDatabaseCatalogHelper.GetRealtimeLandingPageDocumentDefinition();
                                    // Page visits live in a realtime collection reached through
                                    // GetRealtimeCollectionExecutionContext, not through the
                                    // audience's own context. From here on, ex points to this new
                                    // context.
                                    ex = connectionDetails.DatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetRealtimeCollectionExecutionContext(realtimeHistoryDocumentDefinition);
                                    readOptions = new DataReaderOptions
                                    {
                                        SamplePercentVolume = PelneRex.Resonance.DataSampler.ePercentVolume.Volume,
                                        SamplingRule = PelneRex.Resonance.DataSampler.eSamplingRule.Top,
                                        Volume = NumberOfEvents
                                    };
                                    // Visits are sorted by visit date descending, so the
                                    // NumberOfEvents limit keeps the newest page views.
                                    timestampAttr = new AttributeParameter(
                                        DocumentDatabaseCatalogHelper.Elem_Realtime_VisitDate,
                                        realtimeHistoryDocumentDefinition);
                                    // Page name and page instance ID are the two facts used to
                                    // link a visit to published content, or to treat it as a plain
                                    // URL.
                                    readOptions.Attributes.Add(
                                        new AttributeParameter(
                                            DocumentDatabaseCatalogHelper.Elem_Realtime_PageName,
                                            realtimeHistoryDocumentDefinition));
                                    readOptions.Attributes.Add(
                                        new AttributeParameter(
                                            DocumentDatabaseCatalogHelper.Elem_Realtime_PageInstanceID,
                                            realtimeHistoryDocumentDefinition));
                                    readOptions.Attributes.Add(timestampAttr);
                                    readOptions.OrderByAttributes.Add(
                                        new OrderByAttribute
                                        {
                                            Attribute = timestampAttr,
                                            OrderDirection = eOrderBy.Descending
                                        });
                                    decisionParams = new DocumentDatabaseDecision
                                    {
                                        DocumentDefinition = realtimeHistoryDocumentDefinition
                                    };
                                    // The first visitor ID only seeds the new decision item. Its
                                    // value list is then cleared and refilled with every visitor
                                    // ID, so ["A", "B"] ends as the two values A and B rather than
                                    // A alone, and no ID appears twice through the seeding.
                                    var decisionItem = decisionParams.AddDecisionItem(
                                        new AttributeParameter(
                                            DocumentDatabaseCatalogHelper.Elem_Realtime_VisitorID,
                                            realtimeHistoryDocumentDefinition),
                                        visitorIds.First(),
                                        DecisionAttributeNumericOperator.IsEqualTo);
                                    decisionItem.Values.Clear();
                                    foreach (var visitorId in visitorIds)
                                    {
                                        decisionItem.Values.Add(
                                            new DecisionStringValue
                                            {
                                                Value = visitorId
                                            });
                                    }
                                    readOptions.Filters.Add(decisionParams);
                                    // Reads with the same NumberOfEvents cap as the other history
                                    // reads.
                                    foreach (var record in ex.ReadAllRows(connectionDetails.ConnectionStrings.OperationDatabase, readOptions, NumberOfEvents))
                                    {
                                        // Page visits are tagged with the fixed delivery method
                                        // "Web Page". Channel enrichment later only changes events
                                        // whose ChannelExecutionID matches, and this loop never
                                        // sets that ID.
                                        var cEvent = new CustomerViewEvent
                                        {
                                            EventType = CustomerViewEventType.PageVisit,
                                            ChannelDeliveryMethod = "Web Page"
                                        };
                                        foreach (var attr in record)
                                        {
                                            if (attr.ElementName == DocumentDatabaseCatalogHelper.Elem_Realtime_VisitDate.Name)
                                            {
                                                var timestampValue = attr.Value;
                                                if (timestampValue is DateTime dateValue)
                                                {
                                                    cEvent.EventTimestamp = dateValue;
                                                }
                                            }
                                            else if (attr.ElementName == DocumentDatabaseCatalogHelper.Elem_Realtime_PageInstanceID.Name)
                                            {
                                                var pageInstanceId = attr.Value;
                                                if (pageInstanceId is int intValue)
                                                {
                                                    // The page instance ID becomes PublishHistoryID. The
                                                    // URL enrichment at the end uses it to fill the
                                                    // published URL, name and file.
                                                    cEvent.PublishHistoryID = intValue;
                                                }
                                                else if (pageInstanceId is long longValue)
                                                {
                                                    cEvent.PublishHistoryID = Convert.ToInt32(longValue);
                                                }
                                            }
                                            else if (attr.ElementName == DocumentDatabaseCatalogHelper.Elem_Realtime_PageName.Name)
                                            {
                                                if (attr.Value is string strVal)
                                                {
                                                    cEvent.PageName = strVal;
                                                }
                                            }
                                        }
                                        // A visit with no usable page instance ID is kept only
                                        // when its page name looks like a URL. A blank name drops
                                        // the visit at once.
                                        if (cEvent.PublishHistoryID == null || cEvent.PublishHistoryID == 0)
                                        {
                                            if (string.IsNullOrWhiteSpace(cEvent.PageName))
                                            {
                                                continue;
                                            }
                                            // A page name counts as a URL when it is a well-formed
                                            // relative or absolute URI, holds a slash or a dot,
                                            // and has no space. "offers/summer" and "index.html"
                                            // pass; "home" fails for lacking both; "Home page"
                                            // fails on the space. A passing name is copied into
                                            // PublishedURL, and any exception here just drops the
                                            // visit.
                                            try
                                            {
                                                // It is possible that the RP_InteractionEvent has only the URL (Page)
                                                // Check if the page is a URL
                                                if (Uri.IsWellFormedUriString(cEvent.PageName!, UriKind.RelativeOrAbsolute)
                                                    && cEvent.PageName!.IndexOfAny(new char[] { '/', '.' }) >= 0
                                                    && cEvent.PageName!.IndexOf(' ') < 0)
                                                {
                                                    cEvent.PublishedURL = cEvent.PageName;
                                                    events.Add(cEvent);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                // Do Not throw, just do not store that.
                                            }
                                        }
                                        else
                                        {
                                            // Visits with a nonzero instance ID are kept as they
                                            // are, though only positive IDs are looked up later.
                                            events.Add(cEvent);
                                        }
                                    }

                                    // Get the realtime decisions
                                    realtimeHistoryDocumentDefinition = DocumentDatabaseCatalogHelper.GetRealtimeDecisionsDocumentDefinition();
                                    // Realtime decisions come from a second realtime collection.
                                    // They use the same visitor IDs and are sorted by decision
                                    // date.
                                    ex = connectionDetails.DatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetRealtimeCollectionExecutionContext(realtimeHistoryDocumentDefinition);
                                    readOptions = new DataReaderOptions
                                    {
                                        SamplePercentVolume = PelneRex.Resonance.DataSampler.ePercentVolume.Volume,
                                        SamplingRule = PelneRex.Resonance.DataSampler.eSamplingRule.Top,
                                        Volume = NumberOfEvents
                                    };
                                    timestampAttr = new AttributeParameter(
                                        DocumentDatabaseCatalogHelper.Elem_Realtime_DecisionDate,
                                        realtimeHistoryDocumentDefinition);
                                    // Content ID, result and content are selected so each decision
                                    // can be tied to a published object and show what was decided.
                                    readOptions.Attributes.Add(
                                        new AttributeParameter(
                                            DocumentDatabaseCatalogHelper.Elem_Realtime_ContentID,
                                            realtimeHistoryDocumentDefinition));
                                    readOptions.Attributes.Add(
                                        new AttributeParameter(
                                            DocumentDatabaseCatalogHelper.Elem_Realtime_DecisionResult,
                                            realtimeHistoryDocumentDefinition));
                                    readOptions.Attributes.Add(
                                        new AttributeParameter(
                                            DocumentDatabaseCatalogHelper.Elem_Realtime_DecisionContent,
                                            realtimeHistoryDocumentDefinition));
                                    readOptions.Attributes.Add(timestampAttr);
                                    readOptions.OrderByAttributes.Add(
                                        new OrderByAttribute
                                        {
                                            Attribute = timestampAttr,
                                            OrderDirection = eOrderBy.Descending
                                        });
                                    decisionParams = new DocumentDatabaseDecision
                                    {
                                        DocumentDefinition = realtimeHistoryDocumentDefinition
                                    };
                                    // Same seed, clear and refill step as for page visits, so the
                                    // decision filter also covers every visitor ID.
                                    decisionItem = decisionParams.AddDecisionItem(
                                        new AttributeParameter(
                                            DocumentDatabaseCatalogHelper.Elem_Realtime_VisitorID,
                                            realtimeHistoryDocumentDefinition),
                                        visitorIds.First(),
                                        DecisionAttributeNumericOperator.IsEqualTo);
                                    decisionItem.Values.Clear();
                                    foreach (var visitorId in visitorIds)
                                    {
                                        decisionItem.Values.Add(
                                            new DecisionStringValue
                                            {
                                                Value = visitorId
                                            });
                                    }
                                    readOptions.Filters.Add(decisionParams);
                                    foreach (var record in ex.ReadAllRows(connectionDetails.ConnectionStrings.OperationDatabase, readOptions, NumberOfEvents))
                                    {
                                        // Each decision record becomes a RealtimeEvent tagged
                                        // "Realtime".
                                        var cEvent = new CustomerViewEvent
                                        {
                                            EventType = CustomerViewEventType.RealtimeEvent,
                                            ChannelDeliveryMethod = "Realtime"
                                        };
                                        foreach (var attr in record)
                                        {
                                            if (attr.ElementName == DocumentDatabaseCatalogHelper.Elem_Realtime_DecisionDate.Name)
                                            {
                                                var timestampValue = attr.Value;
                                                if (timestampValue is DateTime dateValue)
                                                {
                                                    cEvent.EventTimestamp = dateValue;
                                                }
                                            }
                                            else if (attr.ElementName == DocumentDatabaseCatalogHelper.Elem_Realtime_ContentID.Name)
                                            {
                                                // ContentID is parsed as a Guid into PublishID.
                                                // Non-string or malformed values leave PublishID
                                                // unset, and such events are skipped by the
                                                // published-object enrichment.
                                                if (attr.Value is string strVal && Guid.TryParse(strVal, out var guidVal))
                                                {
                                                    cEvent.PublishID = guidVal;
                                                }
                                            }
                                            else if (attr.ElementName == DocumentDatabaseCatalogHelper.Elem_Realtime_DecisionResult.Name)
                                            {
                                                var decisionResult = attr.Value;
                                                // DecisionResult is an index when it is an int or a
                                                // numeric string, so "3" gives index 3. Any other
                                                // string is stored as content only if no content is
                                                // set yet. DecisionContent always overwrites, so it
                                                // wins whichever order the attributes arrive in.
                                                if (decisionResult is int intValue)
                                                {
                                                    cEvent.DecisionResultIndex = intValue;
                                                }
                                                else if (attr.Value is string strVal)
                                                {
                                                    if (int.TryParse(strVal, out var intVal))
                                                    {
                                                        cEvent.DecisionResultIndex = intVal;
                                                    }
                                                    else if (string.IsNullOrWhiteSpace(cEvent.DecisionResultContent))
                                                    {
                                                        cEvent.DecisionResultContent = strVal;
                                                    }
                                                }
                                            }
                                            else if (attr.ElementName == DocumentDatabaseCatalogHelper.Elem_Realtime_DecisionContent.Name)
                                            {
                                                if (attr.Value is string strVal)
                                                {
                                                    cEvent.DecisionResultContent = strVal;
                                                }
                                            }
                                        }
                                        // Every decision record is added, whether or not any
                                        // attribute was recognised.
                                        events.Add(cEvent);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // Rethrown without logging here. The outer handler logs it.
                                throw;
                            }
                        }
                    }
                    else
                    {
                        // Relational mode needs AudienceDefinition instead. A view with only a
                        // document definition fails here.
                        if (customerView.AudienceDefinition == null)
                        {
                            throw SingleCustomerViewException.CustomerViewDoesNotContainAnAudienceDefinition();
                        }

                        var dataflowDefinition = customerView.AudienceDefinition;

                        // Get the databasetable to pull data from and resolution level
                        var resolutionCol = dataflowDefinition.ResolutionLevel.ResolutionKey.ColumnName;
                        // Same bool-only rule as the timeline flag. The alternative offer-history
                        // database is used only for a boxed true together with a non-blank
                        // connection string.
                        bool useAlternativeOfferHistoryDB = configurationValues.ContainsKey("SingleViewUseAlternativeOfferHistoryDB") && configurationValues["SingleViewUseAlternativeOfferHistoryDB"] is bool && (bool)configurationValues["SingleViewUseAlternativeOfferHistoryDB"]!;
                        string alternativeConnectionString = string.Empty;
                        // A non-string value leaves the connection string empty, which keeps the
                        // main database in use.
                        if (configurationValues.ContainsKey("SingleViewAlternativeConnectionString") && configurationValues["SingleViewAlternativeConnectionString"] is string)
                        {
                            alternativeConnectionString = (string)configurationValues["SingleViewAlternativeConnectionString"]!;
                        }
                        // Offer-history and state queries run through locDatabaseAccess. The
                        // master-key and realtime queries further down always use the main
                        // DatabaseAccess, whatever these settings say.
                        IDatabaseAccess locDatabaseAccess = connectionDetails.DatabaseObjects.DatabaseAccess;
                        if (useAlternativeOfferHistoryDB && !string.IsNullOrWhiteSpace(alternativeConnectionString))
                        {

                            // The connection string is reset on the object Clone returned, not on
                            // the instance held by connectionDetails. If Clone does not return an
                            // IDatabaseAccess, the main access is kept without any error.
                            if (locDatabaseAccess.Clone() is IDatabaseAccess alternativeConnection)
                            {
                                locDatabaseAccess = alternativeConnection;
                                locDatabaseAccess.ResetConnectionString(alternativeConnectionString);
                            }
                        }

                        // The offer-history table is resolved under the query generator's write
                        // schema. Its column named like the audience resolution key becomes the
                        // key of a resolution level on the definition's OfferTable.
                        var offerHistoryTable = CampaignOutputHelper.GetOfferHistoryTable(dataflowDefinition.OfferTableName, dataflowDefinition, connectionDetails.DatabaseObjects.QueryGenerator.WriteSchema, connectionDetails.DatabaseObjects.QueryGenerator);
                        var offerHistoryResolutionLevel = new ResolutionLevel(
                            dataflowDefinition.OfferTable,
                            offerHistoryTable.GetColumn(resolutionCol));
                        // The timestamp column is kept in a variable because it is selected, used
                        // as the descending sort key, and matched by name when rows are read.
                        var timestampColumn = new AttributeColumn(offerHistoryTable.GetColumn(dataflowDefinition.TimestampField));
                        var offerHistoryColumns = new AttributeGroup(offerHistoryResolutionLevel)
                        {
                            new AttributeColumn(offerHistoryTable.GetColumn(dataflowDefinition.ChannelExecutionIDField)),
                            new AttributeColumn(offerHistoryTable.GetColumn(dataflowDefinition.OfferTemplateInstanceField)),
                            timestampColumn,
                        };
                        // The offer code comes from the offer instance table, through a simple
                        // join on ContactIDField. That table is also listed in the group's
                        // OuterJoinTables.
                        var offerTable = CampaignOutputHelper.GetOfferInstanceTable(dataflowDefinition, connectionDetails.DatabaseObjects.QueryGenerator.WriteSchema, connectionDetails.DatabaseObjects.QueryGenerator);
                        var offerCode = new AttributeColumn(offerTable.GetColumn(dataflowDefinition.OfferCodeField));
                        var join = new PelneRex.Resonance.DatabaseObjects.TableJoin.TableJoinSimple(offerHistoryTable, offerTable);
                        join.AddJoinKeyPair(offerHistoryTable.GetColumn(dataflowDefinition.ContactIDField), offerTable.GetColumn(dataflowDefinition.ContactIDField));
                        // The join is set on the offerCode column object itself. The state query
                        // below re-points this same object to a different join.
                        offerCode.TableJoinOverride = join;
                        offerHistoryColumns.Add(offerCode);
                        offerHistoryColumns.OuterJoinTables.Add(offerTable);

                        // Filter the query to results for the key we are searching for
                        var criteria = new SelectionRule(string.Empty, offerHistoryResolutionLevel);
                        // Keeps only rows whose resolution key equals Key, converted to a constant
                        // of the key column's data type. This criteria object is reused inside the
                        // state query.
                        criteria.AddCriterion(
                            new CriterionAttributeComparison(
                                new AttributeColumn(offerHistoryResolutionLevel.ResolutionKey),
                                new AttributeConstant(Key, offerHistoryResolutionLevel.ResolutionKey.DataType)));

                        // Create a data sampler intended to pull the latest X events for each the ResolutionColumn
                        var sampler = new DataSamplerSelect(offerHistoryColumns)
                        {
                            DeduplicationRule = eDeduplicationRule.NoDeduplication,
                            SampleDefinitions = new System.Collections.ObjectModel.ObservableCollection<SampleDefinition>
                            {
                                new SampleDefinition
                                {
                                    // Sample A takes the top NumberOfEvents rows by volume with no
                                    // deduplication, so several rows for the same execution or
                                    // offer are all kept. ApplyNoLock is set for this read.
                                    SampleName = "A",
                                    SamplePercentVolume = PelneRex.Resonance.DataSampler.ePercentVolume.Volume,
                                    Value = NumberOfEvents
                                }
                            },
                            SamplingRule = eSamplingRule.Top,
                            ApplyNoLock = true
                        };
                        // Ordering by timestamp descending makes the Top sample the newest rows.
                        sampler.OrderByAttributes.Add(
                            new OrderByAttribute
                            {
                                Attribute = timestampColumn,
                                OrderDirection = eOrderBy.Descending
                            });
                        sampler.Filters.Add(criteria);

                        // The SQL is built by the main query generator and run on
                        // locDatabaseAccess, which may be the alternative connection.
                        var queries = connectionDetails.DatabaseObjects.QueryGenerator.GetDataSampleQueries(sampler);
                        var dataTable = locDatabaseAccess.GetDatatable(queries);
                        foreach (DataRow row in dataTable.Rows)
                        {
                            // Each offer-history row becomes an InteractionActivity event.
                            var cEvent = new CustomerViewEvent
                            {
                                EventType = CustomerViewEventType.InteractionActivity
                            };

                            // Columns are matched by name, ignoring case, in an else-if chain
                            // where the first matching branch wins.
                            foreach (DataColumn col in dataTable.Columns)
                            {
                                if (col.ColumnName.Equals(timestampColumn.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // The timestamp is cast directly, so a DBNull value throws
                                    // InvalidCastException and ends the job.
                                    cEvent.EventTimestamp = (DateTime)row[col];
                                }
                                else if (col.ColumnName.Equals(dataflowDefinition.ChannelExecutionIDField, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // The channel execution ID needs no DBNull check, because the
                                    // int and long type tests already fail on DBNull.
                                    if (row[col] is int)
                                    {
                                        cEvent.ChannelExecutionID = (int)row[col];
                                    }
                                    else if (row[col] is long)
                                    {
                                        cEvent.ChannelExecutionID = Convert.ToInt32(row[col]);
                                    }
                                }
                                else if (col.ColumnName.Equals(dataflowDefinition.OfferTemplateInstanceField, StringComparison.InvariantCultureIgnoreCase) && !DBNull.Value.Equals(row[col]))
                                {
                                    if (row[col] is int)
                                    {
                                        cEvent.OfferTemplateInstanceID = (int)row[col];
                                    }
                                    else if (row[col] is long)
                                    {
                                        cEvent.OfferTemplateInstanceID = Convert.ToInt32(row[col]);
                                    }
                                }
                                else if (col.ColumnName.Equals(dataflowDefinition.OfferCodeField, StringComparison.InvariantCultureIgnoreCase) && !DBNull.Value.Equals(row[col]))
                                {
                                    // OfferCode follows the same int-or-long rule. Other types,
                                    // such as strings, leave it unset.
                                    if (row[col] is int)
                                    {
                                        cEvent.OfferCode = (int)row[col];
                                    }
                                    else if (row[col] is long)
                                    {
                                        cEvent.OfferCode = Convert.ToInt32(row[col]);
                                    }
                                }
                            }
                            // Added even when no column matched, so every returned row yields one
                            // event.
                            events.Add(cEvent);
                        }

                        // Get states
                        var stateTable = CampaignOutputHelper.GetStateTable(dataflowDefinition, connectionDetails.DatabaseObjects.QueryGenerator.WriteSchema, connectionDetails.DatabaseObjects.QueryGenerator);
                        // States are read from the state table at ContactIDField resolution, using
                        // the fixed column names Timestamp, FulfillmentState and EventName rather
                        // than fields from the definition.
                        offerHistoryResolutionLevel = new ResolutionLevel(
                            stateTable,
                            stateTable.GetColumn(dataflowDefinition.ContactIDField));
                        timestampColumn = new AttributeColumn(stateTable.GetColumn("Timestamp"));
                        offerHistoryColumns = new AttributeGroup(offerHistoryResolutionLevel)
                        {
                            new AttributeColumn(stateTable.GetColumn(dataflowDefinition.ChannelExecutionIDField)),
                            new AttributeColumn(stateTable.GetColumn("FulfillmentState")),
                            new AttributeColumn(stateTable.GetColumn("EventName")),
                            timestampColumn,
                        };
                        // The join is rebuilt from the state table, and the existing offerCode
                        // column object is re-pointed to it. The offer-history query has already
                        // run, so its results are not affected.
                        join = new PelneRex.Resonance.DatabaseObjects.TableJoin.TableJoinSimple(stateTable, offerTable);
                        join.AddJoinKeyPair(stateTable.GetColumn(dataflowDefinition.ContactIDField), offerTable.GetColumn(dataflowDefinition.ContactIDField));
                        offerCode.TableJoinOverride = join;
                        // The state table has no offer template instance column, so that value is
                        // read from the offer instance table through the same join as the offer
                        // code.
                        offerHistoryColumns.Add(offerCode);
                        // The state table has no offer template instance column, so it is read from
                        // the offer instance table through the same join as the offer code.
                        offerHistoryColumns.Add(new AttributeColumn(offerTable.GetColumn(dataflowDefinition.OfferTemplateInstanceField)) { TableJoinOverride = join });
                        offerHistoryColumns.OuterJoinTables.Add(offerTable);

                        // Filter the query to results for the key we are searching for
                        var stateCriteria = new SelectionRule(string.Empty, offerHistoryResolutionLevel);
                        // The state rule wraps the offer-history criteria built earlier, so it
                        // compares the offer-history resolution key with Key.
                        stateCriteria.AddCriteria(criteria);

                        // Create a data sampler intended to pull the latest X events for each the ResolutionColumn
                        sampler = new DataSamplerSelect(offerHistoryColumns)
                        {
                            DeduplicationRule = eDeduplicationRule.NoDeduplication,
                            SampleDefinitions = new System.Collections.ObjectModel.ObservableCollection<SampleDefinition>
                            {
                                new SampleDefinition
                                {
                                    SampleName = "A",
                                    SamplePercentVolume = PelneRex.Resonance.DataSampler.ePercentVolume.Volume,
                                    Value = NumberOfEvents
                                }
                            },
                            SamplingRule = eSamplingRule.Top,
                            ApplyNoLock = true
                        };
                        // Newest states first, limited to NumberOfEvents like the offer-history
                        // read.
                        sampler.OrderByAttributes.Add(
                            new OrderByAttribute
                            {
                                Attribute = timestampColumn,
                                OrderDirection = eOrderBy.Descending
                            });
                        sampler.Filters.Add(stateCriteria);

                        // Also runs on locDatabaseAccess, so the alternative database serves
                        // states as well.
                        queries = connectionDetails.DatabaseObjects.QueryGenerator.GetDataSampleQueries(sampler);
                        dataTable = locDatabaseAccess.GetDatatable(queries);
                        foreach (DataRow row in dataTable.Rows)
                        {
                            // Each state row becomes an InteractionEvent. FulfillmentState goes
                            // into StateName and EventName into StateDetail.
                            var cEvent = new CustomerViewEvent
                            {
                                EventType = CustomerViewEventType.InteractionEvent
                            };

                            foreach (DataColumn col in dataTable.Columns)
                            {
                                if (col.ColumnName.Equals(timestampColumn.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    cEvent.EventTimestamp = (DateTime)row[col];
                                }
                                else if (col.ColumnName.Equals(dataflowDefinition.ChannelExecutionIDField, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    if (row[col] is int)
                                    {
                                        cEvent.ChannelExecutionID = (int)row[col];
                                    }
                                    else if (row[col] is long)
                                    {
                                        cEvent.ChannelExecutionID = Convert.ToInt32(row[col]);
                                    }
                                }
                                else if (col.ColumnName.Equals("FulfillmentState", StringComparison.InvariantCultureIgnoreCase) && !DBNull.Value.Equals(row[col]))
                                {
                                    // A non-DBNull FulfillmentState or EventName is cast to
                                    // string, so a column of another type would throw.
                                    cEvent.StateName = (string)row[col];
                                }
                                else if (col.ColumnName.Equals("EventName", StringComparison.InvariantCultureIgnoreCase) && !DBNull.Value.Equals(row[col]))
                                {
                                    cEvent.StateDetail = (string)row[col];
                                }
                                else if (col.ColumnName.Equals(dataflowDefinition.OfferTemplateInstanceField, StringComparison.InvariantCultureIgnoreCase) && !DBNull.Value.Equals(row[col]))
                                {
                                    if (row[col] is int)
                                    {
                                        cEvent.OfferTemplateInstanceID = (int)row[col];
                                    }
                                    else if (row[col] is long)
                                    {
                                        cEvent.OfferTemplateInstanceID = Convert.ToInt32(row[col]);
                                    }
                                }
                                else if (col.ColumnName.Equals(dataflowDefinition.OfferCodeField, StringComparison.InvariantCultureIgnoreCase) && !DBNull.Value.Equals(row[col]))
                                {
                                    if (row[col] is int)
                                    {
                                        cEvent.OfferCode = (int)row[col];
                                    }
                                    else if (row[col] is long)
                                    {
                                        cEvent.OfferCode = Convert.ToInt32(row[col]);
                                    }
                                }
                            }
                            events.Add(cEvent);
                        }


                        // Get realtime behaviour
                        if (customerView.IsRealtimeLookupEnabled)
                        {
                            // Unlike document mode, any failure in the relational realtime lookup
                            // is logged and swallowed. Events gathered before the failure stay,
                            // and the view is still returned.
                            try
                            {
                                // Get the master key
                                var masterKeys = new List<string>();
                                // With the override enabled, master keys are looked up from the
                                // RealtimeMasterKey's table. Otherwise Key alone is used.
                                if (customerView.RealtimeMasterKey != null && customerView.IsRealtimeMasterKeyOverrideEnabled)
                                {
                                    var masterKeyTable = customerView.RealtimeMasterKey.DatabaseTable;
                                    // If the table object lacks the master-key column, one is
                                    // added to it with the key's name and data type, so the query
                                    // can select it.
                                    var masterKeyColumn = masterKeyTable.GetColumn(customerView.RealtimeMasterKey.DatabaseColumnName) ?? masterKeyTable.AddColumn(
                                        customerView.RealtimeMasterKey.DatabaseColumnName,
                                        customerView.RealtimeMasterKey.DataType,
                                        0);
                                    // The lookup runs at a resolution level keyed on the
                                    // master-key column but filters on the audience resolution key
                                    // equal to Key, so it returns master keys linked to this
                                    // customer.
                                    var selectRule = new SelectionRule(string.Empty, new ResolutionLevel(masterKeyTable, masterKeyColumn));
                                    selectRule.AddCriterion(
                                        new CriterionAttributeComparison(
                                            new AttributeColumn(dataflowDefinition.ResolutionLevel.ResolutionKey),
                                            new AttributeConstant(Key, dataflowDefinition.ResolutionLevel.ResolutionKey.DataType)));
                                    // Takes up to realTimeMaxEvents (100) master keys, with no
                                    // deduplication and no sort order.
                                    var selectMasterKeys = new DataSamplerSelect(
                                        new AttributeGroup(selectRule.ResolutionLevel)
                                        {
                                            new AttributeColumn(masterKeyColumn)
                                        })
                                    {
                                        DeduplicationRule = eDeduplicationRule.NoDeduplication,
                                        SampleDefinitions = new System.Collections.ObjectModel.ObservableCollection<SampleDefinition>
                                        {
                                            new SampleDefinition
                                            {
                                                SampleName = "A",
                                                SamplePercentVolume = PelneRex.Resonance.DataSampler.ePercentVolume.Volume,
                                                Value = realTimeMaxEvents
                                            }
                                        },
                                        SamplingRule = eSamplingRule.Top,
                                        ApplyNoLock = true
                                    };
                                    selectMasterKeys.Filters.Add(selectRule);
                                    var querysMaster = connectionDetails.DatabaseObjects.QueryGenerator.GetDataSampleQueries(selectMasterKeys);
                                    // Always runs on the main DatabaseAccess, never on the
                                    // alternative offer-history connection.
                                    var dataTableMaster = connectionDetails.DatabaseObjects.DatabaseAccess.GetDatatable(querysMaster);
                                    foreach (DataRow row in dataTableMaster.Rows)
                                    {
                                        // Only the first column of each row is read. DBNull values
                                        // are skipped, and other values are turned into strings.
                                        if (!DBNull.Value.Equals(row[0]))
                                        {
                                            masterKeys.Add(row[0].ToString()!);
                                        }
                                    }
                                }
                                else
                                {
                                    masterKeys.Add(Key);
                                }

                                // Get behaviours
                                if (masterKeys.Any())
                                {
                                    // Get the realtime tracking history
                                    var realtimeHistoryTable = new DatabaseTable()
                                    {
                                        Schema = connectionDetails.DatabaseObjects.QueryGenerator.WriteSchema,
                                        TableName = "NORTALIA_WebPages",
                                        PrimaryKey = "VisitorID"
                                    };
                                    // The web pages table is described in code with fixed names
                                    // under the write schema. VisitorID is both its primary key
                                    // and the resolution key matched against the master keys.
                                    var realtimeHistoryVisitorID = new AttributeColumn(realtimeHistoryTable.AddColumn("VisitorID", ColumnDataType.String, 0));
                                    var realtimeHistoryResolutionLevel = new ResolutionLevel(realtimeHistoryTable, realtimeHistoryVisitorID.Column);
                                    var realtimeHistoryVisitDate = new AttributeColumn(realtimeHistoryTable.AddColumn("VisitDate", ColumnDataType.DateTime, 0));
                                    var realtimeHistoryColumns = new AttributeGroup(realtimeHistoryResolutionLevel)
                                    {
                                        new AttributeColumn(realtimeHistoryTable.AddColumn("PageName", ColumnDataType.String, 0)),
                                        new AttributeColumn(realtimeHistoryTable.AddColumn("PageInstanceID", ColumnDataType.Integer, 0)),
                                        realtimeHistoryVisitDate
                                    };

                                    // Filter the query to results for the key we are searching for
                                    criteria = new SelectionRule(string.Empty, realtimeHistoryResolutionLevel);
                                    // An in-list criterion on VisitorID. With master keys M1 and
                                    // M2, the query keeps rows whose VisitorID is either value.
                                    var criterionList = new CriterionAttributeInList(
                                        new AttributeColumn(realtimeHistoryResolutionLevel.ResolutionKey));
                                    foreach (var masterKey in masterKeys)
                                    {
                                        criterionList.AddConstant(masterKey);
                                    }
                                    criteria.AddCriterion(criterionList);

                                    // Create a data sampler intended to pull the latest X events for each the ResolutionColumn
                                    sampler = new DataSamplerSelect(realtimeHistoryColumns)
                                    {
                                        DeduplicationRule = eDeduplicationRule.NoDeduplication,
                                        SampleDefinitions = new System.Collections.ObjectModel.ObservableCollection<SampleDefinition>
                                        {
                                            new SampleDefinition
                                            {
                                                SampleName = "A",
                                                SamplePercentVolume = PelneRex.Resonance.DataSampler.ePercentVolume.Volume,
                                                Value = NumberOfEvents
                                            }
                                        },
                                        SamplingRule = eSamplingRule.Top,
                                        ApplyNoLock = true
                                    };
                                    // Sorted by VisitDate descending, so the NumberOfEvents limit
                                    // keeps the newest visits.
                                    sampler.OrderByAttributes.Add(
                                        new OrderByAttribute
                                        {
                                            Attribute = realtimeHistoryVisitDate,
                                            OrderDirection = eOrderBy.Descending
                                        });
                                    sampler.Filters.Add(criteria);

                                    queries = connectionDetails.DatabaseObjects.QueryGenerator.GetDataSampleQueries(sampler);
                                    // Runs on the main DatabaseAccess.
                                    dataTable = connectionDetails.DatabaseObjects.DatabaseAccess.GetDatatable(queries);
                                    foreach (DataRow row in dataTable.Rows)
                                    {
                                        var cEvent = new CustomerViewEvent
                                        {
                                            EventType = CustomerViewEventType.PageVisit,
                                            ChannelDeliveryMethod = "Web Page"
                                        };

                                        foreach (DataColumn col in dataTable.Columns)
                                        {
                                            if (col.ColumnName.Equals(realtimeHistoryVisitDate.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                // The visit date is cast directly. A DBNull throws,
                                                // and the handler below catches it, which ends the
                                                // realtime lookup while keeping earlier events.
                                                cEvent.EventTimestamp = (DateTime)row[col];
                                            }
                                            else if (col.ColumnName.Equals("PageInstanceID", StringComparison.InvariantCultureIgnoreCase) && !DBNull.Value.Equals(row[col]))
                                            {
                                                // Convert.ToInt32 accepts any numeric type, and
                                                // numeric strings too.
                                                cEvent.PublishHistoryID = Convert.ToInt32(row[col]);
                                            }
                                            else if (col.ColumnName.Equals("PageName", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                // A DBNull page name throws here, with the same
                                                // outcome as a null visit date.
                                                cEvent.PageName = (string)row[col];
                                            }
                                        }
                                        // Same rule as document mode: a visit without a usable
                                        // page instance ID is kept only when its page name passes
                                        // the URL check.
                                        if (cEvent.PublishHistoryID == null || cEvent.PublishHistoryID == 0)
                                        {
                                            if (string.IsNullOrWhiteSpace(cEvent.PageName))
                                            {
                                                continue;
                                            }
                                            try
                                            {
                                                // It is possible that the RP_InteractionEvent has only the URL (Page)
                                                // Check if the page is a URL
                                                if (Uri.IsWellFormedUriString(cEvent.PageName!, UriKind.RelativeOrAbsolute)
                                                    && cEvent.PageName!.IndexOfAny(new char[] { '/', '.' }) >= 0
                                                    && cEvent.PageName!.IndexOf(' ') < 0)
                                                {
                                                    cEvent.PublishedURL = cEvent.PageName;
                                                    events.Add(cEvent);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                // Do Not throw, just do not store that.
                                            }
                                        }
                                        else
                                        {
                                            events.Add(cEvent);
                                        }
                                    }

                                    // Get the realtime decisions
                                    realtimeHistoryTable = new DatabaseTable()
                                    {
                                        Schema = connectionDetails.DatabaseObjects.QueryGenerator.WriteSchema,
                                        TableName = "NORTALIA_WebVisitorsDecisions",
                                        PrimaryKey = "VisitorID"
                                    };
                                    // The decisions table follows the same pattern. DecisionDate
                                    // is the sort column, and DecisionID, DecisionResult and
                                    // DecisionContent are selected.
                                    realtimeHistoryVisitorID = new AttributeColumn(realtimeHistoryTable.AddColumn("VisitorID", ColumnDataType.String, 0));
                                    realtimeHistoryResolutionLevel = new ResolutionLevel(realtimeHistoryTable, realtimeHistoryVisitorID.Column);
                                    realtimeHistoryVisitDate = new AttributeColumn(realtimeHistoryTable.AddColumn("DecisionDate", ColumnDataType.DateTime, 0));
                                    realtimeHistoryColumns = new AttributeGroup(realtimeHistoryResolutionLevel)
                                    {
                                        new AttributeColumn(realtimeHistoryTable.AddColumn("DecisionID", ColumnDataType.String, 0)),
                                        new AttributeColumn(realtimeHistoryTable.AddColumn("DecisionResult", ColumnDataType.String, 0)),
                                        new AttributeColumn(realtimeHistoryTable.AddColumn("DecisionContent", ColumnDataType.String, 0)),
                                        realtimeHistoryVisitDate
                                    };

                                    // Filter the query to results for the key we are searching for
                                    criteria = new SelectionRule(string.Empty, realtimeHistoryResolutionLevel);
                                    criterionList = new CriterionAttributeInList(
                                        new AttributeColumn(realtimeHistoryResolutionLevel.ResolutionKey));
                                    foreach (var masterKey in masterKeys)
                                    {
                                        criterionList.AddConstant(masterKey);
                                    }
                                    criteria.AddCriterion(criterionList);

                                    // Create a data sampler intended to pull the latest X events for each the ResolutionColumn
                                    sampler = new DataSamplerSelect(realtimeHistoryColumns)
                                    {
                                        DeduplicationRule = eDeduplicationRule.NoDeduplication,
                                        SampleDefinitions = new System.Collections.ObjectModel.ObservableCollection<SampleDefinition>
                                        {
                                            new SampleDefinition
                                            {
                                                SampleName = "A",
                                                SamplePercentVolume = PelneRex.Resonance.DataSampler.ePercentVolume.Volume,
                                                Value = NumberOfEvents
                                            }
                                        },
                                        SamplingRule = eSamplingRule.Top,
                                        ApplyNoLock = true
                                    };
                                    // Newest decisions first, capped at NumberOfEvents.
                                    sampler.OrderByAttributes.Add(
                                        new OrderByAttribute
                                        {
                                            Attribute = realtimeHistoryVisitDate,
                                            OrderDirection = eOrderBy.Descending
                                        });
                                    sampler.Filters.Add(criteria);

                                    queries = connectionDetails.DatabaseObjects.QueryGenerator.GetDataSampleQueries(sampler);
                                    dataTable = connectionDetails.DatabaseObjects.DatabaseAccess.GetDatatable(queries);
                                    foreach (DataRow row in dataTable.Rows)
                                    {
                                        var cEvent = new CustomerViewEvent
                                        {
                                            EventType = CustomerViewEventType.RealtimeEvent,
                                            ChannelDeliveryMethod = "Realtime"
                                        };

                                        foreach (DataColumn col in dataTable.Columns)
                                        {
                                            if (col.ColumnName.Equals(realtimeHistoryVisitDate.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                cEvent.EventTimestamp = (DateTime)row[col];
                                            }
                                            else if (col.ColumnName.Equals("DecisionID", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                // DecisionID is parsed as a Guid into PublishID. A
                                                // malformed value leaves PublishID unset, and a
                                                // DBNull makes the cast throw into the handler
                                                // below.
                                                if (Guid.TryParse(((string)row[col]), out var g))
                                                {
                                                    cEvent.PublishID = g;
                                                }
                                            }
                                            else if (col.ColumnName.Equals("DecisionResult", StringComparison.InvariantCultureIgnoreCase) && !DBNull.Value.Equals(row[col]))
                                            {
                                                // Unlike document mode, a non-numeric DecisionResult
                                                // always sets the content, so whichever of the two
                                                // columns comes later in the table's column order
                                                // wins. With "7", the index becomes 7 and the
                                                // content is left alone.
                                                var dr = (string)row[col];
                                                if (Int32.TryParse(dr, out int i))
                                                {
                                                    cEvent.DecisionResultIndex = i;
                                                }
                                                else
                                                {
                                                    cEvent.DecisionResultContent = dr;
                                                }
                                            }
                                            else if (col.ColumnName.Equals("DecisionContent", StringComparison.InvariantCultureIgnoreCase) && !DBNull.Value.Equals(row[col]))
                                            {
                                                cEvent.DecisionResultContent = (string)row[col];
                                            }
                                        }
                                        // One event per decision row.
                                        events.Add(cEvent);
                                    }
                                }
                            }
                            catch (Exception eee)
                            {
                                // Logged with the business error category and not rethrown.
                                LoggerHelper.HandleException(eee, "Business Error");
                            }
                        }
                    }

                    // Sort events
                    events = events
                        .OrderByDescending(e => e.EventTimestamp)
                        .Take(NumberOfEvents)
                        .ToList();

                    // Add extra data to the table based on the channel execution ids for the events
                    var channelExecutionIDs = events
                        .Where(e => e.EventType == CustomerViewEventType.InteractionActivity || e.EventType == CustomerViewEventType.InteractionEvent)
                        .Where(e => e.ChannelExecutionID.HasValue)
                        .Select(e => e.ChannelExecutionID!.Value)
                        .Distinct()
                        .ToList();
                    // By this point events are sorted newest first and cut to NumberOfEvents. With
                    // NumberOfEvents = 10, for example, 10 each of activities, states, visits and
                    // decisions give up to 40 candidates, and only the newest 10 remain. Channel
                    // executions for their distinct IDs are then fetched with Contains, which EF
                    // Core runs as an IN filter; an empty ID list returns nothing.
                    using (var ctx = new InteractionWorkflowDataContext(connectionDetails.ConnectionStrings.OperationDatabase))
                    {
                        // Get channels per event
                        foreach (var chEx in ctx.ChannelExecutions
                            .Include(c => c.InteractionFile)
                            .Where(chex => channelExecutionIDs.Contains(chex.ChannelExecutionID))
                            .ToList())
                        {
                            // Every event with this channel execution ID gets the same channel,
                            // file and activity details. Only interaction activities and
                            // interaction events supplied the IDs.
                            var relevant = events.Where(e =>
                            {
                                if (e.ChannelExecutionID.HasValue)
                                {
                                    return e.ChannelExecutionID.Value == chEx.ChannelExecutionID;
                                }
                                return false;
                            }).ToList();

                            // A channel ID missing from the channels collection leaves the channel
                            // name and delivery method as they were.
                            var channel = channels.GetObject(chEx.ChannelID);
                            foreach (var ev in relevant)
                            {
                                ev.ChannelID = chEx.ChannelID;
                                // With no interaction file loaded, FileID falls back to the
                                // execution's InteractionID and FileName is left unset.
                                if (chEx.InteractionFile != null)
                                {
                                    ev.FileName = chEx.InteractionFile.Name;
                                    ev.FileID = chEx.InteractionFile.ID;
                                }
                                else
                                {
                                    ev.FileID = chEx.InteractionID;
                                }
                                ev.ActivityName = chEx.OfferActivityName;
                                if (channel != null)
                                {
                                    ev.ChannelName = channel.Name;
                                    ev.ChannelDeliveryMethod = channel.DeliveryMethod;
                                }
                            }
                        }

                        // Get the offers per ... event
                        var offerInstanceIDs = events
                            .Where(e => e.EventType == CustomerViewEventType.InteractionActivity || e.EventType == CustomerViewEventType.InteractionEvent)
                            .Where(e => e.OfferTemplateInstanceID.HasValue)
                            .Select(e => e.OfferTemplateInstanceID!.Value)
                            .Distinct()
                            .ToList();
                        // Offer IDs come from ChannelExecutionOfferTemplates, matched on
                        // OfferTemplateInstanceID. If several rows share one instance ID, the last
                        // one processed sets OfferID for all its events.
                        foreach (var offInst in ctx.ChannelExecutionOfferTemplates
                            .Where(chex => offerInstanceIDs.Contains(chex.OfferTemplateInstanceID))
                            .ToList())
                        {
                            var relevant = events.Where(e =>
                            {
                                if (e.OfferTemplateInstanceID.HasValue)
                                {
                                    return e.OfferTemplateInstanceID.Value == offInst.OfferTemplateInstanceID;
                                }
                                return false;
                            }).ToList();
                            foreach (var ev in relevant)
                            {
                                ev.OfferID = offInst.OfferID;
                            }
                        }
                    }

                    // Add URL info
                    var pageHistoryIDs = events
                        .Where(e => e.EventType == CustomerViewEventType.PageVisit)
                        .Where(e => e.PublishHistoryID.HasValue && e.PublishHistoryID.Value > 0)
                        .Select(e => e.PublishHistoryID!.Value)
                        .Distinct()
                        .ToList();
                    // These publish IDs come only from realtime decisions. Page visits are looked
                    // up by PublishHistoryID, and only positive values are used.
                    var publishIds = events
                        .Where(e => e.EventType == CustomerViewEventType.RealtimeEvent)
                        .Where(e => e.PublishID.HasValue)
                        .Select(e => e.PublishID!.Value)
                        .Distinct()
                        .ToList();
                    // A separate web-publishing context supplies URL and published-object details.
                    // It opens after the interaction context is disposed.
                    using (var ctx = new PelneRex.Resonance.Process.Interactions.Web.WebPublishingDataContext(connectionDetails.ConnectionStrings.OperationDatabase))
                    {
                        // Page visits with a matching history ID get their PublishedURL, name and
                        // file ID from the publish history.
                        foreach (var pub in ctx.op_PublishHistories.Where(p => pageHistoryIDs.Contains(p.HistoryID)).ToList())
                        {
                            var relevant = events.Where(e =>
                            {
                                if (e.PublishHistoryID.HasValue)
                                {
                                    return e.PublishHistoryID.Value == pub.HistoryID;
                                }
                                return false;
                            }).ToList();
                            foreach (var ev in relevant)
                            {
                                ev.PublishedURL = pub.PublishURL;
                                ev.FileName = pub.Name;
                                ev.FileID = pub.ObjectID;
                            }
                        }
                        // Decisions whose published object is not "Message Content" take its
                        // object type, name and latest object ID.
                        foreach (var pub in ctx.op_PublishedObjects.Where(p => publishIds.Contains(p.PublishID) && p.ObjectType != "Message Content").ToList())
                        {
                            var relevant = events.Where(e =>
                            {
                                if (e.PublishID.HasValue)
                                {
                                    return e.PublishID.Value == pub.PublishID;
                                }
                                return false;
                            }).ToList();
                            foreach (var ev in relevant)
                            {
                                ev.RealTimeDecisionType = pub.ObjectType;
                                ev.FileName = pub.Name;
                                ev.FileID = pub.LatestObjectID;
                            }
                        }
                        // "Message Content" decisions are resolved through their publish history's
                        // parent object. The query keeps only histories where that parent and its
                        // published object exist. Because this loop runs after the previous one,
                        // it wins wherever both match a PublishID.
                        foreach (var pub in ctx.op_PublishHistories
                            .Where(p => publishIds.Contains(p.PublishID) && p.ObjectType == "Message Content" && p.ParentHistoryObject != null && p.ParentHistoryObject.op_PublishedObject != null)
                            .Select(p => new
                            {
                                p.PublishID,
                                Name = p.ParentHistoryObject!.op_PublishedObject!.Name,
                                LatestObjectID = p.ParentHistoryObject!.op_PublishedObject!.LatestObjectID,
                            })
                            .ToList())
                        {
                            var relevant = events.Where(e =>
                            {
                                if (e.PublishID.HasValue)
                                {
                                    return e.PublishID.Value == pub.PublishID;
                                }
                                return false;
                            }).ToList();
                            foreach (var ev in relevant)
                            {
                                // The decision type is set to the literal "Message Content". Name
                                // and ID come from the parent's published object.
                                ev.RealTimeDecisionType = "Message Content";
                                ev.FileName = pub.Name;
                                ev.FileID = pub.LatestObjectID;
                            }
                        }
                    }

                    // Events are assigned only when the timeline is enabled. Otherwise the
                    // result's Events is left as it was constructed.
                    results.Events = events;
                }

                // Return the final results
                return results;
            }
            catch (Exception ex)
            {
                // Every failure is logged here with the business error category and rethrown with
                // its stack trace, including failures the attribute-group handler already logged.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
