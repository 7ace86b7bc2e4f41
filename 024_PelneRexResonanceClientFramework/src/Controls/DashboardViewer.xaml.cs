/*
 * Shows a Dashboard's cells in a grid by loading a page-part plugin for each cell, choosing its
 * configuration from a per-user override, the cell's container or the part's own default, and
 * passing the dashboard context to the parts that take it. Setting Dashboard re-renders the grid
 * and subscribes to the dashboard's save event; setting Context subscribes to its collection
 * changes and pushes the context to eligible parts. PagePartMapping links every rendered part to
 * its container; context forwarding and the saving of per-user configuration when a part raises
 * ConfigurationAppliedEvent both go through it. Cells still loading in the background get a
 * placeholder and are re-rendered on the dispatcher once their flag clears, and AllPartsLoaded is
 * raised when the last one finishes. Initialise must supply the host and plugins before a render
 * can produce any cells.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.PageParts;
using PelneRex.Shared;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Plugins;
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using Strings = PelneRex.Client.Globalization.Shared;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    using TextBlock = System.Windows.Controls.TextBlock;
    /// <summary>
    /// Interaction logic for DashboardViewer.xaml
    /// </summary>
    public partial class DashboardViewer : UserControl
    {
        /// <summary>
        /// Track whether this instance is currently subscribed to the dashboard's save event and
        /// the context's collection changes, so Loaded and Unloaded neither subscribe twice nor
        /// unsubscribe something never subscribed; the property-changed callbacks keep these in
        /// step as well.
        /// </summary>
        private bool _dashboardEventsRegistered = false;
        private bool _dashboardContextEventsRegistered = false;

        public static readonly DependencyProperty DashboardProperty =
            DependencyProperty.Register(
                "Dashboard",
                typeof(Dashboard),
                typeof(DashboardViewer),
                new UIPropertyMetadata(
                    defaultValue: null,
                    propertyChangedCallback: new PropertyChangedCallback(OnDashboardChanged)));

        /// <summary>
        /// Defaults to true. When true it allows loading and saving per-user configuration
        /// overrides and forwarding context to parts; when false, parts keep their own
        /// IsConfigurationAllowed value and receive no context.
        /// </summary>
        public static readonly DependencyProperty UsePersonalizationProperty =
            DependencyProperty.Register(
                "UsePersonalization",
                typeof(bool),
                typeof(DashboardViewer),
                new UIPropertyMetadata(
                    defaultValue: true));

        public static readonly DependencyProperty ContextProperty =
            DependencyProperty.Register(
                "Context",
                typeof(DashboardContext),
                typeof(DashboardViewer),
                new UIPropertyMetadata(defaultValue: null, propertyChangedCallback: new PropertyChangedCallback(OnContextChanged)));

        /// <summary>
        /// In design mode every part allows configuration and no per-user override is loaded, so
        /// parts show the container's stored configuration.
        /// </summary>
        public static readonly DependencyProperty IsInDesignModeProperty =
            DependencyProperty.Register(
                "IsInDesignMode",
                typeof(bool),
                typeof(DashboardViewer),
                new PropertyMetadata(defaultValue: false));

        /// <summary>
        /// Cells drawn with a placeholder while their data loads in the background; each entry is
        /// removed when its cell finishes, and AllPartsLoaded fires when the list becomes empty
        /// after such a removal.
        /// </summary>
        private List<DashboardCellInfo> CellsPendingLoad { get; }

        // Create a custom routed event by first registering a RoutedEventID 
        // This event uses the bubbling routing strategy 
        public static readonly RoutedEvent AllPartsLoadedEvent = EventManager.RegisterRoutedEvent(
            "AllPartsLoaded", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DashboardViewer));

        static DashboardViewer()
        {
            // A class handler runs for every DashboardViewer through which a PagePart's
            // ConfigurationAppliedEvent is routed, so no per-instance subscription is needed.
            EventManager.RegisterClassHandler(typeof(DashboardViewer), PagePart.ConfigurationAppliedEvent, new RoutedEventHandler(OnConfigurationAppliedEvent));
        }

        public DashboardViewer()
        {
            InitializeComponent();
            PagePartMapping = new Dictionary<PagePart, PagePartContainer>();
            CellsPendingLoad = new List<DashboardCellInfo>();
        }

        /// <summary>
        /// Null until Initialise is called; RenderDashboard adds no cells while it is null.
        /// </summary>
        private IClientPageHost PageHost { get; set; }

        private List<PluginInfo> PagePartPlugins { get; set; }

        /// <summary>
        /// Keyed by the part instance created in RenderCell; cleared on every render, so only parts
        /// from the latest render are found here.
        /// </summary>
        public Dictionary<PagePart, PagePartContainer> PagePartMapping { get; }

        public DashboardContext Context
        {
            get { return (DashboardContext)GetValue(ContextProperty); }
            set { SetValue(ContextProperty, value); }
        }

        public Dashboard Dashboard
        {
            get { return (Dashboard)GetValue(DashboardProperty); }
            set { SetValue(DashboardProperty, value); }
        }

        public bool UsePersonalization
        {
            get { return (bool)GetValue(UsePersonalizationProperty); }
            set { SetValue(UsePersonalizationProperty, value); }
        }

        public bool IsInDesignMode
        {
            get { return (bool)GetValue(IsInDesignModeProperty); }
            set { SetValue(IsInDesignModeProperty, value); }
        }

        /// <summary>
        /// Unsubscribes from the old dashboard before rendering and subscribes to the new one
        /// after, so at most one dashboard's save event drives re-rendering.
        /// </summary>
        private static void OnDashboardChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var viewer = (DashboardViewer)sender;
                var oldD = e.OldValue as Dashboard;
                if (oldD != null)
                {
                    oldD.OnSaveOrPagePartSave -= viewer.DashboardViewer_OnSaveOrPagePartSave;
                    viewer._dashboardEventsRegistered = false;
                }
                // WPF calls this callback after the new value is stored, so RenderDashboard
                // already reads the new Dashboard here.
                viewer.RenderDashboard();
                var newD = e.NewValue as Dashboard;
                if (newD != null)
                {
                    newD.OnSaveOrPagePartSave += viewer.DashboardViewer_OnSaveOrPagePartSave;
                    viewer._dashboardEventsRegistered = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Moves the collection-change subscription to the new context, then pushes the whole
        /// context to eligible parts; a null new context leaves the viewer unsubscribed.
        /// </summary>
        private static void OnContextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var viewer = (DashboardViewer)sender;
                var oldD = e.OldValue as DashboardContext;
                if (oldD != null)
                {
                    oldD.CollectionChanged -= viewer.Context_CollectionChanged;
                    viewer._dashboardContextEventsRegistered = false;
                }
                var newD = e.NewValue as DashboardContext;
                if (newD != null)
                {
                    newD.CollectionChanged += viewer.Context_CollectionChanged;
                    viewer._dashboardContextEventsRegistered = true;
                }
                viewer.ApplyNewContext();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Only additions, and resets that carry items, are forwarded, and each added
        /// DashboardContextItem is passed by name; removals, replacements and moves do not reach
        /// the parts.
        /// </summary>
        private void Context_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if ((e.Action == NotifyCollectionChangedAction.Add ||
                e.Action == NotifyCollectionChangedAction.Reset) &&
                e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    var dci = item as DashboardContextItem;
                    if (dci != null)
                    {
                        HandleContextChange(dci);
                    }
                }
            }
        }

        private void ApplyNewContext()
        {
            HandleContextChange(this.Context);
        }

        /// <summary>
        /// A dashboard save rebuilds the whole grid from the dashboard's cells, which discards
        /// every current part and its mapping.
        /// </summary>
        private void DashboardViewer_OnSaveOrPagePartSave(object sender, EventArgs e)
        {
            try
            {
                RenderDashboard();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public event RoutedEventHandler AllPartsLoaded
        {
            add { AddHandler(AllPartsLoadedEvent, value); }
            remove { RemoveHandler(AllPartsLoadedEvent, value); }
        }

        /// <summary>
        /// The class handler is static, so the sender is cast back to the viewer the event is
        /// passing through.
        /// </summary>
        private static void OnConfigurationAppliedEvent(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as DashboardViewer)?.OnConfigurationAppliedEvent(e);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Saves a part's new configuration as a local user setting keyed by its container's
        /// VersionControlID, which is the same ID RenderCell uses to load the override. Parts
        /// absent from PagePartMapping, such as those from an earlier render, are ignored.
        /// </summary>
        private void OnConfigurationAppliedEvent(RoutedEventArgs e)
        {
            try
            {
                if (this.UsePersonalization)
                {
                    if (e.OriginalSource is PagePart)
                    {
                        var part = (PagePart)e.OriginalSource;
                        if (this.PagePartMapping.ContainsKey(part))
                        {
                            var mapping = this.PagePartMapping[part];
                            var instanceName = mapping.VersionControlID.ToString();
                            this.PageHost.CurrentSession.SetLocalUserSetting<PagePartConfiguration>(instanceName, part.Configuration);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Wrapped and rethrown; the static handler above catches it and reports it through
                // the UI exception handler.
                throw ClientPelneRexException.FailedToHandleConfigurationBeingAppliedOnPagePart(ex);
            }
        }

        /// <summary>
        /// Only CopyDashboardToClipboard is enabled here; for any other command CanExecute is left
        /// as it was.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.CopyDashboardToClipboard)
                {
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
                if (e.Command == ResonanceCommands.CopyDashboardToClipboard)
                {
                    // Copies the mainGrid element as rendered, then reports success in the status
                    // bar.
                    UIHelper.CopyUIElementToClipboard(mainGrid);
                    UIHelper.SetStatusBarText(Strings.DashboardCopiedToClipboard);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Only stores the host and plugins and does not render; a Dashboard set before this call
        /// yields an empty grid until RenderDashboard runs again.
        /// </summary>
        public void Initialise(
            IClientPageHost pageHost,
            List<PluginInfo> plugins)
        {
            this.PageHost = pageHost;
            this.PagePartPlugins = plugins;
        }

        /// <summary>
        /// Pushes the viewer's Context to parts that are context-aware and whose configuration is
        /// locked, and only when personalization is on; parts that allow configuration keep their
        /// own settings.
        /// </summary>
        private void HandleContextChange(
            DashboardContext newContext)
        {
            try
            {
                foreach (var child in this.PagePartMapping.Keys)
                {
                    var container = this.PagePartMapping[child];

                    if (container.IsContextAware && 
                        this.UsePersonalization == true &&
                        child.IsConfigurationAllowed == false)
                    {
                        child.HandleContextChange(Context);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToHandleDashboardContextChangeForNewContext(ex);
            }
        }
        /// <summary>
        /// Same filter as the whole-context overload, but also passes the changed item's name so a
        /// part can react to that single entry.
        /// </summary>
        private void HandleContextChange(
            DashboardContextItem changedItem)
        {
            try
            {
                foreach (var child in this.PagePartMapping.Keys)
                {
                    var container = this.PagePartMapping[child];

                    if (container.IsContextAware &&
                        this.UsePersonalization == true &&
                        child.IsConfigurationAllowed == false)
                    {
                        child.HandleContextChange(Context, changedItem.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToHandleDashboardContextChangeForItem(ex, changedItem.Name);
            }
        }

        /// <summary>
        /// The wait cursor is reset in the finally block even when a render fails. A failing cell
        /// is wrapped and rethrown, which ends the loop and leaves the following cells unrendered.
        /// </summary>
        public void RenderDashboard()
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                // The grid, the mapping and the pending cells are all cleared so that parts from an
                // earlier render no longer receive context changes, save configuration or re-render.
                this.previewGrid.Children.Clear();
                this.PagePartMapping.Clear();
                foreach (var pending in this.CellsPendingLoad)
                {
                    pending.Cell.PropertyChanged -= DashboardCell_PropertyChanged;
                }
                this.CellsPendingLoad.Clear();
                this.previewGrid.UpdateLayoutGrid();

                // Cells are drawn only after Dashboard is set and Initialise has supplied the host
                // and plugins; otherwise the grid stays empty.
                if (this.Dashboard != null &&
                    this.PageHost != null &&
                    this.PagePartPlugins != null)
                {
                    foreach (var cell in this.Dashboard.Cells)
                    {
                        RenderCell(cell);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToRenderDashboardProvided(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Turns one cell into grid content: the loaded part when the container names a plugin, a
        /// message if loading fails, a loading text while the cell is pending, otherwise nothing.
        /// </summary>
        private void RenderCell(DashboardCell cell)
        {
            try
            {
                UIElement? cellContent = null;
                string? text = null;

                // A null container counts as having no plugin type.
                if (string.IsNullOrEmpty(cell.Container?.PluginType) == false)
                {
                    var part = ClientPluginHelper.LoadPagePartUI(PagePartPlugins, cell.Container.PluginType, this.PageHost);
                    if (part != null)
                    {
                        cellContent = part;
                        // The header is shown only when the container asks for it and has a
                        // non-empty title.
                        part.IsHeaderVisible = cell.Container.IsTitleVisible;

                        part.Title = cell.Container.Title;
                        if (string.IsNullOrEmpty(cell.Container.Title))
                        {
                            part.IsHeaderVisible = false;
                        }

                        var handled = false;

                        if (IsInDesignMode)
                        {
                            part.IsConfigurationAllowed = true;
                        }
                        else
                        {
                            // With personalization allowed, a stored user override, looked up by
                            // VersionControlID or Guid.Empty when that is missing, wins over the
                            // container's configuration. The part allows configuration whether or
                            // not an override exists.
                            if (this.UsePersonalization && cell.Container.AllowPersonalization)
                            {
                                var personalization = ClientDashboardHelper.LoadPagePartConfigurationOverride(
                                    this.PageHost.CurrentSession,
                                    cell.Container.VersionControlID ?? Guid.Empty);
                                if (personalization != null)
                                {
                                    part.Configuration = personalization;
                                    handled = true;
                                }

                                part.IsConfigurationAllowed = true;
                            }
                            else if (this.UsePersonalization && cell.Container.AllowPersonalization == false)
                            {
                                part.IsConfigurationAllowed = false;
                            }
                        }

                        // With no override, the container's configuration is applied; when the
                        // container has none, the part's default is written back into the
                        // container, so the dashboard model itself changes.
                        if (handled == false)
                        {
                            if (cell.Container.Configuration != null)
                            {
                                part.Configuration = cell.Container.Configuration;
                            }
                            else
                            {
                                cell.Container.Configuration = part.Configuration;
                            }
                        }

                        // Registering the part lets context changes and ConfigurationAppliedEvent
                        // find its container.
                        this.PagePartMapping[part] = cell.Container;
                    }
                    else
                    {
                        // The plugin type is set but no part could be loaded, so a message takes
                        // the part's place.
                        text = Strings.DashboardPartCouldLoaded;
                    }
                }
                else if (cell.IsPendingBackgroundLoad)
                {
                    text = Strings.LoadingWithEllipsis;
                }
                else
                {
                    // An empty text adds no content, so the cell stays blank and is not tracked
                    // even if it was pending.
                    text = string.Empty;
                }

                if (string.IsNullOrEmpty(text) == false)
                {
                    cellContent = new TextBlock()
                    {
                        Text = text,
                        TextAlignment = TextAlignment.Center,
                        VerticalAlignment = VerticalAlignment.Center,
                        TextWrapping = TextWrapping.Wrap,
                        TextTrimming = TextTrimming.CharacterEllipsis,
                    };
                }

                if (cellContent != null)
                {
                    // Position and span come straight from the cell, so cells that overlap in the
                    // model overlap in the grid.
                    Grid.SetColumn(cellContent, cell.ColumnIndex);
                    Grid.SetColumnSpan(cellContent, cell.ColumnSpan);
                    Grid.SetRow(cellContent, cell.RowIndex);
                    Grid.SetRowSpan(cellContent, cell.RowSpan);

                    this.previewGrid.Children.Add(cellContent);

                    // A pending cell, even one that loaded a part, is tracked and watched for the
                    // end of its load; context is pushed to it only when it is rendered again.
                    if (cell.IsPendingBackgroundLoad)
                    {
                        this.CellsPendingLoad.Add(new DashboardCellInfo
                        {
                            Cell = cell,
                            CellContent = cellContent
                        });
                        cell.PropertyChanged += DashboardCell_PropertyChanged;
                    }
                    else
                    {
                        // Gives a newly rendered part the current context at once, under the same
                        // conditions as HandleContextChange and only if Context is set.
                        if (cellContent is PagePart pagePart &&
                            this.Context != null &&
                            cell.Container.IsContextAware &&
                            this.UsePersonalization == true &&
                            pagePart.IsConfigurationAllowed == false)
                        {
                            pagePart.HandleContextChange(Context);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToRenderDashboardCellProvided(ex);
            }
        }

        /// <summary>
        /// Acts only when IsPendingBackgroundLoad turns false. The handler unsubscribes straight
        /// away so a later change to the flag cannot schedule a second re-render, and the re-render
        /// is queued on the control's dispatcher rather than run inside the notification.
        /// </summary>
        private void DashboardCell_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (sender is DashboardCell cell &&
                    e.PropertyName == nameof(cell.IsPendingBackgroundLoad) &&
                    cell.IsPendingBackgroundLoad == false)
                {
                    cell.PropertyChanged -= DashboardCell_PropertyChanged;

                    Dispatcher.BeginInvoke(DispatcherPriority.Normal, () =>
                    {
                        // If a full render ran in the meantime, the placeholder is gone from
                        // CellsPendingLoad and cellInfo is null, so nothing is removed from the
                        // grid.
                        var cellInfo = CellsPendingLoad.Where(cellInfo => cellInfo.Cell == cell).FirstOrDefault();
                        if (cellInfo?.CellContent != null &&
                            this.previewGrid.Children.Contains(cellInfo.CellContent))
                        {
                            this.previewGrid.Children.Remove(cellInfo.CellContent);
                        }
                        CellsPendingLoad.Remove(cellInfo!);
                        try
                        {
                            // The cell is no longer pending, so this render either places its real
                            // content or nothing, and does not add it back to CellsPendingLoad.
                            // Its own catch lets the completion check below still run if the cell
                            // fails.
                            RenderCell(cell);
                        }
                        catch (Exception ex)
                        {
                            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                        }

                        // Raised only when the last pending cell finishes; a dashboard with no
                        // pending cells never raises it.
                        if (CellsPendingLoad.Any() == false)
                        {
                            this.RaiseEvent(new RoutedEventArgs(AllPartsLoadedEvent));
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Restores the subscriptions dropped by Unloaded when the control re-enters the visual
        /// tree; the flags stop the callbacks' subscriptions from being doubled.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!_dashboardEventsRegistered && this.Dashboard != null)
                {
                    this.Dashboard.OnSaveOrPagePartSave += DashboardViewer_OnSaveOrPagePartSave;
                    _dashboardEventsRegistered = true;
                }
                if (!_dashboardContextEventsRegistered && this.Context != null)
                {
                    this.Context.CollectionChanged += Context_CollectionChanged;
                    _dashboardContextEventsRegistered = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Drops the subscriptions while the control is out of the visual tree, so the dashboard
        /// and context stop calling into it until it loads again.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this._dashboardEventsRegistered && this.Dashboard != null)
                {
                    this.Dashboard.OnSaveOrPagePartSave -= DashboardViewer_OnSaveOrPagePartSave;
                    _dashboardEventsRegistered = false;
                }
                if (this._dashboardContextEventsRegistered && this.Context != null)
                {
                    this.Context.CollectionChanged -= Context_CollectionChanged;
                    _dashboardContextEventsRegistered = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Pairs a pending cell with the placeholder shown for it, so that placeholder can be
        /// removed from the grid when the cell is re-rendered.
        /// </summary>
        private class DashboardCellInfo
        {
            public DashboardCell Cell { get; set; }
            public UIElement? CellContent { get; set; }
        }
    }
}
