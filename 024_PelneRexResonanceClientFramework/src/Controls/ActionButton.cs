/*
 * Button subclass that carries a title, a description and an icon image as dependency properties
 * so a control template can bind to them. The CLR wrappers only get and set those stored values.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class ActionButton : Button
    {
        public static readonly DependencyProperty TitleProperty;
        public static readonly DependencyProperty DescriptionProperty;
        public static readonly DependencyProperty IconSourceProperty;

        static ActionButton()
        {
            // Title and Description default to empty strings and IconSource defaults to null, so a
            // template binding to them never needs to handle a missing value before one is set.
            TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(ActionButton), new UIPropertyMetadata(string.Empty));
            DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(ActionButton), new UIPropertyMetadata(string.Empty));
            IconSourceProperty = DependencyProperty.Register("IconSource", typeof(ImageSource), typeof(ActionButton), new UIPropertyMetadata(null));
            // Overriding DefaultStyleKey makes WPF look up the default style keyed by the
            // ActionButton type instead of Button's, so the button's look comes from that style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ActionButton), new FrameworkPropertyMetadata(typeof(ActionButton)));
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        public ImageSource IconSource
        {
            get { return (ImageSource)GetValue(IconSourceProperty); }
            set { SetValue(IconSourceProperty, value); }
        }
    }
}
