/*
 * Code-behind for a WPF channel admin designer that edits a ChannelUrbanAirshipPushDirect channel.
 * It reports fixed metadata to the ChannelAdminBase host and creates new channel instances. When
 * the host sets CurrentChannel, the app master secret fields are copied into
 * AppMasterSecretEditor. The editor's three change events then write each field back into that
 * channel's AppMasterSecret. It also holds the enum-to-label map that AudienceSelectorConverter
 * reads.
 */
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using PelneRex.Plugins;

namespace PelneRex.Resonance.ChannelPlugins.UrbanAirship
{
    [ResonancePlugin(
        "d9f9117e-a48c-422b-9c39-eeffc5d53fe8",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.UrbanAirshipPushDirectChannelAdmin",
        DescriptionKey = "PelneRex.Plugins.Globalization.Shared.Airship",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/airshiplogo.png",
        IsAdministrationRequired = false,
        Type = "ChannelAdminDesigner",
        XAMLFileName = "/PelneRex.Client;component/UrbanAirshipPushDirectChannelAdmin.xaml")]
    public partial class UrbanAirshipPushDirectChannelAdmin : ChannelAdminBase
    {
        public UrbanAirshipPushDirectChannelAdmin()
        {
            InitializeComponent();
        }

        #region Channel admin plugin details

        /// <summary>
        /// This map is the single source of audience labels, and AudienceSelectorConverter reads it
        /// in both directions. Labels must stay unique so ConvertBack finds one key. For example,
        /// NamedUser displays as "Named user", and "Named user" converts back to NamedUser.
        /// </summary>
        public static readonly Dictionary<AudienceSelectorEnum, string> AudienceSelector = new Dictionary<AudienceSelectorEnum, string> {
            { AudienceSelectorEnum.NamedUser, "Named user" },
            { AudienceSelectorEnum.Tag, "Tag" },
            { AudienceSelectorEnum.DeviceToken, "Device token" },
            { AudienceSelectorEnum.ChannelID, "Channel ID" }
        };


        public override String DisplayName
        {
            get
            {
                return PelneRex.Plugins.Globalization.Shared.AirshipPushDirect;
            }
        }
        public override string Icon
        {
            get
            {
                // Matches the Icon pack URI given in the ResonancePlugin attribute above.
                return "pack://application:,,,/PelneRex.Client;component/images/airshiplogo.png";
            }
        }

        /// <summary>
        /// These contact key labels are literals, not localized resources, unlike DisplayName and
        /// Category.
        /// </summary>
        public override String ContactKeyName
        {
            get
            {
                return "Audience ID";
            }
        }

        public override String ContactKeyPluralName
        {
            get
            {
                return "Audience IDs";
            }
        }

        public override String Category
        {
            get
            {
                return PelneRex.Plugins.Globalization.Shared.Mobile;
            }
        }

        /// <summary>
        /// ObjectType and CreateNewObjectInstance name the same type that every handler below
        /// checks CurrentChannel against. A different type would make all of them return without
        /// doing anything.
        /// </summary>
        public override Type ObjectType
        {
            get
            {
                return typeof(ChannelUrbanAirshipPushDirect);
            }
        }

        public override ISerializor CreateNewObjectInstance()
        {
            return new ChannelUrbanAirshipPushDirect();
        }

        #endregion

        /// <summary>
        /// Runs when the host switches the edited channel. Any other channel type is ignored, which
        /// leaves whatever the editor showed before.
        /// </summary>
        protected override void OnCurrentChannelChanged()
        {
            try
            {
                if (!(CurrentChannel is ChannelUrbanAirshipPushDirect obj))
                    return;

                AppMasterSecretEditor.Password = obj.AppMasterSecret.ClearTextPassword;
                AppMasterSecretEditor.UseSecret = obj.AppMasterSecret.UseKeyVaultSecret;
                AppMasterSecretEditor.SecretText = obj.AppMasterSecret.KeyVaultSecretName;
            }
            catch (Exception ex)
            {
                // Exceptions, such as one from a null AppMasterSecret, go to the shared UI handler
                // instead of propagating into the host.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void AppMasterSecretEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // The IsClosing check stops editor events raised during teardown from writing into
                // the channel.
                if (!(CurrentChannel is ChannelUrbanAirshipPushDirect obj) || IsClosing)
                    return;

                // The clear-text password is kept on the channel even when the key vault option is
                // on. Each of the three fields persists independently through its own handler.
                obj.AppMasterSecret.ClearTextPassword = AppMasterSecretEditor.Password;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void AppMasterSecretEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(CurrentChannel is ChannelUrbanAirshipPushDirect obj) || IsClosing)
                    return;

                // Switching this flag leaves both the stored password and the secret name as they
                // are, so toggling back restores the earlier mode.
                obj.AppMasterSecret.UseKeyVaultSecret = AppMasterSecretEditor.UseSecret;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void AppMasterSecretEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(CurrentChannel is ChannelUrbanAirshipPushDirect obj) || IsClosing)
                    return;

                // The key vault secret name is written on every text change, not only when
                // UseKeyVaultSecret is set.
                obj.AppMasterSecret.KeyVaultSecretName = AppMasterSecretEditor.SecretText;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
