/*
 * Pairs a source attribute with an optional data field id and a data field name in one
 * serializable mapping. Setters skip unchanged values and raise a change notification. Setting
 * SourceAttribute also calls ValidationStateChanged.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model
{
    public class DedupeMappingInfo : SerializorBase
    {
        private IAttribute _sourceAttribute;
        private long? _dataFieldId;
        private string _dataFieldName;

        [SerializorProperty("dAs")]
        public IAttribute SourceAttribute
        {
            get
            {
                return _sourceAttribute;
            }
            set
            {
                // This is reference equality on an interface type, so a distinct instance
                // describing the same attribute is still treated as a change.
                if (_sourceAttribute == value)
                    return;

                _sourceAttribute = value;
                RaisePropertyChanged(nameof(SourceAttribute));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("ddF")]
        public long? DataFieldId
        {
            get
            {
                return _dataFieldId;
            }
            set
            {
                // Two nulls compare equal, so clearing an already empty DataFieldId raises
                // nothing.
                if (_dataFieldId == value)
                    return;

                _dataFieldId = value;
                RaisePropertyChanged(nameof(DataFieldId));
            }
        }

        [SerializorProperty("ddN")]
        public string DataFieldName
        {
            get
            {
                return _dataFieldName;
            }
            set
            {
                if (_dataFieldName == value)
                    return;

                _dataFieldName = value;
                RaisePropertyChanged(nameof(DataFieldName));
            }
        }
    }
}
