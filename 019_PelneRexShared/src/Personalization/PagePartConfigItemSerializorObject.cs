/*
 * Configuration item holding one ISerializor value with a plain attribute, unlike the file and
 * session item types, which flag theirs IsDynamic or IsUpdatableFromSession; it can be the T given
 * to PagePartConfiguration.SetSerializorValue<T>, and its setter notifies only on a new reference.
 */
using Microsoft.Extensions.Configuration;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Personalization
{
    public class PagePartConfigItemSerializorObject : SerializorBase, IPagePartConfigurationSerializorItem
    {
        #region Member Variables
        private ISerializor _value;
        #endregion Member Variables
        #region Value
        /// <summary>
        /// The value for the configuration.
        /// </summary>
        [SerializorProperty("v")]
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
