using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.ChannelPlugins.Eloqua;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using Xunit;

namespace PelneRex.Tests.Channels;

public class EloquaChannelTests
{
    [Fact]
    public void Channel_from_the_plugin_loader_keeps_its_email_groups_in_its_saved_xml()
    {
        var channel = Assert.IsType<ChannelEloqua>(PluginHelper.GetClass("PelneRex.Resonance.ChannelPlugins.Eloqua", "PelneRex.Resonance.ChannelPlugins.Eloqua.ChannelEloqua"));
        Assert.IsType<ActionInstanceEloqua>(channel.GetActionInstance());
        channel.EmailGroupId = "7";
        channel.EmailGroups = JsonConvert.DeserializeObject<EmailGroupResult>("{\"elements\":[{\"type\":\"EmailGroup\",\"id\":\"7\",\"name\":\"News\"}]}")!.Items;

        var back = Deserializor.Deserialize<ChannelEloqua>(channel.GetXML());

        var group = Assert.Single(back.EmailGroups);
        Assert.Equal(("7", "News", "7"), (group.Id, group.Name, back.EmailGroupId));
    }

    [Fact]
    public void Campaign_canvas_is_sent_and_read_back_with_its_typed_steps()
    {
        var campaign = new Campaign
        {
            Name = "NORTALIA-Campaign-1",
            Elements = new ICampaignObject[]
            {
                new CampaignSegment { Id = "-1", SegmentId = "12", OutputTerminals = new CampaignOutputTerminal[] { new() } },
                new CampaignEmail { Id = "-4", EmailId = "34" }
            }
        };

        var sent = JObject.Parse(JsonConvert.SerializeObject(campaign));
        Assert.Equal("CampaignSegment", (string?)sent["elements"]![0]!["type"]);
        Assert.Equal("-4", (string?)sent["elements"]![0]!["outputTerminals"]![0]!["connectedId"]);
        Assert.Null(sent["folderId"]);

        using var stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(sent.ToString()));
        var back = EloquaHelper.Deserialize<Campaign>(stream);

        Assert.Equal("12", Assert.IsType<CampaignSegment>(back.Elements[0]).SegmentId);
        Assert.Equal("34", Assert.IsType<CampaignEmail>(back.Elements[1]).EmailId);
    }

    [Fact]
    public void Folder_pages_become_trees_and_a_chosen_folder_names_its_path()
    {
        var pages = JsonConvert.DeserializeObject<List<Folder>>(
            "[{\"id\":\"3\",\"name\":\"Leaf\",\"folderId\":\"2\"},{\"id\":\"1\",\"name\":\"Emails\"}," +
            "{\"id\":\"2\",\"name\":\"Spring\",\"folderId\":\"1\"},{\"id\":\"9\",\"name\":\"Shared\",\"folderId\":\"100\"}]")!;

        var roots = EloquaHelper.GetDataFolders(new ChannelEloqua(), pages).ToList();

        Assert.Equal(new[] { "Emails", "Shared" }, roots.Select(r => r.Name));
        Assert.All(roots, r => Assert.True(r.IsRootFolder));
        var root = new PelneRex.Resonance.ChannelPlugins.Eloqua.Folders.RootDataFolder(roots[0]);
        var leaf = root.RootFolder.GetFolder(3)!;
        Assert.Equal("Emails/Spring/Leaf", leaf.GetCurrentFolderPath());
        Assert.Same(root, leaf.ParentSite);
    }
}
