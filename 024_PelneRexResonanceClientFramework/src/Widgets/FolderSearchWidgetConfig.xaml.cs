/*
 * Code-behind for the configuration panel that FolderSearchWidgetControl.CreateNewConfigControl
 * returns; it only loads its XAML.
 */
using PelneRex.Resonance.ClientFramework;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    /// <summary>
    /// Interaction logic for FolderSearchWidgetConfig.xaml
    /// </summary>
    public partial class FolderSearchWidgetConfig : WidgetConfig
    {
        public FolderSearchWidgetConfig()
        {
            this.InitializeComponent();
        }
    }
}
