/*
 * Shared RoutedCommand instances, matched by reference in command bindings.
 */
using System.Windows.Input;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Commands
{
    class EloquaCommands
    {
        // Internal Commands
        public static RoutedCommand AuthorizeCommand = new RoutedCommand();
        public static RoutedCommand ResetAuthorizationCommand = new RoutedCommand();
        public static RoutedCommand GetAccessTokenCommand = new RoutedCommand();
        /// <summary>
        /// Enabled only when the Eloqua channel has data fields and a source field already has an
        /// attribute.
        /// </summary>
        public static RoutedCommand ClearDataFieldMappingCommand = new RoutedCommand();
    }
}
