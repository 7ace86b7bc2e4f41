using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions
{
    /// <summary>
    /// How urgently the runs of a workflow association are scheduled (Urgent, Normal, Low). The
    /// association holds the settings and its execution plan carries them to the scheduler.
    /// </summary>
    public class TriggerPrioritizationSettings : SerializorBase
    {
        private SchedulePriority _priority = SchedulePriority.Normal;

        [SerializorProperty("pr")]
        public SchedulePriority Priority
        {
            get { return _priority; }
            set
            {
                if (_priority == value)
                {
                    return;
                }
                _priority = value;
                RaisePropertyChanged("Priority");
                PropogateEditStatus();
            }
        }

        /// <summary>
        /// The workflow association the settings belong to; set by the association.
        /// </summary>
        [ParentSerializorObject]
        public ISerializor ParentWorkflow { get; set; }
    }
}
