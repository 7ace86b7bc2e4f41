/*
 * Edits a user-group-based file approver held by the FileTypeApprover set as DataContext, through
 * a WPF designer page. OnLoadComplete fetches the system user groups once, leaving out the
 * Everyone group, and caches them. OnCurrentFileApproverChanged then syncs the radio buttons and
 * rebuilds SelectedUserGroups from the approver's group IDs. The add command opens a group picker
 * and replaces those IDs, the remove command drops one ID and its row, and the radio handlers
 * write AreAllApproversRequired back. Failures in the overrides are rethrown wrapped, while
 * failures in UI handlers go to AppMessageExceptionHandler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Globalization;
using System.Collections.ObjectModel;
using PelneRex.Shared.Security;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Explorers;
using PelneRex.Resonance.ClientFramework.ViewModels;

namespace PelneRex.Resonance.FileApproval
{
    using Shared = global::PelneRex.Shared;
    [ResonancePlugin(
        "c8d4724f-778f-4d7e-ad50-a9bb7b684319",
        Type = "FileApproverAdminDesigner",
        XAMLFileName="pack://application:,,,/PelneRex.Client;component/UserApproval/UserApprovalFileApproverAdmin.xaml",
        IsAdministrationRequired=false)]
    public partial class UserApprovalFileApproverAdmin : Resonance.ClientFramework.FileApproval.FileApproverAdminBase
    {
        public UserApprovalFileApproverAdmin()
        {
            InitializeComponent();
            // Created once here, so UpdateSelectedUserGroups can Clear and Add on this instance
            // without a null check.
            this.SelectedUserGroups = new ObservableCollection<ExtendedListItemViewModel>();            
        }

        /// <summary>
        /// Stays null until OnLoadComplete succeeds and then acts as a load-once cache; while it is
        /// null, UpdateSelectedUserGroups shows no rows.
        /// </summary>
        private List<UserGroup> SystemUserGroups { get; set; }

        private ObservableCollection<ExtendedListItemViewModel> _selectedUserGroups;
        public ObservableCollection<ExtendedListItemViewModel> SelectedUserGroups
        {
            get
            {
                return _selectedUserGroups;
            }
            set
            {
                // Assigning the same instance again returns early, so bindings get no redundant
                // PropertyChanged notification.
                if (_selectedUserGroups == value)
                    return;
                _selectedUserGroups = value;
                RaisePropertyChanged("SelectedUserGroups");
            }
        }

        public override string DisplayName
        {
            get { return PelneRex.Plugins.Globalization.Shared.UserApproval; }
        }

        public override string Icon
        {
            get { return "pack://application:,,,/PelneRex.Client;component/images/confirmation_64.png"; }
        }

        public override Type ObjectType
        {
            get { return typeof(FileApproverUsergroup); }
        }

        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new FileApproverUsergroup();
            }
            catch (Exception ex)
            {
                // Construction failures surface as a UserApprovalException with the original as
                // inner exception.
                throw UserApprovalException.FailedToCreateNewFileApproverUserGroupObject(ex);
            }
        }

        protected override void OnLoadComplete()
        {
            try
            {
                // The fetch happens only on the first completed load; later loads reuse the cached
                // list.
                if (SystemUserGroups == null)
                {
                    // The wait cursor is cleared in the finally block, so a failed fetch cannot
                    // leave it stuck.
                    Mouse.OverrideCursor = Cursors.Wait;
                    var allGroups = AccountService.GetAllGroups();
                    // Removing the group whose ID is PulsePermissions.EveryoneGroupID keeps it out
                    // of both the displayed rows and the picker, since both draw from this list.
                    allGroups.RemoveAll(ug => ug.ID == PulsePermissions.EveryoneGroupID);
                    this.SystemUserGroups = allGroups;
                }
            }
            catch (Exception ex)
            {
                throw UserApprovalException.FailedToLoadListOfSystemUserGroupsAfterUserApprovalAdminDesignerLoaded(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        protected override void OnCurrentFileApproverChanged()
        {
            try
            {
                // Any other DataContext, or an approver that is not a FileApproverUsergroup,
                // leaves the controls untouched.
                var fileTypeApprover = this.DataContext as Shared.Storage.FileTypeApprover;
                if (fileTypeApprover != null)
                {
                    FileApproverUsergroup approver;
                    if ((approver = fileTypeApprover.Approver as FileApproverUsergroup) != null)
                    {
                        // Setting IsChecked can raise the matching Checked handler, which writes
                        // the same flag value back to the approver.
                        if (approver.AreAllApproversRequired)
                            AllUsersRadioButton.IsChecked = true;
                        else
                            NumUsersRadioButton.IsChecked = true;

                        UpdateSelectedUserGroups();
                    }
                }
            }
            catch (Exception ex)
            {
                throw UserApprovalException.FailedToHandleChangeInCurrentFileApprover(ex);
            }
        }

        /// <summary>
        /// Clears first, so stale rows disappear even when no usable approver is present.
        /// </summary>
        private void UpdateSelectedUserGroups()
        {
            try
            {
                this.SelectedUserGroups.Clear();

                if (this.SystemUserGroups != null)
                {
                    var fileTypeApprover = this.DataContext as Shared.Storage.FileTypeApprover;
                    if (fileTypeApprover != null)
                    {
                        Shared.Storage.IFileApprover approver = fileTypeApprover.Approver;
                        var thisApprover = approver as FileApproverUsergroup;
                        if (thisApprover != null)
                        {
                            // Rows follow SystemUserGroups order, not ID order. IDs with no
                            // matching system group are not shown but stay in the approver. For
                            // example, IDs {A, X} with only A loaded yield one row for A.
                            var selectedSystemUserGroups = this.SystemUserGroups.Where(systemUserGroup => thisApprover.ApprovalUserGroupIDs.Contains(systemUserGroup.ID));
                            foreach (UserGroup userGroup in selectedSystemUserGroups)
                            {
                                // Tag carries the group Guid, which the remove command and the
                                // picker seeding read back.
                                this.SelectedUserGroups.Add(new ExtendedListItemViewModel { Name = userGroup.Name, Description = userGroup.Description, Tag = userGroup.ID });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw UserApprovalException.FailedToUpdateListOfUserGroupsUsingCurrentFileApprover(ex);
            }
        }
        
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // AddNewItem is always enabled. RemoveItem is enabled only for a view model whose
                // Tag is a Guid; otherwise CanExecute keeps its default false.
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    var vm = e.Parameter as ExtendedListItemViewModel;
                    if (vm != null && vm.Tag is Guid)
                        e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    Control_ChooseUserGroups();
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    // A direct cast relies on CanExecute having checked the parameter; any other
                    // parameter throws, and the catch below reports it.
                    var vm = (ExtendedListItemViewModel)e.Parameter;
                    if (vm.Tag is Guid)
                    {
                        Guid userGroupID = (Guid)vm.Tag;
                        var fileTypeApprover = this.DataContext as Shared.Storage.FileTypeApprover;
                        if (fileTypeApprover != null)
                        {
                            FileApproverUsergroup approver;
                            if ((approver = fileTypeApprover.Approver as FileApproverUsergroup) != null
                                && approver.ApprovalUserGroupIDs.Contains(userGroupID))
                            {
                                // This mutates the approver's own ID collection in place, unlike
                                // the add path, which replaces it.
                                approver.ApprovalUserGroupIDs.Remove(userGroupID);
                            }
                        }
                    }

                    // The row is removed whether or not its ID was still in the approver.
                    if (this.SelectedUserGroups.Contains(vm))
                    {
                        this.SelectedUserGroups.Remove(vm);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        
        /// <summary>
        /// Needs SystemUserGroups from OnLoadComplete: the picker is built from it and seeded with
        /// the groups whose IDs match the current row tags.
        /// </summary>
        private void Control_ChooseUserGroups()
        {
            try
            {
                var fileTypeApprover = this.DataContext as Shared.Storage.FileTypeApprover;
                if (fileTypeApprover != null)
                {
                    FileApproverUsergroup approver;
                    if ((approver = fileTypeApprover.Approver as FileApproverUsergroup) != null)
                    {
                        var userGroupExplorer = new UserGroupExplorer(this.SystemUserGroups, true)
                        {
                            IsEveryoneGroupRestricted = false,
                            SelectedGroups = this.SystemUserGroups.Where(systemUserGroup => this.SelectedUserGroups.Where(vm => vm.Tag is Guid).Select(vm => (Guid)vm.Tag).Contains(systemUserGroup.ID)).ToList()
                        };

                        // The hosting window becomes the dialog's owner only when PageHost is a
                        // Window; otherwise the dialog has no owner.
                        var parent = PageHost as Window;
                        if (parent != null)
                        {
                            userGroupExplorer.Owner = parent;
                        }

                        // The cursor is reset before the modal dialog, so the user does not see a
                        // wait cursor while picking.
                        Mouse.OverrideCursor = null;

                        if (userGroupExplorer.ShowDialog() == true)
                        {
                            // On confirmation the whole ID collection is replaced with the
                            // picker's selection in its order, then the rows are rebuilt; on
                            // cancel nothing changes.
                            approver.ApprovalUserGroupIDs = new ObservableCollection<Guid>(userGroupExplorer.SelectedGroups.Select(selectedGroup => selectedGroup.ID));
                            UpdateSelectedUserGroups();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Writes true to AreAllApproversRequired, mirroring how OnCurrentFileApproverChanged sets
        /// this button.
        /// </summary>
        private void AllUsersRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                var fileTypeApprover = this.DataContext as Shared.Storage.FileTypeApprover;
                if (fileTypeApprover != null)
                {
                    FileApproverUsergroup approver;
                    if ((approver = fileTypeApprover.Approver as FileApproverUsergroup) != null)
                    {
                        approver.AreAllApproversRequired = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        
        /// <summary>
        /// Writes false, the state shown by NumUsersRadioButton being checked.
        /// </summary>
        private void NumUsersRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                var fileTypeApprover = this.DataContext as Shared.Storage.FileTypeApprover;
                if (fileTypeApprover != null)
                {
                    FileApproverUsergroup approver;
                    if ((approver = fileTypeApprover.Approver as FileApproverUsergroup) != null)
                    {
                        approver.AreAllApproversRequired = false;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Control_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses OriginalSource, the element that actually received focus, rather than the
                // sender the handler is attached to.
                var ui = e.OriginalSource as FrameworkElement;
                if (ui != null)
                {
                    ClientFramework.Helpers.UIHelper.SelectListRow(ui);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
