using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    // The converters the main window's markup names by their static instances.

    /// <summary>The window's height to the largest height a popup in it may take (the height less a margin of 100).</summary>
    public class ActualHeightToMaxHeightConverter : IValueConverter
    {
        public static readonly ActualHeightToMaxHeightConverter Instance = new ActualHeightToMaxHeightConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is double height ? Math.Max(0, height - 100) : double.PositiveInfinity;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>A boolean to its inverse.</summary>
    public class BooleanInverseConverter : IValueConverter
    {
        public static readonly BooleanInverseConverter Instance = new BooleanInverseConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool flag && flag);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool flag && flag);
    }

    /// <summary>True to Visible, false to Collapsed (Instance, Instance_VisibleOnTrue); InstanceInverted and Instance_VisibleOnFalse the other way round.</summary>
    public class BooleanToVisibilityConverter : IValueConverter
    {
        public static readonly BooleanToVisibilityConverter Instance = new BooleanToVisibilityConverter(false);
        public static readonly BooleanToVisibilityConverter InstanceInverted = new BooleanToVisibilityConverter(true);
        public static readonly BooleanToVisibilityConverter Instance_VisibleOnTrue = Instance;
        public static readonly BooleanToVisibilityConverter Instance_VisibleOnFalse = InstanceInverted;

        private readonly bool _inverted;

        private BooleanToVisibilityConverter(bool inverted)
        {
            _inverted = inverted;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value is bool flag && flag) != _inverted ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>A key gesture to the text the user reads for it (e.g. "F1", "Ctrl+S").</summary>
    public class GestureToNameConverter : IValueConverter
    {
        public static readonly GestureToNameConverter Instance = new GestureToNameConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is KeyGesture gesture ? gesture.GetDisplayStringForCulture(culture) : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// Whether an item is null to a visibility: InstanceVisibleWhenNull shows null items, InstanceVisibleWhenNotNull the others.
    /// A Quick Access tile (the main window's tile template binds its two buttons to the tile itself) stands for its name
    /// and for the options behind its arrow: InstanceVisibleWhenNull, on the name, shows every tile (its button opens the
    /// tile's primary option), and InstanceVisibleWhenNotNull, on the arrow, shows it when the tile has other options to list.
    /// </summary>
    public class NullItemToVisibilityConverter : IValueConverter
    {
        public static readonly NullItemToVisibilityConverter InstanceVisibleWhenNull = new NullItemToVisibilityConverter(true);
        public static readonly NullItemToVisibilityConverter InstanceVisibleWhenNotNull = new NullItemToVisibilityConverter(false);

        private readonly bool _visibleWhenNull;

        private NullItemToVisibilityConverter(bool visibleWhenNull)
        {
            _visibleWhenNull = visibleWhenNull;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is TaskControlItem tile)
            {
                return _visibleWhenNull || tile.HasOptions ? Visibility.Visible : Visibility.Collapsed;
            }

            return (value == null) == _visibleWhenNull ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// Whether a value is null or empty (an empty string or collection) to a visibility:
    /// InstanceVisibleWhenNull shows empty values, InstanceInverted the others.
    /// </summary>
    public class NullOrEmptyToVisibilityConverter : IValueConverter
    {
        public static readonly NullOrEmptyToVisibilityConverter InstanceVisibleWhenNull = new NullOrEmptyToVisibilityConverter(true);
        public static readonly NullOrEmptyToVisibilityConverter InstanceInverted = new NullOrEmptyToVisibilityConverter(false);

        private readonly bool _visibleWhenEmpty;

        private NullOrEmptyToVisibilityConverter(bool visibleWhenEmpty)
        {
            _visibleWhenEmpty = visibleWhenEmpty;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool isEmpty = value == null
                || (value is string text && text.Length == 0)
                || (value is IEnumerable items && value is not string && !items.Cast<object>().Any());
            return isEmpty == _visibleWhenEmpty ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>An image source that may be null to itself, and null to no image (DependencyProperty.UnsetValue falls back to the default).</summary>
    public class NullableToImageSourceConverter : IValueConverter
    {
        public static readonly NullableToImageSourceConverter Instance = new NullableToImageSourceConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value as ImageSource ?? DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// A tile's options to those it lists: with MustBeHomePageOption, those a tile lists on the home page and in Quick
    /// Access behind its arrow, every option but the tile's primary one (its name opens that); without, all of them (the
    /// name button's context menu).
    /// </summary>
    public class FilterQuickAccessOptionsConverter : IValueConverter
    {
        public bool MustBeHomePageOption { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is IEnumerable options
                ? options.OfType<TaskControlOption>().Where(option => !this.MustBeHomePageOption || option.Key != option.ParentItem?.PrimaryOption?.Key).ToList()
                : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>The main window's shortcut keys that its menus show.</summary>
    public static class ShellCommands
    {
        /// <summary>F1: the contextual help (ResonanceCommands.ShowContextualHelp).</summary>
        public static readonly KeyGesture ShowContextualHelpShortcut = new KeyGesture(Key.F1);
    }
}
