using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.ContentManagement
{
    /// <summary>
    /// How an embedded image is rendered in a message: alt text, size mode and size, alignment,
    /// border and the HTML id/class/style the channel plugins write onto the img tag.
    /// </summary>
    public class ImageContentFormat : SerializorBase, IContentFormat
    {
        [SerializorProperty("iAlt")]
        public string AltText { get; set; }

        [SerializorProperty("iSzM")]
        public ImageSizeOptions ImageSizeMode { get; set; }

        [SerializorProperty("iW")]
        public int? Width { get; set; }

        [SerializorProperty("iH")]
        public int? Height { get; set; }

        [SerializorProperty("iAl")]
        public HTMLAlign Alignment { get; set; }

        [SerializorProperty("iBdr")]
        public int? Border { get; set; }

        [SerializorProperty("iCss")]
        public string CSSStyle { get; set; }

        [SerializorProperty("iId")]
        public string HTML_ID { get; set; }

        [SerializorProperty("iCls")]
        public string HTML_Class { get; set; }

        [SerializorProperty("iUrl")]
        public bool RenderURLOnly { get; set; }
    }
}
