using PelneRex.Resonance.Shared;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    /// <summary>
    /// Lists the FTP locations a channel sends its files to or takes them from: name, host, port,
    /// root folder, and which one is the default. The locations themselves are edited on the
    /// FTP locations administration page.
    /// </summary>
    public partial class FTPLocationsUserControl : UserControl
    {
        /// <summary>
        /// The storage for the FTPLocations property.
        /// </summary>
        public static readonly DependencyProperty FTPLocationsProperty = DependencyProperty.Register(
            "FTPLocations",
            typeof(FTPLocations),
            typeof(FTPLocationsUserControl),
            new UIPropertyMetadata(null));

        public FTPLocationsUserControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The locations shown.
        /// </summary>
        public FTPLocations FTPLocations
        {
            get { return (FTPLocations)GetValue(FTPLocationsProperty); }
            set { SetValue(FTPLocationsProperty, value); }
        }
    }
}
