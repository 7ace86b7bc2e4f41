namespace PelneRex.Amazon.Shared.Pinpoint.Export
{
    public class BatchWriteExportArgs
    {
        /// <summary>
        /// The file generator writes rows to Amazon Pinpoint files.
        /// </summary>
        public ExportFileGenerator FileGenerator { get; set; }
        public IChannelAmazonPinpoint Channel { get; set; }
        /// <summary>
        /// This is the directory where the export files for this channel are written.
        /// </summary>
        public string PrimaryWorkingDirectory { get; set; }
    }
}
