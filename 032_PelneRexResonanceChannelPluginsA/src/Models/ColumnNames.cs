using System.Xml.Schema;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.Models
{
    /// <summary>
    /// The personalization columns that the service keeps with each sent message (SAVE_COLUMNS).
    /// </summary>
    public class ColumnNames
    {
        [XmlElement("COLUMN_NAME", Form = XmlSchemaForm.Unqualified)]
        public string[] ColumnName { get; set; }
    }
}
