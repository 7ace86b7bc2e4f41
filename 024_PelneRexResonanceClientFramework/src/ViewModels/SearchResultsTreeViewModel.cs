using System;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// Tree node for the results of the last search; the file list shows them when it is chosen.
    /// </summary>
    public class SearchResultsTreeViewModel : TreeViewItemViewModel
    {
        public SearchResultsTreeViewModel(string name, FolderViewModel parentFolder)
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
                return new Guid("10000000-0000-0000-0000-000000000004");
            }
        }

        public override string TypeName
        {
            get { return "Search Results"; }
        }

        public override string InnerTypeName
        {
            // Internal type key, kept apart from the display TypeName; it sorts the special nodes.
            get { return "Y_SearchResults"; }
        }

        public bool IsWriteAllowed
        {
            get { return false; }
        }
    }
}
