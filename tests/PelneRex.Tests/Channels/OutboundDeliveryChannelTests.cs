/*
 * Tests the Outbound Delivery channel plugin: its callback service check against a loopback
 * server, the connectivity tester's overall result when the export target is not set up, a
 * fixed-width export, a table asset turned into an extra column in mail merge, and the plugin's
 * escape decoding. Channel(url) loads the channel through the plugin loader, names it od and
 * points its web service URL at the given server.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.OutboundDelivery;
using PelneRex.Resonance.OutboundDelivery.MailMerge;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class OutboundDeliveryChannelTests
{
    private static ChannelOutboundDelivery Channel(string url)
    {
        var channel = Assert.IsType<ChannelOutboundDelivery>(PluginHelper.GetClass("PelneRex.Resonance.OutboundDelivery", "PelneRex.Resonance.OutboundDelivery.ChannelOutboundDelivery"));
        channel.Name = "od";
        channel.WebServiceURL = url;
        return channel;
    }

    [Fact]
    public void Channel_from_the_plugin_loader_tests_its_callback_service()
    {
        using var server = new LoopbackServer(_ => (200, "OK"));
        var channel = Channel(server.Url);

        // The check is expected to send one GET to /api/Test and to pass when the reply body is
        // OK.
        Assert.True(new WebHelper(channel).TestCallbackService(channel, out var error));

        Assert.Null(error);
        var request = Assert.Single(server.Requests);
        Assert.Equal(("GET", "/api/Test"), (request.Method, request.PathAndQuery));
    }

    [Fact]
    public void Callback_service_that_does_not_answer_OK_fails_the_test()
    {
        // The status is 200 but the body is NO.
        using var server = new LoopbackServer(_ => (200, "NO"));
        var channel = Channel(server.Url);

        // The check fails with no error message, so a reply that is not OK is reported apart from
        // an error.
        Assert.False(new WebHelper(channel).TestCallbackService(channel, out var error));
        Assert.Null(error);
    }

    [Fact]
    public void Failed_export_target_check_is_not_hidden_by_a_passing_callback_service()
    {
        using var server = new LoopbackServer(_ => (200, "OK"));
        var channel = Channel(server.Url);
        // The export target is an FTP server, but no FTP location is set.
        channel.ImportStatesViaDM = false;
        channel.TargetFileConfiguration.ExtractLocationType = eExtractLocation.FTPServer;

        // The callback server answers OK, yet the overall result must still be Error, with an item
        // naming the missing FTP location.
        var items = new ConnectivityTesterOutboundDelivery(channel).PerformConnectivityTest(new ConnectionStrings(), out var overall);

        Assert.Equal(eConnectivityResult.Error, overall);
        Assert.Contains(items, i => i.Message == "No FTP location has been configured");
    }

    [Fact]
    public void Fixed_width_export_writes_each_fields_value()
    {
        var output = Directory.CreateTempSubdirectory().FullName;
        // Fixed width with no header row and no text qualifier, so the file holds only the field
        // data.
        var template = new ExportTemplate { OutputFormat = OutputFormat.FixedWidth };
        template.ExportSettings.HeaderRow = false;
        template.ExportSettings.DelimiterTextQualifier = TextQualifier.None;
        // Execution ID 7 is the number that follows the value in the expected output.
        var helper = new ExportHelper(null, template) { ChannelExecutionID = 7 };

        helper.ExportStart(new FileOutputWriter(new FileSystemFileManager(), PelneRex.Shared.Configuration.Security.CloudProvider.None, output),
            Path.Combine(output, "od.txt"), new List<ContentData> { new("Surname", ColumnDataType.String, "Murphy", "%%", "%%") }, 1);
        helper.ExportEnd();

        // Expected line: the field value Murphy followed by 7. TrimEnd removes trailing whitespace
        // and the line end before comparing.
        Assert.Equal("Murphy7", File.ReadAllText(helper.ExportSourcePath).TrimEnd());
        Directory.Delete(output, true);
    }

    [Fact]
    public void Table_asset_whose_content_follows_its_begin_tag_directly_becomes_an_asset_column()
    {
        // The table asset's content starts directly after its begin tag TABLE_ASSET_CONTENT, with
        // nothing in between.
        var mailMerge = new MailMergeParameters
        {
            Channel = new ChannelOutboundDelivery { StartTag = "%%", EndTag = "%%" },
            Templates = [PersonalizeContentTemplate.Create("html", "Hi <![TABLE_ASSET_CONTENT[<table></table>]]>")]
        };
        // The exported content refers to the asset as %%rootAssetContent_1%%, using the channel's
        // %% tags.
        var export = new OutboundDataExport(new ExportTemplate(), "out", "od.txt", null, "%%", "%%", [], null, null, mailMerge)
        {
            IsContentExported = true,
            OutboundDeliveryContent = "Hi %%rootAssetContent_1%%"
        };

        // With no other external data passed in, the only extra column value is the table's
        // markup.
        Assert.Equal(new object[] { "<table></table>" }, export.AddExternalData([]));
    }

    [Fact]
    public void Decoding_leaves_a_backslash_u_without_four_hex_digits_as_it_is()
    {
        // The same decoding check as for LuxSci, run on this assembly's own Utils class, found and
        // invoked through reflection.
        var decode = typeof(ChannelOutboundDelivery).Assembly.GetType("PelneRex.Resonance.OutboundDelivery.Utils")!.GetMethod("DecodeNonAsciiCharacters")!;

        Assert.Equal(@"C:\users\café", decode.Invoke(null, new object[] { @"C:\users\caf\u00e9" }));
    }
}
