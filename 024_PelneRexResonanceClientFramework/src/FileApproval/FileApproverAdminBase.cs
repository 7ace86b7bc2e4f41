/*
 * Serves as a base user control for file approver admin designers, which take the file approver
 * they edit from their WPF DataContext. The constructor hooks DataContextChanged, so each new
 * DataContext calls the overridable OnCurrentFileApproverChanged, where a derived designer can
 * read CurrentFileApprover. That property is null whenever the DataContext is not an
 * IFileApprover. DisplayName gives localized placeholder text.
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

namespace PelneRex.Resonance.ClientFramework.FileApproval
{
    public class FileApproverAdminBase : FileApproverUIPluginBase, IFileApproverAdminDesigner
    {
        public FileApproverAdminBase()
        {
            DataContextChanged += FileApproverAdminBase_DataContextChanged;
        }

        public override string DisplayName { 
            get { 
                return Globalization.UndefinedFileApprover;
            } 
        }

        private void FileApproverAdminBase_DataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            OnCurrentFileApproverChanged();
        }

        protected virtual void OnCurrentFileApproverChanged()
        {

        }

        /// <summary>
        /// A plain flag: nothing in this class reads or sets it.
        /// </summary>
        public bool IsClosing { get; set; }

        protected IFileApprover CurrentFileApprover
        {
            get
            {
                var result = DataContext as IFileApprover;
                if (result != null)
                    return result;
                return null;
            }
        }
    }
}
