/*
 * Holds one trigger and reports, through ScheduleStartDate and IsAutoComplete, when the step
 * should run and whether it can finish without waiting. Execute then evaluates the trigger's
 * criteria once against the session's database connections. A pass completes the step, while a
 * miss or an error asks for a reset one minute later, so the check repeats until the criteria
 * hold. A trigger that is null or has no criteria completes at once without the trigger being
 * touched.
 */
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels;
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Transactions;
using System.Data.Common;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.Process.WorkflowInteraction;

namespace PelneRex.Resonance.Process.Interactions.Commands
{
    public class WaitForTriggerCommand : CommandObjectBase
    {
        private ITrigger _trigger;

        /// <summary>
        /// The trigger being waited on.
        /// </summary>
        [SerializorProperty("tr")]
        public ITrigger Trigger
        {
            get
            {
                return _trigger;
            }

            set
            {
                if (_trigger == value)
                {
                    return;
                }

                _trigger = value;
                RaisePropertyChanged(nameof(Trigger));
            }
        }

        /// <summary>
        /// Example: a next scheduled time still in the future is returned, converted with
        /// ToUniversalTime. A past scheduled time, or any criteria, gives the current UTC time. No
        /// schedule and no criteria gives null.
        /// </summary>
        public override DateTime? ScheduleStartDate
        {
            get
            {
                if(_trigger == null)
                {
                    return null;
                }
                var nextScheduled = _trigger.NextScheduledTrigger;
                if(nextScheduled.HasValue && nextScheduled.Value > DateTime.UtcNow)
                {
                    return nextScheduled.Value.ToUniversalTime();
                }
                if (_trigger.TriggerCriteria.Any() || nextScheduled.HasValue)
                {
                    // Workflow is waiting for a trigger, so start it now.
                    return DateTime.UtcNow;
                }

                // Otherwise, the trigger is not a scheduled trigger and has no criteria.
                return null;
            }
        }

        /// <summary>
        /// Also true when no trigger is set, which lets Execute return before it would dereference
        /// a null trigger.
        /// </summary>
        public override bool IsAutoComplete
        {
            get
            {
                if (_trigger == null)
                {
                    return true;
                }

                // When not complete, we want the command to auto-complete and restart from the client app, so that
                // queue monitoring, etc. is visible to the client.
                if (!_trigger.TriggerCriteria.Any())
                {
                    return true;
                }

                return false;
            }
        }


        public override bool SupportsCancellation
        {
            get
            {
                return false;
            }
        }

        public override bool SupportsResume
        {
            get
            {
                return true;
            }
        }

        public override bool SupportsTerminationHousekeeping
        {
            get
            {
                return false;
            }
        }

        public override CommandResponse Execute(ExecutionArguments args)
        {
            // Starts as Complete with a reset required, so an exception below leaves the reset
            // request in place.
            CommandResponse result = new CommandResponse()
            {
                ResponseStatus = ExecutionStatus.Complete,
                IsResetRequired = true,

            };
            try
            {
                if (IsAutoComplete)
                {
                    result.IsResetRequired = false;
                    return result;
                }
                // The trigger's timer is turned off before the trigger is initialised and its
                // criteria are checked here.
                _trigger.DisableTimer = true;

                _trigger.Initialise(args.Session.ConnectionObjects);

                if (_trigger.CriteriaPassed())
                {
                    result.IsResetRequired = false;
                }

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }

            // Reached both after a failed check and after a logged exception. The response stays
            // Complete but is rescheduled, e.g. a check at 09:00 UTC is repeated at 09:01 UTC.
            if (result.IsResetRequired)
            {
                result.ResetSchedule = DateTime.UtcNow.AddMinutes(1);
            }
            return result;
        }

        public override void Finalize(Guid executionServiceID, Guid commandInstanceID, ConnectionStrings connectionStrings, ExecutionRequest requestAction, ExecutionStatus status, Exception failureException)
        {
        }

        public override bool Initialize(ConnectionStrings connectionStrings, List<ConfigSetting> clusterConfigSettings, Guid commandInstanceID, ExecutionRequest requestAction)
        {
            return true;
        }

        public override string TypeName
        {
            get
            {
                return "Wait for event";
            }
        }
    }
}
