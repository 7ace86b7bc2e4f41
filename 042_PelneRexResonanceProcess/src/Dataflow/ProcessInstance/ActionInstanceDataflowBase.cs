/*
 * Base for dataflow action instances. IsDocumentDatabase chooses between document-database and
 * relational mode. CanStart blocks a start when the upstream output selected by
 * InputSamples/InputMeta has zero rows. In that case a channel-execution instance may copy its
 * "Offer counts" and "Iteration counts" result sets from the last completed audience instance.
 * Subclasses pick GetInputFilter or GetDocumentDatabaseInputFilter according to
 * IsDocumentDatabase. Both build their rule from the same GetOutputFilter call on the process
 * instance.
 */
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public abstract class ActionInstanceDataflowBase : ActionInstanceBase
    {
        protected ActionInstanceDataflowBase()
            : base()
        {
        }
        protected ActionInstanceDataflowBase(IAction action, IProcessInstance processInst)
            : base(action, processInst)
        {
        }

        /// <summary>
        /// An audience, when set, decides the mode: document mode only if it is a DocumentAudience.
        /// Without an audience, the mode comes from the connection's IsDocumentDatabaseMode, and it
        /// is false when the connection details or their DatabaseObjects are null.
        /// </summary>
        public bool IsDocumentDatabase
        {
            get
            {
                if ((this.ProcessInstance as IProcessInstanceDataflow).Audience != null)
                {
                    return (this.ProcessInstance as IProcessInstanceDataflow).Audience is Process.DocumentAudiences.DocumentAudience;
                }
                else
                {
                    return this.ProcessInstance.ConnectionDetails != null && this.ProcessInstance.ConnectionDetails.DatabaseObjects != null && this.ProcessInstance.ConnectionDetails.DatabaseObjects.IsDocumentDatabaseMode;
                }
            }
        }

        /// <summary>
        /// Only DataflowInstance processes are checked; every other process can always start.
        /// Reading this property with a zero count logs activity and may copy result sets as a side
        /// effect.
        /// </summary>
        public override bool CanStart
        {
            get
            {
                DataflowInstance dfInstance = this.ProcessInstance as DataflowInstance;

                if (dfInstance != null)
                {
                    ProcessAction.ActionDataflowsBase actionDf = this.ProcessAction as ProcessAction.ActionDataflowsBase;

                    // When the action is not an ActionDataflowsBase, null samples and meta are
                    // passed to the count.
                    if (dfInstance.GetOutputCount(actionDf?.InputSamples, actionDf?.InputMeta, true) == 0)
                    {
                        LogCurrentActivity("Action has zero rows to input, action completing");

                        InheritOfferCountsFromLastCompletedInstance(dfInstance);

                        return false;
                    }

                    return true;
                }

                return true;
            }
        }

        private void InheritOfferCountsFromLastCompletedInstance(DataflowInstance dfInstance)
        {
            try
            {
                // Copying happens only for instances that re-evaluate the audience on re-entry;
                // this method still returns quietly otherwise.
                if (dfInstance.ReEvaluateAudienceOnReEntry == false)
                {
                    return;
                }

                if (!(this is IActionInstanceChannelExecution actionInst) ||
                    !(ProcessAction is ProcessAction.ActionChannelExecution action) ||
                    Results == null)
                {
                    return;
                }

                // An existing "Offer counts" set stops the copy, so repeated CanStart reads do not
                // add duplicates.
                if (Results.GetResultSet("Offer counts") != null)
                {
                    return;
                }

                // Finds the last completed instance for this activity. Within it, the first
                // channel-execution action with the same ActivityID and Name is matched.
                var lastInstance = dfInstance.GetCompletedAudienceInstance(action.ActivityID);
                var lastAction = lastInstance?
                    .ActionInstances
                    .FirstOrDefault(a =>
                    {
                        if (a is IActionInstanceChannelExecution aice)
                        {
                            if (aice.ProcessAction is ProcessAction.ActionChannelExecution ace)
                            {
                                return ace.ActivityID == action.ActivityID && ace.Name == action.Name;    // if the outbund set is rerun multiple times, the output node id is the same but the output node name is different
                            }
                        }
                        return false;
                    });

                var lastActionOfTheSameTypeWithOffersCounts = lastAction as IActionInstanceChannelExecution;

                var lastResultSet = lastActionOfTheSameTypeWithOffersCounts?.Results?.GetResultSet("Offer counts");
                if (lastResultSet == null)
                {
                    return;
                }
                var newResultSet = Results.AddResultSet("Offer counts", "Offer/Channel", "Count");
                newResultSet.AdditionalColumns.AddRange(lastResultSet.AdditionalColumns);
                // The new set takes the previous set's additional columns and all of its rows.
                newResultSet.Rows.AddRange(lastResultSet.Rows);

                // A ChannelExecutionID of 0 counts as unset and takes the previous instance's ID;
                // a non-zero ID is kept.
                if (actionInst.ChannelExecutionID == 0)
                {
                    actionInst.ChannelExecutionID = lastActionOfTheSameTypeWithOffersCounts.ChannelExecutionID;
                }

                // also inherit iteration counts
                var lastResultSetForLoop = (lastActionOfTheSameTypeWithOffersCounts as IActionInstance)?.Results?.GetResultSet("Iteration counts");
                if (lastResultSetForLoop != null)
                {
                    // Iteration counts are copied only when this instance has none yet, again
                    // avoiding duplicate sets.
                    if (this.Results.GetResultSet("Iteration counts") == null)
                    {
                        var newResultSetForLoop = this.Results.AddResultSet("Iteration counts", "Iteration", "Count");
                        newResultSetForLoop.Rows.AddRange(lastResultSetForLoop.Rows);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so CanStart still returns false for the
                // zero-row case.
                LoggerHelper.HandleException(ex);
            }
        }

        protected SelectionRule GetInputFilter()
        {
            try
            {
                // The direct cast throws if the action is not an ActionDataflowsBase; the catch
                // below logs and rethrows it.
                ProcessAction.ActionDataflowsBase actionDf = (ProcessAction.ActionDataflowsBase)ProcessAction;
                IDatabaseRule filter = ((IProcessInstanceDataflow)ProcessInstance).GetOutputFilter(actionDf.InputSamples, actionDf.InputMeta);

                if (filter == null)
                {
                    return null;
                }

                if (!(filter is SelectionRule))
                {
                    throw DataflowException.UnexpectedInputFilterRuleType();
                }

                // Wraps the upstream rule as a criterion inside a new rule named "ActionInput" at
                // the same resolution level, instead of returning the upstream object itself.
                var outputFilter = new SelectionRule("ActionInput", (filter as SelectionRule).ResolutionLevel);

                outputFilter.AddCriteria(filter as SelectionRule);

                return outputFilter;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        protected Decisions.DocumentDatabaseDecision GetDocumentDatabaseInputFilter()
        {
            try
            {
                ProcessAction.ActionDataflowsBase actionDf = (ProcessAction.ActionDataflowsBase)ProcessAction;
                IDatabaseRule filter = ((IProcessInstanceDataflow)ProcessInstance).GetOutputFilter(actionDf.InputSamples, actionDf.InputMeta);

                if (filter == null)
                {
                    return null;
                }

                // A non-null filter of any other type raises UnexpectedInputFilterRuleType. Unlike
                // GetInputFilter, a matching filter is returned as is, without wrapping.
                if (!(filter is Decisions.DocumentDatabaseDecision))
                {
                    throw DataflowException.UnexpectedInputFilterRuleType();
                }

                return filter as Decisions.DocumentDatabaseDecision;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        protected void AddDocumentDatabaseInputFilter(Resonance.DatabaseMapping.DocumentDatabase.IExecutionContext executionContext)
        {
            try
            {
                Decisions.DocumentDatabaseDecision filter = GetDocumentDatabaseInputFilter();
                // With no upstream filter, the execution context is left unfiltered.
                if (filter == null)
                {
                    return;
                }

                executionContext.AddFilterRule(filter);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
    }
}
