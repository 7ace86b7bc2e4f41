using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Administration
{
    /// <summary>
    /// The routed commands of the configuration pages' tool bar, bound by each AdministrationBasePage through
    /// its own CommandBindings.
    /// </summary>
    public class AdministrationCommands
    {
        public static RoutedCommand AddNewItem = new RoutedCommand();

        public static RoutedCommand AddExistingItems = new RoutedCommand();

        public static RoutedCommand DeleteItems = new RoutedCommand();

        public static RoutedCommand DeleteAllItems = new RoutedCommand();

        public static RoutedCommand CommitChanges = new RoutedCommand();

        public static RoutedCommand ReloadItems = new RoutedCommand();

        public static RoutedCommand ExportItem = new RoutedCommand();

        public static RoutedCommand ShowAuthBrowser = new RoutedCommand();
    }
}
