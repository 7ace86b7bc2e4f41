using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Handles the client's routed commands (ResonanceCommands) for the main window: the window passes
    /// the commands it does not handle itself on to it.
    /// </summary>
    public interface ICommandHandler
    {
        void Initialise(IClientPageHost pageHost, ClientSession currentSession);

        void CanExecute(object sender, CanExecuteRoutedEventArgs e);

        void Executed(object sender, ExecutedRoutedEventArgs e);

        void OnApplicationClosed();
    }
}
