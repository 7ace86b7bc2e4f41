/*
 * Admin designer for an SQS queue connector. It creates and identifies SQSQueueConnector objects
 * for the administration tool and keeps a secret-key editor in step with the current connector's
 * SecretKey. When the current connector changes, its clear-text password, key-vault flag and
 * secret name are copied into the editor. Each later edit in the editor is copied back to the
 * connector unless the view is closing. HasKeyVaultProvider is read from the client session once
 * the control has loaded, and it raises a property-change notification when it changes.
 */
using PelneRex.Amazon.Server.AWSQueue;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Windows;

namespace PelneRex.Amazon.Client.AWSQueue;

/// <summary>
/// Interaction logic for AWSQueueConnectorAdmin.xaml
/// </summary>
[ResonancePlugin("B0A69DA9-ACC1-4471-AE9C-45A632FFF4D3", TitleKey = "PelneRex.Plugins.Globalization.Shared.AmazonSimpleQueueServiceQueueConnectorAdmin", IsAdministrationRequired = false, Type = "QueueConnectorAdminDesigner", Icon = "pack://application:,,,/PelneRex.Client;component/AWSQueue/images/images/amazon_sqs_64.png", XAMLFileName = "/PelneRex.Client;component/AWSQueue/AWSQueueConnectorAdmin.xaml")]
public partial class AWSQueueConnectorAdmin
{
    /// <summary>
    /// Backing field for HasKeyVaultProvider; it stays false until the Loaded handler copies the
    /// session's value.
    /// </summary>
    private bool _hasKeyVaultProvider;

    public AWSQueueConnectorAdmin()
    {
        this.InitializeComponent();
    }

    public bool HasKeyVaultProvider
    {
        get => this._hasKeyVaultProvider;
        set
        {
            // Returning early on an equal value means PropertyChanged is raised only for a real
            // change.
            if (this._hasKeyVaultProvider == value)
            {
                return;
            }

            this._hasKeyVaultProvider = value;
            this.RaisePropertyChanged(nameof(this.HasKeyVaultProvider));
        }
    }

    public override string DisplayName => PelneRex.Plugins.Globalization.Shared.AmazonSimpleQueueService;

    public override string Icon => "pack://application:,,,/PelneRex.Client;component/AWSQueue/images/amazon_sqs_64.png";

    /// <summary>
    /// Creates the SQSQueueConnector object instance to be used in the plug-in administration tool.
    /// </summary>
    /// <returns>The newly created instance.</returns>
    public override ISerializor CreateNewObjectInstance()
    {
        try
        {
            return new SQSQueueConnector();
        }
        catch (Exception e)
        {
            // Any failure while constructing the connector is rethrown as the plug-in's own
            // exception, and the original exception is passed to the factory method.
            throw Plugins.Exceptions.AWSQueuePelneRexException.FailedToCreateANewAmazonSimpleQueueServiceConnectorObject(e);
        }
    }

    public override Type ObjectType => typeof(SQSQueueConnector);

    protected override void OnCurrentQueueConnectorChanged()
    {
        try
        {
            // A null connector or any other connector type leaves the editor showing its previous
            // values.
            if (this.CurrentQueueConnector is not SQSQueueConnector connector)
            {
                return;
            }

            // These three editor values mirror the three SecretKey fields that the change handlers
            // below write back.
            this.SecretKeyEditor.Password = connector.SecretKey.ClearTextPassword;
            this.SecretKeyEditor.UseSecret = connector.SecretKey.UseKeyVaultSecret;
            this.SecretKeyEditor.SecretText = connector.SecretKey.KeyVaultSecretName;
        }
        catch (Exception ex)
        {
            // Errors here go to HandleUIException and are not propagated to the caller.
            ex.HandleUIException();
        }
    }

    private void ThisConnector_Loaded(object sender, RoutedEventArgs e)
    {
        // The value is read when the control loads, so it comes from the session that is current
        // at that point.
        this.HasKeyVaultProvider = ClientSessionHelper.CurrentSession.HasKeyVaultProvider;
    }

    private void SecretKeyEditor_PasswordChanged(object sender, RoutedEventArgs e)
    {
        try
        {
            // Edits that arrive while IsClosing is true, or when no SQS connector is selected, are
            // not written back.
            if (this.CurrentQueueConnector is SQSQueueConnector connector && this.IsClosing == false)
            {
                connector.SecretKey.ClearTextPassword = this.SecretKeyEditor.Password;
            }
        }
        catch (Exception exception)
        {
            exception.HandleUIException();
        }
    }

    private void SecretKeyEditor_UseSecretChanged(object sender, RoutedEventArgs e)
    {
        try
        {
            if (this.CurrentQueueConnector is SQSQueueConnector connector && this.IsClosing == false)
            {
                connector.SecretKey.UseKeyVaultSecret = this.SecretKeyEditor.UseSecret;
            }
        }
        catch (Exception exception)
        {
            exception.HandleUIException();
        }
    }

    private void SecretKeyEditor_SecretTextChanged(object sender, RoutedEventArgs e)
    {
        try
        {
            if (this.CurrentQueueConnector is SQSQueueConnector connector && this.IsClosing == false)
            {
                connector.SecretKey.KeyVaultSecretName = this.SecretKeyEditor.SecretText;
            }
        }
        catch (Exception exception)
        {
            exception.HandleUIException();
        }
    }
}
