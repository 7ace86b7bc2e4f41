using PelneRex.Resonance.ClientFramework;
using System.Windows;

namespace PelneRex.Client;

/// <summary>
/// The step of the start that opens the main window; it builds with MainWindow.
/// </summary>
public partial class App
{
    partial void OpenMainWindow(ClientSession session, bool developerMode)
    {
        var mainWindow = new MainWindow(session, developerMode);
        this.MainWindow = mainWindow;
        this.ShutdownMode = ShutdownMode.OnMainWindowClose;
        mainWindow.Show();
    }
}
