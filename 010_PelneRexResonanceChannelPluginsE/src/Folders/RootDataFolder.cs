/*
 * Wraps a top-level DataFolder as an item in a serialization collection, taking the folder's name
 * as its own. Replacing RootFolder detaches the old tree by clearing its root links, then attaches
 * the new tree so that each node's ParentSite points to this item.
 */
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Folders
{
    public class RootDataFolder : SerializationCollectionItem
    {
        private DataFolder _rootFolder;

        public RootDataFolder(DataFolder rootFolder)
        {
            Name = rootFolder.Name;
            RootFolder = rootFolder;
        }

        public override Type? GetParentCollectionType()
        {
            return null;
        }

        [SerializorProperty("eDf", PropogateSaveStatus = true)]
        public DataFolder RootFolder
        {
            get
            {
                return _rootFolder;
            }
            set
            {
                if (_rootFolder != value)
                {
                    // The old tree is detached before the field changes, so none of its nodes
                    // still refer to this item.
                    _rootFolder?.SetParentSite(null);
                    _rootFolder = value;
                    _rootFolder?.SetParentSite(this);
                    RaisePropertyChanged(nameof(RootFolder));
                }
            }
        }

        public override bool HasDependentObject(ISerializationCollectionItem? depObj)
        {
            return false;
        }
    }
}
