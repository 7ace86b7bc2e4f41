/*
 * Serves as a base user control for file approver configuration panels, which take the file they
 * configure from their WPF DataContext. Each DataContext change calls the overridable
 * OnCurrentFileChanged, where a derived panel can read CurrentFile. That property is null when the
 * DataContext is not a FileStorageItem. Refresh and the change hook do nothing here, and
 * DisplayName gives localized placeholder text.
 */
using Globalization = PelneRex.Client.Globalization.Shared;
using System.Windows.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using System.Windows.Media.Effects;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System.ComponentModel;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;

namespace PelneRex.Resonance.ClientFramework.FileApproval
{
    public class FileApproverConfigPanelBase : FileApproverUIPluginBase, IFileApproverConfigPanel
    {
        public FileApproverConfigPanelBase()
        {
            DataContextChanged += FileApproverConfigPanelBase_DataContextChanged;
        }

        public override string DisplayName { 
            get { return Globalization.UndefinedFileApproverConfigPanel; } 
        }

        private void FileApproverConfigPanelBase_DataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            OnCurrentFileChanged();
        }

        protected virtual void OnCurrentFileChanged()
        {
            
        }

        public virtual void Refresh()
        {
        }

        protected FileStorageItem CurrentFile
        {
            get
            {
                var result = DataContext as FileStorageItem;
                if (result != null)
                    return result;
                return null;
            }
        }
    }
}
