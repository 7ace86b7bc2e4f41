/*
 * Re-subscribes a list of contacts at one channel and reports how many succeeded. Execute loads
 * the channel from the operations database and rejects channels that are missing or cannot
 * re-subscribe. For dataflow channels with a suppression table, it first clears those contacts'
 * suppressions: by a document-database pull in document mode, or by a SQL delete otherwise. It
 * then calls the channel's own Resubscribe for every channel type. BuildContactKeyPredicate
 * supplies the WHERE tail for that delete, and failures are logged and rethrown.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.ClientJobs.Administration;

public class ResubscribeChannelContactsJob : ClientJobBase
{
    /// <summary>
    /// The ID of the channel to resubscribe the contact at.
    /// </summary>
    public Guid ChannelID { get; set; }
    
    /// <summary>
    /// The keys of the contact to re-subscribe.
    /// </summary>
    public List<string> ContactKeys { get; set; }

    /// <summary>
    /// Builds a SQL IN() predicate for the given contact keys. Exposed
    /// internally to enable unit test verification of safe escaping.
    /// </summary>
    internal static string BuildContactKeyPredicate(IQueryGenerator queryGenerator, IReadOnlyList<string> contactKeys)
    {
        // Null or empty input yields an empty string, which Execute treats as the signal to skip
        // the delete.
        if (contactKeys == null || contactKeys.Count == 0)
        {
            return string.Empty;
        }
        // A single key uses equality, e.g. ["a1"] gives " = 'a1'".
        if (contactKeys.Count == 1)
        {
            return $" = '{queryGenerator.ValidateStringConstant(contactKeys[0])}'";
        }
        var predicate = "";
        foreach (var contactKey in contactKeys)
        {
            // The first pass opens the list and each later pass adds a comma, so ["a","b","c"]
            // builds " IN ('a','b','c')".
            if (String.IsNullOrEmpty(predicate))
            {
                predicate = " IN (";
            }
            else
            {
                predicate += ",";
            }
            // As in the single-key case, each key goes through ValidateStringConstant before it is
            // placed between quotes.
            predicate += $"'{queryGenerator.ValidateStringConstant(contactKey)}'";
        }
        predicate += ")";
        return predicate;
    }
    
    public override ISerializor Execute(
        DatabaseConnectionDetails connectionDetails,
        string userName,
        int jobID)
    {
        try
        {
            // get ops connection string
            var opsCon = connectionDetails.ConnectionStrings.OperationDatabase;
            var databaseObjects = connectionDetails.DatabaseObjects;

            // Get the channel
            var channelCollection = CollectionPersistence.GetObjectCollection<Channels>(opsCon);
            // An unknown ChannelID ends the job with a channel-not-found error.
            var channel = channelCollection.GetObject(this.ChannelID);
            if (channel == null)
                throw ClientJobsException.ChannelNotFound();

            // Is this channel able to resubscribe?
            if (channel.IsResubscribeSupported == false)
            {
                throw ClientJobsException.ChannelDoesNotReSubscribe();
            }
            
            // Handle special case for dataflow channels - where
            // ALL resubscriptions in Operations should be removed
            // to fit with general expectations of "resubscribe" behaviour
            // (FR-1901). We don't do this for other kinds of channels,
            // since e.g. for SMS that might re-subscribe people at all
            // other SMS channels!
            if (channel is IChannelDataflow channelDataflow)
            {
                // A dataflow channel without a suppression table goes straight to Resubscribe.
                if (channelDataflow.HasSuppressionTable == true)
                {
                    // We want to remove all suppressions in the operational
                    // database, to fit with general expectations of "resubscribe"
                    // behaviour (FR-1901).
                    var suppressionTableName = channelDataflow.SuppressionTableName(opsCon);
                    // In document mode the contact key must identify the document definition, and
                    // through it the database, where the suppression data is held.
                    if (databaseObjects.IsDocumentDatabaseMode)
                    {
                        // Only an AttributeParameter carries the document definition ID and
                        // document path used below, so any other contact key type aborts the job.
                        if (channelDataflow.ContactKey is not AttributeParameter contactKeyParam)
                        {
                            throw ClientJobsException.ChannelContactKeyIsNotParameterAttributeUnableToDetermineCollectionToUpdate();
                        }
                        if (contactKeyParam.DocumentDefinitionID == null)
                        {
                            throw ClientJobsException.ChannelContactKeyDoesNotReferenceNoSQLDatabaseDefinition();
                        }
                        var documentDefinitions = CollectionPersistence.GetObjectCollection<DocumentDatabaseDefinitions>(connectionDetails.ConnectionStrings.OperationDatabase);
                        var documentDefinition = documentDefinitions.GetObject(contactKeyParam.DocumentDefinitionID.Value);
                        if (documentDefinition == null)
                        {
                            throw ClientJobsException.ChannelContactKeyReferencesMissingNoSQLDatabaseDefinition();
                        }
                        // A definition on a non-main database needs its own adapter objects, and
                        // the replaced databaseObjects is used for the connector below.
                        if (documentDefinition.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                        {
                            databaseObjects = DatabaseAdapterFactory.CreateDatabaseObjects(
                                connectionDetails.ConnectionStrings,
                                dataWarehouseTimeout: 0,
                                databaseID: documentDefinition.DatabaseID,
                                useSqlContext: false,
                                sqlContext: null);
                        }
                        // The execution context is bound to this document definition, so the
                        // filter and pull below use that definition.
                        var executionContext = databaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(documentDefinition);
                        
                        // Pull data into the suppression table.
                        var pullDecisions = new DocumentDatabaseDecision
                        {
                            DocumentDefinition = documentDefinition,
                            ObjectID = DocumentDatabaseCatalogHelper.Doc_Suppression_ID,
                            ObjectPathName = DocumentDatabaseCatalogHelper.Doc_Suppression_Name,
                        };
                        // The pull decision carries the suppression table name as the value of the
                        // suppression-name element.
                        pullDecisions.AddDecisionItem(
                            DocumentDatabaseCatalogHelper.Elem_Suppression_Name_Name,
                            DocumentDatabaseCatalogHelper.Elem_Suppression_Name_ID,
                            suppressionTableName);
                        var filterRule = new DocumentDatabaseDecision
                        {
                            DocumentDefinition = documentDefinition,
                        };
                        // ParameterNameOverride points the filter at the contact key's document
                        // path rather than at its attribute name.
                        var contactKeyDecision = new DecisionAttributeString
                        {
                            Name = contactKeyParam.Name,
                            ParameterNameOverride = contactKeyParam.DocumentPath,
                        };
                        // ParameterID is set only when the parameter has a document attribute ID;
                        // otherwise it keeps its default.
                        if (contactKeyParam.DocumentAttributeID.HasValue)
                        {
                            contactKeyDecision.ParameterID = contactKeyParam.DocumentAttributeID.Value;
                        }
                        filterRule.DecisionItems.Add(contactKeyDecision);
                        // Each contact key becomes one value on the same decision item, e.g. keys
                        // a and b give two string values.
                        foreach (var contactKey in this.ContactKeys)
                        {
                            contactKeyDecision.Values.Add(new DecisionStringValue
                            {
                                Value = contactKey
                            });
                        }
                        // The filter rule is attached to the context before the pull is issued.
                        executionContext.AddFilterRule(filterRule);
                        executionContext.PullDocument(DocumentDatabaseCatalogHelper.Doc_Suppression_Name, pullDecisions);
                    }
                    else
                    {
                        // The predicate is built with the same query generator that writes the
                        // rest of the delete statement.
                        var contactKeyPredicate = BuildContactKeyPredicate(databaseObjects.QueryGenerator, this.ContactKeys);
                        // An empty predicate would leave a bare key column after Where, so no
                        // delete runs when there are no keys.
                        if (!string.IsNullOrEmpty(contactKeyPredicate))
                        {
                            // Produces e.g. Delete From <write schema>.<table as wrapped by
                            // GetQueryString_RowLock> Where <key column> IN ('a','b'), with each
                            // identifier quoted by the query generator.
                            databaseObjects.DatabaseAccess.Execute(
                                $"Delete From {databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(databaseObjects.QueryGenerator.WriteSchema)}.{databaseObjects.QueryGenerator.GetQueryString_RowLock(databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(suppressionTableName))} Where {databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(channelDataflow.SuppressionTableKey)}{contactKeyPredicate}");
                        }
                    }
                }
            }
            
            // Re-subscribe Contacts
            var count = channel.Resubscribe(this.ContactKeys);
            // The channel's returned count is compared with the number of requested keys, e.g. "3
            // of 5 contact(s)…". The job returns null and reports only through LastStatusMessage.
            this.LastStatusMessage = $"{count} of {this.ContactKeys.Count} contact(s) were successfully re-subscribed at the channel";
            return null;
        }
        catch (Exception ex)
        {
            // Logging then rethrowing with a bare throw keeps the original exception and stack for
            // the caller.
            LoggerHelper.HandleException(ex);
            throw;
        }
    }
}
