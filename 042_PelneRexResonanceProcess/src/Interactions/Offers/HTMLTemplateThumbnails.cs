using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// The thumbnails stored with an HTML template (HTMLContent.Thumbnails), kept as a DataContract
    /// packet in the content's attachment. The master thumbnail stands for the template.
    /// </summary>
    [DataContract]
    public class HTMLTemplateThumbnails
    {
        [DataMember]
        public byte[] MasterThumbnail { get; set; }
    }
}
