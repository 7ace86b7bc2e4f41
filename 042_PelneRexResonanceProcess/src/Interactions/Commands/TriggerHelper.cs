using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Process.WorkflowInteraction;

namespace PelneRex.Resonance.Process.Interactions.Commands
{
    /// <summary>
    /// Reads the stored state of a workflow's trigger for the commands of its execution plan.
    /// </summary>
    public static class TriggerHelper
    {
        /// <summary>
        /// True while the trigger (the plan's ID) is a recurring trigger that is still active, so
        /// the workflow runs again at its next firing; a trigger not stored, of another type or
        /// deactivated gives false.
        /// </summary>
        public static bool IsRecurringTriggerActive(string clientAccessConnectionString, Guid triggerID)
        {
            using (var dbContext = new TriggerPersistenceDataContext(clientAccessConnectionString, true))
            {
                return dbContext.op_InteractionTriggers.AsNoTracking()
                    .Any(t => t.TriggerID == triggerID && t.TriggerType == "Recurring" && t.IsActive);
            }
        }
    }
}
