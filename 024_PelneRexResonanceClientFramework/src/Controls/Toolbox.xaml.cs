/*
 * A WPF control that shows groups of toolbox items in a tree and turns clicks, check box toggles,
 * context menu commands and selection changes into its own bubbling routed events. Drag support is
 * attached to the tree view on Loaded and detached on Unloaded. Dragging a toolbox item builds a
 * payload holding the item and a details object, shows it in a popup drag visual and offers only a
 * copy. The context menu learns which item it is for when it opens, and its edit and remove items
 * act on that item. Most handlers pass exceptions to AppMessageExceptionHandler.HandleUIException;
 * the selection handler writes the exception to the console and rethrows it.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Adorners;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.TreeView;
using Telerik.Windows.DragDrop;
using Telerik.Windows.DragDrop.Behaviors;

namespace PelneRex.Resonance.ClientFramework.Controls;

using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

/// <summary>
/// Interaction logic for Toolbox.xaml
/// </summary>
public partial class Toolbox : UserControl
{
    /// <summary>
    /// The registered default is null; the constructor gives each instance its own collection,
    /// because a reference-type default in metadata would be one object shared by every Toolbox.
    /// </summary>
    public static readonly DependencyProperty GroupsProperty = DependencyProperty.Register(
        "Groups",
        typeof(ObservableCollection<ToolboxGroup>),
        typeof(Toolbox),
        new PropertyMetadata(default(ObservableCollection<ToolboxGroup>)));

    public static readonly DependencyProperty IsDraggingEnabledProperty = DependencyProperty.Register("IsDraggingEnabled",
        typeof(bool), typeof(Toolbox), new UIPropertyMetadata(true));

    public static readonly DependencyProperty ShowLargeIconsProperty = DependencyProperty.Register("ShowLargeIcons",
        typeof(bool), typeof(Toolbox), new UIPropertyMetadata(false));

    public static readonly DependencyProperty IsSelectedItemVisibleProperty = DependencyProperty.Register("IsSelectedItemVisible", typeof(bool), typeof(Toolbox), new UIPropertyMetadata(true));

    public static readonly DependencyProperty AreHeadersVisibleProperty = DependencyProperty.Register("AreHeadersVisible",
        typeof(bool), typeof(Toolbox), new PropertyMetadata(true));

    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(nameof(Title),
        typeof(string), typeof(Toolbox), new PropertyMetadata(default(string)));

    /// <summary>
    /// ItemClicked, ItemChecked and ItemUnchecked are raised with the button or check box itself as
    /// the source, so handlers can read the item from that element's DataContext.
    /// </summary>
    public static readonly RoutedEvent ItemClickedEvent = EventManager.RegisterRoutedEvent(
        "ItemClicked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Toolbox));

    public static readonly RoutedEvent ItemCheckedEvent = EventManager.RegisterRoutedEvent(
        "ItemChecked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Toolbox));

    public static readonly RoutedEvent ItemUncheckedEvent = EventManager.RegisterRoutedEvent(
        "ItemUnchecked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Toolbox));

    /// <summary>
    /// Raised just before the item is taken out of its parent's Children, so handlers still find it
    /// in the tree; the source is the menu item that was clicked.
    /// </summary>
    public static readonly RoutedEvent BeforeItemRemovedEvent = EventManager.RegisterRoutedEvent(
        "BeforeItemRemoved", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Toolbox));

    public static readonly RoutedEvent EditItemClickedEvent = EventManager.RegisterRoutedEvent(
        "EditItemClicked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Toolbox));

    /// <summary>
    /// Carries typed old and new view models, so subscribers need no cast from object.
    /// </summary>
    public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent("SelectionChanged",
        RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<TreeViewItemViewModel>), typeof(Toolbox));

    public Toolbox()
    {
        // Must run first, because the generated fields such as toolboxTreeView only exist after
        // the XAML is loaded.
        this.InitializeComponent();

        this.Groups = new ObservableCollection<ToolboxGroup>();
    }

    public ObservableCollection<ToolboxGroup> Groups
    {
        get => (ObservableCollection<ToolboxGroup>)this.GetValue(GroupsProperty);
        set => this.SetValue(GroupsProperty, value);
    }

    public bool IsDraggingEnabled
    {
        get => (bool)this.GetValue(IsDraggingEnabledProperty);
        set => this.SetValue(IsDraggingEnabledProperty, value);
    }

    public bool ShowLargeIcons
    {
        get => (bool)this.GetValue(ShowLargeIconsProperty);
        set => this.SetValue(ShowLargeIconsProperty, value);
    }

    public bool IsSelectedItemVisible
    {
        get => (bool)this.GetValue(IsSelectedItemVisibleProperty);
        set => this.SetValue(IsSelectedItemVisibleProperty, value);
    }

    public bool AreHeadersVisible
    {
        get => (bool)this.GetValue(AreHeadersVisibleProperty);
        set => this.SetValue(AreHeadersVisibleProperty, value);
    }

    public string? Title
    {
        get => (string?)this.GetValue(TitleProperty);
        set => this.SetValue(TitleProperty, value);
    }

    /// <summary>
    /// The wrappers go through AddHandler and RemoveHandler, so subscribing here and handling the
    /// bubbling event on an ancestor both receive the same raised instances.
    /// </summary>
    public event RoutedEventHandler BeforeItemRemoved
    {
        add => this.AddHandler(BeforeItemRemovedEvent, value);
        remove => this.RemoveHandler(BeforeItemRemovedEvent, value);
    }

    public event RoutedEventHandler EditItemClicked
    {
        add => this.AddHandler(EditItemClickedEvent, value);
        remove => this.RemoveHandler(EditItemClickedEvent, value);
    }

    public event RoutedEventHandler ItemClicked
    {
        add => this.AddHandler(ItemClickedEvent, value);
        remove => this.RemoveHandler(ItemClickedEvent, value);
    }

    public event RoutedEventHandler ItemChecked
    {
        add => this.AddHandler(ItemCheckedEvent, value);
        remove => this.RemoveHandler(ItemCheckedEvent, value);
    }

    public event RoutedEventHandler ItemUnchecked
    {
        add => this.AddHandler(ItemUncheckedEvent, value);
        remove => this.RemoveHandler(ItemUncheckedEvent, value);
    }

    public event RoutedPropertyChangedEventHandler<TreeViewItemViewModel> SelectionChanged
    {
        add => this.AddHandler(SelectionChangedEvent, value);
        remove => this.RemoveHandler(SelectionChangedEvent, value);
    }

    /// <summary>
    /// Registers with Telerik's DragDropManager on toolboxTreeView only; it is called from Loaded
    /// and undone by RemoveDragDropHandlers on Unloaded.
    /// </summary>
    private void AddDragDropHandlers()
    {
        DragDropManager.AddDragInitializeHandler(
            this.toolboxTreeView,
            this.OnDragInitialize);

        DragDropManager.AddGiveFeedbackHandler(
            this.toolboxTreeView,
            this.OnGiveFeedback);
    }

    private void RemoveDragDropHandlers()
    {
        // Uses the same instance methods as AddDragDropHandlers, so the delegates compare equal
        // and the earlier registrations are the ones removed.
        DragDropManager.RemoveDragInitializeHandler(
            this.toolboxTreeView,
            this.OnDragInitialize);

        DragDropManager.RemoveGiveFeedbackHandler(
            this.toolboxTreeView,
            this.OnGiveFeedback);
    }

    /// <summary>
    /// Starts a drag only when the pressed element belongs to a tree item whose DataContext is a
    /// ToolboxItem; every other press is handled with no allowed effects.
    /// </summary>
    private void OnDragInitialize(object? sender, DragInitializeEventArgs e)
    {
        try
        {
            // The press usually lands on an element inside the item's template, so when the source
            // is not a TreeViewItem itself, its nearest TreeViewItem ancestor is used.
            var originalSource = e.OriginalSource as TreeViewItem ?? (e.OriginalSource as FrameworkElement)?.ParentOfType<TreeViewItem>();
            var data = (originalSource as FrameworkElement)?.DataContext as ToolboxItem;
            if (data != null)
            {
                var dropDetails = new DragDropIndicationDetails { CurrentDraggedItem = data };

                // The same item is stored under "DraggedData", under "DropDetails" through the
                // details object, and under the ToolboxItem type, so a drop target can read it by
                // any of these keys.
                var payload = DragDropPayloadManager.GeneratePayload(null);
                payload.SetData("DraggedData", data);
                payload.SetData("DropDetails", dropDetails);
                e.Data = payload;

                // The popup renders the details object through the ToolboxItemDragTemplate
                // resource; FindResource throws if that key cannot be found, which lands in the
                // catch block below.
                e.DragVisual = new PopupDragVisual
                {
                    Content = dropDetails,
                    ContentTemplate = (DataTemplate)this.FindResource("ToolboxItemDragTemplate"),
                    IsDraggingMultipleItems = false
                };
                payload.SetData(typeof(ToolboxItem), data);

                // Places the drag visual at the point where the press began relative to the item,
                // so the pointer keeps its position over the visual.
                e.DragVisualOffset = e.RelativeStartPoint;
                // Only a copy is offered, so a drop target cannot treat the drag as a move out of
                // the toolbox.
                e.AllowedEffects = DragDropEffects.Copy;
                e.Handled = true;
            }
            else
            {
                // With no allowed effects, a press on a group header or empty space does not turn
                // into a drag operation.
                e.AllowedEffects = DragDropEffects.None;
                e.Handled = true;
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Forces the arrow cursor for the whole drag, whatever effect the current target reports;
    /// Handled keeps the default feedback cursor from replacing it.
    /// </summary>
    private void OnGiveFeedback(object? sender, Telerik.Windows.DragDrop.GiveFeedbackEventArgs e)
    {
        e.SetCursor(Cursors.Arrow);
        e.Handled = true;
    }

    /// <summary>
    /// Only a visible check box raises ItemChecked; a check box that is hidden or collapsed when it
    /// becomes checked raises nothing.
    /// </summary>
    private void itemCheckBox_Checked(object sender, RoutedEventArgs e)
    {
        try
        {
            if (sender is FrameworkElement src && src.Visibility == Visibility.Visible)
            {
                this.RaiseEvent(new RoutedEventArgs(ItemCheckedEvent, src));
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Mirrors itemCheckBox_Checked, with the same visibility rule, for ItemUnchecked.
    /// </summary>
    private void itemCheckBox_Unchecked(object sender, RoutedEventArgs e)
    {
        try
        {
            if (sender is FrameworkElement src && src.Visibility == Visibility.Visible)
            {
                this.RaiseEvent(new RoutedEventArgs(ItemUncheckedEvent, src));
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Same visibility rule as the check box handlers: a button that is not visible raises no
    /// ItemClicked.
    /// </summary>
    private void itemButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            if (sender is FrameworkElement src && src.Visibility == Visibility.Visible)
            {
                this.RaiseEvent(new RoutedEventArgs(ItemClickedEvent, src));
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// The menu item's DataContext is the ToolboxItem set by mainGrid_ContextMenuOpening;
    /// EditItemClicked is raised only when that item has IsEditAllowed, with the menu item as
    /// source.
    /// </summary>
    private void editMenuItem_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            if (e.OriginalSource is FrameworkElement originalSource)
            {
                if (originalSource.DataContext is ToolboxItem toolboxItem)
                {
                    if (toolboxItem.IsEditAllowed)
                    {
                        this.RaiseEvent(new RoutedEventArgs(EditItemClickedEvent, sender));
                    }
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Copies the DataContext of the right-clicked element onto the grid's context menu so its menu
    /// items act on that ToolboxItem; when the click is not over a toolbox item the menu keeps the
    /// DataContext it already had.
    /// </summary>
    private void mainGrid_ContextMenuOpening(object sender, ContextMenuEventArgs e)
    {
        try
        {
            if (sender is Grid grid && grid.ContextMenu != null)
            {
                if (e.OriginalSource is FrameworkElement originalSource)
                {
                    if (originalSource.DataContext is ToolboxItem toolboxItem)
                    {
                        var contextMenu = grid.ContextMenu;
                        contextMenu.DataContext = toolboxItem;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Requires IsRemoveAllowed on the item taken from the menu's DataContext; the item is then
    /// removed from its parent's Children collection, which takes it out of the bound tree.
    /// </summary>
    private void removeMenuItem_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            if (e.OriginalSource is FrameworkElement originalSource)
            {
                if (originalSource.DataContext is ToolboxItem treeViewItemViewModel)
                {
                    if (treeViewItemViewModel.IsRemoveAllowed)
                    {
                        // Raised before Remove on purpose; a handler that throws skips the
                        // removal, since the exception goes straight to the catch block.
                        this.RaiseEvent(new RoutedEventArgs(BeforeItemRemovedEvent, sender));
                        treeViewItemViewModel.Parent!.Children.Remove(treeViewItemViewModel);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void toolboxTreeView_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
    {
        try
        {
            // mark this item as selected before showing the popup menu
            if (e.OriginalSource is FrameworkElement originalSource)
            {
                if (originalSource.DataContext is ToolboxItem treeViewItemViewModel)
                {
                    // Selecting and checking the item on right-button down makes the item the menu
                    // acts on also the one shown as selected in the tree.
                    treeViewItemViewModel.IsSelected = true;
                    treeViewItemViewModel.IsChecked = true;
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void thisControl_Loaded(object sender, RoutedEventArgs e)
    {
        try
        {
            // Paired with thisControl_Unloaded, so a control that is unloaded and loaded again
            // keeps a single registration of each drag handler.
            this.AddDragDropHandlers();
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void thisControl_Unloaded(object sender, RoutedEventArgs e)
    {
        try
        {
            this.RemoveDragDropHandlers();
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Only a non-null TreeViewItemViewModel is forwarded; clearing the selection raises no
    /// SelectionChanged, and a null OldValue passes through the cast as null.
    /// </summary>
    private void toolboxTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        try
        {
            if (e.NewValue is TreeViewItemViewModel newValue)
            {
                // Change the route of the event so the bindings know the correct source.
                // This was done so you don't have to have a separate SelectionChanged
                // call in the xaml to convert e.NewValue to e.NewValue.SelectedItem 
                // and figure out the right view model type to cast it to
                this.RaiseEvent(
                new RoutedPropertyChangedEventArgs<TreeViewItemViewModel>((TreeViewItemViewModel)e.OldValue, newValue, SelectionChangedEvent));
            }
        }
        catch (Exception exception)
        {
            // Unlike the other handlers, the exception is logged and rethrown rather than passed
            // to AppMessageExceptionHandler.
            Console.WriteLine(exception);
            throw;
        }
    }
}
