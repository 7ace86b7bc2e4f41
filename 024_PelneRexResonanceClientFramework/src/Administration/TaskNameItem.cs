using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientFramework.Administration
{
    /// <summary>
    /// One task of the "Task Names" setting: the task control item's ID with the name and description the
    /// tenant gives it (edited in the system configuration page's task names grid); ID and Name are
    /// SerializorBase's.
    /// </summary>
    public class TaskNameItem : SerializorBase
    {
        private string _description;

        [SerializorProperty("ds")]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (_description == value)
                {
                    return;
                }
                _description = value;
                RaisePropertyChanged("Description");
            }
        }
    }
}
