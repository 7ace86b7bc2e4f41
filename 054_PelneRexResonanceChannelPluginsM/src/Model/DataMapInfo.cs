/*
 * Holds a serializable data map record of a customer id, an entity id and a separator string. Its
 * setters raise a change notification only when the stored value actually differs. This class adds
 * no deserialization hook or name fallback.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model
{
    public class DataMapInfo : SerializorBase
    {
        private long _customerId;
        private long _entityId;
        private string _separatorChar;

        [SerializorProperty("dpCId")]
        public long CustomerId
        {
            get
            {
                return _customerId;
            }
            set
            {
                if (_customerId == value)
                    return;

                _customerId = value;
                RaisePropertyChanged(nameof(CustomerId));
            }
        }

        [SerializorProperty("dpEId")]
        public long EntityId
        {
            get
            {
                return _entityId;
            }
            set
            {
                if (_entityId == value)
                    return;

                _entityId = value;
                RaisePropertyChanged(nameof(EntityId));
            }
        }

        /// <summary>
        /// SeparatorChar is typed as a string, not a char, so it may hold null, "" or several
        /// characters. The setter compares it by ordinal string content.
        /// </summary>
        [SerializorProperty("dpSC")]
        public string SeparatorChar
        {
            get
            {
                return _separatorChar;
            }
            set
            {
                if (_separatorChar == value)
                    return;

                _separatorChar = value;
                RaisePropertyChanged(nameof(SeparatorChar));
            }
        }
    }
}
