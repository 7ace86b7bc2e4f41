using PelneRex.Shared.Serialization;
using System.Collections.Generic;

namespace PelneRex.Resonance.ClientFramework.Administration
{
    /// <summary>
    /// The value of the "Task Names" system setting: the tenant's names for the task control items.
    /// </summary>
    public class TaskNameConfiguration : SerializorBase
    {
        private List<TaskNameItem> _taskNames;

        public TaskNameConfiguration()
        {
            _taskNames = new List<TaskNameItem>();
        }

        [SerializorProperty("tns")]
        public List<TaskNameItem> TaskNames
        {
            get
            {
                return _taskNames;
            }
            set
            {
                if (_taskNames == value)
                {
                    return;
                }
                _taskNames = value;
                RaisePropertyChanged("TaskNames");
            }
        }
    }
}
