/*
 * Copies the contacts chosen in the offer history into the message history table for a message
 * list action. Play first checks that a message list is set, then stops without writing for
 * sandbox runs and for audiences that are not a DataflowTemplate. For all other runs it builds a
 * "Campaign Filter" selection over the offer history, matching channel execution ID, timestamp and
 * the selected flag. It then has MessageHelper fill a key lookup table from the matching rows.
 * Last, it joins the offer history to that lookup table and executes the generated insert into
 * message history against the main database.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Messages;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.SelectionRules;
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    /// <summary>
    /// This action instance copies the selected contacts from the offer history into the message history.
    /// </summary>
    public class ActionInstanceMessageList : ActionInstanceDataflowBase
    {
        /// <summary/>
        public ActionInstanceMessageList() : base()
        {
        }
        /// <summary/>
        public ActionInstanceMessageList(IAction action, IProcessInstance processInst) : base(action, processInst)
        {
        }

        /// <summary/>
        public override void Play()
        {
            // Any exception is logged as a "Business Error" and rethrown with its original stack,
            // so the caller still sees the failure.
            try
            {
                // In order to insert the contacts, allocations now need to be constructed as per the NEW criteria, this just copies the allocations that were
                // previously recorded.
                ActionMessageList processActionMessageList = ProcessAction as ActionMessageList;
                // A missing message list is raised as a DataflowException before any database work
                // starts.
                if (processActionMessageList.CurrentList == null)
                {
                    throw DataflowException.MessageListIsMissing();
                }

                IProcessInstanceDataflow processInstanceDataflow = ProcessInstance as IProcessInstanceDataflow;

                // Sandbox runs end here, so they never write message history.
                if (processInstanceDataflow.IsSandBox)
                {
                    return;
                }

                // Only a DataflowTemplate audience has the OutputDefinition used below, so any
                // other audience ends the action without error and without output.
                if ((processInstanceDataflow.Audience is DataflowTemplate) == false)
                {
                    return;
                }

                DataflowTemplateDefinition audience = (processInstanceDataflow.Audience as DataflowTemplate).OutputDefinition;

                // The primary key of the resolution level's default table is preferred. The
                // resolution key is the fallback when that table has none.
                DatabaseColumn keyToLookup = audience.ResolutionLevel.DefaultTable.PrimaryKeyColumn;

                if (keyToLookup == null)
                {
                    keyToLookup = audience.ResolutionLevel.ResolutionKey;
                }
                DatabaseTable keyLookupTable = MessageHelper.GetKeyLookupTable(processInstanceDataflow.QueryGenerator, keyToLookup);
                // The lookup table is searched by the same column name as the key, so the key name
                // must exist there. Its NORTALIA_INDIVIDUAL_ID column supplies the individual in the
                // output.
                DatabaseColumn lookupTable_keyColumn = keyLookupTable.GetColumn(keyToLookup.ColumnName);
                DatabaseColumn lookupTable_individualIDColumn = keyLookupTable.GetColumn("NORTALIA_INDIVIDUAL_ID");


                List<string> generated = new List<string>();


                // Look up the offer history to get the contacts that were chosen.
                DatabaseTable offerHistoryTable = audience.GetVirtualOfferHistoryTable(processInstanceDataflow.QueryGenerator);

                // The offer history must carry a column with the same name as the key. Without it
                // the join to the lookup table cannot be built, so the missing name is reported.
                DatabaseColumn offerHistoryKeyColumn = offerHistoryTable.GetColumn(keyToLookup.ColumnName);
                if (offerHistoryKeyColumn == null)
                {
                    throw DataflowException.OfferHistoryKeyFieldIsMissing(keyToLookup.ColumnName);
                }

                // Ensure the criteria list is fully writable
                SelectionRule offerHistorySelectionRule = offerHistoryTable.GetAsEmptySelection("Campaign Filter");
                // The criteria added below go into this list, which is attached to the empty rule.
                CriteriaList selectionFilters = new CriteriaList("filters", offerHistorySelectionRule.ResolutionLevel);
                offerHistorySelectionRule.AddCriteria(selectionFilters);

                // Resolves the audience's named fields (channel execution ID, timestamp, selected,
                // contact ID) to offer-history columns, keyed on the output resolution key name.
                AttributeGroup offerHistoryAttributes = offerHistoryTable.GetAsAttributeGroup(audience.OutputAttributeGroup.ResolutionLevel.ResolutionKey.ColumnName);

                // This in-list criterion restricts rows to the listed channel execution IDs.
                CriterionAttributeInList matchChannelExecutionIDCriteria = new CriterionAttributeInList((AttributeColumn)offerHistoryAttributes.Item(audience.ChannelExecutionIDField));
                selectionFilters.Add(matchChannelExecutionIDCriteria);

                CriterionAttributeInList matchTimestampCriteria = new CriterionAttributeInList((AttributeColumn)offerHistoryAttributes.Item(audience.TimestampField));
                selectionFilters.Add(matchTimestampCriteria);

                foreach (var processActionInst in processInstanceDataflow.ActionInstances)
                {
                    if (processActionInst is IActionInstanceChannelExecution)
                    {
                        var processAction = (processActionInst as IActionInstanceChannelExecution).ProcessAction;
                    }
                }

                // With no channel execution IDs in the list there is nothing to match, so the
                // action ends without inserting anything.
                if (matchChannelExecutionIDCriteria.ConstantList.Any() == false)
                {
                    return;
                }

                // Keeps only offer rows whose selected field equals the integer 1, meaning
                // contacts that were actually chosen.
                CriterionAttributeComparison isSelectedCriteria = new CriterionAttributeComparison(
                    (AttributeColumn)offerHistoryAttributes.Item(audience.SelectedField),
                    new AttributeConstant("", 1, ColumnDataType.Integer),
                    CriterionOperator.EqualTo);

                selectionFilters.Add(isSelectedCriteria);

                // Fills the key lookup table from the offer-history rows that pass the rule. The
                // join and insert below read individual IDs from this table, so this must come
                // first.
                MessageHelper.AddInsertToKeyLookupTableQueries(processInstanceDataflow.QueryGenerator, keyLookupTable, offerHistoryTable, offerHistoryKeyColumn, offerHistorySelectionRule, processInstanceDataflow.OperationalDatabase.ConnectionString, processInstanceDataflow.MainDatabase);

                DatabaseTable messageHistoryTable = MessageHelper.GetMessageHistoryTable(processInstanceDataflow.QueryGenerator);

                // These are the message-history column names that the insert below fills from
                // outputAttributes.
                List<string> messageHistoryColumnNames = MessageHelper.GetMessageHistoryColumnNames(true);

                // use the fact that message_history and offer_history are exactly the same to insert data in one shot.
                generated = new List<string>();

                // The offer detail table, resolved in the write schema, supplies the message list
                // and message identifiers and names for each row.
                DatabaseTable offerDetailTable = CampaignOutputHelper.GetOfferDetailTable(audience, processInstanceDataflow.QueryGenerator.WriteSchema, processInstanceDataflow.QueryGenerator);


                // Row values for message history: the individual ID from the lookup table, six
                // offer-detail fields, IS_INBOUND fixed to false, then timestamp, contact ID and
                // channel execution ID from the offer history.
                AttributeGroup outputAttributes = new AttributeGroup(offerHistorySelectionRule.ResolutionLevel)
                {
                    new AttributeColumn(lookupTable_individualIDColumn),
                    new AttributeColumn(offerDetailTable.GetColumn("MessageListMasterID")),
                    new AttributeColumn(offerDetailTable.GetColumn("MessageListInstanceID")),
                    new AttributeColumn(offerDetailTable.GetColumn("MessageID")),
                    new AttributeColumn(offerDetailTable.GetColumn("MessageListName")),
                    new AttributeColumn(offerDetailTable.GetColumn("MessageName")),
                    new AttributeColumn(offerDetailTable.GetColumn("DeliveryMethod")),
                    new AttributeConstant("IS_INBOUND", false, ColumnDataType.Bool),
                    new AttributeColumn(offerHistoryTable.GetColumn(audience.TimestampField)),
                    new AttributeColumn(offerHistoryTable.GetColumn(audience.ContactIDField)),
                    new AttributeColumn(offerHistoryTable.GetColumn(audience.ChannelExecutionIDField))
                };

                // Many offer-history rows can share one key, so they join many-to-one onto the
                // lookup table, which gives each row its individual ID.
                processInstanceDataflow.QueryGenerator.AddTemporaryJoin(offerHistoryTable, offerHistoryKeyColumn, keyLookupTable, lookupTable_keyColumn, JoinCardinality.ManyToOne);
                // Appends the insert-from-select statements for offer history into message history
                // to generated, filtered by the selection rule.
                processInstanceDataflow.QueryGenerator.GetQueryStrings_TableInsertFromSource(
                    generated,
                    processInstanceDataflow.QueryGenerator.WriteSchema,
                    offerHistoryTable.FullDBName(processInstanceDataflow.QueryGenerator),
                    messageHistoryTable.FullDBName(processInstanceDataflow.QueryGenerator),
                    outputAttributes,
                    messageHistoryColumnNames,
                    offerHistorySelectionRule,
                    null,
                    null,
                    null,
                    false);

                // Executes every statement collected in generated against the main database.
                processInstanceDataflow.MainDatabase.Execute(generated);
            }
            catch (Exception ex)
            {
                // The exception is logged with the "Business Error" label before it is rethrown.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }


        /// <summary>
        /// This procedure generates reports for this action instance.
        /// </summary>
        protected override void GenerateReports()
        {
            
        }

    }
}
