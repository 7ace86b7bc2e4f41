namespace PelneRex.Amazon.Shared.Pinpoint.Export
{
    /// <summary>
    /// Writes a segment export's rows to files (see ExportFileGeneratorSettings). The export job
    /// that drives it is not in the tree, so no member of the generator is used.
    /// </summary>
    public class ExportFileGenerator
    {
    }
}
