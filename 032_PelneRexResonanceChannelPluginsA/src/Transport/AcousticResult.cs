using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.Transport
{
    /// <summary>
    /// The RESULT element of an XML API answer; each call fills the fields it answers with.
    /// </summary>
    [XmlRoot("RESULT")]
    public class AcousticResult
    {
        [XmlElement("SUCCESS")]
        public string Success { get; set; }

        [XmlElement("LIST_ID")]
        public string ListId { get; set; }

        [XmlElement("COLUMNS")]
        public Columns Columns { get; set; }

        [XmlElement("JOB_ID")]
        public string JobId { get; set; }

        [XmlElement("JOB_STATUS")]
        public string JobStatus { get; set; }

        [XmlElement("FILE_PATH")]
        public string FilePath { get; set; }

        [XmlElement("MAILING")]
        public AcousticResult Mailing { get; set; }
    }
}
