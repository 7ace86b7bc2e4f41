/*
 * Declares shared routed commands for adding, removing and clearing meta tags; command bindings
 * match them by reference, so each one is a single static instance.
 */
using PelneRex.Google.Client.GoogleAnalytics;
using System.Windows.Input;

namespace PelneRex.Google.Client.GoogleAnalytics.Command
{
    public class GoogleAnalyticsAdaptorCommands
    {
        public static RoutedCommand RemoveMetaTagCommand = new RoutedCommand();
        public static RoutedCommand ClearMetaTagCommand = new RoutedCommand();
        public static RoutedCommand AddMetaTagCommand = new RoutedCommand();
    }
}
