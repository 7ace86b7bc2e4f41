// Stand-in for Telerik's WPF controls: drag and drop. Telerik's drag events are carried over WPF's own drag and
// drop: AllowDrag starts a WPF drag once the mouse moves past the system's drag distance, after the DragInitialize
// handlers have filled the payload; WPF's DragOver/DragLeave/Drop/GiveFeedback reach the handlers as Telerik's args.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Telerik.Windows.DragDrop
{
    public interface IDragPayload : IDataObject
    {
    }

    internal class DragPayload : IDragPayload
    {
        private readonly DataObject _data = new DataObject();

        /// <summary>The WPF data object that a drag carries.</summary>
        internal DataObject Inner => _data;

        public object GetData(string format) => _data.GetData(format);

        public object GetData(Type format) => _data.GetData(format);

        public object GetData(string format, bool autoConvert) => _data.GetData(format, autoConvert);

        public bool GetDataPresent(string format) => _data.GetDataPresent(format);

        public bool GetDataPresent(Type format) => _data.GetDataPresent(format);

        public bool GetDataPresent(string format, bool autoConvert) => _data.GetDataPresent(format, autoConvert);

        public string[] GetFormats() => _data.GetFormats();

        public string[] GetFormats(bool autoConvert) => _data.GetFormats(autoConvert);

        public void SetData(object data) => _data.SetData(data);

        public void SetData(string format, object data) => _data.SetData(format, data);

        public void SetData(Type format, object data) => _data.SetData(format, data);

        public void SetData(string format, object data, bool autoConvert) => _data.SetData(format, data, autoConvert);
    }

    public static class DragDropPayloadManager
    {
        /// <summary>An empty payload; the data converter (may be null) is not used by the stand-in.</summary>
        public static IDragPayload GeneratePayload(object dataConverter) => new DragPayload();

        public static object GetDataFromObject(object draggedData, string format) =>
            draggedData is IDataObject data && data.GetDataPresent(format) ? data.GetData(format) : null;

        public static bool GetDataPresent(object draggedData, string format) =>
            draggedData is IDataObject data && data.GetDataPresent(format);
    }

    public class DragInitializeEventArgs : RoutedEventArgs
    {
        public DragInitializeEventArgs(RoutedEvent routedEvent, object source, Point relativeStartPoint) : base(routedEvent, source)
        {
            this.RelativeStartPoint = relativeStartPoint;
        }

        public object Data { get; set; }

        /// <summary>
        /// The stub never reads DragVisual or DragVisualOffset, so during a drag only the cursor
        /// appears, which WPF's DoDragDrop draws from the effects and GiveFeedback. Telerik instead
        /// shows the object set here as a drag visual that follows the mouse, placed by
        /// DragVisualOffset.
        /// </summary>
        public object DragVisual { get; set; }

        public Point DragVisualOffset { get; set; }

        public DragDropEffects AllowedEffects { get; set; } = DragDropEffects.All;

        public Point RelativeStartPoint { get; }

        public bool Cancel { get; set; }
    }

    public class DragEventArgs : RoutedEventArgs
    {
        private readonly System.Windows.DragEventArgs _inner;

        public DragEventArgs(RoutedEvent routedEvent, object source, System.Windows.DragEventArgs inner) : base(routedEvent, source)
        {
            _inner = inner;
        }

        public object Data => _inner.Data;

        public DragDropEffects AllowedEffects => _inner.AllowedEffects;

        public DragDropEffects Effects
        {
            get => _inner.Effects;
            set => _inner.Effects = value;
        }

        public new object OriginalSource => _inner.OriginalSource;

        public Point GetPosition(IInputElement relativeTo) => _inner.GetPosition(relativeTo);
    }

    public class GiveFeedbackEventArgs : RoutedEventArgs
    {
        private readonly System.Windows.GiveFeedbackEventArgs _inner;

        public GiveFeedbackEventArgs(RoutedEvent routedEvent, object source, System.Windows.GiveFeedbackEventArgs inner) : base(routedEvent, source)
        {
            _inner = inner;
        }

        public DragDropEffects Effects => _inner.Effects;

        public void SetCursor(Cursor cursor)
        {
            _inner.UseDefaultCursors = false;
            Mouse.SetCursor(cursor);
        }
    }

    public delegate void DragInitializeEventHandler(object sender, DragInitializeEventArgs e);

    public delegate void DragEventHandler(object sender, DragEventArgs e);

    public delegate void GiveFeedbackEventHandler(object sender, GiveFeedbackEventArgs e);

    public static class DragDropManager
    {
        public static readonly RoutedEvent DragInitializeEvent = EventManager.RegisterRoutedEvent(
            "DragInitialize", RoutingStrategy.Bubble, typeof(DragInitializeEventHandler), typeof(DragDropManager));

        public static readonly RoutedEvent GiveFeedbackEvent = EventManager.RegisterRoutedEvent(
            "GiveFeedback", RoutingStrategy.Bubble, typeof(GiveFeedbackEventHandler), typeof(DragDropManager));

        public static readonly RoutedEvent DragOverEvent = EventManager.RegisterRoutedEvent(
            "DragOver", RoutingStrategy.Bubble, typeof(DragEventHandler), typeof(DragDropManager));

        public static readonly RoutedEvent DragLeaveEvent = EventManager.RegisterRoutedEvent(
            "DragLeave", RoutingStrategy.Bubble, typeof(DragEventHandler), typeof(DragDropManager));

        public static readonly RoutedEvent DropEvent = EventManager.RegisterRoutedEvent(
            "Drop", RoutingStrategy.Bubble, typeof(DragEventHandler), typeof(DragDropManager));

        public static readonly DependencyProperty AllowDragProperty = DependencyProperty.RegisterAttached(
            "AllowDrag", typeof(bool), typeof(DragDropManager), new PropertyMetadata(false, OnAllowDragChanged));

        public static readonly DependencyProperty AllowCapturedDragProperty = DependencyProperty.RegisterAttached(
            "AllowCapturedDrag", typeof(bool), typeof(DragDropManager), new PropertyMetadata(false, OnAllowDragChanged));

        private static readonly DependencyProperty StartPointProperty = DependencyProperty.RegisterAttached(
            "StartPoint", typeof(Point?), typeof(DragDropManager), new PropertyMetadata(null));

        public static bool GetAllowDrag(DependencyObject element) => (bool)element.GetValue(AllowDragProperty);

        public static void SetAllowDrag(DependencyObject element, bool value) => element.SetValue(AllowDragProperty, value);

        public static bool GetAllowCapturedDrag(DependencyObject element) => (bool)element.GetValue(AllowCapturedDragProperty);

        public static void SetAllowCapturedDrag(DependencyObject element, bool value) => element.SetValue(AllowCapturedDragProperty, value);

        public static void AddDragInitializeHandler(DependencyObject element, DragInitializeEventHandler handler, bool handledEventsToo = false)
        {
            SetAllowDrag(element, true);
            ((UIElement)element).AddHandler(DragInitializeEvent, handler, handledEventsToo);
        }

        public static void RemoveDragInitializeHandler(DependencyObject element, DragInitializeEventHandler handler) =>
            ((UIElement)element).RemoveHandler(DragInitializeEvent, handler);

        public static void AddGiveFeedbackHandler(DependencyObject element, GiveFeedbackEventHandler handler, bool handledEventsToo = false)
        {
            var target = (UIElement)element;
            target.AddHandler(GiveFeedbackEvent, handler, handledEventsToo);
            target.GiveFeedback -= OnWpfGiveFeedback;
            target.GiveFeedback += OnWpfGiveFeedback;
        }

        public static void RemoveGiveFeedbackHandler(DependencyObject element, GiveFeedbackEventHandler handler) =>
            ((UIElement)element).RemoveHandler(GiveFeedbackEvent, handler);

        public static void AddDragOverHandler(DependencyObject element, DragEventHandler handler, bool handledEventsToo = false) =>
            AddDragHandler((UIElement)element, DragOverEvent, System.Windows.DragDrop.DragOverEvent, handler, handledEventsToo);

        public static void AddDragLeaveHandler(DependencyObject element, DragEventHandler handler, bool handledEventsToo = false) =>
            AddDragHandler((UIElement)element, DragLeaveEvent, System.Windows.DragDrop.DragLeaveEvent, handler, handledEventsToo);

        public static void AddDropHandler(DependencyObject element, DragEventHandler handler, bool handledEventsToo = false) =>
            AddDragHandler((UIElement)element, DropEvent, System.Windows.DragDrop.DropEvent, handler, handledEventsToo);

        private static void AddDragHandler(UIElement element, RoutedEvent telerikEvent, RoutedEvent wpfEvent, DragEventHandler handler, bool handledEventsToo)
        {
            element.AllowDrop = true;
            element.AddHandler(wpfEvent, new System.Windows.DragEventHandler((s, e) =>
            {
                var args = new DragEventArgs(telerikEvent, e.OriginalSource, e);
                handler(s, args);
                e.Handled |= args.Handled;
            }), handledEventsToo);
        }

        private static void OnWpfGiveFeedback(object sender, System.Windows.GiveFeedbackEventArgs e)
        {
            var args = new GiveFeedbackEventArgs(GiveFeedbackEvent, sender, e);
            ((UIElement)sender).RaiseEvent(args);
            e.Handled |= args.Handled;
        }

        private static void OnAllowDragChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is UIElement element)
            {
                element.PreviewMouseLeftButtonDown -= OnMouseDown;
                element.PreviewMouseMove -= OnMouseMove;
                if (GetAllowDrag(d) || GetAllowCapturedDrag(d))
                {
                    element.PreviewMouseLeftButtonDown += OnMouseDown;
                    element.PreviewMouseMove += OnMouseMove;
                }
            }
        }

        private static void OnMouseDown(object sender, MouseButtonEventArgs e) =>
            ((UIElement)sender).SetValue(StartPointProperty, e.GetPosition((UIElement)sender));

        private static void OnMouseMove(object sender, MouseEventArgs e)
        {
            var element = (UIElement)sender;
            var start = (Point?)element.GetValue(StartPointProperty);
            if (start == null || e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }
            var now = e.GetPosition(element);
            if (Math.Abs(now.X - start.Value.X) < SystemParameters.MinimumHorizontalDragDistance &&
                Math.Abs(now.Y - start.Value.Y) < SystemParameters.MinimumVerticalDragDistance)
            {
                return;
            }
            element.SetValue(StartPointProperty, null);
            var source = e.OriginalSource as UIElement ?? element;
            var args = new DragInitializeEventArgs(DragInitializeEvent, source, start.Value);
            source.RaiseEvent(args);
            if (!args.Cancel && args.Data != null)
            {
                System.Windows.DragDrop.DoDragDrop(element, args.Data is DragPayload payload ? payload.Inner : args.Data, args.AllowedEffects);
            }
        }
    }
}

namespace Telerik.Windows.Controls
{
    /// <summary>Walks the visual tree (and the logical tree where there is no visual parent).</summary>
    public static class ParentOfTypeExtensions
    {
        public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            var current = element == null ? null : GetParent(element);
            while (current != null && !(current is T))
            {
                current = GetParent(current);
            }
            return current as T;
        }

        private static DependencyObject GetParent(DependencyObject element) =>
            (element is Visual || element is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetParent(element) : null) ?? LogicalTreeHelper.GetParent(element);
    }

    public static class ChildrenOfTypeExtensions
    {
        public static T FindChildByType<T>(this DependencyObject element) where T : DependencyObject =>
            element.ChildrenOfType<T>().FirstOrDefault();

        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            int count = element is Visual ? VisualTreeHelper.GetChildrenCount(element) : 0;
            for (int i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(element, i);
                if (child is T match)
                {
                    yield return match;
                }
                foreach (var grandChild in child.ChildrenOfType<T>())
                {
                    yield return grandChild;
                }
            }
        }
    }
}
