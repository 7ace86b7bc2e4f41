namespace PelneRex.Shared.Configuration.Security
{
    /// <summary>
    /// Environment credentials are used unless another type is configured; client certificate
    /// settings are created empty so binding never leaves them null.
    /// </summary>
    public record AzureIdentitySettings
    {
        /// <summary>
        /// Precedence/type of credentials to be used for Azure infrastructure and service communications.
        /// For cross-platform Azure services (ex. AKS vs Site App Service) code is the same but settings divergence: not worth a fork of the code at this time.
        /// </summary>
        public AzureCredentialType CredentialType { get; set; } = AzureCredentialType.EnvironmentCredential;

        public AzureClientCredentials ClientCertificateCredentials { get; set; } = new AzureClientCredentials();

        /// <summary>
        /// When a database connection is the target of a test or query for which this configuration is used, should a token be passed rather than a SQL user/password?
        /// Databases that are externally hosted to the Azure portal will need to be configured to accept this connection type.
        /// </summary>
        public bool UseADTokenForDatabaseConnection { get; set; } = false;
    }

}
