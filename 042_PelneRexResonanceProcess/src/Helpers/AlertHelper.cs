/*
 * Builds alert text for a running dataflow process instance. Each public method gathers the
 * instance's activity, interaction, trigger, environment and workflow ID, plus the alert name,
 * into AlertTextContextArgs. It turns these into a text context through WorkflowAssociation and
 * reads the result from one shared static TextBuilder under a lock. Failures are logged as
 * business errors and give an empty string rather than an exception.
 */
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Interactions;
using PelneRex.Shared;
using PelneRex.Shared.TextBuilder;
using System;

namespace PelneRex.Resonance.Process.Helpers
{
    public static class AlertHelper
    {
        /// <summary>
        /// One builder is shared by every caller and thread. Its context is mutable state, so each
        /// use sets a context and reads Text inside lock (AlertTextBuilder).
        /// </summary>
        private static readonly TextBuilder AlertTextBuilder = new TextBuilder();

        public static string GetAlertSubject(IProcessInstanceDataflow dflow, string alertName)
        {
            try
            {
                // A null dflow returns an empty string without logging. GetAlertArgs expects a
                // non-null dflow, which this check ensures.
                if (dflow != null && AlertTextBuilder != null)
                {
                    var context = WorkflowAssociation.GetTextContext(GetAlertArgs(dflow, alertName));
                    // SetContext and Text must run under the same lock. Otherwise another thread
                    // could swap the context between them, and this call would return that
                    // thread's alert text.
                    lock (AlertTextBuilder)
                    {
                        AlertTextBuilder.SetContext(context);
                        return AlertTextBuilder.Text;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                // An exception, including one from GetTextContext, is logged and turned into an
                // empty string, so the caller gets text instead of the exception.
                LoggerHelper.HandleException(ex, "Business Error");
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds its text through the same args, context and shared-builder steps as
        /// GetAlertSubject, with an empty string on null dflow or on failure.
        /// </summary>
        public static string GetAlertDescription(IProcessInstanceDataflow dflow, string alertName)
        {
            try
            {
                if (dflow != null && AlertTextBuilder != null)
                {
                    var context = WorkflowAssociation.GetTextContext(GetAlertArgs(dflow, alertName));
                    lock (AlertTextBuilder)
                    {
                        AlertTextBuilder.SetContext(context);
                        return AlertTextBuilder.Text;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return string.Empty;
            }
        }

        /// <summary>
        /// Maps the dataflow to context args: IsSandBox true gives IsTest "Test", false gives
        /// "Production", and the workflow instance ID is stored in string form. Returns null on
        /// failure, and the callers pass that null on to GetTextContext.
        /// </summary>
        private static AlertTextContextArgs GetAlertArgs(IProcessInstanceDataflow dflow, string alertName)
        {
            try
            {
                if (AlertTextBuilder != null)
                {
                    return new AlertTextContextArgs()
                    {
                        ActivityName = dflow.ActivityName,
                        InteractionName = dflow.InteractionName,
                        TriggerName = dflow.AssociationName,
                        IsTest = (dflow.IsSandBox ? "Test" : "Production"),
                        WorkflowID = dflow.WorkflowAssociationInstanceID.ToString(),
                        AlertName = alertName,
                    };
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return null;
            }
        }
    }
}
