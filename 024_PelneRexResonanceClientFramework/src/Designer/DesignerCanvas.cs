using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    /// <summary>
    /// The design surface of the designers: a canvas of DesignerElements (each holding one IDesignerContent)
    /// and the DesignerConnections between them, with selection (click, Ctrl-click, rubber band), zoom, a snap
    /// grid and a read-only mode.
    /// </summary>
    public class DesignerCanvas : Canvas
    {
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(DesignerCanvas), new PropertyMetadata(false, OnIsReadOnlyChanged));

        public static readonly DependencyProperty IsMultiSelectAllowedProperty =
            DependencyProperty.Register("IsMultiSelectAllowed", typeof(bool), typeof(DesignerCanvas), new PropertyMetadata(true));

        public static readonly DependencyProperty SnapToGridSizeProperty =
            DependencyProperty.Register("SnapToGridSize", typeof(double), typeof(DesignerCanvas), new PropertyMetadata(15d));

        public static readonly DependencyProperty ClipToCanvasWidthProperty =
            DependencyProperty.Register("ClipToCanvasWidth", typeof(bool), typeof(DesignerCanvas), new PropertyMetadata(false));

        public static readonly DependencyProperty ZoomLevelProperty =
            DependencyProperty.Register("ZoomLevel", typeof(double), typeof(DesignerCanvas), new PropertyMetadata(1d, OnZoomLevelChanged));

        private Point? _rubberbandSelectionStartPoint;

        public DesignerCanvas()
        {
            this.SelectedElements = new List<IDesignerSelectable>();
            this.Focusable = true;
        }

        #region Properties

        public List<IDesignerSelectable> SelectedElements { get; }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public bool IsMultiSelectAllowed
        {
            get { return (bool)GetValue(IsMultiSelectAllowedProperty); }
            set { SetValue(IsMultiSelectAllowedProperty, value); }
        }

        public double SnapToGridSize
        {
            get { return (double)GetValue(SnapToGridSizeProperty); }
            set { SetValue(SnapToGridSizeProperty, value); }
        }

        public bool ClipToCanvasWidth
        {
            get { return (bool)GetValue(ClipToCanvasWidthProperty); }
            set { SetValue(ClipToCanvasWidthProperty, value); }
        }

        /// <summary>
        /// The scale the canvas is drawn at (1 is 100%).
        /// </summary>
        public double ZoomLevel
        {
            get { return (double)GetValue(ZoomLevelProperty); }
            set { SetValue(ZoomLevelProperty, value); }
        }

        public List<IDesignerElement> DesignerElements => this.Children.OfType<IDesignerElement>().ToList();

        public List<DesignerConnection> DesignerConnections => this.Children.OfType<DesignerConnection>().ToList();

        public List<UIElement> DesignerElementsAndConnections =>
            this.Children.OfType<UIElement>().Where(child => child is IDesignerElement || child is DesignerConnection).ToList();

        public List<IDesignerContent> DesignerElementsContents =>
            this.DesignerElements.Where(element => element.DesignerContent != null).Select(element => element.DesignerContent).ToList();

        public List<IDesignerContent> SelectedContents =>
            this.SelectedElements.OfType<IDesignerElement>().Where(element => element.DesignerContent != null).Select(element => element.DesignerContent).ToList();

        #endregion

        private static void OnIsReadOnlyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var canvas = (DesignerCanvas)d;
            foreach (var element in canvas.DesignerElements)
            {
                element.IsReadOnly = (bool)e.NewValue;
            }
        }

        private static void OnZoomLevelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var canvas = (DesignerCanvas)d;
            double zoom = (double)e.NewValue;
            if (zoom <= 0 || double.IsNaN(zoom))
            {
                zoom = 1d;
            }
            canvas.LayoutTransform = new ScaleTransform(zoom, zoom);
        }

        #region Selection

        /// <summary>
        /// A name that no element's attached object on the canvas has yet: the name itself, else the name
        /// followed by the first free number.
        /// </summary>
        public string GetUniqueName(string name)
        {
            var names = new HashSet<string>(this.DesignerElementsContents.Select(content => content.AttachedObject?.Name).Where(n => n != null), StringComparer.OrdinalIgnoreCase);
            if (!names.Contains(name))
            {
                return name;
            }
            int number = 2;
            while (names.Contains(name + " " + number))
            {
                number++;
            }
            return name + " " + number;
        }

        /// <summary>
        /// Named by the dataflow designer's using directives; it holds nothing that they call.
        /// </summary>
        public static class ResourceManager
        {
        }

        public void ClearSelection()
        {
            foreach (var selectable in this.SelectedElements)
            {
                selectable.IsSelected = false;
            }
            this.SelectedElements.Clear();
            OnSelectedElementsChanged();
        }

        /// <summary>
        /// Called whenever SelectedElements changes: the commands that act on the selection look again at
        /// whether they can run.
        /// </summary>
        public void OnSelectedElementsChanged()
        {
            CommandManager.InvalidateRequerySuggested();
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            // A press on the bare canvas clears the selection and starts a rubber band.
            if (e.Source == this && e.ChangedButton == MouseButton.Left)
            {
                _rubberbandSelectionStartPoint = e.GetPosition(this);
                ClearSelection();
                Focus();
                e.Handled = true;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                _rubberbandSelectionStartPoint = null;
            }

            if (_rubberbandSelectionStartPoint.HasValue && this.IsMultiSelectAllowed)
            {
                var adornerLayer = AdornerLayer.GetAdornerLayer(this);
                if (adornerLayer != null)
                {
                    adornerLayer.Add(new DesignerRubberbandAdorner(this, _rubberbandSelectionStartPoint));
                }
                _rubberbandSelectionStartPoint = null;
            }
            e.Handled = true;
        }

        #endregion

        #region Elements and connections

        /// <summary>
        /// The designer element that holds a visual (the nearest IDesignerElement up the visual tree).
        /// </summary>
        public static IDesignerElement? GetElementFromObject(DependencyObject? obj)
        {
            while (obj != null && obj is not IDesignerElement)
            {
                obj = (obj is Visual || obj is System.Windows.Media.Media3D.Visual3D)
                    ? VisualTreeHelper.GetParent(obj)
                    : LogicalTreeHelper.GetParent(obj);
            }
            return obj as IDesignerElement;
        }

        /// <summary>
        /// The element whose centre is nearest to a point, if it lies within the distance given.
        /// </summary>
        public IDesignerElement? GetElementWithinDistance(Point point, double distance)
        {
            return this.DesignerElements
                .Select(element => new { Element = element, Distance = (element.Position - point).Length })
                .Where(item => !double.IsNaN(item.Distance) && item.Distance <= distance)
                .OrderBy(item => item.Distance)
                .Select(item => item.Element)
                .FirstOrDefault();
        }

        /// <summary>
        /// The element whose content's attached object has the ID given (its runtime ID or its version control ID).
        /// </summary>
        public IDesignerElement? ElementFromContentID(Guid contentID)
        {
            foreach (var element in this.DesignerElements)
            {
                var attached = element.DesignerContent?.AttachedObject;
                if (attached != null && (attached.ID == contentID || attached.VersionControlID == contentID))
                {
                    return element;
                }
                if (attached == null && element.DesignerContent is DesignerImage image && image.ImageContentFile?.ID == contentID)
                {
                    return element;
                }
            }
            return null;
        }

        /// <summary>
        /// Places a content on the canvas inside a new DesignerElement at a position (top-left) and angle. While
        /// loading a saved diagram (isLoading) the element is placed quietly; otherwise the element is announced
        /// (DesignerElementCreated, AfterElementAdded) and its content runs its creation animation.
        /// </summary>
        public IDesignerElement AddElement(IDesignerContent content, Point position, double angle, bool isLoading)
        {
            var element = new DesignerElement
            {
                Content = content,
                IsReadOnly = this.IsReadOnly,
            };

            if (content is FrameworkElement frameworkContent)
            {
                if (!double.IsNaN(frameworkContent.Width))
                {
                    element.Width = frameworkContent.Width;
                }
                if (!double.IsNaN(frameworkContent.Height))
                {
                    element.Height = frameworkContent.Height;
                }
                element.MinWidth = frameworkContent.MinWidth;
                element.MinHeight = frameworkContent.MinHeight;
            }

            element.HasConnectors = content.SupportsConnectors;
            if (angle != 0d)
            {
                element.Angle = angle;
                element.RotateTransform.Angle = angle;
                element.RenderTransformOrigin = new Point(0.5, 0.5);
            }

            this.Children.Add(element);
            Canvas.SetLeft(element, position.X);
            Canvas.SetTop(element, position.Y);

            if (!isLoading)
            {
                content.RunCreationAnimation();
                element.RaiseEvent(new RoutedEventArgs(ResonanceEvents.DesignerElementCreatedEvent, element));
                element.RaiseEvent(new ResonanceEvents.DesignerElementRoutedEventArgs(ResonanceEvents.AfterElementAddedEvent, element, null));
            }

            return element;
        }

        /// <summary>
        /// Links two elements without asking their contents (a saved diagram's connections): the connection is
        /// added to both elements and to the canvas behind the elements. An existing link is not added twice.
        /// </summary>
        public DesignerConnection ForceLinkElements(IDesignerElement source, IDesignerElement sink)
        {
            var existing = source.Connections.FirstOrDefault(connection => connection.Source == source && connection.Sink == sink);
            if (existing != null)
            {
                return existing;
            }

            var newConnection = new DesignerConnection(source, sink);
            source.Connections.Add(newConnection);
            sink.Connections.Add(newConnection);
            Panel.SetZIndex(newConnection, -1);
            this.Children.Add(newConnection);
            source.OnAfterConnectionAdded(newConnection);
            return newConnection;
        }

        public bool CanRemoveConnection(DesignerConnection connection)
        {
            if (this.IsReadOnly || connection == null || connection.Source == null || connection.Sink == null)
            {
                return false;
            }
            return connection.Source.DesignerContent?.CanRemoveConnection(connection.Sink) ?? true;
        }

        /// <summary>
        /// Moves every element by the same amount so that the top-most and left-most edges sit on the canvas's
        /// top and left.
        /// </summary>
        public void NormalizeElementPositions()
        {
            var elements = this.DesignerElements.OfType<UIElement>().ToList();
            if (elements.Count == 0)
            {
                return;
            }

            double minLeft = elements.Select(element => Canvas.GetLeft(element)).Where(value => !double.IsNaN(value)).DefaultIfEmpty(0).Min();
            double minTop = elements.Select(element => Canvas.GetTop(element)).Where(value => !double.IsNaN(value)).DefaultIfEmpty(0).Min();

            foreach (var element in elements)
            {
                double left = Canvas.GetLeft(element);
                double top = Canvas.GetTop(element);
                Canvas.SetLeft(element, (double.IsNaN(left) ? 0 : left) - minLeft);
                Canvas.SetTop(element, (double.IsNaN(top) ? 0 : top) - minTop);
            }
            UpdateLayout();
        }

        /// <summary>
        /// Where to place the n-th of several new elements: one below the other, from the top-left of the
        /// canvas, two grid cells apart.
        /// </summary>
        public Point GetStartingPosition(int index)
        {
            double grid = this.SnapToGridSize > 0 ? this.SnapToGridSize : 15d;
            return new Point(grid * 2, grid * 2 + index * grid * 8);
        }

        /// <summary>
        /// Removes every element and connection.
        /// </summary>
        public void Clear()
        {
            this.SelectedElements.Clear();
            this.Children.Clear();
            OnSelectedElementsChanged();
        }

        #endregion

        /// <summary>
        /// The canvas is as large as its content (the furthest right and bottom edges), so a scroll viewer around
        /// it can reach every element.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            var size = new Size();
            foreach (UIElement element in this.InternalChildren)
            {
                double left = Canvas.GetLeft(element);
                double top = Canvas.GetTop(element);
                left = double.IsNaN(left) ? 0 : left;
                top = double.IsNaN(top) ? 0 : top;

                element.Measure(constraint);
                Size desiredSize = element.DesiredSize;
                if (!double.IsNaN(desiredSize.Width) && !double.IsNaN(desiredSize.Height))
                {
                    size.Width = Math.Max(size.Width, left + desiredSize.Width);
                    size.Height = Math.Max(size.Height, top + desiredSize.Height);
                }
            }
            size.Width += 10;
            size.Height += 10;
            return size;
        }
    }
}
