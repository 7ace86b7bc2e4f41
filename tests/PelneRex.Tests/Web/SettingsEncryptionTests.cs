/*
 * Checks that a plugin setting value encrypted by the configuration helper is marked with a prefix
 * and hides the clear text. It also checks that such a value reads back in clear by its key, that
 * plain values pass through unchanged, and that a missing key returns the given default.
 */
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Shared.Configuration.Core;
using Xunit;

namespace PelneRex.Tests.Web;

public class SettingsEncryptionTests
{
    [Fact]
    public void Encrypted_plugin_setting_is_read_back_in_clear_and_plain_settings_pass_through()
    {
        var stored = WebConfigurationHelper.GetEncryptedKeyValue("s3cret");
        var settings = new List<KeyValueConfig>
        {
            new KeyValueConfig { Key = "ApiKey", Value = stored },
            new KeyValueConfig { Key = "Region", Value = "eu" },
        };

        Assert.StartsWith("*RP*", stored);
        Assert.DoesNotContain("s3cret", stored);
        // The key is matched without regard to case: "apikey" finds ApiKey.
        Assert.Equal("s3cret", WebConfigurationHelper.GetDecryptedKeyValue("apikey", settings, "none"));
        Assert.Equal("eu", WebConfigurationHelper.GetDecryptedKeyValue("Region", settings, "none"));
        Assert.Equal("none", WebConfigurationHelper.GetDecryptedKeyValue("Missing", settings, "none"));
    }
}
