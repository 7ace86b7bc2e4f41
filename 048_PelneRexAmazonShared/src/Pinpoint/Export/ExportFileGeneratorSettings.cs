/*
 * Gathers the settings for export file generation: working directory, exported attributes, row
 * limit per file, key attributes, URL attributes, delimiter, date format and content formatting
 * keyed by attribute id.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.ContentManagement;

namespace PelneRex.Amazon.Shared.Pinpoint.Export
{
    public class ExportFileGeneratorSettings
    {
        /// <summary>
        /// Only the field delimiter (a comma) and the channel name get defaults here. Every other
        /// property keeps its language default, so MaxRowCountPerFile starts at zero and reference
        /// properties start as null.
        /// </summary>
        public ExportFileGeneratorSettings()
        {
            FieldDelimiter = ",";
            ChannelName = "AWSPinpoint";
        }

        public string? WorkingDirectoryPath { get; set; }
        public IReadOnlyList<IAttribute> ExportedAttributes { get; set; }
        public int MaxRowCountPerFile { get; set; }
        public int ChannelExecutionId { get; set; }
        public string ChannelName { get; set; }
        public IAttribute SubscriberKey { get; set; }
        public IAttribute EndpointId { get; set; }
        public IAttribute DeviceChannelType { get; set; }
        public string FieldDelimiter { get; set; }
        public IReadOnlyList<URLAttribute> UrlAttributes { get; set; }
        public bool IsEmailChannel { get; set; }
        public string DateFormat { get; set; }
        public IReadOnlyDictionary<Guid, IContentFormat>? AttributeContentFormatting { get; set; }
    }
}
