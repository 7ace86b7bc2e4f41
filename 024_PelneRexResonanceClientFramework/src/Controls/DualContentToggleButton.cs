/*
 * Extends ToggleButton with one extra dependency property, CheckedContent, and points the default
 * style key at this type so its look comes from a theme style keyed on it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class DualContentToggleButton : ToggleButton
    {

        /// <summary>
        /// Defaults to null and has no change callback, so setting it triggers no code in this
        /// class.
        /// </summary>
        public static readonly DependencyProperty CheckedContentProperty =
            DependencyProperty.Register("CheckedContent", typeof(object), typeof(DualContentToggleButton),
                new UIPropertyMetadata((PropertyChangedCallback)null));

        static DualContentToggleButton()
        {
            // Without this override the control would take the plain ToggleButton style; the class
            // itself never reads CheckedContent, so only the style's template can use it.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DualContentToggleButton), new FrameworkPropertyMetadata(typeof(DualContentToggleButton)));
        }

        public object CheckedContent
        {
            get
            {
                return GetValue(CheckedContentProperty);
            }
            set
            {
                SetValue(CheckedContentProperty, value);
            }
        }
    }
}
