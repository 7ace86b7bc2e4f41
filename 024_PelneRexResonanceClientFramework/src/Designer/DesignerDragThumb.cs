/*
 * Moves designer elements as a group while the user drags an element's drag area, and reports the
 * move once the drag ends. A drag starts by clearing a moved flag. Each delta shifts every movable
 * selected element, plus the dragged one, by the same clamped amount, and sets the flag when
 * something actually moved. Completion raises the after-move routed event only if the flag is set.
 * Every handler catches its own exceptions and passes them to the UI exception handler instead of
 * letting them escape the input event.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using PelneRex.Shared;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    /// <summary>
    /// The drag area of a DesignerElement (PART_DragThumb): dragging it moves every selected, movable element of
    /// the canvas by the same amount, never past the canvas's top or left edge; a double click goes to the
    /// element's content.
    /// </summary>
    public class DesignerDragThumb : Thumb
    {
        private bool _hasMoved;

        public DesignerDragThumb()
        {
            this.DragStarted += DesignerDragThumb_DragStarted;
            this.DragDelta += DesignerDragThumb_DragDelta;
            this.DragCompleted += DesignerDragThumb_DragCompleted;
            this.MouseDoubleClick += DesignerDragThumb_MouseDoubleClick;
        }

        /// <summary>
        /// Taken from DataContext first and from the templated parent otherwise; null when neither
        /// is a DesignerElement, which makes every handler do nothing.
        /// </summary>
        private DesignerElement? Element => this.DataContext as DesignerElement ?? this.TemplatedParent as DesignerElement;

        private void DesignerDragThumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            _hasMoved = false;
        }

        private void DesignerDragThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            try
            {
                var element = this.Element;
                var canvas = element?.ParentDesignerCanvas;
                if (element == null || canvas == null || canvas.IsReadOnly)
                {
                    return;
                }

                var moving = canvas.SelectedElements.OfType<DesignerElement>().Where(item => item.CanMove).ToList();
                // The dragged element joins the group even when it is not selected, as long as it
                // can move.
                if (!moving.Contains(element) && element.CanMove)
                {
                    moving.Add(element);
                }
                if (moving.Count == 0)
                {
                    return;
                }

                // The whole group stops at the top/left edge together, so it keeps its shape.
                double minLeft = moving.Select(item => double.IsNaN(Canvas.GetLeft(item)) ? 0 : Canvas.GetLeft(item)).Min();
                double minTop = moving.Select(item => double.IsNaN(Canvas.GetTop(item)) ? 0 : Canvas.GetTop(item)).Min();
                // Clamping to the smallest left keeps the leftmost item at 0 at worst. Example:
                // items at left 10 and 50 dragged by -30 give max(-10, -30) = -10, so they land at
                // 0 and 40 instead of -20 and 20. Unset (NaN) positions count as 0.
                double deltaHorizontal = Math.Max(-minLeft, e.HorizontalChange);
                double deltaVertical = Math.Max(-minTop, e.VerticalChange);

                foreach (var item in moving)
                {
                    double left = double.IsNaN(Canvas.GetLeft(item)) ? 0 : Canvas.GetLeft(item);
                    double top = double.IsNaN(Canvas.GetTop(item)) ? 0 : Canvas.GetTop(item);
                    Canvas.SetLeft(item, left + deltaHorizontal);
                    Canvas.SetTop(item, top + deltaVertical);
                }

                // Or-assignment keeps the flag set once any delta moved something, even if later
                // deltas are clamped to zero.
                _hasMoved |= deltaHorizontal != 0 || deltaVertical != 0;
                // Asks the canvas to measure again now that its children's positions have changed.
                canvas.InvalidateMeasure();
                e.Handled = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void DesignerDragThumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            try
            {
                var element = this.Element;
                if (_hasMoved && element != null)
                {
                    element.RaiseEvent(new ResonanceEvents.DesignerElementRoutedEventArgs(ResonanceEvents.AfterElementMovedEvent, element, null));
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void DesignerDragThumb_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (this.Element?.Content is IDesignerContent content)
                {
                    content.OnMouseDoubleClickDragThumbArea();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
