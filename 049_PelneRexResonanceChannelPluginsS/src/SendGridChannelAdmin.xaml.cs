/*
 * Provides the WPF admin page for a SendGrid email channel. When the current channel changes, the
 * page copies the channel's stored secrets into the password editors, and the editor change
 * handlers write each edit back into the channel's PasswordEncryptor objects. The page also
 * manages custom headers and the list of category names. Two popups let the user pick external
 * storage folders, one for events and one for mail merge. Each popup starts its own
 * BackgroundWorker to load root folders, fills its tree when the worker completes, and on
 * confirmation stores the chosen folder and connector root and then resolves a display name
 * through the matching TrySetup method.
 */
using PelneRex.Plugins;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.TextBuilder;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid
{
    using Globalization = global::PelneRex.Plugins.Globalization;
    /// <summary>
    /// Interaction logic for SendGridChannelAdmin.xaml
    /// </summary>
    [ResonancePlugin("3F882B96-5D9D-48D4-AA93-3B0EB1ED92F7",
                     TitleKey = "PelneRex.Plugins.Globalization.Shared.SendGridChannelAdmin",
                     DescriptionKey = "PelneRex.Plugins.Globalization.Shared.SendGrid",
                     IsAdministrationRequired = false,
                     Type =  "ChannelAdminDesigner",
                     XAMLFileName = "/PelneRex.Client;component/SendGridChannelAdmin.xaml",
                     Icon = "pack://application:,,,/PelneRex.Client;component/images/sendgrid_215.png",
                     IsDocumentDatabaseEnabled = true
    )]
    public partial class SendGridChannelAdmin : ChannelAdminBase
    {
        #region Fields

        /// <summary>
        /// Backing field for SaveMailMergeFilesPiiValidationMessage: holds the warning text while
        /// the toggle is checked and null after it is unchecked.
        /// </summary>
        string _saveMailMergeFilesPiiValidationMessage;

        /// <summary>
        /// Substrings matched case-insensitively against each root folder's TypeName in
        /// GetSupportedFolders; only the events folder tree is filtered by this list.
        /// </summary>
        string[] _supportedConnectors = new[] { "FtpConnector", "AWSConnector", "AzureStorageConnector", "BoxConnector", "WebDAMConnector", "WebDAVConnector" };

        public override string DisplayName { get { return Globalization.Shared.SendGrid; } }

        public override string Icon { get { return "pack://application:,,,/PelneRex.Client;component/images/sendgrid_215.png"; } }

        /// <summary>
        /// Runs the events popup's root-folder load off the UI thread; being created on the UI
        /// thread, it raises RunWorkerCompleted back on that thread, where the tree and overlay can
        /// be touched.
        /// </summary>
        private readonly BackgroundWorker _loadEventsRootFoldersWorker;

        /// <summary>
        /// Separate worker for the mail merge popup, so both popups can load independently; calling
        /// RunWorkerAsync on a worker that is still busy throws InvalidOperationException.
        /// </summary>
        private readonly BackgroundWorker _loadMailMergeRootFoldersWorker;

        #endregion

        #region Constructors

        public SendGridChannelAdmin()
        {
            this.InitializeComponent();
            // The handlers are attached once here, so every later RunWorkerAsync reuses the same
            // DoWork and completion logic.
            this._loadEventsRootFoldersWorker = new BackgroundWorker();
            this._loadEventsRootFoldersWorker.DoWork += LoadEventsRootFoldersWorker_DoWork;
            this._loadEventsRootFoldersWorker.RunWorkerCompleted += LoadEventsRootFoldersWorker_RunWorkerCompleted;

            this._loadMailMergeRootFoldersWorker = new BackgroundWorker();
            this._loadMailMergeRootFoldersWorker.DoWork += LoadMailMergeRootFoldersWorker_DoWork;
            this._loadMailMergeRootFoldersWorker.RunWorkerCompleted += LoadMailMergeRootFoldersWorker_RunWorkerCompleted;
        }

        #endregion

        #region IChannelAdmin Implementations

        /// <summary>
        /// Fixed label used by the host for the contact key of this channel type.
        /// </summary>
        public override string ContactKeyName
        {
            get
            {
                return "Email Address";
            }
        }

        public override string ContactKeyPluralName
        {
            get
            {
                return "Email Addresses";
            }
        }
        public override string Category { get { return Globalization.Shared.EmailTitle; } }

        /// <summary>
        /// Any failure while constructing the channel object is rethrown wrapped in a
        /// SendGrid-specific exception rather than surfacing raw.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new ChannelSendGrid();
            }
            catch (Exception e)
            {
                throw SendGridPelneRexException.FailedToCreateANewChannelSendGridChannelObject(e);
            }
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(ChannelSendGrid);
            }
        }

        /// <summary>
        /// The setter returns early on an equal value, so PropertyChanged is raised only on a real
        /// change; checking the toggle twice notifies once.
        /// </summary>
        public string SaveMailMergeFilesPiiValidationMessage
        {
            get
            {
                return this._saveMailMergeFilesPiiValidationMessage;
            }

            set
            {
                if (this._saveMailMergeFilesPiiValidationMessage == value)
                {
                    return;
                }

                this._saveMailMergeFilesPiiValidationMessage = value;
                this.RaisePropertyChanged(nameof(SaveMailMergeFilesPiiValidationMessage));
            }
        }

        /// <summary>
        /// Pushes the current SendGrid channel's secrets into the three password editors and
        /// re-resolves stored folder ids; any error goes to the UI exception handler and is not
        /// rethrown.
        /// </summary>
        protected override void OnCurrentChannelChanged()
        {
            try
            {
                if (CurrentChannel is ChannelSendGrid channel)
                {
                    this.ApiKeyEditor.Password = channel.APIKey.ClearTextPassword;
                    this.ApiKeyEditor.UseSecret = channel.APIKey.UseKeyVaultSecret;
                    this.ApiKeyEditor.SecretText = channel.APIKey.KeyVaultSecretName;

                    // When the secondary password is off, only the editor's Password is cleared;
                    // its UseSecret and SecretText keep whatever they held before.
                    if (channel.UseSecondaryPassword)
                    {
                        this.SecondaryPasswordEditor.Password = channel.SecondaryPassword.ClearTextPassword;
                        this.SecondaryPasswordEditor.UseSecret = channel.SecondaryPassword.UseKeyVaultSecret;
                        this.SecondaryPasswordEditor.SecretText = channel.SecondaryPassword.KeyVaultSecretName;
                    }
                    else
                    {
                        this.SecondaryPasswordEditor.Password = string.Empty;
                    }

                    // The relay password is shown only when SMTP is enabled, the relay is used and
                    // authentication is by credentials; the same three-part condition guards the
                    // relay editor handlers below.
                    if (channel.IsSmtpEnabled && channel.UseSMTPRelay && channel.RelayServiceAuthenticationType == SmtpRelayAuthenticationType.Credentials)
                    {
                        this.SMTPRelayPasswordEditor.Password = channel.SMTPRelayPassword.ClearTextPassword;
                        this.SMTPRelayPasswordEditor.UseSecret = channel.SMTPRelayPassword.UseKeyVaultSecret;
                        this.SMTPRelayPasswordEditor.SecretText = channel.SMTPRelayPassword.KeyVaultSecretName;
                    }
                    else
                    {
                        this.SMTPRelayPasswordEditor.Password = string.Empty;
                    }

                    // Both setup calls catch their own errors, so a bad stored events id does not
                    // stop the mail merge folder from being resolved.
                    TrySetupSelectedEventsExternalFolder(channel);

                    TrySetupSelectedMailMergeExternalFolder(channel);

                    // The text builder is refreshed before the category list is bound, so the list
                    // shows the channel's current custom-format names.
                    if (channel.UseCampaignCategory)
                    {
                        channel.RefreshTextBuilder();
                        this.CategoryNamesListBox.ItemsSource = channel.CustomFormatCategoryNames;
                        this.CategoryNamesListBox.Items.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        #region Event Handlers

        #region Methods

        /// <summary>
        /// The API key handlers copy one editor value each into channel.APIKey; the IsClosing check
        /// keeps editor events raised while the page closes from writing into the channel.
        /// </summary>
        private void ApiKeyEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is ChannelSendGrid channel && !this.IsClosing)
                {
                    channel.APIKey.ClearTextPassword = this.ApiKeyEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ApiKeyEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is ChannelSendGrid channel && !this.IsClosing)
                {
                     channel.APIKey.UseKeyVaultSecret = this.ApiKeyEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ApiKeyEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is ChannelSendGrid channel && !this.IsClosing)
                {
                    channel.APIKey.KeyVaultSecretName = this.ApiKeyEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void SMTPRelayPasswordEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // Writes are skipped unless relay credentials apply, so editing the box in any
                // other mode leaves the stored relay password unchanged.
                if (this.CurrentChannel is ChannelSendGrid channel && !this.IsClosing && channel.IsSmtpEnabled && channel.UseSMTPRelay && channel.RelayServiceAuthenticationType == SmtpRelayAuthenticationType.Credentials)
                {
                    channel.SMTPRelayPassword.ClearTextPassword = this.SMTPRelayPasswordEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void SMTPRelayPasswordEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is ChannelSendGrid channel && !this.IsClosing && channel.IsSmtpEnabled && channel.UseSMTPRelay && channel.RelayServiceAuthenticationType == SmtpRelayAuthenticationType.Credentials)
                {
                    channel.SMTPRelayPassword.UseKeyVaultSecret = this.SMTPRelayPasswordEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void SMTPRelayPasswordEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is ChannelSendGrid channel && !this.IsClosing && channel.IsSmtpEnabled && channel.UseSMTPRelay && channel.RelayServiceAuthenticationType == SmtpRelayAuthenticationType.Credentials)
                {
                    channel.SMTPRelayPassword.KeyVaultSecretName = this.SMTPRelayPasswordEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Clears the relay username and the editor's password when the new type needs no
        /// credentials; the channel's SMTPRelayPassword object is not changed here.
        /// </summary>
        private void SmtpRelayAuthenticationTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (!this.IsClosing)
                {
                    if (this.CurrentChannel is ChannelSendGrid channel)
                    {
                        // By operator precedence the TLS case clears regardless of the SMTP flags,
                        // while Anonymous clears only when SMTP and relay are both on; e.g.
                        // IsSmtpEnabled false with TLS still clears.
                        if ((channel.IsSmtpEnabled && channel.UseSMTPRelay && channel.RelayServiceAuthenticationType == SmtpRelayAuthenticationType.Anonymous)
                        || channel.RelayServiceAuthenticationType == SmtpRelayAuthenticationType.TransportLayerSecurity)
                        {
                            channel.SMTPRelayUsername = string.Empty;
                            this.SMTPRelayPasswordEditor.Password = string.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void SecondaryPasswordEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // Secondary password edits reach the channel only while UseSecondaryPassword is
                // set; otherwise the typed value stays in the editor alone.
                if (this.CurrentChannel is ChannelSendGrid channel && channel.UseSecondaryPassword && !this.IsClosing)
                {
                    channel.SecondaryPassword.ClearTextPassword = this.SecondaryPasswordEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void SecondaryPasswordEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is ChannelSendGrid channel && channel.UseSecondaryPassword && !this.IsClosing)
                {
                    channel.SecondaryPassword.UseKeyVaultSecret = this.SecondaryPasswordEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void SecondaryPasswordEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is ChannelSendGrid channel && channel.UseSecondaryPassword && !this.IsClosing)
                {
                    channel.SecondaryPassword.KeyVaultSecretName = this.SecondaryPasswordEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Uses OriginalSource, the element that actually took focus, so the helper can select the
        /// list row that contains it.
        /// </summary>
        private void Control_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (e.OriginalSource is FrameworkElement fe)
                {
                    UIHelper.SelectListRow(fe);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Add and remove are always enabled; any other command leaves CanExecute at its default.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (e.Command == ResonanceCommands.AddNewItem)
            {
                e.CanExecute = true;
            }

            if(e.Command == ResonanceCommands.RemoveItem)
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// AddNewItem always adds an empty custom header; RemoveItem chooses what to remove by the
        /// parameter's type, and any other parameter does nothing.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is ChannelSendGrid channel && (e.Command == ResonanceCommands.RemoveItem || e.Command == ResonanceCommands.AddNewItem))
                {
                    if (e.Command == ResonanceCommands.AddNewItem)
                    {
                        // Creates the header collection on first use so adding to a channel with
                        // no headers works.
                        channel.CustomHeaders ??= new ObservableCollection<CustomHeader>();
                        channel.CustomHeaders.Add(new CustomHeader());
                    }
                    else if (e.Command == ResonanceCommands.RemoveItem && e.Parameter is TextBuilder textBuilder)
                    {
                        // Edit status is propagated before the item is removed, so the remaining
                        // names carry it.
                        channel.PropagateCustomFormatCategoryNamesEditStatus();
                        channel.CustomFormatCategoryNames.Remove(textBuilder);
                        // Forces the list box to redraw from its source so the removed name
                        // disappears.
                        this.CategoryNamesListBox.Items.Refresh();
                    }
                    else if (e.Command == ResonanceCommands.RemoveItem && e.Parameter is CustomHeader customReader)
                    {
                        channel.CustomHeaders?.Remove(customReader);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Adds the category name just built as a new list entry, unless it is empty or its text
        /// matches an existing entry ignoring case; e.g. with "Spring" listed, "spring" is not
        /// added.
        /// </summary>
        private void CategoryNameTextBuilderButton_TextBuilderClosed(object sender, EventArgs e)
        {
            try
            {
                if (this.IsClosing
                    || this.CurrentChannel is not ChannelSendGrid channel) return;
                // A copy is taken because the editing builder's parts are cleared below; adding
                // the original would leave an emptied entry in the list. A null configuration
                // yields null here, and nothing is added.
                TextBuilder textBuilder = (TextBuilder)channel.CurrentCategoryNameConfiguration?.CategoryNameTextBuilder.CopySerializorObject();

                channel.CurrentCategoryNameConfiguration?.SetContext(textBuilder);

                if (textBuilder?.TextParts.Count > 0 && 
                    channel.CustomFormatCategoryNames.Where(cn => string.Equals(cn.Text, textBuilder.Text, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault() == null)
                {
                    channel.CustomFormatCategoryNames.Add(textBuilder);
                }

                // Clearing the working builder readies it for the next name while the copy added
                // above keeps its parts.
                channel.CurrentCategoryNameConfiguration?.CategoryNameTextBuilder.TextParts.Clear();
                this.CategoryNamesListBox.ItemsSource = channel.CustomFormatCategoryNames;
                this.CategoryNamesListBox.Items.Refresh();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Checking the toggle shows the warning text through
        /// SaveMailMergeFilesPiiValidationMessage; unchecking sets it back to null.
        /// </summary>
        private void SaveMailMergeFilesPiiToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                this.SaveMailMergeFilesPiiValidationMessage = Globalization.Shared.CheckingThisOptionWillPotentiallyPersistPIIOnAPelneRexInteractionServer;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void SaveMailMergePiiToggleButton_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                this.SaveMailMergeFilesPiiValidationMessage = null;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        #region Selected External Data

        /// <summary>
        /// Resolves the stored events root id to a connector root and, when both root and folder
        /// are set, builds the display name "root - folder", e.g. root "Box" and folder "Events"
        /// give "Box - Events".
        /// </summary>
        private void TrySetupSelectedEventsExternalFolder(IChannelEmail channel)
        {
            try
            {
                if (channel is ChannelSendGrid sgChannel && 
                    !string.IsNullOrEmpty(sgChannel.EventsExternalRootFolderId))
                {
                    // new Guid throws on a malformed id string; that error is caught below and
                    // reported instead of breaking channel loading.
                    var rootFolder = StorageItemHelper.GetFolder(this.PageHost.CurrentSession,
                        new Guid(sgChannel.EventsExternalRootFolderId));


                    // A folder that is not a ContentManagementConnectorRoot becomes null here, and
                    // then the formatted name is left as it was.
                    sgChannel.EventsExternalRootFolder = (rootFolder as ContentManagementConnectorRoot);

                    if (sgChannel.EventsExternalRootFolder != null && sgChannel.EventsExternalFolder != null)
                    {
                        sgChannel.EventsExternalFolderFormattedName = sgChannel.EventsExternalRootFolder.Name + " - " + sgChannel.EventsExternalFolder.Name;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Shows the wait overlay and the popup, hides the recent, recycle bin and user nodes, then
        /// starts the background load; the completion handler turns the overlay off.
        /// </summary>
        private void Control_ShowEventsExternalFolderPopup()
        {
            try
            {
                this.FoldersWaitOverlay.IsWaiting = true;
                this.EventsExternalFolderPopup.IsOpen = true;

                this.TreeFolders.ShowRecentItems = false;
                this.TreeFolders.ShowRecycleBin = false;
                this.TreeFolders.ShowUserFolder = false;

                // If the worker is still busy this throws; the catch turns the overlay off and
                // rethrows so the click handler reports it.
                this._loadEventsRootFoldersWorker.RunWorkerAsync();
            }
            catch
            {
                this.FoldersWaitOverlay.IsWaiting = false;
                throw;
            }
        }

        /// <summary>
        /// Stores the folder chosen in the events tree, closes the popup, then looks for the
        /// matching connector root among the tree's top-level nodes to record its id and build the
        /// display name.
        /// </summary>
        private void Control_ChooseEventsExternalFolder()
        {
            if (this.CurrentChannel is not ChannelSendGrid sendGridChannel) return;
            if (this.TreeFolders.ChosenStorageItem == null)
            {
                // These user exceptions propagate to RetrieveEventsExternalFolderButton_Click,
                // which reports them and leaves the popup open.
                throw SendGridUserException.EventsExternalFolderMustBeSelected();
            }

            var chosenStorageItem = this.TreeFolders.ChosenStorageItem;

            if (chosenStorageItem is not ContentManagementFolderItem folder)
            {
                throw SendGridUserException.PleaseSelectEventsExternalFolder();
            }

            // The folder is stored before the root lookup, so it stays set even when no matching
            // root is found.
            sendGridChannel.EventsExternalFolder = new ContentManagementFolderSerializor(folder);

            this.EventsExternalFolderPopup.IsOpen = false;

            // Only direct children of the root view model are searched; a match needs an external
            // connector root whose ID equals the folder's ConnectorID.
            var foundFolder = this.TreeFolders.RootViewModel.Children
                .OfType<FolderViewModel>()
                .Where(c => c.FolderStorageItem.IsExternal && c.FolderStorageItem is ContentManagementConnectorRoot && c.ID == folder.ConnectorID)
                .FirstOrDefault();

            if (foundFolder != null)
            {
                sendGridChannel.EventsExternalRootFolderId = foundFolder.FolderStorageItem.ID.ToString();
                sendGridChannel.EventsExternalRootFolder = foundFolder.FolderStorageItem as ContentManagementConnectorRoot;

                // Resolving again by id sets the root from storage and fills
                // EventsExternalFolderFormattedName.
                TrySetupSelectedEventsExternalFolder(sendGridChannel);
            }
        }

        private void EventsExternalFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Errors thrown while opening the popup are reported here instead of reaching WPF.
                Control_ShowEventsExternalFolderPopup();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void RetrieveEventsExternalFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_ChooseEventsExternalFolder();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CancelEventsExternalFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.EventsExternalFolderPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ClearEventsExternalFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clears the folder, root id and root together, so
                // TrySetupSelectedEventsExternalFolder finds no id to resolve on the next channel
                // load.
                if (this.CurrentChannel is not ChannelSendGrid sendGridChannel) return;
                sendGridChannel.EventsExternalFolder = null;
                sendGridChannel.EventsExternalRootFolderId = null;
                sendGridChannel.EventsExternalRootFolder = null;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Copies the channel's settings (the ISendGridChannel properties, passwords in their encrypted
        /// form) to the clipboard as JSON.
        /// </summary>
        private void GetJsonButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentChannel == null)
                {
                    return;
                }

                var settings = new Newtonsoft.Json.Linq.JObject();
                // Settings objects may point back at their owner: such a loop is left out.
                var serializer = new Newtonsoft.Json.JsonSerializer { ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore };
                // GetProperties on an interface type returns only the members declared on
                // ISendGridChannel itself; each one is read by name from the channel's runtime
                // type.
                foreach (var property in typeof(ISendGridChannel).GetProperties())
                {
                    var value = GetPropValue(CurrentChannel, property.Name);
                    // A null value is written as an explicit JSON null, so every interface
                    // property appears as a key.
                    settings[property.Name] = value == null ? Newtonsoft.Json.Linq.JValue.CreateNull() : Newtonsoft.Json.Linq.JToken.FromObject(value, serializer);
                }

                // Indented output gives one property per line in the clipboard text.
                Clipboard.SetText(settings.ToString(Newtonsoft.Json.Formatting.Indented));
                UIHelper.SetStatusBarText("The channel settings were copied to the clipboard as JSON.");
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Reads a property by name through reflection, returning null for a null instance, a blank
        /// name or a name the runtime type lacks; PasswordEncryptor properties yield only their
        /// EncryptedPassword, never the encryptor object.
        /// </summary>
        private static object GetPropValue(object instance, string propName)
        {
            if (instance == null || string.IsNullOrWhiteSpace(propName))
            {
                return null;
            }

            var propInfo = instance.GetType().GetProperty(propName);

            if (propInfo == null)
            {
                return null;
            }

            if (propInfo.PropertyType != typeof(PasswordEncryptor))
            {
                return propInfo.GetValue(instance, null);
            }

            var passworEncdr = (PasswordEncryptor)propInfo.GetValue(instance, null);
            return passworEncdr?.EncryptedPassword;
        }
        /// <summary>
        /// Runs on a pool thread: refreshes the session's root folders and hands them to the
        /// completion handler; an exception here arrives there as e.Error.
        /// </summary>
        private void LoadEventsRootFoldersWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            StorageItemHelper.RefreshRootFolders(this.PageHost.CurrentSession);
            var rootFolders = StorageItemHelper.GetRootFolders(this.PageHost.CurrentSession);
            
            e.Result = rootFolders;
        }

        /// <summary>
        /// Turns the overlay off first so every outcome, including cancel and errors, ends the
        /// wait; on success the tree is rebuilt from the supported folders only.
        /// </summary>
        private void LoadEventsRootFoldersWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.FoldersWaitOverlay.IsWaiting = false;

                if (e.Cancelled)
                {
                    return;
                }

                // A result of any other type, with no error, falls through to the final branch and
                // is reported as a load failure.
                if (e.Error == null && e.Result is ObservableCollection<FolderStorageItem> rootFolders)
                {
                    this.TreeFolders.InitialiseUserFolderDetails(this.PageHost.CurrentSession);

                    var folders = GetSupportedFolders(rootFolders);
                    this.TreeFolders.RootViewModel = new FolderViewModel(folders, null);
                }
                else if (e.Error != null)
                {
                    throw SendGridPelneRexException.FailedToLoadEventsExternalProviderRootFoldersWithError(e.Error);
                }
                else
                {
                    throw SendGridPelneRexException.FailedToLoadEventsExternalProviderRootFolders();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Returns a new collection holding each folder whose TypeName contains any supported
        /// connector name, ignoring case; a null input gives an empty collection.
        /// </summary>
        ObservableCollection<FolderStorageItem> GetSupportedFolders(IReadOnlyCollection<FolderStorageItem> folders)
        {
            var supportedFolders = new ObservableCollection<FolderStorageItem>();

            if (folders == null)
            {
                return supportedFolders;
            }

            foreach (var item in folders)
            {
                // Substring matching keeps e.g. a TypeName ending in "BoxConnectorRoot" because it
                // contains "BoxConnector".
                if (this._supportedConnectors.Any(rec => item.TypeName.Contains(rec, StringComparison.InvariantCultureIgnoreCase)))
                {
                    supportedFolders.Add(item);
                }
            }

            return supportedFolders;
        }

        #endregion

        #region Mail Merge

        /// <summary>
        /// Opens the mail merge popup; errors, including a busy worker, are reported by the UI
        /// exception handler.
        /// </summary>
        private void MailMergeExternalFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_ShowMailMergeExternalFolderPopup();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Clears the mail merge folder, its stored id and its root together so nothing is resolved
        /// on the next channel load.
        /// </summary>
        private void ClearMailMergeExternalFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentChannel is not ChannelSendGrid sgChannel) return;
                sgChannel.MailMergeExternalFolder = null;
                sgChannel.MailMergeExternalFolderId = null;
                sgChannel.MailMergeExternalRootFolder = null;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// User exceptions from an empty or non-folder choice are reported here and the popup stays
        /// open.
        /// </summary>
        private void RetrieveMailMergeExternalFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_ChooseMailMergeExternalFolder();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CancelMailMergeExternalFolderButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                this.MailMergeExternalFolderPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same sequence as the events popup: overlay and popup on, extra tree nodes hidden, then
        /// the load starts on the mail merge worker.
        /// </summary>
        private void Control_ShowMailMergeExternalFolderPopup()
        {
            try
            {
                this.MailMergeFoldersWaitOverlay.IsWaiting = true;
                this.MailMergeExternalFolderPopup.IsOpen = true;

                this.MailMergeTreeFolders.ShowRecentItems = false;
                this.MailMergeTreeFolders.ShowRecycleBin = false;
                this.MailMergeTreeFolders.ShowUserFolder = false;

                this._loadMailMergeRootFoldersWorker.RunWorkerAsync();
            }
            catch (Exception)
            {
                this.MailMergeFoldersWaitOverlay.IsWaiting = false;
                throw;
            }
        }

        /// <summary>
        /// Stores the folder chosen in the mail merge tree, closes the popup, then records the
        /// matching connector root's id and root and resolves the display name.
        /// </summary>
        private void Control_ChooseMailMergeExternalFolder()
        {
            if (this.CurrentChannel is not ChannelSendGrid sendGridChannel) return;
            if (this.MailMergeTreeFolders.ChosenStorageItem == null)
            {
                throw new SendGridUserException("Mail merge external folder must be selected");
            }

            var chosenStorageItem = this.MailMergeTreeFolders.ChosenStorageItem;

            if (chosenStorageItem is not ContentManagementFolderItem folder)
            {
                throw new SendGridUserException("Please select mail merge external folder");
            }

            sendGridChannel.MailMergeExternalFolder = new ContentManagementFolderSerializor(folder);

            this.MailMergeExternalFolderPopup.IsOpen = false;

            // The match rule is the same as for events: an external connector root at the top
            // level whose ID equals the folder's ConnectorID.
            var foundFolder = this.MailMergeTreeFolders.RootViewModel.Children
                .OfType<FolderViewModel>()
                .Where(c => c.FolderStorageItem.IsExternal && c.FolderStorageItem is ContentManagementConnectorRoot && c.ID == folder.ConnectorID)
                .FirstOrDefault();

            if (foundFolder != null)
            {
                // The connector root's ID is what MailMergeExternalFolderId holds, and
                // TrySetupSelectedMailMergeExternalFolder resolves it back to the root.
                sendGridChannel.MailMergeExternalFolderId = foundFolder.FolderStorageItem.ID.ToString();
                sendGridChannel.MailMergeExternalRootFolder = foundFolder.FolderStorageItem as ContentManagementConnectorRoot;

                TrySetupSelectedMailMergeExternalFolder(sendGridChannel);
            }
        }

        /// <summary>
        /// Resolves MailMergeExternalFolderId to a connector root and, when root and folder are
        /// both set, builds MailMergeExternalFolderFormattedName as "root - folder".
        /// </summary>
        private void TrySetupSelectedMailMergeExternalFolder(IChannelEmail channel)
        {
            try
            {
                if (channel is ChannelSendGrid sendGridChannel && 
                    !string.IsNullOrEmpty(sendGridChannel.MailMergeExternalFolderId))
                {
                    // A malformed id makes new Guid throw; the catch below reports it.
                    var rootFolder = StorageItemHelper.GetFolder(this.PageHost.CurrentSession,
                        new Guid(sendGridChannel.MailMergeExternalFolderId));

                    sendGridChannel.MailMergeExternalRootFolder = (rootFolder as ContentManagementConnectorRoot);

                    if (sendGridChannel.MailMergeExternalRootFolder != null && sendGridChannel.MailMergeExternalFolder != null)
                    {
                        sendGridChannel.MailMergeExternalFolderFormattedName = sendGridChannel.MailMergeExternalRootFolder.Name + " - " + sendGridChannel.MailMergeExternalFolder.Name;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same work as the events loader, but on the mail merge worker, so the two popups do not
        /// share a busy state.
        /// </summary>
        private void LoadMailMergeRootFoldersWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            StorageItemHelper.RefreshRootFolders(this.PageHost.CurrentSession);
            var rootFolders = StorageItemHelper.GetRootFolders(this.PageHost.CurrentSession);
            
            e.Result = rootFolders;
        }

        /// <summary>
        /// Unlike the events handler, every root folder is placed in the tree with no connector
        /// filtering; errors and unexpected results are reported through the UI exception handler.
        /// </summary>
        private void LoadMailMergeRootFoldersWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.MailMergeFoldersWaitOverlay.IsWaiting = false;

                if (e.Cancelled)
                {
                    return;
                }

                if (e.Error == null && e.Result is ObservableCollection<FolderStorageItem> rootFolders)
                {
                    this.MailMergeTreeFolders.InitialiseUserFolderDetails(this.PageHost.CurrentSession);
                    // The tree is built straight from the loaded collection after the user folder
                    // details are initialised for the session.
                    this.MailMergeTreeFolders.RootViewModel = new FolderViewModel(rootFolders, null);
                }
                else if (e.Error != null)
                {
                    throw new SendGridPelneRexException($"Failed to load mail merge external provider root folders with error: {e.Error.Message}");
                }
                else
                {
                    throw new SendGridPelneRexException("Failed to load mail merge external provider root folders");
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        #endregion
        #endregion
    }
}
