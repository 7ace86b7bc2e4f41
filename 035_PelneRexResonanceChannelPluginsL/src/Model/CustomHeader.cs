/*
 * Persisted, change-notifying settings for one custom header: a UseAttribute flag, a header name,
 * a fixed value and an IAttribute. Each setter stores the new value and calls RaisePropertyChanged
 * with the property's name only when the value differs.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model
{
    [Serializable]
    public class CustomHeader : PersistanceObjectBase
    {
        private bool _useAttribute;
        private string _customHeaderName;
        private string _customHeaderValue;
        private IAttribute _customHeaderField;

        /// <summary>
        /// The short keys uAt, cHN, cHV and cHf are the names these values persist under, so
        /// changing one stops earlier written data from mapping back to its property.
        /// </summary>
        [SerializorProperty("uAt")]
        public bool UseAttribute
        {
            get
            {
                return _useAttribute;
            }
            set
            {
                if (_useAttribute == value) return;
                _useAttribute = value;
                this.RaisePropertyChanged("UseAttribute");
            }
        }

        [SerializorProperty("cHN")]
        public string CustomHeaderName
        {
            get
            {
                return _customHeaderName;
            }
            set
            {
                if (_customHeaderName == value) return;
                _customHeaderName = value;
                this.RaisePropertyChanged("CustomHeaderName");
            }
        }

        [SerializorProperty("cHV")]
        public string CustomHeaderValue
        {
            get
            {
                return _customHeaderValue;
            }
            set
            {
                if (_customHeaderValue == value) return;
                _customHeaderValue = value;
                this.RaisePropertyChanged("CustomHeaderValue");
            }
        }

        [SerializorProperty("cHf", IsDynamic = true)]
        public IAttribute CustomHeaderField
        {
            get
            {
                return _customHeaderField;
            }
            set
            {
                // IAttribute is compared by reference here, so assigning a distinct but equal
                // instance still raises CustomHeaderField.
                if (_customHeaderField == value) return;
                _customHeaderField = value;
                this.RaisePropertyChanged("CustomHeaderField");
            }
        }
    }
}
