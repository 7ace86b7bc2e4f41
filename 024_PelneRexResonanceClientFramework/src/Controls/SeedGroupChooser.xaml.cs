/*
 * A WPF user control for picking several seed groups from a popup and writing the choice back into
 * a bindable list. Clicking the configure button builds one checkable view model per entry of
 * AllSeedGroups, marks those already in SelectedSeedGroups (by ID, then by name), sorts them by
 * title and opens the popup. Each check change then reconciles SelectedSeedGroups in place against
 * the view models, creating a new list if it is null, and refreshes the button's content and
 * tooltip bindings. A ClearItem command empties the list when clearing is allowed and the control
 * is not read-only. Every handler routes exceptions to the shared UI exception handler.
 */
using Microsoft.Win32;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Shared.Seeds;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using PelneRex.Shared;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Lets users select multiple seed groups.
    /// </summary>
    public partial class SeedGroupChooser : UserControl
    {
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(SeedGroupChooser), new PropertyMetadata(false));
        public static readonly DependencyProperty AllowClearProperty = DependencyProperty.Register(nameof(AllowClear), typeof(bool), typeof(SeedGroupChooser), new PropertyMetadata(false));
        public static readonly DependencyProperty AllSeedGroupsProperty = DependencyProperty.Register(nameof(AllSeedGroups), typeof(SeedGroups), typeof(SeedGroupChooser), new PropertyMetadata(null));
        /// <summary>
        /// Two-way binding by default lets a list created inside the control, or edits made to it,
        /// flow back to the bound source without extra binding setup by the caller.
        /// </summary>
        public static readonly DependencyProperty SelectedSeedGroupsProperty = DependencyProperty.Register(nameof(SelectedSeedGroups), typeof(IList), typeof(SeedGroupChooser), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty AreSeedsSupportedProperty = DependencyProperty.Register(nameof(AreSeedsSupported), typeof(bool), typeof(SeedGroupChooser), new PropertyMetadata(true));

        /// <summary>
        /// <c>true</c> if to prevent any user edits. Default is <c>false</c>.
        /// </summary>
        public bool IsReadOnly
        {
            get { return (bool)this.GetValue(IsReadOnlyProperty); }
            set { this.SetValue(IsReadOnlyProperty, value); }
        }

        /// <summary>
        /// <c>true</c> if a Clear button should be displayed, which lets you empty out the value. Default is <c>false</c>.
        /// </summary>
        public bool AllowClear
        {
            get { return (bool)this.GetValue(AllowClearProperty); }
            set { this.SetValue(AllowClearProperty, value); }
        }

        /// <summary>
        /// The list of all available seed groups.
        /// </summary>
        public SeedGroups AllSeedGroups
        {
            get { return (SeedGroups)this.GetValue(AllSeedGroupsProperty); }
            set { this.SetValue(AllSeedGroupsProperty, value); }
        }

        /// <summary>
        /// The selected seed groups.
        /// </summary>
        public IList SelectedSeedGroups
        {
            get { return (IList)this.GetValue(SelectedSeedGroupsProperty); }
            set { this.SetValue(SelectedSeedGroupsProperty, value); }
        }

        /// <summary>
        /// <c>true</c> if seeds are supported. Default is <c>true</c>.
        /// </summary>
        public bool AreSeedsSupported
        {
            get { return (bool)this.GetValue(AreSeedsSupportedProperty); }
            set { this.SetValue(AreSeedsSupportedProperty, value); }
        }

        /// <summary>
        /// Constructs a new <see cref="SeedGroupChooser"/>.
        /// </summary>
        public SeedGroupChooser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// AllSeedGroups must be set before this runs: iterating a null value throws, and the catch
        /// below only reports it. The view model list is rebuilt on every click, so check states
        /// from an earlier opening are discarded and re-derived from SelectedSeedGroups.
        /// </summary>
        private void configureSeedsButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var seedGroupViewModels = new ExtendedListItemViewModels();

                foreach (var seedGroup in AllSeedGroups)
                {
                    var vm = new ExtendedListItemViewModel()
                    {
                        Title = seedGroup.Name,
                        Description = seedGroup.Description,
                        Tag = seedGroup,
                        IsSelected = false,
                    };
                    seedGroupViewModels.Add(vm);
                }

                // A null selection counts as empty. Each item is cast with as, so an item that is
                // not a SeedGroup yields null and the dereference in the lookup throws.
                foreach (var seedGroup in this.SelectedSeedGroups ?? Array.Empty<SeedGroup>())
                {
                    // When several view models share a name, the name fallback marks only the
                    // first in AllSeedGroups order. Selected entries that match neither by ID nor
                    // by name stay unmarked, and because they have no view model they are never
                    // removed by seedGroup_Checked.
                    var selectedSeedGroup = seedGroupViewModels.Where(selectedGroup => ((selectedGroup.Tag is SeedGroup) && ((selectedGroup.Tag as SeedGroup)!.ID == (seedGroup as SeedGroup)!.ID))).FirstOrDefault();
                    if (selectedSeedGroup == null)
                    {
                        //check by name to catch recently remove seed groups from saved profiles
                        selectedSeedGroup = seedGroupViewModels.Where(selectedGroup => ((selectedGroup.Tag is SeedGroup) && ((selectedGroup.Tag as SeedGroup)!.Name == (seedGroup as SeedGroup)!.Name))).FirstOrDefault();
                    }

                    if (selectedSeedGroup != null)
                    {
                        selectedSeedGroup.IsSelected = true;
                    }
                }

                // The popup lists groups alphabetically by title, regardless of the order of
                // AllSeedGroups.
                CollectionViewHelper.ApplySorting(seedGroupViewModels, nameof(ExtendedListItemViewModel.Title), ListSortDirection.Ascending);

                this.seedGroupsListBox.ItemsSource = seedGroupViewModels;

                this.seedGroupsPopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Reconciles SelectedSeedGroups with the popup's check states; it only acts while
        /// ItemsSource is the view model list built by configureSeedsButton_Click.
        /// </summary>
        private void seedGroup_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                //Updates the SelectedSeedGroups value
                object? currentItems = this.seedGroupsListBox.ItemsSource;
                if (currentItems is ExtendedListItemViewModels extendedListItemViewModels)
                {
                    IList selectedSeedGroups;
                    if (this.SelectedSeedGroups == null)
                    {
                        //start new seed group list
                        selectedSeedGroups = new UndoRedoCollection<SeedGroup>();
                        // SetCurrentValue keeps any binding on the property in place, where
                        // SetValue would replace it, so the new list still reaches the bound
                        // source.
                        this.SetCurrentValue(SelectedSeedGroupsProperty, selectedSeedGroups);
                    }
                    else
                    {
                        selectedSeedGroups = this.SelectedSeedGroups;
                    }

                    //get new list and removed list
                    var removedSeedGroups = selectedSeedGroups.Cast<SeedGroup>().Where(seedGroup => extendedListItemViewModels.Where(viewModel => viewModel.Tag is SeedGroup && viewModel.IsSelected == false)
                                           .Select(viewModel => (viewModel.Tag as SeedGroup)!.ID).Contains(seedGroup.ID)).ToList();

                    // Removals (computed above) are current entries whose ID belongs to an
                    // unchecked view model; additions are checked groups whose ID is not yet in
                    // the list. Example: list holds A and B, A is unchecked and C checked, giving
                    // removals [A], additions [C] and a result of B, C. Both are copied with
                    // ToList before the collection is changed, so the loops below never enumerate
                    // the list they modify.
                    var selectedSeedGroupList = extendedListItemViewModels.Where(viewModel =>
                                            {
                                                if (viewModel.IsSelected == true)
                                                {
                                                    SeedGroup? seedGroup = viewModel.Tag as SeedGroup;
                                                    if (seedGroup != null)
                                                    {
                                                        // Comparing IDs rather than references keeps a group
                                                        // from being added twice when the list holds a
                                                        // different instance with the same ID.
                                                        if (!selectedSeedGroups.Cast<SeedGroup>().Select(seedGroup => seedGroup.ID).Contains(seedGroup.ID))
                                                        {
                                                            return true;
                                                        }
                                                    }
                                                }
                                                return false;
                                            }).Select(viewModel => (viewModel.Tag as SeedGroup)!).ToList();

                    //Update collection
                    foreach (var seedGroup in selectedSeedGroupList)
                    {
                        selectedSeedGroups.Add(seedGroup);
                    }

                    foreach (var seedGroup in removedSeedGroups)
                    {
                        // The removal list holds the list's own instances, so Remove targets the
                        // exact stored objects.
                        selectedSeedGroups.Remove(seedGroup);
                    }

                    // The property still holds the same list object after in-place edits, so no
                    // property change fires to re-evaluate bindings on it; the button's Content
                    // and ToolTip are refreshed by hand instead.
                    BindingExpression? existingBindingExp = BindingOperations.GetBindingExpression(this.configureSeedsButton, ContentProperty);
                    if (existingBindingExp != null)
                    {
                        existingBindingExp.UpdateTarget();
                    }

                    BindingExpression? existingToolTipBindingExp = BindingOperations.GetBindingExpression(this.configureSeedsButton, ToolTipProperty);
                    if (existingToolTipBindingExp != null)
                    {
                        existingToolTipBindingExp.UpdateTarget();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Closing only hides the popup; every check change has already been written to
        /// SelectedSeedGroups.
        /// </summary>
        private void closePopupButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.seedGroupsPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Process CanExecute for ClearItem command
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // CanExecute stays at its default false unless the command is ClearItem, the
                // control is editable, clearing is allowed and the list has at least one entry.
                if (e.Command == ResonanceCommands.ClearItem && 
                    IsReadOnly == false &&
                    this.AllowClear == true)
                {
                    if (this.SelectedSeedGroups?.Count > 0)
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Process Executed for ClearItem command
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.ClearItem)
                {
                    if (this.SelectedSeedGroups?.Count > 0)
                    {
                        // Clearing in place empties the bound source list itself while the
                        // property keeps referring to the same object.
                        this.SelectedSeedGroups.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
