/*
 * Backs the administration panel for a Facebook offline event channel: it supplies the display
 * name, icon, category and object type, and creates new channel objects. The client secret is
 * copied by hand between the ClientSecret PasswordBox and the channel in DataContext, in both
 * directions. Authorize and reset go through routed commands, which are enabled only when the
 * current channel allows authorization. The access token button fetches a token and then the ad
 * accounts. Exceptions in the UI handlers are passed to HandleUIException with the "UI Policy"
 * name.
 */
using System;
using System.ComponentModel;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Shared;
using PelneRex.Plugins.Globalization;


namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using Shared = PelneRex.Plugins.Globalization.Shared;

    [ResonancePlugin("C859C026-6B13-4FD7-8E1F-E38DDC7D7988", XAMLFileName = "/PelneRex.Client;component/FacebookOfflineEventChannelAdmin.xaml", IsDocumentDatabaseEnabled = true, IsAdministrationRequired = false, Type = "", Icon = "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png", DescriptionKey = "PelneRex.Plugins.Globalization.Shared.FacebookOfflineEvent", TitleKey = "PelneRex.Plugins.Globalization.Shared.FacebookOfflineEventChannelAdmin")]
    public partial class FacebookOfflineEventChannelAdmin : ChannelAdminBase
    {

        public FacebookOfflineEventChannelAdmin()
        {
            InitializeComponent();
        }

        public override string DisplayName
        {
            get
            {
                return Shared.FacebookOfflineEvent;
            }
        }

        public override string Icon
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png";
            }
        }

        /// <summary>
        /// Wraps any failure while constructing the channel in a Facebook-specific exception built
        /// from the original exception.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new ChannelFacebookOfflineEvent();
            }
            catch (Exception ex)
            {
                throw FacebookPelneRexException.FailedToCreateANewFacebookOfflineEventChannelObject(ex);
            }
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(ChannelFacebookOfflineEvent);
            }
        }

        public override string Category
        {
            get
            {
                return Shared.DataOnboarding;
            }
        }

        /// <summary>
        /// Fixed at true for every instance of this panel.
        /// </summary>
        public override bool CleanAuthWebBrowserCache
        {
            get { return true; }
        }

        /// <summary>
        /// WPF cannot data-bind PasswordBox.Password, so the secret is pushed into the box here. If
        /// DataContext is not a ChannelFacebookOfflineEvent, the box keeps its previous text.
        /// </summary>
        protected override void OnCurrentChannelChanged()
        {
            try
            {
                ChannelFacebookOfflineEvent facebookOfflineEventChannel = DataContext as ChannelFacebookOfflineEvent;
                if (facebookOfflineEventChannel != null)
                {
                    // Setting Password raises PasswordChanged, which writes the same value back to
                    // the channel through the handler below.
                    ClientSecret.Password = facebookOfflineEventChannel.ClientSecret;
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// Copies the typed secret back to the channel. It acts only when the sender's Name equals
        /// "ClientSecret", compared case-insensitively, so other password boxes wired to this
        /// handler leave the secret untouched.
        /// </summary>
        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // Skips writes while the panel is closing, so changes the box reports during
                // teardown do not reach the channel.
                if (IsClosing)
                {
                    return;
                }
                ChannelFacebookOfflineEvent facebookOfflineEventChannel = DataContext as ChannelFacebookOfflineEvent;
                if (facebookOfflineEventChannel == null)
                {
                    return;
                }
                PasswordBox passwordBox = sender as PasswordBox;
                if (passwordBox == null)
                {
                    return;
                }
                if (string.Equals(passwordBox.Name, "ClientSecret", StringComparison.InvariantCultureIgnoreCase))
                {
                    facebookOfflineEventChannel.ClientSecret = passwordBox.Password;
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// Reads CurrentChannel rather than DataContext.
        /// </summary>
        private void GetAccessTokenButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ChannelFacebookOfflineEvent fbOfflineEventChannel = CurrentChannel as ChannelFacebookOfflineEvent;
                if (fbOfflineEventChannel == null)
                {
                    return;
                }
                String errorMessage;
                // GetAccessToken reports failure through errorMessage instead of throwing. A
                // non-empty message is turned into an exception, so the ad accounts are not
                // fetched and the verification state below is not cleared.
                fbOfflineEventChannel.GetAccessToken(out errorMessage);
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    throw FacebookPelneRexException.WithMessage(errorMessage);
                }
                fbOfflineEventChannel.GetAdAccounts();
                // Runs only after a successful token and account fetch; it clears the verification
                // URL and the requesting flag.
                fbOfflineEventChannel.VerificationURL = String.Empty;
                fbOfflineEventChannel.IsRequestingAccessToken = false;
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            ChannelFacebookOfflineEvent fbOfflineEventChannel = CurrentChannel as ChannelFacebookOfflineEvent;
            // Enables the authorize and reset commands only for a Facebook offline event channel
            // whose IsAuthorizationAllowed is true.
            e.CanExecute = fbOfflineEventChannel != null && fbOfflineEventChannel.IsAuthorizationAllowed;
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ChannelFacebookOfflineEvent fbOfflineEventChannel = CurrentChannel as ChannelFacebookOfflineEvent;
                if (fbOfflineEventChannel == null)
                {
                    return;
                }
                // The two command checks are independent ifs; each command matches at most one of
                // them.
                if (e.Command == FacebookCommands.AuthorizeCommand)
                {
                    FacebookClientHelper.AuthorizeFacebook(fbOfflineEventChannel);
                }
                if (e.Command == FacebookCommands.ResetAuthorizationCommand)
                {
                    fbOfflineEventChannel.ResetAuthorization();
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }
    }
}
