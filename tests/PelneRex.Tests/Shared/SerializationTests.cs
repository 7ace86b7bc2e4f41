/*
 * Round-trips plugin profiles and report items through GetXML and the deserializor, and checks the
 * password encryptor's stored and decrypted forms. Each test builds an object, serializes it and
 * compares what comes back. A field that GetXML drops, or that Deserialize cannot read, therefore
 * shows up as a mismatch.
 */
using System.Collections.ObjectModel;
using PelneRex.Shared.RealtimeProfile;
using PelneRex.Shared.Reporting;
using PelneRex.Shared.Serialization;
using Xunit;

namespace PelneRex.Tests.Shared;

public class SerializationTests
{
    [Fact]
    public void Plugin_settings_come_back_equal_after_a_round_trip_through_xml()
    {
        var profile = new PluginsProfile
        {
            PluginName = "Weather",
            IsPreDecision = true,
            PluginSettings = new ObservableCollection<PluginSettingsConfig>
            {
                new PluginSettingsConfig { Key = "City", Value = "Lyon" },
                new PluginSettingsConfig { Key = "Units", Value = "" }
            }
        };

        var back = Deserializor.Deserialize<PluginsProfile>(profile.GetXML());

        Assert.Equal("Weather", back.PluginName);
        Assert.True(back.IsPreDecision);
        // The settings keep their order as well as their keys and values.
        Assert.Equal(new[] { ("City", "Lyon"), ("Units", "") }, back.PluginSettings.Select(s => (s.Key, s.Value)));
    }

    [Fact]
    public void Password_is_stored_encrypted_and_decrypts_to_the_clear_text_and_the_mask_keeps_it()
    {
        var password = new PasswordEncryptor { ClearTextPassword = "s3cret" };

        Assert.False(string.IsNullOrEmpty(password.EncryptedPassword));
        Assert.DoesNotContain("s3cret", password.EncryptedPassword);
        Assert.True(password.IsEncryptionRequired);
        Assert.Equal("s3cret", password.GetDecryptedPassword());

        // Assigning this marker leaves the stored encrypted password unchanged, so decryption
        // still gives the earlier text.
        password.ClearTextPassword = "_*RPIMASK*_";
        Assert.Equal("s3cret", password.GetDecryptedPassword());

        // A new encryptor given only the encrypted text can decrypt it, so decryption needs no
        // state from the instance that encrypted it.
        var copy = new PasswordEncryptor { EncryptedPassword = password.EncryptedPassword };
        Assert.Equal("s3cret", copy.GetDecryptedPassword());
    }

    [Fact]
    public void Report_url_keeps_its_parameters_once_after_a_round_trip_through_xml()
    {
        var report = new ReportStorageItem { Name = "Sales", ReportURL = "https://reports.example/view?id=1" };
        report.Parameters.Add(new ReportParameter { Name = "region", DisplayName = "Region", Value = "north" });

        var back = Deserializor.Deserialize<ReportStorageItem>(report.GetXML());

        // The parameter must appear in the URL exactly once after the round trip; appending it
        // again on load would repeat it.
        Assert.Equal("https://reports.example/view?id=1&region=north", back.ReportURL);
    }
}
