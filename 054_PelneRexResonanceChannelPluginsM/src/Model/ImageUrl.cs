/*
 * Holds a serializable image reference: an external id, an optional image Guid, a file URL string
 * and an ImageContentFormat value. Each setter compares with its backing field and raises a change
 * notification only when the value differs. No deserialization hook applies here.
 */
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model
{
    public class ImageUrl : SerializorBase
    {
        private long _externalId;
        private Guid? _imageId;
        private string _fileUrl;
        private ImageContentFormat _format;

        [SerializorProperty("extID")]
        public long ExternalId
        {
            get
            {
                return _externalId;
            }
            set
            {
                if (_externalId == value)
                    return;

                _externalId = value;
                RaisePropertyChanged(nameof(ExternalId));
            }
        }

        [SerializorProperty("imgID")]
        public Guid? ImageId
        {
            get
            {
                return _imageId;
            }
            set
            {
                // Nullable Guid comparison treats two nulls as equal, while null against any Guid
                // counts as a change.
                if (_imageId == value)
                    return;

                _imageId = value;
                RaisePropertyChanged(nameof(ImageId));
            }
        }

        [SerializorProperty("fURL")]
        public string FileUrl
        {
            get
            {
                return _fileUrl;
            }
            set
            {
                // URLs compare as plain strings, case-sensitively, so "A.png" replacing "a.png"
                // raises a notification.
                if (_fileUrl == value)
                    return;

                _fileUrl = value;
                RaisePropertyChanged(nameof(FileUrl));
            }
        }

        [SerializorProperty("imgFMT")]
        public ImageContentFormat Format
        {
            get
            {
                return _format;
            }
            set
            {
                if (_format == value)
                    return;

                _format = value;
                RaisePropertyChanged(nameof(Format));
            }
        }
    }
}
