/*
 * Computes the length and start position of a single bar inside a templated control, so that Value
 * is drawn against the MinValue..MaxValue range from a zero baseline. Any change to MinValue,
 * MaxValue or Value, and every size change of any instance, calls ReCalculateBar. ReCalculateBar
 * writes its results into the BarSize and BarOffset dependency properties, which the default style
 * found through DefaultStyleKey can bind to. Orientation chooses whether ActualWidth or
 * ActualHeight is the available length, but changing it alone does not trigger a recalculation.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Charting
{
    public class AnimatedBar : Control
    {
        public static readonly DependencyProperty MinValueProperty;
        public static readonly DependencyProperty MaxValueProperty;
        public static readonly DependencyProperty ValueProperty;
        public static readonly DependencyProperty OrientationProperty;
        public static readonly DependencyProperty BarSizeProperty;
        public static readonly DependencyProperty BarOffsetProperty;

        static AnimatedBar()
        {
            // MinValue defaults to 0 and MaxValue to 100, giving a span of 100 out of the box;
            // each change callback rescales the bar.
            MinValueProperty = DependencyProperty.Register("MinValue", typeof(double), typeof(AnimatedBar), new UIPropertyMetadata(0.0, OnMinValueChanged));
            MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(double), typeof(AnimatedBar), new UIPropertyMetadata(100.0, OnMaxValueChanged));
            ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(AnimatedBar), new UIPropertyMetadata(0.0, OnValueChanged));
            // Orientation has no change callback, so switching it leaves BarSize and BarOffset
            // unchanged until a value or size change arrives.
            OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(AnimatedBar), new UIPropertyMetadata(Orientation.Horizontal));
            // BarSize and BarOffset are outputs: anything assigned to them directly is overwritten
            // by the next ReCalculateBar.
            BarSizeProperty = DependencyProperty.Register("BarSize", typeof(double), typeof(AnimatedBar), new UIPropertyMetadata(0.0));
            BarOffsetProperty = DependencyProperty.Register("BarOffset", typeof(double), typeof(AnimatedBar), new UIPropertyMetadata(0.0));
            // Makes style lookup use this type's key, so a default style keyed on AnimatedBar is
            // applied.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AnimatedBar), new FrameworkPropertyMetadata(typeof(AnimatedBar)));
            // A class handler for SizeChanged reaches every instance without a per-instance
            // subscription, so the bar follows changes to ActualWidth and ActualHeight.
            EventManager.RegisterClassHandler(typeof(AnimatedBar), SizeChangedEvent, new RoutedEventHandler(OnSizeChanged));
        }

        public double BarOffset
        {
            get { return (double)GetValue(BarOffsetProperty); }
            set { SetValue(BarOffsetProperty, value); }
        }
        public double MinValue
        {
            get => (double)GetValue(MinValueProperty);
            set => SetValue(MinValueProperty, value);
        }

        public double MaxValue
        {
            get => (double)GetValue(MaxValueProperty);
            set => SetValue(MaxValueProperty, value);
        }

        public double Value
        {
            get => (double)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public Orientation Orientation
        {
            get => (Orientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        public double BarSize
        {
            get => (double)GetValue(BarSizeProperty);
            set => SetValue(BarSizeProperty, value);
        }

        private static void OnSizeChanged(object sender, RoutedEventArgs e)
        {
            var source = sender as AnimatedBar;
            source?.ReCalculateBar();
        }

        private static void OnMinValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var source = sender as AnimatedBar;
            source?.ReCalculateBar();
        }

        private static void OnMaxValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var source = sender as AnimatedBar;
            source?.ReCalculateBar();
        }

        private static void OnValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var source = sender as AnimatedBar;
            source?.ReCalculateBar();
        }

        /// <summary>
        /// Maps Value to pixels at maximumSize / span per unit. The zero line sits |MinValue|/span
        /// of the length from the left edge when horizontal, or |MaxValue|/span from the top when
        /// vertical. The bar grows away from that line in the direction of Value's sign.
        /// </summary>
        private void ReCalculateBar()
        {
            // Get the maximum control size.
            double maximumSize = this.ActualHeight;

            if (this.Orientation == Orientation.Horizontal)
            {
                maximumSize = this.ActualWidth;
            }

            // Determine how much we need to scale.
            double span = this.MaxValue - this.MinValue;

            // A span of zero or less, or a control not yet laid out (actual size 0), skips scaling
            // and falls back to a 2-pixel bar.
            if (span > 0 && maximumSize > 0)
            {
                // Calculate positive and negative scale.
                double maximumScale = Math.Abs(this.MaxValue) / span;
                // Example: MinValue -50, MaxValue 150 and width 200 give span 200 and minimumScale
                // 0.25, so the zero line is at 50 px.
                double minimumScale = Math.Abs(this.MinValue) / span;

                // Do actual scaling.
                this.BarSize = Math.Max(Math.Abs(this.Value) / span * maximumSize, 2);

                // Continuing the example, Value 100 gives BarSize 100 and BarOffset 50. Value -20
                // gives BarSize 20 and BarOffset 50 - 20 = 30, so a negative bar ends exactly at
                // the zero line. BarSize is clamped to at least 2 so that tiny values stay
                // visible.
                if (this.Orientation == Orientation.Horizontal)
                {
                    // If positive value, keep BarOffset at minimum scale.
                    // If negative value, keep BarOffset at minimum scale minus bar size.
                    if (this.Value >= 0)
                    {
                        this.BarOffset = minimumScale * maximumSize;
                    }
                    else
                    {
                        this.BarOffset = (minimumScale * maximumSize) - BarSize;
                    }
                }
                else
                {
                    // Vertical: with the same range and a height of 200, the zero line is at 150
                    // from the top. Value 100 gives BarOffset 50, so the bar ends at the line. A
                    // negative value starts at 150 and extends downward.
                    if (this.Value >= 0)
                    {
                        this.BarOffset = (maximumScale * maximumSize) - BarSize;
                    }
                    else
                    {
                        this.BarOffset = (maximumScale * maximumSize);
                    }
                }
            }
            else
            {
                if (this.Orientation == Orientation.Horizontal)
                {
                    this.BarOffset = 0;
                }
                else
                {
                    // The vertical fallback puts the 2-pixel bar at the bottom edge and the
                    // horizontal one at the left edge. With no layout yet (size 0), this offset is
                    // -2.
                    this.BarOffset = maximumSize - 2;
                }

                this.BarSize = 2;
            }
        }
    }
}
