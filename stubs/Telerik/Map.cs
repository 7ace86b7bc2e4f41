// Stand-in for Telerik's WPF controls: the map. A map renderer and its tile service are not rebuilt: RadMap keeps its
// centre and zoom level, holds its layers, and converts between screen points and locations (Web Mercator); the
// provider only holds its key.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace Telerik.Windows.Controls.Map
{
    public struct Location
    {
        public Location(double latitude, double longitude)
        {
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        /// <summary>The location under a point of the map's surface, for the map's centre and zoom level.</summary>
        public static Location GetCoordinates(RadMap map, Point point)
        {
            double scale = 256 * Math.Pow(2, map.ZoomLevel);
            var centre = ToPixel(map.Center, scale);
            double x = centre.X + point.X - map.ActualWidth / 2;
            double y = centre.Y + point.Y - map.ActualHeight / 2;
            double longitude = x / scale * 360 - 180;
            double n = Math.PI - 2 * Math.PI * y / scale;
            double latitude = 180 / Math.PI * Math.Atan(Math.Sinh(n));
            return new Location(latitude, longitude);
        }

        internal static Point ToPixel(Location location, double scale)
        {
            double x = (location.Longitude + 180) / 360 * scale;
            double sin = Math.Sin(location.Latitude * Math.PI / 180);
            double y = (0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * scale;
            return new Point(x, y);
        }

        public static bool operator ==(Location a, Location b) => a.Latitude == b.Latitude && a.Longitude == b.Longitude;

        public static bool operator !=(Location a, Location b) => !(a == b);

        public override bool Equals(object obj) => obj is Location other && this == other;

        public override int GetHashCode() => HashCode.Combine(this.Latitude, this.Longitude);

        public override string ToString() => $"{this.Latitude}, {this.Longitude}";
    }

    public class LocationCollection : ObservableCollection<Location>
    {
    }

    public struct LocationRect
    {
        public LocationRect(Location northwest, Location southeast)
        {
            this.Northwest = northwest;
            this.Southeast = southeast;
        }

        public Location Northwest { get; set; }

        public Location Southeast { get; set; }

        public Location Center => new Location((this.Northwest.Latitude + this.Southeast.Latitude) / 2, (this.Northwest.Longitude + this.Southeast.Longitude) / 2);
    }

    public enum MouseDragBehavior
    {
        None,
        Drag,
        Select
    }

    public class InitializationFaultEventArgs : EventArgs
    {
        public InitializationFaultEventArgs(Exception error)
        {
            this.Error = error;
        }

        public Exception Error { get; }
    }

    public abstract class MapProviderBase
    {
        public event EventHandler<InitializationFaultEventArgs> InitializationFaulted;

        protected void OnInitializationFaulted(Exception error) => this.InitializationFaulted?.Invoke(this, new InitializationFaultEventArgs(error));
    }

    public class AzureMapProvider : MapProviderBase
    {
        public string SubscriptionKey { get; set; }
    }

    /// <summary>Where an element of an information layer stands on the map.</summary>
    public static class MapLayer
    {
        public static readonly DependencyProperty LocationProperty = DependencyProperty.RegisterAttached(
            "Location", typeof(Location), typeof(MapLayer), new PropertyMetadata(default(Location)));

        public static Location GetLocation(DependencyObject element) => (Location)element.GetValue(LocationProperty);

        public static void SetLocation(DependencyObject element, Location value) => element.SetValue(LocationProperty, value);
    }

    public class InformationLayer : ItemsControl
    {
    }

    public class MapPinPoint : ContentControl
    {
    }

    public class MapPolygon : Control
    {
        /// <summary>
        /// These are plain properties here, so a binding cannot target them, unlike Telerik's
        /// MapPolygon, whose shape properties are dependency properties.
        /// </summary>
        public LocationCollection Points { get; set; } = new LocationCollection();

        public Brush Fill { get; set; }

        public Brush Stroke { get; set; }

        public double StrokeThickness { get; set; }
    }

    public class MapMouseRoutedEventArgs : RoutedEventArgs
    {
        public MapMouseRoutedEventArgs(RoutedEvent routedEvent, object source, Location location) : base(routedEvent, source)
        {
            this.Location = location;
        }

        public Location Location { get; }
    }

    public delegate void MapMouseRoutedEventHandler(object sender, MapMouseRoutedEventArgs e);
}

namespace Telerik.Windows.Controls
{
    using Telerik.Windows.Controls.Map;

    /// <summary>A map: its layers, centre and zoom level; a left click raises MapMouseClick with the location under the pointer.</summary>
    [ContentProperty(nameof(Items))]
    public class RadMap : ItemsControl
    {
        public static readonly RoutedEvent MapMouseClickEvent = EventManager.RegisterRoutedEvent(
            "MapMouseClick", RoutingStrategy.Bubble, typeof(MapMouseRoutedEventHandler), typeof(RadMap));

        private Location _center;
        private double _zoomLevel = 1;

        public MapProviderBase Provider { get; set; }

        /// <summary>
        /// MouseDragMode is only stored: dragging never pans the map in this stub, unlike RadMap,
        /// which pans under the pointer when the mode is Drag.
        /// </summary>
        public MouseDragBehavior MouseDragMode { get; set; } = MouseDragBehavior.Drag;

        /// <summary>
        /// Center and ZoomLevel are plain properties here that raise their events, so a binding
        /// cannot target them, unlike RadMap, where both are bindable dependency properties.
        /// </summary>
        public Location Center
        {
            get => _center;
            set
            {
                _center = value;
                this.CenterChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public double ZoomLevel
        {
            get => _zoomLevel;
            set
            {
                _zoomLevel = value;
                this.ZoomChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler CenterChanged;

        public event EventHandler ZoomChanged;

        public event MapMouseRoutedEventHandler MapMouseClick
        {
            add => AddHandler(MapMouseClickEvent, value);
            remove => RemoveHandler(MapMouseClickEvent, value);
        }

        /// <summary>Centres the map on the rectangle, at the largest zoom level that shows it whole.</summary>
        public void SetView(LocationRect rect, bool useAnimation)
        {
            double width = Math.Max(this.ActualWidth, 1), height = Math.Max(this.ActualHeight, 1);
            double zoom = 1;
            for (double z = 20; z >= 1; z--)
            {
                double scale = 256 * Math.Pow(2, z);
                var nw = Location.ToPixel(rect.Northwest, scale);
                var se = Location.ToPixel(rect.Southeast, scale);
                if (Math.Abs(se.X - nw.X) <= width && Math.Abs(se.Y - nw.Y) <= height)
                {
                    zoom = z;
                    break;
                }
            }
            this.Center = rect.Center;
            this.ZoomLevel = zoom;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            var location = Location.GetCoordinates(this, e.GetPosition(this));
            this.RaiseEvent(new MapMouseRoutedEventArgs(MapMouseClickEvent, this, location));
        }
    }
}
