/*
 * An uploaded image asset. It holds the encoded image bytes, PNG thumbnail bytes, the decoded
 * image objects, the format and pixel dimensions, and an optional ImageContentFormat whose edits
 * surface as changes to this file. SetThumbnail builds the thumbnail bytes from a decoded SKBitmap
 * once image bytes are present. GetContentFormatOptions hands out a detached format with defaults
 * filled from the file. GetLocalizedContent makes the copy used as a region-language variant,
 * explicitly carrying over the in-memory image data and both byte arrays. The extension is always
 * reported as png.
 */
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class ImageContentFile : FileContentBase, IImageContent
    {
        #region Implementation of IImageContent

        private object _image;
        public object Image
        {
            get { return _image; }
            set
            {
                if (_image == value)
                {
                    return;
                }
                _image = value;
                RaisePropertyChanged(this, "Image", false);
            }
        }

        private object _thumbNail;
        public object ThumbNail
        {
            get { return _thumbNail; }
            set
            {
                if (_thumbNail == value)
                {
                    return;
                }
                _thumbNail = value;
                RaisePropertyChanged(this, "ThumbNail", false);
            }
        }

        private byte[] _imageStream;
        /// <summary>
        /// There is no equality check, so every assignment raises ImageStream, even with the same
        /// array.
        /// </summary>
        public byte[] ImageStream
        {
            get { return _imageStream; }
            set
            {
                _imageStream = value;
                RaisePropertyChanged("ImageStream");
            }
        }

        private byte[] _imageThumbnailStream;
        public byte[] ImageThumbnailStream
        {
            get { return _imageThumbnailStream; }
            set
            {
                _imageThumbnailStream = value;
                RaisePropertyChanged("ImageThumbnailStream");
            }
        }

        public byte[] GetImageArray()
        {
            return ImageStream;
        }

        public override byte[] ThumbnailStream => ImageThumbnailStream;
        /// <summary>
        /// The thumbnail bytes are set on the copy after the base copy, so the copy refers to the
        /// same array.
        /// </summary>
        protected override ISerializor CopySerializorObject(bool resetIDs, bool maintainDependantObjects, Dictionary<string, object> serializationParam, Dictionary<string, object> deserializationParam, bool forceIsDynamic = false)
        {
            ISerializor copy = base.CopySerializorObject(resetIDs, maintainDependantObjects, serializationParam, deserializationParam, forceIsDynamic);
            if (ImageThumbnailStream != null && copy is ImageContentFile copyImage)
            {
                copyImage.ImageThumbnailStream = ImageThumbnailStream;
            }
            return copy;
        }

        private ImageAssetFormat? _imageFormat;
        [SerializorProperty("imgF")]
        public ImageAssetFormat? ImageFormat
        {
            get { return _imageFormat; }
            set
            {
                if (_imageFormat == value)
                {
                    return;
                }
                _imageFormat = value;
                RaisePropertyChanged("ImageFormat");
            }
        }

        private int? _pixelHeight;
        [FileMetaProperty("Pixel Height", "height")]
        [SerializorProperty("pxH")]
        public int? PixelHeight
        {
            get { return _pixelHeight; }
            set
            {
                if (_pixelHeight == value)
                {
                    return;
                }
                _pixelHeight = value;
                RaisePropertyChanged("PixelHeight");
            }
        }

        private int? _pixelWidth;
        [FileMetaProperty("Pixel Width", "width")]
        [SerializorProperty("pxW")]
        public int? PixelWidth
        {
            get { return _pixelWidth; }
            set
            {
                if (_pixelWidth == value)
                {
                    return;
                }
                _pixelWidth = value;
                RaisePropertyChanged("PixelWidth");
            }
        }

        /// <summary>
        /// Width times height, so 640 × 480 gives 307200; null if either size is unknown. It has no
        /// SerializorProperty and is derived on each read.
        /// </summary>
        [FileMetaProperty("Pixel Area", "area")]
        public int? PixelArea
        {
            get
            {
                if (_pixelWidth.HasValue && _pixelHeight.HasValue)
                {
                    return _pixelWidth.Value * _pixelHeight.Value;
                }
                return null;
            }
        }

        private ImageContentFormat _imageContentFormat;
        [SerializorProperty("iCF")]
        public ImageContentFormat ImageContentFormat
        {
            get
            {
                return _imageContentFormat;
            }
            set
            {
                if (_imageContentFormat == value)
                {
                    return;
                }
                // Monitoring and the PropertyChanged handler move from the old format to the new
                // one. Only the current format then reports edits, validation and changes through
                // this file.
                if (_imageContentFormat != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_imageContentFormat);
                    UnmonitorChildObjectValidationStatusEvents(_imageContentFormat);
                    _imageContentFormat.PropertyChanged -= ImageContentFormat_PropertyChanged;
                }
                _imageContentFormat = value;
                if (_imageContentFormat != null)
                {
                    MonitorChildObjectEditStatusEvents(_imageContentFormat);
                    MonitorChildObjectValidationStatusEvents(_imageContentFormat);
                    _imageContentFormat.PropertyChanged += ImageContentFormat_PropertyChanged;
                }

                RaisePropertyChanged("ImageContentFormat");
            }
        }

        /// <summary>
        /// Any property change inside the format is re-raised as a change of ImageContentFormat
        /// itself.
        /// </summary>
        private void ImageContentFormat_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged("ImageContentFormat");
        }

        /// <summary>
        /// Builds ImageThumbnailStream as PNG bytes that fit a 100-pixel box. Without a bitmap or
        /// stored image bytes, it only clears ThumbNail and leaves the thumbnail bytes as they
        /// were.
        /// </summary>
        public void SetThumbnail(SKBitmap image)
        {
            try
            {
                if (image == null || _imageStream == null)
                {
                    ThumbNail = null;
                    return;
                }

                // The scale is the smaller of 100/width and 100/height. For 400 × 200 the values
                // are 0.25 and 0.5, so 0.25 is used and the resize branch runs. For 60 × 80 they
                // are about 1.67 and 1.25, so 1.25 is used and the bitmap is encoded as it is.
                double widthAspectRatio = (double)100 / image.Width;
                double heightAspectRatio = (double)100 / image.Height;
                double aspectToUse = widthAspectRatio;
                if (heightAspectRatio < widthAspectRatio)
                {
                    aspectToUse = heightAspectRatio;
                }
                // An image already smaller than 100 px on both sides is saved as PNG at its own
                // size, since thumbnail bytes are read as PNG. At exactly 100 the scale is 1, so
                // the image is still resized.
                if (aspectToUse > 1)
                {
                    using (SKData data = image.Encode(SKEncodedImageFormat.Png, 100))
                    {
                        ImageThumbnailStream = data.ToArray();
                    }
                }
                else
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // Passes the 100 × 100 box to the helper with png output; the reported
                        // output size is not used.
                        ImageHelper.Resize(image, ms, 100, 100, out int outputWidth, out int outputHeight, ImageSaveFormat.png);

                        ms.Position = 0;
                        // Assigned to the field directly, so this branch raises no
                        // ImageThumbnailStream change, unlike the other branch.
                        _imageThumbnailStream = ms.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown.
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }
        #endregion

        /// <summary>
        /// Always reports png; the setter ignores the value.
        /// </summary>
        public override string FileExtension
        {
            get => "png";
            set { }
        }

        /// <summary>
        /// Returns a copy of the stored format, or of a new default one, with IDs reset, so callers
        /// can edit it freely. An empty AltText becomes the asset Name. Width and Height are taken
        /// from the pixel sizes only where the format leaves them null.
        /// </summary>
        public override IContentFormat GetContentFormatOptions()
        {
            ImageContentFormat format = (ImageContentFormat ?? new ImageContentFormat()).CopySerializorObject(true) as ImageContentFormat;
            if (string.IsNullOrEmpty(format.AltText))
            {
                format.AltText = Name;
            }
            format.Width ??= PixelWidth;
            format.Height ??= PixelHeight;

            return format;
        }

        public override string SubTypeName => "Image";

        public override string EmbeddedTag => "Image";
        public override bool IsOutboundRealtimeEnabled => true;
        public override bool IsRealtimeSmartAssetEnabled => true;
        public override bool IsImageContent => true;
        public override byte[] Attachment
        {
            get => ImageStream;
            set => ImageStream = value;
        }

        public override bool IsLocalizableAsset => true;

        /// <summary>
        /// The clone gets reset IDs and is marked as a localized variant, so it cannot hold
        /// variants of its own. The image objects and both byte arrays are assigned explicitly and
        /// are shared with this file.
        /// </summary>
        protected override IDigitalContent GetLocalizedContent()
        {
            ImageContentFile clone = (ImageContentFile)CopySerializorObject(true);
            clone.Image = Image;
            clone.ImageStream = ImageStream;
            clone.ImageThumbnailStream = ImageThumbnailStream;
            clone.ThumbNail = ThumbNail;
            clone.IsLocalizedAsset = true;

            return clone;
        }
    }
}
