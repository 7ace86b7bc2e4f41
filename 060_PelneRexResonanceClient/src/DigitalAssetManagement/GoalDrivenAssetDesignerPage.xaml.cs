/*
 * Backs the designer view for a goal-driven asset: a list of content items, a goal web tracker and
 * publish rights. After initialisation it loads state flows, channels, the web analytics adaptors
 * that support goal-driven assets, the publish permission and the one offered mode. When the
 * edited item changes, it selects the first content entry and gives a newly added asset a default
 * tracker and two blank entries, which needs AvailableAdaptors to be loaded first. Routed
 * commands, drag and drop, and the inline-content button all edit the asset's ContentList. Other
 * handlers guard the content chooser against circular embedding and tidy numeric inputs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using static PelneRex.Resonance.ClientFramework.ResonanceEvents;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Client.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Client.Pages;

namespace PelneRex.Resonance.Client.DigitalAssetManagement
{
    public partial class GoalDrivenAssetDesignerPage : DigitalAssetDesignerPage
    {
        public GoalDrivenAssetDesignerPage()
        {
            // The transparent backgrounds let the hosting designer's background show through, and
            // publishing stays off until OnInitaliseComplete has checked the user's permission.
            this.InitializeComponent();
            this.Background = Brushes.Transparent;
            this.mainGrid.Background = null;
            this.IsPublishedAllowed = false;
        }

        /// <summary>
        /// Gets the current content item.
        /// </summary>
        private GoalDrivenAsset CurrentContentItem
        {
            get
            {
                // This is null whenever the item being edited is not a GoalDrivenAsset, and the
                // command guards below use that to disable every item command.
                return this.CurrentItem as GoalDrivenAsset;
            }
        }

        #region Properties

        private ObservableCollection<IWebAdaptor> _availableAdaptors;
        public ObservableCollection<IWebAdaptor> AvailableAdaptors
        {
            get
            {
                return _availableAdaptors;
            }
            set
            {
                // Collections are compared by reference, so PropertyChanged is raised only when a
                // different instance is assigned. Changing the contents of the same list raises
                // nothing from this setter.
                if (_availableAdaptors == value)
                    return;
                _availableAdaptors = value;
                this.RaisePropertyChanged("AvailableAdaptors");
            }
        }

        private FulfillmentStateFlows _availableStateFlows;
        public FulfillmentStateFlows AvailableStateFlows
        {
            get
            {
                return _availableStateFlows;
            }
            set
            {
                // The same reference check applies here, so bindings refresh only when a new
                // collection object replaces the old one.
                if (_availableStateFlows == value)
                    return;
                _availableStateFlows = value;
                this.RaisePropertyChanged("AvailableStateFlows");
            }
        }

        private List<GoalDrivenAssetMode> _availableGoalDrivenAssetModes;
        public List<GoalDrivenAssetMode> AvailableGoalDrivenAssetModes
        {
            get
            {
                return _availableGoalDrivenAssetModes;
            }
            set
            {
                if (_availableGoalDrivenAssetModes == value)
                    return;
                _availableGoalDrivenAssetModes = value;
                this.RaisePropertyChanged("AvailableGoalDrivenAssetModes");
            }
        }

        private Channels _channels;
        public Channels Channels
        {
            get
            {
                return _channels;
            }
            set
            {
                // Assigning the instance that is already held raises no notification.
                if (_channels == value)
                    return;
                _channels = value;
                this.RaisePropertyChanged("Channels");
            }
        }

        private bool _isPublishedAllowed;
        public bool IsPublishedAllowed
        {
            get
            {
                return _isPublishedAllowed;
            }
            set
            {
                // Setting false while the field is already false raises nothing, so the
                // constructor's assignment produces no notification.
                if (_isPublishedAllowed == value)
                    return;
                _isPublishedAllowed = value;
                this.RaisePropertyChanged("IsPublishedAllowed");
            }
        }

        #endregion

        protected override void OnInitaliseComplete()
        {
            // Setup goals.
            this.AvailableStateFlows = (FulfillmentStateFlows)this.CurrentSession.GetObjectCollection(
                typeof(FulfillmentStateFlows),
                false);

            // Setup channels
            this.Channels = (Channels)(this.CurrentSession.GetObjectCollection(typeof(Channels), false));

            // Update adaptors.
            this.UpdateAvailableAdaptors();

            // Check whether the user may publish.
            this.IsPublishedAllowed = this.CurrentSession.CurrentUser.HasPermission("Smart Asset - Goal - Design");

            // Configure GoalDrivenAssetModes.
            this.AvailableGoalDrivenAssetModes = new List<GoalDrivenAssetMode>() { GoalDrivenAssetMode.ABTesting };
        }

        public override void OnCurrentItemChanged()
        {
            // The as-cast gives null for any other content type, and each step below that uses the
            // asset checks for that.
            GoalDrivenAsset goalDrivenAsset = (this.CurrentItem as GoalDrivenAsset);

            // Select first content.
            if ((goalDrivenAsset != null) && (goalDrivenAsset.ContentList != null) && goalDrivenAsset.ContentList.Any() == true)
            {
                // This runs before any defaults are added, so a new asset whose list starts empty
                // gets no selection from this step.
                CollectionViewHelper.SelectFirstItem(goalDrivenAsset.ContentList);
            }

            // Perform defaults for new content item.
            if (this.CurrentItem.PersistanceState == ePersistanceState.Added && goalDrivenAsset != null)
            {
                // Setup default primary tracker
                goalDrivenAsset.GoalWebAdapter =
                    this.AvailableAdaptors.Where(adapter => adapter.IsDefaultWebTracker).FirstOrDefault();

                // Setup initial card repeater items
                if (goalDrivenAsset.ContentList != null)
                {
                    // Each call adds one blank item, so a newly added asset opens with two empty
                    // entries. The default tracker above uses FirstOrDefault: if no adaptor is
                    // marked as the default web tracker, GoalWebAdapter becomes null. If
                    // AvailableAdaptors has not been loaded, the Where call above throws.
                    goalDrivenAsset.ContentList.Add(new GoalDrivenAssetItem());
                    goalDrivenAsset.ContentList.Add(new GoalDrivenAssetItem());
                }
            }
        }

        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // CanExecute keeps its default of false unless one branch below sets it. An
                // exception is handed to the UI handler and also leaves the command disabled.
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    // AddNewItem needs the asset's list itself as the parameter, while the other
                    // commands need a single item.
                    if (e.Parameter is OrderedCollection<GoalDrivenAssetItem> && this.CurrentContentItem != null)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    if (e.Parameter is GoalDrivenAssetItem && this.CurrentContentItem != null)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.PromoteItem)
                {
                    // Promote and demote are enabled only when the list reports that the item can
                    // move. This keeps Executed from calling PromoteObject or DemoteObject on an
                    // item that cannot move.
                    if (
                        (e.Parameter is GoalDrivenAssetItem) &&
                        (this.CurrentContentItem != null) &&
                        (this.CurrentContentItem.ContentList.CanPromote((GoalDrivenAssetItem)e.Parameter) == true))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.DemoteItem)
                {
                    if ((this.CurrentContentItem != null) && (e.Parameter is GoalDrivenAssetItem) && (this.CurrentContentItem != null) && (this.CurrentContentItem.ContentList.CanDemote((GoalDrivenAssetItem)e.Parameter) == true))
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

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Each branch casts and uses CurrentContentItem without checking it again, so it
                // relies on the matching CanExecute branch having passed.
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    // ParentContent links the new entry back to the asset that owns it, as is also
                    // done for dropped assets.
                    GoalDrivenAssetItem item = new GoalDrivenAssetItem()
                    {
                        ParentContent = (GoalDrivenAsset)this.CurrentItem
                    };
                    this.CurrentContentItem.ContentList.Add(item);

                    // Scroll to bottom to show new content.
                    this.ScrollMainScrollViewerToBottom();
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    this.CurrentContentItem.ContentList.Remove((GoalDrivenAssetItem)e.Parameter);
                }
                else if (e.Command == ResonanceCommands.PromoteItem)
                {
                    this.CurrentContentItem.ContentList.PromoteObject((GoalDrivenAssetItem)e.Parameter);
                }
                else if (e.Command == ResonanceCommands.DemoteItem)
                {
                    this.CurrentContentItem.ContentList.DemoteObject((GoalDrivenAssetItem)e.Parameter);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Perform UI Scroll of main scroll viewer in web design view.
        /// </summary>
        private void ScrollMainScrollViewerToBottom()
        {
            try
            {
                // This walks up the parent chain to the hosting SmartAssetDesignerPage. When this
                // page is not hosted inside one, nothing scrolls.
                SmartAssetDesignerPage parent = (SmartAssetDesignerPage)
                    UIHelper.GetParentByType(this, typeof(SmartAssetDesignerPage));
                if (parent != null)
                {
                    parent.ScrollMainScrollViewerToBottom();
                }
            }
            catch(Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Update available adaptors.
        /// </summary>
        private void UpdateAvailableAdaptors()
        {
            try
            {
                // Only adaptors that report IsGoalDrivenAssetSupported are kept, sorted by Name.
                // For example, adaptors C (supported), A (unsupported) and B (supported) give the
                // list B, C. If loading fails, the property keeps its previous value, which is
                // null on the first call.
                var all = (WebAnalyticsAdaptors)CurrentSession.GetObjectCollection(typeof(WebAnalyticsAdaptors), false);
                this.AvailableAdaptors = new ObservableCollection<IWebAdaptor>(
                    all.Where(adaptor => adaptor.IsGoalDrivenAssetSupported).OrderBy(adaptor => adaptor.Name));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void contentChooser_BeforeChosenItemChanged(object sender, CancelSerializorObjectRoutedEventArgs e)
        {
            try
            {
                // A chosen object that is not an IContentContainer passes unchecked, and only
                // containers are asked whether they can embed this asset.
                if (this.CurrentItem is GoalDrivenAsset)
                {
                    if (e.SerializorObject != null)
                    {
                        IContentContainer containerSmartContentItem = e.SerializorObject as IContentContainer; 
                        if (containerSmartContentItem != null)
                        {
                            Mouse.OverrideCursor = Cursors.Wait;

                            // If the chosen container cannot embed the current item's ID, the
                            // choice is cancelled and a warning explains the circular reference,
                            // so the asset is never placed inside something that would contain
                            // itself.
                            if (containerSmartContentItem.CanEmbedObject(this.CurrentItem.ID) == false)
                            {
                                e.Cancel = true;
                                UIHelper.SetWarningStatusBarText(PelneRex.Client.Globalization.Shared.AssetCannotBeAddedAsItWouldCauseCircularReference);
                                return;
                            }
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
                // This runs on every path, including the early return after cancelling, so the
                // wait cursor is always cleared.
                Mouse.OverrideCursor = null;
            }
        }

        private void dynamicContentItemsListBox_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Drops are accepted only for the two asset file types. For any other data the
                // effects are left as they are and the event stays unhandled.
                if (DragDropHelper.DataObjectContainsFileTypes(e.Data, new List<string>() { "Asset", "Smart Asset" }) == true)
                {
                    e.Effects = e.AllowedEffects;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void dynamicContentItemsListBox_Drop(object sender, DragEventArgs e)
        {
            try
            {
                var fileTypes = new List<string>() { "Asset", "Smart Asset" };
                if (DragDropHelper.DataObjectContainsFileTypes(e.Data, fileTypes) == true)
                {
                    var currentSCI = (GoalDrivenAsset)this.CurrentItem;
                    IEnumerable<IDigitalContent> assets = DragDropHelper.GetDataObjectSerializorObjects<IDigitalContent>(e.Data, fileTypes);
                    foreach (IDigitalContent asset in assets)
                    {
                        // Existing entries are matched by VersionControlID, so dropping an asset
                        // that is already in the list selects its entry instead of adding a
                        // duplicate. If the same asset appears twice in one drop, the second pass
                        // finds the entry added by the first pass and only selects it.
                        var sciContentItem = currentSCI.ContentList
                            .FirstOrDefault(content => content.Content != null && content.Content.VersionControlID == asset.VersionControlID);
                        if (sciContentItem != null)
                        {
                            CollectionViewHelper.SelectItem(currentSCI.ContentList, sciContentItem);
                        }
                        else
                        {
                            var newScoItem = new GoalDrivenAssetItem()
                            {
                                ParentContent = currentSCI,
                                Content = asset
                            };
                            currentSCI.ContentList.Add(newScoItem);
                            // Each new or matched entry is selected in turn, so after a
                            // multi-asset drop the selection rests on the last asset.
                            CollectionViewHelper.SelectItem(currentSCI.ContentList, newScoItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void inlineContentButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The item comes from the data context of the clicked element, so a click from an
                // element not bound to a GoalDrivenAssetItem does nothing.
                var contentItem = (e.OriginalSource as FrameworkElement)?.DataContext as GoalDrivenAssetItem;
                if (contentItem != null)
                {
                    // The button toggles the entry. If it holds non-dynamic text it is cleared to
                    // null. If it holds nothing, dynamic text or any other asset, that content is
                    // replaced with a new empty inline TextContent that carries the localised
                    // label.
                    if (contentItem.Content is TextContent && contentItem.Content.IsDynamic == false)
                    {
                        contentItem.Content = null;
                    }
                    else
                    {
                        contentItem.Content = new TextContent()
                        {
                            Name = PelneRex.Client.Globalization.Shared.UsingInlineContentBelow,
                            Content = string.Empty,
                            IsDynamic = false
                        };
                    }
                    // This notifies validation that the content has changed, because switching
                    // between linked and inline content changes what the entry needs to be valid.
                    contentItem.ValidationStateChanged();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void RadMaskedNumericInput_Loaded(object sender, RoutedEventArgs e)
        {
            RadMaskedNumericInput radMaskedNumericInput = sender as RadMaskedNumericInput;
            if (radMaskedNumericInput != null)
            {
                // A value of exactly 0 is shown as an empty input when the control loads, and any
                // other value is left as it is.
                if (radMaskedNumericInput.Value == 0)
                    radMaskedNumericInput.Value = null;
            }
        }
    }
}
