using PelneRex.Shared.Storage;
using System;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// This class contains the methods and properties to store and retrive the users favourite items
    /// </summary>
    public class FavouriteItemsViewModel : TreeViewItemViewModel
    {
        #region Fields
        private readonly FolderViewModel _rootFolder;
        #endregion
        #region Constructors
        /// <summary>
        /// Initializes an instance of the FavouriteItemsViewModel
        /// </summary>
        /// <param name="name">The name of the folder view model</param>
        /// <param name="parentFolder">The parent folder of the current folder</param>
        public FavouriteItemsViewModel(string name, FolderViewModel parentFolder)
            : base(parentFolder, false)
        {
            Name = name;
            _rootFolder = parentFolder;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Fixed ID that marks the favourites node; it is the same for every instance.
        /// </summary>
        public static Guid ID
        {
            get
            {
                return new Guid("10000000-0000-0000-0000-000000000002");
            }
        }

        /// <summary>
        /// Gets the type name of the favourite item
        /// </summary>
        public override string TypeName
        {
            get { return "Favourite Items"; }
        }

        public override string InnerTypeName
        {
            // Internal type key, kept apart from the display TypeName.
            get { return "Y_FavouriteItems"; }
        }
        #endregion
        #region Methods
        protected override string GetDisplayText()
        {
            return Name;
        }

        /// <summary>
        /// Indicates whether the given item can be written to
        /// </summary>
        public bool IsWriteAllowed
        {
            get { return true; }
        }

        /// <summary>
        /// Adds a new folder to the favourite items list
        /// </summary>
        /// <param name="folder">The folder to be added</param>
        public void AddFavouriteFolder(FolderStorageItem folder)
        {
            // New folder view models get the root folder as parent, not this node.
            Children.Add(new FolderViewModel(folder, _rootFolder));
        }

        /// <summary>
        /// Removes all items from the favourite items list
        /// </summary>
        public void ClearFavouriteFolders()
        {
            Children.Clear();
        }
        #endregion

    }
}
