/*
 * Holds one ISerializor value for a page part configuration item, marked IsDynamic on its
 * attribute; PagePartConfiguration.GetSerializorValueOrNull also sets IsDynamic on the value when
 * the item is of this type, and the setter notifies only on a new reference.
 */
using Microsoft.Extensions.Configuration;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Personalization
{
    public class PagePartConfigItemFileObject : SerializorBase, IPagePartConfigurationSerializorItem
    {
        #region Member Variables
        private ISerializor _value;
        #endregion Member Variables
        #region Value
        /// <summary>
        /// The value for the configuration.
        /// </summary>
        [SerializorProperty("v", IsDynamic = true)]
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
