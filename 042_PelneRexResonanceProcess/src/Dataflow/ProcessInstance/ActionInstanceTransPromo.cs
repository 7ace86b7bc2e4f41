/*
 * Counts transpromo slot records for the current workflow association instance, stores the
 * per-slot counts, and later turns them into reporting records. Fulfillment runs the report query
 * once for each cascade rule of the offer template. Each grouped row is added to two result sets
 * of the same name, one on the activity and one on the process instance. The running total is kept
 * in a field that the pulse message reads. PopulateReportingTables reads back the activity-level
 * result set, so it has rows only after fulfillment has filled it.
 */
using PelneRex.Shared;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels.Reporting;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Data;
using DataflowAction = PelneRex.Resonance.Process.Interactions.Channels.IChannelDataflow;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    /// <summary>
    /// Responsible for checking the execution progress and completing the activity once execution has completed.
    /// </summary>
    public class ActionInstanceTransPromo : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Backing field for ProcessedCount; the report writes to it directly, so no
        /// property-change notification is raised while counting.
        /// </summary>
        private long _processedCount;

        public ActionInstanceTransPromo()
        { }

        public ActionInstanceTransPromo(IAction action, IProcessInstance processInstance)
            : base(action, processInstance)
        {
        }

        /// <summary>
        /// Returns true whenever report generation does not throw; an exception from the report
        /// propagates out of this method instead.
        /// </summary>
        protected override bool ExecuteFufillment()
        {
            GenerateTranspromoReport();

            //Dump out a final log statement indicating activity completion
            LogCurrentActivity("TransPromo Activity Complete");

            return true;
        }

        /// <summary>
        /// Serialized under the key "pC"; the setter raises a change notification only when the
        /// value actually differs.
        /// </summary>
        [SerializorProperty("pC")]
        public long ProcessedCount
        {
            get
            {
                return _processedCount;
            }
            set
            {
                if (_processedCount == value)
                {
                    return;
                }
                _processedCount = value;
                
                
                RaisePropertyChanged(nameof(ProcessedCount));
            }
        }

        /// <summary>
        /// Returns at once unless the audience is a DataflowTemplate; in that case no result sets
        /// are created and _processedCount keeps its earlier value. Without a TranspromoTemplate
        /// offer, both result sets are created but stay empty and the count is zero.
        /// </summary>
        private void GenerateTranspromoReport()
        {
            try
            {
                if (!(((IProcessInstanceDataflow)ProcessInstance).Audience is DataflowTemplate))
                {
                    return;
                }
                
                // Assumes ProcessAction is an ActionChannelExecution, since its members are used
                // without a null check.
                ActionChannelExecution processAction = ProcessAction as ActionChannelExecution;
                DataflowAction action = processAction.Channel;

                // Both sets share the name "TransPromo Counts"; only the activity-level one is
                // read by PopulateReportingTables.
                ResultSet countResultSet = Results.AddResultSet("TransPromo Counts", "Slot Name", "Count");
                ResultSet countResultSetForProcess = ProcessInstance.Results.AddResultSet("TransPromo Counts", "Slot Name", "Count");

                // Reset happens after the audience check, so a skipped report leaves the previous
                // count in place.
                _processedCount = 0;
                if (processAction.OfferTemplate != null)
                {
                    if (processAction.OfferTemplate is TranspromoTemplate)
                    {
                        foreach (CascadeRuleDetails cascadeRuleDetail in (processAction.OfferTemplate as TranspromoTemplate).CascadeRuleDetailList)
                        {
                            DataflowTemplateDefinition definition = (((IProcessInstanceDataflow)ProcessInstance).Audience as DataflowTemplate).OutputDefinition;

                            IDatabaseAccess databaseAccess = ProcessInstance.MainDatabase;

                            // Joins the history table (tp) to the slot lookup table (lk) on
                            // process ID, SlotID and TP_Key, both in the write schema. It keeps
                            // rows whose workflow ID equals the association instance ID, then
                            // counts them per slot name and slot value as TotalCount. For example,
                            // 3 history rows for one slot value and 2 for another give two rows
                            // with counts 3 and 2.
                            string selectStatement = "SELECT {5}, {6}, {7} FROM {10}.{0} tp,{10}.{1} lk " +
                                                     "WHERE tp.{2} = lk.{2} AND tp.{8} = lk.{8} AND tp.{9} = lk.{9} " +
                                                     "AND tp.{3} = {4}"
                                + " GROUP BY {5}, {6} ORDER BY {5}, {6}";

                            // Every placeholder except {4} and {7} is quoted by the query
                            // generator; {4} is inserted as a raw value.
                            string query = string.Format(selectStatement,
                                ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(cascadeRuleDetail.HistoryTable), // 0
                                ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(cascadeRuleDetail.SlotLookuptable), // 1
                                ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(definition.ProcessIDField), // 2
                                ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(definition.WorkflowIDField), // 3
                                ((IProcessInstanceDataflow)ProcessInstance).WorkflowAssociationInstanceID, // 4
                                ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier("SlotName"), // 5
                                ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier("SlotValue"), // 6
                                ProcessInstance.QueryGenerator.RenameSelectReturnValue(ProcessInstance.QueryGenerator.StandardCountSyntax + "(*)", "TotalCount"), // 7
                                ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier("SlotID"), // 8
                                ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier("TP_Key"), // 9
                                ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(ProcessInstance.QueryGenerator.WriteSchema)); // 10

                            // Each row becomes one result row: the slot name is the label,
                            // TotalCount is the value, and the slot value is the single extra
                            // value.
                            foreach (DataRow row in databaseAccess.GetDatatable(query).Rows)
                            {
                                // Accumulates across all cascade rules; in the example above the
                                // count grows by 5.
                                _processedCount += Convert.ToInt64(row["TotalCount"]);
                                countResultSet.AddRow(row["SlotName"].ToString(), Convert.ToInt64(row["TotalCount"]),
                                    new List<string>() { row["SlotValue"].ToString() });
                                countResultSetForProcess.AddRow(row["SlotName"].ToString(), Convert.ToInt64(row["TotalCount"]),
                                    new List<string>() { row["SlotValue"].ToString() });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the failure and rethrows it, so the caller still sees the exception.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            
        }

        protected override string GetPulseMessage()
        {
            ActionChannelExecution processAction = ProcessAction as ActionChannelExecution;

            // The format puts the lowercased workflow type at {3}, before the interaction name at
            // {2}, giving "... in <type> '<name>'".
            return String.Format("{0} records have been processed for transpromo statement generation by activity '{1}' in {3} '{2}'",
            _processedCount.ToString(), processAction.ActivityName, ((IProcessInstanceDataflow)ProcessInstance).InteractionName, ((IProcessInstanceDataflow)ProcessInstance).WorkflowType.ToLower());
        }

        /// <summary>
        /// populating the table that the reporting engine will use to check the progress of the master activity or to create the logs.
        /// </summary>
        public override void PopulateReportingTables(rep_WorkflowActivity repActivity)
        {
            // The null check covers the case where fulfillment did not record the result set on
            // this activity.
            ResultSet resultSet = Results.GetResultSet("TransPromo Counts");
            if (resultSet != null)
            {
                foreach (ResultRow row in resultSet.Rows)
                {
                    // Maps one result row to one record; SlotValue comes from the first extra
                    // value that the report added.
                    rep_FulfillmentTranspromo ffTranspromo = new rep_FulfillmentTranspromo()
                    {
                        ActivityID = repActivity.ActivityID,
                        WorkflowAssociationInstanceID = repActivity.WorkflowAssociationInstanceID,                        
                        SlotName = row.Label,
                        SlotValue = row.AdditionalRowValues[0],
                        SlotCount = row.Value                        
                    };
                    repActivity.FulfillmentTranspromos.Add(ffTranspromo);
                }
            }
        }

    }
}
