/*
 * A rubberband selection overlay on a DesignerCanvas. It keeps the drag start point given at
 * creation and follows the mouse while the left button is held. On every move it clears the canvas
 * selection and reselects each selectable child lying fully inside the rectangle. Releasing the
 * left button removes the adorner from its layer. Errors in mouse handling go to the UI exception
 * handler, while rendering errors are only traced.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using PelneRex.Client.Exceptions;
using PelneRex.Shared;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    public class DesignerRubberbandAdorner : Adorner
    {
        private readonly Point? _mStartPoint;
        private Point? _mEndPoint;
        private readonly Pen _mRubberbandPen;
        private readonly Brush _mRubberbandFill;
        private readonly DesignerCanvas _mDesignerCanvas;

        public DesignerRubberbandAdorner(DesignerCanvas designerCanvas,
            Point? dragStartPoint)
            : base(designerCanvas)
        {
            _mDesignerCanvas = designerCanvas;
            _mStartPoint = dragStartPoint;
            // Both lookups use FindResource, so the two select resources must be reachable from
            // the canvas; the fill is the select colour at 25% opacity.
            _mRubberbandPen = new Pen(designerCanvas.FindResource("DesignerCanvasSelectBrush") as Brush, 1);
            _mRubberbandFill = new SolidColorBrush((Color)designerCanvas.FindResource("DesignerCanvasSelectColor"))
            {
                Opacity = 0.25
            };
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    // Capturing keeps move events arriving when the pointer leaves the adorner's
                    // area.
                    if (!IsMouseCaptured)
                        CaptureMouse();

                    _mEndPoint = e.GetPosition(this);
                    UpdateSelection();
                    InvalidateVisual();
                }
                else
                {
                    if (IsMouseCaptured)
                        ReleaseMouseCapture();
                }
                e.Handled = true;
            }
            catch (Exception ex)
            {
                // Capture is released on failure so the mouse is not left held by this adorner.
                if (IsMouseCaptured)
                    ReleaseMouseCapture();

                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            try
            {
                if (e.ChangedButton == MouseButton.Left)
                {
                    if (IsMouseCaptured)
                        ReleaseMouseCapture();

                    var adorner = AdornerLayer.GetAdornerLayer(_mDesignerCanvas);
                    adorner?.Remove(this);

                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        protected override void OnRender(DrawingContext dc)
        {
            try
            {
                base.OnRender(dc);

                // A transparent fill over the whole render size makes the entire adorner
                // hit-testable, so it receives mouse input outside the rubberband too.
                dc.DrawRectangle(Brushes.Transparent, null,
                    new Rect(RenderSize));

                // Nothing is drawn until the first move sets the end point; a Rect built from two
                // points normalizes its corners, so dragging up or left also works.
                if (_mStartPoint.HasValue && _mEndPoint.HasValue)
                    dc.DrawRoundedRectangle(_mRubberbandFill, _mRubberbandPen, new Rect(_mStartPoint.Value, _mEndPoint.Value), 2, 2);
            }
            catch (Exception e)
            {
                Trace.TraceWarning(typeof(DesignerRubberbandAdorner).FullName + "." + nameof(OnRender) + Environment.NewLine + e);
            }
        }

        private void UpdateSelection()
        {
            try
            {
                // The selection is rebuilt from scratch on each move, so elements drop out again
                // when the rectangle shrinks away from them.
                _mDesignerCanvas.ClearSelection();
                var rubberBand = new Rect(_mStartPoint.Value, _mEndPoint.Value);

                // Every child must be a Control and the start point must not be null, otherwise
                // the wrapped exception below reaches OnMouseMove.
                foreach (Control child in _mDesignerCanvas.Children)
                {
                    Rect childBounds;
                    // Designer elements are measured from Canvas.Left, Canvas.Top and their actual
                    // size, while other children are measured from their transformed descendant
                    // bounds.
                    if (child is IDesignerElement)
                        childBounds = new Rect(
                            Canvas.GetLeft(child),
                            Canvas.GetTop(child),
                            child.ActualWidth,
                            child.ActualHeight);
                    else
                    {
                        var childVisual = child as Visual;
                        var bounds = VisualTreeHelper.GetDescendantBounds(childVisual);
                        childBounds = childVisual.TransformToAncestor(_mDesignerCanvas).TransformBounds(bounds);
                    }
                    // Contains requires full enclosure, so a child only partly covered stays
                    // unselected.
                    if (rubberBand.Contains(childBounds) && (child is IDesignerSelectable))
                    {
                        IDesignerSelectable item = child as IDesignerSelectable;
                        item.IsSelected = true;
                        _mDesignerCanvas.SelectedElements.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                throw DesignerPelneRexException.FailedToUpdateTheSelectionBasedOnTheRubberbandSBounds(ex);
            }
        }
    }
}
