/*
 * Admin view for a Facebook custom-audience channel, following the same pattern as the Facebook
 * channel admin but bound to ChannelFacebookCustomAudience. The client secret is copied by hand
 * between the channel and its PasswordBox. Authorization runs in two steps: the Authorize command
 * launches the authentication URL and marks a token request as pending, then the access-token
 * button fetches the token and the ad accounts before clearing that state. A static table supplies
 * the labels for the customer file source choices. Handler failures are reported through
 * AppMessageExceptionHandler instead of escaping.
 */
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// FacebookCustomAudienceChannelAdmin.xaml 的交互逻辑
    /// </summary>
    [ResonancePlugin(
        "FBAFB76D-215C-446D-A0FD-3F9639111C1B",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.FacebookCustomAudienceChannelAdmin",
        DescriptionKey = "PelneRex.Plugins.Globalization.Shared.FacebookCustomAudience",
        IsAdministrationRequired = false,
        Type = "",
        XAMLFileName = "/PelneRex.Client;component/FacebookCustomAudienceChannelAdmin.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png",
        IsDocumentDatabaseEnabled = true)]
    public partial class FacebookCustomAudienceChannelAdmin : ChannelAdminBase
    {
        #region Construct and Initialize FacebookCustomAudience Channel

        /// <summary>
        /// Constructor
        /// </summary>
        public FacebookCustomAudienceChannelAdmin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Name of the channel item when display in channel types
        /// </summary>
        public override string DisplayName
        {
            get { return PelneRex.Plugins.Globalization.Shared.FacebookCustomAudience; }
        }

        /// <summary>
        /// Icon of the channel item when display in channel types
        /// </summary>
        public override string Icon
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png";
            }
        }

        /// <summary>
        /// Create a new instance of ChannelFacebookCustomAudience, used when creating a new channel
        /// </summary>
        /// <returns>new instance</returns>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new ChannelFacebookCustomAudience();
            }
            catch (Exception exc)
            {
                // The constructor's exception is wrapped using the custom-audience factory method,
                // not the one the plain Facebook admin uses.
                throw Plugins.Exceptions.FacebookPelneRexException.FailedToCreateANewFacebookCustomAudienceChannelObject(exc);
            }
        }

        /// <summary>
        /// Type of the channel object
        /// </summary>
        public override Type ObjectType
        {
            get { return typeof(ChannelFacebookCustomAudience); }
        }

        /// <summary>
        /// Channel category
        /// </summary>
        public override string Category
        {
            get { return Plugins.Globalization.Shared.DataOnboarding; }
        }

        /// <summary>
        /// Returns a constant true, regardless of the current channel or its state.
        /// </summary>
        public override bool CleanAuthWebBrowserCache
        {
            get { return true; }
        }

        protected override void OnCurrentChannelChanged()
        {
            try
            {
                // Reads DataContext, not CurrentChannel. If DataContext holds another type, the
                // box keeps its previous content.
                var channel = DataContext as ChannelFacebookCustomAudience;
                if (channel != null)
                {
                    // Setting Password raises PasswordChanged, so the handler below writes the
                    // same secret back to the channel.
                    ClientSecret.Password = channel.ClientSecret;
                }
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc, "UI Policy");
            }
        }

        /// <summary>
        /// Three customer file sources, each labelled through the shared globalization properties.
        /// Because the table is static, every instance of the view shares it.
        /// </summary>
        public static readonly Dictionary<CustomerFileSource, string> CustomerFileSources = new Dictionary<CustomerFileSource, string>()
        {
            { CustomerFileSource.UserProvidedOnly, Plugins.Globalization.Shared.UserProvidedOnly },
            { CustomerFileSource.PartnerProvidedOnly, Plugins.Globalization.Shared.PartnerProvidedOnly },
            { CustomerFileSource.BothUserandPartnerProvided, Plugins.Globalization.Shared.BothUserPartnerProvided },
        };
        #endregion

        #region Event Handle
        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // While the view is closing, edits in the box are not copied to the channel.
                if (!this.IsClosing)
                {
                    var channel = this.DataContext as ChannelFacebookCustomAudience;
                    if (channel != null)
                    {
                        var pass = sender as PasswordBox;
                        if (pass != null)
                        {
                            // Only the PasswordBox named ClientSecret, compared without regard to
                            // case, updates the channel. Any other box that uses this handler is
                            // ignored.
                            if (string.Equals(pass.Name, "ClientSecret", StringComparison.InvariantCultureIgnoreCase))
                            {
                                channel.ClientSecret = pass.Password;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc, "UI Policy");
            }
        }

        private void GetAccessTokenButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var channel = this.CurrentChannel as ChannelFacebookCustomAudience;
                if (channel == null)
                {
                    return;
                }

                // A non-empty error string becomes an exception, which the catch below reports.
                // The ad-account fetch and the state reset below are then skipped.
                string errorString;
                channel.GetAccessToken(out errorString);
                if (!string.IsNullOrEmpty(errorString))
                {
                    throw Plugins.Exceptions.FacebookPelneRexException.WithMessage(errorString);
                }

                // Nothing returned by this call is read here. If it throws, the catch reports the
                // failure and the pending-request state below is not cleared.
                channel.GetAdAccounts();

                // These are cleared only after both the token and the ad-account calls succeed,
                // which ends the request that the Authorize command started.
                channel.VerificationURL = string.Empty;
                channel.IsRequestingAccessToken = false;
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc, "UI Policy");
            }
        }

        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var channel = this.CurrentChannel as ChannelFacebookCustomAudience;
            // Both commands are enabled only when a custom-audience channel is current and allows
            // authorization. There is no try/catch here, so an exception from
            // IsAuthorizationAllowed propagates.
            e.CanExecute = channel != null && channel.IsAuthorizationAllowed;
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                var channel = this.CurrentChannel as ChannelFacebookCustomAudience;
                if (channel == null)
                {
                    return;
                }
                // Matches by reference against the shared FacebookCommands instances.
                // AuthorizeFacebook takes an IChannelFacebook, so this channel is passed through
                // that interface.
                if (e.Command == FacebookCommands.AuthorizeCommand)
                {
                    FacebookClientHelper.AuthorizeFacebook(channel);
                }
                if (e.Command == FacebookCommands.ResetAuthorizationCommand)
                {
                    // Resetting is left entirely to the channel, and any exception it throws is
                    // reported by the catch below.
                    channel.ResetAuthorization();
                }
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc, "UI Policy");
            }
        }
        #endregion        
    }
}
