using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Security;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace PelneRex.Client;

/// <summary>
/// The sign-in window: the server ("name" or "name:port"), user name and password, then the client
/// (tenant) chosen from those the account service returns for the user. On success Session holds
/// the new ClientSession and DialogResult is true.
/// </summary>
public partial class LoginWindow : Window
{
    private ServerConnectionViewModel _server = new ServerConnectionViewModel();
    private LoginDetails? _loginDetails;
    private SensitiveText? _password;
    private readonly ClientUserSettings _userSettings;

    /// <summary>
    /// Fills in the last server and user name from the user's stored settings (ClientConfigAccess).
    /// </summary>
    public LoginWindow()
    {
        this.InitializeComponent();
        _userSettings = ClientConfigAccess.LoadUserSettings();
        _server.SettingsString = _userSettings.LastServer;
        this.ServerTextBox.Text = _server.ToString();
        this.UserNameTextBox.Text = _userSettings.LastUsername;
    }

    /// <summary>The signed-in session; null until the user has signed in and chosen a client.</summary>
    public ClientSession? Session { get; private set; }

    private void SignInButton_Click(object sender, RoutedEventArgs e)
    {
        this.MessageTextBlock.Text = string.Empty;
        // "name:port" typed by the user is read as the settings string "name:port:".
        _server = new ServerConnectionViewModel(this.ServerTextBox.Text.Trim() + ":");
        if (string.IsNullOrEmpty(_server.ServerName) || string.IsNullOrWhiteSpace(this.UserNameTextBox.Text))
        {
            this.MessageTextBlock.Text = "Enter the server and your user name.";
            return;
        }

        var serverName = _server.ToString();
        var userName = this.UserNameTextBox.Text.Trim();
        _password = new SensitiveText(this.PasswordBox.Password);
        try
        {
            Mouse.OverrideCursor = Cursors.Wait;
            ClientSession.ClientID = Guid.Empty;
            var clients = AccountService.GetClients(serverName, userName, _password);
            if (clients?.IsInMaintenanceMode == true)
            {
                this.MessageTextBlock.Text = clients.StatusMessage;
                return;
            }

            var available = clients?.Clients ?? new System.Collections.Generic.List<ClientSummary>();
            if (available.Count == 0)
            {
                this.MessageTextBlock.Text = "No client is available to this user.";
                return;
            }

            this.ClientsListBox.ItemsSource = available;
            this.ClientsListBox.SelectedIndex = 0;
            if (available.Count == 1)
            {
                this.OpenClient(available[0]);
                return;
            }

            this.ClientsLabel.Visibility = Visibility.Visible;
            this.ClientsListBox.Visibility = Visibility.Visible;
            this.OpenButton.Visibility = Visibility.Visible;
            this.OpenButton.IsDefault = true;
        }
        catch (Exception ex)
        {
            LoginHelper.LogException(ex);
            this.MessageTextBlock.Text = ex.Message;
        }
        finally
        {
            Mouse.OverrideCursor = null;
        }
    }

    private void OpenButton_Click(object sender, RoutedEventArgs e)
    {
        if (this.ClientsListBox.SelectedItem is ClientSummary client)
        {
            this.OpenClient(client);
        }
    }

    private void ClientsListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        this.OpenButton_Click(sender, e);
    }

    /// <summary>
    /// Signs in on the chosen client (its ID goes with the request) and builds the session.
    /// </summary>
    private void OpenClient(ClientSummary client)
    {
        var serverName = _server.ToString();
        try
        {
            Mouse.OverrideCursor = Cursors.Wait;
            ClientSession.ClientID = client.ID;
            LoginHelper.LogDetails($"LOGINTRACE: client chosen: {client.Name} ({client.ID})");
            _loginDetails = AccountService.Login(serverName, this.UserNameTextBox.Text.Trim(), _password!);
            var session = new ClientSession(serverName, _loginDetails, client);
            // The session's plugins (api/Plugins): the file types, pages, admin pages, designers and
            // their icons are looked up in them from here on.
            session.SessionObjects.PlugIns = ClientPluginHelper.GetAllPlugins(session) ?? new List<PluginInfo>();
            ClientPlugins.RefreshPluginLookups(session);
            this.Session = session;
            this.SaveUserSettings(client);
            this.DialogResult = true;
        }
        catch (Exception ex)
        {
            ClientSession.ClientID = Guid.Empty;
            LoginHelper.LogException(ex);
            this.MessageTextBlock.Text = ex.Message;
        }
        finally
        {
            Mouse.OverrideCursor = null;
        }
    }

    /// <summary>
    /// Keeps the server (in ServerConnectionViewModel's settings form), the user name, the server
    /// among the recent ones and the client among the recently used ones for the next sign-in.
    /// </summary>
    private void SaveUserSettings(ClientSummary client)
    {
        _userSettings.LastServer = _server.SettingsString;
        _userSettings.LastUsername = this.UserNameTextBox.Text.Trim();
        var comparer = new ServerConnectionViewModelComparer();
        var recent = _userSettings.RecentServers.Select(r => new ServerConnectionViewModel(r)).ToList();
        recent.RemoveAll(r => ((System.Collections.Generic.IEqualityComparer<ServerConnectionViewModel?>)comparer).Equals(r, _server));
        recent.Insert(0, _server);
        _userSettings.RecentServers = recent.Select(r => r.SettingsString).ToList();
        _userSettings.RecentClientIDs.Remove(client.ID);
        _userSettings.RecentClientIDs.Insert(0, client.ID);
        ClientConfigAccess.SaveUserSettings(_userSettings);
    }
}
