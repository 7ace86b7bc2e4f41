/*
 * A designer content control that holds path geometry, a text string and an underline flag as
 * dependency properties. It also exposes the control's inherited font properties through
 * IDesignerContentSupportsFontStyles. The explicit interface members read and write the same font
 * properties as the control itself, so a font change made through the interface shows on the
 * control. It reports no connector support.
 */
using System.Windows;
using System.Windows.Media;
namespace PelneRex.Resonance.ClientFramework.Designer
{
    public class DesignerShape : DesignerContentControl, IDesignerContentSupportsFontStyles
    {
        public static readonly DependencyProperty PathDataProperty;
        public static readonly DependencyProperty TextProperty;
        public static readonly DependencyProperty IsUnderlinedProperty;
        /// <summary>
        /// Geometry markup string; its default is set in the static constructor.
        /// </summary>
        public string PathData
        {
            get
            {
                return (string)base.GetValue(DesignerShape.PathDataProperty);
            }
            set
            {
                base.SetValue(DesignerShape.PathDataProperty, value);
            }
        }
        public string Text
        {
            get
            {
                return (string)base.GetValue(DesignerShape.TextProperty);
            }
            set
            {
                base.SetValue(DesignerShape.TextProperty, value);
            }
        }
        public bool IsUnderlined
        {
            get
            {
                return (bool)base.GetValue(DesignerShape.IsUnderlinedProperty);
            }
            set
            {
                base.SetValue(DesignerShape.IsUnderlinedProperty, value);
            }
        }
        /// <summary>
        /// This shape always reports false here.
        /// </summary>
        public override bool SupportsConnectors
        {
            get
            {
                return false;
            }
        }
        static DesignerShape()
        {
            // Registers the properties with defaults: a fixed path string, empty text and no
            // underline.
            PathDataProperty = DependencyProperty.Register("PathData", typeof(string), typeof(DesignerShape), new PropertyMetadata("M25,0.5 L25,10.5 L111.5,10.5 L111.5,30.5 L25,30.5 L25,39.5 L0.5,20.5 z"));
            TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(DesignerShape), new PropertyMetadata(string.Empty));
            IsUnderlinedProperty = DependencyProperty.Register("IsUnderlined", typeof(bool), typeof(DesignerShape), new PropertyMetadata(false));
            // Overriding the default style key makes WPF look up the implicit style keyed by
            // DesignerShape instead of the base class's.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DesignerShape), new FrameworkPropertyMetadata(typeof(DesignerShape)));
        }
        /// <summary>
        /// Each explicit member forwards to the Control property of the same name, so both views
        /// share one stored value.
        /// </summary>
        FontFamily IDesignerContentSupportsFontStyles.FontFamily
        {
            get
            {
                return FontFamily;
            }
            set
            {
                FontFamily = value;
            }
        }
        FontWeight IDesignerContentSupportsFontStyles.FontWeight
        {
            get
            {
                return FontWeight;
            }
            set
            {
                FontWeight = value;
            }
        }
        FontStyle IDesignerContentSupportsFontStyles.FontStyle
        {
            get
            {
                return FontStyle;
            }
            set
            {
                FontStyle = value;
            }
        }
        double IDesignerContentSupportsFontStyles.FontSize
        {
            get
            {
                return FontSize;
            }
            set
            {
                FontSize = value;
            }
        }
    }
}
