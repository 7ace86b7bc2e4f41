using System.Windows;

namespace PelneRex.Client;

/// <summary>
/// The client's start: shows the splash window while the client starts.
/// </summary>
public partial class App : Application
{
    private void Application_Startup(object sender, StartupEventArgs e)
    {
        var splash = new SplashWindow();
        splash.Show();
    }
}
