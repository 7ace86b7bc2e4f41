/*
 * Configuration item holding one ISerializor value whose attribute is marked
 * IsUpdatableFromSession, the flag that sets it apart from the otherwise identical file and plain
 * serializor item types; the setter notifies only when a different reference is assigned.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Personalization
{
    public class PagePartConfigItemSessionObject: SerializorBase, IPagePartConfigurationSerializorItem
    {
        #region Member Variables
        private ISerializor _value;
        #endregion Member Variables
        #region Value
        /// <summary>
        /// The value for the configuration.
        /// </summary>
        [SerializorProperty("v", IsUpdatableFromSession = true)]
        public ISerializor Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (_value == value)
                {
                    return;
                }
                _value = value;
                RaisePropertyChanged("Value");
            }
        }
        #endregion Value
    }
}
