using System;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// Tree node that stands for every folder the user can reach (a search across all folders).
    /// </summary>
    public class AllFoldersViewModel : TreeViewItemViewModel
    {
        public AllFoldersViewModel(string name, FolderViewModel parentFolder)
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
                return new Guid("10000000-0000-0000-0000-000000000005");
            }
        }

        public override string TypeName
        {
            get { return "All Folders"; }
        }

        public override string InnerTypeName
        {
            // Internal type key, kept apart from the display TypeName; it sorts the special nodes.
            get { return "Y_AllFolders"; }
        }

        public bool IsWriteAllowed
        {
            get { return false; }
        }
    }
}
