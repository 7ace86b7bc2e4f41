using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Shared;
using System.Net.Http;
using PelneRex.Resonance.Process.Interactions.Web;
using HtmlAgilityPack;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Serializable record of an attribute used by dynamic content. It defaults to include and to
    /// not being a web page.
    /// </summary>
    public class DynamicContentInstanceAttribute : SerializationCollectionItem
    {
        public List<AttributeBandDetails> BandDetails { get; set; } = new List<AttributeBandDetails>();

        public DynamicContentInstanceAttribute()
            : base()
        {
            this.AvailableValues = new List<AttributeConstant>();
            this.IsInclude = true;
            this.IsWebPage = false;
        }

        public DynamicContentInstanceAttribute(Resonance.Attribute.IAttribute attribute, string switchType)
            : this()
        {
            this.Attribute = attribute;
            this.AvailableValues = new List<AttributeConstant>();
            this.IsInclude = true;
            this.SwitchType = switchType;
        }

        public override Type GetParentCollectionType()
        {
            return null;
        }

        [SerializorProperty("attr")]
        public Resonance.Attribute.IAttribute Attribute { get; set; }
        [SerializorProperty("iIncl")]
        public bool IsInclude { get; set; }
        [SerializorProperty("aVs")]
        public List<AttributeConstant> AvailableValues { get; set; }
        [SerializorProperty("sT")]
        public string SwitchType { get; set; }

        /// <summary>
        /// The copy builds new lists for the values and the band details, but it shares the
        /// Attribute reference. IsWebPage is not copied and falls back to false.
        /// </summary>
        public DynamicContentInstanceAttribute Copy()
        {
            return new()
            {
                Attribute = this.Attribute,
                AvailableValues = AvailableValues.ToList(),
                IsInclude = IsInclude,
                SwitchType = SwitchType,
                BandDetails = new List<AttributeBandDetails>(BandDetails)
            };
        }

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }

        [SerializorProperty("iWP")]
        public bool IsWebPage { get; set; }
    }

    public class AttributeBandDetails
    {
        public Guid AttributeMapID { get; set; }
        public int BandIndex { get; set; }
        public string DatabaseColumnName { get; set; }
    }

    public class DynamicContentInstanceAttributes : BaseSerializationCollection<DynamicContentInstanceAttribute>
    {

    }

    public class EmbeddedImageURL : PersistanceObjectBase
    {
        public string ImageName { get; set; }
        public string ExternalURL { get; set; }
        public ISerializor ImageFile { get; set; }
        public ImageContentFormat ImageFormat { get; set; }
    }


    class PreviewParameterBuilder
    {
        public PreviewParameterBuilder()
        {
            ParameterLookup = new Dictionary<Guid, PreviewParameter>();
        }

        internal Dictionary<Guid, PreviewParameter> ParameterLookup { get; set; }

        /// <summary>
        /// When an ID repeats, the later parameter replaces the earlier one but keeps the longer
        /// ContentFormat. An empty format on the new parameter inherits the old one. Example: with
        /// "dd/MM/yyyy" stored and "d" incoming, "dd/MM/yyyy" is kept.
        /// </summary>
        internal void AddParameter(Guid id, PreviewParameter pp)
        {
            if (ParameterLookup.ContainsKey(id))
            {
                PreviewParameter originalParameter = ParameterLookup[id];
                // If the content format is not provided for the new Preview parameter and exist in the lookup, add it
                if (string.IsNullOrWhiteSpace(pp.ContentFormat))
                {
                    pp.ContentFormat = originalParameter.ContentFormat;
                }
                else
                {
                    // If the content format is provided, and the existing value is longer than the new one, keep the existing one
                    if (!string.IsNullOrWhiteSpace(originalParameter.ContentFormat) && originalParameter.ContentFormat.Length > pp.ContentFormat.Length)
                    {
                        pp.ContentFormat = originalParameter.ContentFormat;
                    }
                }
            }
            ParameterLookup[id] = pp;
        }

        internal void AddParameter(PreviewParameter pp)
        {
            // Parameters that have no attribute are ignored, since the attribute ID is the key.
            if (pp.Attribute == null)
            {
                return;
            }
            AddParameter(pp.Attribute.ID, pp);
        }

        internal List<PreviewParameter> GetParameters()
        {
            return ParameterLookup.Select(p => p.Value).ToList();
        }
    }

    public class EmbeddedTagOverride
    {
        public ISerializor EmbeddedObject { get; set; }

        public string TagOverride { get; set; }
    }

    /// <summary>
    /// Helpers for content: image files and formats, external text, links, e-mail addresses and
    /// the plain text of HTML.
    /// </summary>
    public static class ContentHelper
    {
        /// <summary>
        /// The image format a file name's extension stands for, or null for other extensions.
        /// </summary>
        public static ImageAssetFormat? GetImageFormatFromExtension(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                return null;
            }
            switch (System.IO.Path.GetExtension(fileName.Trim()).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg":
                case ".jpe":
                    return ImageAssetFormat.jpeg;
                case ".bmp":
                    return ImageAssetFormat.bmp;
                case ".tif":
                case ".tiff":
                    return ImageAssetFormat.tiff;
                case ".gif":
                    return ImageAssetFormat.gif;
                case ".png":
                    return ImageAssetFormat.png;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The file extension (with its dot) of an image format; defaultExtension when the format
        /// is not known.
        /// </summary>
        public static string GetExtension(this ImageAssetFormat? format, string defaultExtension)
        {
            switch (format)
            {
                case ImageAssetFormat.jpeg:
                    return ".jpg";
                case ImageAssetFormat.bmp:
                    return ".bmp";
                case ImageAssetFormat.tiff:
                    return ".tiff";
                case ImageAssetFormat.gif:
                    return ".gif";
                case ImageAssetFormat.png:
                    return ".png";
                default:
                    return defaultExtension;
            }
        }

        /// <summary>
        /// The bytes of an embedded image: those of an image asset, or of an external file read
        /// through its content connector. When there are none, generateFake gives the "file not
        /// available" image instead of null. format is the format of the bytes (JPEG when unknown).
        /// </summary>
        public static byte[] GetImageStream(string opsConnectionString, EmbeddedImageURL image, bool generateFake, out ImageAssetFormat format)
        {
            return GetImageStream(image, generateFake, out format, () => CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(opsConnectionString));
        }

        public static byte[] GetImageStream(ClientOpsContext opsContext, EmbeddedImageURL image, bool generateFake, out ImageAssetFormat format)
        {
            return GetImageStream(image, generateFake, out format, () => CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(opsContext));
        }

        private static byte[] GetImageStream(EmbeddedImageURL image, bool generateFake, out ImageAssetFormat format, Func<ContentManagementConnectors> getConnectors)
        {
            format = ImageAssetFormat.jpeg;
            byte[] bytes = null;
            ContentManagementConnectors connectors = null;
            var imageFile = image?.ImageFile;
            if (imageFile is IImageContent imageContent)
            {
                bytes = imageContent.GetImageArray();
                format = imageContent.ImageFormat ?? format;
            }
            else if (imageFile is ExternalFileObject externalFile)
            {
                connectors = getConnectors();
                var connector = connectors?.FirstOrDefault(c => c.ID == externalFile.ConnectorID);
                if (connector != null)
                {
                    using (var stream = connector.GetFileStream(externalFile))
                    {
                        bytes = ReadAll(stream);
                    }
                }
                format = GetImageFormatFromExtension(externalFile.FilePath) ?? GetImageFormatFromExtension(externalFile.Name) ?? format;
            }

            if ((bytes == null || bytes.Length == 0) && generateFake)
            {
                connectors = connectors ?? new ContentManagementConnectors();
                using (var stream = connectors.GetMissingImageStream())
                {
                    bytes = ReadAll(stream);
                }
                format = ImageAssetFormat.png;
            }
            return bytes;
        }

        /// <summary>
        /// The address a rendered content shows an embedded image at when no content connector
        /// hosts it. The personalization image host that the table, prefix and lifetime name
        /// (RPIEMBED, 10) is not part of this program, so the image goes inline: a data URI of its
        /// bytes ("data:image/png;base64,..."), which every renderer shows without a host. For a
        /// preview (or forceEnabled) an image with no bytes shows as the "file not available"
        /// image; otherwise it gets no address (null).
        /// </summary>
        public static string ActivateImage(string opsConnectionString, ISerializor imageFile, string personalizationTable, string personalizationPrefix, int lifetimeDays, bool forceEnabled, bool forPreview, string imageName = null, string folder = null)
        {
            var image = new EmbeddedImageURL { ImageFile = imageFile, ImageName = imageName ?? imageFile?.Name };
            return ToDataURI(GetImageStream(opsConnectionString, image, forceEnabled || forPreview, out var format), format);
        }

        public static string ActivateImage(ClientOpsContext opsContext, ISerializor imageFile, string personalizationTable, string personalizationPrefix, int lifetimeDays, bool forceEnabled, bool forPreview, string imageName = null, string folder = null)
        {
            var image = new EmbeddedImageURL { ImageFile = imageFile, ImageName = imageName ?? imageFile?.Name };
            return ToDataURI(GetImageStream(opsContext, image, forceEnabled || forPreview, out var format), format);
        }

        private static string ToDataURI(byte[] bytes, ImageAssetFormat format)
        {
            if (bytes == null || bytes.Length == 0)
            {
                return null;
            }
            string mediaType = GetExtension(format, ".jpg").TrimStart('.').ToLowerInvariant();
            if (mediaType == "jpg")
            {
                mediaType = "jpeg";
            }
            else if (mediaType == "svg")
            {
                mediaType = "svg+xml";
            }
            return "data:image/" + mediaType + ";base64," + Convert.ToBase64String(bytes);
        }

        private static byte[] ReadAll(System.IO.Stream stream)
        {
            if (stream == null)
            {
                return null;
            }
            using (var memory = new System.IO.MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        /// <summary>
        /// Reads the text of the external text files the content embeds into their CachedContent,
        /// through their content connectors, so the content can be rendered with it.
        /// </summary>
        public static void UpdateExternalTextContent(string opsConnectionString, IContentContainer content, List<DynamicContentInstanceAttribute> previewValues)
        {
            UpdateExternalTextContent(content, previewValues, () => CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(opsConnectionString));
        }

        public static void UpdateExternalTextContent(ClientOpsContext opsContext, IContentContainer content, List<DynamicContentInstanceAttribute> previewValues)
        {
            UpdateExternalTextContent(content, previewValues, () => CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(opsContext));
        }

        private static void UpdateExternalTextContent(IContentContainer content, List<DynamicContentInstanceAttribute> previewValues, Func<ContentManagementConnectors> getConnectors)
        {
            if (content == null)
            {
                return;
            }
            var files = content.GetEmbeddedExternalTextContent(previewValues ?? new List<DynamicContentInstanceAttribute>());
            if (files == null || files.Count == 0)
            {
                return;
            }
            var connectors = getConnectors();
            foreach (var file in files)
            {
                var connector = connectors?.FirstOrDefault(c => c.ID == file.ConnectorID);
                if (connector == null)
                {
                    continue;
                }
                using (var stream = connector.GetFileStream(file))
                {
                    if (stream != null)
                    {
                        using (var reader = new System.IO.StreamReader(stream))
                        {
                            file.CachedContent = reader.ReadToEnd();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tests each link's address and sets its LinkStatus and StatusMessage: an address that is
        /// not an absolute http(s) URL is invalid, one with personalisation tags cannot be
        /// verified, otherwise the answer of the web server decides (success: active; redirect or
        /// not found: redirected or missing; other: failed; no answer: error).
        /// </summary>
        public static void TestLinks(List<EmbeddedLink> links)
        {
            if (links == null || links.Count == 0)
            {
                return;
            }
            using (var handler = new HttpClientHandler() { AllowAutoRedirect = false })
            using (var client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(30) })
            {
                foreach (var link in links)
                {
                    var address = link.Address?.Trim();
                    if (!string.IsNullOrEmpty(address) && address.Contains("({"))
                    {
                        link.LinkStatus = eLinkTestStatus.UnableToVerify;
                        link.StatusMessage = "The address is personalized";
                        continue;
                    }
                    if (!Uri.TryCreate(address, UriKind.Absolute, out Uri uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                    {
                        link.LinkStatus = eLinkTestStatus.InvalidURL;
                        link.StatusMessage = "The address is not a valid web address";
                        continue;
                    }
                    try
                    {
                        using (var response = client.Send(new HttpRequestMessage(HttpMethod.Get, uri), HttpCompletionOption.ResponseHeadersRead))
                        {
                            int code = (int)response.StatusCode;
                            if (response.IsSuccessStatusCode)
                            {
                                link.LinkStatus = eLinkTestStatus.LinkActive;
                            }
                            else if ((code >= 300 && code < 400) || response.StatusCode == System.Net.HttpStatusCode.NotFound)
                            {
                                link.LinkStatus = eLinkTestStatus.RedirectedOrMissingPage;
                            }
                            else
                            {
                                link.LinkStatus = eLinkTestStatus.LinkFailed;
                            }
                            link.StatusMessage = string.Format("{0} {1}", code, response.ReasonPhrase);
                        }
                    }
                    catch (Exception ex)
                    {
                        link.LinkStatus = eLinkTestStatus.TestReturnedError;
                        link.StatusMessage = ex.Message;
                    }
                }
            }
        }

        /// <summary>
        /// The address with the characters a URL cannot hold (spaces, ...) escaped; an address that
        /// is not an absolute URL only has its spaces escaped.
        /// </summary>
        public static string EncodeURL(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return url;
            }
            var trimmed = url.Trim();
            if (Uri.TryCreate(trimmed, UriKind.Absolute, out Uri uri))
            {
                return uri.AbsoluteUri;
            }
            return trimmed.Replace(" ", "%20");
        }

        /// <summary>
        /// True for a single address such as "name@example.com" (no display name, no list).
        /// </summary>
        public static bool IsEmailAddressValid(string emailAddress)
        {
            if (string.IsNullOrWhiteSpace(emailAddress))
            {
                return false;
            }
            var trimmed = emailAddress.Trim();
            try
            {
                var address = new System.Net.Mail.MailAddress(trimmed);
                return address.Address == trimmed && address.Host.Contains('.');
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// The text of an HTML document: scripts and styles dropped, line breaks for br, p, div and
        /// list items, entities decoded.
        /// </summary>
        public static string ConvertHtmlToText(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return html;
            }
            var document = new HtmlDocument();
            document.LoadHtml(html);
            var text = new System.Text.StringBuilder();
            AppendText(document.DocumentNode, text);
            return System.Text.RegularExpressions.Regex.Replace(text.ToString(), "(\\r?\\n){3,}", Environment.NewLine + Environment.NewLine).Trim();
        }

        private static void AppendText(HtmlNode node, System.Text.StringBuilder text)
        {
            switch (node.NodeType)
            {
                case HtmlNodeType.Comment:
                    return;
                case HtmlNodeType.Text:
                    text.Append(HtmlEntity.DeEntitize(node.InnerText));
                    return;
            }
            var name = node.Name.ToLowerInvariant();
            if (name == "script" || name == "style" || name == "head" || name == "title")
            {
                return;
            }
            if (name == "br")
            {
                text.AppendLine();
                return;
            }
            foreach (var child in node.ChildNodes)
            {
                AppendText(child, text);
            }
            if (name == "p" || name == "div" || name == "li" || name == "tr" || name == "h1" || name == "h2" || name == "h3" || name == "h4" || name == "h5" || name == "h6")
            {
                text.AppendLine();
            }
        }
    }
}
