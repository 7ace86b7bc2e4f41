using PelneRex.Shared;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Represents a full-screen page component that is displayed in the workspace when a user does not have access to
    /// a feature.
    /// </summary>
    public partial class AccessDeniedPage : ClientPage
    {
        #region Instance Constructor/Destructor
        /// <summary>
        /// Initialises an instance of the AccessDeniedPage class.
        /// </summary>
        public AccessDeniedPage()
        {
            this.InitializeComponent();
        }
        #endregion

        public override string IconImage
        {
            get
            {
                // Pack URI into this assembly's images folder, so the image must stay there as a
                // resource.
                return "pack://application:,,,/PelneRex.Client;component/images/critical_64.png";
            }
        }

        public override System.Windows.Media.Brush SelectedTabBrush
        {
            get
            {
                // Red tab marks the page as an error state.
                return System.Windows.Media.Brushes.Red;
            }
        }
    }
}
