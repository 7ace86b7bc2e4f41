/*
 * Runs a web channel action for a dataflow audience by building a list of SQL statements that
 * assign dynamic content to each audience member, then running them. ExecuteFufillment requires
 * the offer's landing page to be published. It samples the audience key and every attribute
 * embedded in the web slots into a temporary table with one integer column per slot. It then sets
 * each slot column to the ID of the dynamic content instance whose rules the row matches, writes
 * the rows to the web content lookup table under the published content ID, and drops the temp
 * table. Stop deletes that content ID's lookup rows unless the process instance is a sandbox.
 */
using System;
using System.Collections.Generic;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Shared;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.Configuration;
namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    /// <summary>
    /// Class defining a Web Action Instance.
    /// </summary>	
    public class ActionInstanceWeb : ActionInstanceChannelExecutionBase
    {
        #region Constructors and Destructors

        /// <summary>
        /// Used for WCF serialization.
        /// </summary>		
        public ActionInstanceWeb()
        {
        }

        /// <summary>
        /// Constructor which takes an action and associates the instance with a process instance
        /// </summary>
        /// <param name="action">The action to associate</param>
        /// <param name="processInstance">The process instance to associate</param>
        public ActionInstanceWeb(IAction action, IProcessInstance processInstance)
            : base(action, processInstance)
        {
        }
        
        #endregion

        #region Methods

        /// <summary>
        /// This is called by the Execute method to handles the specific instance
        /// action when they have been fully instantiated - this is where all
        /// the physical work of an action is executed
        /// </summary>
        /// <returns>Boolean value on whether or not execution has completed successfully</returns>
        protected override bool ExecuteFufillment()
        {
            try
            {
                // Any audience other than a DataflowTemplate reports failure by returning false
                // rather than throwing.
                if(!(((IProcessInstanceDataflow)this.ProcessInstance).Audience is DataflowTemplate))
                    return false;
                ActionChannelExecution act = this.ProcessAction as ActionChannelExecution;
                WebTemplate webOffer = act.OfferTemplate as WebTemplate;
                DataflowTemplate template = ((IProcessInstanceDataflow)this.ProcessInstance).Audience as DataflowTemplate;
                DataflowTemplateDefinition outDefn = template.OutputDefinition;

                // get the content id from the publishing table.
                PelneRex.Resonance.Process.Interactions.Channels.PublishedStatusSummary status = WebPublishingHelper.GetWebOfferStatusSummary(this.ProcessInstance.OperationalDatabase.ConnectionString, webOffer.PublishID);
                
                // Nothing is generated for an unpublished landing page; the user exception goes
                // through the catch below, is logged and rethrown.
                if (!status.IsPublished)
                    throw DataflowUserException.LandingPageReferencedInLinkHasNotBeenPublished();

                // now we know what the published id is.
			    WebPublishingHelper.UpdateOfferHistoryDetails(this.ProcessInstance.OperationalDatabase.ConnectionString, webOffer.PublishID, outDefn.WebContentTableName, outDefn.OfferTable.Schema);

                // The published content ID becomes the ContentID value stamped on every lookup row
                // written below, and it is the value Stop later deletes by.
                int wcID = status.PublishedContentID;

                DatabaseColumn keyColumn;

                { // build the attribute group
                    AttributeGroup attGroup = new AttributeGroup(outDefn.ResolutionLevel);
                    // The join key is the primary key of the resolution level's default table, or
                    // its resolution key when that table has none.
                    keyColumn = outDefn.ResolutionLevel.DefaultTable.PrimaryKeyColumn;
                    if (keyColumn == null)
                        keyColumn = outDefn.ResolutionLevel.ResolutionKey;
                    attGroup.Add(new AttributeColumn(keyColumn));

                    // Every slot contributes the attributes embedded in its content. Non-text
                    // content is first wrapped as raw HTML, so its embedded attributes can still
                    // be found. ContainsAtrribute keeps an attribute shared by two slots from
                    // being added twice.
                    foreach (WebSlot slot in webOffer.WebSlots)
                    {
                        ITextContent slotCont = null;
                        if (slot.Content is ITextContent)
                            slotCont = slot.Content as ITextContent;
                        else
                        {
                            slotCont = new HTMLContent();
                            ((HTMLContent)slotCont).IsRawHTML = true;
                            slotCont.Content = slotCont.EmbedObject(slot.Content);
                        }

                        if (slotCont != null)
                        {
                            List<IAttribute> attributes = slotCont.GetEmbeddedAttributes(outDefn.ResolutionLevel, outDefn);
                            foreach (IAttribute attribute in attributes)
                            {
                                if (!attGroup.ContainsAtrribute(attribute, this.ProcessInstance.QueryGenerator, false))
                                    attGroup.Add(attribute);
                            }
                        }
                    }

                    // Adds one integer placeholder column per slot, numbered from 1 and starting
                    // at 0; with three slots this gives Slot1, Slot2 and Slot3. The numbering
                    // matches WebSlots[i - 1] in the second loop, and 0 stays in a slot that no
                    // dynamic content rule matches.
                    for (int i = 1; i <= webOffer.WebSlots.Count; i++)
                        attGroup.Add(new AttributeConstant(String.Format("Slot{0}", i.ToString()), 0, ColumnDataType.Integer));

                    SelectionRule filter = this.GetOfferFilter();

                    // The temp table name is built from the ChannelExecutionID.
                    DataSamplerTable dataSampler = new DataSamplerTable(attGroup, String.Format("NORTALIA_WebContent_{0}", this.ChannelExecutionID.ToString()), false);
                    dataSampler.Filters.Add(filter);
                    // Key-duplicate filtering is requested only when the current join list can
                    // produce duplicate rows; otherwise the sample is taken with no deduplication.
                    dataSampler.DeduplicationRule = eDeduplicationRule.FilterKeyDuplicates;
                    if (!dataSampler.AreDuplicateValuesCreated(this.ProcessInstance.QueryGenerator.JoinList))
                        dataSampler.DeduplicationRule = eDeduplicationRule.NoDeduplication;

                    // This list collects every later statement in order; nothing in it reaches the
                    // database until the Execute call at the end.
                    List<string> queries = this.ProcessInstance.QueryGenerator.GetDataSampleQueries(dataSampler);

                    // This configured value caps how many dynamic content instances are built for
                    // each slot.
                    int maxContentPerOffer = ConfigurationHelper.GetValue<int>(this.ProcessInstance.OperationalDatabase.ConnectionString, "MaxNoDynamicContentInstances");

                    // create temps
                    DatabaseTable tempTable = dataSampler.GetDatabaseTable(this.ProcessInstance.QueryGenerator);
                    // attributes
                    AttributeColumn attKey = new AttributeColumn(tempTable.GetColumn(keyColumn.ColumnName));
                    // Holds the published content ID as an integer constant, used both as an
                    // inserted value and as the match value for existing lookup rows.
                    AttributeConstant attWCID = new AttributeConstant("ContentID", wcID, ColumnDataType.Integer);

                    {
                        List<IAttribute> setColAtts = new List<IAttribute>();

                        // now update the temp table with the dynamic content rules
                        AttributeGroup group = new AttributeGroup(new ResolutionLevel(tempTable, tempTable.GetColumn(keyColumn.ColumnName)));
                        // This group reads from the temp table itself and is the source for the
                        // final insert into the lookup table.
                        group.Add(attKey);
                        group.Add(attWCID);
                        List<string> slotCols = new List<string>();
                        List<string> dyn_cols = new List<string>();
                        // These are the lookup table's target columns for the insert, in order:
                        // the key, ContentID, then one column for each slot that has content.
                        dyn_cols.Add(keyColumn.ColumnName);
                        dyn_cols.Add("ContentID");
                        for (int i = 1; i <= webOffer.WebSlots.Count; i++)
                        {
                            WebSlot ws = webOffer.WebSlots[i - 1];

                            // Uses the same wrapping as the first loop, but here the content must
                            // be HTMLContent to be used directly; any other content is embedded as
                            // raw HTML.
                            HTMLContent WSContent = null;
                            if (ws.Content is HTMLContent)
                                WSContent = ws.Content as HTMLContent;
                            else
                            {
                                WSContent = new HTMLContent();
                                WSContent.IsRawHTML = true;
                                WSContent.Content = WSContent.EmbedObject(ws.Content);
                            }

                            if (WSContent != null)
                            {
                                bool isComplete;
                                List<DynamicContentInstance> dynContents = WSContent.BuildDynamicContentInstances(new BuildDyamicInstancesArgs(template.DefaultResolutionLevel, template.OutputDefinition, null, maxContentPerOffer), out isComplete);

                                // The slot column is added to the insert source, the update value
                                // list and the target column lists even when the slot has no
                                // dynamic content.
                                string slotColumn = String.Format("Slot{0}", i.ToString());
                                AttributeColumn slotAtt = new AttributeColumn(tempTable.GetColumn(slotColumn));
                                group.Add(slotAtt);
                                setColAtts.Add(slotAtt);

                                dyn_cols.Add(slotColumn);
                                slotCols.Add(slotColumn);

                                // A slot with no dynamic content instances gets no update, so its
                                // column keeps 0.
                                if (dynContents.Count > 0)
                                {
                                    // Each dynamic content instance adds one update statement, in
                                    // the order the instances were returned.
                                    foreach (DynamicContentInstance dyn in dynContents)
                                    {
                                        // Each instance starts from an empty rule on the temp
                                        // table, so criteria from one instance never leak into the
                                        // next.
                                        SelectionRule slotRule = tempTable.GetAsEmptySelection("Filter");
                                        // this will create as many rules as available values in an OR configuration for a given criteria
                                        foreach (DynamicContentInstanceAttribute att in dyn.InstanceAttributes)
                                        {
                                            //get the column name as the attribute will have come from the single table and have no column name
                                            //(i.e. the column name is used to store the external ID)
                                            //when there is a join table where there are multiple columns called ID, the attribute with the column name will make sure
                                            //the right table is used
                                            AttributeColumn ai = new AttributeColumn(tempTable.GetColumn(att.Attribute.DatabaseColumnName));
                                            // Each instance attribute becomes an IN test on its
                                            // temp table column against that attribute's available
                                            // values; an exclude attribute is turned into NOT IN
                                            // by setting the association to Exclude.
                                            CriterionAttributeInList list = new CriterionAttributeInList(ai);
                                            foreach (AttributeConstant cat in att.AvailableValues)
                                                list.ConstantList.Add(cat);

                                            CriterionAssociation assoc = slotRule.AddCriterion(list);
                                            if (!att.IsInclude)
                                                assoc.InclusionRule = InclusionRule.Exclude;
                                        }

                                        // Sets the slot column to this instance's ID on the temp
                                        // table rows matching slotRule.
                                        this.ProcessInstance.QueryGenerator.GetQueryStrings_UpdateColumn(queries, tempTable, slotColumn,
                                            new AttributeConstant(dyn.InstanceID, ColumnDataType.Integer),
                                            slotRule, "0");
                                    }
                                }
                            }
                        }

                        { // create an association table with WCID and the dynamic content ids - to then move to the offer history details
                            // Describes the existing lookup table, the offer schema's web content
                            // table, declaring only the ContentID and key columns that the
                            // statements below refer to.
                            DatabaseTable assocTable = new DatabaseTable();
                            assocTable.DatabaseID = DatabaseAdapterFactory.MainDatabaseID;
                            assocTable.Schema = template.OutputDefinition.OfferTable.Schema;
                            assocTable.TableName = template.OutputDefinition.WebContentTableName;

                            DatabaseColumn contentIDCol = assocTable.AddColumn("ContentID", ColumnDataType.Integer, 0);
                            DatabaseColumn keyCol = assocTable.AddColumn(attKey.DatabaseColumnName, attKey.DataType, 0);

                            // The temporary join on the key column lets the update below match
                            // lookup rows to their temp table rows.
                            TableJoinSimple join = new TableJoinSimple(assocTable, tempTable);
                            join.AddJoinKeyPair(keyCol, tempTable.GetColumn(keyColumn.ColumnName));
                            this.ProcessInstance.QueryGenerator.AddTemporaryJoin(join);

                            SelectionRule assocSelection = new SelectionRule("", assocTable.GetAsDefaultResolutionLevel(attKey.DatabaseColumnName));
                            assocSelection.Add(new CriterionAttributeComparison(
                                    new AttributeColumn(contentIDCol),
                                    attWCID));

                            // Updates the slot columns of the lookup rows whose ContentID equals
                            // this offer's content ID, taking the new values from the temp table's
                            // slot columns through the join.
                            this.ProcessInstance.QueryGenerator.GetQueryStrings_UpdateColumns(queries, assocTable, slotCols, setColAtts, assocSelection, null);
                        }

                        // update dynamic content instances depending on what dynamic content instance exists for that given WCID and key value


						this.ProcessInstance.QueryGenerator.GetQueryStrings_TableInsertFromSource(
							queries,
							template.OutputDefinition.OfferTable.Schema,
							tempTable.TableName,
							this.ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(template.OutputDefinition.WebContentTableName),
							group,
							dyn_cols,
							new List <string> { keyColumn.ColumnName, "ContentID" },
							new List <IAttribute> { attKey, attWCID },
							null,
							false);
					}


                    // The temp table is dropped only after both the update and the insert
                    // statements have read from it.
                    this.ProcessInstance.QueryGenerator.GetQueryStrings_DropTable(queries, this.ProcessInstance.QueryGenerator.WriteSchema, tempTable.TableName);


                    // All statements built above run here in the order they were appended.
                    this.ProcessInstance.MainDatabase.Execute(queries);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Failures are logged and rethrown, so the caller sees the exception, unlike in
                // Stop.
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Builds a DELETE of every lookup row whose ContentID is the offer's current content ID.
        /// It returns an empty string when the action is not a channel execution, the offer is not
        /// a web template, no content ID is found, or the audience is not a DataflowTemplate.
        /// </summary>
        string GetDeleteLookupQuery()
        {
            try
            {
                ActionChannelExecution act = this.ProcessAction as ActionChannelExecution;
                if (act == null)
                    return "";
                WebTemplate webOffer = act.OfferTemplate as WebTemplate;
                if (webOffer == null) return "";
                // The content ID is read directly by PublishID, without the published-status check
                // that ExecuteFufillment makes.
                int? wcid = WebPublishingHelper.GetWebOfferContentID(this.ProcessInstance.OperationalDatabase.ConnectionString, webOffer.PublishID);
                if (!wcid.HasValue || !(((IProcessInstanceDataflow)this.ProcessInstance).Audience is DataflowTemplate))
                    return "";

                DataflowTemplate template = ((IProcessInstanceDataflow)this.ProcessInstance).Audience as DataflowTemplate;
                DataflowTemplateDefinition outDefn = template.OutputDefinition;

                DatabaseTable assocTable = new DatabaseTable();
                assocTable.DatabaseID = DatabaseAdapterFactory.MainDatabaseID;
                assocTable.Schema = outDefn.OfferTable.Schema;
                assocTable.TableName = outDefn.WebContentTableName;

                AttributeColumn contentIDCol = new AttributeColumn(assocTable.AddColumn("ContentID", ColumnDataType.Integer, 0));
                CriterionAttributeComparison crit = new CriterionAttributeComparison(contentIDCol, new AttributeConstant(wcid, ColumnDataType.Integer));

                SelectionRule assocSelection = assocTable.GetAsEmptySelection("");
                assocSelection.AddCriterion(crit);

                return this.ProcessInstance.QueryGenerator.GetQueryString_DeleteRows(assocTable, assocSelection);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                throw;
            }
        }

        /// <summary>
        /// Stops the instance and removes its web content lookup rows
        /// </summary>
        public override void Stop(bool stopCurrentInstanceOnly)
        {
            // The base stop runs first, so the instance is stopped even if the cleanup below
            // fails.
            base.Stop(stopCurrentInstanceOnly);

            try
            {
                // Sandbox runs skip the cleanup.
                if (((IProcessInstanceDataflow)this.ProcessInstance).IsSandBox)
                    return;

                string query = this.GetDeleteLookupQuery();
                // An empty query means there is nothing to delete.
                if (!String.IsNullOrEmpty(query))
                    this.ProcessInstance.MainDatabase.Execute(query);
            }
            catch (Exception ex)
            {
                // Cleanup errors are logged and swallowed, so Stop does not throw after the base
                // stop has already completed.
                LoggerHelper.HandleException(ex, "Business Exception Policy");
            }
        }

        #endregion
    }
}
