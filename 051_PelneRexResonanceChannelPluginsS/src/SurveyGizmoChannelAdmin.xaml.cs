/*
 * Provides the admin page for a ChannelSurveyGizmo channel, telling the host which object type the
 * page edits and how to build a new one. When the current channel changes, the page copies the
 * channel's API secret settings (clear-text password, whether to use a vault secret, and the
 * secret name) into the UserPasswordEditor control. Three change handlers write each edit back
 * into that same APISecretKey object, so the control and the channel stay in step in both
 * directions. Every handler catches its exceptions and passes them to AppMessageExceptionHandler
 * under "UI Policy" rather than letting them reach the UI thread.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientPlugins.SurveyGizmo;
using PelneRex.Resonance.Process;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace PelneRex.Resonance.ChannelPlugins.SurveyGizmo
{
    /// <summary>
    /// Interaction logic for SurveyGizmoChannelAdmin.xaml
    /// </summary>
    [ResonancePlugin(
        "A2E780AD-20FA-47DC-AB57-331B4972060F",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.AlchemerChannelAdmin",
        DescriptionKey = "PelneRex.Plugins.Globalization.Shared.Alchemer",
        IsAdministrationRequired = false,
        Type = "ChannelAdminDesigner",
        XAMLFileName = "pack://application:,,,/PelneRex.Client;component/SurveyGizmoChannelAdmin.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/alchemer_squarelogo.png",
        IsDocumentDatabaseEnabled = true)]
    public partial class SurveyGizmoChannelAdmin : ChannelAdminBase
    {
        /// <summary>
        /// InitializeComponent builds the controls from the markup, so UserPasswordEditor has no
        /// value until it has run.
        /// </summary>
        public SurveyGizmoChannelAdmin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns a fixed literal, whereas Category comes from a globalization resource.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return "Alchemer";
            }
        }

        public override string Category
        {
            get
            {
                return PelneRex.Plugins.Globalization.Shared.Web;
            }
        }

        /// <summary>
        /// Holds the same pack URI as the Icon argument in the plugin attribute, so changing one
        /// without the other makes the two show different images.
        /// </summary>
        public override string Icon
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/images/alchemer_squarelogo.png";
            }
        }

        /// <summary>
        /// Must match the type that CreateNewObjectInstance returns, because every handler below
        /// casts DataContext to ChannelSurveyGizmo and does nothing for any other type.
        /// </summary>
        public override Type ObjectType
        {
            get
            {
                return typeof(ChannelSurveyGizmo);
            }
        }

        public override ISerializor CreateNewObjectInstance()
        {
            return new ChannelSurveyGizmo();
        }

        /// <summary>
        /// Copies the stored secret settings into the editor control. If DataContext is null or is
        /// not a ChannelSurveyGizmo, the method returns and the control keeps whatever values it
        /// already had.
        /// </summary>
        protected override void OnCurrentChannelChanged()
        {
            try
            {
                if (!(DataContext is ChannelSurveyGizmo surveyGizmo))
                {
                    return;
                }
                // If APISecretKey is null, reading it throws, and the catch block reports the
                // error through the handler instead of crashing the page.
                UserPasswordEditor.Password = surveyGizmo.APISecretKey.ClearTextPassword;
                UserPasswordEditor.UseSecret = surveyGizmo.APISecretKey.UseKeyVaultSecret;
                UserPasswordEditor.SecretText = surveyGizmo.APISecretKey.KeyVaultSecretName;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Writes the password typed into the control back to the channel. The IsClosing check
        /// stops writes while the page is shutting down.
        /// </summary>
        private void UserPasswordEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsClosing || !(DataContext is ChannelSurveyGizmo surveyGizmo) || !(sender is KeyVaultSecretEditor keyVaultSecretEditor))
                {
                    return;
                }
                // Only the control named UserPasswordEditor (matched ignoring case) updates the
                // key, so any other editor wired to this handler is ignored.
                if (string.Equals(keyVaultSecretEditor.Name, nameof(UserPasswordEditor), StringComparison.InvariantCultureIgnoreCase))
                {
                    surveyGizmo.APISecretKey.ClearTextPassword = keyVaultSecretEditor.Password;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same guards as the password handler, but copies the control's UseSecret flag into
        /// APISecretKey.UseKeyVaultSecret.
        /// </summary>
        private void UserPasswordEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsClosing || !(DataContext is ChannelSurveyGizmo surveyGizmo) || !(sender is KeyVaultSecretEditor keyVaultSecretEditor))
                {
                    return;
                }
                if (string.Equals(keyVaultSecretEditor.Name, nameof(UserPasswordEditor), StringComparison.InvariantCultureIgnoreCase))
                {
                    surveyGizmo.APISecretKey.UseKeyVaultSecret = keyVaultSecretEditor.UseSecret;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same guards again, copying the control's SecretText into
        /// APISecretKey.KeyVaultSecretName.
        /// </summary>
        private void UserPasswordEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsClosing || !(DataContext is ChannelSurveyGizmo surveyGizmo) || !(sender is KeyVaultSecretEditor keyVaultSecretEditor))
                {
                    return;
                }
                if (string.Equals(keyVaultSecretEditor.Name, nameof(UserPasswordEditor), StringComparison.InvariantCultureIgnoreCase))
                {
                    surveyGizmo.APISecretKey.KeyVaultSecretName = keyVaultSecretEditor.SecretText;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
