/*
 * A user control that lets the user pick a web publish site map and a folder from a popup tree.
 * Clicking the chooser button loads the site map collection from the current client session, sorts
 * the maps and every folder level by Name, and opens the popup. On the next layout pass it selects
 * the tree item for the current choice. The ChooseItem command writes either the selected folder
 * and its parent site, or a site map and its root folder, into ChosenSiteMap and
 * ChosenPublishFolder, then closes the popup. The clear button sets both to null. Every change of
 * ChosenPublishFolder raises the bubbling ChosenPublishFolderChanged routed event. Each handler
 * passes exceptions to AppMessageExceptionHandler.
 */
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using CST = PelneRex.Client.Globalization.Shared;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public partial class WebSiteFolderChooser : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Reloaded from the session each time the chooser opens. It is a plain property with
        /// INotifyPropertyChanged notification rather than a dependency property.
        /// </summary>
        private WebPublishSiteMaps _availableSiteMaps = null;

        /// <summary>
        /// BindsTwoWayByDefault means a consumer's binding receives the values this control sets
        /// through SetCurrentValue without the binding having to declare TwoWay mode.
        /// </summary>
        public static readonly DependencyProperty ChosenSiteMapProperty =
            DependencyProperty.Register("ChosenSiteMap", typeof(WebPublishSiteMap), typeof(WebSiteFolderChooser), new FrameworkPropertyMetadata(default(WebPublishSiteMap), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Only the folder property has a change callback, so a change to ChosenSiteMap alone
        /// raises no routed event.
        /// </summary>
        public static readonly DependencyProperty ChosenPublishFolderProperty =
            DependencyProperty.Register("ChosenPublishFolder", typeof(WebPublishFolder), typeof(WebSiteFolderChooser), new FrameworkPropertyMetadata(default(WebPublishFolder), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnChosenPublishFolderChanged)));

        public static readonly DependencyProperty IsOnDarkBackgroundProperty =
            DependencyProperty.Register("IsOnDarkBackground", typeof(bool), typeof(WebSiteFolderChooser), new PropertyMetadata(false));

        public static readonly DependencyProperty AllowClearProperty =
            DependencyProperty.Register("AllowClear", typeof(bool), typeof(WebSiteFolderChooser), new PropertyMetadata(false));

        /// <summary>
        /// The default placeholder text comes from the globalization resources; each instance can
        /// override it.
        /// </summary>
        public static readonly DependencyProperty NoItemTextProperty =
            DependencyProperty.Register("NoItemText", typeof(string), typeof(WebSiteFolderChooser), new PropertyMetadata(CST.ChoosePublishLocationLowerCase));

        public static readonly DependencyProperty AreButtonsAlwaysVisibleProperty = DependencyProperty.Register("AreButtonsAlwaysVisible",
            typeof(bool),
            typeof(WebSiteFolderChooser),
            new PropertyMetadata(false, OnAreButtonsAlwaysVisibleChanged));

        public static readonly DependencyProperty ClearButtonToolTipProperty = DependencyProperty.Register("ClearButtonToolTip",
            typeof(string),
            typeof(WebSiteFolderChooser),
            new PropertyMetadata(CST.Clear));

        private static void OnAreButtonsAlwaysVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        public WebSiteFolderChooser()
        {
            this.InitializeComponent();
        }

        public WebPublishSiteMap ChosenSiteMap
        {
            get
            {
                return (WebPublishSiteMap)GetValue(ChosenSiteMapProperty);
            }
            set
            {
                SetValue(ChosenSiteMapProperty, value);
            }
        }

        public WebPublishFolder ChosenPublishFolder
        {
            get
            {
                return (WebPublishFolder)GetValue(ChosenPublishFolderProperty);
            }
            set
            {
                SetValue(ChosenPublishFolderProperty, value);
            }
        }

        public bool IsOnDarkBackground
        {
            get
            {
                return (bool)GetValue(IsOnDarkBackgroundProperty);
            }
            set
            {
                SetValue(IsOnDarkBackgroundProperty, value);
            }
        }

        public bool AllowClear
        {
            get
            {
                return (bool)GetValue(AllowClearProperty);
            }
            set
            {
                SetValue(AllowClearProperty, value);
            }
        }

        public string NoItemText
        {
            get
            {
                return (string)GetValue(NoItemTextProperty);
            }
            set
            {
                SetValue(NoItemTextProperty, value);
            }
        }

        public bool AreButtonsAlwaysVisible
        {
            get
            {
                return (bool)GetValue(AreButtonsAlwaysVisibleProperty);
            }
            set
            {
                SetValue(AreButtonsAlwaysVisibleProperty, value);
            }
        }

        public string ClearButtonToolTip
        {
            get
            {
                return (string)GetValue(ClearButtonToolTipProperty);
            }
            set
            {
                SetValue(ClearButtonToolTipProperty, value);
            }
        }

        public WebPublishSiteMaps AvailableSiteMaps
        {
            get
            {
                return _availableSiteMaps;
            }
            set
            {
                // Assigning the same collection again raises no PropertyChanged.
                if (_availableSiteMaps == value)
                {
                    return;
                }

                _availableSiteMaps = value;
                RaisePropertyChanged(nameof(AvailableSiteMaps));
            }
        }

        /// <summary>
        /// Bubble routing lets any ancestor element handle the event through AddHandler without
        /// holding a reference to this control.
        /// </summary>
        public static readonly RoutedEvent ChosenPublishFolderChangedEvent = EventManager.RegisterRoutedEvent("ChosenPublishFolderChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(WebSiteFolderChooser));

        /// <summary>
        /// Dependency property callbacks fire only when the effective value changes. They fire for
        /// a user pick, for a clear to null, and for values pushed in through a binding alike.
        /// </summary>
        private static void OnChosenPublishFolderChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // Raise ChosenPublishFolderChanged event on owner control.
                if (sender is WebSiteFolderChooser ctrl)
                {
                    ctrl.RaiseEvent(new RoutedEventArgs(WebSiteFolderChooser.ChosenPublishFolderChangedEvent));
                }
            }
            catch (Exception e2)
            {
                AppMessageExceptionHandler.HandleUIException(e2);
            }
        }

        /// <summary>
        /// The CLR event wrapper stores handlers in the routed event system, so subscribing with +=
        /// and calling AddHandler are equivalent.
        /// </summary>
        public event RoutedEventHandler ChosenPublishFolderChanged
        {
            add
            {
                AddHandler(ChosenPublishFolderChangedEvent, value);
            }

            remove
            {
                RemoveHandler(ChosenPublishFolderChangedEvent, value);
            }
        }

        /// <summary>
        /// Sorts each Folders collection by Name, then recurses depth first through every level.
        /// Each call catches its own exceptions, so a failure in one subtree is reported and its
        /// siblings are still sorted. A null folder throws inside the try and is only reported.
        /// </summary>
        private void SortFolders(WebPublishFolder parentFolder)
        {
            try
            {
                CollectionViewHelper.ApplySorting(parentFolder.Folders, "Name", ListSortDirection.Ascending);

                foreach (var subFolder in parentFolder.Folders)
                {
                    SortFolders(subFolder);
                }
            }
            catch (Exception e)
            {
                AppMessageExceptionHandler.HandleUIException(e);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062: Validate arguments of public methods", Justification = "Is an automatic control method.")]
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // ChooseItem is enabled only for a folder with a ParentSite, or for a site map
                // with a RootFolder. Otherwise CanExecute stays false. These are the same checks
                // that Control_ChooseItem applies before writing a choice.
                if (e.Command == ResonanceCommands.ChooseItem)
                {
                    if (webSitesTreeView != null && webSitesTreeView.SelectedItem is WebPublishFolder && (webSitesTreeView.SelectedItem as WebPublishFolder).ParentSite != null)
                    {
                        e.CanExecute = true;
                    }
                    else if (webSitesTreeView != null && webSitesTreeView.SelectedItem is WebPublishSiteMap && (webSitesTreeView.SelectedItem as WebPublishSiteMap).RootFolder != null)
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062: Validate arguments of public methods", Justification = "Is an automatic control method.")]
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // ChooseItem is the only command that this binding acts on.
                if (e.Command == ResonanceCommands.ChooseItem)
                {
                    Control_ChooseItem();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void Control_ChooseItem()
        {
            try
            {
                // The else branch uses an as-cast, so a selection that is neither a folder nor a
                // site map becomes null and changes nothing.
                if (webSitesTreeView.SelectedItem is WebPublishFolder)
                {
                    // Folder was chosen.
                    WebPublishFolder chosenFolder = (webSitesTreeView.SelectedItem as WebPublishFolder);

                    if (chosenFolder.ParentSite != null)
                    {
                        // The site map is set before the folder. When the folder's callback raises
                        // ChosenPublishFolderChanged, ChosenSiteMap already holds the matching
                        // site. SetCurrentValue changes the value without removing an existing
                        // binding on the property.
                        SetCurrentValue(ChosenSiteMapProperty, chosenFolder.ParentSite);
                        SetCurrentValue(ChosenPublishFolderProperty, chosenFolder);
                        chooserPopup.IsOpen = false;
                    }
                }
                else
                {
                    // Web site map was chosen.
                    WebPublishSiteMap chosenSiteMap = (webSitesTreeView.SelectedItem as WebPublishSiteMap);

                    if (chosenSiteMap != null && chosenSiteMap.RootFolder != null)
                    {
                        SetCurrentValue(ChosenSiteMapProperty, chosenSiteMap);
                        // Picking a site map stores its root folder as the publish folder. The
                        // LayoutUpdated handler later uses IsRootFolder to reselect the site map
                        // node instead of a folder node.
                        SetCurrentValue(ChosenPublishFolderProperty, chosenSiteMap.RootFolder);
                        chooserPopup.IsOpen = false;
                    }
                }
            }
            catch (Exception e)
            {
                AppMessageExceptionHandler.HandleUIException(e);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062: Validate arguments of public methods", Justification = "Is an automatic control method.")]
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Hide browser window.
                chooserPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062: Validate arguments of public methods", Justification = "Is an automatic control method.")]
        private void chooserButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A LayoutUpdated handler is attached before the popup opens, so the current
                // choice can be selected once the tree has laid out its items. The handler
                // detaches itself on its first run.
                this.webSitesTreeView.LayoutUpdated += webSitesTreeView_LayoutUpdated;

                // The wait cursor covers the synchronous session fetch and sorting. The finally
                // block resets it even when the fetch or the cast throws, and in that case the
                // popup stays closed.
                Mouse.OverrideCursor = Cursors.Wait;

                this.AvailableSiteMaps = (WebPublishSiteMaps)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(WebPublishSiteMaps), false);

                CollectionViewHelper.ApplySorting(this.AvailableSiteMaps, "Name", ListSortDirection.Ascending);

                // A site map with a null RootFolder makes SortFolders fail inside its own try; the
                // failure is reported and the loop goes on to the next map.
                foreach (var siteMap in this.AvailableSiteMaps)
                {
                    SortFolders(siteMap.RootFolder);
                }

                // Show browser window.
                chooserPopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062: Validate arguments of public methods", Justification = "Is an automatic control method.")]
        private void webSitesTreeView_LayoutUpdated(object sender, EventArgs e)
        {
            try
            {
                // Detaching first makes this run once per opening, even if the lookup below
                // throws. If a site map is chosen and the folder is its root, the site map node is
                // selected, mirroring how Control_ChooseItem stores a site-map pick. Otherwise the
                // folder node is looked up.
                this.webSitesTreeView.LayoutUpdated -= new EventHandler(webSitesTreeView_LayoutUpdated);

                // Look up folder.
                if (ChosenSiteMap != null && (ChosenPublishFolder?.IsRootFolder ?? false))
                {
                    // Just find the web site.
                    var treeItem = TreeViewHelper.GetTreeViewItem(webSitesTreeView, ChosenSiteMap);

                    // When no matching tree item is found, the tree keeps whatever selection it
                    // had.
                    if (treeItem != null)
                    {
                        treeItem.IsSelected = true;
                    }
                }
                else if (ChosenPublishFolder != null)
                {
                    var folder = TreeViewHelper.GetTreeViewItem(webSitesTreeView, ChosenPublishFolder);

                    if (folder != null)
                    {
                        folder.IsSelected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062: Validate arguments of public methods", Justification = "Is an automatic control method.")]
        private void clearButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Null out the selection.
                SetCurrentValue(ChosenSiteMapProperty, null);
                // Clearing the folder raises ChosenPublishFolderChanged with a null value when a
                // folder was set, and both two-way bindings receive null.
                SetCurrentValue(ChosenPublishFolderProperty, null);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Used for AvailableSiteMaps, which is not a dependency property.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
