/*
 * A ToggleButton with two string dependency properties, CheckedText and UncheckedText, for its
 * control template to display. Its look comes from a default style keyed to this type.
 */
namespace PelneRex.Resonance.ClientFramework.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;

    public class CheckedToggleButton : ToggleButton
    {
        public static readonly DependencyProperty CheckedTextProperty;

        public static readonly DependencyProperty UncheckedTextProperty;

        static CheckedToggleButton()
        {
            // Both default to an empty string, so the getters return null only if null is set
            // explicitly.
            CheckedTextProperty = DependencyProperty.Register("CheckedText", typeof(string), typeof(CheckedToggleButton), new PropertyMetadata((object)string.Empty));
            UncheckedTextProperty = DependencyProperty.Register("UncheckedText", typeof(string), typeof(CheckedToggleButton), new PropertyMetadata((object)string.Empty));

            // Tell WPF to look for 'CheckedToggleButton' in Generic.xaml instead of the default theme
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CheckedToggleButton),
                new FrameworkPropertyMetadata(typeof(CheckedToggleButton)));
        }

        public string CheckedText
        {
            get
            {
                // The CLR wrappers only forward to GetValue and SetValue, so bindings and styles
                // that set the dependency property directly skip any code placed here.
                return (string)base.GetValue(CheckedTextProperty);
            }
            set
            {
                base.SetValue(CheckedTextProperty, (object)value);
            }
        }

        public string UncheckedText
        {
            get
            {
                return (string)base.GetValue(UncheckedTextProperty);
            }
            set
            {
                base.SetValue(UncheckedTextProperty, (object)value);
            }
        }
    }
}
