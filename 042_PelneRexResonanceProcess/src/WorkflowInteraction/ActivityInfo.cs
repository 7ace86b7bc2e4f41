namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// The status of one activity of a workflow, as the activity's GetActivityInfo gives it at plan
    /// time and the WorkflowHelper status methods update it for a run. The plain form, for
    /// activities that report nothing beyond their status.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ActivityInfoInteraction))]
    [KnownType(typeof(ActivityInfoBroadcast))]
    [KnownType(typeof(ActivityInfoDelay))]
    public class ActivityInfo : IActivityInfo
    {
        private WorkflowInstanceStatus _status;

        public event PropertyChangedEventHandler PropertyChanged;

        [DataMember]
        public Guid ActivityID { get; set; }

        [DataMember]
        public WorkflowInstanceStatus Status
        {
            get { return _status; }
            set
            {
                _status = value;
                RaisePropertyChanged("Status");
            }
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int WorkflowAssociationInstanceID { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public bool IsEditable { get; set; }

        [DataMember]
        public bool IsDeletable { get; set; }

        [DataMember]
        public string AssemblyQualifiedName { get; set; }

        [DataMember]
        public bool IsSandBox { get; set; }

        [DataMember]
        public bool IsInteractive { get; set; }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
