using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// The main window's quick-access search commands: invoke the option shown (its parameter) and
    /// cancel the search.
    /// </summary>
    public static class ShellCommands
    {
        public static readonly RoutedCommand SearchInvokeOption = new RoutedCommand();

        public static readonly RoutedCommand SearchCancel = new RoutedCommand();
    }
}
