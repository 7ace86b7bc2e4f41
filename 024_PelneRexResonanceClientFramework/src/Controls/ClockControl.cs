/*
 * Draws an analog clock for a chosen system time zone by rebuilding line and ellipse shapes inside
 * the template's "PART_ClockCanvas" canvas. A one-second DispatcherTimer is started once that
 * canvas is found in OnApplyTemplate. Its Tick handler is attached on Loaded and detached on
 * Unloaded, and each tick only invalidates the visual. The resulting OnRender call refreshes the
 * zone-converted time, along with the read-only IsDateTimePm and DigitalTime properties, before
 * redrawing. A companion converter turns a DateTime into a PM flag using the machine's local time.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Data;
using System.ComponentModel;
using System.Windows.Threading;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    using Shared = global::PelneRex.Shared;
    public class ClockControl : Control, INotifyPropertyChanged
    {
        /// <summary>
        /// Runs on the UI dispatcher, so Tick handlers may touch the canvas directly; the tick only
        /// calls InvalidateVisual, and the real work happens in OnRender.
        /// </summary>
        private readonly DispatcherTimer _clockTimer;
        /// <summary>
        /// Stays null until OnApplyTemplate finds a Canvas named PART_ClockCanvas; DrawClock and
        /// DrawLine dereference it without checking.
        /// </summary>
        private Canvas? _clockCanvas;
        /// <summary>
        /// Holds the time last computed by UpdateCurrentTime, already converted into TimeZoneId,
        /// and is what DrawClock renders.
        /// </summary>
        private DateTime _currentDateTime;

        /// <summary>
        /// Registered read-only, so only this class or derived classes can set the value, through
        /// the key; bindings can still read it through IsDateTimePmProperty.
        /// </summary>
        private static readonly DependencyPropertyKey IsDateTimePmPropertyKey =
           DependencyProperty.RegisterReadOnly(nameof(IsDateTimePm), typeof(bool), typeof(ClockControl),
              new FrameworkPropertyMetadata(false));

        private static readonly DependencyPropertyKey DigitalTimePropertyKey =
           DependencyProperty.RegisterReadOnly(nameof(DigitalTime), typeof(string), typeof(ClockControl),
              new FrameworkPropertyMetadata((string)null!, FrameworkPropertyMetadataOptions.None));

        /// <summary>
        /// The value is a system time zone id passed to TimeZoneInfo.ConvertTimeBySystemTimeZoneId;
        /// AffectsRender makes a change redraw at once instead of waiting for the next tick.
        /// </summary>
        public static readonly DependencyProperty TimeZoneIdProperty =
           DependencyProperty.Register(nameof(TimeZoneId), typeof(string), typeof(ClockControl),
              new FrameworkPropertyMetadata("GMT Standard Time", FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty TitleProperty =
           DependencyProperty.Register(nameof(Title), typeof(string), typeof(ClockControl),
              new FrameworkPropertyMetadata("GMT", FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// The default is null, and a Line with a null Stroke draws nothing, so the template or
        /// caller must supply each brush for the hands and ticks to show.
        /// </summary>
        public static readonly DependencyProperty HourHandBrushProperty =
           DependencyProperty.Register(nameof(HourHandBrush), typeof(Brush), typeof(ClockControl),
              new FrameworkPropertyMetadata((Brush)null!, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty MinuteHandBrushProperty =
           DependencyProperty.Register(nameof(MinuteHandBrush), typeof(Brush), typeof(ClockControl),
              new FrameworkPropertyMetadata((Brush)null!, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty SecondHandBrushProperty =
           DependencyProperty.Register(nameof(SecondHandBrush), typeof(Brush), typeof(ClockControl),
              new FrameworkPropertyMetadata((Brush)null!, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty TicksBrushProperty =
           DependencyProperty.Register(nameof(TicksBrush), typeof(Brush), typeof(ClockControl),
              new FrameworkPropertyMetadata((Brush)null!, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty ShowDigitalOverlayProperty =
           DependencyProperty.Register(nameof(ShowDigitalOverlay), typeof(bool), typeof(ClockControl),
              new PropertyMetadata(true));

        public static readonly DependencyProperty IsDateTimePmProperty = IsDateTimePmPropertyKey.DependencyProperty;
        public static readonly DependencyProperty DigitalTimeProperty = DigitalTimePropertyKey.DependencyProperty;

        static ClockControl()
        {
            // Points the default style key at this type, so the theme style supplies the template
            // that must contain PART_ClockCanvas.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ClockControl),
               new FrameworkPropertyMetadata(typeof(ClockControl)));
        }

        public ClockControl()
        {
            _currentDateTime = DateTime.Now;

            _clockTimer = new DispatcherTimer
            {
                Interval = new TimeSpan(0, 0, 1)
            };

            // Tick is attached only while the control is loaded, so a control removed from the
            // tree stops being invalidated even if the timer keeps running.
            Loaded += ClockControl_Loaded;
            Unloaded += ClockControl_Unloaded;
        }

        /// <summary>
        /// Only detaches the handler; the timer itself keeps running until Stop is called.
        /// </summary>
        private void ClockControl_Unloaded(object sender, RoutedEventArgs e)
        {
            if (_clockTimer != null)
            {
                _clockTimer.Tick -= clockTimer_Tick;
            }
        }

        /// <summary>
        /// Reattaches the tick and forces an immediate redraw, so a freshly loaded clock does not
        /// show a stale face for up to a second.
        /// </summary>
        private void ClockControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (_clockTimer != null)
            {
                _clockTimer.Tick += clockTimer_Tick;
            }

            InvalidateVisual();
        }

        public bool ShowDigitalOverlay
        {
            get => (bool)GetValue(ShowDigitalOverlayProperty);
            set => SetValue(ShowDigitalOverlayProperty, value);
        }

        public Brush TicksBrush
        {
            get => (Brush?)GetValue(TicksBrushProperty);
            set => SetValue(TicksBrushProperty, value);
        }

        public Brush SecondHandBrush
        {
            get => (Brush?)GetValue(SecondHandBrushProperty);
            set => SetValue(SecondHandBrushProperty, value);
        }

        public Brush MinuteHandBrush
        {
            get => (Brush?)GetValue(MinuteHandBrushProperty);
            set => SetValue(MinuteHandBrushProperty, value);
        }

        public Brush HourHandBrush
        {
            get => (Brush?)GetValue(HourHandBrushProperty);
            set => SetValue(HourHandBrushProperty, value);
        }

        public string TimeZoneId
        {
            get => (string?)GetValue(TimeZoneIdProperty);
            set => SetValue(TimeZoneIdProperty, value);
        }

        public string Title
        {
            get => (string?)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public bool IsDateTimePm
        {
            get => (bool)GetValue(IsDateTimePmProperty);
            // Set only from UpdateCurrentTime on each render, via the read-only key.
            protected set => SetValue(IsDateTimePmPropertyKey, value);
        }

        public string DigitalTime
        {
            get => (string)GetValue(DigitalTimeProperty);
            protected set => SetValue(DigitalTimePropertyKey, value);
        }

        /// <summary>
        /// If the template has no Canvas named PART_ClockCanvas, any previously found canvas is
        /// kept, and the timer starts only when some canvas is available.
        /// </summary>
        public override void OnApplyTemplate()
        {
            var newElement = GetTemplateChild("PART_ClockCanvas");

            var element = newElement as Canvas;
            if (element != null)
            {
                _clockCanvas = element;
            }

            base.OnApplyTemplate();

            if (_clockCanvas != null)
            {
                Start();
            }
        }

        /// <summary>
        /// The drawing context is not used; the clock is rebuilt as child shapes of the canvas. Any
        /// exception, such as an unknown zone id or a missing canvas, is swallowed and leaves the
        /// previous drawing in place.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            try
            {
                UpdateCurrentTime();

                DrawClock(_currentDateTime);
            }
            catch
            {
                // Ignore any errors drawing the clock - this is non vital.
            }
        }

        private void DrawClock(DateTime dateTime)
        {
            double sizeCanvas;
            double clockRadius;
            double x;
            double y;
            double tickLineWidth;
            double secondHandLineWidth;
            double minuteHandLineWidth;
            double hourHandLineWidth;
            double hourHandLength;
            double minuteHandLength;
            double secondHandLength;

            // Sizes from the shorter side of the canvas: for a 300 by 200 canvas, sizeCanvas is
            // 200, the centre is (150, 100) and clockRadius is 160.
            sizeCanvas = Math.Min(_clockCanvas!.ActualHeight, _clockCanvas.ActualWidth);

            // Before layout ActualWidth and ActualHeight are 0, so this floor of 10 keeps every
            // length positive.
            sizeCanvas = Math.Max(sizeCanvas, 10d);

            clockRadius = sizeCanvas * 0.8;

            x = _clockCanvas.ActualWidth / 2;
            y = _clockCanvas.ActualHeight / 2;

            tickLineWidth = 1;
            secondHandLineWidth = 1;
            minuteHandLineWidth = 2;
            hourHandLineWidth = 2;
            // With sizeCanvas 200, the hand lengths come out near 40.4 for the hour hand, 71.4 for
            // the minute hand and 58.0 for the second hand.
            hourHandLength = sizeCanvas / 3 / 1.65;
            minuteHandLength = (sizeCanvas / 2.8);
            secondHandLength = (sizeCanvas / 3 / 1.15);

            _clockCanvas.Children.Clear();

            int minutes = dateTime.Minute;
            int seconds = dateTime.Second;
            // Adds the minute fraction so the hour hand moves smoothly: 15:30 gives 3 + 0.5 = 3.5.
            double hours = (double)dateTime.Hour % 12 + (double)dateTime.Minute / 60;

            double hourAngle;
            double minAngle;
            double secAngle;

            // Angles are in radians, with 0 at twelve o'clock, increasing clockwise. The hour
            // value 3.5 gives 105 degrees, and 45 minutes gives 270 degrees; the minute and second
            // products are whole degrees, so integer arithmetic loses nothing.
            hourAngle = hours * 360 / 12 * Math.PI / 180;
            minAngle = (minutes * 360 / 60) * Math.PI / 180;
            secAngle = ((seconds * 360 / 60)) * Math.PI / 180;

            // i runs 0, 5, ..., 55, giving 12 hour marks at 30-degree steps, each drawn from
            // clockRadius/1.5 inward to clockRadius/1.75 (about 106.7 down to 91.4 for radius
            // 160).
            for (int i = 0; i < 60; i += 5)
            {
                DrawLine(
                    x + (float)((clockRadius / 1.5) * Math.Sin(i * 6 * Math.PI / 180)),
                    y - (float)((clockRadius / 1.5) * Math.Cos(i * 6 * Math.PI / 180)),
                    x + (float)((clockRadius / 1.75) * Math.Sin(i * 6 * Math.PI / 180)),
                    y - (float)((clockRadius / 1.75) * Math.Cos(i * 6 * Math.PI / 180)), TicksBrush!, tickLineWidth);
            }

            double hourX = hourHandLength * Math.Sin(hourAngle);
            double hourY = hourHandLength * Math.Cos(hourAngle);
            // Y is subtracted because canvas Y grows downward, so a positive cosine points the
            // hand up.
            DrawLine(x, y, (x + hourX), y - hourY, HourHandBrush!, hourHandLineWidth);

            double minX = minuteHandLength * Math.Sin(minAngle);
            double minY = minuteHandLength * Math.Cos(minAngle);
            DrawLine(x, y, (x + minX), y - minY, MinuteHandBrush!, minuteHandLineWidth);

            double secX = secondHandLength * Math.Sin(secAngle);
            double secY = secondHandLength * Math.Cos(secAngle);
            DrawLine(x, y, (x + secX), y - secY, SecondHandBrush!, secondHandLineWidth);

            // add centre point
            var cir = new Ellipse { Fill = HourHandBrush, Height = 4, Width = 4 };
            // Offsets by half the 4-pixel size so the dot is centred on (x, y) rather than having
            // its corner there.
            Canvas.SetLeft(cir, x - cir.Width / 2);
            Canvas.SetTop(cir, y - cir.Height / 2);
            _clockCanvas.Children.Add(cir);
        }

        /// <summary>
        /// Starts from the machine's local time and, when TimeZoneId is set, converts it; an empty
        /// or null id leaves local time.
        /// </summary>
        private void UpdateCurrentTime()
        {
            _currentDateTime = DateTime.Now;

            if (!string.IsNullOrEmpty(TimeZoneId))
            {
                // Throws for an id the system does not know, which OnRender catches, so nothing is
                // updated or redrawn.
                _currentDateTime = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(_currentDateTime, TimeZoneId);
            }

            IsDateTimePm = _currentDateTime.Hour >= 12;
            // Formatted with the current culture's short time pattern, so the text may be 12- or
            // 24-hour.
            DigitalTime = _currentDateTime.ToShortTimeString();
        }

        private void clockTimer_Tick(object sender, object e)
        {
            InvalidateVisual();
        }

        /// <summary>
        /// Each call adds one new Line to the canvas; DrawClock clears the children first, so
        /// shapes do not pile up across ticks.
        /// </summary>
        private void DrawLine(double x1, double y1, double x2, double y2, Brush brush, double thinkness)
        {
            Line line = new Line
            {
                X1 = x1,
                Y1 = y1,
                X2 = x2,
                Y2 = y2,
                StrokeThickness = thinkness,
                Stroke = brush
            };
            _clockCanvas!.Children.Add(line);
        }

        public void Start()
        {
            _clockTimer.Start();
        }

        public void Stop()
        {
            _clockTimer.Stop();
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Returns true when a DateTime falls at or after noon in the machine's local time zone, and
    /// false for any other input, including null.
    /// </summary>
    public class IsDateTimePMConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is DateTime)
            {
                DateTime dateTime = (DateTime)value;
                // ToLocalTime treats a DateTime of Unspecified kind as UTC and leaves one of Local
                // kind unchanged.
                return dateTime.ToLocalTime().Hour >= 12;
            }
            else
            {
                return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only; binding back from the flag to a DateTime is refused with an exception.
            throw Shared.Exceptions.PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
