// Stand-in for Telerik's WPF controls: the diagram. A diagramming engine is not rebuilt: RadDiagram holds its shapes
// and connections on a canvas; Layout places a tree level by level, AutoFit and BringIntoView scale the canvas.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Telerik.Windows.Diagrams.Core
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Runs the action on each item, in order.
        /// </summary>
        public static void ForEach<T>(this System.Collections.Generic.IEnumerable<T> source, System.Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }

    public interface IDiagramItem
    {
    }

    public interface IShape : IDiagramItem
    {
    }

    public interface IConnection : IDiagramItem
    {
        IShape Source { get; set; }

        IShape Target { get; set; }
    }

    public enum LayoutType
    {
        Sugiyama,
        Tree
    }

    public enum TreeLayoutType
    {
        TreeDown,
        TreeUp,
        TreeLeft,
        TreeRight,
        TipOverTree
    }

    public class TreeLayoutSettings
    {
        public TreeLayoutType TreeLayoutType { get; set; }

        public double VerticalDistance { get; set; }

        public double HorizontalSeparation { get; set; }

        public int TipOverTreeStartLevel { get; set; }

        public double UnderneathHorizontalOffset { get; set; }

        public double UnderneathVerticalTopOffset { get; set; }

        public double UnderneathVerticalSeparation { get; set; }

        public Collection<IShape> Roots { get; } = new Collection<IShape>();
    }

    public interface IRouter
    {
    }

    public class RoutingService
    {
        public IRouter Router { get; set; }

        public IRouter FreeRouter { get; set; }
    }
}

namespace Telerik.Windows.Controls.Diagrams
{
    using Telerik.Windows.Diagrams.Core;

    public enum CapType
    {
        None,
        Arrow1,
        Arrow2,
        Arrow3
    }

    public enum CommonShapeType
    {
        RectangleShape,
        EllipseShape
    }

    public static class ShapeFactory
    {
        public static Geometry GetShapeGeometry(CommonShapeType type) => type == CommonShapeType.EllipseShape
            ? new EllipseGeometry(new Rect(0, 0, 1, 1))
            : new RectangleGeometry(new Rect(0, 0, 1, 1));
    }

    /// <summary>Routes connections around shapes; the stand-in diagram draws straight connections.</summary>
    public class AStarRouter : IRouter
    {
        /// <summary>
        /// The diagram argument is ignored, and RouteConnections is read nowhere, so no routing
        /// happens in this stub, unlike Telerik's router, which steers connections around shapes.
        /// </summary>
        public AStarRouter(RadDiagram diagram)
        {
        }

        public bool WallOptimization { get; set; }
    }
}

namespace Telerik.Windows.Controls
{
    using Telerik.Windows.Controls.Diagrams;
    using Telerik.Windows.Diagrams.Core;

    public class RadDiagramShape : ContentControl, IShape
    {
        public Geometry Geometry { get; set; }
    }

    public class RadDiagramConnection : Control, IConnection
    {
        public IShape Source { get; set; }

        public IShape Target { get; set; }

        public string SourceConnectorPosition { get; set; }

        public string TargetConnectorPosition { get; set; }

        public CapType SourceCapType { get; set; }

        public CapType TargetCapType { get; set; }

        public bool IsDraggingEnabled { get; set; } = true;

        public bool IsEditable { get; set; } = true;

        public bool IsConnectorsManipulationEnabled { get; set; } = true;

        public bool IsResizingEnabled { get; set; } = true;

        public bool IsRotationEnabled { get; set; } = true;

        public bool IsManipulationEnabled { get; set; } = true;
    }

    public class RadDiagram : ContentControl
    {
        private readonly Canvas _canvas = new Canvas();
        private readonly ScaleTransform _zoom = new ScaleTransform(1, 1);

        public RadDiagram()
        {
            _canvas.LayoutTransform = _zoom;
            this.Content = new ScrollViewer { Content = _canvas, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto };
        }

        public ObservableCollection<IShape> Shapes { get; } = new ObservableCollection<IShape>();

        public ObservableCollection<IConnection> Connections { get; } = new ObservableCollection<IConnection>();

        public bool RouteConnections { get; set; }

        public bool ConnectionRoundedCorners { get; set; }

        public RoutingService RoutingService { get; } = new RoutingService();

        public void Clear()
        {
            this.Shapes.Clear();
            this.Connections.Clear();
            _canvas.Children.Clear();
        }

        public IShape AddShape(IShape shape)
        {
            this.Shapes.Add(shape);
            _canvas.Children.Add((UIElement)shape);
            return shape;
        }

        public IConnection AddConnection(IConnection connection)
        {
            // The connection is only recorded and never put on the canvas, so no connection is
            // drawn, unlike Telerik's RadDiagram, which renders each connection between its
            // shapes.
            this.Connections.Add(connection);
            return connection;
        }

        /// <summary>Places each root's tree level by level, parents above their children.</summary>
        public void Layout(LayoutType type, TreeLayoutSettings settings)
        {
            // The type argument and settings.TreeLayoutType are ignored, so every layout here is a
            // top-down tree, whereas Telerik also lays out Sugiyama graphs and trees that grow up,
            // left, right or tip over.
            double x = 0;
            foreach (var root in settings.Roots)
            {
                x = this.Place(root, x, 0, settings) + settings.HorizontalSeparation;
            }
        }

        private double Place(IShape shape, double left, double top, TreeLayoutSettings settings)
        {
            var element = (FrameworkElement)shape;
            var children = this.Connections.Where(c => c.Source == shape).Select(c => c.Target).ToList();
            double right = left;
            double childTop = top + element.Height + settings.VerticalDistance;
            foreach (var child in children)
            {
                right = this.Place(child, right, childTop, settings) + settings.HorizontalSeparation;
            }
            right = Math.Max(left + element.Width, right - (children.Count > 0 ? settings.HorizontalSeparation : 0));
            Canvas.SetLeft(element, (left + right - element.Width) / 2);
            Canvas.SetTop(element, top);
            _canvas.Width = Math.Max(double.IsNaN(_canvas.Width) ? 0 : _canvas.Width, right);
            _canvas.Height = Math.Max(double.IsNaN(_canvas.Height) ? 0 : _canvas.Height, top + element.Height);
            return right;
        }

        /// <summary>Zooms so that every shape shows within the diagram, less the padding.</summary>
        public void AutoFit(Thickness padding, bool useAnimation)
        {
            // useAnimation is ignored here and in BringIntoView, so the zoom changes at once,
            // where Telerik can animate it.
            double width = this.ActualWidth - padding.Left - padding.Right;
            double height = this.ActualHeight - padding.Top - padding.Bottom;
            if (double.IsNaN(_canvas.Width) || _canvas.Width <= 0 || width <= 0 || height <= 0)
            {
                return;
            }
            double zoom = Math.Min(width / _canvas.Width, height / _canvas.Height);
            _zoom.ScaleX = _zoom.ScaleY = zoom;
        }

        public void BringIntoView(IShape shape, double zoom, bool useAnimation)
        {
            _zoom.ScaleX = _zoom.ScaleY = zoom;
            ((FrameworkElement)shape).BringIntoView();
        }
    }
}
