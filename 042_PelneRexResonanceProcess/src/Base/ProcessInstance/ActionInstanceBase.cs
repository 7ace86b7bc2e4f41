using System;
using System.Collections.Generic;
using System.Xml.Linq;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Base.ProcessInstance
{
    /// <summary>
    /// Base for the runtime instance of a process action. The process instance runs its actions
    /// one after another through Execute; subclasses do their work in Play and their reporting in
    /// GenerateReports.
    /// </summary>
    public abstract class ActionInstanceBase : InstanceBase, IActionInstance
    {
        protected ActionInstanceBase()
        {
        }

        /// <summary>
        /// The action and process are bound here. The parameterless constructor leaves both unset
        /// until LoadXML fills them.
        /// </summary>
        protected ActionInstanceBase(IAction action, IProcessInstance processInst)
        {
            ProcessAction = action;
            ProcessInstance = processInst;
        }

        public IAction ProcessAction { get; set; }

        public IProcessInstance ProcessInstance { get; set; }

        /// <summary>
        /// Plays the action, then produces its reports and marks it complete. An action that
        /// paused itself during Play keeps its Paused state and skips the reports, so the process
        /// can resume it later.
        /// </summary>
        public void Execute()
        {
            try
            {
                if (ProcessAction != null)
                {
                    SetSQLLoggingContext(ProcessAction.SubTypeName);
                }

                InitialisedTimeStamp = DateTime.Now;
                Play();
                SetSQLLoggingContext("");

                if (CurrentState == ProcessState.Paused)
                {
                    return;
                }

                GenerateReports();

                CurrentState = ProcessState.Completed;
                LogCurrentActivity("Action complete");
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
            finally
            {
                SetSQLLoggingContext("");
            }
        }

        /// <summary>
        /// The SQL logging context is held by the owning process.
        /// </summary>
        public override void SetSQLLoggingContext(string context)
        {
            if (ProcessInstance != null)
            {
                ProcessInstance.SetSQLLoggingContext(context);
            }
        }

        /// <summary>
        /// Each entry is written to both the action log and the process log. The process copy is
        /// prefixed with the action name.
        /// </summary>
        public override void LogCurrentActivity(string logMessage, bool flushImmediately)
        {
            base.LogCurrentActivity(logMessage, flushImmediately);
            ProcessInstance?.LogCurrentActivity("Action: " + ProcessAction?.Name + " Activity: " + logMessage, flushImmediately);
        }

        protected override XElement GetBaseXML(Dictionary<string, object> param, SharedSerializedObjectList sharedObjects, out bool canContinue)
        {
            XElement retValue = base.GetBaseXML(param, sharedObjects, out canContinue);
            if (!canContinue)
            {
                return retValue;
            }
            // LoadXML uses actionID to find the action template again.
            retValue.SetAttributeValue("actionID", ProcessAction.ID.ToString());
            return retValue;
        }

        /// <summary>
        /// The caller passes the owning process in param under "processInstance"; the action is
        /// looked up in that process by the saved actionID.
        /// </summary>
        public override void LoadXML(XElement elemRoot, Dictionary<string, object> param, SharedSerializedObjectList sharedObjects)
        {
            base.LoadXML(elemRoot, param, sharedObjects);
            ProcessInstance = (IProcessInstance)param["processInstance"];
            ProcessAction = ProcessInstance.Process.GetAction(new Guid(elemRoot.Attribute("actionID").Value));
        }

        /// <summary>
        /// Progress is also raised on the process, so overall progress follows each action.
        /// </summary>
        public override void FireProgressUpdate()
        {
            base.FireProgressUpdate();
            ProcessInstance?.FireProgressUpdate();
        }
    }
}
