/*
 * Shows a dialog for choosing user groups, either several through check boxes or exactly one
 * through selection, depending on AllowMultipleGroups. The constructor wraps each UserGroup in a
 * UserGroupViewModel, sorts them and stores them in Groups. Callers can then preselect through
 * SelectedGroups by ID or SelectedGroupNames by name, show the dialog, and read the same
 * properties back after OK. OK and Cancel set DialogResult, and clicking a column header resorts
 * the list's default collection view, toggling direction when the same header is clicked again.
 */
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;
using PelneRex.Shared.Security;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using MessageBox = System.Windows.MessageBox;

namespace PelneRex.Resonance.ClientFramework.Explorers
{
    /// <summary>
    /// Interaction logic for UserGroupExplorer.xaml
    /// </summary>
    public partial class UserGroupExplorer : Window
    {
        #region Instance variables
        /// <summary>
        /// Header text of the last sorted column, seeded with Permission Name so the first click on
        /// any other header sorts ascending.
        /// </summary>
        private string _lastHeader;
        /// <summary>
        /// Starts at Ascending, the enum default, so a first click on a header matching Permission
        /// Name sorts descending.
        /// </summary>
        private ListSortDirection _lastDirection;
        #endregion

        #region Dependency Properties

        public static readonly DependencyProperty GroupsProperty =
            DependencyProperty.Register("Groups", typeof(List<UserGroupViewModel>), typeof(UserGroupExplorer));
        public static readonly DependencyProperty AllowMultipleGroupsProperty =
            DependencyProperty.Register("AllowMultipleGroups", typeof(bool), typeof(UserGroupExplorer), new UIPropertyMetadata(true));
        public static readonly DependencyProperty IsEveryoneGroupRestrictedProperty =
            DependencyProperty.Register("IsEveryoneGroupRestricted", typeof(bool), typeof(UserGroupExplorer), new UIPropertyMetadata(false));

        #endregion

        #region Constructors
        /// <summary>
        /// groups must not be null or the foreach throws; AllowMultipleGroups is set before the
        /// view models exist, and the title switches between the singular and plural prompts.
        /// </summary>
        public UserGroupExplorer(List<UserGroup> groups, bool allowMultipleGroups)
        {
            this._lastHeader = "Permission Name";

            // Initialize Component
            InitializeComponent();

            // Set the state/properties
            this.AllowMultipleGroups = allowMultipleGroups;
            this.Title = (allowMultipleGroups) ? PelneRex.Client.Globalization.Shared.ChooseUserGroups : PelneRex.Client.Globalization.Shared.ChooseUserGroup;

            // Setup the View Models
            List<UserGroupViewModel> viewModels = new List<UserGroupViewModel>();

            foreach (var userGroup in groups)
            {
                viewModels.Add(new UserGroupViewModel(userGroup));
            }

            // CollectionViewHelper is asked to order system-defined groups first and then by name
            // ascending before the list is assigned to Groups.
            CollectionViewHelper.ApplySorting(viewModels,
                new List<SortDescription>
                {
                    new SortDescription("AttachedUserGroup.IsSystemDefined", ListSortDirection.Descending),
                    new SortDescription("Name", ListSortDirection.Ascending)
                });

            this.Groups = viewModels;
        }
        #endregion

        #region Dependency Properties
        public List<UserGroupViewModel>? Groups
        {
            get { return (List<UserGroupViewModel>?)GetValue(GroupsProperty); }
            set { SetValue(GroupsProperty, value); }
        }

        public bool AllowMultipleGroups
        {
            get { return (bool)GetValue(AllowMultipleGroupsProperty); }
            set { SetValue(AllowMultipleGroupsProperty, value); }
        }

        public bool IsEveryoneGroupRestricted
        {
            get { return (bool)GetValue(IsEveryoneGroupRestrictedProperty); }
            set { SetValue(IsEveryoneGroupRestrictedProperty, value); }
        }
        #endregion

        #region Non Dependency Properties

