/*
 * Declares two WPF routed commands, one to authorize a channel and one to reset its authorization.
 */
using System.Windows.Input;

namespace PelneRex.Google.Client.GoogleAds.Commands
{
    public static class AuthorizationCommands
    {
        public static RoutedCommand ResetAuthorizationCommand = new RoutedCommand();
        public static RoutedCommand AuthorizeCommand = new RoutedCommand();
    }
}
