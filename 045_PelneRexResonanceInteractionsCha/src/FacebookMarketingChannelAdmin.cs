/*
 * Admin panel for a Facebook marketing channel. It creates and identifies ChannelFacebookMarketing
 * objects for the host, keeps the client secret in a PasswordBox in step with the channel in code,
 * and drives authorization. The secret moves both ways: OnCurrentChannelChanged pushes the stored
 * value into the box, and PasswordChanged writes edits back unless the panel is closing. The
 * access-token button runs a fixed sequence on the channel (token, then ad accounts, then admin
 * pages) and clears the pending-request state only when every step succeeds. Secret syncing reads
 * DataContext, while the button and commands read CurrentChannel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework;
using System.Collections.Generic;
using PelneRex.Resonance.ClientFramework.Controls;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using Globalization = PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Interaction logic for FacebookMarketingChannelAdmin.xaml
    /// </summary>
    [ResonancePlugin(
        "BCF24D67-18B0-444B-B5F8-17D629AB6D42",
        XAMLFileName = "/PelneRex.Client;component/FacebookMarketingChannelAdmin.xaml",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.FacebookMarketingChannelAdmin",
        DescriptionKey = "PelneRex.Plugins.Globalization.Shared.FacebookMarketing",
        IsAdministrationRequired = false,
        Type = "",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png",
        IsDocumentDatabaseEnabled = true)]
    public partial class FacebookMarketingChannelAdmin : ChannelAdminBase
    {
        public FacebookMarketingChannelAdmin()
        {
            InitializeComponent();
        }
        public override string DisplayName
        {
            get { return Globalization.FacebookMarketing; }
        }

        public override string Icon
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png";
            }
        }

        /// <summary>
        /// A construction failure is wrapped in a Facebook-specific exception, so callers see that
        /// type instead of the original one.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new ChannelFacebookMarketing();
            }
            catch (Exception ex)
            {
                throw FacebookPelneRexException.FailedToCreateANewFacebookMarketingCallChannelObject(ex);
            }
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(ChannelFacebookMarketing);
            }
        }

        public override string Category
        {
            get
            {
                return Globalization.Social;
            }
        }

        public override bool CleanAuthWebBrowserCache
        {
            get { return true; }
        }

        /// <summary>
        /// WPF's PasswordBox.Password cannot be data-bound, so the secret is copied in code
        /// whenever the channel changes. Setting Password fires PasswordChanged, which writes the
        /// same value back to the channel.
        /// </summary>
        protected override void OnCurrentChannelChanged()
        {
            try
            {
                if (DataContext is ChannelFacebookMarketing channel)
                {
                    this.ClientSecret.Password = channel.ClientSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // IsClosing stops writes while the panel is being closed. The case-insensitive
                // name check limits the write to the box named ClientSecret if other password
                // boxes share this handler.
                if (((IsClosing == false) &&
                    (DataContext is ChannelFacebookMarketing channel) &&
                    (sender is PasswordBox passwordBoxBase)))
                {
                    if (string.Equals(passwordBoxBase.Name, "ClientSecret", StringComparison.InvariantCultureIgnoreCase))
                        channel.ClientSecret = passwordBoxBase.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void GetAccessTokenButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(this.CurrentChannel is ChannelFacebookMarketing channel))
                {
                    return;
                }

                // A non-empty errorMessage becomes an exception that the catch below reports. This
                // skips every later step and leaves VerificationURL and IsRequestingAccessToken
                // unchanged.
                channel.GetAccessToken(out string errorMessage);

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    throw FacebookPelneRexException.WithMessage(errorMessage);
                }

                // Ad accounts and pages are fetched only after a token was obtained without error.
                channel.GetAdAccounts();

                List<FacebookPage> pages = channel.GetAdminPages();
                var pageNames = new List<string>();
                // If GetAdminPages returns null, PageNames keeps its previous value, while an
                // empty list replaces it with an empty list. For example, pages named "A" and "B"
                // become PageNames ["A", "B"] in the same order.
                if (pages != null)
                {
                    foreach (var page in pages)
                    {
                        pageNames.Add(page.PageName);
                    }
                    channel.PageNames = pageNames;
                }

                // Reached only when every call above succeeded; this resets the pending-request
                // state of the authorization flow.
                channel.VerificationURL = string.Empty;
                channel.IsRequestingAccessToken = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }


        /// <summary>
        /// Both authorize and reset share this gate: they are enabled only for a Facebook marketing
        /// channel whose IsAuthorizationAllowed is true. Unlike the other handlers, this one has no
        /// try/catch.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = this.CurrentChannel is ChannelFacebookMarketing facebookChannel && facebookChannel.IsAuthorizationAllowed;
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (!(this.CurrentChannel is ChannelFacebookMarketing channel))
                {
                    return;
                }

                // The two checks are separate ifs, so each command is tested independently against
                // e.Command.
                if (e.Command == FacebookCommands.AuthorizeCommand)
                {
                    FacebookClientHelper.AuthorizeFacebook(channel);

                }
                if (e.Command == FacebookCommands.ResetAuthorizationCommand)
                {
                    channel.ResetAuthorization();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
