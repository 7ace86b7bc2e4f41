/*
 * A plain settable holder for a file's size, record count, name and field count.
 */
namespace PelneRex.Resonance.ChannelPlugins.Marigold.Csv;

public class CsvFileStats
{
    public long Size { get; set; }
    public long RecordCount { get; set; }
    public string? FileName { get; set; }
    public int DataFieldsCount { get; set; }
}
