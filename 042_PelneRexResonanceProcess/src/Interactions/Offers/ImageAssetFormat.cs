namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Image file formats an image asset can take.
    /// </summary>
    public enum ImageAssetFormat
    {
        /// <summary>
        /// JPEG image format
        /// </summary>
        jpeg,

        /// <summary>
        /// Bitmap image format
        /// </summary>
        bmp,

        /// <summary>
        /// Tagged image format file
        /// </summary>
        tiff,

        /// <summary>
        /// Graphics interchange format file
        /// </summary>
        gif,

        /// <summary>
        /// Portable Network Graphic file
        /// </summary>
        png
    }
}
