/*
 * Collects what makes one email asset and then writes the asset's JSON. Sender and reply-to
 * details are fixed at Create; the name, subject, bodies, group, folder and field mapping are set
 * afterwards. UploadImageFiles rewrites the HTML in place, swapping image keys for hosted links.
 * ConfigureDynamicContentObject rewrites the HTML, text body and subject, swapping placeholders
 * for asset ids. The asset ids it gathers are what GetEmailAssetJson lists, so the JSON must be
 * written after both have run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.ChannelPlugins.Eloqua.DataFieldMapping;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Images;
using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// The email asset to create or update: sender, subject, HTML and text bodies with their
    /// field merges, the images to upload (cid: references in the HTML) and the dynamic content
    /// assets that its placeholders stand for.
    /// </summary>
    public class EmailObject
    {
        /// <summary>
        /// Filled by AddImageContentFiles and read only when the images are uploaded.
        /// </summary>
        private readonly List<ImageContentFile> _imageContentFiles = new List<ImageContentFile>();
        private readonly List<DynamicContentObject> _dynamicContentObjects = new List<DynamicContentObject>();
        /// <summary>
        /// Gets one id per dynamic content asset created or updated. GetEmailAssetJson references
        /// these ids.
        /// </summary>
        private readonly List<string> _dynamicContentIds = new List<string>();

        private EmailObject(string senderName, string senderEmail, string replyToName, string replyToEmail)
        {
            SenderName = senderName;
            SenderEmail = senderEmail;
            ReplyToName = replyToName;
            ReplyToEmail = replyToEmail;
        }

        public static EmailObject Create(string senderName, string senderEmail, string replyToName, string replyToEmail)
        {
            return new EmailObject(senderName, senderEmail, replyToName, replyToEmail);
        }

        /// <summary>
        /// Written into the JSON only for an update.
        /// </summary>
        public string EmailId { get; set; }
        public string Name { get; set; }
        public string SenderName { get; }
        public string SenderEmail { get; }
        public string ReplyToName { get; }
        public string ReplyToEmail { get; }
        public string Subject { get; set; }
        public string HtmlContent { get; set; }
        public string TextContent { get; set; }
        public string EmailGroupId { get; set; }
        public string FolderId { get; set; }
        public bool EmailTrackingEnabled { get; set; }
        public bool SendTextOnly { get; set; }
        public FieldMappingManager DataFieldMapping { get; set; }

        public bool HasImageFiles => _imageContentFiles.Any();

        /// <summary>
        /// Counts only objects with at least one detail. For a null DynamicContentDetails, null
        /// &gt; 0 is false, so that object does not count.
        /// </summary>
        public bool HasDynamicContentObjects => _dynamicContentObjects.Any(d => d.DynamicContentDetails?.Length > 0);

        public void AddImageContentFiles(IReadOnlyList<ImageContentFile> imageContentFiles)
        {
            // A null list adds nothing.
            if (imageContentFiles != null)
            {
                _imageContentFiles.AddRange(imageContentFiles);
            }
        }

        public void AddDynamicContentObject(DynamicContentObject dynamicContentObject)
        {
            // Null objects are ignored, so the loops below never meet one.
            if (dynamicContentObject != null)
            {
                _dynamicContentObjects.Add(dynamicContentObject);
            }
        }

        /// <summary>
        /// Uploads the images (or finds those already uploaded under the same file name) and
        /// points their cid: references in the HTML at the hosted images.
        /// </summary>
        public void UploadImageFiles(ActionInstanceEloqua actionInstance)
        {
            // The casts require a channel execution action on a ChannelEloqua. Any other type
            // throws InvalidCastException.
            var channel = (ChannelEloqua)((PelneRex.Resonance.Process.Dataflow.ProcessAction.ActionChannelExecution)actionInstance.ProcessAction).Channel;
            var uploader = ContentImageUploader.Create(_imageContentFiles);
            // A missing process instance, connection details or connection strings pass a null
            // database through the null-conditional chain instead of throwing.
            uploader.Upload(channel, actionInstance.ProcessInstance?.ConnectionDetails?.ConnectionStrings?.OperationDatabase);
            // Every cached key in the HTML is swapped for its hosted link. A null HtmlContent
            // stays null.
            foreach (var key in uploader.ImageLinkCachedKeys)
            {
                HtmlContent = HtmlContent?.Replace(key, uploader.GetImageLink(key));
            }
        }

        /// <summary>
        /// Creates or updates a dynamic content asset for each top-level dynamic content and puts
        /// the asset's id into the placeholders that stand for it.
        /// </summary>
        public void ConfigureDynamicContentObject(ActionInstanceEloqua actionInstance)
        {
            var channel = (ChannelEloqua)((PelneRex.Resonance.Process.Dataflow.ProcessAction.ActionChannelExecution)actionInstance.ProcessAction).Channel;
            foreach (var dynamicContentObject in _dynamicContentObjects)
            {
                // An object whose details are null is skipped.
                foreach (var info in dynamicContentObject.DynamicContentDetails ?? Array.Empty<DynamicContentInfo>())
                {
                    // The generated JSON is parsed so that the folder id can be added before it is
                    // sent.
                    var json = JObject.Parse(EloquaHelper.CreateDynamicContentJson(info, actionInstance));
                    if (!string.IsNullOrWhiteSpace(dynamicContentObject.FolderId))
                    {
                        json["folderId"] = dynamicContentObject.FolderId;
                    }
                    // Looks the asset up by its generated name, which depends only on the content
                    // id and the test flag. Running the same content again therefore updates the
                    // earlier asset instead of making another.
                    var existing = channel.HttpClientInstance.GetDynamicContent((string)json["name"]);
                    var asset = existing == null
                        ? channel.HttpClientInstance.CreateDynamicContent(json.ToString())
                        : channel.HttpClientInstance.UpdateDynamicContent(existing.Id, json.ToString());
                    // Every id is added, whether it came from a create or an update.
                    _dynamicContentIds.Add(asset.Id);
                    // The placeholder is the content id in braces, as
                    // CreateDynamicContentPlaceHolderSyntax wrote it. For an id g it is "{g}" in
                    // the hyphenated form.
                    var placeholder = EloquaHelper.DynamicContentPlaceHolderId(info.Content.ID);
                    // The id is replaced in the HTML, the text body and the subject alike. Any of
                    // these that is null stays null.
                    HtmlContent = HtmlContent?.Replace(placeholder, asset.Id);
                    TextContent = TextContent?.Replace(placeholder, asset.Id);
                    Subject = Subject?.Replace(placeholder, asset.Id);
                }
            }
        }

        /// <summary>
        /// The email asset's JSON; an update carries the asset's id.
        /// </summary>
        public string GetEmailAssetJson(bool isUpdate)
        {
            // Null bodies are written as empty strings. The plain text is always marked editable.
            var json = new JObject
            {
                ["type"] = "Email",
                ["name"] = Name,
                ["subject"] = Subject,
                ["senderName"] = SenderName,
                ["senderEmail"] = SenderEmail,
                ["replyToName"] = ReplyToName,
                ["replyToEmail"] = ReplyToEmail,
                ["isTracked"] = EmailTrackingEnabled,
                ["isPlainTextEditable"] = true,
                ["sendPlainTextOnly"] = SendTextOnly,
                ["plainText"] = TextContent ?? string.Empty,
                ["htmlContent"] = new JObject
                {
                    ["type"] = CommonNames.RawHtmlContent,
                    ["html"] = HtmlContent ?? string.Empty
                }
            };
            // A new asset has no id, and an update must carry the id of the asset it changes.
            if (isUpdate)
            {
                json["id"] = EmailId;
            }
            // Blank group and folder ids are left out instead of being sent empty.
            if (!string.IsNullOrWhiteSpace(EmailGroupId))
            {
                json["emailGroupId"] = EmailGroupId;
            }
            if (!string.IsNullOrWhiteSpace(FolderId))
            {
                json["folderId"] = FolderId;
            }
            // Only the mapping's contact field merges are referenced, by id. Without a mapping or
            // any merges, the fieldMerges key is left out.
            var fieldMerges = DataFieldMapping?.ContactFieldMerges ?? Array.Empty<FieldMerge>();
            if (fieldMerges.Any())
            {
                json["fieldMerges"] = new JArray(fieldMerges.Select(fm => new JObject { ["type"] = "FieldMerge", ["id"] = fm.Id }));
            }
            // Stays empty until ConfigureDynamicContentObject has run. Written before that, the
            // JSON has no dynamicContents key.
            if (_dynamicContentIds.Any())
            {
                json["dynamicContents"] = new JArray(_dynamicContentIds.Select(id => new JObject { ["type"] = "DynamicContent", ["id"] = id }));
            }
            return json.ToString();
        }
    }
}
