using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.Transport
{
    /// <summary>
    /// The XML API's RawRecipientDataExport request: the events of a campaign's recipients, written to a file.
    /// </summary>
    [XmlRoot("RawRecipientDataExport")]
    public class RawRecipientDataExport
    {
        [XmlElement("CAMPAIGN_ID")]
        public string CampaignId { get; set; }

        [XmlElement("EXPORT_FILE_NAME")]
        public string ExportFileName { get; set; }

        [XmlIgnore]
        public bool MoveToFTP { get; set; }

        /// <summary>An empty element asks for the file on the FTP site; it is left out when not asked for.</summary>
        [XmlElement("MOVE_TO_FTP")]
        public string? MoveToFTPElement { get => MoveToFTP ? string.Empty : null; set => MoveToFTP = value != null; }

        [XmlIgnore]
        public bool AllEventTypes { get; set; }

        [XmlElement("ALL_EVENT_TYPES")]
        public string? AllEventTypesElement { get => AllEventTypes ? string.Empty : null; set => AllEventTypes = value != null; }

        [XmlElement("COLUMNS")]
        public Columns Columns { get; set; }
    }
}
