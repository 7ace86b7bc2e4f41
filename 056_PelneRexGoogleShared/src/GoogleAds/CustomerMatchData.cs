/*
 * Holds one serializable mapping of a field name, its IAttribute and a header text, each persisted
 * under a short serializer key. Every setter raises PropertyChanged with the property's name only
 * when the value actually changes.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Google.Shared.GoogleAds
{
    [Serializable()]
    public class CustomerMatchData : PersistanceObjectBase
    {
        private string _fieldName;
        private IAttribute _fieldAttribute;
        private string _fieldHeader;

        [SerializorProperty("fNm")]
        public string FieldName
        {
            get
            {
                return this._fieldName;
            }
            set
            {
                if (this._fieldName != value)
                {
                    this._fieldName = value;
                    this.RaisePropertyChanged("FieldName");
                }
            }
        }

        [SerializorProperty("fAttr")]
        public IAttribute FieldAttribute
        {
            get
            {
                return this._fieldAttribute;
            }
            set
            {
                // Compares attribute references, so a different instance describing the same
                // attribute still counts as a change and raises the notification.
                if (this._fieldAttribute != value)
                {
                    this._fieldAttribute = value;
                    this.RaisePropertyChanged("FieldAttribute");
                }
            }
        }

        [SerializorProperty("fHdr")]
        public string FieldHeader
        {
            get
            {
                return this._fieldHeader;
            }
            set
            {
                if (this._fieldHeader != value)
                {
                    this._fieldHeader = value;
                    this.RaisePropertyChanged("FieldHeader");
                }
            }
        }
    }
}
