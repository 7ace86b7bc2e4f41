using System.Windows.Controls;
using PelneRex.Resonance.ClientFramework.Widgets;

namespace PelneRex.Resonance.Client.Analysis
{
    /// <summary>
    /// A dummy widget being used to provide a placeholder for widgets which are forcibly enabled even if analysis is disabled.
    /// </summary>
    public partial class DummyWidget : WidgetControl
    {
        #region Constructors

        /// <summary>
        /// Adds no behaviour beyond the empty XAML, so the placeholder renders nothing beyond what
        /// WidgetControl supplies.
        /// </summary>
        public DummyWidget()
        {
            this.InitializeComponent();
        }
        #endregion
    }
}
