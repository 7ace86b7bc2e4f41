/*
 * Thumb that resizes every selected DesignerElement on the parent DesignerCanvas while it is
 * dragged. The thumb's own alignments choose the edge it drives: VerticalAlignment Top or Bottom
 * changes height, HorizontalAlignment Left or Right changes width, and any other value leaves that
 * axis unchanged. DragStarted caches the element from DataContext, its canvas, its transform
 * origin and its rotation. DragDelta then applies each change to every selected element, adjusting
 * Canvas.Left and Canvas.Top so the resize follows the element's rotation. OnRender draws the
 * thumb as a rounded rectangle using the border brush, thickness and dash style.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    public class DesignerResizeThumb : Thumb
    {
        public static readonly DependencyProperty BorderDashStyleProperty =
             DependencyProperty.Register("BorderDashStyle", typeof(DashStyle), typeof(DesignerResizeThumb), new PropertyMetadata(
                    DashStyles.Solid));

        /// <summary>
        /// These fields are captured at drag start. The angle is stored in radians.
        /// </summary>
        private RotateTransform _attachedRotateTransform;
        private double _attachedAngle;
        /// <summary>
        /// Taken from the dragged element and applied to all selected items in DragDelta.
        /// </summary>
        private Point _attachedTransformOrigin;
        private DesignerElement? _attachedDesignerItem;
        private DesignerCanvas? _designerCanvas;

        public DesignerResizeThumb()
        {
            this.BorderThickness = new Thickness(1);
            this.BorderDashStyle = DashStyles.Solid;
            this.DragStarted += new DragStartedEventHandler(this.DesignerResizeThumb_DragStarted);
            this.DragDelta += new DragDeltaEventHandler(this.DesignerResizeThumb_DragDelta);
        }

        /// <summary>
        /// The element must be the DataContext, and the canvas must be its direct visual parent.
        /// Otherwise the later fields are not refreshed.
        /// </summary>
        private void DesignerResizeThumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            this._attachedDesignerItem = this.DataContext as DesignerElement;

            if (this._attachedDesignerItem != null)
            {
                this._designerCanvas = VisualTreeHelper.GetParent(this._attachedDesignerItem) as DesignerCanvas;

                if (this._designerCanvas != null)
                {
                    this._attachedTransformOrigin = this._attachedDesignerItem.RenderTransformOrigin;
                    this._attachedRotateTransform = this._attachedDesignerItem.RotateTransform;

                    if (this._attachedRotateTransform != null)
                    {
                        // Converts degrees to radians, e.g. 90° gives π/2 ≈ 1.571.
                        this._attachedAngle = this._attachedRotateTransform.Angle * Math.PI / 180.0;
                    }
                    else
                    {
                        this._attachedAngle = 0.0;
                    }
                }
            }
        }

        public DashStyle BorderDashStyle
        {
            get { return (DashStyle)GetValue(BorderDashStyleProperty); }
            set { SetValue(BorderDashStyleProperty, value); }
        }

        private void DesignerResizeThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            if (this._attachedDesignerItem != null)
            {
                double minLeft, minTop, minDeltaHorizontal, minDeltaVertical;

                // Only DesignerElement items in the selection are resized. Others are ignored.
                var dragCandidates = _designerCanvas!.SelectedElements.Where(item => item is DesignerElement);

                DesignerResizeThumb.CalculateDragLimits(dragCandidates, out minLeft, out minTop, out minDeltaHorizontal, out minDeltaVertical);

                foreach (DesignerElement item in dragCandidates)
                {
                    // Each item uses its own rotation, while the transform origin comes from the
                    // dragged element.
                    double angle;

                    if (item.RotateTransform != null)
                    {
                        angle = item.RotateTransform.Angle * Math.PI / 180.0;
                    }
                    else
                    {
                        angle = 0;
                    }

                    double height;
                    double width;

                    switch (this.VerticalAlignment)
                    {
                        case VerticalAlignment.Top:
                        {
                            // Top edge: a positive VerticalChange moves the edge down and shrinks
                            // the item. Math.Min caps the shrink at ActualHeight − MinHeight.
                            // Example: ActualHeight 100, MinHeight 20 and a drag of 90 give a
                            // shrink of 80. A negative change, which grows the item, is not capped
                            // here.
                            height = Math.Min(e.VerticalChange, item.ActualHeight - item.MinHeight);

                            // At angle 0 this reduces to Top += height with Left unchanged. With
                            // rotation, the shift is projected along the rotated axis and
                            // corrected by origin.Y.
                            Canvas.SetTop(item, Canvas.GetTop(item) + height * Math.Cos(-angle) +
                                this._attachedTransformOrigin.Y * height * (1 - Math.Cos(-angle)));
                            Canvas.SetLeft(item, Canvas.GetLeft(item) + height * Math.Sin(-angle) -
                                this._attachedTransformOrigin.Y * height * Math.Sin(-angle));

                            // Clamps to MaxHeight only when it is a positive number. WPF's default
                            // of infinity passes the test, and Math.Min then leaves the value
                            // unchanged.
                            if (!double.IsNaN(item.MaxHeight) && item.MaxHeight > 0)
                            {
                                item.Height = Math.Min(item.Height - height, item.MaxHeight);
                            }
                            else
                            {
                                item.Height -= height;
                            }
                        }
                        break;
                        case VerticalAlignment.Bottom:
                        {
                            // Bottom edge: dragging down grows the item, so the change is negated.
                            // A drag of 30 down gives height −30, and Height grows by 30. At angle
                            // 0 neither Top nor Left moves.
                            height = Math.Min(-e.VerticalChange, item.ActualHeight - item.MinHeight);

                            Canvas.SetTop(item, Canvas.GetTop(item) + this._attachedTransformOrigin.Y * height * (1 - Math.Cos(-angle)));
                            Canvas.SetLeft(item, Canvas.GetLeft(item) - height * this._attachedTransformOrigin.Y * Math.Sin(-angle));

                            if (!double.IsNaN(item.MaxHeight) && item.MaxHeight > 0)
                            {
                                item.Height = Math.Min(item.Height - height, item.MaxHeight);
                            }
                            else
                            {
                                item.Height -= height;
                            }
                        }
                        break;
                    }

                    switch (this.HorizontalAlignment)
                    {
                        case HorizontalAlignment.Left:
                        {
                            // Left edge works like the top edge. At angle 0 this reduces to Left
                            // += width with Top unchanged.
                            width = Math.Min(e.HorizontalChange, item.ActualWidth - item.MinWidth);

                            Canvas.SetTop(item, Canvas.GetTop(item) + width * Math.Sin(angle) - this._attachedTransformOrigin.X * width * Math.Sin(angle));
                            Canvas.SetLeft(item, Canvas.GetLeft(item) + width * Math.Cos(angle) + this._attachedTransformOrigin.X * width * (1 - Math.Cos(angle)));

                            if (!double.IsNaN(item.MaxWidth) && item.MaxWidth > 0)
                            {
                                item.Width = Math.Min(item.Width - width, item.MaxWidth);
                            }
                            else
                            {
                                item.Width -= width;
                            }
                        }
                        break;
                        case HorizontalAlignment.Right:
                        {
                            // Right edge works like the bottom edge. At angle 0 neither Top nor
                            // Left moves.
                            width = Math.Min(-e.HorizontalChange, item.ActualWidth - item.MinWidth);

                            Canvas.SetTop(item, Canvas.GetTop(item) - this._attachedTransformOrigin.X * width * Math.Sin(angle));
                            Canvas.SetLeft(item, Canvas.GetLeft(item) + width * this._attachedTransformOrigin.X * (1 - Math.Cos(angle)));

                            if (!double.IsNaN(item.MaxWidth) && item.MaxWidth > 0)
                            {
                                item.Width = Math.Min(item.Width - width, item.MaxWidth);
                            }
                            else
                            {
                                item.Width -= width;
                            }
                        }
                        break;
                    }
                }
            }

            // The event is marked handled even when no element was attached at drag start.
            e.Handled = true;
        }

        /// <summary>
        /// Takes the minimum left, top and shrinkable height and width over the items. An item with
        /// an unset (NaN) Left or Top resets that running minimum to 0. With no items, all four
        /// stay at Double.MaxValue. Each item must be an IDesignerElement for the foreach cast to
        /// succeed.
        /// </summary>
        private static void CalculateDragLimits(IEnumerable<IDesignerSelectable> selectedDesignerItems, out double minLeft, out double minTop, out double minDeltaHorizontal, out double minDeltaVertical)
        {
            minLeft = Double.MaxValue;
            minTop = Double.MaxValue;
            minDeltaHorizontal = Double.MaxValue;
            minDeltaVertical = Double.MaxValue;

            foreach (IDesignerElement item in selectedDesignerItems)
            {
                var elemLeft = Canvas.GetLeft(item as UIElement);
                var elemTop = Canvas.GetTop(item as UIElement);

                minLeft = double.IsNaN(elemLeft) ? 0 : Math.Min(elemLeft, minLeft);
                minTop = double.IsNaN(elemTop) ? 0 : Math.Min(elemTop, minTop);

                minDeltaVertical = Math.Min(minDeltaVertical, item.ActualHeight - item.MinHeight);
                minDeltaHorizontal = Math.Min(minDeltaHorizontal, item.ActualWidth - item.MinWidth);
            }
        }

        protected override Visual GetVisualChild(int index)
        {
            return null!;
        }

        /// <summary>
        /// Only BorderThickness.Left sets the pen width. Corner radii are fixed at 1.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            var r = new Pen
            {
                Brush = this.BorderBrush,
                Thickness = this.BorderThickness.Left,
                DashStyle = this.BorderDashStyle,
            };

            drawingContext.DrawRoundedRectangle(
                this.Background,
                r,
                new Rect(new Size(this.ActualWidth, this.ActualHeight)),
                1,
                1);
        }
    }
}
