using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Shared.ContentManagement;
using System.Drawing;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Attribute;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Image asset; Image and ThumbNail are typed as object, so callers must cast.
    /// </summary>
    public interface IImageContent : IDigitalContentWithAttrbutes
    {
        /// <summary>
        /// Main image.
        /// </summary>
        object Image { get; set; }

        /// <summary>
        /// The thumbnail.
        /// </summary>
        object ThumbNail { get; set; }

        /// <summary>
        /// Get the serialized form of the image that contains the same data as <paramref name="image"/>
        /// </summary>
        byte[] GetImageArray();

        /// <summary>
        /// The pixel height of the image.
        /// </summary>
        int? PixelHeight { get; set; }

        /// <summary>
        /// The pixel width of the image.
        /// </summary>
        int? PixelWidth { get; set; }

        /// <summary>
        /// Format of the image.
        /// </summary>
        ImageAssetFormat? ImageFormat { get; set; }
    }
}
