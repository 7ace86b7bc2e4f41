using PelneRex.Resonance.ClientFramework;
using System;
using System.Linq;
using System.Windows;

namespace PelneRex.Client;

/// <summary>
/// The client's start: the splash window shows, the user signs in (server, user name, password,
/// then the client), the main window opens on the new session and the splash fades out.
/// "/developer" on the command line opens the main window in developer mode.
/// </summary>
public partial class App : Application
{
    private void Application_Startup(object sender, StartupEventArgs e)
    {
        ClientConfigAccess.LoadConfig();
        var splash = new SplashWindow();
        splash.Show();

        var login = new LoginWindow() { Owner = splash };
        if (login.ShowDialog() != true || login.Session == null)
        {
            splash.Close();
            return;
        }

        var developerMode = e.Args.Any(a => string.Equals(a, "/developer", StringComparison.OrdinalIgnoreCase));
        this.OpenMainWindow(login.Session, developerMode);
        splash.FadeOutAndClose(TimeSpan.FromSeconds(1));
    }

    /// <summary>
    /// Opens the main window on the session (App.MainWindow.cs, built with MainWindow).
    /// </summary>
    partial void OpenMainWindow(ClientSession session, bool developerMode);
}
