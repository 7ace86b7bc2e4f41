/*
 * Shows TaskButton objects grouped into titled TaskButtonGroup entries held in a TaskButtonGroups
 * collection. A click on any task is reported as a bubbling TaskClicked routed event whose
 * TaskEventArgs carry the clicked TaskButton. The constructor creates the group collection and
 * makes it the data context of treeTasks. Callers fill Groups, may call SortGroups to order them
 * by Title, and can toggle ShowCategories, which forces a layout pass. Each handler catches
 * exceptions and passes them to AppMessageExceptionHandler.HandleUIException with "UI Policy".
 */
namespace PelneRex.Resonance.ClientFramework.Controls;

using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;

/// <summary>
/// Interaction logic for TaskPanel.xaml
/// </summary>
public partial class TaskPanel : UserControl
{
    public TaskPanel()
    {
        this.InitializeComponent();
        this.Groups = new TaskButtonGroups();
        // The tree's DataContext is set once, to the instance created on the line above;
        // OnGroupsChanged reads a new value but does not touch treeTasks.
        this.treeTasks.DataContext = this.Groups;
    }

    public static readonly DependencyProperty ShowCategoriesProperty =
        DependencyProperty.Register("ShowCategories", typeof(bool), typeof(TaskPanel), new PropertyMetadata(true, OnShowCategoriesChanged));

    public bool ShowCategories
    {
        get { return (bool)GetValue(ShowCategoriesProperty); }
        set { SetValue(ShowCategoriesProperty, value); }
    }

    static private void OnShowCategoriesChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
    {
        try
        {
            var panel = (TaskPanel)obj;

            // The callback does nothing itself beyond forcing a layout pass of the panel.
            panel.UpdateLayout();
        }
        catch (System.Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    public static readonly DependencyProperty GroupsProperty =
        DependencyProperty.Register("Groups", typeof(TaskButtonGroups), typeof(TaskPanel), new PropertyMetadata(OnGroupsChanged));

    public TaskButtonGroups Groups
    {
        get { return (TaskButtonGroups)GetValue(GroupsProperty); }
        set { SetValue(GroupsProperty, value); }
    }

    static private void OnGroupsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
    {
        try
        {
            var panel = (TaskPanel)sender;
            var newGroups = (TaskButtonGroups)args.NewValue;
        }
        catch (System.Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    public static readonly DependencyProperty NoItemsTextProperty =
        DependencyProperty.Register("NoItemsText", typeof(string), typeof(TaskPanel), new PropertyMetadata(null));

    public string NoItemsText
    {
        get { return (string)GetValue(NoItemsTextProperty); }
        set { SetValue(NoItemsTextProperty, value); }
    }

    public void SortGroups()
    {
        try
        {
            // Passes Groups, the property name Title and ascending direction to
            // CollectionViewHelper.ApplySorting; nothing in this class calls SortGroups, so
            // callers run it after filling Groups.
            CollectionViewHelper.ApplySorting(this.Groups, "Title", ListSortDirection.Ascending);
        }
        catch (System.Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    public delegate void TaskClickedEventHandler(object sender, TaskEventArgs e);
    public static readonly RoutedEvent TaskClickedEvent = EventManager.RegisterRoutedEvent("TaskClicked", RoutingStrategy.Bubble, typeof(TaskClickedEventHandler), typeof(TaskPanel));

    public event TaskClickedEventHandler TaskClicked { add { AddHandler(TaskClickedEvent, value); } remove { RemoveHandler(TaskClickedEvent, value); } }

    private void TaskButton_Click(object sender, System.Windows.RoutedEventArgs e)
    {
        try
        {
            // Uses e.Source rather than sender, so the DataContext comes from the element that
            // raised Click even when this handler is attached on a container higher up; sources
            // whose DataContext is not a TaskButton are ignored.
            var element = e.Source as FrameworkElement;
            if (element != null)
            {
                var task = element.DataContext as TaskButton;
                if (task != null)
                {
                    RaiseEvent(new TaskEventArgs(TaskClickedEvent, task));
                }
            }
        }
        catch (System.Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }
}

/// <summary>
/// Adds no behaviour to ObservableCollection, so adds and removes raise the usual collection change
/// notifications.
/// </summary>
public class TaskButtonGroups : ObservableCollection<TaskButtonGroup>
{
    public TaskButtonGroups()
    {
    }
}

public class TaskButtonGroup
{
    public string Key { get; set; }
    public string Icon { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public ObservableCollection<TaskButton> TaskButtons { get; set; }

    /// <summary>
    /// Uses the title as Key too; for example, new TaskButtonGroup("Reports") gives Key "Reports",
    /// Title "Reports", and null Description and Icon.
    /// </summary>
    public TaskButtonGroup(string title)
        : this(title, title, null, null)
    {
    }

    public TaskButtonGroup(string title, string description)
        : this(title, title, description, null)
    {
    }

    public TaskButtonGroup(string key, string title, string description)
        : this(key, title, description, null)
    {
    }

    /// <summary>
    /// Every shorter constructor chains here, so TaskButtons is a new empty collection, not null,
    /// after construction.
    /// </summary>
    public TaskButtonGroup(string key, string title, string description, string image)
    {
        this.Key = key;
        this.Title = title;
        this.Description = description;
        this.Icon = image;
        this.TaskButtons = new ObservableCollection<TaskButton>();
    }
}

public class TaskButton
{
    public string Key { get; set; }
    public string Icon { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public object Tag { get; set; }

    public bool ShowToolTip { get; set; }

    /// <summary>
    /// Uses the title as Key and leaves Icon null; for example, new TaskButton("Open", "Opens a
    /// file") gives Key "Open" and Title "Open". Tag stays null and ShowToolTip false unless set
    /// later.
    /// </summary>
    public TaskButton(string title, string description)
        : this(title, title, description, null)
    {
    }

    public TaskButton(string key, string title, string description)
        : this(key, title, description, null)
    {
    }

    public TaskButton(string key, string title, string description, string image)
    {
        this.ShowToolTip = false;
        this.Key = key;
        this.Title = title;
        this.Description = description;
        this.Icon = image;
    }
}

/// <summary>
/// Carries the clicked TaskButton, so TaskClicked handlers can read its Key, Tag and other data
/// without inspecting the source element.
/// </summary>
public class TaskEventArgs : RoutedEventArgs
{
    public TaskButton TaskButton { get; set; }

    public TaskEventArgs(RoutedEvent routedEvent, TaskButton taskButton)
        : base(routedEvent)
    {
        this.TaskButton = taskButton;
    }
}
