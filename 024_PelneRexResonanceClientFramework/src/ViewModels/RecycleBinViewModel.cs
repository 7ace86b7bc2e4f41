using System;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// Tree node for the recycle bin; the file list shows the deleted items when it is chosen.
    /// </summary>
    public class RecycleBinViewModel : TreeViewItemViewModel
    {
        public RecycleBinViewModel(string name, FolderViewModel parentFolder)
            : base(parentFolder, false)
        {
            Name = name;
        }

        /// <summary>
        /// Fixed ID that marks this node; it is the same for every instance.
        /// </summary>
        public static Guid ID
        {
            get
            {
                return new Guid("10000000-0000-0000-0000-000000000003");
            }
        }

        public override string TypeName
        {
            get { return "Recycle Bin"; }
        }

        public override string InnerTypeName
        {
            // Internal type key, kept apart from the display TypeName; it sorts the special nodes.
            get { return "Y_RecycleBin"; }
        }

        public bool IsWriteAllowed
        {
            get { return false; }
        }
    }
}
