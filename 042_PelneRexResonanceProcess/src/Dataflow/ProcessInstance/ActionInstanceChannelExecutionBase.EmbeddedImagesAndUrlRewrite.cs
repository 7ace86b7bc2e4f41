using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Messages;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public abstract partial class ActionInstanceChannelExecutionBase : ActionInstanceDataflowBase, IActionInstanceChannelExecution
    {
        protected void UploadEmbeddedImageContent()
        {
            IContentManagementConnector? connector = null;
            EmailTemplate? emailTemplate = null;

            try
            {
                // Use nested try here so the inner catch can present a rich error message that
                // includes the email template ID and name for additional context, while the
                // outer finally always detaches the connector's command handler
                try
                {
                    var channelExecution = this.ProcessAction as ActionChannelExecution;
                    var processInstance = this.ProcessInstance;

                    if (channelExecution == null || processInstance == null)
                    {
                        // Nothing to do
                        return;
                    }

                    var channel = channelExecution.Channel as ChannelEmailBase;
                    if (channel == null)
                    {
                        return;
                    }

                    // Skip the uploading process if provider supports built in Image Hosting
                    if (channel.IsImageHostingSupported)
                    {
                        LogCurrentActivity(PelneRex.Shared.Globalization.Shared.ChannelSupportsBuiltInImageHostingUploadingEmbeddedImagesWillBeIgnored);
                        return;
                    }


                    LogCurrentActivity(PelneRex.Shared.Globalization.Shared.CurrentChannelIsInitializingToUploadImages);

                    emailTemplate = channelExecution.OfferTemplate as EmailTemplate;

                    // Only HTML based content
                    if (emailTemplate == null || emailTemplate.HTMLContent == null)
                    {
                        LogCurrentActivity(PelneRex.Shared.Globalization.Shared.OnlyHTMLBasedContentIsSupportedToUploadEmbeddedImages);
                        return;
                    }

                    var embeddedImageUrls = emailTemplate.GetEmbeddedImageContent();

                    // If there are no HTML images, then exit
                    if (embeddedImageUrls == null || !embeddedImageUrls.Any())
                    {
                        LogCurrentActivity(PelneRex.Shared.Globalization.Shared.EmailContentDoesNotHaveAnyEmbeddedImages);
                        return;
                    }

                    // Exit if External Folder is not set
                    if (channel.ExternalFolder == null)
                    {
                        LogCurrentActivity(PelneRex.Shared.Globalization.Shared.ChannelExternalFolderWasNotSetUploadingEmbeddedImagesFailed);
                        return;
                    }

                    // A new storage context is opened on every call, so connector configuration
                    // changes are picked up per execution.
                    var connectorConfig = new StorageDataContext(processInstance.ConnectionStrings.OperationDatabase).GetObjectCollection(typeof(ContentManagementConnectors)) as ContentManagementConnectors;

                    if (connectorConfig == null)
                    {
                        throw DataflowException.NoExternalContentConnectorsHaveBeenConfigured();
                    }

                    // Get Content connector
                    connector = connectorConfig.GetObject(channel.ExternalFolder.ConnectorID);
                    if (connector == null)
                    {
                        throw DataflowException.ExternalContentConnectorWithIdNotFound(channel.ExternalFolder.ConnectorID);
                    }

                    // The connector raises command requests during folder reads and uploads. They
                    // are routed to the process instance only while this handler is attached, and
                    // the finally block always detaches it.
                    connector.OnCommandRequest += this.connector_OnCommandRequest;

                    // Clear any prior bad results
                    _uploadedImageContents.Clear();

                    var imageCounter = 1;
                    var fileID = string.Empty;
                    var fileName = string.Empty;
                    var externalFolderItem = channel.ExternalFolder.GetFolderItem();

                    // Read contents of the External Folder
                    var folderContents = connector
                        .GetFolderContents(externalFolderItem, true, [])
                        .OfType<ContentManagementFileItem>()
                        .ToList();

                    ContentManagementFileItem? existingContentAssest = null;

                    // Upload each image content
                    foreach (var image in embeddedImageUrls)
                    {
                        LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.UploadingEmbeddedImageContentWithFormat, imageCounter));

                        // Get the image stream
                        using var imgStream = new System.IO.MemoryStream(ContentHelper.GetImageStream(processInstance.ConnectionStrings.OperationDatabase, image, generateFake: true, out var imageAssetFormat));

                        // Dashes are stripped so the image ID is a compact key. The same string
                        // names the uploaded file and keys _uploadedImageContents, so Add throws
                        // on a duplicate image ID; the catch below wraps that exception.
                        fileID = image.ImageFile.ID.ToString().Replace("-", string.Empty);
                        // The name is built from the image ID, the image name with spaces as
                        // underscores, the channel execution ID and the extension, with ".jpg" as
                        // the default. For example, image "Hero Banner" in execution 42 becomes
                        // "NORTALIA<32 hex chars>_Hero_Banner42.jpg". Including the execution ID makes
                        // each execution upload its own copy.
                        fileName = $"NORTALIA{fileID}_{image.ImageFile.Name.Replace(" ", "_")}{_ChannelExecutionID}{ContentHelper.GetExtension(imageAssetFormat, ".jpg")}";

                        // Check if the file was already published.
                        existingContentAssest = folderContents.FirstOrDefault(item => item.FileName.Equals(fileName, StringComparison.InvariantCultureIgnoreCase) || item.FileName.Contains(fileName));

                        if (existingContentAssest == null)
                        {
                            existingContentAssest = connector.UploadFileStream(
                              externalFolderItem,
                              fileName,
                              imgStream,
                              true);
                        }


                        LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.EmbeddedImageContentSuccessfullyUploadedWithFormat, imageCounter));

                        // Indexed by the image ID
                        _uploadedImageContents.Add(fileID, existingContentAssest.FileURL);

                        imageCounter++;

                    }
                    // The counter starts at 1 and is incremented after each image, so the total
                    // uploaded is imageCounter - 1.
                    LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.ChannelTotalEmbeddedImagesUploadedWithFormat, imageCounter - 1));
                }
                catch (Exception ex)
                {
                    LogCurrentActivity(PelneRex.Shared.Globalization.Shared.ChannelHasFailedToUploadEmbeddedImages);
                    LoggerHelper.HandleException(ex);

                    // If we can't figure out the offer ID, fail with the original error
                    if (emailTemplate == null)
                    {
                        throw;
                    }

                    // Find out the email template ID and name to report as additional error information
                    Guid offerId = emailTemplate.ID;
                    string offerName = emailTemplate.Name;

                    // The associated offer's ID and name are reported in preference to the
                    // template's own when an offer exists.
                    if (emailTemplate.AssociatedOffer != null)
                    {
                        offerId = emailTemplate.AssociatedOffer.ID;
                        offerName = emailTemplate.AssociatedOffer.Name;
                    }

                    // Throw a new more specific exception and embed the old one in that
                    throw new PelneRexException(
                        $"Uploading one or more embedded images has failed using email offer:'{offerId}, {offerName}'",
                        ex);
                }
            }
            finally
            {
                if (connector != null)
                {
                    connector.OnCommandRequest -= this.connector_OnCommandRequest;
                }
            }
        }

        private void connector_OnCommandRequest(object? source, PelneRex.Shared.Commands.WorkflowCommandArgs args)
        {
            try
            {
                // Any exception from the process instance is handed back through args.Error
                // instead of being thrown into the connector.
                args.Result = this.ProcessInstance.RequestCommand(args.Command, out var error);
                args.Error = error;
            }
            catch (Exception ex)
            {
                args.Error = ex;
            }
        }

        /// <summary>
        /// Determines whether a URL should be rewritten. If yes, URL rewrite with # symbol.
        /// </summary>
        /// <param name="channel">Channel.</param>
        /// <param name="link">The link to update.</param>
        /// <param name="urlAttributes">URL attributes.</param>
        /// <param name="hashtag">Net channel hashtag.</param>
        private bool RewriteURLWithHashTag(IChannel channel, EmbeddedLink link, List<URLAttribute>? urlAttributes, out string hashtag)
        {
            hashtag = string.Empty;
            try
            {
                if (channel is not IChannelEmail emailChannel)
                {
                    return false;
                }

                if (emailChannel.URLRewriteLWithHashtagEnabled == false || urlAttributes?.Any() != true || link == null)
                {
                    return false;
                }

                // Only the last URL attribute decides the rewrite.
                var urlAttribute = urlAttributes.Last();

                // make sure there is either a new or existing column (because this isn't used in every case) and that there are active web adaptors for the channel
                if (urlAttribute.Attribute != null && channel.WebAdaptors?.Any() == true && channel.WebAdaptors.Where(wa => wa.CanRewriteURLWithHashtag).Any())
                {
                    if (Uri.TryCreate(link.OriginalAddress, UriKind.Absolute, out var addressRewrite))
                    {
                        string reconstructedQuery = string.Empty;

                        // Uri.Fragment includes the leading '#', and it is empty when the URL has
                        // no fragment.
                        var fragment = addressRewrite.Fragment;

                        // Deconstruct fragment into the actual fragment and any embedded values
                        // example fragment: #fraglist?param1=val1&param2=val2
                        if (fragment.Contains('?'))
                        {
                            var fparams = new List<string>(fragment.Split('?'));
                            hashtag = fparams.First();
                            fparams.RemoveAt(0);
                            reconstructedQuery = string.Join("?", fparams.ToArray());
                        }

                        // No fragment means there is nothing to move out of the URL, so the link
                        // is not rewritten.
                        if (string.IsNullOrEmpty(fragment))
                        {
                            return false;
                        }

                        // Pull the existing hashtag value from the URL fragment if it does not come via personalization/attribute
                        if (string.IsNullOrEmpty(hashtag))
                        {
                            // When the fragment has no embedded query, the whole fragment becomes
                            // the hashtag, with trailing slashes removed.
                            hashtag = fragment.TrimEnd('/');
                        }


                        // reconstruct the Uri without the fragment
                        var uriBuilder = new UriBuilder(addressRewrite.ToString().Replace(fragment, string.Empty));

                        // Drop the port when it is the default one for the scheme
                        if ((string.Equals(uriBuilder.Scheme, "http", StringComparison.InvariantCultureIgnoreCase) && uriBuilder.Port == 80) || (string.Equals(uriBuilder.Scheme, "https", StringComparison.InvariantCultureIgnoreCase) && uriBuilder.Port == 443))
                        {
                            // A port of -1 makes UriBuilder leave the port out, so http on 80 and
                            // https on 443 do not appear as ":80" or ":443".
                            uriBuilder.Port = -1;
                        }

                        // put back what was in the original query string if it was not the hashtag
                        if (!string.IsNullOrEmpty(reconstructedQuery))
                        {
                            // Setting Query replaces whatever query the URL already had with the
                            // values that were embedded in the fragment.
                            uriBuilder.Query = reconstructedQuery;
                        }

                        // On the off chance that we have a constant hashtag value, and it is not a database object column value, transplant the hashtag value directly to the constant value.
                        if (urlAttribute.Attribute is AttributeParameter attribute && !attribute.IsDatabaseColumn)
                        {
                            // A constant attribute carries the hashtag in its own value. The
                            // hashtag out value is then cleared so the caller does not add it a
                            // second time.
                            attribute.Value = attribute.Value?.ToString() + hashtag;

                            // clear out the hashtag value since the hashtag is no longer being parsed from the URL string by the response handler.
                            hashtag = string.Empty;
                        }

                        // The match address is captured before OriginalAddress is changed and then
                        // restored, so reporting keeps the pre-rewrite address.
                        var origMatch = link.MatchAddress;

                        // Note: We depend on the Uri.ToString() because string concatenation would double encode.
                        var origAddr = uriBuilder.ToString();
                        // UriBuilder can leave a bare trailing '?' when the query is empty, and it
                        // is trimmed here.
                        if (origAddr.EndsWith("?"))
                        {
                            origAddr = origAddr.TrimEnd('?');
                        }

                        link.OriginalAddress = origAddr;

                        // This will always show the web host name with no hash tag, but it is useful for reporting generated linked and to keep it similar to outbound stage again, not to be used for real redirect purposes.
                        link.MatchAddress = origMatch;

                        return true;
                    }
                }

                return false;

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                // The exception is logged here and still propagates to the caller.
                throw;
            }
        }

        public void RestageOperationalActivity(ProcessInteractionActionInstance processInstance)
        {
            // Re-point to the new revision of the process instance.
            this.ProcessInstance = processInstance;
            
            
            // Assets are recreated against the newly assigned process instance, so the assignment
            // must happen first.
            this.StageOperationalActivity_CreateAssets();
        }

        private bool CheckOfferHistoryDetailsSchema(string tableName)
        {
            using (var connection = new DatabaseObjectsDataContext(this.ProcessInstance.ConnectionStrings.OperationDatabase, false))
            {
                // Because throwNotExistsException is true, a missing table throws instead of
                // returning false.
                var offerHistoryDetailsSchema = connection.GetTable(this.ProcessInstance.ConnectionStrings, this.ProcessInstance.QueryGenerator.WriteSchema, tableName, throwNotExistsException: true); ;
                // Returns true only when the column exists and is a 64-bit integer. Any other type
                // returns false.
                if (offerHistoryDetailsSchema.GetColumn("OfferVersionControlID") is DatabaseColumn offerVerCtrColumn
                    && offerVerCtrColumn.DataType == DatabaseObjects.ColumnDataType.BigInteger)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
