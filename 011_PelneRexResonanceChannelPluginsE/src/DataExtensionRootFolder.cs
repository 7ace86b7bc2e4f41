/*
 * Wraps one data extension folder as a serializable item, naming itself after that folder and
 * registering itself as the folder's parent site. Swapping the folder through RootFolder moves the
 * parent link from the old folder to the new one and raises a change notification.
 */
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    public class DataExtensionRootFolder : SerializationCollectionItem
    {
        DataExtensionDataFolder _rootFolder;

        /// <summary>
        /// Reads rootfolder.Name before the property setter runs, so a null argument throws
        /// NullReferenceException here.
        /// </summary>
        public DataExtensionRootFolder(DataExtensionDataFolder rootfolder) : base()
        {
            Name = rootfolder.Name;
            RootFolder = rootfolder;
        }

        public override Type GetParentCollectionType()
        {
            return null;
        }

        [SerializorProperty("deRf", PropogateSaveStatus = true)]
        public DataExtensionDataFolder RootFolder
        {
            get
            {
                return _rootFolder;
            }
            set
            {
                // Assigning the folder already held returns early, so no re-parenting happens and
                // no change event is raised.
                if (_rootFolder == value)
                {
                    return;
                }

                // The outgoing folder is detached first, so it is not left pointing at this item
                // after being replaced.
                if (_rootFolder != null)
                {
                    _rootFolder.SetParentSite(null, null);
                }
                _rootFolder = value;
                if (_rootFolder != null)
                {
                    _rootFolder.SetParentSite(this, null);
                }

                this.RaisePropertyChanged(nameof(RootFolder));
            }
        }

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }
    }
}
