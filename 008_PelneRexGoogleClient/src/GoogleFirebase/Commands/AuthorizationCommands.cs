/*
 * Declares the two shared WPF routed commands that request authorization reset and authorization
 * start.
 */
using System.Windows.Input;

namespace PelneRex.Google.Client.GoogleFirebase.Commands
{
    internal class AuthorizationCommands
    {
        public static RoutedCommand ResetAuthorizationCommand = new RoutedCommand();
        public static RoutedCommand AuthorizeCommand = new RoutedCommand();
    }
}
