using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.Transport
{
    /// <summary>
    /// The XML API's ExportList request: the contacts of a list (or its opt-outs) written to a file.
    /// </summary>
    [XmlRoot("ExportList")]
    public class ExportList
    {
        [XmlElement("LIST_ID")]
        public string ListId { get; set; }

        [XmlElement("EXPORT_TYPE")]
        public string ExportType { get; set; }

        [XmlElement("EXPORT_FORMAT")]
        public string ExportFormat { get; set; }

        [XmlElement("LIST_DATE_FORMAT")]
        public string ListDateFormat { get; set; }

        [XmlElement("EXPORT_COLUMNS")]
        public ExportColumns ExportColumns { get; set; }
    }
}
