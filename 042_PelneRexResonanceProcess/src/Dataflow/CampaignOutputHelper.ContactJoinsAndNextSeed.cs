/*
 * Builds and checks the table joins that a campaign output definition needs, and hands out numeric
 * seeds. ValidateOutputDefintion first calls CreateDatabaseObjects, then looks up the resolution,
 * history, details and sandbox tables. It adds any missing simple joins and the multi-hop joins
 * that chain them, and registers the operational resolution key and level. Its out flags tell the
 * caller which of the shared joins, resolution levels and keys collections it changed.
 * AddContactHistoryJoins and GetCrossResolutionContactJoin link a contact table to the resolution,
 * meta and offer tables. GetNextSeed draws the next integer from the tenant seed service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Transactions;
using PelneRex.Shared.ClientAccess;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Attribute;
using DocumentFormat.OpenXml.Wordprocessing;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DatabaseAccess;
using Microsoft.EntityFrameworkCore;
using System.Security;
using PelneRex.Shared.DataModels.Client;
using System.ComponentModel;
using Microsoft.Extensions.Options;

namespace PelneRex.Resonance.Process.Dataflow
{
    public static partial class CampaignOutputHelper
    {
        /// <summary>
        /// Returns the result of CreateDatabaseObjects, not whether anything below changed; the
        /// joins, resolutionLevels and keys collections are edited in place and reported through
        /// the three out flags. The two resolution and key flags are only set after every join step
        /// has run.
        /// </summary>
        private static bool ValidateOutputDefintion(string defaultSchema, string offerHistorySchema, DataflowTemplateDefinition outputDef, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, TableJoinList joins, DatabaseObjectsDataContext dataContext, ResolutionLevels resolutionLevels, DatabaseKeys keys, Boolean createSandboxDetailsTable, out Boolean addedJoins, out Boolean editedResLevels, out Boolean editedKeys)
        {
            // ensure that the activity has the required tables
            try
            {
                var changes = CreateDatabaseObjects(outputDef, defaultSchema, offerHistorySchema, databaseObjects, dataContext, connectionStrings, createSandboxDetailsTable);

                // The value is discarded; only the act of reading the property matters here.
                _ = databaseObjects.DatabaseMapping;

                // The resolution table is looked up with the last argument false, while every
                // offer history table below passes true. A missing resolution table is reported as
                // a user error rather than as a null reference further down.
                var resolutionTable = dataContext.GetTable(connectionStrings, outputDef.OutputAttributeGroup.ResolutionLevel.DefaultTable.Schema, databaseObjects.QueryGenerator.StandardizeOfferHistoryTableName(outputDef.OutputAttributeGroup.ResolutionLevel.DefaultTable.TableName), false);
                if (resolutionTable == null)
                {
                    throw DataflowUserException.ResolutionTableNoLongerExists(outputDef.OutputAttributeGroup.ResolutionLevel.DefaultTable.TableName);
                }
                var histTable = dataContext.GetTable(connectionStrings, offerHistorySchema, databaseObjects.QueryGenerator.StandardizeOfferHistoryTableName(outputDef.StateTableName), true);
                var offerDetailsTable = dataContext.GetTable(connectionStrings, offerHistorySchema, databaseObjects.QueryGenerator.StandardizeOfferHistoryTableName(outputDef.OfferDetailsTableName), true);
                if (outputDef.OfferTable == null)
                {
                    throw DataflowUserException.AudienceDefinitionOfferHistoryTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse();
                }
                if (outputDef.MetaDataTable == null)
                {
                    throw DataflowUserException.AudienceDefinitionOfferHistoryMetaTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse();
                }
                if (histTable == null)
                {
                    throw DataflowUserException.AudienceDefinitionEventTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse();
                }
                // Both tables are built from the definition and the query generator's write schema
                // rather than fetched through the data context. The joins below need them.
                var instanceTable = GetOfferInstanceTable(outputDef, databaseObjects.QueryGenerator.WriteSchema, databaseObjects.QueryGenerator);
                var metaTable = GetContentMetaTable(outputDef, databaseObjects.QueryGenerator.WriteSchema, databaseObjects.QueryGenerator);

                // This first result overwrites addedJoins. Every later step only ever sets it to
                // true, so the flag ends up true if any step in this method added or changed a
                // join.
                addedJoins = AddDataflowDefinitionJoins(resolutionTable, outputDef.OfferTable, outputDef.MetaDataTable, joins, outputDef, connectionStrings.OperationDatabase);

                // Offer-to-history join on the contact ID column, one offer row to many history
                // rows. If the join already exists, only a simple join wrongly marked one-to-one
                // is corrected.
                if (!joins.JoinExists(outputDef.OfferTableName, histTable.TableName))
                {
                    var join = new TableJoinSimple(outputDef.OfferTable, histTable);
                    join.AddJoinKeyPair(outputDef.OfferTable.GetColumn(outputDef.ContactIDField), histTable.GetColumn(outputDef.ContactIDField));
                    join.Cardinality = JoinCardinality.OneToMany;
                    joins.Add(join);
                    addedJoins = true;
                }
                else
                {
                    var existing = joins.GetJoin(outputDef.OfferTableName, histTable.TableName);
                    if (existing is TableJoinSimple && existing.Cardinality == JoinCardinality.OneToOne)
                    {
                        // old versions of the script failed to set the join, so just force it to be correct.
                        existing.Cardinality = JoinCardinality.OneToMany;
                        addedJoins = true;
                    }
                }

                // Offer-to-details join on the channel execution ID column, one to many.
                if (!joins.JoinExists(outputDef.OfferTableName, offerDetailsTable.TableName))
                {
                    var join = new TableJoinSimple(outputDef.OfferTable, offerDetailsTable);
                    join.AddJoinKeyPair(outputDef.OfferTable.GetColumn(outputDef.ChannelExecutionIDField), offerDetailsTable.GetColumn(outputDef.ChannelExecutionIDField));
                    join.Cardinality = JoinCardinality.OneToMany;
                    joins.Add(join);
                    addedJoins = true;
                }

                // Offer-to-instance join on the contact ID column, many offer rows to one instance
                // row. It is the reverse direction of the history join above, even though it uses
                // the same key column.
                if (!joins.JoinExists(outputDef.OfferTableName, instanceTable.TableName))
                {
                    var join = new TableJoinSimple(outputDef.OfferTable, instanceTable);
                    join.AddJoinKeyPair(outputDef.OfferTable.GetColumn(outputDef.ContactIDField), instanceTable.GetColumn(outputDef.ContactIDField));
                    join.Cardinality = JoinCardinality.ManyToOne;
                    joins.Add(join);
                    addedJoins = true;
                }

                // The instance-to-meta join uses a composite key of channel execution ID plus
                // offer code, so a meta row matches only when both values match.
                if (!joins.JoinExists(instanceTable.TableName, metaTable.TableName))
                {
                    var join = new TableJoinSimple(instanceTable, metaTable);
                    join.AddJoinKeyPair(instanceTable.GetColumn(outputDef.ChannelExecutionIDField), metaTable.GetColumn(outputDef.ChannelExecutionIDField));
                    join.AddJoinKeyPair(instanceTable.GetColumn(outputDef.OfferCodeField), metaTable.GetColumn(outputDef.OfferCodeField));
                    join.Cardinality = JoinCardinality.OneToMany;
                    joins.Add(join);
                    addedJoins = true;
                }

                // Chains resolution to offer to history as one multi-step join. Both links are
                // read back from the list and cast to TableJoinSimple, so the offer-to-history
                // join added above must already be present; a link of another join type would
                // throw InvalidCastException.
                if (!joins.JoinExists(resolutionTable.TableName, histTable.TableName))
                {
                    var join = new TableJoinMultiple(resolutionTable, histTable);
                    join.AddTableJoin((TableJoinSimple)joins.GetJoin(resolutionTable.TableName, outputDef.OfferTableName));
                    join.AddTableJoin((TableJoinSimple)joins.GetJoin(outputDef.OfferTableName, histTable.TableName));
                    joins.Add(join);
                    addedJoins = true;
                }

                // Same chaining as above, ending at the offer details table instead of the history
                // table.
                if (!joins.JoinExists(resolutionTable.TableName, offerDetailsTable.TableName))
                {
                    var join = new TableJoinMultiple(resolutionTable, offerDetailsTable);
                    join.AddTableJoin((TableJoinSimple)joins.GetJoin(resolutionTable.TableName, outputDef.OfferTableName));
                    join.AddTableJoin((TableJoinSimple)joins.GetJoin(outputDef.OfferTableName, offerDetailsTable.TableName));
                    joins.Add(join);
                    addedJoins = true;
                }

                // Sandbox copies of the offer and meta tables get the same joins as the live pair
                // through the same helper call; only a true result changes addedJoins.
                var offerSandboxTable = dataContext.GetTable(connectionStrings, offerHistorySchema, databaseObjects.QueryGenerator.StandardizeOfferHistoryTableName(outputDef.OfferSandBoxTableName), true);
                var metaSandboxTable = dataContext.GetTable(connectionStrings, offerHistorySchema, databaseObjects.QueryGenerator.StandardizeOfferHistoryTableName(outputDef.MetaSandBoxTableName), true);
                if (AddDataflowDefinitionJoins(resolutionTable, offerSandboxTable, metaSandboxTable, joins, outputDef, connectionStrings.OperationDatabase))
                {
                    addedJoins = true;
                }

                // The sandbox details table is only looked up and joined when the caller asked for
                // it to be created. Otherwise no join to it is added.
                if (createSandboxDetailsTable)
                {
                    var offerDetailsSandboxTable = dataContext.GetTable(connectionStrings, offerHistorySchema, databaseObjects.QueryGenerator.StandardizeOfferHistoryTableName(outputDef.OfferDetailsSandboxTableName), true);
                    if (!joins.JoinExists(offerSandboxTable.TableName, offerDetailsSandboxTable.TableName))
                    {
                        var join = new TableJoinSimple(offerSandboxTable, offerDetailsSandboxTable);
                        join.AddJoinKeyPair(offerSandboxTable.GetColumn(outputDef.ChannelExecutionIDField), offerDetailsSandboxTable.GetColumn(outputDef.ChannelExecutionIDField));
                        join.Cardinality = JoinCardinality.OneToMany;
                        joins.Add(join);
                        addedJoins = true;
                    }
                }

                editedResLevels = false;
                editedKeys = false;
                // Key and resolution level registration only happens for operational definitions
                // that carry their own resolution level.
                if (outputDef.IsOperationalDataflowDefinition &&
                    outputDef.ResolutionLevel != null)
                {
                    // add operational resolution key
                    var operationalResolutionKey = keys.GetObject(DataflowTemplateDefinition.OperationalResolutionKeyID);
                    // An existing key is kept and only its column name is corrected, so its other
                    // properties stay as they were.
                    if (operationalResolutionKey == null)
                    {
                        keys.Add(new DatabaseKey
                        {
                            ID = DataflowTemplateDefinition.OperationalResolutionKeyID,
                            Name = DataflowTemplateDefinition.OperationalResolutionKeyName,
                            DatabaseColumnName = DataflowTemplateDefinition.OperationalResolutionKeyName
                        });
                        editedKeys = true;
                    }
                    else
                    {
                        if (operationalResolutionKey.DatabaseColumnName != DataflowTemplateDefinition.OperationalResolutionKeyName)
                        {
                            operationalResolutionKey.DatabaseColumnName = DataflowTemplateDefinition.OperationalResolutionKeyName;
                            editedKeys = true;
                        }
                    }

                    // add operational resolution level
                    string resLevelName = outputDef.ResolutionLevel.Name;
                    // Finds a unique name among the other resolution levels, comparing names
                    // without regard to case. Example: if another level is already called
                    // "customer" and this one is "Customer", the first retry becomes the listener
                    // base table name plus " 1", then " 2", and so on until no other level uses
                    // the name.
                    if (outputDef.ResolutionLevel.DefaultTable != null)
                    {
                        // A null copy number means no suffix has been tried yet; the first clash
                        // sets it to 1.
                        var copyNumber = default(int?);
                        resLevelName = outputDef.ResolutionLevel.Name;
                        while (resolutionLevels.Where(r => r.ID != outputDef.ResolutionLevel.ID && r.Name != null && r.Name.Equals(resLevelName, StringComparison.InvariantCultureIgnoreCase)).Any())
                        {
                            // increment copy number
                            if (copyNumber.HasValue)
                            {
                                copyNumber = copyNumber + 1;
                            }
                            else
                            {
                                copyNumber = 1;
                            }

                            // From the first retry on, the base is the listener resolution base
                            // table name, not the level's original name.
                            resLevelName = $"{outputDef.GetListenerResolutionBaseTableName(outputDef.ResolutionLevel.DefaultTable)} {copyNumber}";
                        }
                        // The name is written back onto the definition's level even when it did
                        // not change, so the comparison below sees the final name.
                        outputDef.ResolutionLevel.Name = resLevelName;
                    }

                    // Levels are matched by ID, not by name.
                    var existing = resolutionLevels.GetObject(outputDef.ResolutionLevel.ID);
                    if (existing == null)
                    {
                        resolutionLevels.Add(outputDef.ResolutionLevel);
                        editedResLevels = true;
                    }
                    else
                    {
                        // checking for difference in name, Description or default table
                        if (((existing.Name != outputDef.ResolutionLevel.Name) || (existing.Description != outputDef.ResolutionLevel.Description)) || (existing.DefaultTable != null && outputDef.ResolutionLevel.DefaultTable != null) && (existing.DefaultTable.TableName != outputDef.ResolutionLevel.DefaultTable.TableName))
                        {
                            // because of the way the output samplers set resolution level name, we need to replace the resolution level if alot of the values are different otherwise it throws DuplicateName exceptions
                            resolutionLevels.Remove(existing);
                            resolutionLevels.Add(outputDef.ResolutionLevel);
                            // The old object is dropped from the list and marked Deleted. The
                            // definition's object takes its place under the same ID, so both the
                            // removal and the addition are visible to whatever saves the
                            // collection.
                            existing.PersistanceState = ePersistanceState.Deleted;
                            editedResLevels = true;
                        }

                    }
                }

                // Create listener attributes for the campaign. These are necessary for creating
                // booleans on customer resolution. User may never open the campaign editor in 
                // which the attributes would typically be created.
                if (outputDef.IsOperationalDataflowDefinition && outputDef.CreateListenerAttributes)
                {
                    // Nothing is created when no listener attribute folder is set.
                    if (outputDef.ListenerAttributeFolderID.HasValue)
                    {
                        // Any failure while creating attribute files is logged and swallowed, so
                        // validation still returns normally.
                        try
                        {
                            // Attribute files are created from every column of the resolution
                            // table into the listener folder, with "System" as the last argument.
                            AttributeHelper.CreateAttributeFiles(
                                connectionStrings.OperationDatabase,
                                 resolutionTable.DatabaseColumns.ToList(),
                                outputDef.ListenerAttributeFolderID.Value,
                                "System");

                            // A second set of attribute files comes from the operational repeater
                            // table's columns, but only when there is at least one repeater
                            // parameter.
                            if(outputDef.ListenerRepeaterParameters != null && outputDef.ListenerRepeaterParameters.Any())
                            {
                                AttributeHelper.CreateAttributeFiles(
                                connectionStrings.OperationDatabase,
                                 GetOperationalRepeaterTable(outputDef, databaseObjects.QueryGenerator).DatabaseColumns.ToList(),
                                 outputDef.ListenerAttributeFolderID.Value,
                                "System");
                            }
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex);
                        }

                    }
                }

                return changes;
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown with throw;, which keeps the original stack
                // trace for the caller.
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Adds up to three joins around a contact table, each only if missing from the list:
        /// resolution to contact, contact to meta, and offer to contact. It builds nothing else and
        /// returns nothing.
        /// </summary>
        public static void AddContactHistoryJoins(
            DataflowTemplateDefinition outputDefinition,
            DatabaseTable contactTable,
            TableJoinList joins)
        {
            try
            {
                // The table comes from the output attribute group's resolution level. The key
                // column fallback below uses the definition's own ResolutionLevel instead.
                var resTable = outputDefinition.OutputAttributeGroup.ResolutionLevel.DefaultTable;
                if (resTable != null &&
                    !joins.JoinExists(resTable.TableName, contactTable.TableName))
                {
                    var join = new TableJoinSimple(resTable, contactTable);
                    // When the resolution table has no primary key, the join uses the resolution
                    // key's column name on both sides. Otherwise it uses the primary key name, and
                    // the contact table must have a column with that name.
                    if (string.IsNullOrEmpty(resTable.PrimaryKey))
                    {
                        join.AddJoinKeyPair(resTable.GetColumn(outputDefinition.ResolutionLevel.ResolutionKey.ColumnName), contactTable.GetColumn(outputDefinition.ResolutionLevel.ResolutionKey.ColumnName));
                    }
                    else
                    {
                        join.AddJoinKeyPair(resTable.GetColumn(resTable.PrimaryKey), contactTable.GetColumn(resTable.PrimaryKey));
                    }
                    join.Cardinality = JoinCardinality.OneToMany;
                    joins.Add(join);
                }

                // Contact-to-meta join on the sample ID column, one contact row to many meta rows,
                // skipped when the definition has no meta table.
                if (outputDefinition.MetaDataTable != null &&
                    !joins.JoinExists(contactTable.TableName, outputDefinition.MetaDataTable.TableName))
                {
                    var join = new TableJoinSimple(contactTable, outputDefinition.MetaDataTable);
                    join.AddJoinKeyPair(contactTable.GetColumn(outputDefinition.SampleIDField), outputDefinition.MetaDataTable.GetColumn(outputDefinition.SampleIDField));
                    join.Cardinality = JoinCardinality.OneToMany;
                    joins.Add(join);
                }

                if (outputDefinition.OfferTable != null &&
                    !joins.JoinExists(outputDefinition.OfferTable.TableName, contactTable.TableName))
                {
                    var join = new TableJoinSimple(outputDefinition.OfferTable, contactTable);
                    // resTable may be null here, since the first join was skipped in that case; a
                    // null table also falls back to the resolution key column.
                    if (string.IsNullOrEmpty(resTable?.PrimaryKey))
                    {
                        join.AddJoinKeyPair(outputDefinition.OfferTable.GetColumn(outputDefinition.ResolutionLevel.ResolutionKey.ColumnName), contactTable.GetColumn(outputDefinition.ResolutionLevel.ResolutionKey.ColumnName));
                    }
                    else
                    {
                        join.AddJoinKeyPair(outputDefinition.OfferTable.GetColumn(resTable.PrimaryKey), contactTable.GetColumn(resTable.PrimaryKey));
                    }
                    // A second key pair on the process ID column makes this a composite join, so
                    // offer rows match contact rows only within the same process.
                    join.AddJoinKeyPair(outputDefinition.OfferTable.GetColumn(outputDefinition.ProcessIDField), contactTable.GetColumn(outputDefinition.ProcessIDField));
                    join.Cardinality = JoinCardinality.ManyToOne;
                    joins.Add(join);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the left most audience to sampler resolution link for an output activity.
        /// When one audience uses both contact and household sampling, the audience joins to
        /// multiple resolution levels.
        /// </summary>
        public static ITableJoin GetCrossResolutionContactJoin(
            TableJoinList joins,
            ResolutionLevel audienceResolution,
            ResolutionLevel samplerResolution,
            DatabaseTable contactTable)
        {
            // Detect an audience in a different resolution level to the sampler.
            try
            {
                // Either resolution level may be null; the checks below turn that into a null
                // result rather than an exception.
                var audienceResTable = audienceResolution?.DefaultTable;
                var samplerResTable = samplerResolution?.DefaultTable;

                // Null means there is no cross-resolution join to build. That happens when an
                // input is missing, when both levels share a table name (compared without regard
                // to case), or when the two tables live in different databases.
                if (joins == null ||
                    contactTable == null ||
                    audienceResTable == null ||
                    samplerResTable == null ||
                    samplerResTable.TableName
                        .Equals(audienceResTable.TableName, 
                        StringComparison.InvariantCultureIgnoreCase) ||
                    samplerResTable.DatabaseID != audienceResTable.DatabaseID)
                {
                    return null;
                }

                // The two levels differ but nothing links them, which cannot be resolved
                // automatically, so a user-facing error is raised instead of a null result.
                if (!joins.JoinExists(
                    samplerResTable.DatabaseID,
                    samplerResTable.TableName,
                    audienceResTable.DatabaseID,
                    audienceResTable.TableName))
                {
                    throw DataflowUserException.WithMessage(
                        $"No join is configured between resolution level '{samplerResolution.Name}' " +
                        $"({samplerResTable.TableName}) and resolution level '{audienceResolution.Name}' " +
                        $"({audienceResTable.TableName}). " +
                        $"An activity that does not write offer history and whose export template uses a " +
                        $"different resolution level from its audience requires a join between the two " +
                        $"resolution levels.");
                }

                var rawJoin = joins.GetJoin(
                    samplerResTable.DatabaseID,
                    samplerResTable.TableName,
                    audienceResTable.DatabaseID,
                    audienceResTable.TableName);

                // The hop is fetched before any links are copied, so a missing hop returns null
                // without building a partial join.
                var contactJoin = GetContactTableHop(joins, audienceResolution, contactTable);
                if (contactJoin == null)
                {
                    return null;
                }

                // The result starts at the sampler table and ends at the contact table: the links
                // that reach the audience first, then the audience-to-contact hop.
                var output = new TableJoinMultiple(samplerResTable, contactTable);

                if (rawJoin is TableJoinMultiple rawMultiple)
                {
                    // The first recorded link shows which end the chain starts from. Only the
                    // order of the links is reversed; each link keeps its own Table1 and Table2.
                    var firstLink = rawMultiple.TableJoinList.FirstOrDefault();
                    if (firstLink != null
                        && (firstLink.Table1?.TableName?.Equals(audienceResTable.TableName, StringComparison.InvariantCultureIgnoreCase) == true
                         || firstLink.Table2?.TableName?.Equals(audienceResTable.TableName, StringComparison.InvariantCultureIgnoreCase) == true))
                    {
                        // chain is recorded from the audience side, reverse it so it ends at audience
                        foreach (var linkJoin in Enumerable.Reverse(rawMultiple.TableJoinList))
                        {
                            output.AddTableJoin(linkJoin);
                        }
                    }
                    else
                    {
                        // chain already runs from the sampler to the audience - append as is
                        foreach (var linkJoin in rawMultiple.TableJoinList)
                        {
                            output.AddTableJoin(linkJoin);
                        }
                    }
                }
                else if (rawJoin is TableJoinSimple rawSimple)
                {
                    output.AddTableJoin(rawSimple);
                }
                else
                {
                    // A join that is neither simple nor multiple cannot be chained, so the method
                    // gives up rather than return a partial join.
                    return null;
                }

                // The contact hop always comes last, closing the chain at the contact table.
                output.AddTableJoin(contactJoin);

                return output;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                // Logged and rethrown, so the user error above still reaches the caller.
                throw;
            }
        }

        /// <summary>
        /// Gets the join from the audience resolution level to the contact table.
        /// </summary>
        private static TableJoinSimple GetContactTableHop(
            TableJoinList joins,
            ResolutionLevel audienceResolution,
            DatabaseTable contactTable)
        {
            // No null checks here; the caller has already made sure the default table, join list
            // and contact table are present.
            var audienceResTable = audienceResolution.DefaultTable;

            // An existing join is reused only if it is a TableJoinSimple; a multi-step join
            // between the same tables falls through to building a new one.
            if (joins.JoinExists(
                audienceResTable.DatabaseID,
                audienceResTable.TableName,
                contactTable.DatabaseID,
                contactTable.TableName))
            {
                if (joins.GetJoin(
                        audienceResTable.DatabaseID,
                        audienceResTable.TableName,
                        contactTable.DatabaseID,
                        contactTable.TableName) is TableJoinSimple existingTableJoin)
                {
                    return existingTableJoin;
                }
            }

            // Prefers the audience table's primary key and falls back to the resolution key
            // column, which may itself be missing.
            var primaryKey = string.IsNullOrEmpty(audienceResTable.PrimaryKey)
                ? audienceResolution.ResolutionKey?.ColumnName
                : audienceResTable.PrimaryKey;

            if (string.IsNullOrEmpty(primaryKey))
            {
                return null;
            }

            var audienceCol = audienceResTable.GetColumn(primaryKey);
            var contactCol = contactTable.GetColumn(primaryKey);
            // Both tables need a column with the same name; otherwise no hop can be formed and
            // null is returned.
            if (audienceCol == null || contactCol == null)
            {
                return null;
            }

            // The new join is returned but not added to the list, so repeated calls build a fresh
            // join each time.
            var join = new TableJoinSimple(audienceResTable, contactTable);
            join.Cardinality = JoinCardinality.OneToMany;
            join.AddJoinKeyPair(audienceCol, contactCol);

            return join;
        }

        public static int GetNextSeed(ConnectionStrings connectionStrings)
        {
            // "Process" is the seed type used when the caller names none.
            return GetNextSeed(connectionStrings, "Process");
        }

        public static int GetNextSeed(ConnectionStrings connectionStrings, string seedType)
        {
            try
            {
                // The client operations context is disposed when the using block ends, after the
                // seed value has been read.
                using (var clientContext = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
                {
                    // The seed service is chosen per tenant from the connection strings, and the
                    // value for the given seed type is read through the context opened above.
                    return SeedServiceFactory.GetTenantSeedService(connectionStrings).GetNextSeedInt(clientContext, seedType);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown, so a failed seed request never returns a
                // value.
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
    }
}
