/*
 * Holds one serializable string value under the "val" key and raises a change notification only
 * when a set actually changes it; WebService uses these as header and auth-field entries.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public class ServiceHeaders : SerializorBase
    {
        #region Fields
        private string _Value;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the Value.
        /// </summary>
        [SerializorProperty("val")]
        public string Value
        {
            get { return _Value; }
            set
            {
                if (_Value != value)
                {
                    _Value = value;
                    RaisePropertyChanged("Value");
                }
            }
        }
        #endregion
    }
}
