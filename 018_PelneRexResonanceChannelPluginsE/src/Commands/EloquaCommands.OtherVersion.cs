/*
 * Declares four shared routed commands for the channel's views; the data field mapping control
 * handles the clear-mapping command alongside the shared refresh command.
 */
namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Commands
{
    using System.Windows.Input;

    internal class EloquaCommands
    {
        public static RoutedCommand AuthorizeCommand = new RoutedCommand();
        public static RoutedCommand ResetAuthorizationCommand = new RoutedCommand();
        public static RoutedCommand GetAccessTokenCommand = new RoutedCommand();
        public static RoutedCommand ClearDataFieldMappingCommand = new RoutedCommand();
    }
}
