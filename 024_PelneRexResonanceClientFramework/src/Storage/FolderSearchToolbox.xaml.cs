using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework.Storage
{
    /// <summary>
    /// A folder tree above a search tool box, as the designer pages and the administration page show
    /// it: Initialise gives both the session, the root folders and the file types to search for;
    /// choosing a folder (or the recent items) in the tree makes it the search's folder and runs the
    /// search again.
    /// </summary>
    public partial class FolderSearchToolbox : UserControl
    {
        public static readonly DependencyProperty AreAllFileTypesVisibleProperty = DependencyProperty.Register(
            nameof(AreAllFileTypesVisible), typeof(bool), typeof(FolderSearchToolbox),
            new PropertyMetadata(false, (d, e) => ((FolderSearchToolbox)d).searchBox.AreAllFileTypesVisible = (bool)e.NewValue));

        private ObservableCollection<FolderStorageItem> _rootFolders;

        public FolderSearchToolbox()
        {
            InitializeComponent();
            folderTree.PropertyChanged += FolderTree_PropertyChanged;
        }

        public bool AreAllFileTypesVisible
        {
            get => (bool)GetValue(AreAllFileTypesVisibleProperty);
            set => SetValue(AreAllFileTypesVisibleProperty, value);
        }

        public ClientSession CurrentSession
        {
            get => searchBox.CurrentSession;
            set
            {
                searchBox.CurrentSession = value;
                folderTree.CurrentSession = value;
            }
        }

        /// <summary>
        /// The page the tool box sits on (its XAML file name), for the page's saved settings.
        /// </summary>
        public string XamlFilename { get; private set; }

        public void Initialise(ClientSession session, string xamlFilename, ObservableCollection<FolderStorageItem> rootFolders, List<string> fileTypeNames)
        {
            CurrentSession = session;
            XamlFilename = xamlFilename;
            _rootFolders = rootFolders;
            searchBox.SetFileTypeFilters((fileTypeNames ?? new List<string>())
                .Select(typeName => ClientPlugins.GetFileTypeUIInfo(typeName))
                .Where(info => info != null)
                .ToList());
            ResetFolderTree();
        }

        /// <summary>
        /// Rebuilds the folder tree from the root folders.
        /// </summary>
        public void ResetFolderTree()
        {
            if (_rootFolders != null)
            {
                folderTree.RootViewModel = new FolderViewModel(_rootFolders, null);
            }
        }

        public void StartSearch()
        {
            searchBox.StartSearch();
        }

        private void FolderTree_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(StorageItemTreeView.ChosenViewModel))
            {
                return;
            }

            var chosen = folderTree.ChosenViewModel;
            searchBox.IsRecentItemsSelected = chosen is RecentItemsViewModel;
            searchBox.FolderContext = (chosen as FolderViewModel)?.FolderStorageItem;
            if (CurrentSession != null)
            {
                searchBox.StartSearch();
            }
        }
    }
}
