/*
 * Shared routed commands that the admin views compare by reference in their Executed handlers, so
 * each field must keep referring to the same object.
 */
using System.Windows.Input;


namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Facebook command class
    /// </summary>
    internal class FacebookCommands
    {
        public static RoutedCommand AuthorizeCommand = new RoutedCommand();
        public static RoutedCommand ResetAuthorizationCommand = new RoutedCommand();
        public static RoutedCommand CopyAuthorizationUrlCommand = new RoutedCommand();
    }
}
