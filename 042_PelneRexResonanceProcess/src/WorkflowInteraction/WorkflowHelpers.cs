using System;
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public static partial class WorkflowHelper
    {
        /// <summary>
        /// Writes the row's workflow state and a progress snapshot taken from the instance in a
        /// single update, and sets LogMessages but leaves Results untouched.
        /// </summary>
        public static void InitializeWorkflow(this op_DataWorkflow row, IInstance procInst, string message, string activeBlock, string logMessages = "", string details = "")
        {
            // ExecuteUpdate runs as one set-based update and skips change tracking, so entities
            // already loaded in a context keep their old values.
            row.ExecuteUpdate(d => d
                .SetProperty(r => r.Details, details)
                .SetProperty(r => r.ProcessInstanceRefNo, procInst.InstanceID)
                .SetProperty(r => r.LastEventTimestamp, DateTime.UtcNow)
                .SetProperty(r => r.HasAssets, procInst.Assets != null && procInst.Assets.Count > 0)
                .SetProperty(r => r.CurrentActivity, message)
                .SetProperty(r => r.ActiveBlock, activeBlock)
                .SetProperty(r => r.ProcessName, procInst.Process.Name)
                .SetProperty(r => r.ProcessType, procInst.Process.TypeName)
                .SetProperty(r => r.ProcessInstanceStatus, procInst.CurrentState.ToString())
                .SetProperty(r => r.ProgressUpdate, ContextHelper.ConvertXMLtoString(procInst.GetSerializedProgressUpdate()))
                .SetProperty(r => r.LogMessages, logMessages));
        }

        /// <summary>
        /// Same columns as InitializeWorkflow, but it writes Results in place of LogMessages; the
        /// logMessages argument is never written to the row.
        /// </summary>
        public static void UpdateWorkflow(this op_DataWorkflow row, IInstance procInst, string message, string activeBlock, string logMessages, string results, string details = "")
        {
            // HasAssets is false when Assets is null and when it is empty, so both cases look
            // alike in the table.
            row.ExecuteUpdate(d => d
                .SetProperty(r => r.Details, details)
                .SetProperty(r => r.ProcessInstanceRefNo, procInst.InstanceID)
                .SetProperty(r => r.LastEventTimestamp, DateTime.UtcNow)
                .SetProperty(r => r.HasAssets, procInst.Assets != null && procInst.Assets.Count > 0)
                .SetProperty(r => r.CurrentActivity, message)
                .SetProperty(r => r.ActiveBlock, activeBlock)
                .SetProperty(r => r.ProcessName, procInst.Process.Name)
                .SetProperty(r => r.ProcessType, procInst.Process.TypeName)
                .SetProperty(r => r.ProcessInstanceStatus, procInst.CurrentState.ToString())
                .SetProperty(r => r.ProgressUpdate, ContextHelper.ConvertXMLtoString(procInst.GetSerializedProgressUpdate()))
                .SetProperty(r => r.Results, results));
        }

        /// <summary>
        /// Leaves LogMessages and Results as they are and refreshes only the status, activity and
        /// progress columns.
        /// </summary>
        public static void UpdateWorkflow(this op_DataWorkflow row, IInstance procInst, string message, string activeBlock, string details = "")
        {
            // LastEventTimestamp is taken from UtcNow at each call, so it records the time of
            // writing and not the time of the event.
            row.ExecuteUpdate(d => d
                .SetProperty(r => r.Details, details)
                .SetProperty(r => r.ProcessInstanceRefNo, procInst.InstanceID)
                .SetProperty(r => r.LastEventTimestamp, DateTime.UtcNow)
                .SetProperty(r => r.HasAssets, procInst.Assets != null && procInst.Assets.Count > 0)
                .SetProperty(r => r.CurrentActivity, message)
                .SetProperty(r => r.ActiveBlock, activeBlock)
                .SetProperty(r => r.ProcessName, procInst.Process.Name)
                .SetProperty(r => r.ProcessType, procInst.Process.TypeName)
                .SetProperty(r => r.ProcessInstanceStatus, procInst.CurrentState.ToString())
                .SetProperty(r => r.ProgressUpdate, ContextHelper.ConvertXMLtoString(procInst.GetSerializedProgressUpdate())));
        }
    }
}
