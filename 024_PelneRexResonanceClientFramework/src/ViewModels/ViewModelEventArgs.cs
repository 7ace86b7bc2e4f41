using System;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// Names the tree node that changed and, when a child was created, that child.
    /// </summary>
    public class ViewModelEventArgs : EventArgs
    {
        public ViewModelEventArgs(TreeViewItemViewModel sourceViewModel, TreeViewItemViewModel createdViewModel)
        {
            SourceViewModel = sourceViewModel;
            CreatedViewModel = createdViewModel;
        }

        public TreeViewItemViewModel SourceViewModel { get; }

        public TreeViewItemViewModel CreatedViewModel { get; }
    }
}
