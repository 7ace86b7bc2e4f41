using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace PelneRex.Resonance.ClientFramework.Common
{
    /// <summary>
    /// Binds a selector to an enum value: BoundEnumValue fills the selector with the values of that
    /// value's enum type, selects it, and writes the user's choice back.
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// The selector's items until BoundEnumValue has named an enum type.
        /// </summary>
        public static readonly IEnumerable Values = Array.Empty<object>();

        public static readonly DependencyProperty BoundEnumValueProperty = DependencyProperty.RegisterAttached(
            "BoundEnumValue", typeof(object), typeof(EnumHelper),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnBoundEnumValueChanged));

        public static object GetBoundEnumValue(DependencyObject d) => d.GetValue(BoundEnumValueProperty);
        public static void SetBoundEnumValue(DependencyObject d, object value) => d.SetValue(BoundEnumValueProperty, value);

        private static void OnBoundEnumValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is Selector selector && e.NewValue is Enum value)
            {
                selector.SelectionChanged -= SelectionChanged;
                if (!(selector.ItemsSource is Array items) || items.GetType().GetElementType() != value.GetType())
                {
                    selector.ItemsSource = Enum.GetValues(value.GetType());
                }
                selector.SelectedItem = value;
                selector.SelectionChanged += SelectionChanged;
            }
        }

        private static void SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selector = (Selector)sender;
            if (selector.SelectedItem is Enum value)
            {
                SetBoundEnumValue(selector, value);
            }
        }
    }
}
