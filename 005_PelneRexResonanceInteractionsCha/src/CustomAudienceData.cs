/*
 * Describes one field used for custom audience data: its name, the attribute it is bound to, and a
 * header text, each stored under a short SerializorProperty key. Setters store the new value and
 * notify only when it differs from the old one.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    [Serializable]
    public class CustomAudienceData : PersistanceObjectBase
    {
        private string _fieldName;
        [SerializorProperty("fNm")]
        public string FieldName
        {
            get
            {
                return _fieldName;
            }
            set
            {
                if (_fieldName == value)
                {
                    return;
                }
                _fieldName = value;
                RaisePropertyChanged("FieldName");
            }
        }

        private IAttribute _fieldAttribute;
        [SerializorProperty("fAttr")]
        public IAttribute FieldAttribute
        {
            get
            {
                return _fieldAttribute;
            }
            set
            {
                // IAttribute is an interface, so == here is reference equality: a different
                // instance with the same content still counts as a change and raises the
                // notification.
                if (_fieldAttribute == value)                
                {
                    return;
                }
                _fieldAttribute = value;
                RaisePropertyChanged("FieldAttribute");
            }
        }

        private string _fieldHeader;
        [SerializorProperty("fHdr")]
        public string FieldHeader
        {
            get
            {
                return _fieldHeader;
            }
            set
            {
                if (_fieldHeader == value)
                {
                    return;
                }
                _fieldHeader = value;
                RaisePropertyChanged("FieldHeader");
            }
        }      
    }
}
