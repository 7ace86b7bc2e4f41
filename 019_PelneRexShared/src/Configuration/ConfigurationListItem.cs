/*
 * Wraps one string of a configuration list. It is serialized under the short name "sV" and raises
 * a change notice only when the value actually changes.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Configuration
{
    /// <summary>
    /// One entry of a ConfigurationList: a single string value.
    /// </summary>
    public class ConfigurationListItem : SerializorBase
    {
        private string _stringValue;

        [SerializorProperty("sV")]
        public string StringValue
        {
            get
            {
                return _stringValue;
            }
            set
            {
                // An equal string, or null set to null, returns without raising a notice.
                if (_stringValue == value)
                {
                    return;
                }
                _stringValue = value;
                RaisePropertyChanged("StringValue");
            }
        }
    }
}
