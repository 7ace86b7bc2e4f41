/*
 * Declares five WPF routed commands as shared static instances, each created without a name, owner
 * type or input gestures.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Shared.Exceptions;
using System.Windows;
using System.Windows.Input;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Commands
{
    public static class ChannelMarigoldRoutedCommands
    {
        /// <summary>
        /// WPF matches command bindings by object identity, so every binding and command source
        /// must use these same instances.
        /// </summary>
        public static RoutedCommand SelectCommand = new RoutedCommand();
        public static RoutedCommand ClearCommand = new RoutedCommand();
        public static RoutedCommand AcceptCommand = new RoutedCommand();
        public static RoutedCommand CancelCommand = new RoutedCommand();
        public static RoutedCommand ClearDataFieldMappingCommand = new RoutedCommand();
    }
}
