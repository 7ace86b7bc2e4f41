namespace PelneRex.Google.Shared.GoogleFirebase;

using PelneRex.Shared.Serialization;

/// <summary>
/// Connection settings read by IGoogleFirebaseService. ClientSecret and WebApiKey are held as
/// PasswordEncryptor, so they stay encrypted until the code that uses them decrypts them.
/// </summary>
public interface IChannelGoogleFirebase : global::PelneRex.Shared.IPluginTrace
{
    /// <summary>
    /// The OAuth client ID of your Google Cloud project.
    /// </summary>
    string ClientId { get; set; }

    /// <summary>
    /// The OAuth client secret of your Google Cloud project.
    /// </summary>
    PasswordEncryptor ClientSecret { get; set; }

    /// <summary>
    /// The redirect URI from your Google Cloud project.
    /// </summary>
    string RedirectUri { get; set; }

    /// <summary>
    /// WebApiKey from your Google Cloud project.
    /// </summary>
    PasswordEncryptor WebApiKey { get; set; }

    /// <summary>
    /// ProjectId from your Google Cloud project.
    /// </summary>
    string ProjectId { get; set; }

    /// <summary>
    /// The name of the channel (for logging purposes).
    /// </summary>
    string Name { get; set; }

    /// <summary>
    /// Indicates whether tracing is enabled.
    /// </summary>
    bool TraceEnabled { get; set; }
}