        /// <summary>
        /// Reads IsChecked in multiple mode and IsSelected in single mode, so the result depends on
        /// AllowMultipleGroups at the time of the call; null before Groups is set.
        /// </summary>
        public List<UserGroup>? SelectedGroups
        {
            get
            {
                if (this.Groups != null)
                {
                    if (this.AllowMultipleGroups)
                    {
                        return this.Groups
                                .Where(userGroup => userGroup.IsChecked)
                                .Select(userGroup => userGroup.AttachedUserGroup)
                                .ToList();
                    }
                    else
                    {
                        return this.Groups
                                .Where(userGroup => userGroup.IsSelected)
                                .Select(userGroup => userGroup.AttachedUserGroup)
                                .ToList();
                    }
                }

                return null;
            }
            
            set
            {
                if (this.Groups != null)
                {
                    // A null value, or no Groups yet, leaves every flag unchanged; an empty list
                    // clears all of them.
                    if (value != null)
                    {
                        var groups = value;

                        if (this.AllowMultipleGroups)
                        {
                            foreach (var userGroup in this.Groups)
                            {
                                // Matching is by ID; IDs in value that match no group are ignored
                                // and duplicates have no extra effect.
                                userGroup.IsChecked = groups.Where(groupToSelect => groupToSelect.ID == userGroup.ID).Any();
                            }
                        }
                        else
                        {
                            // Single mode uses only the first entry, so a list of A and B selects
                            // only A.
                            UserGroup? groupToSelect = groups.FirstOrDefault();

                            foreach (var userGroup in this.Groups)
                            {
                                if (groupToSelect != null)
                                {
                                    userGroup.IsSelected = groupToSelect.ID == userGroup.ID;
                                }
                                else
                                {
                                    userGroup.IsSelected = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as SelectedGroups but returns and matches group names instead of UserGroup objects.
        /// </summary>
        public List<string>? SelectedGroupNames
        {
            get
            {
                if (this.Groups != null)
                {
                    if (this.AllowMultipleGroups)
                    {
                        return this.Groups
                                .Where(userGroup => userGroup.IsChecked)
                                .Select(userGroup => userGroup.Name)
                                .ToList();
                    }
                    else
                    {
                        return this.Groups
                                .Where(userGroup => userGroup.IsSelected)
                                .Select(userGroup => userGroup.Name)
                                .ToList();
                    }
                }

                return null;
            }

            set
            {
                if (this.Groups != null)
                {
                    if (value != null)
                    {
                        var groups = value;

                        if (this.AllowMultipleGroups)
                        {
                            foreach (var userGroup in this.Groups)
                            {
                                // Names match with the current culture ignoring case, so admins
                                // checks a group named Admins.
                                userGroup.IsChecked = groups.Where(groupToSelect => groupToSelect.Equals(userGroup.Name, StringComparison.CurrentCultureIgnoreCase)).Any();
                            }
                        }
                        else
                        {
                            string? groupToSelect = groups.FirstOrDefault();

                            foreach (var userGroup in this.Groups)
                            {
                                userGroup.IsSelected = groupToSelect != null && groupToSelect.Equals(userGroup.Name, StringComparison.CurrentCultureIgnoreCase);
                            }
                        }
                    }

                }
            }
        }
        #endregion

        #region Event Handlers
        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // In single mode exactly one selected group is required; the null-forgiving access
                // relies on the constructor having set Groups. Multiple mode accepts any count,
                // including none.
                if (!this.AllowMultipleGroups && this.SelectedGroups!.Count != 1)
                {
                    RPDialog.Show(PelneRex.Client.Globalization.Shared.ChooseUserGroup, PelneRex.Client.Globalization.Shared.PleaseChooseUserGroupBeforeClickingOk,
                                    MessageBoxButton.OK, false, null, MessageBoxImage.Information, null);
                    return;
                }

                // Setting DialogResult closes a window shown with ShowDialog and makes ShowDialog
                // return this value.
                this.DialogResult = true;
            }
            catch (Exception e1)
            {
                AppMessageExceptionHandler.HandleUIException(e1, "UI Policy");
            }
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.DialogResult = false;
            }
            catch (Exception e1)
            {
                AppMessageExceptionHandler.HandleUIException(e1, "UI Policy");
            }
        }

        /// <summary>
        /// Handler for Clicking on a GridViewHeader
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridViewColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicks bubble up from any header in the ListView, so OriginalSource must be a
                // header with a column; the Padding header, the empty area right of the last
                // column, is ignored.
                GridViewColumnHeader? headerClicked = e.OriginalSource as GridViewColumnHeader;
                ListView? listView = sender as ListView;

                if (listView != null)
                {
                    if (headerClicked?.Column != null)
                    {
                        if (headerClicked.Role != GridViewColumnHeaderRole.Padding)
                        {
                            ListSortDirection sortDirection;

                            // A different header always starts ascending and the same header flips
                            // direction, so clicking Name twice sorts ascending then descending.
                            // Header text is compared ignoring case and must be a string, since it
                            // is cast.
                            if (!this._lastHeader.Equals((string)headerClicked.Column.Header!, StringComparison.CurrentCultureIgnoreCase))
                            {
                                sortDirection = ListSortDirection.Ascending;
                            }
                            else
                            {
                                if (this._lastDirection == ListSortDirection.Ascending)
                                {
                                    sortDirection = ListSortDirection.Descending;
                                }
                                else
                                {
                                    sortDirection = ListSortDirection.Ascending;
                                }
                            }

                            this._lastHeader = (string)headerClicked.Column.Header!;
                            this._lastDirection = sortDirection;

                            // The header text, not a property name, is passed to Sort, which maps
                            // it to the property to sort by.
                            this.Sort(listView.ItemsSource, (string)headerClicked.Column.Header!, sortDirection); 
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                AppMessageExceptionHandler.HandleUIException(e1, "UI Policy");
            }
        }

        /// <summary>
        /// Sorts the default collection view over source, which the ListView displays, so the shown
        /// order changes without reordering the list itself.
        /// </summary>
        private void Sort(object source, string sortBy, ListSortDirection direction)
        {
            ICollectionView? dataView = CollectionViewSource.GetDefaultView(source);

            if (dataView == null)
                return;

            // Existing sort descriptions are cleared so only the clicked column orders the view.
            dataView.SortDescriptions.Clear();

            // Name and Description map to the same-named properties; header text matching none of
            // the cases is used directly as the property path.
            if (sortBy.Equals("Name", StringComparison.CurrentCultureIgnoreCase))
                dataView.SortDescriptions.Add(new SortDescription("Name", direction));
            else if (sortBy.Equals("Description", StringComparison.CurrentCultureIgnoreCase))
                dataView.SortDescriptions.Add(new SortDescription("Description", direction));
            else if (sortBy.Equals("Active", StringComparison.CurrentCultureIgnoreCase))
            {
                // Active sorts by IsActive and then by Name, both in the chosen direction, so
                // groups with the same IsActive value are ordered by name.
                dataView.SortDescriptions.Add(new SortDescription("IsActive", direction));
                dataView.SortDescriptions.Add(new SortDescription("Name", direction));
            }
            else
                dataView.SortDescriptions.Add(new SortDescription(sortBy, direction));

            // Refresh reapplies the new sort to the view immediately.
            dataView.Refresh();
        }
        #endregion
    }
}
