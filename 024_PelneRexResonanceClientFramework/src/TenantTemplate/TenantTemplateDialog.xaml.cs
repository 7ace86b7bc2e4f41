/*
 * Dialog that lets the user tick which parts of a tenant to export, pick a destination folder and
 * submit the export as a client job. The ticked options live in an ExportGoldenTenant instance,
 * and SelectAll pushes one value into six of its flags at once. Export_Click opens a folder
 * browser and wraps the settings in an ExportGoldenTenantDefinition. It shows validation messages
 * if the definition is invalid, and otherwise submits it through the session's job service,
 * records an audit entry and closes with DialogResult true. Routed command events are passed on to
 * the owner window, and handler errors go to the shared UI exception handler.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.TenantTemplate
{
    using Shared = global::PelneRex.Shared;
    public partial class TenantTemplateDialog : Window, System.ComponentModel.INotifyPropertyChanged
    {
        PelneRex.Resonance.Process.ClientJobs.ExportGoldenTenant _exportGoldenTenant;
        bool _selectAll;
        string _selectedFolder;
        bool _isFolderSelected;

        #region Commands
        /// <summary>
        /// Static, so one command object is shared by every open dialog.
        /// </summary>
        public static RoutedCommand RestoreItem = new RoutedCommand();
        public static RoutedCommand ViewStorageItemHistory = new RoutedCommand();
        public static RoutedCommand RenameItem = new RoutedCommand();
        #endregion Commands

        private readonly ClientSession _currentSession;
        public TenantTemplateDialog(ClientSession currentSession)
        {
            // Loads the XAML before the export settings object exists. The field is then set
            // directly, so no PropertyChanged is raised for it.
            this.InitializeComponent();
            this._currentSession = currentSession;
            this._exportGoldenTenant = new PelneRex.Resonance.Process.ClientJobs.ExportGoldenTenant();
            this._selectAll = false;
        }

        public PelneRex.Resonance.Process.ClientJobs.ExportGoldenTenant ExportGoldenTenant
        {
            get
            {
                return this._exportGoldenTenant;
            }
            set
            {
                if (object.ReferenceEquals(this._exportGoldenTenant, value))
                {
                    return;
                }

                this._exportGoldenTenant = value;
                this.RaisePropertyChanged("ExportGoldenTenant");
            }
        }

        public bool SelectAll
        {
            get
            {
                return this._selectAll;
            }
            set
            {
                if (this._selectAll == value)
                {
                    return;
                }

                this._selectAll = value;
                
                // Writes the same value to all six export flags. Changing a single flag later
                // doesn't update SelectAll, and replacing ExportGoldenTenant doesn't reapply it.
                this.ExportGoldenTenant.ExportAuxiliaryDatabaseConfiguration = this._selectAll;
                this.ExportGoldenTenant.ExportTenantUsers = this._selectAll;
                this.ExportGoldenTenant.ExportUserGroups = this._selectAll;
                this.ExportGoldenTenant.ExportOfferHistoryConfiguration = this._selectAll;
                this.ExportGoldenTenant.ExportFilesAndAttachments = this._selectAll;
                this.ExportGoldenTenant.ExportConfigValues = this._selectAll;
               
                this.RaisePropertyChanged("SelectAll");
            }
        }

        public string SelectedFolder
        {
            get
            {
                return this._selectedFolder;
            }
            set
            {
                if (this._selectedFolder == value)
                {
                    return;
                }

                this._selectedFolder = value;
                // Null or empty text gives false and any other path gives true. This notification
                // is raised before the one for SelectedFolder itself.
                this.IsFolderSelected = !String.IsNullOrEmpty(this._selectedFolder);
                this.RaisePropertyChanged("SelectedFolder");
            }
        }

        public bool IsFolderSelected
        {
            get
            {
                return this._isFolderSelected;
            }
            set
            {
                if (this._isFolderSelected == value)
                {
                    return;
                }

                this._isFolderSelected = value;
                this.RaisePropertyChanged("IsFolderSelected");
            }
        }

        private void Window_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Re-raises the command query on the owner window so the owner's command bindings can
            // answer it. Without an owner nothing is done.
            if (this.Owner != null)
            {
                this.Owner.RaiseEvent(e);
            }
        }

        private void Window_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.Owner != null)
            {
                this.Owner.RaiseEvent(e);
            }
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Closes through Control_Finish with DialogResult true, the same value a submitted
                // export sets.
                Control_Finish();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        
        private void Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
                dialog.UseDescriptionForTitle = true;
                dialog.Description = "Choose the folder to which to save the exported file(s)/folder(s)";
            
                // Disposes the folder browser when the block ends, after its properties were set
                // above.
                using (dialog)
                {
                    var dialogResult = dialog.ShowDialog();

                    // Cancelling the browser or getting an empty path leaves the dialog open and
                    // changes nothing, not even SelectedFolder.
                    if (dialogResult == System.Windows.Forms.DialogResult.OK && !String.IsNullOrEmpty(dialog.SelectedPath))
                    {
                        // Set before validation, so SelectedFolder and IsFolderSelected keep the
                        // path even if the definition then fails validation.
                        SelectedFolder = dialog.SelectedPath;
                        var jobDescription = new PelneRex.Resonance.Process.ClientJobs.ExportGoldenTenantDefinition();
                        jobDescription.Name = "Export Tenant Items";
                        jobDescription.Description = "Export Tenant items to selected folder: [" + SelectedFolder + "]";
                        jobDescription.ExportDefinition = this.ExportGoldenTenant;
                        jobDescription.ExportFolder = SelectedFolder;

                        if (!jobDescription.IsValid)
                        {
                            // Turns the validation issues into text through GetAsLines with 2. If
                            // that yields no text, the generic not-valid message is shown instead,
                            // and the dialog stays open either way.
                            var messages = PelneRex.Resonance.ClientFramework.Helpers.UIHelper.GetAsLines(jobDescription.ValidationIssues, 2);
                            if(messages.Length > 0)
                            {
                                RPDialog.Show(PelneRex.Client.Globalization.Shared.ExportValidation, 
                                    String.Format(PelneRex.Client.Globalization.Shared.ExportCannotBeCreatedDueToFollowingWithFormat, 
                                    messages), MessageBoxButton.OK, false, null, MessageBoxImage.Information);
                            }
                            else
                            {
                                RPDialog.Show(PelneRex.Client.Globalization.Shared.ExportValidation, 
                                    PelneRex.Client.Globalization.Shared.ExportCannotBeCreatedAsItIsNotValid, MessageBoxButton.OK, false, null, MessageBoxImage.Information);
                            }
                        }
                        else
                        {
                            // Submits under the definition's ID and casts the returned job to
                            // TenantExportJobViewModel. Any other returned type throws
                            // InvalidCastException, which the catch below reports, and then no
                            // audit entry is added.
                            var job = (PelneRex.Resonance.ClientFramework.Execution.TenantExportJobViewModel)this._currentSession.ClientJobService.SubmitJob(jobDescription.ID, jobDescription, true, true);
                            job.ExportFolderPath = jobDescription.ExportFolder;
                            this._currentSession.AddAuditItem(new PelneRex.Shared.Audit.AuditItemObjectExecution(jobDescription, "Export", jobDescription.JobType));
                            // Setting DialogResult closes the dialog and hands true back to the
                            // code that showed it.
                            this.DialogResult = true;
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure, from the folder browser through to job submission, is reported here
                // instead of propagating.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        // When the window is closing
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // Stores the size under the key "TenantTemplateDialog". A failure is reported but
                // doesn't stop the close, since e.Cancel is never set.
                UIHelper.SaveWindowSize("TenantTemplateDialog", this);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Control_Finish()
        {
            this.DialogResult = true;
        }

        #region INotifyPropertyChanged Implementation

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion INotifyPropertyChanged Implementation
    }
}
