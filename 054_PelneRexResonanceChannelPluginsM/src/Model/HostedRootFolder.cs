/*
 * Wraps one folder tree as an item of HostedRootFolders. It takes its Name from the root folder
 * and keeps the tree's ParentSite links pointing at itself.
 */
using PelneRex.Shared.Serialization;


namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model
{
    public class HostedRootFolder : SerializationCollectionItem
    {
        private HostedFolderItemInfo _rootFolder;

        public override Type GetParentCollectionType() => typeof(HostedRootFolders);

        public HostedRootFolder(HostedFolderItemInfo rootfolder)
        {
            Name = rootfolder.Name;
            RootFolder = rootfolder;
        }

        [SerializorProperty("deRf", PropogateSaveStatus = true)]
        public HostedFolderItemInfo RootFolder
        {
            get
            {
                return _rootFolder;
            }
            set
            {
                if (_rootFolder == value)
                    return;

                // The previous tree is detached before the new one is attached, so old nodes no
                // longer point at this site.
                _rootFolder?.SetParentSite(null);
                _rootFolder = value;
                _rootFolder?.SetParentSite(this);
                RaisePropertyChanged(nameof(RootFolder));
            }
        }

        /// <summary>
        /// Returns false for any depObj.
        /// </summary>
        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }
    }
}
