/*
 * Holds the outcome of SQL expression validation: a validity flag, an error message and an example
 * value, each stored under a short serializor key. Each value announces changes through
 * RaisePropertyChanged. The validation job fills all three before returning. Paging is not
 * supported, so every page request hands back this same instance.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class ValidateSQLExpressionAttributeResults : SerializorBase, IClientJobResults
    {
        private bool _isExpressionValid;
        private string _errorMessage;
        private string _exampleValue;

        [SerializorProperty("isV")]
        public bool IsExpressionValid
        {
            get
            {
                return _isExpressionValid;
            }
            set
            {
                // Equal assignments return early, so no notification fires when the job sets a
                // value the field already holds. For example, assigning false after a failed
                // validation leaves the default false untouched and raises nothing.
                if (_isExpressionValid == value)
                {
                    return;
                }
                _isExpressionValid = value;
                this.RaisePropertyChanged("IsExpressionValid");
            }
        }

        [SerializorProperty("eMsg")]
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                if (_errorMessage == value)
                {
                    return;
                }
                _errorMessage = value;
                this.RaisePropertyChanged("ErrorMessage");
            }
        }

        [SerializorProperty("exV")]
        public string ExampleValue
        {
            get
            {
                return _exampleValue;
            }
            set
            {
                if (_exampleValue == value)
                {
                    return;
                }
                _exampleValue = value;
                this.RaisePropertyChanged("ExampleValue");
            }
        }

        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }

        public bool IsPagingSupported => false;
    }
}
