/*
 * View model for one workflow run, built from a WorkflowInfo record and, when given, its workflow
 * container. The constructor looks up the matching association, loads the run's activities through
 * InteractionActivityHelper keeping only certain kinds, and derives a duration from the recorded
 * timestamps. LoadActivities can also be called later, and the AreActvitiesLoaded flag limits it
 * to one completed pass. Each property raises PropertyChanged only on a real change, and Duration
 * also announces DurationSeconds.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    public class WorkflowInstanceViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        #region Properties

        private WorkflowInfo _workflowInfo;
        public WorkflowInfo WorkflowInfo
        {
            get { return this._workflowInfo; }
            private set
            {
                if (object.ReferenceEquals(this._workflowInfo, value))
                    return;

                this._workflowInfo = value;
                this.RaisePropertyChanged("WorkflowInfo");
            }
        }

        private WorkflowAssociation _association;
        public WorkflowAssociation Association
        {
            get { return this._association; }
            private set
            {
                if (object.ReferenceEquals(this._association, value))
                    return;

                this._association = value;
                this.RaisePropertyChanged("Association");
            }
        }

        private TimeSpan? _duration;
        public TimeSpan? Duration
        {
            get { return this._duration; }
            private set
            {
                if (this._duration == value)
                    return;

                this._duration = value;
                this.RaisePropertyChanged("Duration");
                // DurationSeconds has no field of its own, so it must be announced whenever
                // Duration changes.
                this.RaisePropertyChanged("DurationSeconds");
            }
        }

        public double DurationSeconds
        {
            // A missing duration reads as 0 rather than null. For example, 2 minutes 30 seconds
            // gives 150.0.
            get { return (Duration.HasValue) ? Duration.Value.TotalSeconds : 0; }
        }

        private List<ActivityInstanceViewModel> _activities;
        public List<ActivityInstanceViewModel> Activities
        {
            get { return this._activities; }
            private set
            {
                if (object.ReferenceEquals(this._activities, value))
                    return;

                this._activities = value;
                this.RaisePropertyChanged("Activities");
            }
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get => this._isSelected;
            set
            {
                if (this._isSelected == value)
                {
                    return;
                }

                this._isSelected = value;
                this.RaisePropertyChanged("IsSelected");
            }
        }

        private bool _areActvitiesLoaded;
        public bool AreActvitiesLoaded
        {
            get { return this._areActvitiesLoaded; }
            private set
            {
                if (this._areActvitiesLoaded == value)
                    return;

                this._areActvitiesLoaded = value;
                this.RaisePropertyChanged("AreActvitiesLoaded");
            }
        }
        #endregion Properties

        /// <summary>
        /// Passes no container, so no association is looked up and no activities are loaded.
        /// LoadActivities can fill them in later.
        /// </summary>
        public WorkflowInstanceViewModel(WorkflowInfo workflowInfo)
            : this(null, workflowInfo)
        {
        }

        /// <summary>
        /// workflowInfo must not be null, because its properties are read unconditionally below.
        /// </summary>
        public WorkflowInstanceViewModel(IWorkflowContainer interaction, WorkflowInfo workflowInfo)
        {
            this.WorkflowInfo = workflowInfo;
            this.Activities = new List<ActivityInstanceViewModel>();
            this.AreActvitiesLoaded = false;

            if (interaction != null)
            {
                // Picks the first association whose ID equals the run's WorkflowAssociationID. If
                // none matches, Association stays null.
                this.Association = interaction.WorkflowAssociationsCollection
                    .Where(assoc => assoc.ID == workflowInfo.WorkflowAssociationID)
                    .FirstOrDefault();

                // Called only after the empty Activities list exists, because LoadActivities adds
                // to that list.
                LoadActivities(interaction, workflowInfo);
            }

            // A completed run with no recorded last event is measured up to the current time. The start
            // must lie in the past, so the result is never negative.
            if (WorkflowInfo.Status == WorkflowInstanceStatus.Completed &&
                WorkflowInfo.LastEvent == null &&
                WorkflowInfo.Initialised != null &&
                WorkflowInfo.Initialised.Value < DateTime.Now)
            {
                Duration = DateTime.Now - WorkflowInfo.Initialised;
            }
            else if (WorkflowInfo.Initialised != null &&
                WorkflowInfo.LastEvent != null &&
                WorkflowInfo.Initialised.Value < WorkflowInfo.LastEvent.Value)
            {
                // Used when both timestamps exist and the start precedes the last event, for
                // example start 10:00:00 and last event 10:02:30 give 2:30. In every other case,
                // such as a last event not after the start, Duration stays null and
                // DurationSeconds reads 0.
                Duration = WorkflowInfo.LastEvent - WorkflowInfo.Initialised;
            }
        }

        #region Event handling

        public void LoadActivities(IWorkflowContainer parent, WorkflowInfo workflowInfo)
        {
            // After one pass the flag blocks repeats. If ActivitiesStatus is null nothing happens
            // and the flag stays false, so a later call can still load.
            if (!AreActvitiesLoaded && workflowInfo.ActivitiesStatus != null)
            {
                // Replaces the stored WorkflowInfo with the one passed in, which raises
                // WorkflowInfo if it is a different object.
                this.WorkflowInfo = workflowInfo;
                var activities = InteractionActivityHelper.GetAssociationActivities(parent, workflowInfo);

                if (activities != null)
                {
                    foreach (var activity in activities)
                    {
                        // Only these activity kinds get a row, and every other activity the helper
                        // returns is skipped.
                        if (activity is IDataFlowActivity ||
                        activity is TranspromoActivity ||
                        activity is OfferActivity ||
                        activity is BroadcastActivity ||
                        activity is SubscriptionGroupActivity ||
                        activity is IActionActivity ||
                        activity is OperationalTriggerActivity)
                        {
                            // Adds to the existing list, so these additions raise no
                            // PropertyChanged for Activities. Each row receives this view model as
                            // its parent.
                            Activities.Add(new ActivityInstanceViewModel(this, activity));
                        }
                    }
                }

                // Set even when the helper returns null, so an empty result is not retried.
                this.AreActvitiesLoaded = true;
            }
        }
        #endregion Event handling

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
