/*
 * Code-behind for a user control that holds three dependency properties: an icon path, a title and
 * an ISerializor object. None of them has a change callback, so they only store values for
 * bindings. The constructor supplies a default icon once the XAML has loaded.
 */
using PelneRex.Shared.Serialization;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Interaction logic for DecisionRuleCompactView.xaml
    /// </summary>
    public partial class DecisionRuleCompactView : UserControl
    {
        public static readonly DependencyProperty IconImageProperty = DependencyProperty.Register(
            nameof(IconImage),
            typeof(string),
            typeof(DecisionRuleCompactView));
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            nameof(Title),
            typeof(string),
            typeof(DecisionRuleCompactView));
        /// <summary>
        /// Typed as the ISerializor interface, so any implementation can be bound.
        /// </summary>
        public static readonly DependencyProperty SerializorObjectProperty = DependencyProperty.Register(
            nameof(SerializorObject),
            typeof(ISerializor),
            typeof(DecisionRuleCompactView));

        public DecisionRuleCompactView()
        {
            InitializeComponent();
            // SetCurrentValue sets the default without replacing a binding, and a later local
            // value or binding on IconImage takes its place.
            this.SetCurrentValue(IconImageProperty, "/PelneRex.Client;component/images/kernel_meta_64.png");
        }

        public string IconImage
        {
            get => (string)GetValue(IconImageProperty); set => SetValue(IconImageProperty, value);
        }
        public string Title
        {
            get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value);
        }
        public ISerializor SerializorObject
        {
            get => (ISerializor)GetValue(SerializorObjectProperty); set => SetValue(SerializorObjectProperty, value);
        }
    }
}
