/*
 * A control built entirely in code: three text boxes with unit labels in a horizontal panel. Data
 * flows two ways. A change to Value rewrites the boxes through ShowValue, and typing in any box
 * recomputes Value through OnPartChanged. The _updating flag breaks the loop between them: writing
 * the boxes raises TextChanged, and setting Value raises the change callback. Only the days, hours
 * and minutes parts are shown, so seconds and smaller parts of a bound value are not displayed.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    using TextBlock = System.Windows.Controls.TextBlock;
    /// <summary>
    /// Edits a (nullable) TimeSpan as days, hours and minutes in three numeric boxes. Value is the
    /// bindable result (two-way by default); all boxes empty or zero gives null.
    /// </summary>
    public class TimeSpanEditor : UserControl
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            nameof(Value), typeof(TimeSpan?), typeof(TimeSpanEditor),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        private readonly TextBox _daysBox = new TextBox { MinWidth = 36, Margin = new Thickness(0, 0, 2, 0) };
        private readonly TextBox _hoursBox = new TextBox { MinWidth = 28, Margin = new Thickness(4, 0, 2, 0) };
        private readonly TextBox _minutesBox = new TextBox { MinWidth = 28, Margin = new Thickness(4, 0, 2, 0) };
        /// <summary>
        /// True while one direction is writing, so the other direction's handler returns at once.
        /// </summary>
        private bool _updating;

        public TimeSpanEditor()
        {
            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(this._daysBox);
            panel.Children.Add(new TextBlock { Text = "d", VerticalAlignment = VerticalAlignment.Center });
            panel.Children.Add(this._hoursBox);
            panel.Children.Add(new TextBlock { Text = "h", VerticalAlignment = VerticalAlignment.Center });
            panel.Children.Add(this._minutesBox);
            panel.Children.Add(new TextBlock { Text = "m", VerticalAlignment = VerticalAlignment.Center });
            this.Content = panel;
            // Any box change rereads all three boxes.
            this._daysBox.TextChanged += (s, e) => this.OnPartChanged();
            this._hoursBox.TextChanged += (s, e) => this.OnPartChanged();
            this._minutesBox.TextChanged += (s, e) => this.OnPartChanged();
        }

        public TimeSpan? Value
        {
            get { return (TimeSpan?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TimeSpanEditor)d).ShowValue((TimeSpan?)e.NewValue);
        }

        private void ShowValue(TimeSpan? value)
        {
            // Skips values that OnPartChanged just set, so the boxes the user is typing in are not
            // rewritten: 90 typed as minutes stays 90 instead of becoming 1 h 30 m.
            if (this._updating)
            {
                return;
            }
            this._updating = true;
            try
            {
                // For example, 1.02:03:45 shows 1, 2 and 3; the 45 seconds are not shown. A null
                // value empties all three boxes.
                this._daysBox.Text = value.HasValue ? value.Value.Days.ToString(CultureInfo.CurrentCulture) : string.Empty;
                this._hoursBox.Text = value.HasValue ? value.Value.Hours.ToString(CultureInfo.CurrentCulture) : string.Empty;
                this._minutesBox.Text = value.HasValue ? value.Value.Minutes.ToString(CultureInfo.CurrentCulture) : string.Empty;
            }
            finally
            {
                this._updating = false;
            }
        }

        private void OnPartChanged()
        {
            if (this._updating)
            {
                return;
            }
            if (!TryReadPart(this._daysBox.Text, out var days) ||
                !TryReadPart(this._hoursBox.Text, out var hours) ||
                !TryReadPart(this._minutesBox.Text, out var minutes))
            {
                // A box that is not a whole non-negative number leaves Value as it was.
                return;
            }
            this._updating = true;
            try
            {
                // Parts may exceed their usual ranges and are summed: 1 d, 26 h, 5 m gives
                // 2.02:05:00.
                var total = TimeSpan.FromDays(days) + TimeSpan.FromHours(hours) + TimeSpan.FromMinutes(minutes);
                // A zero total becomes null, so zeros in every box clear Value; SetCurrentValue
                // keeps any binding on Value in place.
                this.SetCurrentValue(ValueProperty, total == TimeSpan.Zero ? (TimeSpan?)null : total);
                // Pushes the value to the bound source now, including for bindings whose trigger
                // is Explicit.
                BindingOperations.GetBindingExpression(this, ValueProperty)?.UpdateSource();
            }
            finally
            {
                this._updating = false;
            }
        }

        private static bool TryReadPart(string text, out int value)
        {
            // A blank box counts as zero: blank, blank and 15 give fifteen minutes.
            if (string.IsNullOrWhiteSpace(text))
            {
                value = 0;
                return true;
            }
            // Parsed with the current culture; a negative such as -1, or any non-integer text,
            // fails.
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value) && value >= 0;
        }
    }
}
