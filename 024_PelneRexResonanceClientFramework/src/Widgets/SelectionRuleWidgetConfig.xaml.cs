/*
 * Code-behind for the selection rule widget's configuration panel; it only loads the XAML-defined
 * layout.
 */
using PelneRex.Resonance.ClientFramework.Widgets;
using PelneRex.Shared.Personalization;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public partial class SelectionRuleWidgetConfig : WidgetConfig
    {
        public SelectionRuleWidgetConfig()
        {
            this.InitializeComponent();
        }
    }
}
