/*
 * Runs the data extract channel through ChannelRun and checks three things: the file it writes and
 * delivers, the fulfilment row its reporting produces, and which customers its output filter
 * releases after a wait. The first two tests use the Cork rule on the customer database with offer
 * history off, which yields two customers. The third runs after the sample audience with offer
 * history on, so its rows land in the OfferHistory table, whose timestamp the test then rewrites.
 * Each test makes its own temporary output folder and deletes it as its last step.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels.Reporting;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.TextBuilder;
using PelneRex.Tests.Databases;
using Xunit;

namespace PelneRex.Tests.Channels;

public class DataExtractChannelTests
{
    [Fact]
    public void Extract_writes_the_audiences_customers_in_the_template_columns_and_delivers_the_file_to_the_channels_network_folder()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var output = Directory.CreateTempSubdirectory().FullName;
        var deliveries = Path.Combine(output, "Deliveries");
        // PluginHelper loads the channel by assembly and type name, and IsType fails the test at
        // once if that name resolves to another type.
        var channel = Assert.IsType<ChannelDataExtract>(PluginHelper.GetClass("PelneRex", "PelneRex.Resonance.Process.Interactions.Channels.ChannelDataExtract"));
        channel.Name = "Extract";
        channel.ExportTemplate = new ExportTemplate();
        // The order of the export attributes fixes the column order of the extract: Surname first,
        // then CustomerID, as the expected header line below shows.
        channel.ExportTemplate.AddNewExportAttribute(new AttributeColumn(db.Customers.GetColumn("Surname")), false);
        channel.ExportTemplate.AddNewExportAttribute(new AttributeColumn(db.Customers.GetColumn("CustomerID")), false);
        // a network folder, taken as written while the cluster allows all server locations (its default)
        channel.TargetFileConfiguration.ExtractLocationType = eExtractLocation.NetworkPath;
        // The path's text builder holds just this one string part, so the resolved target folder
        // is the Deliveries folder under the test's own output.
        channel.TargetFileConfiguration.ExportPathTextBuilder.TextParts!.Add(new TextPartString { StringValue = deliveries });

        // The template is null because the extract channel is run with no offer template; the Cork
        // rule gives the two customers Murphy (1) and Kelly (3).
        var instance = ChannelRun.Execute<ActionInstanceExport>(db, channel, null, output);

        // the extract, with its sample and summary files beside it
        var file = Assert.Single(Directory.GetFiles(deliveries), f => !f.EndsWith("_Sample.txt") && !f.EndsWith("_Summary.txt"));
        // The expected lines pin the quoting (the text column quoted, the ID bare) as well as the
        // order of the rows.
        Assert.Equal(new[] { "\"Surname\",\"CustomerID\"", "\"Murphy\",1", "\"Kelly\",3" }, File.ReadAllLines(file));
        // The summary file takes the extract's name with _Summary before the extension, so
        // replacing ".txt" finds it; its record count matches the two data rows.
        Assert.Contains("Records: 2", File.ReadAllText(file.Replace(".txt", "_Summary.txt")));
        var asset = Assert.Single(instance.Assets, a => a.Name == "Full export file");
        // Compared as one tuple, so that a mismatch reports the folder, the file name and the
        // location together.
        Assert.Equal((deliveries, Path.GetFileName(file), AssetLocation.ResonanceServer), (asset.FolderPath, asset.FileName, asset.LocationType));
        Directory.Delete(output, true);
    }

    [Fact]
    public void Reporting_an_extract_run_records_its_fulfilment_and_count()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var output = Directory.CreateTempSubdirectory().FullName;
        var channel = Assert.IsType<ChannelDataExtract>(PluginHelper.GetClass("PelneRex", "PelneRex.Resonance.Process.Interactions.Channels.ChannelDataExtract"));
        channel.Name = "Extract";
        channel.ExportTemplate = new ExportTemplate();
        channel.ExportTemplate.AddNewExportAttribute(new AttributeColumn(db.Customers.GetColumn("Surname")), false);
        var instance = ChannelRun.Execute<ActionInstanceExport>(db, channel, null, output);

        // the process holds its executed action as its run does, and the activity's reporting hands its channel executions on
        instance.ProcessInstance.ActiveProcess = instance;
        var repActivity = new rep_WorkflowActivity();
        ((IProcessInstanceDataflow)instance.ProcessInstance).PopulateFulfillmentReportingTable(repActivity, new List<ActionChannelExecution> { (ActionChannelExecution)instance.ProcessAction });

        var fulfillment = Assert.Single(repActivity.Fulfillments);
        // The fulfilment carries the channel's name and the count of the two Cork customers the
        // extract wrote.
        Assert.Equal(("Extract", (long?)2), (fulfillment.OfferChannelName, fulfillment.OutputCount));
        Directory.Delete(output, true);
    }

    [Fact]
    public void Its_output_filter_with_a_record_level_wait_takes_the_offer_history_rows_that_have_waited_it()
    {
        using var audience = new SampleAudience();
        var output = Directory.CreateTempSubdirectory().FullName;
        var channel = Assert.IsType<ChannelDataExtract>(PluginHelper.GetClass("PelneRex", "PelneRex.Resonance.Process.Interactions.Channels.ChannelDataExtract"));
        channel.Name = "Extract";
        channel.ExportTemplate = new ExportTemplate();
        channel.ExportTemplate.AddNewExportAttribute(new AttributeColumn(new DatabaseTable { TableName = "Customers", Schema = "public" }.AddColumn("Name", ColumnDataType.String, 50)), false);
        var instance = ChannelRun.Execute<ActionInstanceExport>(audience, channel, null, output);
        var objects = audience.Details.DatabaseObjects;
        // Rebuilds the count query from the output filter with a 2 day record-level wait and runs
        // it on each call, so the counts before and after the back-dating are both fresh.
        long Waited() => objects.DatabaseAccess.GetCount(objects.QueryGenerator.GetCountQueryString(instance.GetOutputFilter(new(), false, TimeSpan.FromDays(2)), true));

        // just sent, the 10 Cork customers are still in a 2 day wait (the offer history stamps the day); sent 3 days ago, they have waited it
        Assert.Equal(0, Waited());
        // Moves the timestamp column of every offer history row (the column the audience's output
        // definition names) back 3 days, past the 2 day wait.
        SampleAudience.Run(audience.Warehouse, $"UPDATE \"OfferHistory\" SET \"{audience.Template.OutputDefinition.TimestampField}\" = now() - interval '3 days'");
        Assert.Equal(10, Waited());
        Directory.Delete(output, true);
    }
}
