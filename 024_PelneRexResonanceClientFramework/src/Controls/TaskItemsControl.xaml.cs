/*
 * Holds a collection of TaskControlItem objects for display and turns button clicks into one
 * bubbling ItemClicked routed event. That event's Object is a TaskControlOption, a TaskControlItem
 * or an item's PrimaryOption, depending on which button was pressed. Hover handlers write the
 * hovered option's title and a hover flag onto that option's parent item. IsOldSchool switches the
 * inner items control between two styles taken from this control's resources. Every handler
 * catches exceptions and passes them to AppMessageExceptionHandler.HandleUIException with "UI
 * Policy".
 */
namespace PelneRex.Resonance.ClientFramework.Controls;

using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;

public partial class TaskItemsControl : UserControl
{
    public TaskItemsControl()
    {
        this.InitializeComponent();
        // The property is registered with no default, so without this line TaskControls would be
        // null; creating it here gives each instance its own collection, which a later set or
        // binding can replace.
        this.TaskControls = new ObservableCollection<TaskControlItem>();
    }

    public static readonly DependencyProperty TaskControlsProperty =
        DependencyProperty.Register("TaskControls",
            typeof(ObservableCollection<TaskControlItem>),
            typeof(TaskItemsControl),
            new UIPropertyMetadata());

    public ObservableCollection<TaskControlItem> TaskControls
    {
        get { return (ObservableCollection<TaskControlItem>)GetValue(TaskControlsProperty); }
        set { SetValue(TaskControlsProperty, value); }
    }

    public static readonly DependencyProperty WatermarkImageProperty =
        DependencyProperty.Register("WatermarkImage", typeof(BitmapImage), typeof(TaskItemsControl), new UIPropertyMetadata(null));

    public BitmapImage WatermarkImage
    {
        get { return (BitmapImage)GetValue(WatermarkImageProperty); }
        set { SetValue(WatermarkImageProperty, value); }
    }

    /// <summary>
    /// Defaults to false, and the callback runs only when the value actually changes, so this code
    /// sets the inner style only after IsOldSchool moves away from its current value.
    /// </summary>
    public static readonly DependencyProperty IsOldSchoolProperty =
        DependencyProperty.Register("IsOldSchool", typeof(bool), typeof(TaskItemsControl), new PropertyMetadata(false, OnIsOldSchoolChanged));

    public bool IsOldSchool
    {
        get { return (bool)GetValue(IsOldSchoolProperty); }
        set { SetValue(IsOldSchoolProperty, value); }
    }

    static private void OnIsOldSchoolChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
        try
        {
            var c = sender as TaskItemsControl;
            if (c != null)
            {
                // True picks the "OriginalTaskItemsControl" style; false, or a value that is not a
                // bool, picks "TaskItemsControl". Both are looked up in this control's own
                // Resources.
                if (e.NewValue is bool b && b)
                {
                    c.tasksItemsControl.Style = (Style)c.Resources["OriginalTaskItemsControl"];
                }
                else
                {
                    c.tasksItemsControl.Style = (Style)c.Resources["TaskItemsControl"];
                }
            }
        }
        catch (System.Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Bubbles up the element tree, so an ancestor can handle clicks from any instance; the payload
    /// type depends on the button clicked, so handlers must check the type of Object.
    /// </summary>
    public static readonly RoutedEvent ItemClickedEvent = EventManager.RegisterRoutedEvent("ItemClicked", RoutingStrategy.Bubble, typeof(ObjectRoutedEventHandler<object>), typeof(TaskItemsControl));

    public event ObjectRoutedEventHandler<object> ItemClicked { add { AddHandler(TaskItemsControl.ItemClickedEvent, value); } remove { RemoveHandler(TaskItemsControl.ItemClickedEvent, value); } }

    private void optionButton_Click(object sender, System.Windows.RoutedEventArgs e)
    {
        try
        {
            // Accepts any FrameworkElement whose DataContext is a TaskControlOption, unlike the
            // hover handlers below, which require a Button.
            if (sender is FrameworkElement && (sender as FrameworkElement)!.DataContext is TaskControlOption)
            {
                var dataContext = (sender as FrameworkElement)!.DataContext as TaskControlOption;
                RaiseEvent(new ObjectRoutedEventArgs<object>(TaskItemsControl.ItemClickedEvent)
                {
                    Object = dataContext
                });
            }
        }
        catch (System.Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void Button_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
    {
        try
        {
            if (sender is Button && ((sender as Button)!.DataContext is TaskControlOption))
            {
                var dataContext = (sender as Button)!.DataContext as TaskControlOption;
                // Options without a ParentItem are ignored. For example, hovering an option titled
                // "Print" sets its parent's MouseOverTitle to "Print" and IsMouseOverOption to
                // true.
                if (dataContext!.ParentItem != null)
                {
                    dataContext!.ParentItem!.MouseOverTitle = dataContext!.Title;
                    dataContext!.ParentItem!.IsMouseOverOption = true;
                }
            }
        }
        catch (System.Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void Button_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
    {
        try
        {
            if (sender is Button && ((sender as Button)!.DataContext is TaskControlOption))
            {
                var dataContext = (sender as Button)!.DataContext as TaskControlOption;
                if (dataContext!.ParentItem != null)
                {
                    // Only the flag is cleared; MouseOverTitle keeps the last hovered title until
                    // the next MouseEnter overwrites it.
                    dataContext!.ParentItem!.IsMouseOverOption = false;
                }
            }
        }
        catch (System.Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void primaryButton_Click(object sender, System.Windows.RoutedEventArgs e)
    {
        try
        {
            if (sender is Button && ((sender as Button)!.DataContext is TaskControlItem))
            {
                var dataContext = (sender as Button)!.DataContext as TaskControlItem;
                // File storage items send the item itself, other items send their PrimaryOption,
                // and an item with neither sends nothing.
                if (dataContext!.IsFileStorageItem)
                {
                    RaiseEvent(new ObjectRoutedEventArgs<object>(TaskItemsControl.ItemClickedEvent)
                    {
                        Object = dataContext
                    });
                }
                else if (dataContext != null && dataContext.PrimaryOption != null)
                {
                    RaiseEvent(new ObjectRoutedEventArgs<object>(TaskItemsControl.ItemClickedEvent)
                    {
                        Object = dataContext.PrimaryOption
                    });
                }
            }
        }
        catch (System.Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }
}
