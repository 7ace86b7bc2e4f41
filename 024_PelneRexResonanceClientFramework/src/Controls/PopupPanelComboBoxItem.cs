/*
 * ComboBox item that adds an availability flag and a carried value kept apart from the content it
 * displays; both are plain dependency properties with no change logic in this class.
 */
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class PopupPanelComboBoxItem : ComboBoxItem
    {
        /// <summary>
        /// Defaults to true, so an item counts as available unless this is set otherwise.
        /// </summary>
        public static readonly DependencyProperty IsAvailableProperty =
            DependencyProperty.Register("IsAvailable", typeof(bool), typeof(PopupPanelComboBoxItem), new PropertyMetadata(true));

        /// <summary>
        /// The value the item stands for (for example "ByName"), beside the text it shows.
        /// </summary>
        public static readonly DependencyProperty HolderValueProperty =
            DependencyProperty.Register("HolderValue", typeof(object), typeof(PopupPanelComboBoxItem), new PropertyMetadata(null));

        public object HolderValue
        {
            get { return GetValue(HolderValueProperty); }
            set { SetValue(HolderValueProperty, value); }
        }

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
