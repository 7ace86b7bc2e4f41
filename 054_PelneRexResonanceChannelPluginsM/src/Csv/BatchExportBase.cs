/*
 * Shared state for batch export arguments: the channel, the CSV generator, the execution ID and an
 * optional client ID.
 */
namespace PelneRex.Resonance.ChannelPlugins.Marigold.Csv;

public abstract class BatchExportBase
{
    public IChannelMarigold Channel { get; set; } = null!;

    public CsvFileGenerator FileGenerator { get; set; } = null!;

    public int ChannelExecutionID { get; set; }

    public string? ClientID { get; set; }
}
