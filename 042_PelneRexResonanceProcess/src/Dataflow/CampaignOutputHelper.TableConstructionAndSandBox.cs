/*
 * Builds the SQL statements that create or update campaign output tables. It also makes sandbox
 * copies of dataflow template definitions, turns them back, and adds fulfillment-state filters to
 * a criteria tree. Both table methods work the same way: when the table is absent they emit
 * create-table, index and unique-constraint statements; otherwise they emit add-column statements
 * for missing columns, each followed by a post-alter command. The statements are only collected
 * and returned, not run here. The sandbox methods copy a definition by serialization and rebuild
 * its table objects through RenameTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.Process.Dataflow
{
    public static partial class CampaignOutputHelper
    {
        /// <summary>
        /// Returns the statements needed to make the live table match tbl. It reads the existing
        /// schema through dataContext, so unlike GetTableConstructionQueries_AddNewColumns it can
        /// also emit changes for columns that already exist. tableType is only used when the table
        /// has to be created. Exceptions are logged and then rethrown unchanged.
        /// </summary>
        public static List<string> GetTableConstructionQueries(
            ConnectionStrings connectionStrings,
            DatabaseTable tbl,
            DatabaseAdapterObjects databaseObjects,
            DatabaseObjectsDataContext dataContext,
            PrimaryKeyIndex primaryKeys,
            string identityField,
            List<DatabaseIndex> indexColumns,
            List<string> uniqueConstaintFields,
            NORTALIATableType tableType,
            List<string>? ignoreColumnAlters = null)
        {
            try
            {
                var queries = new List<string>();
                // The lookup uses the name after StandardizeOfferHistoryTableName, while every
                // generated statement below uses tbl.TableName as given.
                var table = dataContext.GetTable(connectionStrings, tbl.Schema, databaseObjects.QueryGenerator.StandardizeOfferHistoryTableName(tbl.TableName), true);
                var q = databaseObjects.QueryGenerator;

                if (table == null)
                {
                    // A missing table gets the full build: create, then every requested index,
                    // then the optional unique constraint, in that order, so indexes and the
                    // constraint refer to columns that already exist.
                    q.GetQueryStrings_CreateTable(queries, tbl, primaryKeys, identityField, true, tableType);
                    foreach (var index in indexColumns)
                    {
                        q.GetQueryStrings_IndexColumn(queries, tbl.Schema, tbl.TableName, index);
                    }
                    if (uniqueConstaintFields.Count > 0)
                    {
                        // The constraint name is the table name plus "_UC", e.g. table Orders
                        // gives Orders_UC. An empty string from the generator means the dialect
                        // emits no statement, so nothing is added.
                        var query = q.GetQueryString_AddUniqueConstraint(tbl.Schema, tbl.TableName, uniqueConstaintFields, string.Format("{0}_UC", tbl.TableName));
                        if (!string.IsNullOrEmpty(query))
                        {
                            queries.Add(query);
                        }
                    }
                }
                else
                {
                    // This flag is never reset inside the loop. Once one column has needed a
                    // change, the post-alter command is appended after each remaining column as
                    // well.
                    bool alterRequired = false;
                    foreach (var col in tbl.DatabaseColumns)
                    {
                        if (table.GetColumn(col.ColumnName) == null)
                        {
                            // The identity column is matched case-insensitively through ToLower,
                            // and only that column is added with the identity flag set to true.
                            if (!string.IsNullOrEmpty(identityField) && (col.ColumnName.ToLower() == identityField.ToLower()))
                            {
                                q.GetQueryStrings_AddColumn(queries, tbl.Schema, tbl.TableName, col.ColumnName, col.DatabaseDataType, true);
                            }
                            else
                            {
                                q.GetQueryStrings_AddColumn(queries, tbl.Schema, tbl.TableName, col.ColumnName, col.DatabaseDataType, false);
                            }

                            // Only an index whose sole column is the newly added one is created
                            // here. Multi-column indexes and indexes on columns that already exist
                            // are not emitted when the table already exists.
                            var index = indexColumns
                                .Where(ix => ix.ColumnNames.Count == 1 && ix.ColumnNames.First() == col.ColumnName)
                                .FirstOrDefault();
                            if (index != null)
                            {
                                q.GetQueryStrings_IndexColumn(queries, tbl.Schema, tbl.TableName, index);
                            }

                            alterRequired = true;
                        }
                        else if (ignoreColumnAlters == null || !ignoreColumnAlters.Contains(col.ColumnName))
                        {
                            // The generator appends any needed alter statements itself and returns
                            // true only if it changed the table.
                            if (q.AddColumnModifcationQueries(queries, table, col))
                            {
                                alterRequired = true;
                            }
                        }

                        if (alterRequired)
                        {
                            var postModifyQuery = q.GetQueryString_PostAlterTableCommand(tbl.Schema, tbl.TableName);
                            if (!string.IsNullOrEmpty(postModifyQuery))
                            {
                                queries.Add(postModifyQuery);
                            }
                        }
                    }
                }

                return queries;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Works like GetTableConstructionQueries, but takes the current columns from the database
        /// mapping rather than a live table lookup. It only adds missing columns and never modifies
        /// existing ones. A null or empty column list counts as a missing table.
        /// </summary>
        public static List<string> GetTableConstructionQueries_AddNewColumns(
            DatabaseTable tbl,
            DatabaseAdapterObjects databaseObjects,
            PrimaryKeyIndex primaryKeys,
            string identityField,
            List<DatabaseIndex> indexColumns,
            List<string> uniqueConstaintFields)
        {
            var queries = new List<string>();
            var columns = databaseObjects.DatabaseMapping.GeTableColumns(tbl.Schema, tbl.TableName);
            var q = databaseObjects.QueryGenerator;

            if (columns == null || columns.Count == 0)
            {
                // This create call passes no table type, unlike the one in
                // GetTableConstructionQueries.
                q.GetQueryStrings_CreateTable(queries, tbl, primaryKeys, identityField, true);
                foreach (var index in indexColumns)
                {
                    q.GetQueryStrings_IndexColumn(queries, tbl.Schema, tbl.TableName, index);
                }
                if (uniqueConstaintFields.Count > 0)
                {
                    var query = q.GetQueryString_AddUniqueConstraint(tbl.Schema, tbl.TableName, uniqueConstaintFields, string.Format("{0}_UC", tbl.TableName));
                    if (!string.IsNullOrEmpty(query))
                    {
                        queries.Add(query);
                    }
                }
            }
            else
            {
                foreach (var col in tbl.DatabaseColumns)
                {
                    // Column names are compared with ==, so a difference in case alone makes a
                    // column count as missing.
                    if (columns.Where(cc => cc.ColumnName == col.ColumnName).FirstOrDefault() == null)
                    {
                        if (!string.IsNullOrEmpty(identityField) && (col.ColumnName.ToLower() == identityField.ToLower()))
                        {
                            q.GetQueryStrings_AddColumn(queries, tbl.Schema, tbl.TableName, col.ColumnName, col.DatabaseDataType, true);
                        }
                        else
                        {
                            q.GetQueryStrings_AddColumn(queries, tbl.Schema, tbl.TableName, col.ColumnName, col.DatabaseDataType, false);
                        }

                        var index = indexColumns
                            .Where(ix => ix.ColumnNames.Count == 1 && ix.ColumnNames.First() == col.ColumnName)
                            .FirstOrDefault();
                        if (index != null)
                        {
                            q.GetQueryStrings_IndexColumn(queries, tbl.Schema, tbl.TableName, index);
                        }

                        // Here the post-alter command follows each added column, so three new
                        // columns yield three such commands.
                        var postModifyQuery = q.GetQueryString_PostAlterTableCommand(tbl.Schema, tbl.TableName);
                        if (!string.IsNullOrEmpty(postModifyQuery))
                        {
                            queries.Add(postModifyQuery);
                        }
                    }
                }
            }

            return queries;
        }

        /// <summary>
        /// Returns a copy of definition with a new ID, a name ending in " Sandbox Version", and its
        /// offer and meta tables pointed at the sandbox table names. OriginalID keeps the source
        /// definition's ID so the copy can be traced back. The input definition is not modified.
        /// </summary>
        public static DataflowTemplateDefinition GetSandBoxDefinition(IQueryGenerator queryGenerator, DataflowTemplateDefinition definition)
        {
            // return the sanbox version of this definition so that we keep the same rules approved by the customer TFS:66337
            var pubVersion = (DataflowTemplateDefinition)definition.CopySerializorObject();
            // ResolutionLevel is assigned again from the source after the serialized copy.
            pubVersion.ResolutionLevel = definition.ResolutionLevel;
            pubVersion.Name = string.Format("{0} Sandbox Version", definition.Name);
            pubVersion.ID = Guid.NewGuid();
            pubVersion.OriginalID = definition.ID;
            // rename the offer table because of SQL 500 character limit bug
            if (pubVersion.OfferTable != null)
            {
                // When a table object is present it is rebuilt under the new name; otherwise only
                // the name property is set. The sandbox name is taken from the source definition
                // and standardized the same way as table names in GetTableConstructionQueries.
                pubVersion.OfferTable = RenameTable(pubVersion.OfferTable, queryGenerator.StandardizeOfferHistoryTableName(definition.OfferSandBoxTableName));
            }
            else
            {
                pubVersion.OfferTableName = queryGenerator.StandardizeOfferHistoryTableName(definition.OfferSandBoxTableName);
            }
            if (pubVersion.MetaDataTable != null)
            {
                pubVersion.MetaDataTable = RenameTable(pubVersion.MetaDataTable, queryGenerator.StandardizeOfferHistoryTableName(definition.MetaSandBoxTableName));
            }
            else
            {
                pubVersion.MetaTableName = queryGenerator.StandardizeOfferHistoryTableName(definition.MetaSandBoxTableName);
            }

            return pubVersion;
        }

        /// <summary>
        /// Undoes the naming that GetSandBoxDefinition applies, producing a copy with a new ID. For
        /// example, "Promo Sandbox Version" becomes "Promo". OriginalID is not touched here.
        /// </summary>
        public static DataflowTemplateDefinition RevertFromSandBoxDefinition(DataflowTemplateDefinition definition)
        {
            var ret = (DataflowTemplateDefinition)definition.CopySerializorObject();
            // Replace removes every occurrence of the suffix text, not just the one at the end of
            // the name.
            ret.Name = definition.Name.Replace(" Sandbox Version", "");
            ret.ID = Guid.NewGuid();
            if (ret.OfferTable != null)
            {
                // The base name comes from deleting every "_SandBox" (case-sensitive) from the
                // definition's current table name, e.g. Offer_SandBox becomes Offer.
                ret.OfferTable = RenameTable(ret.OfferTable, definition.OfferTableName.Replace("_SandBox", ""));
            }
            else
            {
                ret.OfferTableName = definition.OfferTableName.Replace("_SandBox", "");
            }
            if (ret.MetaDataTable != null)
            {
                ret.MetaDataTable = RenameTable(ret.MetaDataTable, definition.MetaTableName.Replace("_SandBox", ""));
            }
            else
            {
                ret.MetaTableName = definition.MetaTableName.Replace("_SandBox", "");
            }
            
            return ret;
        }

        /// <summary>
        /// Builds the table name from the reference number alone, e.g. 42 gives "Dataflow_42".
        /// </summary>
        public static string GetDataflowTableName(int dataflowRefNo)
        {
            return string.Format("Dataflow_{0}", dataflowRefNo.ToString());
        }

        /// <summary>
        /// Builds a new table object under newName rather than changing the one passed in. Schema
        /// and PrimaryKey are taken from the source, and every column is added again with its name
        /// and both data types. The database ID is always the main database's ID, whatever the
        /// source table had.
        /// </summary>
        public static DatabaseTable RenameTable(DatabaseTable table, string newName)
        {
            var returnTable = new DatabaseTable()
            {
                DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                TableName = newName,
                Schema = table.Schema,
                PrimaryKey = table.PrimaryKey
            };

            foreach (var col in table.DatabaseColumns)
            {
                returnTable.AddColumn(col.ColumnName, col.DataType, col.DatabaseDataType, 0);
            }
            return returnTable;
        }

        /// <summary>
        /// Adds one "States" criteria list under parentList with a branch for each fulfillment
        /// state item. The first branch keeps its default join, and each later branch is joined
        /// with Or. Plain states that need no special handling are merged into one IN criterion,
        /// added as the last branch. When channelExecutionIDFilter has a value, every state-table
        /// branch also requires that channel execution ID.
        /// </summary>
        public static void AddStatesFilter(DataflowTemplateDefinition dataflowDefinition, PelneRex.Resonance.QueryGenerator.IQueryGenerator queryGenerator, ResolutionLevel topResolution, ICriteria parentList, List<FulfillmentStateItem> fulfillmentStates, string opsConnection, int? channelExecutionIDFilter)
        {
            try
            {
                var stateTable = GetStateTable(dataflowDefinition, queryGenerator.WriteSchema, queryGenerator);
                // The null-forgiving operator asserts that the state table has the definition's
                // contact ID column; the resolution built from it is the level used for the
                // state-table branches.
                var contactIDColumn = stateTable.GetColumn(dataflowDefinition.ContactIDField)!;
                var stateResolution = new ResolutionLevel(stateTable, contactIDColumn);
                var fulfillmentStateColumn = new AttributeColumn(stateTable.GetColumn("FulfillmentState"));
                var stateCriteria = new CriterionAttributeInList(fulfillmentStateColumn);
                var eventNameCriteria = new AttributeColumn(stateTable.GetColumn("EventName"));
                // The channel execution ID column is added to the state table as an integer column
                // so it can be compared against channelExecutionIDFilter.
                var channelExecutionIDCriteria = new AttributeColumn(stateTable.AddColumn(dataflowDefinition.ChannelExecutionIDField, ColumnDataType.Integer, 0));

                // add all the items as a list
                var statesList = new CriteriaList("States", topResolution);
                // The list is attached to the parent before it is filled; later additions
                // therefore show up in the parent tree.
                parentList.Add(statesList);

                // split up items and merge them in with existing criteria
                var first = true;
                // Each item gets one association at most. assoc stays null when a branch only adds
                // its state to the shared stateCriteria list.
                foreach (var stateItem in fulfillmentStates)
                {
                    CriterionAssociation? assoc = null;
                    // A sales state with filter IDs is turned into a selection rule built from the
                    // stored filters, one criterion per filter ID.
                    if (stateItem.FulfillmentState is SalesFulfillmentState && stateItem.FilterIDS.Count > 0)
                    {
                        // we have special conditions for this fulfillment state
                        var sds = new StorageDataContext(opsConnection);
                        // get content selection rules
                        var rule = new SelectionRule("StateFilters", topResolution);
                        var correct = true;
                        foreach (var filterID in stateItem.FilterIDS)
                        {
                            try
                            {
                                // A filter that cannot be loaded, is not an IDatabaseRule, or is
                                // not a SQL rule makes the whole rule be dropped. The item then
                                // falls through to the generic handling below.
                                var filterRule = sds.GetSerializationObject(filterID, true, null, false, null) as IDatabaseRule;
                                if (filterRule != null && filterRule.IsSQLRule)
                                {
                                    rule.AddCriteria(filterRule.GetSelectionRule());
                                }
                                else
                                {
                                    correct = false;
                                    break;
                                }
                            }
                            catch (Exception)
                            {
                                correct = false;
                                break;
                            }
                        }

                        if (correct)
                        {
                            assoc = statesList.Add(rule);
                        }
                    }

                    if (assoc == null)
                    {
                        // With no content sub-states, an exclude state needs its own branch, and
                        // any other state joins the bulk IN list.
                        if (stateItem.ContentSpecificSubStates.Count == 0)
                        {
                            if (stateItem.FulfillmentState is IChannelFulfillmentState && (stateItem.FulfillmentState as IChannelFulfillmentState)!.IsExcludeState)
                            {
                                var prePrepareCriteria = new CriterionAttributeComparison(fulfillmentStateColumn, new AttributeConstant(stateItem.FulfillmentState.DBFieldName), CriterionOperator.EqualTo);
                                // An exclude state with no previous state, or whose previous state
                                // is named "Targeted", takes the single-comparison branch below.
                                if (stateItem.FulfillmentState.PreviousState != null && stateItem.FulfillmentState.PreviousState.Name != "Targeted")
                                {
                                    // we filter should be IN all these states
                                    var previousStateCriteria = new CriterionAttributeInList(fulfillmentStateColumn);
                                    var previousState = stateItem.FulfillmentState.PreviousState;
                                    // The walk stops at the first state named "Targeted", at a
                                    // state that is not a channel state, or at the end of the
                                    // chain. For example, with chain C → B → A → Targeted,
                                    // processing C puts the field names of B and A in the list.
                                    while (previousState != null && !(previousState.Name == "Targeted" || previousState is not IChannelFulfillmentState))
                                    {
                                        previousStateCriteria.AddConstant(((IChannelFulfillmentState)previousState).DBFieldName);
                                        previousState = previousState.PreviousState;
                                    }

                                    // check for desired executions
                                    var innerList = new CriteriaList("", topResolution.DefaultTable);
                                    var executionCriteriaList1 = new CriteriaList("", stateResolution);
                                    if (channelExecutionIDFilter.HasValue)
                                    {
                                        executionCriteriaList1.Add(new CriterionAttributeComparison(channelExecutionIDCriteria, new AttributeConstant(channelExecutionIDFilter.Value, ColumnDataType.Integer)));
                                    }
                                    executionCriteriaList1.Add(previousStateCriteria);
                                    innerList.Add(executionCriteriaList1);
                                    
                                    // check stated states
                                    var executionCriteriaList2 = new CriteriaList("", stateResolution);
                                    if (channelExecutionIDFilter.HasValue)
                                    {
                                        executionCriteriaList2.Add(new CriterionAttributeComparison(channelExecutionIDCriteria, new AttributeConstant(channelExecutionIDFilter.Value, ColumnDataType.Integer)));
                                    }
                                    executionCriteriaList2.Add(prePrepareCriteria);
                                    innerList.Add(executionCriteriaList2).AndOr = AndOr.Or;
                                    assoc = statesList.Add(innerList);
                                }
                                else
                                {
                                    var executionCriteriaList = new CriteriaList("", stateResolution);
                                    if (channelExecutionIDFilter.HasValue)
                                    {
                                        executionCriteriaList.Add(new CriterionAttributeComparison(channelExecutionIDCriteria, new AttributeConstant(channelExecutionIDFilter.Value, ColumnDataType.Integer)));
                                    }
                                    executionCriteriaList.Add(prePrepareCriteria);
                                    assoc = statesList.Add(executionCriteriaList);
                                    // Unlike the two-branch case above, here the association
                                    // returned by the list is joined by Or.
                                    assoc.AndOr = AndOr.Or;
                                }
                            }
                            else
                            {
                                // The null-forgiving operator asserts that FulfillmentState is
                                // set; this state is matched only through the combined IN branch
                                // added after the loop.
                                stateCriteria.AddConstant(stateItem.FulfillmentState!.DBFieldName);
                            }
                        }
                        else
                        {
                            // Builds: execution filter AND FulfillmentState = this state AND
                            // EventName IN the content events.
                            var andCriteria = new CriteriaList("", stateResolution);
                            var eventCriteria = new CriterionAttributeComparison(fulfillmentStateColumn, new AttributeConstant(stateItem.FulfillmentState!.DBFieldName, ColumnDataType.String), CriterionOperator.EqualTo);
                            var eventContentCriteria = new CriterionAttributeInList(eventNameCriteria);
                            if (channelExecutionIDFilter.HasValue)
                            {
                                andCriteria.Add(new CriterionAttributeComparison(channelExecutionIDCriteria, new AttributeConstant(channelExecutionIDFilter.Value, ColumnDataType.Integer)));
                            }
                            andCriteria.Add(eventCriteria);
                            andCriteria.Add(eventContentCriteria);

                            // we can't handle this state in the bulk IN case, we must filter out the states
                            var fulfillment = stateItem.ContentSpecificSubStates;
                            if (stateItem.FulfillmentState != null && stateItem.FulfillmentState is IChannelFulfillmentState)
                            {
                                // Channel states may replace the sub-state list with their own
                                // event names before the names go into the EventName list.
                                fulfillment = ((IChannelFulfillmentState)stateItem.FulfillmentState).GetExecutionListContentEvents(fulfillment);
                            }
                            foreach (var state in fulfillment)
                            {
                                eventContentCriteria.AddConstant(state);
                            }

                            assoc = statesList.Add(andCriteria);
                        }
                    }

                    if (assoc != null)
                    {
                        // Only the first branch added keeps the default join; all later ones are
                        // Or, so the branches are alternatives.
                        if (!first)
                        {
                            assoc.AndOr = AndOr.Or;
                        }
                        first = false;
                    }
                }

                // Skipped when no plain states were collected, so no empty IN list is produced.
                if (stateCriteria.ConstantList.Count > 0)
                {
                    // add a states list requirement
                    var criteriaList = new CriteriaList("", stateResolution);
                    if (channelExecutionIDFilter.HasValue)
                    {
                        criteriaList.Add(new CriterionAttributeComparison(channelExecutionIDCriteria, new AttributeConstant(channelExecutionIDFilter.Value, ColumnDataType.Integer)));
                    }
                    criteriaList.Add(stateCriteria);
                    var criteria = statesList.Add(criteriaList);
                    // When nothing else was added, this branch keeps the default join; otherwise
                    // it is Or with the earlier branches.
                    if (!first)
                    {
                        criteria.AndOr = AndOr.Or;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown with throw, which keeps the original stack
                // trace for the caller.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
