/*
 * Loads image bytes from a resource embedded in an assembly and exposes the resource's location
 * and format as properties that raise change notifications. GetImageArray and LoadFromResources
 * take the same path. Each derives ImageFormat from the resource name's extension. Each uses this
 * type's own assembly when ResourceAssembly is empty, or otherwise loads the named assembly. Each
 * opens the stream named ResourcePath + "." + resource name and copies it into memory in 16 KB
 * chunks. The first returns the bytes and the second stores them in Attachment; both log and
 * rethrow any exception.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class ImageContentResource : DigitalContentBase, IImageContent
    {
        private object _image;

        public object Image
        {
            get
            {
                return this._image;
            }
            set
            {
                // Image is typed object, so == compares references here: assigning the same
                // instance raises no PropertyChanged, while an equal but distinct object does.
                if (this._image == value)
                {
                    return;
                }
                this._image = value;
                this.RaisePropertyChanged("Image");
            }
        }

        private object _thumbNail;

        public object ThumbNail
        {
            get
            {
                return this._thumbNail;
            }
            set
            {
                if (this._thumbNail == value)
                {
                    return;
                }

                this._thumbNail = value;
                this.RaisePropertyChanged("ThumbNail");
            }
        }

        private ImageAssetFormat? _imageFormat;

        [SerializorProperty("imgF")]
        public ImageAssetFormat? ImageFormat
        {
            get
            {
                return this._imageFormat;
            }
            set
            {
                // Both sides are nullable, so assigning null over null returns early, and null to
                // a value, or a value to null, counts as a change.
                if (this._imageFormat == value)
                {
                    return;
                }
                this._imageFormat = value;
                this.RaisePropertyChanged("ImageFormat");
            }
        }

        /// <summary>
        /// PixelHeight, like PixelWidth below, always reads as null; assigned values are dropped
        /// and raise no notification.
        /// </summary>
        public int? PixelHeight
        {
            get
            {
                return null;
            }
            set
            {

            }
        }

        public int? PixelWidth
        {
            get
            {
                return null;
            }
            set
            {

            }
        }

        private string _resourceAssembly;

        [SerializorProperty("resAssm")]
        public string ResourceAssembly
        {
            get
            {
                return this._resourceAssembly;
            }
            set
            {
                if (this._resourceAssembly == value)
                {
                    return;
                }
                this._resourceAssembly = value;
                this.RaisePropertyChanged("ResourceAssembly");
            }
        }

        private string _resourcePath;

        [SerializorProperty("resPath")]
        public string ResourcePath
        {
            get
            {
                // An unset or empty path reads as the default prefix, so assigning "" reverts to
                // it. The setter compares against the raw field, so assigning the default text
                // while the field is null still raises ResourcePath change, although the getter
                // returns the same string before and after.
                if (string.IsNullOrEmpty(this._resourcePath))
                {
                    return "PelneRex.Resonance.Process.images";
                }
                return this._resourcePath;
            }
            set
            {
                if (this._resourcePath == value)
                {
                    return;
                }
                this._resourcePath = value;
                this.RaisePropertyChanged("ResourcePath");
            }
        }

        private string _resourceName;

        [SerializorProperty("resName")]
        public string ResourceName
        {
            get
            {
                return this._resourceName;
            }
            set
            {
                if (this._resourceName == value)
                {
                    return;
                }
                this._resourceName = value;
                this.RaisePropertyChanged("ResourceName");
            }
        }

        /// <summary>
        /// This type reports a fixed tag of "ResourceImage" and, below, a fixed false for realtime
        /// smart assets.
        /// </summary>
        public override string EmbeddedTag
        {
            get
            {
                return "ResourceImage";
            }
        }

        public override bool IsRealtimeSmartAssetEnabled
        {
            get
            {
                return false;
            }
        }

        public byte[] GetImageArray()
        {
            try
            {
                // The ImageFormat setter raises PropertyChanged whenever the extension-derived
                // format differs, so reading the bytes can notify listeners. The private field
                // holds the same value that ResourceName returns.
                this.ImageFormat = ContentHelper.GetImageFormatFromExtension(this._resourceName);

                Assembly assem;
                // GetType() returns the runtime type, so for an empty ResourceAssembly a subclass
                // declared in another assembly looks for the resource in that assembly rather than
                // this one.
                if (string.IsNullOrEmpty(this.ResourceAssembly))
                {
                    assem = this.GetType().Assembly;
                }
                else
                {
                    assem = Assembly.Load(this.ResourceAssembly);
                }
                // Manifest resource names are the dotted path plus the file name, for example
                // "PelneRex.Resonance.Process.images" + "." + "offer.png".
                // GetManifestResourceStream returns null when no resource matches, which makes the
                // read below fail.
                using (Stream stream = assem.GetManifestResourceStream($"{this.ResourcePath}.{this._resourceName}"))
                {

                    // The loop copies whatever each Read returns, so short reads are handled. For
                    // example, a 40000-byte resource typically arrives as 16384 + 16384 + 7232
                    // bytes, and a Read returning 0 ends the copy.
                    var buffer = new byte[16384];

                    using (var mem = new MemoryStream())
                    {
                        int bytesRead;
                        while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            mem.Write(buffer, 0, bytesRead);
                        }

                        return mem.ToArray();
                    }

                }
            }
            catch (Exception ex)
            {
                // A bare throw keeps the original stack trace, so callers still see the failure
                // after it has been logged.
                LoggerHelper.HandleException(ex);
                throw;
            }

        }

        /// <summary>
        /// Uses the same lookup and chunked copy as GetImageArray, but stores the bytes in
        /// Attachment instead of returning them. On any failure, Attachment keeps its previous
        /// value, although ImageFormat may already have been updated.
        /// </summary>
        public void LoadFromResources()
        {
            try
            {
                var img = ContentHelper.GetImageFormatFromExtension(this._resourceName);
                this.ImageFormat = img;

                Assembly assem;
                if (string.IsNullOrEmpty(this.ResourceAssembly))
                {
                    assem = this.GetType().Assembly;
                }
                else
                {
                    assem = Assembly.Load(this.ResourceAssembly);
                }
                using (Stream stream = assem.GetManifestResourceStream($"{this.ResourcePath}.{this._resourceName}"))
                {

                    var buffer = new byte[16384];

                    using (var mem = new MemoryStream())
                    {
                        int bytesRead;
                        while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            mem.Write(buffer, 0, bytesRead);
                        }

                        this.Attachment = mem.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
    }
}
