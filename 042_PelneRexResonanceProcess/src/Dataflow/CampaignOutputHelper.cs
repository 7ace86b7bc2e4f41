/*
 * Makes sure the database tables and table joins that campaign output (dataflow template)
 * definitions need exist for a client, and collects messages for users instead of stopping at the
 * first failure. ValidateOutputDefinitions takes the join list, database keys and resolution
 * levels from the session when it holds them, and otherwise from the operation database. It then
 * refreshes the database mappings, runs ValidateOutputDefintion on every stored definition, and
 * saves each shared collection once if any definition changed it. ValidateCustomOutputDefintion
 * handles one supplied definition: it builds and runs construction queries for its tables, rereads
 * the mappings, and adds any missing simple and multi-table joins. Both methods hold a ticket from
 * a named limiting queue while they work and release it in a finally block.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Security;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Dataflow
{
    public static partial class CampaignOutputHelper
    {
        /// <summary>
        /// Validate whether all campaign output definitions have required database tables, reposnsible for
        /// ensuring tables are created for all campaign definitions in a given client.
        /// </summary>
        /// <param name="connectionStrings">The client connection string.</param>
        /// <param name="databaseObjects">The database access instance.</param>
        /// <param name="session">
        /// Optional, allows for passing a session object that contains required collections such 
        /// as the current TableJoinList rather than retrieving the collections from the database.
        /// </param>
        public static List<string> ValidateOutputDefinitions(ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, SessionObjects session = null)
        {
            try
            {
                // Both methods ask for a ticket from a queue with the same name, so a full
                // validation and a single custom validation share one limit. The ticket is
                // released in the inner finally block, whether the work returns or throws.
                var limitingQueue = connectionStrings.GetQueueInstance("Validate Output Definitions");
                limitingQueue.RequestTicket(1000);
                // The operation database context is disposed when the using block ends. The joins,
                // keys and resolution levels are read through it and written back through it.
                using (var operationDatabase = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
                {
                    try
                    {
                        // All three start as null, so a missing session, or a session that lacks a
                        // collection, leads to the database load below. When the session has a
                        // collection, that same instance is passed to validation and later to the
                        // save.
                        TableJoinList joins = null;
                        DatabaseKeys dbKeys = null;
                        ResolutionLevels resolutionLevels = null;
                        var databaseName = connectionStrings.OperationDatabase;

                        if (session != null)
                        {
                            if (session.ContainsSerializationCollection(typeof(TableJoinList)))
                            {
                                joins = (TableJoinList)session.GetSerializationCollection(typeof(TableJoinList));
                            }
                            if (session.ContainsSerializationCollection(typeof(DatabaseKeys)))
                            {
                                dbKeys = (DatabaseKeys)session.GetSerializationCollection(typeof(DatabaseKeys));
                            }
                            if (session.ContainsSerializationCollection(typeof(ResolutionLevels)))
                            {
                                resolutionLevels = (ResolutionLevels)session.GetSerializationCollection(typeof(ResolutionLevels));
                            }
                        }

                        // This runs for each collection the session did not supply. For example, a
                        // session that holds only the TableJoinList still has DatabaseKeys and
                        // ResolutionLevels loaded here.
                        if (joins == null)
                        {
                            joins = CollectionPersistence.GetObjectCollection<TableJoinList>(operationDatabase);
                        }

                        if (dbKeys == null)
                        {
                            dbKeys = CollectionPersistence.GetObjectCollection<DatabaseKeys>(operationDatabase);
                        }

                        if (resolutionLevels == null)
                        {
                            resolutionLevels = CollectionPersistence.GetObjectCollection<ResolutionLevels>(operationDatabase);
                        }

                        // dataSchema holds the generator's DefaultSchema and defaultSchema holds
                        // its WriteSchema. Both are passed on in that order to the mapping refresh
                        // and to each definition's validation.
                        var dataSchema = databaseObjects.QueryGenerator.DefaultSchema;
                        var defaultSchema = databaseObjects.QueryGenerator.WriteSchema;
                        var collectiveIssues = new List<string>();

                        // The mapping refresh runs once, before the loop, so every definition is
                        // checked against the current tables in all of the generator's schemas.
                        var database = new Resonance.DatabaseObjects.DatabaseObjectsDataContext(operationDatabase);
                        databaseObjects.DatabaseMapping.RefreshDatabaseMappings(database, dataSchema, defaultSchema, databaseObjects.QueryGenerator.AdditionalSchema, databaseObjects.QueryGenerator.DataImportSchema, databaseObjects.QueryGenerator.PIIVaultSchema, databaseObjects.DatabaseID);

                        DataflowTemplateDefinitions outputDefinitions = null;

                        // Definitions come from the session only when it has them. Otherwise they
                        // are loaded by database name rather than through the open context.
                        if (session != null && session.ContainsSerializationCollection(typeof(DataflowTemplateDefinitions)))
                        {
                            outputDefinitions = (DataflowTemplateDefinitions)session.GetSerializationCollection(typeof(DataflowTemplateDefinitions));
                        }

                        if (outputDefinitions == null)
                        {
                            outputDefinitions = CollectionPersistence.GetObjectCollection<DataflowTemplateDefinitions>(databaseName);
                        }

                        // The setting is read once per call and passed to each definition's
                        // validation, so all definitions in one run see the same value.
                        var offerHistoryDetailsSandboxEnabled = ConfigurationHelper.GetValue<bool>(databaseName, "OfferHistoryDetailsSandboxEnabled");
                        
                        // These flags are ORed across definitions. Each shared collection is then
                        // written back at most once, after the loop, rather than once per
                        // definition.
                        var unsavedChangesFound = false;
                        var resolutionLevelChangesFound = false;
                        var dbKeyChangesFound = false;
                        foreach (var outputDefinition in outputDefinitions)
                        {
                            // Each definition is validated inside its own try, so a failure adds a
                            // message and the loop moves on. For example, with three definitions
                            // where the second throws a UserException, the result holds one
                            // message built from that exception's text, and the first and third
                            // are still validated.
                            try
                            {
                                // A false result records a generic message naming the definition.
                                // Its out flags are still read below, so changes it reported
                                // before returning false are still saved.
                                if (!ValidateOutputDefintion(dataSchema, defaultSchema, outputDefinition, connectionStrings, databaseObjects, joins, database, resolutionLevels, dbKeys, offerHistoryDetailsSandboxEnabled, out var unsavedChanges, out var resolutionLevelChanged, out var dbKeyChanged))
                                {
                                    // There's no exception in this case so that error messages can be combined.
                                    collectiveIssues.Add(ValidationIssue.AnErrorWasEncounteredWhileCreatingOrModifyingTheDatabaseTablesPleaseSeeTheServerLogForMoreDetails(outputDefinition.Name));
                                }

                                if (unsavedChanges)
                                {
                                    unsavedChangesFound = true;
                                }
                                if (resolutionLevelChanged)
                                {
                                    resolutionLevelChangesFound = true;
                                }
                                if (dbKeyChanged)
                                {
                                    dbKeyChangesFound = true;
                                }
                            }
                            catch (UserException exception)
                            {
                                // Simply inform users of the issues
                                collectiveIssues.Add(ValidationIssue.ErrorWasEncounteredValidatingWithFormat(outputDefinition.Name, exception.Message));
                            }
                            catch (Exception)
                            {
                                // Other exceptions become a message that points to the server
                                // logs. They are not rethrown, so the exception detail does not
                                // reach the caller from here.
                                collectiveIssues.Add(ValidationIssue.ErrorWasEncounteredValidatingPleaseSeeTheServerLogsForMoreDetailWithFormat(outputDefinition.Name));
                            }
                        }

                        // Collections are saved in the order joins, keys, resolution levels, and
                        // only when their flag is set. The instances passed are the same ones the
                        // definitions changed.
                        if (unsavedChangesFound)
                        {
                            CollectionPersistence.UpdateObjects(operationDatabase, joins, false);
                        }

                        if (dbKeyChangesFound)
                        {
                            CollectionPersistence.UpdateObjects(operationDatabase, dbKeys, false);
                        }

                        if (resolutionLevelChangesFound)
                        {
                            CollectionPersistence.UpdateObjects(operationDatabase, resolutionLevels, false);
                        }

                        // An empty list means every definition passed. Problems with single
                        // definitions reach the caller as messages, not exceptions.
                        return collectiveIssues;
                    }
                    catch (Exception exception)
                    {
                        // Failures outside the per-definition loop, such as loading a collection
                        // or refreshing mappings, are logged and rethrown. The finally block
                        // releases the ticket before the outer handler runs.
                        LoggerHelper.HandleException(exception, "Business Error");
                        throw;
                    }
                    finally
                    {
                        limitingQueue.ReleaseTicket();
                    }
                }
            }
            catch (Exception exception)
            {
                // Catches failures from getting the queue or ticket and from opening or disposing
                // the context, as well as rethrown ones, then logs and rethrows them.
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Validates one supplied definition. It creates the definition's offer history, meta,
        /// state, offer instance, content meta and offer details tables as needed, stores the
        /// mapped offer and meta tables on the definition, and makes sure the joins between them
        /// and the resolution table exist. Validation problems are logged rather than thrown, and
        /// the join list is returned either way. It opens no operation context, and it loads and
        /// saves only the TableJoinList, by database name.
        /// </summary>
        public static TableJoinList ValidateCustomOutputDefintion(ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, DataflowTemplateDefinition outputDefinition, SessionObjects session = null)
        {
            try
            {
                var limitingQueue = connectionStrings.GetQueueInstance("Validate Output Definitions");
                limitingQueue.RequestTicket(1000);

                try
                {
                    // Only the join list is taken from the session here. This method does not
                    // touch database keys or resolution levels.
                    TableJoinList joins = null;

                    var databaseName = connectionStrings.OperationDatabase;

                    if (session != null)
                    {
                        if (session.ContainsSerializationCollection(typeof(TableJoinList)))
                        {
                            joins = (TableJoinList)session.GetSerializationCollection(typeof(TableJoinList));
                        }
                    }

                    if (joins == null)
                    {
                        joins = CollectionPersistence.GetObjectCollection<TableJoinList>(databaseName);
                    }

                    var dataSchema = databaseObjects.QueryGenerator.DefaultSchema;
                    var defaultSchema = databaseObjects.QueryGenerator.WriteSchema;
                    var collectiveIssues = new List<string>();

                    var database = new Resonance.DatabaseObjects.DatabaseObjectsDataContext(databaseName);

                    // Stays false unless a join is added or changed. It decides whether the join
                    // list is saved after the inner try.
                    var unsavedChangesFound = false;

                    try
                    {
                        // An invalid definition ends validation before any table work. The user
                        // exception thrown here is caught below and logged.
                        if (!outputDefinition.IsValid)
                        {
                            throw DataflowUserException.AudienceDefinitionIsNotValid();
                        }

                        var dataSource = databaseObjects.QueryGenerator;

                        var queries = new List<string>();

                        // Each getter builds the table object expected for the definition in
                        // defaultSchema, which holds the write schema.
                        var offerHistoryTable = CampaignOutputHelper.GetOfferHistoryTable(outputDefinition.OfferTableName, outputDefinition, defaultSchema, dataSource);
                        var metaTable = CampaignOutputHelper.GetMetaTable(outputDefinition.MetaTableName, outputDefinition, defaultSchema, dataSource);
                        var stateTable = CampaignOutputHelper.GetStateTable(outputDefinition, defaultSchema, dataSource);
                        var offerInstanceTable = CampaignOutputHelper.GetOfferInstanceTable(outputDefinition, defaultSchema, dataSource);
                        var contentMetaTable = CampaignOutputHelper.GetContentMetaTable(outputDefinition, defaultSchema, dataSource);
                        var offerDetailsTable = CampaignOutputHelper.GetOfferDetailTable(outputDefinition, defaultSchema, dataSource);
                        // The mapping for the offer history, meta, state, offer instance and offer
                        // details tables is refreshed before the construction queries are
                        // generated from it.
                        var tables = new List<string> { offerHistoryTable.TableName, metaTable.TableName, stateTable.TableName, offerInstanceTable.TableName, offerDetailsTable.TableName };
                        databaseObjects.DatabaseMapping.RefreshTables(database, defaultSchema, tables);

                        // When the default table has no primary key, the resolution key falls back
                        // to the ResolutionKey column name. For example, a primary key of null or
                        // "" makes resolutionKey equal to ResolutionKey.ColumnName, which is then
                        // used in the offer history index list.
                        var resolutionKey = outputDefinition.ResolutionLevel.DefaultTable.PrimaryKey;
                        if (String.IsNullOrEmpty(resolutionKey))
                        {
                            resolutionKey = outputDefinition.ResolutionLevel.ResolutionKey.ColumnName;
                        }

                        // The offer history table gets a non-clustered primary key on the contact
                        // ID field, while the process ID index is the clustered one. It also gets
                        // single-column indexes and three compound indexes, and Compound2 carries
                        // the resolution key as an include column.
                        queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(connectionStrings, offerHistoryTable, databaseObjects, database, new PrimaryKeyIndex(outputDefinition.ContactIDField) { IsClustered = false}, outputDefinition.ContactIDField, new List<DatabaseIndex> { new DatabaseIndex(resolutionKey), new DatabaseIndex(outputDefinition.ProcessIDField) { IsClustered = true }, new DatabaseIndex(outputDefinition.ActivityNameField), new DatabaseIndex(outputDefinition.SampleIDField), new DatabaseIndex(outputDefinition.ChannelExecutionIDField), new DatabaseIndex(outputDefinition.AddressKeyField), new DatabaseIndex("Compound1", new List<string>{ outputDefinition.ActivityNameField, resolutionKey, outputDefinition.ProcessIDField, outputDefinition.ContactIDField }), new DatabaseIndex("Compound2", new List<string> { outputDefinition.ChannelExecutionIDField, outputDefinition.SelectedField}) { IncludeColumns = new List<string>{ resolutionKey } }, new DatabaseIndex("Compound3", new List<string> { outputDefinition.ChannelExecutionIDField, outputDefinition.TimestampField}) }, new List<string>(), NORTALIATableType.OfferHistory, null));
                        // The meta table is keyed on the sample ID field. The process ID and
                        // sample name fields are passed in the column list argument.
                        queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(connectionStrings, metaTable, databaseObjects, database, new PrimaryKeyIndex(outputDefinition.SampleIDField), outputDefinition.SampleIDField, new List<DatabaseIndex>(), new List<string> { outputDefinition.ProcessIDField, outputDefinition.SampleNameField }, NORTALIATableType.OfferHistoryMeta, null));
                        // The state table uses a literal EventID primary key. It is indexed on
                        // contact ID and channel execution ID, and on the literal FulfillmentState
                        // and EventName columns.
                        queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(connectionStrings, stateTable, databaseObjects, database, new PrimaryKeyIndex("EventID"), "EventID", new List<DatabaseIndex> { new DatabaseIndex(outputDefinition.ContactIDField), new DatabaseIndex(outputDefinition.ChannelExecutionIDField), new DatabaseIndex("FulfillmentState"), new DatabaseIndex("EventName") }, new List<string>(), NORTALIATableType.Other, null));
                        // The offer instance table's primary key on contact ID fits the one-to-one
                        // join from the offer table added further down.
                        queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(connectionStrings, offerInstanceTable, databaseObjects, database, new PrimaryKeyIndex(outputDefinition.ContactIDField), null, new List<DatabaseIndex>(), new List<string>(), NORTALIATableType.Other, null));
                        // The content meta table gets no primary key, only a compound index on the
                        // channel execution ID and offer code fields. Those are the same two
                        // columns its join from the offer instance table uses.
                        queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(connectionStrings, contentMetaTable, databaseObjects, database, null, null, new List<DatabaseIndex> { new DatabaseIndex("ContentMetaIndex", new List<string> { outputDefinition.ChannelExecutionIDField, outputDefinition.OfferCodeField }) }, new List<string>(), NORTALIATableType.Other, null));
                        // The offer details table is keyed on channel execution ID, the column its
                        // join from the offer table uses.
                        queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(connectionStrings, offerDetailsTable, databaseObjects, database, new PrimaryKeyIndex(outputDefinition.ChannelExecutionIDField), null, new List<DatabaseIndex>(), new List<string>(), NORTALIATableType.Other, null));

                        // The mapping is refreshed only when some query was produced. The outcome
                        // of running the queries is not inspected here; the lookups below throw a
                        // user exception when the offer, meta or events table is still missing.
                        if (queries.Count > 0)
                        {
                            databaseObjects.DatabaseAccess.Execute_ContinueOnFailure(queries).Any();
                            databaseObjects.DatabaseMapping.RefreshDatabaseMappings(database, dataSchema, defaultSchema, databaseObjects.QueryGenerator.AdditionalSchema, databaseObjects.QueryGenerator.DataImportSchema, databaseObjects.QueryGenerator.PIIVaultSchema, databaseObjects.DatabaseID);
                        }

                        // The tables are reread from the refreshed mapping under their
                        // standardized names and assigned onto the definition, replacing what it
                        // held. The join code below uses these mapped objects for its column
                        // lookups.
                        outputDefinition.MetaDataTable = database.GetTable(connectionStrings, defaultSchema, dataSource.StandardizeOfferHistoryTableName(outputDefinition.MetaTableName), true);
                        outputDefinition.OfferTable = database.GetTable(connectionStrings, defaultSchema, dataSource.StandardizeOfferHistoryTableName(outputDefinition.OfferTableName), true);

                        // The resolution table is looked up in its own schema, not the write
                        // schema, so it is never created here. If it is missing, that is reported
                        // as a user error.
                        var resolutionTable = database.GetTable(connectionStrings, outputDefinition.OutputAttributeGroup.ResolutionLevel.DefaultTable.Schema, databaseObjects.QueryGenerator.StandardizeOfferHistoryTableName(outputDefinition.OutputAttributeGroup.ResolutionLevel.DefaultTable.TableName));
                        if (resolutionTable == null)
                        {
                            throw DataflowUserException.ResolutionTableNoLongerExists(outputDefinition.OutputAttributeGroup.ResolutionLevel.DefaultTable.TableName);
                        }

                        var eventsTable = database.GetTable(connectionStrings, defaultSchema, databaseObjects.QueryGenerator.StandardizeOfferHistoryTableName(outputDefinition.StateTableName), true);

                        // Replaces the constructed offer details object with the mapped table, so
                        // its name and column lookups come from the database mapping.
                        offerDetailsTable = database.GetTable(connectionStrings, defaultSchema, databaseObjects.QueryGenerator.StandardizeOfferHistoryTableName(outputDefinition.OfferDetailsTableName), true);

                        // These checks run after the lookups and before any join work, so no join
                        // below is built on a missing offer, meta or events table.
                        if (outputDefinition.OfferTable == null)
                        {
                            throw DataflowUserException.AudienceDefinitionOfferHistoryTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse();
                        }
                        if (outputDefinition.MetaDataTable == null)
                        {
                            throw DataflowUserException.AudienceDefinitionOfferHistoryMetaTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse();
                        }
                        if (eventsTable == null)
                        {
                            throw DataflowUserException.AudienceDefinitionEventTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse();
                        }

                        // These are rebuilt from the definition with the getters rather than taken
                        // from the mapping. They serve as the endpoints of the offer instance and
                        // content meta joins.
                        var actualOfferInstanceTable = GetOfferInstanceTable(outputDefinition, databaseObjects.QueryGenerator.WriteSchema, databaseObjects.QueryGenerator);
                        var actualContentMetaTable = GetContentMetaTable(outputDefinition, databaseObjects.QueryGenerator.WriteSchema, databaseObjects.QueryGenerator);

                        // Assigned rather than ORed because this is the first change recorded.
                        // Every later join step only sets the flag to true, so moving this call
                        // below them would discard their changes.
                        unsavedChangesFound = AddDataflowDefinitionJoins(resolutionTable, outputDefinition.OfferTable, outputDefinition.MetaDataTable, joins, outputDefinition, connectionStrings.OperationDatabase);
                        
                        // if the OfferHistoryEvents table hasn't been joined to previously
                        if (!joins.JoinExists(outputDefinition.OfferTableName, eventsTable.TableName))
                        {
                            // A new offer-to-events join pairs the contact ID columns of both
                            // tables and is one-to-many.
                            var joinToEvents = new TableJoinSimple(outputDefinition.OfferTable, eventsTable);
                            joinToEvents.AddJoinKeyPair(outputDefinition.OfferTable.GetColumn(outputDefinition.ContactIDField), eventsTable.GetColumn(outputDefinition.ContactIDField));
                            joinToEvents.Cardinality = DatabaseObjects.TableJoin.JoinCardinality.OneToMany;
                            joins.Add(joinToEvents);
                            unsavedChangesFound = true;
                        }
                        else
                        {
                            // Cardinality OneToOne needs to change to OneToZeroOrMany to ensure event JOIN is outer.
                            var eventsJoin = joins.GetJoin(outputDefinition.OfferTableName, eventsTable.TableName);
                            // Any other cardinality, or a join that is not a TableJoinSimple, is
                            // left unchanged.
                            if (eventsJoin is TableJoinSimple simpleJoin && simpleJoin.Cardinality == DatabaseObjects.TableJoin.JoinCardinality.OneToOne)
                            {
                                simpleJoin.Cardinality = DatabaseObjects.TableJoin.JoinCardinality.OneToMany;
                                unsavedChangesFound = true;
                            }
                        }

                        // The offer details join matches on channel execution ID. It is added only
                        // when missing; an existing one is not revised.
                        if (!joins.JoinExists(outputDefinition.OfferTableName, offerDetailsTable.TableName))
                        {
                            var joinToOfferDetails = new TableJoinSimple(outputDefinition.OfferTable, offerDetailsTable);
                            joinToOfferDetails.AddJoinKeyPair(outputDefinition.OfferTable.GetColumn(outputDefinition.ChannelExecutionIDField), offerDetailsTable.GetColumn(outputDefinition.ChannelExecutionIDField));
                            joinToOfferDetails.Cardinality = DatabaseObjects.TableJoin.JoinCardinality.OneToMany;
                            joins.Add(joinToOfferDetails);
                            unsavedChangesFound = true;
                        }

                        // The offer instance join on contact ID is the only one-to-one join this
                        // method adds, which matches that table's contact ID primary key.
                        if (!joins.JoinExists(outputDefinition.OfferTableName, actualOfferInstanceTable.TableName))
                        {
                            var joinToOfferInstance = new TableJoinSimple(outputDefinition.OfferTable, actualOfferInstanceTable);
                            joinToOfferInstance.AddJoinKeyPair(outputDefinition.OfferTable.GetColumn(outputDefinition.ContactIDField), actualOfferInstanceTable.GetColumn(outputDefinition.ContactIDField));
                            joinToOfferInstance.Cardinality = DatabaseObjects.TableJoin.JoinCardinality.OneToOne;
                            joins.Add(joinToOfferInstance);
                            unsavedChangesFound = true;
                        }

                        // The content meta join needs both key pairs, channel execution ID and
                        // offer code, the same columns as the compound index created for that
                        // table.
                        if (!joins.JoinExists(actualOfferInstanceTable.TableName, actualContentMetaTable.TableName))
                        {
                            var joinToContentMeta = new TableJoinSimple(actualOfferInstanceTable, actualContentMetaTable);
                            joinToContentMeta.AddJoinKeyPair(actualOfferInstanceTable.GetColumn(outputDefinition.ChannelExecutionIDField), actualContentMetaTable.GetColumn(outputDefinition.ChannelExecutionIDField));
                            joinToContentMeta.AddJoinKeyPair(actualOfferInstanceTable.GetColumn(outputDefinition.OfferCodeField), actualContentMetaTable.GetColumn(outputDefinition.OfferCodeField));
                            joinToContentMeta.Cardinality = DatabaseObjects.TableJoin.JoinCardinality.OneToMany;
                            joins.Add(joinToContentMeta);
                            unsavedChangesFound = true;
                        }

                        // The multi-table joins reuse the resolution-to-offer join and the
                        // offer-to-events or offer-to-details join, so they must stay after the
                        // simple joins above. Each GetJoin result is cast to TableJoinSimple; a
                        // join of another type would throw and be handled by the general catch
                        // below.
                        if (!joins.JoinExists(resolutionTable.TableName, eventsTable.TableName))
                        {
                            var joinToEvents = new TableJoinMultiple(resolutionTable, eventsTable);
                            joinToEvents.AddTableJoin((TableJoinSimple)joins.GetJoin(resolutionTable.TableName, outputDefinition.OfferTableName));
                            joinToEvents.AddTableJoin((TableJoinSimple)joins.GetJoin(outputDefinition.OfferTableName, eventsTable.TableName));
                            joins.Add(joinToEvents);
                            unsavedChangesFound = true;
                        }

                        if (!joins.JoinExists(resolutionTable.TableName, offerDetailsTable.TableName))
                        {
                            var joinToOfferDetails = new TableJoinMultiple(resolutionTable, offerDetailsTable);
                            joinToOfferDetails.AddTableJoin((TableJoinSimple)joins.GetJoin(resolutionTable.TableName, outputDefinition.OfferTableName));
                            joinToOfferDetails.AddTableJoin((TableJoinSimple)joins.GetJoin(outputDefinition.OfferTableName, offerDetailsTable.TableName));
                            joins.Add(joinToOfferDetails);
                            unsavedChangesFound = true;
                        }
                    }
                    catch (UserException exception)
                    {
                        // Simply inform users of the issues
                        collectiveIssues.Add(ValidationIssue.ErrorWasEncounteredValidatingWithFormat(outputDefinition.Name, exception.Message));
                        // A user error is logged and validation stops at that point, but the
                        // method still goes on to save and return the join list.
                        LoggerHelper.HandleException(exception, "Business Error");
                    }
                    catch (Exception exception)
                    {
                        collectiveIssues.Add(ValidationIssue.ErrorWasEncounteredValidatingPleaseSeeTheServerLogsForMoreDetailWithFormat(outputDefinition.Name));
                        LoggerHelper.HandleException(exception, "Business Error");
                    }

                    // Joins added before a caught failure are still saved, so a run that stops
                    // partway keeps what it added. The save is made by database name.
                    if (unsavedChangesFound)
                    {
                        CollectionPersistence.UpdateObjects(databaseName, joins, false);
                    }

                    // The returned list includes any joins added in this call, whether it came
                    // from the session or from the database.
                    return joins;
                }
                catch (Exception exception)
                {
                    // Reached only by failures outside the validation try, such as loading the
                    // joins or creating the data context. They are logged and rethrown after the
                    // finally block releases the ticket.
                    LoggerHelper.HandleException(exception, "Business Error");
                    throw;
                }
                finally
                {
                    limitingQueue.ReleaseTicket();
                }
            }
            catch (Exception exception)
            {
                // Also covers failures in getting the queue or the ticket, which are logged before
                // being rethrown.
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }
    }
}
