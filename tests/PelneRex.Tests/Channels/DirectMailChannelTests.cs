/*
 * Runs the direct mail channel through ChannelRun with a letter template that holds only the
 * surname. It checks where the export file lands and how it is recorded. The file goes to a folder
 * under the output, inside Spring and then the channel's name, and the asset records that folder
 * as a server location.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Databases;
using Xunit;

namespace PelneRex.Tests.Channels;

public class DirectMailChannelTests
{
    [Fact]
    public void Fulfilment_leaves_the_exported_file_in_the_activitys_output_folder_and_records_it()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var output = Directory.CreateTempSubdirectory().FullName;
        var channel = Assert.IsType<ChannelDirectMail>(PluginHelper.GetClass("PelneRex", "PelneRex.Resonance.Process.Interactions.Channels.ChannelDirectMail"));
        channel.Name = "Letters";
        var letter = new DirectMailTemplate();
        letter.AddAttribute(new AttributeColumn(db.Customers.GetColumn("Surname")));

        var instance = ChannelRun.Execute<ActionInstanceExport>(db, channel, letter, output);

        // The folder is the output, then Spring, then the channel's name.
        var folder = Path.Combine(output, "Spring", "Letters");
        var asset = Assert.Single(instance.Assets, a => a.Name == "Full export file");
        // the channel's default export: no header row
        Assert.Equal(new[] { "\"Murphy\"", "\"Kelly\"" }, File.ReadAllLines(Path.Combine(folder, asset.FileName)));
        // Full paths are compared, so an equivalent folder path written in another form still
        // matches.
        Assert.Equal((AssetLocation.ResonanceServer, Path.GetFullPath(folder)), (asset.LocationType, Path.GetFullPath(asset.FolderPath)));
        Directory.Delete(output, true);
    }
}
