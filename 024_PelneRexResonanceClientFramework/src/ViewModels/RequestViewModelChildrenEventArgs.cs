using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// Carries a tree node's request for its children; the listener fills Children, FileTypeFilters and IncludeFiles.
    /// </summary>
    public class RequestViewModelChildrenEventArgs : EventArgs
    {
        public RequestViewModelChildrenEventArgs(TreeViewItemViewModel source)
        {
            Source = source;
        }

        public TreeViewItemViewModel Source { get; }

        public ObservableCollection<IStorageItem> Children { get; set; }

        public List<string> FileTypeFilters { get; set; }

        public bool IncludeFiles { get; set; }
    }
}
