using Newtonsoft.Json;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// This class represents the data managed for Offline Event Attribute.
    /// </summary>
    [Serializable]
    public class OfflineEventData : PersistanceObjectBase
    {
        /// <summary>
        /// One mapped field of an offline-event upload. The header comes from FieldHeader.
        /// </summary>
        private string _fieldName;
        /// <summary>
        /// Offline Event Attribute name
        /// </summary>
        [SerializorProperty("fNm")]
        public string FieldName
        {
            get { return _fieldName; }
            set
            {
                if (_fieldName == value)
                    return;
                _fieldName = value;
                RaisePropertyChanged("FieldName");
            }
        }

        private IAttribute _fieldAttribute;
        /// <summary>
        /// Offline Event Attribute value
        /// </summary>
        [SerializorProperty("fAttr")]
        public IAttribute FieldAttribute
        {
            get { return _fieldAttribute; }
            set
            {
                if (_fieldAttribute == value)
                    return;
                _fieldAttribute = value;
                RaisePropertyChanged("FieldAttribute");
            }
        }

        private string _fieldHeader;
        /// <summary>
        /// The Offline Event Attribute's header.
        /// </summary>
        [SerializorProperty("fHdr")]
        public string FieldHeader
        {
            get
            {
                // For custom data, the header is always derived from the name and any stored
                // header is ignored. For example, "Store Region" gives "store_region". A null
                // FieldName throws here.
                if (IsCustomData)
                    return FieldName.Replace(' ', '_').ToLower();
                return _fieldHeader;
            }
            set
            {
                if (_fieldHeader == value)
                    return;
                _fieldHeader = value;
                RaisePropertyChanged("FieldHeader");
            }
        }

        private bool _isCustomData;
        /// <summary>
        /// This states whether this is custom data.
        /// </summary>
        [SerializorProperty("iCd")]
        public bool IsCustomData
        {
            get { return _isCustomData; }
            set
            {
                if (_isCustomData == value)
                    return;
                _isCustomData = value;
                RaisePropertyChanged("IsCustomData");
            }
        }

        private bool _isEventData;
        /// <summary>
        /// This states whether this is Event data or not customer data.
        /// </summary>
        [SerializorProperty("iEd")]
        public bool IsEventData
        {
            get { return _isEventData; }
            set
            {
                if (_isEventData == value)
                    return;
                _isEventData = value;
                RaisePropertyChanged("IsEventData");
            }
        }
    }
}
