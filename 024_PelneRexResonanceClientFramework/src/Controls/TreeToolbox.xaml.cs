/*
 * A drill-down navigator over a tree of TreeViewItemViewModel objects that shows one level at a
 * time in childItemsListBox, with CurrentParent as the level shown. Setting TopLevelToolboxItem
 * resets CurrentParent to it. Clicking an item that has children moves down into it, and the
 * parent button moves up one level and scrolls the level just left back into view.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;

namespace PelneRex.Resonance.ClientFramework.Controls;

using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

public partial class TreeToolbox : UserControl
{
    public static readonly DependencyProperty TopLevelToolboxItemProperty = DependencyProperty.Register(
        "TopLevelToolboxItem",
        typeof(TreeViewItemViewModel),
        typeof(TreeToolbox),
        new PropertyMetadata(default(TreeViewItemViewModel), OnTopLevelToolboxItemChanged));

    public static readonly DependencyProperty CurrentParentProperty = DependencyProperty.Register(
        "CurrentParent",
        typeof(TreeViewItemViewModel),
        typeof(TreeToolbox),
        new PropertyMetadata(default(TreeViewItemViewModel), OnCurrentParentChanged));

    public TreeToolbox()
    {
        InitializeComponent();
    }

    public TreeViewItemViewModel? TopLevelToolboxItem
    {
        get => (TreeViewItemViewModel?)this.GetValue(TopLevelToolboxItemProperty);
        set => this.SetValue(TopLevelToolboxItemProperty, value);
    }

    /// <summary>
    /// A null new value is ignored and CurrentParent keeps its level. The CLR setter calls
    /// SetValue, which replaces any binding on CurrentParent, unlike SetCurrentValue in
    /// NavigateToItem.
    /// </summary>
    private static void OnTopLevelToolboxItemChanged(DependencyObject sender,
        DependencyPropertyChangedEventArgs e)
    {
        try
        {
            var treeToolbox = (TreeToolbox)sender;
            if (e.NewValue is TreeViewItemViewModel newTopLevelItem)
            {
                treeToolbox.CurrentParent = newTopLevelItem;
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    public TreeViewItemViewModel? CurrentParent
    {
        get => (TreeViewItemViewModel?)this.GetValue(CurrentParentProperty);
        set => this.SetValue(CurrentParentProperty, value);
    }

    private static void OnCurrentParentChanged(DependencyObject sender,
        DependencyPropertyChangedEventArgs e)
    {
        try
        {
            var treeToolbox = (TreeToolbox)sender;
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// SetCurrentValue changes the level while leaving any binding on CurrentParent in place.
    /// Example: going up from B to its parent A, B is in A.Children, so the list scrolls to B;
    /// otherwise, or when selectItem is null, it scrolls to the top.
    /// </summary>
    private void NavigateToItem(TreeViewItemViewModel newParent, TreeViewItemViewModel? selectItem = null)
    {
        this.SetCurrentValue(CurrentParentProperty, newParent);

        if (selectItem != null && this.CurrentParent.Children.Contains(selectItem))
        {
            this.childItemsListBox.ScrollIntoView(selectItem);
        }
        else
        {
            UIHelper.ScrollListViewToTop(this.childItemsListBox, false);
        }
    }

    private void childItemsListBox_OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        try
        {
            if (e.OriginalSource is FrameworkElement originalSource)
            {
                if (originalSource.DataContext is TreeViewItemViewModel tvivm)
                {
                    // Items without children are leaves, so releasing the mouse over them does not
                    // change the level.
                    if (tvivm.Children.Any())
                    {
                        this.NavigateToItem(tvivm);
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
    /// Navigation goes up until a node has no Parent and does not stop at TopLevelToolboxItem; at a
    /// node without a parent the click does nothing.
    /// </summary>
    private void navigateToParentButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            if (this.CurrentParent.Parent != null)
            {
                this.NavigateToItem(this.CurrentParent.Parent, this.CurrentParent);
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }
}
