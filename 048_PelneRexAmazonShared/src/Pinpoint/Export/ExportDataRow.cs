namespace PelneRex.Amazon.Shared.Pinpoint.Export
{
    /// <summary>
    /// A contact row of a segment export batch (BatchProcessedContactsArgs). The export job that
    /// fills and reads these rows is not in the tree, so no member of a row is used.
    /// </summary>
    public class ExportDataRow
    {
    }
}
