/*
 * A thumb that rotates every selected rotatable element on the designer canvas in 15-degree steps.
 * On drag start it records each such element's current angle in selection order. For the element
 * the thumb belongs to, it also stores the pivot and the vector from pivot to mouse. Each drag
 * delta measures the angle swept from that vector and applies it to all recorded elements. Both
 * handlers enumerate SelectedElements with the same filter, so stored angles line up by index only
 * while the selection stays unchanged during the drag.
 */
using System.Linq;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    public class DesignerRotateThumb : System.Windows.Controls.Primitives.Thumb
    {
        /// <summary>
        /// Starting angles, indexed in the order the filtered selection is enumerated in both drag
        /// handlers.
        /// </summary>
        private System.Collections.Generic.List<double> _initialAngles;
        private System.Windows.Vector _startVector;
        private System.Windows.Point _centerPoint;
        private DesignerElement _designerElement;
        private DesignerCanvas _designerCanvas;
        /// <summary>
        /// Dash style of the outline drawn in OnRender; defaults to solid.
        /// </summary>
        public static readonly System.Windows.DependencyProperty BorderDashStyleProperty = System.Windows.DependencyProperty.Register("BorderDashStyle", typeof(System.Windows.Media.DashStyle), typeof(DesignerRotateThumb), new System.Windows.PropertyMetadata(System.Windows.Media.DashStyles.Solid));
        public System.Windows.Media.DashStyle BorderDashStyle
        {
            get
            {
                return (System.Windows.Media.DashStyle)base.GetValue(BorderDashStyleProperty);
            }
            set
            {
                base.SetValue(BorderDashStyleProperty, value);
            }
        }
        public DesignerRotateThumb()
        {
            this.BorderThickness = new System.Windows.Thickness(1d);
            this.BorderDashStyle = System.Windows.Media.DashStyles.Solid;
            this.DragDelta += new System.Windows.Controls.Primitives.DragDeltaEventHandler(this.RotateThumb_DragDelta);
            this.DragStarted += new System.Windows.Controls.Primitives.DragStartedEventHandler(this.RotateThumb_DragStarted);
        }
        private void RotateThumb_DragStarted(object sender, System.Windows.Controls.Primitives.DragStartedEventArgs e)
        {
            // The thumb finds its element through DataContext; a missing or unselected element
            // ends setup before any angles are recorded.
            this._designerElement = (this.DataContext as DesignerElement);
            if (!(this._designerElement?.IsSelected ?? false))
            {
                return;
            }
            this._designerCanvas = (System.Windows.Media.VisualTreeHelper.GetParent(this._designerElement) as DesignerCanvas);
            if (this._designerCanvas == null)
            {
                return;
            }
            this._initialAngles = new System.Collections.Generic.List<double>();
            foreach (DesignerElement element in from item in this._designerCanvas.SelectedElements
                                                where (item as DesignerElement) != null && (item as DesignerElement).CanRotate
                                                select item)
            {
                // Pivot in canvas coordinates, using Width times RenderTransformOrigin.X and
                // Height times RenderTransformOrigin.Y, so a 100x40 element with origin (0.5,0.5)
                // pivots at its local point (50,20).
                System.Windows.Point point = element.TranslatePoint(new System.Windows.Point(element.Width * element.RenderTransformOrigin.X, element.Height * element.RenderTransformOrigin.Y), this._designerCanvas);
                System.Windows.Point position = System.Windows.Input.Mouse.GetPosition(this._designerCanvas);
                System.Windows.Vector vector = System.Windows.Point.Subtract(position, point);
                System.Windows.Media.RotateTransform rotateTransform = element.RotateTransform;
                double angle = rotateTransform.Angle;
                this._initialAngles.Add(angle);
                // Only the thumb's own element supplies the start vector and pivot; the other
                // selected elements reuse the angle swept around it.
                if (element == this._designerElement)
                {
                    this._startVector = vector;
                    this._centerPoint = point;
                }
            }
        }
        private void RotateThumb_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            System.Windows.Point position = System.Windows.Input.Mouse.GetPosition(this._designerCanvas);
            if (this._designerElement == null || this._designerCanvas == null)
            {
                return;
            }
            System.Collections.Generic.IEnumerable<IDesignerSelectable> elements = from item in this._designerCanvas.SelectedElements
                                                                                   where (item as DesignerElement) != null && (item as DesignerElement).CanRotate
                                                                                   select item;
            System.Windows.Vector endVector = System.Windows.Point.Subtract(position, this._centerPoint);
            // Signed angle in degrees from the start vector to the current mouse vector, in the
            // range -180 to 180.
            double angleDelta = System.Windows.Vector.AngleBetween(this._startVector, endVector);
            int index = 0;
            foreach (DesignerElement current in elements)
            {
                System.Windows.Media.RotateTransform rotateTransform = current.RotateTransform;
                double angle = this._initialAngles.ElementAt(index) + System.Math.Round(angleDelta, 0);
                // The rounded delta is added to the start angle, then truncated toward zero to a
                // multiple of 15: start 10 plus delta 22.6 gives 33, which snaps to 30, and -7
                // snaps to 0.
                angle = (int)angle / 15 * 15d;
                rotateTransform.Angle = angle;
                // The element's Angle is kept equal to its RotateTransform angle, and layout is
                // invalidated afterwards.
                current.Angle = rotateTransform.Angle;
                current.InvalidateMeasure();
                index++;
            }
        }
        protected override System.Windows.Media.Visual GetVisualChild(int index)
        {
            // Reports no visual child; the look of the thumb comes only from what OnRender draws.
            return null;
        }
        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            // Only the left border thickness sets the pen width, and the rectangle fills the full
            // actual size with a corner radius of 1.
            System.Windows.Media.Pen pen = new System.Windows.Media.Pen
            {
                Brush = base.BorderBrush,
                Thickness = base.BorderThickness.Left,
                DashStyle = BorderDashStyle
            };
            drawingContext.DrawRoundedRectangle(base.Background, pen, new System.Windows.Rect(new System.Windows.Size(base.ActualWidth, base.ActualHeight)), 1d, 1d);
        }
    }
}
