/*
 * Holds a serializable batch import folder record: a folder id, a parent object id, a display name
 * and a name. Each setter skips unchanged values before raising a change notification. In
 * AfterObjectDeserialization a blank name falls back to DisplayName.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model
{
    public class BatchImportFolderInfo : SerializorBase
    {
        private long _folderId;
        private long _parentObjectId;
        private string _displayName;
        private string _name;

        [SerializorProperty("bIFid")]
        public long FolderId
        {
            get
            {
                return _folderId;
            }
            set
            {
                // Assigning the current id again returns here, so listeners see no event.
                if (_folderId == value)
                    return;

                _folderId = value;
                RaisePropertyChanged(nameof(FolderId));
            }
        }

        [SerializorProperty("bIPid")]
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

        [SerializorProperty("bIDn")]
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                if (_displayName == value)
                    return;

                _displayName = value;
                RaisePropertyChanged(nameof(DisplayName));
            }
        }

        [SerializorProperty("bINm")]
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

            // The test reads the backing field, so a name of "" or " " is replaced. For example, "
            // " with DisplayName "Imports" becomes "Imports".
            if (string.IsNullOrWhiteSpace(_name))
            {
                // Writing _name directly bypasses the setter, so no change notification is raised
                // for Name here.
                _name = DisplayName;
            }
        }
    }
}
