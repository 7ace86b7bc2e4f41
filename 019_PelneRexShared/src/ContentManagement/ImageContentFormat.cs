using System;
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

        /// <summary>
        /// The language of the image's text (the img "lang").
        /// </summary>
        [SerializorProperty("iLng")]
        public string Language { get; set; }

        /// <summary>
        /// True for a server-side image map (the img "ismap").
        /// </summary>
        [SerializorProperty("iMap")]
        public bool IsMap { get; set; }

        /// <summary>
        /// True when the img names the client and file (data-clientid, data-fileid) and its address
        /// is filled in later, rather than carrying its src.
        /// </summary>
        [SerializorProperty("iCMR")]
        public bool UseClientMetaRef { get; set; }

        [SerializorProperty("iCID")]
        public Guid? ClientIDMeta { get; set; }

        /// <summary>
        /// For an image of a recommender smart asset: which recommendation (1 = the top one) it
        /// shows; 0 when none.
        /// </summary>
        [SerializorProperty("iRR")]
        public int RecommendationRank { get; set; }

        /// <summary>
        /// True when the image's address is a field of the recommendation rather than a file.
        /// </summary>
        [SerializorProperty("iRF")]
        public bool IsRecommendationField { get; set; }
    }
}
