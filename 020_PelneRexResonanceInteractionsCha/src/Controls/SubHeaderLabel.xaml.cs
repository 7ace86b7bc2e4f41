/*
 * A user control whose displayed text is held in a dependency property, so the text can take part
 * in WPF data binding and styling.
 */
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.Interactions.Channels.Salesforce.Controls;

/// <summary>
/// Interaction logic for SubHeaderLabel.xaml
/// </summary>
public partial class SubHeaderLabel : UserControl
{
    /// <summary>
    /// Registered with an empty-string default, so Text reads as empty rather than null until
    /// something sets it.
    /// </summary>
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        "Text",
        typeof(string),
        typeof(SubHeaderLabel),
        new UIPropertyMetadata(string.Empty));

    public SubHeaderLabel()
    {
        InitializeComponent();
    }

    public string Text
    {
        get { return (string)GetValue(TextProperty); }
        set { SetValue(TextProperty, value); }
    }
}
