/*
 * Adds an attached IsEnabled property that stops Telerik captured drag from starting when the left
 * button is pressed on a particular element. The element may sit inside a RadListBoxItem or a
 * RadTreeViewItem. A left press turns AllowCapturedDrag off on the nearest enclosing item of each
 * kind, and the mouse leaving the element turns it back on. Other areas of the same item can still
 * be dragged after the pointer has left the element.
 */
using Telerik.Windows.Controls;
using Telerik.Windows.DragDrop;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Behaviors
{
    public class NoRadListBoxDragBehavior
    {
        public static readonly DependencyProperty IsEnabledProperty =
                  DependencyProperty.RegisterAttached("IsEnabled",
                  typeof(bool), typeof(NoRadListBoxDragBehavior),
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
                // The handlers are removed when the old value was true and added when the new
                // value is true, so each element never holds duplicate subscriptions.
                if (((bool)e.OldValue))
                {
                    element.PreviewMouseLeftButtonDown -=
                        ElementOnPreviewMouseLeftButtonDown;

                    element.MouseLeave -=
                        ElementMouseLeave;
                }
                if (((bool)e.NewValue))
                {
                    element.PreviewMouseLeftButtonDown +=
                        ElementOnPreviewMouseLeftButtonDown;

                    element.MouseLeave +=
                        ElementMouseLeave;
                }
            }
        }

        /// <summary>
        /// The two ancestor lookups are independent. An element inside a list item that is itself
        /// inside a tree item updates both ancestors, and an ancestor type that is not found is
        /// skipped.
        /// </summary>
        static void SetCapturedDrag(FrameworkElement element, bool value)
        {
            RadListBoxItem? parentListItem = element.ParentOfType<RadListBoxItem>();
            if (parentListItem != null) { DragDropManager.SetAllowCapturedDrag(parentListItem, value); }
            var parentTreeViewItem = element.ParentOfType<RadTreeViewItem>();
            if (parentTreeViewItem != null) { DragDropManager.SetAllowCapturedDrag(parentTreeViewItem, value); }
        }
        private static void ElementOnPreviewMouseLeftButtonDown(object sender,
        MouseButtonEventArgs mouseButtonEventArgs)
        {
            // This runs in the tunnelling phase, before the bubbling mouse-down handlers, so the
            // ancestor items already refuse captured drag when the press reaches them.
            SetCapturedDrag((FrameworkElement)sender, false);

        }

        private static void ElementMouseLeave(object sender, MouseEventArgs e)
        {
            // Dragging is restored only on leave, not on button release. If the pointer stays over
            // the element, the enclosing items remain non-draggable.
            SetCapturedDrag((FrameworkElement)sender, true);

        }
    }
}
