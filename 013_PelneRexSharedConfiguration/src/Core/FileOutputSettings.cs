/*
 * File output configuration: a global record holding a directory, override permissions, a cloud
 * provider choice and per-provider Azure and Google settings.
 */
using PelneRex.Shared.Configuration.Security;

namespace PelneRex.Shared.Configuration.Core
{
    public record GlobalFileOutputSettings
    {
        public string Directory { get; set; }

        public bool AllowClientOverrides { get; set; }

        public bool AllowAllServerLocations { get; set; }

        public CloudProvider CloudProvider { get; set; }

        public AzureFileOutputSettings Azure { get; set; }

        public GoogleFileOutputSettings Google { get; set; }

        /// <summary>
        /// Both permission flags default to true and the Azure and Google branches start non-null,
        /// while Directory and CloudProvider keep their type defaults.
        /// </summary>
        public GlobalFileOutputSettings()
        {
            AllowClientOverrides = true;
            AllowAllServerLocations = true;
            Azure = new AzureFileOutputSettings();
            Google = new GoogleFileOutputSettings();
        }
    }

    public record GoogleFileOutputSettings
    {
        public string RootBucketName { get; set; }

        public int? MaxStreamBlockSize { get; set; }
    }
}
