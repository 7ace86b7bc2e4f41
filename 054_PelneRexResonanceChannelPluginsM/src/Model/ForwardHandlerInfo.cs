/*
 * Holds one serializable forward handler record made of an object id, a reference id, a parent
 * object id, a display name, an eligibility status id and a name. Each setter leaves the field
 * untouched and stays silent when handed the value it already holds. In AfterObjectDeserialization
 * the base hook runs first, and then an empty or whitespace Name is replaced by DisplayName.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model
{
    public class ForwardHandlerInfo : SerializorBase
    {
        private long _objectId;
        private long _referenceId;
        private long _parentObjectId;
        private string _displayName;
        private string _eligibilityStatusId;
        private string _name;

        [SerializorProperty("fHOid")]
        public long ObjectId
        {
            get
            {
                return _objectId;
            }
            set
            {
                // Because the comparison is on long values, re-assigning 7 over 7 returns here and
                // raises no notification.
                if (_objectId == value)
                    return;

                _objectId = value;
                RaisePropertyChanged(nameof(ObjectId));
            }
        }

        [SerializorProperty("fHRid")]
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

        [SerializorProperty("fHPid")]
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

        [SerializorProperty("fHDn")]
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                // String equality is ordinal and case-sensitive, so "Forward" replacing "forward"
                // raises a notification.
                if (_displayName == value)
                    return;

                _displayName = value;
                RaisePropertyChanged(nameof(DisplayName));
            }
        }

        [SerializorProperty("fHEsid")]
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

        [SerializorProperty("fHNm")]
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

            // Null, "" and whitespace-only names all trigger the fallback. For example, Name null
            // with DisplayName "Forward to team" becomes "Forward to team".
            if (string.IsNullOrWhiteSpace(Name))
            {
                // Assigning through the setter, not the field, raises a Name notification whenever
                // the fallback changes the value.
                Name = DisplayName;
            }
        }
    }
}
