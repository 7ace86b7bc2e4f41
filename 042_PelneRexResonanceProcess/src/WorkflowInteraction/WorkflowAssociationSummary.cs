/*
 * Serializable summary of a workflow association: counts of executed, active and queued
 * activities, its per-activity summaries, status details and latest instance id. Dates are held in
 * UTC in internal data members behind local-time wrappers, like in the activity summary. Only the
 * two date setters and the CurrentStatus setter raise PropertyChanged, so bound listeners see
 * those updates; the other properties change without notice.
 */
namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract]
    public class WorkflowAssociationSummary : INotifyPropertyChanged
    {
        [DataMember]
        public Guid WorkflowAssociationID { get; set; }

        [DataMember]
        public string AssociationName { get; set; }

        [DataMember]
        public int ExecutedActivityCount { get; set; }

        [DataMember]
        public int ActiveActivityCount { get; set; }

        [DataMember]
        public int QueuedActivityCount { get; set; }

        /// <summary>
        /// Explicit backing field so the CurrentStatus setter can compare old and new values before
        /// notifying.
        /// </summary>
        private WorkflowInstanceStatus _CurrentStatus;

        public DateTime FirstActivationDate
        {
            get { return SystemFirstActivationDate.ToLocalTime(); }
            set
            {
                SystemFirstActivationDate = value.ToUniversalTime();
                // Raised on every set, even if the date is unchanged, unlike CurrentStatus below.
                RaisePropertyChanged("FirstActivationDate");
            }
        }

        public DateTime LastActivityDate
        {
            get { return SystemLastActivityDate.ToLocalTime(); }
            set
            {
                SystemLastActivityDate = value.ToUniversalTime();
                RaisePropertyChanged("LastActivityDate");
            }
        }

        [DataMember]
        internal DateTime SystemFirstActivationDate { get; set; }

        [DataMember]
        internal DateTime SystemLastActivityDate { get; set; }

        [DataMember]
        public int LatestWorkflowAssociationInstanceID { get; set; }

        [DataMember]
        public WorkflowInstanceStatus CurrentStatus
        {
            get { return this._CurrentStatus; }
            set
            {
                // Equal values return early, so assigning the current status again raises no
                // event.
                if (this._CurrentStatus == value)
                {
                    return;
                }
                this._CurrentStatus = value;
                RaisePropertyChanged("CurrentStatus");
            }
        }

        [DataMember]
        public List<WorkflowActivitySummary> Activities { get; set; }

        [DataMember]
        public bool IsTest { get; set; }

        [DataMember]
        public WorkflowInfo WorkflowStatusDetails { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the event field is null and nothing is raised.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
