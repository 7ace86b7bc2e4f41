/*
 * Hosts a helper panel whose dependency properties drive two separate refreshes. Changing
 * AllowedTypeNames or AreTemplatesVisible runs Update, which refreshes designerFileTemplatesList.
 * Changing ActionButtons or ShowGroupNames rebuilds one tab per button category in mainTabControl.
 * When templates are visible, createNewFromTemplateTabItem is kept and the category tabs are
 * inserted ahead of it; otherwise the tab control is emptied first. The close button only clears
 * IsPanelVisible, which binds two-way by default, so a bound source sees the panel as closed.
 */
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Interaction logic for DesignerHelperPanel.xaml
    /// </summary>
    public partial class DesignerHelperPanel : UserControl
    {
        /// <summary>
        /// Only assigning a different list instance reaches OnAllowedTypeNamesChanged; adding or
        /// removing names in the current list raises no property change and does not refresh the
        /// templates.
        /// </summary>
        public static readonly DependencyProperty AllowedTypeNamesProperty =
            DependencyProperty.Register(nameof(AllowedTypeNames), typeof(List<string>), typeof(DesignerHelperPanel), new PropertyMetadata(null, OnAllowedTypeNamesChanged));

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(string), typeof(DesignerHelperPanel));

        public static readonly DependencyProperty CurrentDesignerItemProperty =
            DependencyProperty.Register(nameof(CurrentDesignerItem), typeof(ISerializor), typeof(DesignerHelperPanel));

        /// <summary>
        /// Only assigning a different collection reaches OnActionButtonsChanged; adding or removing
        /// items in the current collection raises no property change, so the tabs are not rebuilt.
        /// </summary>
        public static readonly DependencyProperty ActionButtonsProperty =
            DependencyProperty.Register(nameof(ActionButtons), typeof(ObservableCollection<ActionButtonViewModel>), typeof(DesignerHelperPanel), new PropertyMetadata(null, OnActionButtonsChanged));

        public static readonly DependencyProperty AreRecentItemsVisibleProperty =
            DependencyProperty.Register(nameof(AreRecentItemsVisible), typeof(bool), typeof(DesignerHelperPanel), new PropertyMetadata(true));

        /// <summary>
        /// Shares OnAllowedTypeNamesChanged, so toggling this refreshes the template list but does
        /// not rebuild the category tabs.
        /// </summary>
        public static readonly DependencyProperty AreTemplatesVisibleProperty =
            DependencyProperty.Register(nameof(AreTemplatesVisible), typeof(bool), typeof(DesignerHelperPanel), new PropertyMetadata(false, OnAllowedTypeNamesChanged));

        public static readonly DependencyProperty IsPanelVisibleProperty =
            DependencyProperty.Register(nameof(IsPanelVisible), typeof(bool), typeof(DesignerHelperPanel), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty IsBrowseButtonVisibleProperty =
            DependencyProperty.Register(nameof(IsBrowseButtonVisible), typeof(bool), typeof(DesignerHelperPanel), new PropertyMetadata(false));

        public static readonly DependencyProperty BrowseCommandProperty =
            DependencyProperty.Register(nameof(BrowseCommand), typeof(ICommand), typeof(DesignerHelperPanel), new PropertyMetadata(null));

        public static readonly DependencyProperty BrowseCommandParameterProperty =
            DependencyProperty.Register(nameof(BrowseCommandParameter), typeof(object), typeof(DesignerHelperPanel), new PropertyMetadata(null));

        public static readonly DependencyProperty BrowseButtonTooltipProperty =
            DependencyProperty.Register(nameof(BrowseButtonTooltip), typeof(object), typeof(DesignerHelperPanel), new PropertyMetadata(null));

        /// <summary>
        /// Shares OnActionButtonsChanged; turning this on rebuilds the tabs, while turning it off
        /// leaves the existing tabs in place, because UpdateActionButtonsGrouping does nothing when
        /// it is false.
        /// </summary>
        public static readonly DependencyProperty ShowGroupNamesProperty =
            DependencyProperty.Register(nameof(ShowGroupNames), typeof(bool), typeof(DesignerHelperPanel), new PropertyMetadata(false, OnActionButtonsChanged));

        public static readonly DependencyProperty ShowCompactButtonsProperty =
            DependencyProperty.Register(nameof(ShowCompactButtons), typeof(bool), typeof(DesignerHelperPanel), new PropertyMetadata(false));

        public static readonly DependencyProperty AlwaysAllowCloseProperty =
            DependencyProperty.Register(nameof(AlwaysAllowClose), typeof(bool), typeof(DesignerHelperPanel), new PropertyMetadata(false));

        public object? RecentFooterContent
        {
            get { return GetValue(RecentFooterContentProperty); }
            set { SetValue(RecentFooterContentProperty, value); }
        }

        public static readonly DependencyProperty RecentFooterContentProperty =
            DependencyProperty.Register(nameof(RecentFooterContent), typeof(object), typeof(DesignerHelperPanel), new PropertyMetadata(null));

        public DataTemplate RecentFooterContentTemplate
        {
            get { return (DataTemplate)GetValue(RecentFooterContentTemplateProperty); }
            set { SetValue(RecentFooterContentTemplateProperty, value); }
        }

        public static readonly DependencyProperty RecentFooterContentTemplateProperty =
            DependencyProperty.Register(nameof(RecentFooterContentTemplate), typeof(DataTemplate), typeof(DesignerHelperPanel), new PropertyMetadata(null));


        public List<string> AllowedTypeNames
        {
            get { return (List<string>)GetValue(AllowedTypeNamesProperty); }
            set { SetValue(AllowedTypeNamesProperty, value); }
        }

        private static void OnAllowedTypeNamesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                (d as DesignerHelperPanel)?.Update();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public ISerializor CurrentDesignerItem
        {
            get { return (ISerializor)GetValue(CurrentDesignerItemProperty); }
            set { SetValue(CurrentDesignerItemProperty, value); }
        }

        public ObservableCollection<ActionButtonViewModel> ActionButtons
        {
            get { return (ObservableCollection<ActionButtonViewModel>)GetValue(ActionButtonsProperty); }
            set { SetValue(ActionButtonsProperty, value); }
        }


        public bool AreRecentItemsVisible
        {
            get { return (bool)GetValue(AreRecentItemsVisibleProperty); }
            set { SetValue(AreRecentItemsVisibleProperty, value); }
        }

        public bool AreTemplatesVisible
        {
            get { return (bool)GetValue(AreTemplatesVisibleProperty); }
            set { SetValue(AreTemplatesVisibleProperty, value); }
        }

        public bool IsPanelVisible
        {
            get { return (bool)GetValue(IsPanelVisibleProperty); }
            set { SetValue(IsPanelVisibleProperty, value); }
        }

        public bool IsBrowseButtonVisible
        {
            get { return (bool)GetValue(IsBrowseButtonVisibleProperty); }
            set { SetValue(IsBrowseButtonVisibleProperty, value); }
        }

        public ICommand BrowseCommand
        {
            get { return (ICommand)GetValue(BrowseCommandProperty); }
            set { SetValue(BrowseCommandProperty, value); }
        }

        public object BrowseCommandParameter
        {
            get { return GetValue(BrowseCommandParameterProperty); }
            set { SetValue(BrowseCommandParameterProperty, value); }
        }

        public object BrowseButtonTooltip
        {
            get { return GetValue(BrowseButtonTooltipProperty); }
            set { SetValue(BrowseButtonTooltipProperty, value); }
        }

        public bool ShowGroupNames
        {
            get { return (bool)GetValue(ShowGroupNamesProperty); }
            set { SetValue(ShowGroupNamesProperty, value); }
        }

        public bool ShowCompactButtons
        {
            get { return (bool)GetValue(ShowCompactButtonsProperty); }
            set { SetValue(ShowCompactButtonsProperty, value); }
        }

        public bool AlwaysAllowClose
        {
            get { return (bool)GetValue(AlwaysAllowCloseProperty); }
            set { SetValue(AlwaysAllowCloseProperty, value); }
        }

        /// <summary>
        /// Runs for both ActionButtons and ShowGroupNames changes. Any exception from the rebuild,
        /// such as a missing style resource, goes to AppMessageExceptionHandler instead of
        /// propagating out of the property change.
        /// </summary>
        private static void OnActionButtonsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                (sender as DesignerHelperPanel)?.UpdateActionButtonsGrouping();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Does nothing unless ActionButtons is non-null and ShowGroupNames is true. Category tabs
        /// are removed and recreated on every call, so repeated calls do not duplicate them. After
        /// rebuilding, the first tab is selected; with templates visible and no buttons, that first
        /// tab is the template tab. FindResource throws if the ActionButtonsItemsControl style
        /// cannot be resolved.
        /// </summary>
        private void UpdateActionButtonsGrouping()
        {
            if (ActionButtons != null)
            {
                if (ShowGroupNames)
                {
                    if (this.AreTemplatesVisible)
                    {
                        // Remove existing group tabs only, in case we're reloading categories.
                        var existingGroupTabs = this.mainTabControl.Items.Cast<TabItem>().Where(tabItem => tabItem != createNewFromTemplateTabItem).ToList();
                        // The tabs to remove were first copied with ToList, because removing from
                        // Items while enumerating it directly would invalidate the enumerator.
                        foreach (var existingGroupTab in existingGroupTabs)
                        {
                            this.mainTabControl.Items.Remove(existingGroupTab);
                        }
                    }
                    else
                    {
                        // Without templates, every tab is removed, including the template tab if
                        // it was present.
                        this.mainTabControl.Items.Clear();
                    }

                    // Create groups of buttons and show tabs for them.
                    var groupedActionButtons = ActionButtons.GroupBy(actionButton => actionButton.Category);
                    // GroupBy yields categories in the order they first appear. For example,
                    // buttons with categories A, B, A give tab A with two buttons, then tab B with
                    // one.
                    foreach (var group in groupedActionButtons)
                    {
                        // Each tab gets its own ItemsControl over a snapshot list of its group, so
                        // later edits to ActionButtons do not show until the next rebuild.
                        var tab = new TabItem()
                        {
                            Header = group.First().Category,
                            Content = new ItemsControl()
                            {
                                Style = (Style)FindResource("ActionButtonsItemsControl"),
                                ItemsSource = group.ToList()
                            }
                        };

                        if (!this.AreTemplatesVisible)
                        {
                            this.mainTabControl.Items.Add(tab);
                        }
                        else
                        {
                            // After the removal above, the template tab is the only item left, so
                            // inserting at Count - 1 keeps it last. Starting from [template], A
                            // goes to index 0 and B to index 1, giving [A, B, template].
                            this.mainTabControl.Items.Insert(this.mainTabControl.Items.Count - 1, tab);
                        }
                    }

                    // Select the first tab if we have one.
                    if (this.mainTabControl != null &&
                        this.mainTabControl.Items != null &&
                        this.mainTabControl.Items.Count > 0)
                    {
                        (this.mainTabControl.Items.GetItemAt(0) as TabItem)!.IsSelected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes designerFileTemplatesList with argument 1 only when the list exists, templates
        /// are shown and AllowedTypeNames has at least one entry. A null or empty AllowedTypeNames
        /// skips the refresh and leaves the current template contents as they are.
        /// </summary>
        public void Update()
        {
            try
            {
                if (this.designerFileTemplatesList != null && AreTemplatesVisible && AllowedTypeNames?.Any() == true)
                {
                    this.designerFileTemplatesList.Update(1);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Seeding runs after InitializeComponent, so the change callbacks it raises can find the
        /// named elements. Because ShowGroupNames and AreTemplatesVisible are still false at that
        /// point, both callbacks return without doing any work.
        /// </summary>
        public DesignerHelperPanel()
        {
            InitializeComponent();
            this.SetCurrentValue(AllowedTypeNamesProperty, new List<string>());
            this.SetCurrentValue(ActionButtonsProperty, new ObservableCollection<ActionButtonViewModel>());
        }

        private void closeHelperOverlayButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // SetCurrentValue keeps a two-way binding on IsPanelVisible in place and pushes
                // false to its source, rather than replacing the binding with a local value.
                this.SetCurrentValue(IsPanelVisibleProperty, false);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
