using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model
{
    /// <summary>
    /// Holds one serializable object item with an object id, a reference id, a parent object id, a
    /// display name, an eligibility status id and a name. A setter that receives the value already
    /// stored returns without touching the field or raising RaisePropertyChanged. In
    /// AfterObjectDeserialization the base hook runs first, and then a blank name is taken from
    /// DisplayName.
    /// </summary>
    public class ObjectItemInfo : SerializorBase
    {
        private long _objectId;
        private long _referenceId;
        private long _parentObjectId;
        private string _displayName;
        private string _eligibilityStatusId;
        private string _name;

        [SerializorProperty("oIOid")]
        public long ObjectId
        {
            get
            {
                return _objectId;
            }
            set
            {
                // Re-assigning an identical id, such as 100 over 100, stops here with no event.
                if (_objectId == value)
                    return;

                _objectId = value;
                RaisePropertyChanged(nameof(ObjectId));
            }
        }

        [SerializorProperty("oIRid")]
        public long ReferenceId
        {
            get
            {
                return _referenceId;
            }
            set
            {
                if (_referenceId == value)
                    return;

                _referenceId = value;
                RaisePropertyChanged(nameof(ReferenceId));
            }
        }

        [SerializorProperty("oIPid")]
        public long ParentObjectId
        {
            get
            {
                return _parentObjectId;
            }
            set
            {
                if (_parentObjectId == value)
                    return;

                _parentObjectId = value;
                RaisePropertyChanged(nameof(ParentObjectId));
            }
        }

        [SerializorProperty("oIDn")]
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                // Ordinal comparison means a change of letter case alone, such as "Item" to
                // "item", still raises a notification.
                if (_displayName == value)
                    return;

                _displayName = value;
                RaisePropertyChanged(nameof(DisplayName));
            }
        }

        [SerializorProperty("oIEsid")]
        public string EligibilityStatusId
        {
            get
            {
                return _eligibilityStatusId;
            }
            set
            {
                if (_eligibilityStatusId == value)
                    return;

                _eligibilityStatusId = value;
                RaisePropertyChanged(nameof(EligibilityStatusId));
            }
        }

        [SerializorProperty("oINm")]
        public override string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name == value)
                    return;

                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        protected override void AfterObjectDeserialization()
        {
            base.AfterObjectDeserialization();

            // The check runs on the backing field. For example, _name "   " with DisplayName
            // "Newsletter" becomes "Newsletter", and a null DisplayName leaves it null.
            if (string.IsNullOrWhiteSpace(_name))
            {
                // Writing _name directly bypasses the setter, so the fallback raises no Name
                // notification.
                _name = DisplayName;
            }
        }
    }
}
