using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Common
{
    using TextBlock = System.Windows.Controls.TextBlock;
    /// <summary>
    /// Shows an enum value's [Description], or its name when it has none. The value is Value when that
    /// is an enum value, otherwise the item the block stands for (its DataContext).
    /// </summary>
    public class EnumDescriptionTextBlock : TextBlock
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(object), typeof(EnumDescriptionTextBlock), new PropertyMetadata(null, (d, e) => ((EnumDescriptionTextBlock)d).UpdateText()));

        public EnumDescriptionTextBlock()
        {
            DataContextChanged += (s, e) => UpdateText();
        }

        public object Value
        {
            get => GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        private void UpdateText()
        {
            var value = Value as Enum ?? DataContext as Enum;
            if (value == null)
            {
                Text = string.Empty;
                return;
            }
            var field = value.GetType().GetField(value.ToString());
            var description = field == null ? null : (DescriptionAttribute?)System.Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            Text = description?.Description ?? value.ToString();
        }
    }
}
