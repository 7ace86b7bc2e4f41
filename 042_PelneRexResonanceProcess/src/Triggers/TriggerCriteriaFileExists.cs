/*
 * Treats the presence of a given file as the condition for a trigger, checked afresh each time
 * with no state to reset.
 */
namespace PelneRex.Resonance.Process.Triggers
{
    using PelneRex.Shared.Serialization;
    using System.IO;

    public class TriggerCriteriaFileExists : TriggerCriteriaBase
    {
        private string _fileName;

        [SerializorProperty("fN")]
        public string FileName
        {
            get
            {
                return _fileName;
            }

            set
            {
                if (_fileName == value)
                {
                    return;
                }

                _fileName = value;
                RaisePropertyChanged("FileName");
            }
        }

        public TriggerCriteriaFileExists(string fileName)
        {
            FileName = fileName;
        }

        public override void Reset()
        {
            
        }

        public override bool HasCriteriaBeenMet()
        {
            // File.Exists returns false rather than throwing for a null or empty path, or when the
            // caller cannot read the location.
            if (File.Exists(FileName))
            {
                return true;
            }
            return false;
        }
    }
}
