/*
 * Admin view for a Facebook channel, working on a ChannelFacebook reached through DataContext or
 * CurrentChannel. The client secret is copied by hand between the channel and the PasswordBox:
 * into the box when the channel changes, and back to the channel on each PasswordChanged.
 * Authorization takes two steps. First, the Authorize command opens the channel's authentication
 * URL and marks a token request as pending. Then the access-token button fetches the token, loads
 * the admin page names and clears the pending state. The event handlers other than CanExecute
 * report failures through AppMessageExceptionHandler instead of letting them escape.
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
using System.Windows.Documents;
using System.Windows.Input;


namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Facebook UI controller
    /// </summary>
    public partial class FacebookChannelAdmin : ChannelAdminBase
    {
        #region Construct and Initialize Facebook Channel

        /// <summary>
        /// Constructor
        /// </summary>
        public FacebookChannelAdmin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Name of the channel item when display in channel types
        /// </summary>
        public override string DisplayName
        {
            get { return PelneRex.Plugins.Globalization.Shared.Facebook; }
        }

        /// <summary>
        /// Icon of the channel item when display in channel types
        /// </summary>
        public override string Icon
        {
            get
            {
                return "/PelneRex.Client;component/images/facebook_256.png";
            }
        }

        /// <summary>
        /// Create a new instance of ChannelFacebook, used when creating a new channel
        /// </summary>
        /// <returns>new instance</returns>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new ChannelFacebook();
            }
            catch (Exception exc)
            {
                // Any exception from the ChannelFacebook constructor is rethrown wrapped in a
                // Facebook-specific exception, so callers never see the raw one.
                throw Plugins.Exceptions.FacebookPelneRexException.FailedToCreateANewFacebookCallChannelObject(exc);
            }
        }

        /// <summary>
        /// Type of the channel object
        /// </summary>
        public override Type ObjectType
        {
            get { return typeof(ChannelFacebook); }
        }

        /// <summary>
        /// Channel category
        /// </summary>
        public override string Category
        {
            get { return Plugins.Globalization.Shared.Social; }
        }

        protected override void OnCurrentChannelChanged()
        {
            try
            {
                // Reads DataContext, not CurrentChannel. When DataContext holds something other
                // than a ChannelFacebook, the box keeps whatever secret it showed before.
                var channel = DataContext as ChannelFacebook;
                if (channel != null)
                {
                    // Setting Password raises PasswordChanged, so PasswordBox_PasswordChanged then
                    // writes the same value back to the channel.
                    ClientSecret.Password = channel.ClientSecret;
                }
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc, "UI Policy");
            }
        }
        #endregion

        #region Event Handle
        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // While the view is closing, edits in the box are not copied to the channel.
                if (!this.IsClosing)
                {
                    var channel = this.DataContext as ChannelFacebook;
                    if (channel != null)
                    {
                        var pass = sender as PasswordBox;
                        if (pass != null)
                        {
                            // The handler may be attached to more than one PasswordBox. Only the
                            // box named ClientSecret, compared without regard to case, updates the
                            // channel.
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
                var channel = this.CurrentChannel as ChannelFacebook;
                if (channel == null)
                {
                    return;
                }
                // A non-empty error string is turned into an exception, which the catch below
                // reports. In that case VerificationURL and IsRequestingAccessToken are left as
                // they were.
                string errorString;
                channel.GetAccessToken(out errorString);
                if (!string.IsNullOrEmpty(errorString))
                {
                    throw Plugins.Exceptions.FacebookPelneRexException.WithMessage(errorString);
                }

                var pageList = channel.GetAdminPages();
                List<string> pageNames = new List<string>();

                // A null page list leaves PageNames as before, while an empty list replaces it
                // with an empty list.
                if (pageList != null)
                {
                    foreach (var page in pageList)
                    {
                        pageNames.Add(page.PageName);
                    }

                    channel.PageNames = pageNames;
                }

                // These are cleared only after a successful token and page fetch, which ends the
                // request that the Authorize command started.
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
            var channel = this.CurrentChannel as ChannelFacebook;
            // Authorize and reset are enabled only when a ChannelFacebook is current and allows
            // authorization. There is no try/catch here, so an exception from
            // IsAuthorizationAllowed propagates.
            e.CanExecute = channel != null && channel.IsAuthorizationAllowed;
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                var channel = this.CurrentChannel as ChannelFacebook;
                if (channel == null)
                {
                    return;
                }
                // Commands are matched by reference against the shared FacebookCommands instances.
                // A command that matches neither does nothing.
                if (e.Command == FacebookCommands.AuthorizeCommand)
                {
                    FacebookClientHelper.AuthorizeFacebook(channel);
                }
                if (e.Command == FacebookCommands.ResetAuthorizationCommand)
                {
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
