/*
 * Adds an attached IsEnabled property that makes a FrameworkElement open its ContextMenu when a
 * mouse button is pressed. While the property is enabled, the element's PreviewMouseDown goes to
 * UIElement_MouseDown. Right-button presses are swallowed there. Any other button opens the menu
 * at the mouse pointer, after first marking the rule item under the pointer as selected.
 * Exceptions are passed to the application's UI exception handler rather than thrown.
 */
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Behaviors
{
    public static class LeftButtonContextMenuBehavior
    {
        public static readonly DependencyProperty IsEnabledProperty =
              DependencyProperty.RegisterAttached("IsEnabled",
              typeof(bool), typeof(LeftButtonContextMenuBehavior),
              new UIPropertyMetadata(false, OnIsEnabledChanged));
        public static bool GetIsEnabled(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsEnabledProperty);
        }
        public static void SetIsEnabled(DependencyObject obj, bool value)
        {
            obj.SetValue(IsEnabledProperty, value);
        }

        private static void OnIsEnabledChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {

            if (sender is FrameworkElement element)
            {
                // The handler is removed when the old value was true and added when the new value
                // is true, so each element has at most one subscription.
                if (((bool)e.OldValue))
                {
                    element.PreviewMouseDown -= UIElement_MouseDown;
                }
                if (((bool)e.NewValue))
                {
                    element.PreviewMouseDown += UIElement_MouseDown;
                }
            }
        }

        private static void UIElement_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.ChangedButton == MouseButton.Right)
                {
                    // Marking a right press handled during the tunnelling preview stops further
                    // routing, so child elements and the bubbling handlers do not process it.
                    e.Handled = true;
                    return;
                }

                if (sender is FrameworkElement element && element.ContextMenu is ContextMenu menu)
                {
                    // OriginalSource is the innermost element that was hit, so its DataContext is
                    // the item under the pointer rather than the element carrying the behaviour.
                    // Selecting that item lets the menu act on it.
                    if (e.OriginalSource is FrameworkElement original &&
                        original.DataContext is IDatabaseRuleItemViewModel databaseRuleItem)
                    {
                        databaseRuleItem.IsSelected = true;
                    }
                    // MousePoint placement with the element as the target opens the menu at the
                    // cursor.
                    menu.Placement = PlacementMode.MousePoint;
                    menu.PlacementTarget = element;
                    menu.IsOpen = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
