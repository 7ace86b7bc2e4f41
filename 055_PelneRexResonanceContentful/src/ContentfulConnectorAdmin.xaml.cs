/*
 * Admin editor for a content connector's three credentials: an access token, a delivery API key
 * and a preview API key. Each credential has its own editor control holding a clear-text password,
 * a flag to use a key vault secret instead, and that secret's name. When the current connector
 * changes, all nine values are copied from the connector into the editors. Each change handler
 * then writes one edited value back to the matching credential property. The key vault option's
 * availability comes from the client session once the control has loaded.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework.ContentConnectorAdmin;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Windows;

namespace PelneRex.Resonance.Contentful
{
	/// <summary>
	/// Interaction logic for ContentfulConnectorAdmin.xaml
	/// </summary>
	[ResonancePlugin("3512d6c2-d93a-4597-9b8a-676ebda37aaf",
		TitleKey = "PelneRex.Plugins.Globalization.Shared.ContentfulContentConnectorAdmin",
		IsAdministrationRequired = false,
		Type = "ContentConnectorAdminDesigner",
		Icon = "pack://application:,,,/PelneRex.Client;component/images/contentful_logo.png",
		XAMLFileName = "/PelneRex.Client;component/ContentfulConnectorAdmin.xaml"
		)]
	public partial class ContentfulConnectorAdmin : ContentConnectorAdminBase
	{
		/// <summary>
		/// Stays false until the Loaded handler copies the session's flag, so anything bound to it
		/// sees no key vault provider before load.
		/// </summary>
		private bool _hasKeyVaultProvider = false;

		public ContentfulConnectorAdmin()
		{
			InitializeComponent();
		}

		public bool HasKeyVaultProvider
		{
			get
			{
				return this._hasKeyVaultProvider;
			}
			set
			{
				// Returning on an unchanged value means a property-changed notification is raised
				// only on a real change.
				if (this._hasKeyVaultProvider == value)
				{
					return;
				}
				this._hasKeyVaultProvider = value;
				this.RaisePropertyChanged(nameof(HasKeyVaultProvider));
			}
		}

		public override string DisplayName => PelneRex.Plugins.Globalization.Shared.Contentful;

		public override string Icon => "pack://application:,,,/PelneRex.Client;component/images/contentful_logo.png";

		/// <summary>
		/// Any exception from the connector constructor is replaced by the plugin exception thrown
		/// below, so callers never see the constructor's own exception.
		/// </summary>
		public override ISerializor CreateNewObjectInstance()
		{
			try
			{
				return new ContentfulConnector();
			}
			catch (Exception)
			{
				throw PelneRex.Plugins.Exceptions.GoogleCloudStoragePelneRexException.FailedToCreateANewGoogleDriveConnectorObject();
			}
		}

		/// <summary>
		/// Names the same type that CreateNewObjectInstance builds.
		/// </summary>
		public override Type ObjectType => typeof(ContentfulConnector);

		/// <summary>
		/// Fills the editors from the connector. If CurrentConnector is null or of another type,
		/// nothing is assigned and the editors keep whatever they showed before.
		/// </summary>
		protected override void OnCurrentConnectorChanged()
		{
			try
			{
				if (this.CurrentConnector is ContentfulConnector d)
				{
					this.AccessTokenEditor.Password = d.AccessToken.ClearTextPassword;
					this.AccessTokenEditor.UseSecret = d.AccessToken.UseKeyVaultSecret;
					this.AccessTokenEditor.SecretText = d.AccessToken.KeyVaultSecretName;
					this.DeliveryAPIKeyEditor.Password = d.DeliveryAPIKey.ClearTextPassword;
					this.DeliveryAPIKeyEditor.UseSecret = d.DeliveryAPIKey.UseKeyVaultSecret;
					this.DeliveryAPIKeyEditor.SecretText = d.DeliveryAPIKey.KeyVaultSecretName;
					this.PreviewAPIKeyEditor.Password = d.PreviewAPIKey.ClearTextPassword;
					this.PreviewAPIKeyEditor.UseSecret = d.PreviewAPIKey.UseKeyVaultSecret;
					this.PreviewAPIKeyEditor.SecretText = d.PreviewAPIKey.KeyVaultSecretName;
				}
			}
			catch (Exception ex)
			{
				// Errors are passed to the shared UI handler with the policy name instead of
				// propagating out of the override.
				ex.HandleUIException("UI Policy");
			}
		}

		/// <summary>
		/// Runs when the control is loaded and takes the key vault flag from the current client
		/// session.
		/// </summary>
		private void ThisConnector_Loaded(object sender, RoutedEventArgs e)
		{
			this.HasKeyVaultProvider = ClientSessionHelper.CurrentSession.HasKeyVaultProvider;
		}

		private void AccessTokenEditor_PasswordChanged(object sender, RoutedEventArgs e)
		{
			try
			{
				// Writes only when the current connector is of this type and the control is not
				// closing. Otherwise the edit is left in the editor and the connector is
				// unchanged.
				if (this.CurrentConnector is ContentfulConnector sc && !this.IsClosing)
				{
					sc.AccessToken.ClearTextPassword = this.AccessTokenEditor.Password;
				}
			}
			catch (Exception ex)
			{
				ex.HandleUIException("UI Policy");
			}
		}

		/// <summary>
		/// Stores only the flag; the password and secret name already held on the credential are
		/// left as they are.
		/// </summary>
		private void AccessTokenEditor_UseSecretChanged(object sender, RoutedEventArgs e)
		{
			try
			{
				if (this.CurrentConnector is ContentfulConnector sc && !this.IsClosing)
				{
					sc.AccessToken.UseKeyVaultSecret = this.AccessTokenEditor.UseSecret;
				}
			}
			catch (Exception ex)
			{
				ex.HandleUIException("UI Policy");
			}
		}

		/// <summary>
		/// Copies the typed secret name even while the use-secret flag is off, so the connector can
		/// hold a name that is not in use.
		/// </summary>
		private void AccessTokenEditor_SecretTextChanged(object sender, RoutedEventArgs e)
		{
			try
			{
				if (this.CurrentConnector is ContentfulConnector sc && !this.IsClosing)
				{
					sc.AccessToken.KeyVaultSecretName = this.AccessTokenEditor.SecretText;
				}
			}
			catch (Exception ex)
			{
				ex.HandleUIException("UI Policy");
			}
		}

		/// <summary>
		/// Same write-back rule as the access token handlers, applied to the delivery API key.
		/// </summary>
		private void DeliveryAPIKeyEditor_PasswordChanged(object sender, RoutedEventArgs e)
		{
			try
			{
				if (this.CurrentConnector is ContentfulConnector sc && !this.IsClosing)
				{
					sc.DeliveryAPIKey.ClearTextPassword = this.DeliveryAPIKeyEditor.Password;
				}
			}
			catch (Exception ex)
			{
				ex.HandleUIException("UI Policy");
			}
		}

		private void DeliveryAPIKeyEditor_UseSecretChanged(object sender, RoutedEventArgs e)
		{
			try
			{
				if (this.CurrentConnector is ContentfulConnector sc && !this.IsClosing)
				{
					sc.DeliveryAPIKey.UseKeyVaultSecret = this.DeliveryAPIKeyEditor.UseSecret;
				}
			}
			catch (Exception ex)
			{
				ex.HandleUIException("UI Policy");
			}
		}

		private void DeliveryAPIKeyEditor_SecretTextChanged(object sender, RoutedEventArgs e)
		{
			try
			{
				if (this.CurrentConnector is ContentfulConnector sc && !this.IsClosing)
				{
					sc.DeliveryAPIKey.KeyVaultSecretName = this.DeliveryAPIKeyEditor.SecretText;
				}
			}
			catch (Exception ex)
			{
				ex.HandleUIException("UI Policy");
			}
		}

		/// <summary>
		/// Same write-back rule again, applied to the preview API key.
		/// </summary>
		private void PreviewAPIKeyEditor_PasswordChanged(object sender, RoutedEventArgs e)
		{
			try
			{
				if (this.CurrentConnector is ContentfulConnector sc && !this.IsClosing)
				{
					sc.PreviewAPIKey.ClearTextPassword = this.PreviewAPIKeyEditor.Password;
				}
			}
			catch (Exception ex)
			{
				ex.HandleUIException("UI Policy");
			}
		}

		private void PreviewAPIKeyEditor_UseSecretChanged(object sender, RoutedEventArgs e)
		{
			try
			{
				if (this.CurrentConnector is ContentfulConnector sc && !this.IsClosing)
				{
					sc.PreviewAPIKey.UseKeyVaultSecret = this.PreviewAPIKeyEditor.UseSecret;
				}
			}
			catch (Exception ex)
			{
				ex.HandleUIException("UI Policy");
			}
		}

		/// <summary>
		/// Last of the nine handlers; each one maps one editor property to one credential property.
		/// </summary>
		private void PreviewAPIKeyEditor_SecretTextChanged(object sender, RoutedEventArgs e)
		{
			try
			{
				if (this.CurrentConnector is ContentfulConnector sc && !this.IsClosing)
				{
					sc.PreviewAPIKey.KeyVaultSecretName = this.PreviewAPIKeyEditor.SecretText;
				}
			}
			catch (Exception ex)
			{
				ex.HandleUIException("UI Policy");
			}
		}
	}
}
