/*
 * Diagnostics configuration records: DiagnosticsSettings groups SFTP, Azure upload and tooling
 * sub-settings, and its constructor creates each one so a freshly built instance has no null
 * branches.
 */
namespace PelneRex.Shared.Configuration.Core
{
    public record DiagnosticsSettings
    {
        public SFTPSettings CopyToSFTP { get; set; }

        public AzureUploadSettings CopyToAzure { get; set; }

        public DotNetTools UseDotNetTools { get; set; }

        public DiagnosticsSettings()
        {
            CopyToSFTP = new SFTPSettings();
            CopyToAzure = new AzureUploadSettings();
            UseDotNetTools = new DotNetTools();
        }
    }

    public record SFTPSettings
    {
        public string SecureFTPHost { get; set; }

        public string SecureFTPUsername { get; set; }

        public string SecureFTPPassword { get; set; }

        public int? PortNumber { get; set; }

        public bool UseSFTP { get; set; }

        public bool IsEnabled { get; set; }

        /// <summary>
        /// True only when host, username and password are all non-null and non-empty; PortNumber,
        /// UseSFTP and IsEnabled play no part in the check.
        /// </summary>
        public bool IsDefined()
        {
            return
                !string.IsNullOrEmpty(SecureFTPHost) &&
                !string.IsNullOrEmpty(SecureFTPUsername) &&
                !string.IsNullOrEmpty(SecureFTPPassword);
        }
    }
}
