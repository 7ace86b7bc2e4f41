/*
 * Publishes a Facebook post or business offer for a channel execution, then reads back its
 * comments, reactions and page statistics. Broadcast checks the template and, when the picture is
 * not publicly reachable, copies it to the channel's web publish site under a new GUID folder. It
 * then personalizes the text and links, sends the post, and returns a "facebook" XML element
 * carrying msgID, isOffer and pageToken. GetResponseFeed and UpdateStateCounts read those same
 * attributes from a channel execution's Details XML to page through comments and to count comments
 * and reactions into fulfillment states. Every Graph call goes through a new FacebookConnection
 * built from the channel's credentials with ApiVersion.V7.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Xml.Linq;
    using PelneRex.Plugins.Exceptions;
    using PelneRex.Plugins.Globalization;
    using PelneRex.Resonance.Planning;
    using PelneRex.Resonance.Process.Interactions;
    using PelneRex.Resonance.Process.Interactions.Channels;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Resonance.Shared;
    using PelneRex.Shared.Commands;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared;
    using PelneRex.Resonance.Process.WorkflowInteraction;

    /// <summary>
    /// Broadcast instance bound to a ChannelFacebook. It holds no state of its own: the channel,
    /// template, offer and activity come from BroadcastInstanceBase, and each remote call builds a
    /// new connection.
    /// </summary>
    public class FacebookBroadcastInstance : BroadcastInstanceBase
    {
        /// <summary>
        /// The channel is handed to the base class, which stores it as Channel. FacebookChannel
        /// later casts it back to ChannelFacebook.
        /// </summary>
        public FacebookBroadcastInstance(ChannelFacebook channel) : base(channel)
        {
        }

        /// <summary>
        /// Casts the base Channel on every access. The constructor only accepts a ChannelFacebook,
        /// so the cast matches what was passed in.
        /// </summary>
        public ChannelFacebook FacebookChannel
        {
            get
            {
                return (ChannelFacebook)this.Channel;
            }
        }

        /// <summary>
        /// Builds one BroadcastResponseItem per comment on the stored post, following the paging
        /// cursor until no next page is reported. Only channelEx is read here. Any exception is
        /// logged and rethrown unchanged.
        /// </summary>
        public override List<BroadcastResponseItem> GetResponseFeed(ChannelExecution channelEx, string feedType, string opsDBConnection, PelneRex.Resonance.DatabaseMapping.DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                var responses = new List<BroadcastResponseItem>();

                // Parses Details, takes its first child element and then that child's "facebook"
                // element. If any step yields null, root is null and the method returns an empty
                // list.
                XElement root = PelneRex.Shared.DataModels.ContextHelper.ConvertStringtoXML(channelEx.Details)?.Elements().FirstOrDefault()?.Element("facebook");

                // A post ID is required before any request is made. Without msgID no remote call
                // happens and the empty list is returned.
                if (root?.Attribute("msgID") != null)
                {
                    string entry = root.Attribute("msgID")?.Value;

                    // The loop runs at least once. It stops after the first response that lacks a
                    // full paging block.
                    bool nextPage = true;
                    string after = string.Empty;
                    while (nextPage)
                    {
                        // Requests 25 comments per page. On the first pass the cursor is the empty
                        // string. After that it is the "after" value taken from the previous page.
                        XElement comments = this.RetreivePostComments(entry, 25, after);

                        // Continuing needs all four parts: paging, its next attribute, cursors,
                        // and the cursor's after attribute. If any is missing, this becomes the
                        // last page, but its data elements are still merged below.
                        if (comments.Element("paging") != null && comments.Element("paging")?.Attribute("next") != null && comments.Element("paging")?.Element("cursors") != null && comments.Element("paging")?.Element("cursors")?.Attribute("after") != null)
                        {
                            after = comments.Element("paging")?.Element("cursors")?.Attribute("after")?.Value;
                        }
                        else
                        {
                            nextPage = false;
                        }

                        if (comments.Element("data") != null)
                        {
                            // Merge the results
                            foreach (XElement comment in comments.Elements("data"))
                            {
                                // Every item from this post shares OriginalMessageID, the post's
                                // msgID, and the execution's ID. The comment's own id and text
                                // come from the data element's attributes and may be null.
                                var r = new BroadcastResponseItem()
                                {
                                    OriginalMessageID = entry,
                                    ChannelExecutionID = channelEx.ChannelExecutionID,
                                    MessageID = comment.Attribute("id")?.Value,
                                    Message = comment.Attribute("message")?.Value,
                                };

                                XElement from = comment.Element("from");

                                // The author block is optional. A comment with no "from" element
                                // keeps UserName, UserID and PictureURL unset.
                                if (from?.Attribute("name") != null)
                                {
                                    r.UserName = from.Attribute("name")?.Value;
                                }

                                if (from?.Attribute("id") != null)
                                {
                                    // The profile picture address is built from the author's user
                                    // ID on the Graph host, so it is set only when an ID exists.
                                    r.UserID = from.Attribute("id")?.Value;
                                    r.PictureURL = string.Format("https://graph.facebook.com/{0}/picture", r.UserID);
                                }

                                // DateTime.TryParse uses the current culture and leaves MinValue
                                // when parsing fails. So a missing or unparseable created_time
                                // ends up as MinValue.
                                DateTime createdTime = DateTime.MinValue;

                                if (comment.Attribute("created_time") != null)
                                { DateTime.TryParse(comment.Attribute("created_time")?.Value, out createdTime); }

                                // MinValue marks "no usable time", and the local current time
                                // replaces it. Such comments therefore carry the time they were
                                // read, not the time they were posted.
                                if (createdTime == DateTime.MinValue) { createdTime = DateTime.Now; }

                                r.MessageTimestamp = createdTime;

                                responses.Add(r);
                            }
                        }
                    }
                }

                return responses;
            }
            catch (Exception ex)
            {
                // Logs the failure as a business error. The bare throw then rethrows the original
                // exception with its stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sends the configured template to Facebook and returns the "facebook" element that
        /// identifies the published item. Order matters: the picture is uploaded first so
        /// PictureURL is set before SendPost or CreateOffer reads the template. The template object
        /// itself is changed, including Message, Link and PictureURL.
        /// </summary>
        protected override XElement Broadcast()
        {
            try
            {
                // A missing template raises a user-facing exception. A template of the wrong type
                // raises a different exception type.
                if (this.Template == null)
                {
                    throw FacebookUserException.FacebookTemplateIsNotProvided();
                }

                if (!(this.Template is FacebookPostTemplate))
                {
                    throw FacebookPelneRexException.FacebookTemplateIsNotOfTheCorrectType();
                }

                var template = (FacebookPostTemplate)this.Template;
                // The connection is created before the picture upload, but it is used only after
                // the upload succeeds.
                var fbConnection = this.GetNewFacebookConnection();

                // Picture handling runs only when the template names an ImageContentFile source
                // and an asset is set. Otherwise PictureURL is left as the template already had
                // it.
                if (template.PictureSource == PictureSource.ImageContentFile && template.PictureAsset != null)
                {
                    // A copy is needed for an internal ImageContentFile, or for an external file
                    // that is not publicly accessible. A public external file keeps its own
                    // address in the else branch below.
                    if (template.PictureAsset is ImageContentFile ||
                        (template.PictureAsset is ExternalFileObject extFile && !extFile.IsPubliclyAccessible))
                    {
                        // A new GUID per broadcast gives the copied image its own folder. Two
                        // broadcasts that use files with the same name then write to different
                        // paths.
                        var guid = Guid.NewGuid();

                        var recordID = guid.ToString();

                        // Copying needs a publish site that supplies both the storage target and
                        // the public WebSiteURL. Without one the broadcast fails before anything
                        // is written.
                        if (this.FacebookChannel.WebPublishSiteMap == null)
                        {
                            throw FacebookPelneRexException.ChannelMustBeConfiguredWithAWebPublishSite();
                        }

                        // Each supported method ends by setting PictureURL to
                        // WebSiteURL/recordID/fileName. Any other method throws.
                        switch (this.FacebookChannel.WebPublishSiteMap.PublishMethod)
                        {
                            case WebPublishMethod.SFTP:
                                {
                                    // First create the directory.
                                    var creatNewDirectory = this.FacebookChannel.WebPublishSiteMap.FTPLocation.GetCreatSFTPDirectoryCommand(recordID, true);
                                    // RequestCommand reports failure through its out parameter
                                    // instead of throwing. The exception is thrown here so no
                                    // upload is tried without the directory.
                                    this.RequestCommand(creatNewDirectory, out var ex);

                                    if (ex != null)
                                    {
                                        throw ex;
                                    }

                                    // Loads the asset's bytes and reports the detected format. The
                                    // format is used below to choose the file extension.
                                    var imageStream = ContentHelper.GetImageStream(this.OperationsConnectionString, new EmbeddedImageURL() { ImageFile = template.PictureAsset }, true, out ImageAssetFormat format);

                                    // A null or empty byte array means the image could not be
                                    // loaded. It fails with the asset's name.
                                    if (imageStream == null || !imageStream.Any())
                                    {
                                        throw FacebookPelneRexException.ImageNotFound(template.PictureAsset.Name);
                                    }

                                    string pictureServerFileName;

                                    // Then move the image over.
                                    using (var ms = new MemoryStream(imageStream))
                                    {
                                        string fileName;
                                        // Assets that are not IImageContent keep their own name.
                                        // Image content is named by its ID, and the extension
                                        // comes from nested GetExtension calls: the inner call's
                                        // result, with ".jpg" as its second argument, is passed as
                                        // the second argument of the outer call.
                                        if (!(template.PictureAsset is IImageContent imageFile))
                                        {
                                            fileName = template.PictureAsset.Name;
                                        }
                                        else
                                        {
                                            fileName = imageFile.ID.ToString() + ContentHelper.GetExtension(imageFile.ImageFormat, ContentHelper.GetExtension(format, ".jpg"));
                                        }

                                        var moveImageCommand = this.FacebookChannel.WebPublishSiteMap.FTPLocation.GetSendToSFTPCommand(fileName, recordID, ms, false, true);

                                        // The public URL uses the command's DestinationFileName
                                        // rather than fileName. The name on the server may
                                        // therefore differ from the one requested.
                                        pictureServerFileName = moveImageCommand.DestinationFileName;

                                        // The same ex variable is reused. It is checked after the
                                        // using block, so the memory stream is disposed before the
                                        // exception is thrown.
                                        this.RequestCommand(moveImageCommand, out ex);
                                    }

                                    if (ex != null)
                                    {
                                        throw ex;
                                    }

                                    // The result has the form WebSiteURL/recordID/fileName. For
                                    // example, site "S", folder "G" and file "F" give "S/G/F".
                                    template.PictureURL = $"{this.FacebookChannel.WebPublishSiteMap.WebSiteURL}/{recordID}/{pictureServerFileName}";
                                    break;
                                }

                            case WebPublishMethod.ExternalContentProvider:
                                {
                                    // Creates the root folder first and then the record's folder
                                    // under it. Only the second result is used as the upload
                                    // target.
                                    var contentRoot = this.FacebookChannel.WebPublishSiteMap.ExternalContentProvider;
                                    contentRoot.CreateFolderPath(this.FacebookChannel.WebPublishSiteMap.ExternalContentRootFolderName, "/");
                                    var folder = contentRoot.CreateFolderPath(this.FacebookChannel.WebPublishSiteMap.ExternalContentRootFolderName, recordID);

                                    // Then move the image over.
                                    var imageStream = ContentHelper.GetImageStream(this.OperationsConnectionString, new EmbeddedImageURL() { ImageFile = template.PictureAsset }, true, out ImageAssetFormat format);

                                    // Same empty-image check as the SFTP branch, made after the
                                    // folders already exist.
                                    if (imageStream == null || !imageStream.Any())
                                    {
                                        throw FacebookPelneRexException.ImageNotFound(template.PictureAsset.Name);
                                    }

                                    string fileName;

                                    using (var ms = new MemoryStream(imageStream))
                                    {
                                        if (!(template.PictureAsset is IImageContent imageFile))
                                        {
                                            fileName = template.PictureAsset.Name;
                                        }
                                        else
                                        {
                                            fileName = imageFile.ID.ToString() + ContentHelper.GetExtension(imageFile.ImageFormat, ContentHelper.GetExtension(format, ".jpg"));
                                        }

                                        // The uploaded file name is the one built just above. The
                                        // URL below uses that same name.
                                        contentRoot.UploadFileStream(folder, fileName, ms, true);
                                    }

                                    // Unlike the SFTP branch, the URL here uses the locally built
                                    // fileName, because no destination name is returned.
                                    template.PictureURL = $"{this.FacebookChannel.WebPublishSiteMap.WebSiteURL}/{recordID}/{fileName}";
                                    break;
                                }

                            case WebPublishMethod.NetworkCopy:
                                {
                                    // Check if a directory with this GUID exist and if not create a new folder
                                    if (!Directory.Exists(recordID))
                                    {
                                        // Directory.CreateDirectory does nothing when the folder
                                        // already exists. The combined RootFolderPath/recordID
                                        // folder is therefore present either way before the file
                                        // is written.
                                        Directory.CreateDirectory(Path.Combine(this.FacebookChannel.WebPublishSiteMap.RootFolderPath, recordID));
                                    }

                                    // Same image load and empty check as the other branches.
                                    var imageStream = ContentHelper.GetImageStream(this.OperationsConnectionString, new EmbeddedImageURL() { ImageFile = template.PictureAsset }, true, out ImageAssetFormat format);

                                    if (imageStream == null || !imageStream.Any())
                                    {
                                        throw FacebookPelneRexException.ImageNotFound(template.PictureAsset.Name);
                                    }

                                    // Create a stream from the image object and save it to the new folder
                                    using (var ms = new MemoryStream(imageStream))
                                    {
                                        string fileName = template.PictureAsset.Name;

                                        if (template.PictureAsset is IImageContent imageFile)
                                        {
                                            // In this branch the extension comes only from the
                                            // detected format, with ".jpg" as the second argument.
                                            // The asset's own ImageFormat is not consulted as it
                                            // is in the other two branches.
                                            fileName = imageFile.ID.ToString() + ContentHelper.GetExtension(format, ".jpg");
                                        }

                                        using (var fileStream = System.IO.File.Create(Path.Combine(this.FacebookChannel.WebPublishSiteMap.RootFolderPath, recordID, fileName)))
                                        {
                                            // Rewinds the memory stream so the whole image is
                                            // copied into the new file.
                                            ms.Seek(0, SeekOrigin.Begin);
                                            ms.CopyTo(fileStream);
                                            fileStream.Close();
                                            // PictureURL is set only after the file has been
                                            // written. If the copy throws, the template is left
                                            // unchanged.
                                            template.PictureURL = $"{this.FacebookChannel.WebPublishSiteMap.WebSiteURL}/{recordID}/{fileName}";
                                        }
                                    }
                                }

                                break;

                            default:
                                // Publish methods other than SFTP, ExternalContentProvider and
                                // NetworkCopy are rejected.
                                throw FacebookPelneRexException.PublishLocationTypeNotSupported();
                        }
                    }
                    else
                    {
                        // A publicly accessible external file is linked directly by its FileURL,
                        // and no copy is made. Other asset types that reach this branch leave
                        // PictureURL unchanged.
                        if (template.PictureAsset is ExternalFileObject fileObj)
                        {
                            template.PictureURL = fileObj.FileURL;
                        }
                    }
                }

                // Standard posts and business offers produce the same "facebook" element shape.
                // Only isOffer and the form of msgID differ.
                if (template.Type == PostType.StandardPost)
                {
                    // Personalization is applied to the template in place, so the text sent is the
                    // personalized text.
                    template.Message = this.GetPersonalizedContent(template.Message);

                    if (template.AttachLink && !string.IsNullOrWhiteSpace(template.Link))
                    {
                        // The link is personalized only when it is both attached and non-blank.
                        template.Link = this.PersonalizeLink(template.Link, template.Link);
                    }

                    FacebookAction action = null;

                    // The channel's post action is used when the template does not override it,
                    // the channel requires one, and one is configured. When the template overrides
                    // it, the template's own action is used if present. In every other case action
                    // stays null and no action is sent.
                    if ((!template.IsChannelPostActionOverridden) && this.FacebookChannel.IsPostActionRequired && this.FacebookChannel.PostAction != null)
                    {
                        action = new FacebookAction() { Name = this.FacebookChannel.PostAction.Name, Link = this.FacebookChannel.PostAction.Link };
                    }
                    else if (template.IsChannelPostActionOverridden && template.PostActionOverride != null)
                    {
                        action = new FacebookAction() { Name = template.PostActionOverride.Name, Link = template.PostActionOverride.Link };
                    }

                    // The null-conditional check skips personalization both when there is no
                    // action and when its link is blank.
                    if (!string.IsNullOrWhiteSpace(action?.Link))
                    {
                        action.Link = this.PersonalizeLink(action.Link, action.Link);
                    }

                    // "me" posts as the authenticated user. Choosing a page switches the target to
                    // the page ID and the token to the page token, so the post is made as the
                    // page.
                    string facebookID = "me";

                    // Check that a page is selected or not. Use page ID if selected page
                    if (template.FacebookPage != null)
                    {
                        facebookID = template.FacebookPage.PageID;

                        // Replace page token(user access token) with page access token
                        fbConnection.ReplaceUserTokenWithPageToken(template.FacebookPage.PageToken);
                    }

                    // SendPost returns the ID of the new post. It is stored as msgID and later
                    // read back by GetResponseFeed and UpdateStateCounts.
                    string messageID = fbConnection.SendPost(template, action, facebookID);

                    XElement responseData = new XElement("facebook");
                    responseData.SetAttributeValue("msgID", messageID);
                    responseData.SetAttributeValue("isOffer", false);
                    // Records the page token so later reads can use it. It is null when no page is
                    // chosen, and then no attribute is written.
                    responseData.SetAttributeValue("pageToken", template.FacebookPage?.PageToken);
                    return responseData;
                }
                else if (template.Type == PostType.OfferForBusiness)
                {
                    // The offer ID is prefixed with "pageID_" when a page is set. For example,
                    // page "123" and offer "456" give msgID "123_456". UpdateStateCounts uses the
                    // presence of '_' to decide whether to look up the owner.
                    string responseData = fbConnection.CreateOffer(template);
                    string pageID = string.Empty;

                    if (template.FacebookPage != null)
                    {
                        pageID = template.FacebookPage.PageID;
                        pageID += '_';
                    }

                    XElement data = new XElement("facebook");
                    data.SetAttributeValue("msgID", pageID + responseData);
                    data.SetAttributeValue("isOffer", true);
                    data.SetAttributeValue("pageToken", template.FacebookPage?.PageToken);
                    return data;
                }
                else
                {
                    // Specified an incorrect message type.
                    return new XElement("facebook");
                }
            }
            catch (WebException ex)
            {
                // For a WebException, the response headers are searched for a "(#" error marker.
                // Everything from that point on is written to the instance log before the common
                // logging and rethrow.
                string errorResponse = ex.Response?.Headers?.ToString();

                if (errorResponse?.IndexOf("(#", StringComparison.Ordinal) >= 0)
                {
                    string error = errorResponse.Substring(errorResponse.IndexOf("(#", StringComparison.Ordinal));
                    this.AddLogMessage($"Error received from Facebook: {error}");
                }

                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the activity text shown for this broadcast. It returns null for a non-Facebook
        /// template, a formatted sentence for the two known post types, and an empty string for any
        /// other type.
        /// </summary>
        protected override string GetPulseMessage()
        {
            // Check if it is a FacebookPostTemplate or not.
            if (!(this.Template is FacebookPostTemplate))
            {
                return null;
            }

            var template = (FacebookPostTemplate)this.Template;

            if (template.Type == PostType.StandardPost)
            {
                // Grab up to the first 50 characters of the text.
                var substr = template.Message;
                // Text longer than 50 characters is cut to 50 and "..." is appended. A
                // 60-character message becomes 53 characters.
                if (substr.Length > 50)
                {
                    substr = substr.Substring(0, 50) + "...";
                }

                // Placeholders are filled in this order: the text excerpt, the channel name, the
                // offer name and the activity name. The invariant culture is used.
                return string.Format(
                    CultureInfo.InvariantCulture,
                    Shared.HasBeenPostedViaChannelAsPartOfOfferByActivity,
                    substr,
                    this.Channel.Name,
                    this.OfferName,
                    this.ActivityName);
            }
            else if (template.Type == PostType.OfferForBusiness)
            {
                // For offers, the offer title is used as-is, with no truncation.
                var substr = template.OfferForBusiness.Title;

                return string.Format(
                    CultureInfo.InvariantCulture,
                    Shared.HasBeenPostedViaChannelAsPartOfOfferForBusinessByActivity,
                    substr,
                    this.Channel.Name,
                    this.OfferName,
                    this.ActivityName);
            }

            // An empty string, unlike the null above, means the template is a Facebook post of a
            // type with no message.
            return string.Empty;
        }

        /// <summary>
        /// Returns the authenticated user's details through a new connection. Failures are logged
        /// and rethrown.
        /// </summary>
        public XElement GetCurrentUserDetails()
        {
            try
            {
                return this.GetNewFacebookConnection().GetCurrentUserDetails();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Fetches one post by ID, passing an empty string as the second argument.
        /// </summary>
        public XElement RetreivePost(string id)
        {
            try
            {
                return this.GetNewFacebookConnection().RetreivePost(id, string.Empty);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Fetches a post's comments with no paging arguments.
        /// </summary>
        public XElement RetreivePostComments(string id)
        {
            try
            {
                return this.GetNewFacebookConnection().RetreivePostComments(id);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Paged form used by GetResponseFeed: limit sets the page size and code is the cursor from
        /// the previous page.
        /// </summary>
        public XElement RetreivePostComments(string id, int limit, string code)
        {
            try
            {
                return this.GetNewFacebookConnection().RetreivePostComments(id, limit, code);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Fetches post information with the stored page token. UpdateStateCounts uses it to look
        /// for offers.
        /// </summary>
        public XElement RetreivePostInfo(string id, string pageToken)
        {
            try
            {
                return this.GetNewFacebookConnection().GetPostInfo(id, pageToken);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Despite its name, this returns the comment summary whose total_count UpdateStateCounts
        /// adds up.
        /// </summary>
        public XElement RetrievePostComments(string id, string pageToken)
        {
            try
            {
                return this.GetNewFacebookConnection().GetCommentsSummary(id, pageToken);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns one Reaction per reaction on the post. UpdateStateCounts groups these by
        /// ReactionType.
        /// </summary>
        public List<Reaction> RetreiveReactionsInfo(string id, string pageToken)
        {
            try
            {
                return this.GetNewFacebookConnection().GetReactions(id, pageToken);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// For each active execution, reads the Facebook post IDs stored in Details and writes
        /// Likes, Comments and five other reaction counts into the channel's fulfillment states. If
        /// the execution is an offer or any remote call fails, its stored results are removed
        /// instead. The seven states are looked up by name once and shared by all executions.
        /// </summary>
        public void UpdateStateCounts(ChannelFacebook channel, InteractionWorkflowDataContext dataContext, List<ChannelExecution> activeFulfillmentActivities)
        {
            try
            {
                // Grab states
                var likes = channel.ChannelFulfillmentMetrics.GetState("Likes");
                // States are fetched by fixed names. These are the same names written to in the
                // update calls below.
                var comments = channel.ChannelFulfillmentMetrics.GetState("Comments");

                var loves = channel.ChannelFulfillmentMetrics.GetState("Loves");
                var wows = channel.ChannelFulfillmentMetrics.GetState("Wows");
                var hahas = channel.ChannelFulfillmentMetrics.GetState("Hahas");
                var sads = channel.ChannelFulfillmentMetrics.GetState("Sads");
                var angrys = channel.ChannelFulfillmentMetrics.GetState("Angrys");

                // Executions are processed one by one. A failure in one execution's remote calls
                // does not stop the others.
                foreach (ChannelExecution ex in activeFulfillmentActivities)
                {
                    // If Details cannot be turned into XML, the execution is skipped completely:
                    // nothing is written and nothing is removed.
                    var elements = PelneRex.Shared.DataModels.ContextHelper.ConvertStringtoXML(ex.Details);

                    if (elements != null)
                    {
                        // Counters are reset for each execution, so counts never carry over
                        // between executions.
                        int likesCount = 0;
                        int commentsCount = 0;

                        int lovesCount = 0;
                        int wowsCount = 0;
                        int hahasCount = 0;
                        int sadsCount = 0;
                        int angrysCount = 0;

                        bool encounteredError = false;
                        bool isOffer = false;

                        // If it's an offer for business, don't look for comments.
                        foreach (XElement msg in elements.Elements())
                        {
                            // Once one message is flagged as an offer, isOffer stays true for the
                            // rest of this execution. Convert.ToBoolean throws on values other
                            // than "true" or "false", and that exception reaches the outer catch.
                            if (msg.Element("facebook") != null && msg.Element("facebook").Attribute("isOffer") != null && Convert.ToBoolean(msg.Element("facebook").Attribute("isOffer").Value))
                            {
                                isOffer = true;
                            }

                            // Only messages with a msgID are queried, and only while no offer has
                            // been seen.
                            if (!isOffer && msg.Element("facebook") != null && msg.Element("facebook").Attribute("msgID") != null)
                            {
                                string id = msg.Element("facebook").Attribute("msgID").Value;

                                try
                                {
                                    // The page token is optional. An empty string is passed when
                                    // the post was made without a page.
                                    string pageToken = string.Empty;
                                    if (msg.Element("facebook").Attribute("pageToken") != null)
                                    {
                                        pageToken = msg.Element("facebook").Attribute("pageToken").Value;
                                    }

                                    XElement response = this.RetreivePostInfo(id, pageToken);

                                    // Check if its an offer. If its an offer we want outsider the for each loop
                                    if (response.Element("status") != null && response.Element("summary").Attribute("type") != null && response.Element("summary").Attribute("type").ToString() == "offer")
                                    {
                                        // Leaves the message loop without setting isOffer or
                                        // encounteredError. Counts gathered from earlier messages
                                        // are still written below.
                                        break;
                                    }

                                    // Comment totals are added across all of the execution's
                                    // messages. For example, two posts with 3 and 4 comments give
                                    // 7.
                                    response = this.RetrievePostComments(id, pageToken);

                                    if (response.Element("summary")?.Attribute("total_count") != null && int.TryParse(response.Element("summary").Attribute("total_count")?.Value, out int count))
                                    {
                                        commentsCount += count;
                                    }

                                    // IDs without '_' are prefixed with the owner's ID from
                                    // GetFrom before reactions are read. For example, post "456"
                                    // owned by "123" becomes "123_456", the same form used for
                                    // offers with a page.
                                    if (!id.Contains('_'))
                                    {
                                        var fromRsp = this.GetFrom(id);

                                        var fromElement = fromRsp.Element("from");

                                        if (fromElement.Attribute("id") != null && fromElement.Attribute("id")?.Value != null)
                                        {
                                            id = fromElement.Attribute("id").Value + '_' + id;
                                        }
                                    }

                                    // The reaction counts are assigned from this message's list,
                                    // while commentsCount is summed across messages.
                                    var reactionList = this.RetreiveReactionsInfo(id, pageToken);

                                    likesCount = reactionList.Where(r => r.Type == ReactionType.Like).Count();

                                    lovesCount = reactionList.Where(r => r.Type == ReactionType.Love).Count();
                                    wowsCount = reactionList.Where(r => r.Type == ReactionType.Wow).Count();
                                    hahasCount = reactionList.Where(r => r.Type == ReactionType.Haha).Count();
                                    sadsCount = reactionList.Where(r => r.Type == ReactionType.Sad).Count();
                                    angrysCount = reactionList.Where(r => r.Type == ReactionType.Angry).Count();
                                }
                                catch
                                {
                                    // Any failure in these remote calls marks the execution and
                                    // stops reading its remaining messages. The else branch below
                                    // then removes its results rather than writing partial counts.
                                    encounteredError = true;
                                    break;
                                }
                            }
                        }

                        if (!isOffer && !encounteredError)
                        {
                            // Update listeners
                            DateTime now = DateTime.UtcNow;
                            // All seven states get the same UTC timestamp, so the counts from one
                            // pass share a single time.
                            PlanFulfillmentHelper.UpdateStateResults(dataContext, ex, likes.ID, likes.Name, channel.Name, likesCount, now, false, true, null);
                            PlanFulfillmentHelper.UpdateStateResults(dataContext, ex, comments.ID, comments.Name, channel.Name, commentsCount, now, false, true, null);

                            PlanFulfillmentHelper.UpdateStateResults(dataContext, ex, loves.ID, loves.Name, channel.Name, lovesCount, now, false, true, null);
                            PlanFulfillmentHelper.UpdateStateResults(dataContext, ex, wows.ID, wows.Name, channel.Name, wowsCount, now, false, true, null);
                            PlanFulfillmentHelper.UpdateStateResults(dataContext, ex, hahas.ID, hahas.Name, channel.Name, hahasCount, now, false, true, null);
                            PlanFulfillmentHelper.UpdateStateResults(dataContext, ex, sads.ID, sads.Name, channel.Name, sadsCount, now, false, true, null);
                            PlanFulfillmentHelper.UpdateStateResults(dataContext, ex, angrys.ID, angrys.Name, channel.Name, angrysCount, now, false, true, null);
                        }
                        else
                        {
                            // Offers and executions with a failed read have their stored results
                            // removed.
                            WorkflowHelper.RemoveChannelExecutionsResults(dataContext.Context, ex.ChannelExecutionID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Lists the pages available to the channel's user. The connection is built with the same
        /// arguments as GetNewFacebookConnection.
        /// </summary>
        public XElement GetUserPages()
        {
            try
            {
                var fbConnection = new FacebookConnection(
                                       this.FacebookChannel.ClientID,
                                       this.FacebookChannel.ClientSecret,
                                       this.FacebookChannel.AuthToken,
                                       this.FacebookChannel.RedirectUri,
                                       this.FacebookChannel.PermissionScope,
                                       ApiVersion.V7,
                                       null,
                                       0,
                                       null);

                return fbConnection.GetUserPages();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the details of the page with the given ID.
        /// </summary>
        public XElement GetPageDetails(string id)
        {
            try
            {
                var fbConnection = new FacebookConnection(
                                       this.FacebookChannel.ClientID,
                                       this.FacebookChannel.ClientSecret,
                                       this.FacebookChannel.AuthToken,
                                       this.FacebookChannel.RedirectUri,
                                       this.FacebookChannel.PermissionScope,
                                       ApiVersion.V7,
                                       null,
                                       0,
                                       null);

                return fbConnection.GetPageDetails(id);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the weekly total reach for the given ID.
        /// </summary>
        public XElement GetWeeklyTotalReach(string id)
        {
            try
            {
                var fbConnection = new FacebookConnection(
                                       this.FacebookChannel.ClientID,
                                       this.FacebookChannel.ClientSecret,
                                       this.FacebookChannel.AuthToken,
                                       this.FacebookChannel.RedirectUri,
                                       this.FacebookChannel.PermissionScope,
                                       ApiVersion.V7,
                                       null,
                                       0,
                                       null);

                return fbConnection.GetWeeklyTotalReach(id);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the people-engaged figure for the given ID.
        /// </summary>
        public XElement GetPeopleEngaged(string id)
        {
            try
            {
                var fbConnection = new FacebookConnection(
                                       this.FacebookChannel.ClientID,
                                       this.FacebookChannel.ClientSecret,
                                       this.FacebookChannel.AuthToken,
                                       this.FacebookChannel.RedirectUri,
                                       this.FacebookChannel.PermissionScope,
                                       ApiVersion.V7,
                                       null,
                                       0,
                                       null);

                return fbConnection.GetPeopleEngaged(id);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the object's "from" block. UpdateStateCounts reads its id attribute to build the
        /// owner-prefixed post ID.
        /// </summary>
        public XElement GetFrom(string id)
        {
            try
            {
                var fbConnection = new FacebookConnection(
                                       this.FacebookChannel.ClientID,
                                       this.FacebookChannel.ClientSecret,
                                       this.FacebookChannel.AuthToken,
                                       this.FacebookChannel.RedirectUri,
                                       this.FacebookChannel.PermissionScope,
                                       ApiVersion.V7,
                                       null,
                                       0,
                                       null);

                return fbConnection.GetObjectFrom(id);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds a new connection on each call, and nothing is cached. Each call therefore starts
        /// from the channel's current ClientID, secret, AuthToken, redirect URI and scope. A page
        /// token set by ReplaceUserTokenWithPageToken affects only the connection it was set on.
        /// </summary>
        private FacebookConnection GetNewFacebookConnection()
        {
            var fbConnection = new FacebookConnection(
                this.FacebookChannel.ClientID,
                this.FacebookChannel.ClientSecret,
                this.FacebookChannel.AuthToken,
                this.FacebookChannel.RedirectUri,
                this.FacebookChannel.PermissionScope,
                ApiVersion.V7,
                null,
                0,
                null);
            return fbConnection;
        }
    }
}
