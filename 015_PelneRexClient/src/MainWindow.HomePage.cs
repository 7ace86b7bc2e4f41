using PelneRex.Resonance.ClientFramework.Helpers;
using System;
using System.Linq;
using System.Windows;

namespace PelneRex.Client
{
    public partial class MainWindow
    {
        /// <summary>
        /// The client's own home page, shown when the session lists no HomePage plugin.
        /// </summary>
        private const string DefaultHomePage = "pack://application:,,,/PelneRex.Client;component/Pages/HomePage.xaml";

        /// <summary>
        /// Loads the home page into the home frame: the page of the session's HomePage plugin
        /// (ClientPlugins.PagePlugins), else the client's own. The frame's Navigated handler hands
        /// the page this window and the session. The home page shows while UIHelper.IsHomePageVisible
        /// is set: Window_Loaded sets it when no tab has opened, tabs clear it and
        /// ToggleHomeDashboard switches it.
        /// </summary>
        private void LoadHomePage()
        {
            UIHelper.IsHomePageVisibleChanged += this.UIHelper_IsHomePageVisibleChanged;
            this.UIHelper_IsHomePageVisibleChanged(null, EventArgs.Empty);

            var homePagePlugin = this.CurrentSession.ClientPlugins.PagePlugins?
                .FirstOrDefault(plugin => plugin.Type == "HomePage" && !string.IsNullOrEmpty(plugin.XAMLFileName));
            this.homePageFrame.Navigate(new Uri(homePagePlugin?.XAMLFileName ?? DefaultHomePage, UriKind.RelativeOrAbsolute));
        }

        private void UIHelper_IsHomePageVisibleChanged(object sender, EventArgs e)
        {
            this.homePageContainerGrid.Visibility = UIHelper.IsHomePageVisible ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
