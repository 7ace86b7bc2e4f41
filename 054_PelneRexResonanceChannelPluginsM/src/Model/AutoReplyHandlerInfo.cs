/*
 * Holds one serializable auto-reply handler record made of three long identifiers, a display name,
 * an eligibility status id and a name, each tagged with a SerializorProperty key. Every setter
 * compares the incoming value with its backing field and returns early on a match, so
 * RaisePropertyChanged fires only for real changes. In AfterObjectDeserialization the base hook
 * runs first, and then a blank Name is filled from DisplayName.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model
{
    public class AutoReplyHandlerInfo : SerializorBase
    {
        private long _objectId;
        private long _referenceId;
        private long _parentObjectId;
        private string _displayName;
        private string _eligibilityStatusId;
        private string _name;

        [SerializorProperty("aRHOid")]
        public long ObjectId
        {
            get
            {
                return _objectId;
            }
            set
            {
                // Long equality means assigning the same id again, such as 42 over 42, raises no
                // notification.
                if (_objectId == value)
                    return;

                _objectId = value;
                RaisePropertyChanged(nameof(ObjectId));
            }
        }

        [SerializorProperty("aRHRid")]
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

        [SerializorProperty("aRHPid")]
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

        [SerializorProperty("aRHDn")]
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                // String == compares content ordinally and case-sensitively, so "Reply" over
                // "reply" counts as a change, while null over null does not.
                if (_displayName == value)
                    return;

                _displayName = value;
                RaisePropertyChanged(nameof(DisplayName));
            }
        }

        [SerializorProperty("aRHEsid")]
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

        [SerializorProperty("aRHNm")]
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

            // IsNullOrWhiteSpace treats null, "" and "   " alike. For example, Name "  " with
            // DisplayName "Out of office" ends as "Out of office", and a null DisplayName leaves
            // Name null.
            if (string.IsNullOrWhiteSpace(Name))
            {
                // This goes through the Name setter rather than the field, so the fallback raises
                // a change notification for Name.
                Name = DisplayName;
            }
        }
    }
}
