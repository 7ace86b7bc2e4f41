/*
 * Control whose only code redirects default style lookup to its own type, so its visuals come from
 * a style keyed by DesignerResizeRotateChrome.
 */
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    public class DesignerResizeRotateChrome : Control
    {
        static DesignerResizeRotateChrome()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DesignerResizeRotateChrome),
                new FrameworkPropertyMetadata(typeof(DesignerResizeRotateChrome)));
        }
    }
}
