/*
 * Rejects activating a listener trigger whose alias is already held by an active operational
 * activity. ValidateTriggerAliasUsage checks only operational listener triggers with a non-blank
 * alias. It asks CanActivateTriggerForTriggerKeyAlias to query activities through the given data
 * context. On a clash, it logs and throws a user exception wrapping the error.
 */
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Shared;
using System;
using System.Linq;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public static class TriggerActivationHelper
    {
        #region FireTriggers
        public static void ValidateTriggerAliasUsage(ITrigger trigger, TriggerPersistenceDataContext dbContext)
        {
            var opTrigger = trigger as TriggerOperational;
            if (opTrigger != null && opTrigger.IsListenerTrigger && !String.IsNullOrWhiteSpace(opTrigger.TriggerAlias))
            {
                if (!CanActivateTriggerForTriggerKeyAlias(opTrigger, dbContext))
                {
                    string message = "Listener Key Alias currently in use: " + opTrigger.TriggerAlias + ".  Please provide another value";
                    var ex = new System.IO.InvalidDataException(message);
                    LoggerHelper.LogException(message, ex);
                    throw new global::PelneRex.Shared.Exceptions.UserException(new global::PelneRex.Shared.Exceptions.Message(ex.Message), ex);
                }
            }
        }

        private static bool CanActivateTriggerForTriggerKeyAlias(TriggerOperational trigger, TriggerPersistenceDataContext dbContext)
        {
            // Without a ClientID, no lookup runs and activation is allowed.
            if (trigger.ClientID.HasValue)
            {
                int count = dbContext.nortalia_OperactionalActivities.Where(avty => avty.TriggerAlias == trigger.TriggerAlias && avty.IsActive).ToList().Count;

                // Any single active match blocks activation; one active row with the same alias
                // gives a count of 1 and returns false.
                if (count >= 1)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion
    }
}
