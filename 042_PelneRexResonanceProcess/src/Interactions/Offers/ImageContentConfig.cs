/*
 * Image content whose picture data lives in linked objects. Image, ThumbNail, ImageFormat and the
 * pixel sizes are read through AttachedFile and are null while no file is attached. GetImageArray
 * reads from DefaultResource instead. ConfigSetting is a free string kept alongside them. The
 * config reports no realtime smart asset support and embeds under its own tag.
 */
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using SkiaSharp;
namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class ImageContentConfig : DigitalContentBase, IImageContent
    {
        #region Implementation of IImageContent

        /// <summary>
        /// Backing field for AttachedFile; the IImageContent members read from it directly.
        /// </summary>
        private ImageContentFile _AttachedFile;

        /// <summary>
        /// Taken from the attached file, and null when no file is attached.
        /// </summary>
        public object Image
        {
            get
            {
                if (_AttachedFile == null)
                {
                    return null;
                }
                return _AttachedFile.Image;
            }
            set
            {
            }
        }

        public object ThumbNail
        {
            get
            {
                if (_AttachedFile == null)
                {
                    return null;
                }
                return _AttachedFile.ThumbNail;
            }
            set
            {
            }
        }

        /// <summary>
        /// Comes from DefaultResource, not from AttachedFile, so it is null when no default
        /// resource is set, even if a file is attached.
        /// </summary>
        public byte[] GetImageArray()
        {
            return DefaultResource?.GetImageArray();
        }

        /// <summary>
        /// Serialized under "imgF", but the value read always comes from AttachedFile.
        /// </summary>
        [SerializorProperty("imgF")]
        public ImageAssetFormat? ImageFormat
        {
            get
            {
                if (_AttachedFile == null)
                {
                    return null;
                }
                return _AttachedFile.ImageFormat;
            }
            set
            {
            }
        }

        public override bool IsImageContent => true;
        public override bool IsRealtimeSmartAssetEnabled => false;

        /// <summary>
        /// Both pixel sizes are the attached file's values. Null covers both the case of no file
        /// and a file without that size.
        /// </summary>
        public int? PixelHeight
        {
            get
            {
                if (_AttachedFile == null)
                {
                    return null;
                }
                return _AttachedFile.PixelHeight;
            }
            set
            {
            }
        }

        public int? PixelWidth
        {
            get
            {
                if (_AttachedFile == null)
                {
                    return null;
                }
                return _AttachedFile.PixelWidth;
            }
            set
            {
            }
        }
        #endregion

        /// <summary>
        /// Source for GetImageArray.
        /// </summary>
        private ImageContentResource _DefaultResource;

        /// <summary>
        /// Provides a default resource setting
        /// </summary>
        [SerializorProperty("defR")]
        public ImageContentResource DefaultResource
        {
            get
            {
                return _DefaultResource;
            }
            set
            {
                if (_DefaultResource == value)
                {
                    return;
                }
                _DefaultResource = value;
                RaisePropertyChanged("DefaultResource");
            }
        }

        /// <summary>
        /// Changing the attached file raises a change only for AttachedFile, not for Image or the
        /// pixel properties that read through it.
        /// </summary>
        [SerializorProperty("aF")]
        public ImageContentFile AttachedFile
        {
            get
            {
                return _AttachedFile;
            }
            set
            {
                if (_AttachedFile == value)
                {
                    return;
                }
                _AttachedFile = value;
                RaisePropertyChanged("AttachedFile");
            }
        }

        private string _ConfigSetting;
        [SerializorProperty("cS")]
        public string ConfigSetting
        {
            get
            {
                return _ConfigSetting;
            }
            set
            {
                if (_ConfigSetting == value)
                {
                    return;
                }
                _ConfigSetting = value;
                RaisePropertyChanged("ConfigSetting");
            }
        }

        public override string EmbeddedTag => "ConfigImage";
    }
}
