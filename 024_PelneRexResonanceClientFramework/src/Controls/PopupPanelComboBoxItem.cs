using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Combo box item with an availability flag that templates can bind to; items count as
    /// available by default.
    /// </summary>
    public class PopupPanelComboBoxItem : ComboBoxItem
    {
        public static readonly DependencyProperty IsAvailableProperty =
            DependencyProperty.Register("IsAvailable", typeof(bool), typeof(PopupPanelComboBoxItem), new PropertyMetadata(true));

        public PopupPanelComboBoxItem()
        {
        }

        public bool IsAvailable
        {
            get { return (bool)GetValue(IsAvailableProperty); }
            set { SetValue(IsAvailableProperty, value); }
        }
    }
}
