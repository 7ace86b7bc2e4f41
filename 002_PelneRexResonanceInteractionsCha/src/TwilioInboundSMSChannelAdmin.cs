#nullable disable
namespace PelneRex.Resonance.Interactions.Channels.Twilio
{
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Plugins.Globalization;
    using PelneRex.Resonance.ClientFramework.ChannelAdmin;
    using PelneRex.Resonance.ClientFramework.Controls;
    using PelneRex.Shared;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Windows;

    /// <summary>
    /// Interaction logic for TwilioInboundSMSChannelAdmin.xaml
    /// </summary>
    [PelneRex.Shared.Plugins.ResonancePlugin(
        "1121c02f-3712-4ff8-8ae4-0721b7649906",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.TwilioInboundSMSChannelAdmin",
        IsAdministrationRequired = false,
        Type = "ChannelAdminDesigner",
        XAMLFileName = "/PelneRex.Client;component/TwilioInboundSMSChannelAdmin.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/Twilio-Logo.png")]
    public partial class TwilioInboundSMSChannelAdmin
        : ChannelAdminBase
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="TwilioInboundSMSChannelAdmin" /> class.
        /// </summary>
        public TwilioInboundSMSChannelAdmin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the Display Name for this ChannelAdmin, which is how the channel shows up in
        /// lists in the UI.
        /// </summary>
        public override string DisplayName => Shared.TwilioInboundSMS;

        /// <summary>
        /// Gets the Icon path for this ChannelAdmin, which is where the channels icon is stored on the server.
        /// </summary>
        public override string Icon => "pack://application:,,,/PelneRex.Client;component/images/Twilio-Logo.png";

        /// <summary>
        /// Create a new instance of the runtime side of this channel.
        /// </summary>
        /// <returns>The new channel instance.</returns>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                // A construction failure is rethrown wrapped, with the original exception as the
                // inner one.
                return new ChannelTwilioInboundSMS();
            }
            catch (Exception ex)
            {
                throw TwilioPelneRexException.FailedToCreateANewTwilioInboundSMSCallChannelObject(ex);
            }
        }

        /// <summary>
        /// Gets the Type of the serialisable object that this ChannelAdmin can be the DataContext for.
        /// </summary>
        public override Type ObjectType => typeof(ChannelTwilioInboundSMS);

        /// <summary>
        /// Gets the ChannelAdmins Category (if applicable)
        /// </summary>
        public override string Category => Shared.Mobile;

        /// <summary>
        /// Called when the current channel data selected in the administration console changes.
        /// </summary>
        protected override void OnCurrentChannelChanged()
        {
            try
            {
                // This reads from DataContext. Only an inbound SMS channel is loaded into the
                // editor; anything else leaves the editor's values as they were. Errors, such as a
                // channel whose AuthorizationToken is null, are reported rather than thrown.
                if (this.DataContext is ChannelTwilioInboundSMS channel)
                {
                    this.AuthorizationTokenEditor.Password = channel.AuthorizationToken.ClearTextPassword;
                    this.AuthorizationTokenEditor.UseSecret = channel.AuthorizationToken.UseKeyVaultSecret;
                    this.AuthorizationTokenEditor.SecretText = channel.AuthorizationToken.KeyVaultSecretName;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// An event handler that occurs when the user changes the password in the Key Vault Password Editor control.
        /// This updates the channel object.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event object</param>
        private void AuthorizationTokenEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // Changes raised while the screen is closing are not copied into the channel. This
                // handler writes only the clear-text password.
                if (base.CurrentChannel is ChannelTwilioInboundSMS channel &&
                    !this.IsClosing)
                {
                    channel.AuthorizationToken.ClearTextPassword = this.AuthorizationTokenEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// An event handler that occurs when the checkbox in the Key Vault control is changed. This updates the channel object
        /// with the value in the control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event object</param>
        private void AuthorizationTokenEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // The secret flag is stored separately from the password and the secret name, so
                // switching it clears neither of them.
                if (base.CurrentChannel is ChannelTwilioInboundSMS channel &&
                    !this.IsClosing)
                {
                    channel.AuthorizationToken.UseKeyVaultSecret = this.AuthorizationTokenEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// An event handler that occurs when the text in the Key Vault control is changed. This updates the channel object
        /// with the value in the control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event object</param>
        private void AuthorizationTokenEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (base.CurrentChannel is ChannelTwilioInboundSMS channel &&
                    !this.IsClosing)
                {
                    channel.AuthorizationToken.KeyVaultSecretName = this.AuthorizationTokenEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
    }
}
