/*
 * Reaches the client's main window as its page host and session, and holds process-wide switches.
 * Both getters throw when the main window is not an IClientPageHost.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Shared.Serialization;
using System.Windows;

namespace PelneRex.Resonance.ClientFramework.Helpers;
using Client = global::PelneRex.Client;

/// <summary>
/// Helper class for acquiring the current ClientSession object
/// </summary>
public static class ClientSessionHelper
{
    /// <summary>
    /// Gets the IClientPageHost representing the main window for the client
    /// </summary>
    public static IClientPageHost ClientPageHost
    {
        get
        {
            // Both the application and its main window must exist. The main window must implement
            // IClientPageHost, or this throws.
            if (Application.Current != null && Application.Current.MainWindow is IClientPageHost)
            {
                return Application.Current.MainWindow as IClientPageHost;
            }
            else
            {
                throw Client.Exceptions.HelperPelneRexException.TheCurrentApplicationDoesNotSupportIClientPageHost();
            }
        }
    }

    /// <summary>
    /// Gets the current ClientSession object for the current application
    /// </summary>
    public static ClientSession CurrentSession
    {
        get
        {
            if (ClientPageHost != null)
            {
                // ClientPageHost is read twice here, and each read checks the main window again.
                return ClientPageHost.CurrentSession;
            }
            else
            {
                throw Client.Exceptions.HelperPelneRexException.TheClientPageHostCouldNotBeFound();
            }
        }
    }

    public static bool IgnoreFileDeletionsOnUpgrade { get; set; }

    public static bool CitrixMode { get; set; }

    public static bool DisableCustomAutomationPeer { get; set; }
}
