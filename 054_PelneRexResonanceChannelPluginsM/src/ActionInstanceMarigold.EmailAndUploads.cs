/*
 * Hands a finished run's contacts to the Marigold channel, builds the email's HTML, text and
 * subject content, uploads embedded images, and gathers known template variables. UploadContacts
 * sends the working directory through MarigoldHelper, records the returned import ids and marks
 * the process stage complete. CreateEmail builds each part with BuildMessageContent and
 * RetrieveTemplateVariables, then renders operational or marketing dynamic content and registers
 * the parts as personalize templates. The instance fields _isTriggeredCampaignExecution,
 * _isCreatingTextTemplate and _topLevelEmbeddedObjects are set inside CreateEmail and reset in its
 * finally block, and RetrieveTemplateVariables only does work while _isTriggeredCampaignExecution
 * is set.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts;
using PelneRex.Resonance.ChannelPlugins.Marigold.Content;
using PelneRex.Resonance.ChannelPlugins.Marigold.Csv;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Order;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace PelneRex.Resonance.ChannelPlugins.Marigold
{
    public partial class ActionInstanceMarigold : ActionInstanceChannelExecutionBase
    {
        private void UploadContacts()
        {
            // Declared outside the try so the finally block can log the duration; both stay null
            // when the method returns early, so no duration line is written then.
            Stopwatch? sw = null;
            string? channelName = null;
            try
            {
                // Test fulfillment returns before the stopwatch is created, so nothing is uploaded
                // and the finally block logs nothing.
                if (this.IsTestFulfillmentInstance)
                {
                    return;
                }
                var pa = (ActionChannelExecution)this.ProcessAction;
                sw = new Stopwatch();

                channelName = pa.Channel.ChannelLabel;
                this.LogCurrentActivity($"Pelnerex processing complete, handed over to [{channelName}]", true);
                sw.Start();
                this.LogCurrentActivity_FlushOnLargeOutput(PelneRex.Plugins.Globalization.Shared.AboutToUploadContactS, 1000);
                this.ResolvePrimaryWorkingDirectory(out string workingDir);
                // The import type id and encoding come from application settings; the test flag is
                // always false here because test instances returned above.
                var result = MarigoldHelper.UploadContacts(this,
                    workingDir,
                    AppSettingsConfig.Plugins.Marigold.BatchImportTypeId,
                    AppSettingsConfig.Plugins.Marigold.BatchImportEncoding,
                    this.IsTestFulfillmentInstance);
                // The first AppendLine continues this header, so the log reads "Contact(s) upload
                // completed:-#Success=..., #Error=..." on one line.
                StringBuilder uploadResultBuilder = new StringBuilder("Contact(s) upload completed:-");
                uploadResultBuilder.AppendLine($"#Success={result.SuccessCount}, #Error={result.ErrorCount}");
                // Error details are logged at once, before the missing-job check, so they are
                // still recorded if the exception below is thrown.
                if (result.ErrorCount > 0)
                {
                    uploadResultBuilder.AppendLine($"  File Name={result.LastFileError}");
                    uploadResultBuilder.AppendLine($"  File Length={result.LastFileLength} bytes");
                    if (result.LastError != null)
                    {
                        uploadResultBuilder.Append($"  Last Error='{result.LastError.Message?.Trim()}'");
                    }
                    this.LogCurrentActivity_FlushOnLargeOutput(uploadResultBuilder.ToString(), 1000);
                }

                // A run with no import report is treated as a failure even if some files reported
                // success.
                if(!result.ImportReports.Any())
                {
                    throw new MarigoldPelneRexException("No contact(s) import job has been generated");
                }

                // ImportIds may already hold ids, which are kept; new ids are appended after them.
                if (this.ImportIds == null)
                {
                    this.ImportIds = new List<Int64>();
                }
                foreach (var file in result.ImportReports)
                {
                    this.ImportIds.Add(file.ImportId);
                    // The last report is appended without a line break so the logged text does not
                    // end with an empty line.
                    if (file == result.ImportReports.Last())
                        uploadResultBuilder.Append($"   Import Id={file.ImportId}, Import Name={file.ImportName}, Length={file.FileLength} bytes");
                    else
                        uploadResultBuilder.AppendLine($"   Import Id={file.ImportId}, Import Name={file.ImportName}, Length={file.FileLength} bytes");
                }
                // Reached only after at least one id was added, so the stage is marked complete
                // whenever an import job exists.
                if (this.ImportIds.Any())
                {
                    this.ProcessInstance.ProcessStageComplete(true);
                }
                this.LogCurrentActivity_FlushOnLargeOutput(uploadResultBuilder.ToString(), 1000);
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown with its original stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Stop();
                    var ts = sw.Elapsed;
                    // Days are printed first: 1 day, 2 h, 3 min, 4 s gives "1:02:03:04".
                    var elapsedTime = String.Format("{3:d}:{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Days);
                    var message = $"[{channelName}] processing complete: duration {elapsedTime}";
                    this.LogCurrentActivity(message);
                }
            }
        }

        /// <summary>
        /// Returns the channel-rendered text for one content part (HTML, text or subject), or an
        /// empty string when there is nothing to render.
        /// </summary>
        private string BuildMessageContent(ChannelExecution chExecution, IChannelDataflow channel, ITextContent textContent, bool isTestFulfillment)
        {
            try
            {
                var deliverableStringBuilder = new StringBuilder(128);
                // Null or empty content returns at once, skipping the preview and export-attribute
                // calls below.
                if (String.IsNullOrEmpty(textContent?.Content))
                {
                    return deliverableStringBuilder.ToString();
                }

                // Preview parameters are read with their third argument set to the inverse of the
                // test flag, and their attribute names are reformatted and de-duplicated.
                var fieldReferences = textContent.GetPreviewParameters(null, null, !isTestFulfillment)
                    .Select(pp => MarigoldHelper.ReformatAttributeName(pp.Attribute))
                    .Distinct()
                    .ToList();
                // RPContactID is added only when the contact-id attribute is a column attribute
                // and the name is not already listed.
                if (this._attrRPContactID is AttributeColumn && !fieldReferences.Contains("RPContactID"))
                {
                    fieldReferences.Add("RPContactID");
                }

                // Export attributes from the channel are only gathered for real runs, not test
                // fulfillment.
                if (!isTestFulfillment)
                {
                    var export = new OrderedCollection<ExportAttribute>();
                    channel.AddWebAdaptorExportAttributes(this.ProcessInstance.OperationalDatabase.ConnectionString,
                        export,
                        this._attrRPContactID,
                        ((ActionChannelExecution)this.ProcessAction).ExecutionContext);

                    foreach (var element in export)
                    {
                        if(element.Attribute != null && !fieldReferences.Contains(MarigoldHelper.ReformatAttributeName(element.Attribute)))
                            fieldReferences.Add(MarigoldHelper.ReformatAttributeName(element.Attribute));
                    }
                }

                // A null result from GetTextContentForChannel yields an empty string.
                var content = this.GetTextContentForChannel(channel, textContent, isTestFulfillment, chExecution);
                if (content != null)
                {
                    deliverableStringBuilder.Append(content);
                }

                return deliverableStringBuilder.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the HTML, text and subject parts in that order, then hands them to MarigoldHelper
        /// as personalize templates; any failure is logged and rethrown after the shared fields are
        /// reset.
        /// </summary>
        private void CreateEmail(bool isTest, bool isOpsWorkflowEnabled, IEnumerable<PreviewParameter>? additionalPreviewParameters = null, bool isOpsWorkflowCreateAsset = false)
        {
            try
            {
                this.LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.AboutToCreateAnEmailContent, true);

                var pa = (ActionChannelExecution)this.ProcessAction;
                var channel = (ChannelMarigold)pa.Channel;
                var template = (EmailTemplate)pa.OfferTemplate;
                // An Operational offer purpose or either workflow flag makes this a triggered
                // execution, which switches on variable collection and operational rendering
                // below.
                this._isTriggeredCampaignExecution = channel.GetEffectiveOfferPurpose(template) == MessageType.Operational || isOpsWorkflowEnabled || isOpsWorkflowCreateAsset;

                var chExecution = this.GetChannelExecutionObject();

                var sbDeliverableHtml = new StringBuilder(128);

                // The unsubscribe merge code is appended to both the HTML and the text footer,
                // even when the default footer is removed.
                var textContentTemplate = MarigoldHelper.GetUnsubMergeCode(this.ApiProviderInstance);

                List<IAttribute> listOfExportedAttributes = new List<IAttribute>();

                List<IAttribute> attributesToEnsureExist = MarigoldHelper.GetAttributesRequiredForFieldMapping(
                    template,
                    this.ExportedAttributes,
                    this.InstanceContactKey,
                    this.RPContactID);
                listOfExportedAttributes.AddRange(attributesToEnsureExist);

                // Only in test mode: extra preview attributes are added unless one with the same
                // static id, or the same reformatted name compared case-insensitively, is already
                // listed.
                if (isTest && additionalPreviewParameters != null && additionalPreviewParameters.Any())
                {
                    foreach (var (pp, exists) in additionalPreviewParameters
                                                    .Select(pp => new
                                                    {
                                                        pp,
                                                        exists = listOfExportedAttributes.Where(a => pp.Attribute != null
                                                            && (a.AttributeStaticID == pp.Attribute.AttributeStaticID
                                                            || String.Equals(MarigoldHelper.ReformatAttributeName(a), MarigoldHelper.ReformatAttributeName(pp.Attribute),
                                                                StringComparison.InvariantCultureIgnoreCase)))
                                                         .Any()
                                                    }).Select(a => (a.pp, a.exists)))
                    {
                        if (!exists && pp.Attribute != null)
                        {
                            listOfExportedAttributes.Add(pp.Attribute);
                        }
                    }
                }

                // Runs before the RetrieveTemplateVariables calls, which map attribute names
                // through _customDataFieldMappings.
                this.EnsureCustomDataFieldMappings(listOfExportedAttributes);

                List<PreviewParameter>? previewParameters = null;
                if (additionalPreviewParameters != null)
                {
                    previewParameters = additionalPreviewParameters.ToList();
                }

                IReadOnlyDictionary<string, string>? htmlKnownTemplateVariables = null;
                IReadOnlyDictionary<string, string>? textKnownTemplateVariables = null;
                IReadOnlyDictionary<string, string>? subjectKnownTemplateVariables = null;

                // The HTML part is built only when HTML content is non-empty and the mode is not
                // TextOnly; otherwise htmlBody stays empty and no html template is registered.
                if (!String.IsNullOrEmpty(template.HTMLContent?.Content) && template.ContentMode != MultiPartMode.TextOnly)
                {
                    MarigoldHelper.PopulateTopLeveAssets(this._topLevelEmbeddedObjects, MarigoldHelper.GetTopLevelEmbeddedObjects(template.HTMLContent));
                    var footerStringBuilder = new StringBuilder(128);
                    // The {(email)} token is written literally into the footer for later merging.
                    if (!channel.RemoveDefaultFooter)
                    {
                        footerStringBuilder.Append("<div>");
                        footerStringBuilder.Append("<p>This email was sent to: {(email)}</p>");
                        footerStringBuilder.Append("</div>");
                    }
                    footerStringBuilder.Append(textContentTemplate);
                    string htmlContent = this.BuildMessageContent(chExecution, channel, template.HTMLContent, isTest);

                    string wrappableHtmlContent = htmlContent;
                    // These four replacements remove whitespace inside bare html and body tags,
                    // for example "< / body >" becomes "</body>"; tags with attributes are left
                    // alone, and these patterns are case-sensitive while the later ones ignore
                    // case.
                    wrappableHtmlContent = new Regex(@"<\s*/\s*html\s*>").Replace(wrappableHtmlContent, a => "</html>");
                    wrappableHtmlContent = new Regex(@"<\s*html\s*>").Replace(wrappableHtmlContent, a => "<html>");
                    wrappableHtmlContent = new Regex(@"<\s*/\s*body\s*>").Replace(wrappableHtmlContent, a => "</body>");
                    wrappableHtmlContent = new Regex(@"<\s*body\s*>").Replace(wrappableHtmlContent, a => "<body>");


                    Regex htmlRegex = new Regex(@"<html[^>]*>(.*?)</html>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    // Content with its own html element gets the footer inside it; otherwise it is
                    // wrapped in new html and body elements.
                    if (htmlRegex.Match(wrappableHtmlContent).Success)
                    {
                        // Inject footer into existing <body> element.
                        var bodyRegex = new Regex(@"<body[^>]*>(.*?)</body>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                        var bodyMatch = bodyRegex.Match(wrappableHtmlContent);
                        if (bodyMatch.Success)
                        {
                            // The rebuilt body keeps the inner markup of the first match plus the
                            // footer, but is written back as a plain <body> tag without the
                            // original attributes.
                            var bodyStringBuilder = new StringBuilder(bodyMatch.Groups[1].Value, 128);
                            bodyStringBuilder.Append(footerStringBuilder);

                            // The body is first replaced with a random marker and then the marker
                            // with a plain string replace, so "$" sequences in the body are not
                            // read as regex substitution tokens.
                            string markerKey = $"{Guid.NewGuid():N}";
                            htmlContent = bodyRegex.Replace(wrappableHtmlContent, markerKey)
                                                    .Replace(markerKey, $"<body>{bodyStringBuilder}</body>");

                            sbDeliverableHtml.Append(htmlContent);
                        }
                        else
                        {
                            // The html regex matched, so a closing </html> exists and the footer
                            // goes just before its last occurrence.
                            int closeIndex = wrappableHtmlContent.LastIndexOf("</html>", StringComparison.OrdinalIgnoreCase);
                            sbDeliverableHtml.Append(wrappableHtmlContent.Insert(closeIndex, footerStringBuilder.ToString()));
                        }
                    }
                    else
                    {
                        sbDeliverableHtml.Append("<html>");
                        sbDeliverableHtml.Append("<body>");
                        sbDeliverableHtml.Append(htmlContent);
                        sbDeliverableHtml.Append(footerStringBuilder);
                        sbDeliverableHtml.Append("</body>");
                        sbDeliverableHtml.Append("</html>");
                    }

                    // Leaves htmlKnownTemplateVariables null unless this is a triggered execution.
                    this.RetrieveTemplateVariables(channel, template.HTMLContent, isTest, previewParameters, out htmlKnownTemplateVariables);
                }


                // Embedded objects from the HTML part are cleared so the text part starts with
                // only its own objects.
                this._topLevelEmbeddedObjects.Clear();
                // Stays set while the text and subject parts are built; the finally block clears
                // it.
                this._isCreatingTextTemplate = true;

                StringBuilder sbDeliverableText = new StringBuilder(128);
                // The text part only needs TextContent to be non-null, unlike the HTML part which
                // also requires non-empty content, and is skipped for HTMLOnly.
                if (template.TextContent != null && template.ContentMode != MultiPartMode.HTMLOnly)
                {
                    MarigoldHelper.PopulateTopLeveAssets(this._topLevelEmbeddedObjects, MarigoldHelper.GetTopLevelEmbeddedObjects(template.TextContent));
                    StringBuilder footerStringBuilder = new StringBuilder(128);
                    if (!channel.RemoveDefaultFooter)
                    {
                        footerStringBuilder.AppendLine("This email was sent to: {(email)}");
                    }
                    footerStringBuilder.AppendLine(textContentTemplate);
                    // The body and footer are each followed by a line break, so the text ends with
                    // the unsubscribe code and a trailing newline.
                    sbDeliverableText.AppendLine(this.BuildMessageContent(chExecution, channel, template.TextContent, isTest));
                    sbDeliverableText.AppendLine(footerStringBuilder.ToString());

                    this.RetrieveTemplateVariables(channel, template.TextContent, isTest, previewParameters, out textKnownTemplateVariables);
                }

                string deliverableSubject = String.Empty;
                if (template.Subject != null)
                {
                    // _topLevelEmbeddedObjects is not cleared after the text part, so the
                    // subject's objects are added to the text part's ones.
                    MarigoldHelper.PopulateTopLeveAssets(this._topLevelEmbeddedObjects, MarigoldHelper.GetTopLevelEmbeddedObjects(template.Subject));
                    deliverableSubject = this.BuildMessageContent(chExecution, channel, template.Subject, isTest);

                    this.RetrieveTemplateVariables(channel, template.Subject, isTest, previewParameters, out subjectKnownTemplateVariables);
                }

                var htmlBody = sbDeliverableHtml.ToString();
                var textBody = sbDeliverableText.ToString();
                // The group id is created once per instance and reused on later calls.
                this.ContentTemplateGroupId ??= Guid.NewGuid();
                // Triggered executions render with the collected variable dictionaries; marketing
                // rendering takes the channel instead, and both may rewrite all three parts by
                // reference.
                if (this._isTriggeredCampaignExecution)
                {
                    OperationalDynamicContentArgs odcArgs = new OperationalDynamicContentArgs
                    {
                        TemplateGroupId = this.ContentTemplateGroupId.ToString(),
                        HtmlKnownTemplateVariables = htmlKnownTemplateVariables,
                        TextKnownTemplateVariables = textKnownTemplateVariables,
                        SubjectKnownTemplateVariables = subjectKnownTemplateVariables,
                    };
                    this.RenderOperationalDynamicContent(odcArgs, ref htmlBody, ref textBody, ref deliverableSubject);
                }
                else
                {
                    this.RenderMarketingDynamicContent(channel, ref deliverableSubject, ref htmlBody, ref textBody);
                }
                // Only non-empty parts are registered, under fixed names such as html_body.html,
                // so a TextOnly email sends no html template.
                var personalizeContentTemplates = new List<PersonalizeContentTemplate>();
                if (!String.IsNullOrEmpty(htmlBody))
                {
                    personalizeContentTemplates.Add(PersonalizeContentTemplate.Create("html_body.html", htmlBody));
                }
                if (!String.IsNullOrEmpty(textBody))
                {
                    personalizeContentTemplates.Add(PersonalizeContentTemplate.Create("text_body.txt", textBody));
                }
                if (!String.IsNullOrEmpty(deliverableSubject))
                {
                    personalizeContentTemplates.Add(PersonalizeContentTemplate.Create("subject_line.txt", deliverableSubject));
                }
                MarigoldHelper.AddPersonalizeContentTemplates(this, personalizeContentTemplates.ToArray(), true, true);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                // Resetting here keeps a failed build from leaving the flags set or stale embedded
                // objects for the next call.
                this._isCreatingTextTemplate = false;
                this._isTriggeredCampaignExecution = false;
                this._topLevelEmbeddedObjects.Clear();
            }
        }

        /// <summary>
        /// Uploads each embedded image of the HTML content to the channel's selected hosted folder
        /// and records its external id and public URL in UploadedImages.
        /// </summary>
        private void UploadImages()
        {
            try
            {
                var pa = (ActionChannelExecution)this.ProcessAction;
                var template = (EmailTemplate)pa.OfferTemplate;
                var channel = (ChannelMarigold)pa.Channel;

                // The list is replaced on every call, so the early returns below leave it empty.
                this.UploadedImages = new List<ImageUrl>();

                if (template.HTMLContent == null)
                {
                    return;
                }

                var embeddedImages = template.HTMLContent.GetEmbeddedImageContent();
                if (embeddedImages.Count == 0)
                {
                    return;
                }
                this.LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.UploadingImages, true);
                // Draft assets are allowed when the instance is not a dataflow instance, runs in a
                // sandbox, or has no approval enabled for "Offer".
                var supportDraftAssets = !(this.ProcessInstance is IProcessInstanceDataflow instanceDataflow)
                                            || instanceDataflow.IsSandBox
                                            || !(this.ProcessAction.Process?.Approvers?.IsApprovalEnabled("Offer") ?? false);

                foreach (var image in embeddedImages)
                {
                    if (image.ImageFile != null)
                    {
                        // By default the image is recorded under its own file id.
                        string id = image.ImageFile.ID.ToString();
                        if (image.ImageFile is ImageContentConfig configImage)
                        {
                            var setting = ConfigurationHelper.GetValue(this.ProcessInstance.OperationalDatabase.ConnectionString, configImage.ConfigSetting);
                            // A config setting that points to a stored file is recorded under the
                            // id of that item's latest version when one is found.
                            if (setting?.RawValue is FileStorageItem file)
                            {
                                var latest = new StorageDataContext(this.ProcessInstance.OperationalDatabase.ConnectionString).GetLatest(file.ID);
                                if (latest != null)
                                {
                                    id = latest.ID.ToString();
                                }
                            }
                            else
                            {
                                var extFile = setting?.RawValue as ExternalFileObject;
                                // A publicly accessible external file is skipped entirely: nothing
                                // is uploaded and no entry is added to UploadedImages.
                                if (extFile != null && extFile.IsPubliclyAccessible)
                                {
                                    continue;
                                }
                                else
                                {
                                    // A non-public external file gets a fresh random id, so
                                    // repeated runs record it under different ids.
                                    extFile = setting?.RawValue as ExternalFileObject;
                                    if (extFile != null && !extFile.IsPubliclyAccessible)
                                    {
                                        id = Guid.NewGuid().ToString();
                                    }
                                }
                            }
                        }

                        var name = image.ImageName;
                        // Uploaded file images use their original file name instead of the image
                        // name.
                        if (image.ImageFile is ImageContentFile fileImage)
                        {
                            name = fileImage.OriginalFileName;
                        }

                        name = QueryGeneratorHelper.RemoveIllegalCharacters(name);
                        // ".png" is always appended, whatever the actual format reported by
                        // GetImageStream.
                        name = name + ".png";
                        var inputStream = ContentHelper.GetImageStream(this.ProcessInstance.OperationalDatabase.ConnectionString, image, supportDraftAssets, out ImageAssetFormat actualFormat);
                        if (inputStream == null)
                        {
                            throw MarigoldPelneRexException.EmailTemplateImageNotFound();
                        }

                        // The hosted folder is assumed to be selected; an empty response counts as
                        // a failed upload.
                        var webAdaptorRsp = this.ApiProviderInstance.UploadMediaAsset(inputStream, name, channel.SelectedHostedFolder!.FolderId);
                        if (webAdaptorRsp == null || !webAdaptorRsp.Any())
                        {
                            throw MarigoldPelneRexException.FailedToUploadImageAsset();
                        }
                        var media = webAdaptorRsp.First();
                        // Only the first returned media asset is used for the id and public URL.
                        var url = this.ApiProviderInstance.GetMediaAssetPublicAccessibleUrl(media.Id);

                        this.UploadedImages.Add(new ImageUrl
                        {
                            ExternalId = media.Id,
                            ImageId = Guid.Parse(id),
                            Name = name,
                            Format = image.ImageFormat,
                            FileUrl = url
                        });
                    }
                }
            }
            catch (RetryableHttpClientPelneRexException e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw MarigoldHelper.ReThrowError(e);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds a lower-cased-name to mapped-name dictionary of attributes the content can
        /// reference, for operational rendering; non-triggered executions get null.
        /// </summary>
        private void RetrieveTemplateVariables(
            IChannelDataflow channel, 
            ITextContent textContent, 
            bool isTestFulfillment,
            IEnumerable<PreviewParameter>? additionalPreviewParameters, 
            out IReadOnlyDictionary<string, string>? knownTemplateVariables)
        {
            try
            {
                // The out value is set first so the early return and any exception path leave it
                // null.
                knownTemplateVariables = null;
                if (!this._isTriggeredCampaignExecution)
                {
                    return;
                }
                var fieldReferences = textContent.GetPreviewParameters(null, null, !isTestFulfillment);
                Dictionary<Guid, IAttribute> references = new Dictionary<Guid, IAttribute>();
                var additionalPreviewReferences = additionalPreviewParameters?.ToList();
                if (additionalPreviewReferences != null && additionalPreviewReferences.Any())
                {
                    // The extra preview parameters are appended to the list returned for the
                    // content.
                    fieldReferences.AddRange(additionalPreviewReferences);
                }

                foreach (PreviewParameter pp in fieldReferences)
                {
                    // Attributes are de-duplicated by ID; the first occurrence wins.
                    if (pp.Attribute != null && !references.ContainsKey(pp.Attribute.ID))
                    {
                        references.Add(pp.Attribute.ID, pp.Attribute);
                    }
                }
                // TryAdd leaves an existing entry for the contact-id attribute unchanged.
                if (this._attrRPContactID is AttributeColumn)
                {
                    references.TryAdd(this._attrRPContactID.ID, this._attrRPContactID);
                }

                // As in BuildMessageContent, export attributes are only added for real runs.
                if (!isTestFulfillment)
                {
                    var export = new OrderedCollection<ExportAttribute>();
                    channel.AddWebAdaptorExportAttributes(this.ProcessInstance.OperationalDatabase.ConnectionString,
                        export,
                        this._attrRPContactID,
                        ((ActionChannelExecution)this.ProcessAction).ExecutionContext);

                    foreach (var element in export)
                    {
                        if (element.Attribute != null && !references.ContainsKey(element.Attribute.ID))
                        {
                            references.Add(element.Attribute.ID, element.Attribute);
                        }
                    }
                }

                var names = new List<string>();
                var knownVariables = new Dictionary<string, string>();
                foreach (var reference in references)
                {
                    if (reference.Value != null)
                    {
                        // Each attribute is mapped to its Marigold field name using the standard
                        // email field setting and the custom data field mappings.
                        string attribute = MarigoldHelper.GetMappedAttribute(AppSettingsConfig.Plugins.Marigold.StandardEmailFieldName, reference.Value, this._customDataFieldMappings);
                        string loweredAttribute = attribute.ToLower();
                        // Names are compared in lower case and the first mapped spelling is kept,
                        // so "FirstName" followed by "firstname" yields one entry, "firstname"
                        // mapped to "FirstName".
                        if (!names.Contains(loweredAttribute))
                        {
                            names.Add(loweredAttribute);
                            knownVariables.TryAdd(loweredAttribute, attribute);
                        }
                    }
                }
                knownTemplateVariables = knownVariables;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
