/*
 * Provides seed allocation and dataflow join and definition checks for campaign output. The two
 * seed methods each open a short-lived database context, hand it to a seed service, and log and
 * rethrow any failure. AddDataflowDefinitionJoins adds or upgrades the join chain from the default
 * table through offer history to metadata history, plus an optional transactional join, and
 * reports whether the join list changed. ValidateChannelDatabaseObjects loads the persisted joins
 * and channels and refreshes schema mappings. It then gathers table construction SQL for channel
 * suppression and subscriber tables, runs that SQL in one batch, saves the joins only if they
 * changed, and returns one message per failed channel.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using System.Data;

namespace PelneRex.Resonance.Process.Dataflow
{
    public static partial class CampaignOutputHelper
    {
        /// <summary>
        /// Opens a ClientOpsContext on the operation database and asks the tenant seed service for
        /// numberOfSeeds seeds of seedType. The using block disposes the context as the method
        /// returns, so the caller works with the dispenser after its context is gone.
        /// </summary>
        public static SeedDispenser GetNextSeeds(ConnectionStrings connectionStrings, string seedType, int numberOfSeeds)
        {
            try
            {
                using (ClientOpsContext clientOpsContext = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
                {
                    SeedDispenser tenantSeedDispenser = SeedServiceFactory.GetTenantSeedService(connectionStrings)
                        .GetNextSeeds(clientOpsContext, seedType, numberOfSeeds);

                    return tenantSeedDispenser;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged here, and the bare throw rethrows the same exception with
                // its original stack trace, so callers still see the failure.
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike GetNextSeeds, this takes a raw connection string and opens a PulseContext on it.
        /// It then asks the cluster seed service, rather than the tenant one, for the seeds.
        /// </summary>
        public static SeedDispenser GetClusterSeeds(string databaseConnection, string seedType, int numberOfSeeds)
        {
            try
            {
                using (PulseContext pulseContext = ContextHelper.GetPulseContext(databaseConnection))
                {
                    SeedDispenser seeds = SeedServiceFactory.GetClusterSeedService().GetSeeds(pulseContext, seedType, numberOfSeeds);
                    return seeds;
                }
            }
            catch (Exception ex)
            {
                // Same log-then-rethrow handling as GetNextSeeds; nothing is swallowed.
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Mutates joins and returns true if any join was added or had its cardinality set. When
        /// offerHistory is null nothing is touched and false is returned. When offerHistory is set,
        /// metaHistory must be non-null, because its TableName is read unguarded below.
        /// </summary>
        private static bool AddDataflowDefinitionJoins(DatabaseTable defaultTable, DatabaseTable offerHistory,
            DatabaseTable metaHistory,
            TableJoinList joins,
            DataflowTemplateDefinition outputDef,
            string operationalConnectionString)
        {
            try
            {
                // Set by every branch that adds a join or changes a cardinality, so the caller can
                // tell whether the join list needs saving.
                bool modified = false;

                // The join between the defaultTable and offer history is necessary to support multi-offer campaigns when the default resolution level is not OneRow
                // For OneRow users should always be one resolution key per row of the default table, hence a join would be unnecessary
                // For Email or SMS or other resolution levels, there could be multiple of these resolution key per row of the data table
                if (offerHistory != null)
                {
                    // Joins need to exist between ResolutionKey or main table key (1) -> RPICID (2) -> RPICID (3) -> ResolutionKey (this is for flows with no offers)

                    if (!joins.JoinExists(defaultTable.TableName, offerHistory.TableName))
                    {
                        TableJoinSimple join = new TableJoinSimple(defaultTable, offerHistory);

                        // With no primary key on the default table, both sides are joined on the
                        // resolution key column, looked up by the same name in each table. The
                        // null-forgiving operators assume outputDef has a ResolutionLevel with a
                        // ResolutionKey here; if either is null, the dereference throws.
                        if (string.IsNullOrEmpty(defaultTable.PrimaryKey))
                        {
                            join.AddJoinKeyPair(defaultTable.GetColumn(outputDef.ResolutionLevel!.ResolutionKey!.ColumnName),
                                offerHistory.GetColumn(outputDef.ResolutionLevel!.ResolutionKey!.ColumnName));
                        }
                        else
                        {
                            // With a primary key, offer history is expected to hold a column of
                            // the same name. For example, a key "CustomerID" pairs
                            // default.CustomerID with offerHistory.CustomerID.
                            join.AddJoinKeyPair(defaultTable.GetColumn(defaultTable.PrimaryKey),
                                offerHistory.GetColumn(defaultTable.PrimaryKey));
                        }
                        // One default-table row can match many offer history rows, for example one
                        // row per offer in a multi-offer campaign.
                        join.Cardinality = JoinCardinality.OneToMany;
                        joins.Add(join);
                        modified = true;
                    }
                    else
                    {
                        // An existing join is left as configured. Only a simple join whose
                        // cardinality is still NotKnown gets promoted to OneToMany; joins of other
                        // kinds are not changed.
                        ITableJoin join = joins.GetJoin(defaultTable.TableName, offerHistory.TableName);
                        if (join is TableJoinSimple && join.Cardinality == JoinCardinality.NotKnown)
                        {
                            join.Cardinality = JoinCardinality.OneToMany;
                            modified = true;
                        }
                    }

                    // Offer history links to metadata history through the column named by
                    // outputDef.SampleIDField, which must exist under that name in both tables.
                    if (!joins.JoinExists(offerHistory.TableName, metaHistory.TableName))
                    {
                        TableJoinSimple join = new TableJoinSimple(offerHistory, metaHistory);

                        join.AddJoinKeyPair(offerHistory.GetColumn(outputDef.SampleIDField),
                            metaHistory.GetColumn(outputDef.SampleIDField));

                        join.Cardinality = JoinCardinality.OneToMany;
                        joins.Add(join);
                        modified = true;
                    }
                    else
                    {
                        // Same rule as above: only a simple join with NotKnown cardinality is
                        // upgraded.
                        ITableJoin join = joins.GetJoin(offerHistory.TableName, metaHistory.TableName);
                        if (join is TableJoinSimple && join.Cardinality == JoinCardinality.NotKnown)
                        {
                            join.Cardinality = JoinCardinality.OneToMany;
                            modified = true;
                        }
                    }

                    // The direct default-to-metadata join is built as a chain of the two simple
                    // joins. By this point both links exist, because the steps above created any
                    // that were missing.
                    if (!joins.JoinExists(defaultTable.TableName, metaHistory.TableName))
                    {
                        TableJoinMultiple join = new TableJoinMultiple(defaultTable, metaHistory);
                        // The casts expect the registered default-to-offer and offer-to-metadata
                        // joins to be TableJoinSimple instances; a join of another kind would
                        // raise InvalidCastException, which is then logged and rethrown.
                        join.AddTableJoin((TableJoinSimple)joins.GetJoin(defaultTable.TableName, offerHistory.TableName));
                        join.AddTableJoin((TableJoinSimple)joins.GetJoin(offerHistory.TableName, metaHistory.TableName));
                        
                        joins.Add(join);
                        modified = true;
                    }

                    // Join from the default table to the offer history needs to be created if this is a transactional dataflow and the default resolution level
                    // is one of the text based types (eg Email, Social)
                    // The join is on the main table's key (which is the same as the resolution level for EmailTable/SMS but might be different for Custom) -> offer history's resolution key
                    if (outputDef.IsTransactionalDataflow && outputDef.TransactionalResolutionLevel != null)
                    {
                        // Transactional dataflow, we need to join primary trans ID to the resolution ID
                        if (!joins.JoinExists(outputDef.TransactionalResolutionLevel.DefaultTable.DatabaseID,
                                outputDef.TransactionalResolutionLevel.DefaultTable.TableName,
                                offerHistory.DatabaseID, offerHistory.TableName))
                        {
                            // Looks for a transactional attribute that is a plain column matching
                            // the join key. The transactional default table's primary key is tried
                            // first, then the resolution key as a fallback.
                            DatabaseColumn? sourceColumn = null;
                            string? keyName = null;
                            if (!string.IsNullOrEmpty(outputDef.TransactionalResolutionLevel.DefaultTable.PrimaryKey))
                            {
                                keyName = outputDef.TransactionalResolutionLevel.DefaultTable.PrimaryKey;
                                sourceColumn =
                                    outputDef.TransactionalAttributes.Where(trAttr =>
                                            trAttr is AttributeColumn && ((AttributeColumn)trAttr).Column.ColumnName == keyName)
                                        .Select(trAttr => ((AttributeColumn)trAttr).Column).FirstOrDefault();
                            }

                            // Reached when the table has no primary key, or when the key column is
                            // not among the transactional attributes. For example, a primary key
                            // "TransID" with no matching attribute falls back to the resolution
                            // key's column name.
                            if (sourceColumn == null)
                            {
                                keyName = outputDef.TransactionalResolutionLevel.ResolutionKey.ColumnName;
                                sourceColumn = outputDef.TransactionalAttributes
                                    .Where(trAttr => trAttr is AttributeColumn && ((AttributeColumn)trAttr).Column.ColumnName == keyName)
                                    .Select(trAttr => ((AttributeColumn)trAttr).Column).FirstOrDefault();
                            }

                            // When neither key is exposed as a transactional attribute column, no
                            // transactional join is created and modified is left as it was.
                            if (sourceColumn != null)
                            {
                                TableJoinSimple join = new TableJoinSimple(outputDef.TransactionalResolutionLevel.DefaultTable,
                                    offerHistory);
                                // Offer history is looked up by the source column's name, and if
                                // the column is missing it is added to the in-memory table with
                                // the source's data types, so the join has a column to point at.
                                DatabaseColumn keyColumn = offerHistory.GetColumn(sourceColumn.ColumnName);
                                if (keyColumn == null)
                                {
                                    keyColumn = offerHistory.AddColumn(sourceColumn.ColumnName, sourceColumn.DataType, sourceColumn.DatabaseDataType);
                                }
                                
                                // If resolution level is stored in a KVP table, we didn't have previously exposed the resolution key as a column
                                join.AddJoinKeyPair(sourceColumn, keyColumn);

                                // Each transactional row can map to many offer history rows, hence
                                // OneToMany.
                                join.Cardinality = JoinCardinality.OneToMany;
                                joins.Add(join);
                                modified = true;
                            }
                        }
                        else
                        {
                            // This lookup uses database IDs as well as table names, matching the
                            // JoinExists check, so a same-named table in another database is not
                            // confused with this one.
                            ITableJoin join = joins.GetJoin(outputDef.TransactionalResolutionLevel.DefaultTable.DatabaseID,
                                outputDef.TransactionalResolutionLevel.DefaultTable.TableName,
                                offerHistory.DatabaseID, offerHistory.TableName);
                            if (join is TableJoinSimple && join.Cardinality == JoinCardinality.NotKnown)
                            {
                                join.Cardinality = JoinCardinality.OneToMany;
                                modified = true;
                            }
                        }
                    }
                }
                return modified;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// The checks short-circuit in order, so the offer history and metadata table checks only
        /// run once both OfferTable and MetaDataTable are set. Any single failure returns false.
        /// </summary>
        public static bool IsDefinitionValid(DataflowTemplateDefinition outputDefinition, IQueryGenerator queryGen)
        {
            if (outputDefinition.OfferTable == null)
            {
                return false;
            }

            if (outputDefinition.MetaDataTable == null)
            {
                return false;
            }

            if (!IsOfferHistoryValid(outputDefinition, queryGen))
            {
                return false;
            }

            if (!IsMetaTableValid(outputDefinition))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns validation messages, one per channel that threw, and an empty list when all is
        /// well. As side effects it creates missing channel tables and persists join changes. In
        /// document database mode it returns at once without loading or changing anything.
        /// </summary>
        public static List<string> ValidateChannelDatabaseObjects(ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects)
        {
            if (databaseObjects.IsDocumentDatabaseMode)
            {
                return new List<string>();
            }
            // Both collections are loaded from the operation database. The joins are edited in
            // memory and written back at the end only if joinsModified is set.
            TableJoinList joins = CollectionPersistence.GetObjectCollection<TableJoinList>(connectionStrings.OperationDatabase);
            Channels channels = CollectionPersistence.GetObjectCollection<Channels>(connectionStrings.OperationDatabase);
            List<string> messages = new List<string>();

            string schema = databaseObjects.QueryGenerator.DefaultSchema;
            string writeSchema = databaseObjects.QueryGenerator.WriteSchema;

            // Refresh schema cache
            DatabaseObjectsDataContext db = new DatabaseObjectsDataContext(connectionStrings.OperationDatabase);
            // Refreshes the cached mappings for the default, write, additional, data import and
            // PII vault schemas before any channel table is examined.
            databaseObjects.DatabaseMapping.RefreshDatabaseMappings(db, schema, writeSchema, databaseObjects.QueryGenerator.AdditionalSchema, databaseObjects.QueryGenerator.DataImportSchema, databaseObjects.QueryGenerator.PIIVaultSchema, databaseObjects.DatabaseID);

            // Build up construction SQL
            List<string> sql = new List<string>();
            // Tracks whether any suppression join was added or rewritten, so the join collection
            // is only saved when something changed.
            bool joinsModified = false;

            // Each channel is handled inside its own try, so one failing channel adds a message
            // and the loop moves on to the next.
            foreach (IChannel channel in channels)
            {
                try
                {
                    if (channel is IChannelDataflow)
                    {
                        IChannelDataflow? dataflowChannel = channel as IChannelDataflow;

                        if (dataflowChannel!.HasSuppressionTable)
                        {
                            // The channel's suppression table name is passed through
                            // StandardizeOfferHistoryTableName. An empty result skips all
                            // suppression handling for this channel, including the table SQL and
                            // the join.
                            string? suppressionName = databaseObjects.QueryGenerator.StandardizeOfferHistoryTableName(dataflowChannel.SuppressionTableName(connectionStrings.OperationDatabase));
                            if (!string.IsNullOrEmpty(suppressionName))
                            {
                                // Describes the suppression table in memory, in the write schema
                                // of the main database; it exists in the database only once the
                                // construction SQL runs.
                                DatabaseTable suppressionTable = new()
                                {
                                    DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                                    Schema = writeSchema,
                                    TableName = suppressionName
                                };
                                // Each unsubscriber column name is standardized the same way, and
                                // its database type is derived from the channel's data type and
                                // length.
                                foreach (ContactColumn col in dataflowChannel.UnsubscribersTableColumns)
                                {
                                    suppressionTable.AddColumn(databaseObjects.QueryGenerator.StandardizeOfferHistoryTableName(col.ColumnName), col.Datatype, databaseObjects.QueryGenerator.GetDatabaseType(col.Datatype, col.Length));
                                }

                                // Add the suppression table
                                sql.AddRange(GetTableConstructionQueries(connectionStrings, suppressionTable, databaseObjects, db, new PrimaryKeyIndex(dataflowChannel.SuppressionTableKey), null, new List<DatabaseIndex>(), new List<string>(), NORTALIATableType.OfferHistory));

                                // Add the join from contact key to suppression table
                                if (dataflowChannel.ContactKey != null && dataflowChannel.ContactKey is AttributeColumn)
                                {
                                    // A contact-key join is only maintained when the contact key
                                    // is a plain AttributeColumn, since its underlying column is
                                    // needed for the key pair.
                                    if (!joins.JoinExists(dataflowChannel.ContactKey.DatabaseTable.TableName, suppressionName))
                                    {
                                        try
                                        {
                                            // The new join runs from the contact key's table to
                                            // the suppression table, pairing the contact column
                                            // with the suppression key column.
                                            TableJoinSimple join = new TableJoinSimple(dataflowChannel.ContactKey.DatabaseTable, suppressionTable);
                                            join.AddJoinKeyPair(((AttributeColumn)dataflowChannel.ContactKey).Column, suppressionTable.GetColumn(dataflowChannel.SuppressionTableKey));
                                            joins.Add(join);
                                            joinsModified = true;
                                        }
                                        catch (Exception)
                                        {
                                            // Logs where the failure happened, then rethrows so
                                            // the outer handler records a message for this
                                            // channel.
                                            LoggerHelper.Log("Error adding join to channel suppression table", System.Diagnostics.TraceEventType.Information);
                                            throw;
                                        }
                                    }
                                    else
                                    {
                                        // We might need to update an existing one
                                        try
                                        {
                                            // An existing join may be stored in either direction.
                                            // Its Table1 is compared case-insensitively with the
                                            // contact table to work out which side holds which
                                            // key.
                                            ITableJoin existing = joins.GetJoin(dataflowChannel.ContactKey.DatabaseTable.TableName, suppressionName);
                                            TableJoinSimple? existingSimple = existing as TableJoinSimple;
                                            if (existingSimple != null)
                                            {
                                                // The standardized key name is what the existing key
                                                // pairs are compared against.
                                                string supKey = databaseObjects.QueryGenerator.StandardizeOfferHistoryTableName(dataflowChannel.SuppressionTableKey);
                                                // A null Table1 or TableName makes the comparison
                                                // false, so that join is treated as stored with the
                                                // suppression table first.
                                                if (existing.Table1?.TableName?.Equals(dataflowChannel.ContactKey.DatabaseTable.TableName, StringComparison.InvariantCultureIgnoreCase) ?? false)
                                                {
                                                    // Source database is first table
                                                    if (existingSimple.JoinKeyPairs[0].JoinKey1.ColumnName != ((AttributeColumn)dataflowChannel.ContactKey).Column.ColumnName ||
                                                        existingSimple.JoinKeyPairs[0].JoinKey2.ColumnName != supKey)
                                                    {
                                                        // Only the first key pair is compared. On any
                                                        // mismatch all pairs are cleared and replaced by the
                                                        // single contact-to-suppression pair.
                                                        existingSimple.JoinKeyPairs.Clear();
                                                        existingSimple.AddJoinKeyPair(((AttributeColumn)dataflowChannel.ContactKey).Column, suppressionTable.GetColumn(supKey));
                                                        joinsModified = true;
                                                    }

                                                    // In this direction many contact rows map to one
                                                    // suppression row. A NotKnown cardinality is set to
                                                    // ManyToOne here; the reverse branch leaves
                                                    // cardinality alone.
                                                    if (existingSimple.Cardinality == JoinCardinality.NotKnown)
                                                    {
                                                        existingSimple.Cardinality = JoinCardinality.ManyToOne;
                                                        joinsModified = true;
                                                    }
                                                }
                                                else
                                                {
                                                    // Source database is second table
                                                    if (existingSimple.JoinKeyPairs[0].JoinKey1.ColumnName != supKey ||
                                                        existingSimple.JoinKeyPairs[0].JoinKey2.ColumnName != ((AttributeColumn)dataflowChannel.ContactKey).Column.ColumnName)
                                                    {
                                                        existingSimple.JoinKeyPairs.Clear();
                                                        // The reversed orientation is kept, with the
                                                        // suppression column first and the contact column
                                                        // second.
                                                        existingSimple.AddJoinKeyPair(suppressionTable.GetColumn(supKey), ((AttributeColumn)dataflowChannel.ContactKey).Column);
                                                        joinsModified = true;
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            // Same as above: log the context, then let the outer
                                            // catch turn the failure into a message.
                                            LoggerHelper.Log("Error changing the joins to the suppression table", System.Diagnostics.TraceEventType.Information);
                                            throw;
                                        }
                                    }
                                }
                            }
                        }

                        try
                        {
                            // Setup validation errors are only logged. They add no message and do
                            // not stop this channel's table SQL from being kept.
                            dataflowChannel.ValidateChannelSetup();
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex);
                        }
                    }
                    else if ((channel is IChannelSubscription) && (channel as IChannelSubscription).IsImportSubscriberDataEnabled)
                    {
                        // For subscription channels with subscriber import enabled, the subscriber
                        // table is built with a primary key on the standardized "RPSubscriberID"
                        // column.
                        DatabaseTable table = (channel as IChannelSubscription).GetSubscriberTable(writeSchema, databaseObjects.QueryGenerator);
                        sql.AddRange(GetTableConstructionQueries(connectionStrings, table, databaseObjects, db, new PrimaryKeyIndex(databaseObjects.QueryGenerator.StandardizeOfferHistoryTableName("RPSubscriberID")), "RPSubscriberID", new List<DatabaseIndex>(), new List<string>(), NORTALIATableType.OfferHistory));
                    }
                }
                catch (global::PelneRex.Shared.Exceptions.UserException uex)
                {
                    // User-facing exceptions carry a message that is shown to the user along with
                    // the channel name.
                    messages.Add(ValidationIssue.ErrorWasEncounteredValidatingWithFormat(channel.Name, uex.Message));
                }
                catch (Exception ex)
                {
                    // Any other exception gets a generic message that points to the server logs,
                    // and the full exception is logged.
                    messages.Add(ValidationIssue.ErrorWasEncounteredValidatingPleaseSeeTheServerLogsForMoreDetailWithFormat(channel.Name));
                    LoggerHelper.HandleException(ex);
                }
            }

            // SQL from all channels runs in one batch after the loop. Execute_ContinueOnFailure is
            // used so that one failing statement does not stop the rest.
            if (sql.Count > 0)
            {
                databaseObjects.DatabaseAccess.Execute_ContinueOnFailure(sql);
            }

            if (joinsModified)
            {
                // The whole join collection is written back once, and only if some suppression
                // join was added or rewritten.
                CollectionPersistence.UpdateObjects(connectionStrings.OperationDatabase, joins);
            }

            // Holds only errors caught per channel; failures in setup validation or in the SQL
            // batch are not reported here.
            return messages;
        }
    }
}
