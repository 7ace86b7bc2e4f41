/*
 * Uploads content images to the Eloqua channel and remembers the resulting image URLs. Images are
 * keyed by a cid placeholder built from each file's ID, and the first file seen for a key wins.
 * Upload fetches each not-yet-cached image's stream, reuses channel content with the same original
 * file name or else uploads the stream, and caches the service URL joined with the image path.
 * GetImageLink then looks those URLs up by key, so it returns null for every key until Upload has
 * run.
 */
using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Images
{
    /// <summary>
    /// A class responsible for uploading content images to Eloqua
    /// </summary>
    public class ContentImageUploader
    {
        /// <summary>
        /// Key format: a file with ID 15 gives cid:15.
        /// </summary>
        public const string ImageContentPlaceHolderId = "cid:{0}";

        /// <summary>
        /// Maps placeholder key to uploaded image URL; only Upload fills it and nothing clears it.
        /// </summary>
        private readonly Dictionary<string, string> _imageLinksResultCache;

        public IReadOnlyDictionary<string, ImageContentFile> ImageContentFiles { get; private set; }

        private ContentImageUploader(IEnumerable<ImageContentFile> imageContentFiles)
        {
            var result = new Dictionary<string, ImageContentFile>();
            foreach (var imageContentFile in imageContentFiles)
            {
                var key = string.Format(ImageContentPlaceHolderId, imageContentFile.ID);
                if (!result.ContainsKey(key))
                {
                    result.Add(key, imageContentFile);
                }
            }
            ImageContentFiles = result;
            _imageLinksResultCache = new Dictionary<string, string>();
        }

        public static ContentImageUploader Create(IReadOnlyList<ImageContentFile>? imageContentFiles)
        {
            if (imageContentFiles == null)
            {
                imageContentFiles = new List<ImageContentFile>();
            }

            return new ContentImageUploader(imageContentFiles);
        }

        public void AddImageContentFiles(IReadOnlyList<ImageContentFile>? imageContentFiles)
        {
            if (imageContentFiles == null)
            {
                return;
            }

            // A new dictionary is built instead of changing the current one, so a dictionary
            // handed out earlier through ImageContentFiles stays as it was.
            var result = ImageContentFiles == null
                ? new Dictionary<string, ImageContentFile>()
                : new Dictionary<string, ImageContentFile>(ImageContentFiles);
            foreach (var imageContentFile in imageContentFiles)
            {
                var key = string.Format(ImageContentPlaceHolderId, imageContentFile.ID);
                // Keys already present keep their existing file; later duplicates are ignored.
                if (!result.ContainsKey(key))
                {
                    result.Add(key, imageContentFile);
                }
            }
            ImageContentFiles = result;
        }

        /// <summary>
        /// Images already cached by an earlier call are skipped, so only newly added images are uploaded.
        /// </summary>
        public void Upload(ChannelEloqua channel, string? opsConnectionString)
        {
            foreach (var (key, imageContentFile) in ImageContentFiles)
            {
                if (_imageLinksResultCache.ContainsKey(key))
                {
                    continue;
                }

                var embeddedImageUrl = new EmbeddedImageURL
                {
                    ImageFile = imageContentFile
                };

                // The stream is fetched even when an image of that name already exists on the
                // channel and no upload happens.
                var imageStream = ContentHelper.GetImageStream(opsConnectionString, embeddedImageUrl, true, out _);
                // The lookup is by original file name, so two different files with the same name
                // resolve to one channel image.
                var uploadedImageContent = EloquaHelper.GetImageContent(channel, imageContentFile.OriginalFileName) ??
                                           EloquaHelper.UploadImageContent(channel, imageContentFile.OriginalFileName, imageStream);
                // Trailing slashes on ServiceUrl are trimmed, so a service URL ending in a slash
                // and a path starting with one join with a single slash.
                var cloudImageUrl = channel.ServiceUrl.TrimEnd('/') + uploadedImageContent.FullImageUrl;

                // If one image throws, the loop ends; images cached before it stay cached, and a
                // later call continues with the rest.
                _imageLinksResultCache.Add(key, cloudImageUrl);
            }
        }

        public string[] ImageLinkCachedKeys
        {
            get
            {
                return _imageLinksResultCache.Keys.ToArray();
            }
        }

        public string? GetImageLink(string key)
        {
            if (!_imageLinksResultCache.Any())
            {
                return null;
            }
            return _imageLinksResultCache.ContainsKey(key) ? _imageLinksResultCache[key] : null;
        }
    }
}
