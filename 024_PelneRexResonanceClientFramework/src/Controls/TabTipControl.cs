namespace PelneRex.Resonance.ClientFramework.Controls
{
    using PelneRex.Client.Globalization;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Content control that serves as a tab tip.
    /// </summary>
    public class TabTipControl : ContentControl
    {
        /// <summary>
        /// The tab tip text text dependency property.
        /// </summary>
        public static readonly DependencyProperty TabTipTextProperty = DependencyProperty.Register
        (
            nameof(TabTipText),
            typeof(string),
            typeof(TabTipControl),
            new PropertyMetadata(Shared.Tab)
        );

        /// <summary>
        /// Gets or sets the text that shows up when the button is hovered over.
        /// </summary>
        public string TabTipText
        {
            get
            {
                // The default is the localised Shared.Tab text, read once when the type is
                // initialised. A later culture switch does not change it for instances that keep
                // the default.
                return (string)this.GetValue(TabTipTextProperty);
            }
            set
            {
                this.SetValue(TabTipTextProperty, value);
            }
        }

        /// <summary>
        /// Initializes the instance of the <see cref="TabTipControl"/> class.
        /// </summary>
        static TabTipControl()
        {
            // Points the default style key at this type so the theme style keyed by TabTipControl
            // applies. Without it the plain ContentControl style is used.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TabTipControl), new FrameworkPropertyMetadata(typeof(TabTipControl)));
        }
    }
}
