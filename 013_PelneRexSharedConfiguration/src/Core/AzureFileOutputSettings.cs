namespace PelneRex.Shared.Configuration.Core;

/// <summary>
/// Being a record, two settings objects compare equal only when all four properties match.
/// UseCloudIdentity defaults to true and setting ConnectionString leaves it unchanged, so it must
/// be set false explicitly. MaxStreamBlockSize stays null unless assigned.
/// </summary>
public record AzureFileOutputSettings
{
    /// <summary>
    /// If true, then `AZURE_CLIENT_ID`, `AZURE_TENANT_ID`, and `AZURE_CLIENT_SECRET`
    ///  must be set in the environment when the application is run.
    /// </summary>
    public bool UseCloudIdentity { get; set; } = true;

    /// <summary>
    /// The name of the Azure storage account.
    /// </summary>
    public string? StorageAccount { get; set; }

    /// <summary>
    /// Instead of providing an access token through the `AZURE_CLIENT_ID` etc
    /// environment variables, you can provide a connection string for the storage
    /// account that contains the parameters needed. The blob service endpoint will 
    /// be set to `https://&lt;&lt;StorageAccountName>>.blob.core.windows.net`.
    /// </summary>
    public string? ConnectionString { get; set; }

    /// <summary>
    /// The maximum length in bytes of a stream block when using blob stream. 
    /// If the outcome is a block blob, a block may be retried when a failure occurs.
    /// This means that the entire block will be transferred again from the
    /// beginning, so making MaxStreamBlockSize smaller lowers the risk of wasted
    /// bandwidth when a block transfer is retried.
    /// On a low-bandwidth or unreliable connection, you may wish to adjust this
    /// value smaller to reduce chances of a retry causing significant lag, but doing
    /// so will increase the risk of connection interruption affecting a stream
    /// when blocks are large.
    /// </summary>
    public int? MaxStreamBlockSize { get; set; } = null;
}
