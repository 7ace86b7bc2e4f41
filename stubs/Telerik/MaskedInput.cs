// Stand-in for Telerik's WPF controls: the masked inputs, as text boxes that parse and clamp their value.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls.MaskedInput
{
    /// <summary>Bounds and null handling of a masked input, as attached properties.</summary>
    public static class MaskedInputExtensions
    {
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.RegisterAttached(
            "Minimum", typeof(object), typeof(MaskedInputExtensions), new PropertyMetadata(null));

        public static readonly DependencyProperty MaximumProperty = DependencyProperty.RegisterAttached(
            "Maximum", typeof(object), typeof(MaskedInputExtensions), new PropertyMetadata(null));

        public static readonly DependencyProperty AllowNullProperty = DependencyProperty.RegisterAttached(
            "AllowNull", typeof(bool), typeof(MaskedInputExtensions), new PropertyMetadata(true));

        public static object GetMinimum(this DependencyObject element) => element.GetValue(MinimumProperty);

        public static void SetMinimum(this DependencyObject element, object value) => element.SetValue(MinimumProperty, value);

        public static object GetMaximum(this DependencyObject element) => element.GetValue(MaximumProperty);

        public static void SetMaximum(this DependencyObject element, object value) => element.SetValue(MaximumProperty, value);

        public static bool GetAllowNull(this DependencyObject element) => (bool)element.GetValue(AllowNullProperty);

        public static void SetAllowNull(this DependencyObject element, bool value) => element.SetValue(AllowNullProperty, value);

        internal static double? ToDouble(object value)
        {
            if (value == null || (value is string s && string.IsNullOrWhiteSpace(s)))
            {
                return null;
            }
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }
}

namespace Telerik.Windows.Controls
{
    using Telerik.Windows.Controls.MaskedInput;

    /// <summary>A text box whose text is the formatted Value; typed text is parsed back into Value when focus leaves.</summary>
    public abstract class RadMaskedInputBase : TextBox
    {
        public static readonly DependencyProperty MaskProperty = DependencyProperty.Register(
            nameof(Mask), typeof(string), typeof(RadMaskedInputBase), new PropertyMetadata(null, (d, e) => ((RadMaskedInputBase)d).ShowValue()));

        public static readonly DependencyProperty CultureProperty = DependencyProperty.Register(
            nameof(Culture), typeof(CultureInfo), typeof(RadMaskedInputBase), new PropertyMetadata(CultureInfo.CurrentCulture, (d, e) => ((RadMaskedInputBase)d).ShowValue()));

        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
            "ValueChanged", RoutingStrategy.Bubble, typeof(RadRoutedEventHandler), typeof(RadMaskedInputBase));

        public string Mask
        {
            get => (string)GetValue(MaskProperty);
            set => SetValue(MaskProperty, value);
        }

        public CultureInfo Culture
        {
            get => (CultureInfo)GetValue(CultureProperty);
            set => SetValue(CultureProperty, value);
        }

        public event RadRoutedEventHandler ValueChanged
        {
            add => AddHandler(ValueChangedEvent, value);
            remove => RemoveHandler(ValueChangedEvent, value);
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            this.ReadText();
            this.ShowValue();
        }

        protected abstract void ReadText();

        protected abstract void ShowValue();

        protected void RaiseValueChanged() => this.RaiseEvent(new RadRoutedEventArgs(ValueChangedEvent, this));
    }

    public class RadMaskedNumericInput : RadMaskedInputBase
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            nameof(Value), typeof(double?), typeof(RadMaskedNumericInput),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged, CoerceValue));

        public static readonly DependencyProperty NumberGroupSeparatorProperty = DependencyProperty.Register(
            nameof(NumberGroupSeparator), typeof(string), typeof(RadMaskedNumericInput), new PropertyMetadata(null));

        public static readonly DependencyProperty NumberGroupSizesProperty = DependencyProperty.Register(
            nameof(NumberGroupSizes), typeof(string), typeof(RadMaskedNumericInput), new PropertyMetadata(null));

        public double? Value
        {
            get => (double?)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public object Minimum
        {
            get => MaskedInputExtensions.GetMinimum(this);
            set => MaskedInputExtensions.SetMinimum(this, value);
        }

        public object Maximum
        {
            get => MaskedInputExtensions.GetMaximum(this);
            set => MaskedInputExtensions.SetMaximum(this, value);
        }

        /// <summary>A .NET number format for the shown value (such as "N2"); when set it is used instead of the mask.</summary>
        public string FormatString { get; set; }

        public string NumberGroupSeparator
        {
            get => (string)GetValue(NumberGroupSeparatorProperty);
            set => SetValue(NumberGroupSeparatorProperty, value);
        }

        public string NumberGroupSizes
        {
            get => (string)GetValue(NumberGroupSizesProperty);
            set => SetValue(NumberGroupSizesProperty, value);
        }

        /// <summary>Decimal places: the digits after the point of a "#9.2"-style mask, else none.</summary>
        private int Decimals
        {
            get
            {
                var mask = this.Mask ?? string.Empty;
                int dot = mask.IndexOf('.');
                return dot >= 0 && int.TryParse(mask.Substring(dot + 1), out int n) ? n : 0;
            }
        }

        private static object CoerceValue(DependencyObject d, object baseValue)
        {
            var input = (RadMaskedNumericInput)d;
            var value = (double?)baseValue;
            if (value == null)
            {
                return MaskedInputExtensions.GetAllowNull(input) ? null : MaskedInputExtensions.ToDouble(input.Minimum) ?? 0d;
            }
            var min = MaskedInputExtensions.ToDouble(input.Minimum);
            var max = MaskedInputExtensions.ToDouble(input.Maximum);
            double v = Math.Round(value.Value, input.Decimals);
            if (min != null && v < min)
            {
                v = min.Value;
            }
            if (max != null && v > max)
            {
                v = max.Value;
            }
            return v;
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var input = (RadMaskedNumericInput)d;
            if (!input.IsKeyboardFocusWithin)
            {
                input.ShowValue();
            }
            input.RaiseValueChanged();
        }

        protected override void ReadText()
        {
            var culture = this.Culture ?? CultureInfo.CurrentCulture;
            if (string.IsNullOrWhiteSpace(this.Text))
            {
                this.Value = null;
            }
            else if (double.TryParse(this.Text, NumberStyles.Number, culture, out double v))
            {
                this.Value = v;
            }
        }

        protected override void ShowValue()
        {
            var culture = this.Culture ?? CultureInfo.CurrentCulture;
            this.Text = this.Value?.ToString(string.IsNullOrEmpty(this.FormatString) ? "F" + this.Decimals : this.FormatString, culture) ?? string.Empty;
        }
    }

    public class RadMaskedTextInput : RadMaskedInputBase
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            nameof(Value), typeof(string), typeof(RadMaskedTextInput),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public string Value
        {
            get => (string)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var input = (RadMaskedTextInput)d;
            if (!input.IsKeyboardFocusWithin)
            {
                input.ShowValue();
            }
            input.RaiseValueChanged();
        }

        protected override void ReadText() => this.Value = this.Text;

        /// <summary>
        /// The mask is ignored in this stub: Text is Value as it stands and any text is accepted,
        /// unlike Telerik's masked text input, which fits input to its mask.
        /// </summary>
        protected override void ShowValue() => this.Text = this.Value ?? string.Empty;
    }
}
