using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Shared.DataManagement;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Serialization;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    /// <summary>
    /// Extensions to the ImageContentFile classes which allow for retrieving wpf images.
    /// </summary>
    public static class ImageContentFileExtensions
    {
        /// <summary>
        /// Gets the image file as a wpf image.
        /// </summary>
        /// <param name="file">The ImageContentFile to get the wpf image of.</param>
        /// <returns>The image as a wpf Image object.</returns>
        public static BitmapSource GetImage(this IImageContent file)
        {
            // The decoded bitmap is cached on the file, so only the first call pays for decoding
            // and later calls return the same instance.
            try
            {
                if (file.Image is BitmapSource bitmapImage)
                {
                    return bitmapImage;
                }

                // An empty or null byte array yields null rather than an error, so callers must
                // handle a missing image.
                var imageStream = file.GetImageArray();
                if (imageStream != null && imageStream.Length > 0)
                {
                    var format = ImageAssetFormat.png;
                    // This null check comes after file has already been dereferenced, so a null
                    // file throws before reaching it.
                    if (file != null)
                    {
                        if (file.ImageFormat.HasValue)
                        {
                            format = file.ImageFormat.Value;
                        }
                    }
                    BitmapSource image;
                    try
                    {
                        image = DigitalAssetHelper.FromImageStream(imageStream, format);
                    }
                    catch (Exception ex)
                    {
                        // A stored format that fails to decode is retried as PNG; if that also
                        // fails, the first exception is rethrown so the caller sees the original
                        // format's error, not the PNG one.
                        if (format != ImageAssetFormat.png)
                        {
                            try
                            {
                                image = DigitalAssetHelper.FromImageStream(imageStream, ImageAssetFormat.png);
                            }
                            catch (Exception)
                            {
                                throw ex;
                            }
                        }
                        else
                        {
                            // PNG was already the format tried, so there is nothing to fall back
                            // to.
                            throw;
                        }
                    }
                    // Caching happens only after a successful decode, so a failed attempt leaves
                    // Image unset and the next call tries again.
                    file.Image = image;

                    return image;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets the wpf image of an image content file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="image">The image to associate with this file.</param>
        public static void SetImage(this ImageContentFile file, BitmapSource image)
        {
            try
            {
                // Clearing the image also clears both stored streams, keeping the bitmap, the full
                // bytes and the thumbnail bytes in step.
                if (image == null)
                {
                    file.Image = null;
                    file.ImageStream = null;
                    file.ImageThumbnailStream = null;
                }
                else
                {
                    file.Image = image;
                    // The full image keeps the file's own format (PNG when unset), while the
                    // thumbnail below is always PNG, matching how GetThumbnailImage decodes it.
                    file.ImageStream = DigitalAssetHelper.SaveImageStream(image, file.ImageFormat ?? ImageAssetFormat.png);

                    // Set the thumbnail image as well. Determine what percentage we need to resize it to, based
                    // on trying to get it under 100 pixels high and wide.
                    var zp = (double)100 / image.PixelWidth;
                    // The smaller of the two ratios fits the thumbnail within 100 by 100 while
                    // keeping the aspect ratio; for example 400x200 gives 0.25 and 0.5, so 0.25
                    // scales it to 100x50.
                    var zp2 = (double)100 / image.PixelHeight;
                    var zp3 = zp;
                    if (zp2 < zp)
                    {
                        zp3 = zp2;
                    }
                    // A ratio above 1 means both sides are already under 100 pixels; exactly 100
                    // on the larger side gives 1 and goes through the scale path unchanged.
                    if (zp3 > 1)
                    {
                        // Upscaling shouldn't be performed; no sense making the thumbnail
                        // larger than the original.
                        file.ThumbNail = image;
                        // The thumbnail bytes are saved as PNG, matching how GetThumbnailImage
                        // decodes them.
                        file.ImageThumbnailStream = DigitalAssetHelper.SaveImageStream(image, ImageAssetFormat.png);
                    }
                    else
                    {
                        // Downscale it to a thumbnail.
                        var thumbnail = new System.Windows.Media.Imaging.TransformedBitmap(image, new System.Windows.Media.ScaleTransform(zp3, zp3));
                        file.ThumbNail = thumbnail;
                        file.ImageThumbnailStream = DigitalAssetHelper.SaveImageStream(thumbnail, ImageAssetFormat.png);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the thumbnail representation of the image content file as a wpf image.
        /// </summary>
        /// <param name="file">The file to get the thumbnail for.</param>
        /// <returns>The image as a wpf Image object.</returns>
        public static BitmapSource GetThumbnailImage(this ImageContentFile file)
        {
            try
            {
                if (file.ThumbNail is BitmapSource bitmapImage)
                {
                    return bitmapImage;
                }

                if (file.ImageThumbnailStream != null && file.ImageThumbnailStream.Length > 0)
                {
                    // Thumbnail bytes are always decoded as PNG, regardless of the file's
                    // ImageFormat.
                    var img = DigitalAssetHelper.FromImageStream(file.ImageThumbnailStream, ImageAssetFormat.png);
                    file.ThumbNail = img;
                    return img;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the Master Thumbnail of a PublishingService as a wpf BitmapSource.
        /// </summary>
        /// <param name="file">The file to get the thumbnail for.</param>
        /// <returns>The image as a wpf Image object.</returns>
        public static BitmapSource GetMasterThumbnail(this PublishedThumbnails file)
        {
            try
            {
                // The null-conditional checks let a null file return null instead of throwing.
                if (file?.MasterThumbnailImage is BitmapSource bitmapImage)
                {
                    return bitmapImage;
                }

                if (file?.MasterThumbnail?.Length > 0)
                {
                    BitmapSource img = DigitalAssetHelper.FromImageStream(file.MasterThumbnail, ImageAssetFormat.png);
                    file.MasterThumbnailImage = img;
                    return img;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets the master thumbnail image for a published thumbnails file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="image">The image to associate with this file.</param>
        public static void SetMasterThumbnail(this PublishedThumbnails file, BitmapSource image)
        {
            try
            {
                if (image == null)
                {
                    file.MasterThumbnailImage = null;
                    file.MasterThumbnail = null;
                }
                else
                {
                    file.MasterThumbnailImage = image;
                    file.MasterThumbnail = DigitalAssetHelper.SaveImageStream(image, ImageAssetFormat.png);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the Dynamic Content thumbnail of a PublishingService as a wpf BitmapSource.
        /// </summary>
        /// <param name="file">The file to get the thumbnail for.</param>
        /// <returns>The image as a wpf Image object.</returns>
        public static BitmapSource GetDynamicContentThumbnail(this PublishedThumbnails file)
        {
            try
            {
                // Unlike GetMasterThumbnail, a null file is not tolerated here.
                if (file.DynamicContentThumbnailImage is BitmapSource bitmapImage)
                {
                    return bitmapImage;
                }

                if (file.DynamicContentThumbnail?.Length > 0)
                {
                    BitmapSource img = DigitalAssetHelper.FromImageStream(file.DynamicContentThumbnail, ImageAssetFormat.png);
                    file.DynamicContentThumbnailImage = img;
                    return img;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets the dynamic content thumbnail image for a published thumbnails file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="image">The image to associate with this file.</param>
        public static void SetDynamicContentThumbnail(this PublishedThumbnails file, BitmapSource image)
        {
            try
            {
                if (image == null)
                {
                    file.DynamicContentThumbnailImage = null;
                    file.DynamicContentThumbnail = null;
                }
                else
                {
                    file.DynamicContentThumbnailImage = image;
                    file.DynamicContentThumbnail = DigitalAssetHelper.SaveImageStream(image, ImageAssetFormat.png);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the icon of the channel as a wpf image.
        /// </summary>
        /// <param name="file">The file to get the thumbnail for.</param>
        /// <returns>The image as a wpf Image object.</returns>
        public static BitmapSource GetIcon(this IChannel file)
        {
            try
            {
                if (file.Icon is BitmapSource bitmapImage)
                {
                    return bitmapImage;
                }

                // Unlike the byte-array getters, only null is checked here; an empty array is
                // passed to the decoder.
                if (file.IconRawImage != null)
                {
                    var image = DigitalAssetHelper.GetImageFromAttachment(file.IconRawImage);
                    file.Icon = image;
                    return image;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets the wpf image of an channel.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="image">The image to associate with this file.</param>
        public static void SetIcon(this IChannel file, BitmapSource image)
        {
            try
            {
                if (image == null)
                {
                    file.Icon = null;
                    file.IconRawImage = null;
                }
                else
                {
                    file.Icon = image;
                    // The icon is stored through the collection attachment helper with 100 and the
                    // channel ID, so it must be read back with GetImageFromAttachment rather than
                    // FromImageStream.
                    file.IconRawImage = DigitalAssetHelper.GetCollectionAttachment(image, 100, file.ID);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the icon of the data management project as a wpf image.
        /// </summary>
        /// <param name="file">The project to get the icon for.</param>
        /// <returns>The image as a wpf Image object.</returns>
        public static BitmapSource GetIcon(this DataManagementProject file)
        {
            try
            {
                if (file.Icon is BitmapSource bitmapImage)
                {
                    return bitmapImage;
                }

                if (file.IconRawImage != null)
                {
                    var image = DigitalAssetHelper.GetImageFromAttachment(file.IconRawImage);
                    file.Icon = image;
                    return image;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates the wpf icon image of a data management project from its raw icon, if not already created.
        /// </summary>
        /// <param name="file">The project.</param>
        public static void CreateBitmap(this DataManagementProject file)
        {
            try
            {
                // This is the same lazy decode as GetIcon, for callers that only need the cache
                // filled and don't want the result.
                if (file.Icon is BitmapSource bitmapImage)
                {
                    return;
                }

                if (file.IconRawImage != null)
                {
                    var image = DigitalAssetHelper.GetImageFromAttachment(file.IconRawImage);
                    file.Icon = image;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets the wpf image of a data management project.
        /// </summary>
        /// <param name="file">The project.</param>
        /// <param name="image">The image to associate with this project.</param>
        public static void SetIcon(this DataManagementProject file, BitmapSource image)
        {
            try
            {
                if (image == null)
                {
                    file.Icon = null;
                    file.IconRawImage = null;
                }
                else
                {
                    file.Icon = image;
                    file.IconRawImage = DigitalAssetHelper.GetCollectionAttachment(image, 100, file.ID);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the icon of the client as a wpf image.
        /// </summary>
        /// <param name="file">The client details to get the icon for.</param>
        /// <returns>The image as a wpf Image object.</returns>
        public static BitmapSource GetIcon(this ClientFullDetails file)
        {
            try
            {
                if (file.Icon is BitmapSource bitmapImage)
                {
                    return bitmapImage;
                }

                // An empty array is not treated as missing here and goes to the decoder.
                if (file.IconArray != null)
                {
                    var image = DigitalAssetHelper.FromImageStream(file.IconArray, ImageAssetFormat.png);
                    file.Icon = image;
                    return image;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets the wpf image of an User.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="image">The image to associate with this file.</param>
        public static void SetIcon(this ClientFullDetails file, BitmapSource image)
        {
            try
            {
                if (image == null)
                {
                    file.Icon = null;
                    file.IconArray = null;
                }
                else
                {
                    // Icons larger than 64 pixels on either side are scaled down so the longer
                    // side becomes 64; for example 200x100 uses 64/200 = 0.32 and gives 64x32.
                    if (image.PixelHeight > 64 || image.PixelWidth > 64)
                    {
                        double scalingPlug = 1;
                        if (image.PixelHeight > image.PixelWidth)
                        {
                            scalingPlug = (64.0 / image.PixelHeight);
                        }
                        else
                        {
                            scalingPlug = (64.0 / image.PixelWidth);
                        }

                        image = new System.Windows.Media.Imaging.TransformedBitmap(image, new System.Windows.Media.ScaleTransform(scalingPlug, scalingPlug));
                    }

                    file.IconArray = DigitalAssetHelper.SaveImageStream(image, ImageAssetFormat.png);
                    // The cached icon is the scaled bitmap, so it matches the stored bytes rather
                    // than the image passed in.
                    file.Icon = image;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the image attachment of a pulse message as a wpf image.
        /// </summary>
        /// <param name="pulse">The pulse message to get the attachment for.</param>
        /// <returns>The image as a wpf Image object.</returns>
        public static BitmapSource GetImageAttachment(this PulseMessage pulse)
        {
            if (pulse.ImageAttachment is BitmapSource bitmapImage)
            {
                return bitmapImage;
            }

            // A decode failure is logged and null is returned; unlike the other getters, this one
            // does not throw.
            if (pulse.ImageArray == null)
            {
                return null;
            }

            // Image attachment sent over network, convert back into an image
            try
            {
                // Attachments are always BMP encoded, matching SetImageAttachment; bytes in any
                // other format fail the decode and return null.
                BmpBitmapDecoder d = new BmpBitmapDecoder(new MemoryStream(pulse.ImageArray) { Position = 0, }, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default);
                var image = d.Frames[0];
                pulse.ImageAttachment = image;
                return image;
            }
            catch(Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                return null; 
            }
        }

        /// <summary>
        /// Sets the Image Attachment of a Pulse Message.
        /// </summary>
        /// <param name="pulse">The pulse message.</param>
        /// <param name="image">The image to associate with this message.</param>
        public static void SetImageAttachment(this PulseMessage pulse, BitmapSource image)
        {
            if(image != null)
            {
                using (MemoryStream memStream = new MemoryStream())
                {
                    BmpBitmapEncoder encoder = new BmpBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(image));
                    encoder.Save(memStream);
                    // ToArray copies the stream contents, so the array stays valid after the
                    // stream is disposed.
                    pulse.ImageArray = memStream.ToArray();

                    pulse.ImageAttachment = image;
                }
            }else
            {
                pulse.ImageArray = null;
                pulse.ImageAttachment = null;
            }
            
        }

        /// <summary>
        /// Gets the layout background of the real time preview context as a wpf image.
        /// </summary>
        /// <param name="file">The file to get the background for.</param>
        /// <returns>The image as a wpf Image object.</returns>
        public static BitmapSource GetLayoutBackground(this RealtimeContext file)
        {
            try
            {
                // A null context returns null, but SetLayoutBackground has no matching guard.
                if (file == null)
                {
                    return null;
                }

                if (file.LayoutBackground is BitmapSource bitmapImage)
                {
                    return bitmapImage;
                }

                if (file.LayoutBackgroundRaw != null && file.LayoutBackgroundRaw.Length > 0)
                {
                    var img = DigitalAssetHelper.FromImageStream(file.LayoutBackgroundRaw, ImageAssetFormat.png);
                    file.LayoutBackground = img;
                    return img;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets the layout background of a real time preview context as a wpf image.
        /// </summary>
        /// <param name="file">The file to set the background for.</param>
        /// <param name="image">The image to associate with the real time context.</param>
        public static void SetLayoutBackground(this RealtimeContext file, BitmapSource image)
        {
            try
            {
                if (image == null)
                {
                    file.LayoutBackground = null;
                    file.LayoutBackgroundRaw = null;
                }
                else
                {
                    // The cached background keeps the full-size image even when the stored bytes
                    // are reduced to 400 pixels wide.
                    file.LayoutBackground = image;

                    // Images wider than 400 pixels are stored scaled to 400 wide, with the height
                    // rounded to keep the aspect ratio; for example 1000x750 gives 0.4 and
                    // 400x300.
                    if (image.PixelWidth > 400)
                    {
                        // Resize the background image to 400.
                        using (var memStream = new MemoryStream())
                        {
                            PngBitmapEncoder encoder = new PngBitmapEncoder();
                            encoder.Interlace = PngInterlaceOption.On;
                            encoder.Frames.Add(BitmapFrame.Create(image));
                            encoder.Save(memStream);
                            var zp = 400 / (double)image.PixelWidth;
                            var height = (int)Math.Round((image.PixelHeight * zp));
                            // The PNG is re-read from the start through System.Drawing to use
                            // GetThumbnailImage for the resize.
                            memStream.Position = 0;
                            using (System.Drawing.Image fromStream = System.Drawing.Image.FromStream(memStream))
                            using (System.Drawing.Image thumbnail = fromStream.GetThumbnailImage(400, height, null, IntPtr.Zero))
                            {
                                using (MemoryStream memoryStream = new MemoryStream())
                                {
                                    thumbnail.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                                    file.LayoutBackgroundRaw = memoryStream.ToArray();
                                }
                            }
                        }
                    }
                    else
                    {
                        file.LayoutBackgroundRaw = DigitalAssetHelper.SaveImageStream(image, ImageAssetFormat.png);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
