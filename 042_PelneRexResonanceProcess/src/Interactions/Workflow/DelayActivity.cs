/*
 * Defines a workflow activity that waits for a configured duration before the workflow continues.
 * Changes to the duration record an undo step, raise a change notice and trigger revalidation. The
 * same duration is copied into the status info and the command object built for execution. A
 * static helper walks up a chain of nested delays and adds up their durations. When the activity
 * has no children but some workflow node lists it as an additional input source, it counts as
 * having stop activities.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Linq;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public class DelayActivity : InteractionActivityBase
    {
        /// <summary>
        /// Backing value for DelayDuration; GetActivityInfo and GetCommandObject read it directly.
        /// </summary>
        private TimeSpan _delayDuration;

        /// <summary>
        ///     Gets or sets the duration to delay for.
        /// </summary>
        [DataMember]
        [SerializorProperty("dd")]
        public TimeSpan DelayDuration
        {
            get
            {
                return _delayDuration;
            }
            set
            {
                // Writing the same value adds no undo entry and raises no change or validation
                // event.
                if (_delayDuration == value)
                {
                    return;
                }
                // The undo action calls this setter again with the old value, so undoing goes
                // through the same notify and revalidate steps.
                AddUndoRedoAction("delay", x => DelayDuration = x, _delayDuration, value);
                _delayDuration = value;
                RaisePropertyChanged(nameof(DelayDuration));
                ValidationStateChanged();
            }
        }

        /// <summary>
        ///     Walk up the activity tree through any chained DelayActivity ancestors,
        ///     returning the first non-delay ancestor and the total original DelayDuration
        ///     summed across the chain.
        /// </summary>
        public static IInteractionActivity ResolveThroughDelays(IInteractionActivity source, out TimeSpan cumulativeWait)
        {
            // Example: a 5-minute delay whose parent is a 10-minute delay whose parent is an email
            // step returns the email step with 15 minutes. A non-delay source comes back unchanged
            // with zero. If the top delay has no parent, the result is null.
            cumulativeWait = TimeSpan.Zero;
            var current = source;
            while (current is DelayActivity delay)
            {
                cumulativeWait = cumulativeWait.Add(delay.DelayDuration);
                current = current.ParentActivity;
            }
            return current;
        }

        protected override XNamespace DefaultNamespace
        {
            get { return InteractionWorkflow.InteractiveLibraryNamespace; }
        }

        protected override string NodeName
        {
            get { return "InteractiveDelayActivity"; }
        }

        /// <summary>
        /// A delay is never accepted as the last activity of a path.
        /// </summary>
        public override bool IsValidEndActivity
        {
            get { return false; }
        }

        public override bool HasStopActivities
        {
            get
            {
                // A childless delay still counts as a stopping point when another node joins from
                // it.
                if (Activities.Count == 0 && IsReferencedByRejoinSource())
                {
                    return true;
                }
                return base.HasStopActivities;
            }
        }

        /// <summary>
        /// Scans every activity that takes dataflow inputs in every workflow associated with the
        /// interaction. Returns true on the first additional input source whose InputActivityID
        /// equals this ID. Null collections, workflows and source lists are skipped.
        /// </summary>
        private bool IsReferencedByRejoinSource()
        {
            if (Interaction?.WorkflowAssociationsCollection == null)
            {
                return false;
            }
            foreach (var assoc in Interaction.WorkflowAssociationsCollection)
            {
                var workflow = assoc?.Workflow;
                if (workflow == null)
                {
                    continue;
                }
                foreach (var node in workflow.GetActivities<IDataflowInputs>())
                {
                    if (node.AdditionalInputSources == null)
                    {
                        continue;
                    }
                    foreach (var source in node.AdditionalInputSources)
                    {
                        if (source.Source?.InputActivityID == ID)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public override string SubTypeName
        {
            get { return "Delay"; }
        }

        protected override IActivityInfo GetActivityInfo(WorkflowInstanceStatus defaultStatus, int workflowAssociationInstanceID)
        {
            var info = new ActivityInfoDelay();
            info.ActivityID = ID;
            info.Status = defaultStatus;
            info.Name = Name;
            info.WorkflowAssociationInstanceID = workflowAssociationInstanceID;
            info.IsInteractive = IsInteractive;
            // TimeRemaining starts out as the full configured duration.
            info.TimeRemaining = _delayDuration;
            info.DelayDuration = DelayDuration;
            info.Type = SubTypeName;
            info.AssemblyQualifiedName = GetType().AssemblyQualifiedName;
            return info;
        }

        public override ICommandObject GetCommandObject()
        {
            return new DelayCommandObject()
            {
                ID = CommandID,
                Name = Name,
                ActivityID = ID,
                Delay = _delayDuration
            };
        }

        public override List<string> ActivityOnlyValidationIssues
        {
            get
            {
                var issues = base.ActivityOnlyValidationIssues;
                string name = Name;
                if (string.IsNullOrEmpty(Name))
                {
                    name = "Unnamed activity";
                }
                // Only an exact zero is flagged. A 500 ms delay (0.5 s) passes, and so does a
                // negative span.
                if (DelayDuration.TotalSeconds == 0)
                {
                    issues.Add(ValidationIssue.DelayHasNotBeenConfiguredWithFormat(name));
                }
                return issues;
            }
        }
    }
}
