/*
 * Supplies the SendGrid channel's content templating, link personalization, seed checks and
 * marketing-contact upload for ActionInstanceSendGrid. CreateEmail renders the subject, HTML and
 * text parts through BuildMessageContent. GeneratePersonalizeContentTemplates wraps the non-empty
 * parts as named templates. Attribute references in links and seed checks share
 * ReformatAttributeName, so the contact-ID attribute and other attributes map to the same SendGrid
 * field-name form. UploadMarketingContacts runs list creation, export, field mapping and import in
 * that order, checking progress after each step and cleaning up the mail merge in a finally block.
 * Most failures are logged as business errors and rethrown, but TrySaveMailMergeContent and
 * GetContentFormat log and carry on.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.SendGrid.MailingList;
using PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;
using PelneRex.Resonance.ChannelPlugins.SendGrid.Web;
using PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid
{
    /// <summary>
    /// SendGrid instance
    /// </summary>
    public partial class ActionInstanceSendGrid : ActionInstanceChannelExecutionTemplatingBase
    {
        /// <summary>
        /// Generate personalized content templates
        /// </summary>
        protected override List<PersonalizeContentTemplate> GeneratePersonalizeContentTemplates()
        {
            try
            {
                // These casts assume the process action is an ActionChannelExecution with a
                // SendGrid channel and an EmailTemplate; any other type throws
                // InvalidCastException, which the catch below logs and rethrows.
                var chExecutionBag = (ActionChannelExecution)ProcessAction;
                var channel = (ChannelSendGrid)chExecutionBag.Channel;
                var template = (EmailTemplate)chExecutionBag.OfferTemplate;

                var email = CreateEmail(channel, template, IsTestFulfillmentInstance);

                var result = new List<PersonalizeContentTemplate>();
                // Only the two bodies count here, so a template that yields just a subject still
                // throws.
                if (string.IsNullOrEmpty(email.HtmlBody) && string.IsNullOrEmpty(email.TextBody))
                {
                    throw SendGridPelneRexException.NoTemplateHasBeenGeneratedForMailMerge();
                }

                // Entries are added in the fixed order Html, Text, TextSubject, each only when
                // non-empty, so the list holds one to three templates.
                if (!string.IsNullOrEmpty(email.HtmlBody))
                {
                    result.Add(PersonalizeContentTemplate.Create("Html", email.HtmlBody));
                }

                if (!string.IsNullOrEmpty(email.TextBody))
                {
                    result.Add(PersonalizeContentTemplate.Create("Text", email.TextBody));
                }

                if (!string.IsNullOrEmpty(email.TextSubject))
                {
                    result.Add(PersonalizeContentTemplate.Create("TextSubject", email.TextSubject));
                }

                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Get personalized link attribute name and return the reformatted name. This function is only for handling Personalize Link field name.
        /// </summary>
        protected override string GetPersonalizedLinkAttributeName(IAttribute attribute)
        {
            // Produces the same qualified, reformatted name that GetPersonalizedLink embeds for
            // non-constant attributes, so link placeholders and attribute names line up.
            return EmailData.QualifyFieldName(ReformatAttributeName(attribute));
        }

        /// <summary>
        /// Get personalized link
        /// </summary>
        protected override string GetPersonalizedLink(EmbeddedLink link, List<URLAttribute> urlAttributes)
        {
            try
            {
                // With no URL attributes the original address is returned untouched.
                if (urlAttributes.Count >= 1)
                {
                    var uri = new Uri(link.OriginalAddress);
                    List<string> queryKeys = new List<string>();
                    var hasQuery = true;
                    if (!string.IsNullOrEmpty(uri.Query))
                    {
                        queryKeys = System.Web.HttpUtility.ParseQueryString(uri.Query).AllKeys.ToList();
                        hasQuery = queryKeys.Count == 0 && (uri.Query != "?" || string.IsNullOrEmpty(uri.Fragment)); // anchor text should be treated like a query.
                    }

                    var personalizedLink = new List<string> { link.OriginalAddress };
                    foreach (var urlAttribute in urlAttributes)
                    {
                        // A parameter whose name already appears in the original query, compared
                        // case-insensitively, is not appended again.
                        if (!queryKeys.Where(qk => qk != null && string.Equals(qk, urlAttribute.ParameterName, StringComparison.CurrentCultureIgnoreCase)).Any())
                        {
                            var questionMarkOrAmpersandSign = hasQuery ? "?" : "&";

                            // A plain constant is written with its literal value, while every
                            // other attribute type gets a qualified field-name placeholder for
                            // mail merge.
                            if (urlAttribute.Attribute is AttributeConstant && !(urlAttribute.Attribute is AttributeParameter))
                            {
                                var constant = (AttributeConstant)urlAttribute.Attribute;
                                personalizedLink.Add($"{questionMarkOrAmpersandSign}{urlAttribute.ParameterName}={constant.Value}");
                            }
                            else
                            {

                                var urlAttributeName = EmailData.QualifyFieldName(ReformatAttributeName(urlAttribute.Attribute));
                                personalizedLink.Add($"{questionMarkOrAmpersandSign}{urlAttribute.ParameterName}={urlAttributeName}");
                            }

                            // Parameters that are not database columns keep no default. Every
                            // other attribute records its default value keyed by column name, and
                            // a later URL attribute with the same column overwrites the earlier
                            // one.
                            if (!(urlAttribute.Attribute is AttributeParameter) || ((AttributeParameter)urlAttribute.Attribute).IsDatabaseColumn)
                            {
                                var att = urlAttribute.Attribute;
                                if (att == null)
                                {
                                    continue;
                                }

                                _personalizeLinkParameters[att.DatabaseColumnName] = urlAttribute.DatabaseColumnDefaultValue;
                            }
                        }

                        // After the first URL attribute is handled, later ones always use "&",
                        // even if the first was skipped because the query already had it.
                        hasQuery = false;
                    }

                    // Joins the original address and the appended parameter segments in order.
                    var sb = new StringBuilder(128);
                    foreach (var segment in personalizedLink)
                    {
                        sb.Append(segment);
                    }

                    return sb.ToString();
                }
                else
                {
                    return link.OriginalAddress;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Execute test fulfillment
        /// </summary>
        protected override void ExecuteTestFulfillment(List<PreviewParameter> previewParameters, List<string> contactAddresses, string? opsConnection)
        {
            try
            {
                // Test sends go straight to SendTestEmail with the given preview parameters and
                // contact addresses.
                SendTestEmail(previewParameters, contactAddresses);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Tidy up
        /// </summary>
        /// <param name="tidyUpCurrentInstancesOnly">If this flag is true, instances managed external to current instance will not be cleaned.</param>
        public override void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
            try
            {
                // With offer history disabled, the mail-merge marketing data is removed before the
                // base class tidies up.
                if (((ActionChannelExecution)ProcessAction).DisableOfferHistory)
                {
                    CleanupMailMergeMarketing(MailMergeId!);
                }

                base.TidyUp(tidyUpCurrentInstancesOnly);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Specific action to invalidate the send confirmation.
        /// </summary>
        public override void InvalidateSendConfirmation()
        {
            try
            {
                // Seed validation runs only for test fulfillment instances whose action is a
                // channel execution; otherwise nothing is checked.
                if (!IsTestFulfillmentInstance)
                {
                    return;
                }

                if (ProcessAction is not ActionChannelExecution chExecutionBag)
                {
                    return;
                }

                var template = (EmailTemplate)chExecutionBag.OfferTemplate!;

                // Reads the latest seed records for the execution's seed groups from the
                // operational database.
                var latestSeeds = SeedsHelper.GetLatestSeeds(this.ProcessInstance.OperationalDatabase.ConnectionString!, chExecutionBag.SeedGroups!);

                var numberOfValidContactAddress = 0;
                var numberOfInvalidContactAddress = 0;
                var totalValidAddressInFrom = 0;

                LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.CheckingSeedsValidEmailAddress);
                foreach (var seed in latestSeeds)
                {
                    // Each seed is checked against every exported attribute it contains, so one
                    // seed can add to both the contact and sender counts.
                    foreach (var exportedAttribute in this.ExportedAttributes)
                    {
                        if (!seed.ContainsAttribute(exportedAttribute))
                        {
                            continue;
                        }

                        var value = seed.GetValue(exportedAttribute);

                        var reformatedAttributeName = ReformatAttributeName(exportedAttribute);

                        if (InstanceContactKey != null && InstanceContactKey.DatabaseColumnName == exportedAttribute.DatabaseColumnName)
                        {
                            if (!SendGridHelper.IsValidEmailAddress(value.ToString()!) || !ChannelEmailBase.IsEmailAddressValid(value.ToString()!))
                            {
                                numberOfInvalidContactAddress++;
                            }
                            else
                            {
                                numberOfValidContactAddress++;
                            }
                        }

                        // With dynamic sender details, the sender column is matched against the
                        // reformatted attribute name. Sender values that fail either validator are
                        // counted in totalValidAddressInFrom.
                        if (template.UseDynamicSenderDetails && template.SenderAddressAttribute != null && template.SenderAddressAttribute.DatabaseColumnName == reformatedAttributeName)
                        {
                            if (!SendGridHelper.IsValidEmailAddress(value.ToString()!) || !ChannelEmailBase.IsEmailAddressValid(value.ToString()!))
                            {
                                totalValidAddressInFrom++;
                            }
                        }
                    }
                }

                LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.CheckingCompleted);

                // When seeds exist, zero valid contacts throws first. Otherwise any failing sender
                // or contact address throws. With no seeds at all, nothing is thrown and nothing
                // is logged below.
                if (latestSeeds.Any(x => true))
                {
                    if (numberOfValidContactAddress == 0)
                    {
                        throw SendGridPelneRexException.NoValidEmailAddressEsHaveBeenFoundInSeeds();
                    }

                    if (totalValidAddressInFrom > 0 || numberOfInvalidContactAddress > 0)
                    {
                        throw SendGridPelneRexException.SomeOfTheEmailAddressesFoundInSeedsAreInvalid();
                    }
                }

                // Reached only when every checked address passed, so this logs the total count of
                // valid contact addresses.
                if (numberOfValidContactAddress > 0)
                {
                    LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.TotalOfValidEmailAddressFoundInSeeds, numberOfValidContactAddress));
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #region Helper
        /// <summary>
        /// Collects the attributes referenced by the preview parameters of the subject, HTML and
        /// text, in that order. Exported attributes with the same ID are preferred, and column
        /// names are renamed to their attribute-switch unique names.
        /// </summary>
        private static List<IAttribute> RetrieveAttributesBasedOnPreviewParameters(EmailTemplate template,
            AttributeSwitchUniqueNameTracker attributeSwitchUniqueNameTracker, List<IAttribute> exportedAttributes)
        {
            try
            {
                var attributes = new List<IAttribute>();

                var previewParams = new List<PreviewParameter>();
                if (template.Subject != null)
                {
                    previewParams.AddRange(template.Subject.GetPreviewParameters());
                }

                if (template.HTMLContent != null)
                {
                    previewParams.AddRange(template.HTMLContent.GetPreviewParameters());
                }

                if (template.TextContent != null)
                {
                    previewParams.AddRange(template.TextContent.GetPreviewParameters());
                }

                foreach (var previewParameter in previewParams)
                {
                    // Matching is by ID; when no exported attribute matches, the preview
                    // parameter's own attribute is used.
                    var guidMatchedAttribute = exportedAttributes.FirstOrDefault(rec =>
                        rec.ID.Equals(previewParameter.Attribute.ID)) ?? previewParameter.Attribute;

                    if (guidMatchedAttribute != null)
                    {
                        var uniqueName = attributeSwitchUniqueNameTracker.GetAttributeSwitchName(guidMatchedAttribute);
                        // A parameter with no unique switch name is left out of the result
                        // entirely.
                        if (string.IsNullOrWhiteSpace(uniqueName))
                        {
                            continue;
                        }

                        // Renaming mutates the shared Column object, so the exported attribute
                        // itself now carries the unique name for every later user.
                        if (guidMatchedAttribute is AttributeColumn attributeColumn &&
                            attributeColumn.Column != null)
                        {
                            attributeColumn.Column.ColumnName = uniqueName;
                            previewParameter.Attribute = guidMatchedAttribute;
                        }
                    }

                    // A column name is skipped only when it is already collected and also
                    // exported, compared case-insensitively. Repeats of a non-exported column are
                    // added again.
                    if (attributes.Any(rec => string.Equals(rec.DatabaseColumnName, previewParameter.Attribute.DatabaseColumnName,
                        StringComparison.InvariantCultureIgnoreCase)) &&
                        exportedAttributes.Any(rec => string.Equals(rec.DatabaseColumnName,
                        previewParameter.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        continue;
                    }

                    attributes.Add(previewParameter.Attribute);
                }

                return attributes;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Uploads mail-merge content as a JSON file to the channel's external folder when
        /// SaveMailMerge is on; any failure is only logged and never reaches the caller.
        /// </summary>
        private void TrySaveMailMergeContent(string content, bool isError = false)
        {
            try
            {
                var channelExecution = (ActionChannelExecution)ProcessAction;
                var channel = (ChannelSendGrid)channelExecution.Channel;

                if (!channel.SaveMailMerge)
                {
                    return;
                }

                if (channel.MailMergeExternalFolder is null)
                {
                    throw new SendGridPelneRexException("Unable to save mail merge content. Mail merge external folder is not configured");
                }

                // The connector is looked up once and cached in
                // _mailMergeContentManagementConnector for later calls on this instance.
                if (this._mailMergeContentManagementConnector is null)
                {
                    var collection = CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(this.ProcessInstance.ConnectionStrings.OperationDatabase, false);
                    if (collection is null)
                    {
                        throw new SendGridPelneRexException("Unable to save mail merge content. External content provider is not configured");
                    }

                    this._mailMergeContentManagementConnector = collection.GetObject(channel.MailMergeExternalFolder.ConnectorID);
                }

                if (this._mailMergeContentManagementConnector is null)
                {
                    throw new SendGridPelneRexException("Unable to save mail merge content. External content provider not found");
                }

                using var stream = new MemoryStream(Encoding.UTF8.GetBytes(content));

                var rootFolderItem = channel.MailMergeExternalFolder.GetFolderItem();

                var channelName = SendGridHelper.ReformatAttributeName(channel.Name);
                // The channel-name part is capped at five characters, so a reformatted "Weekly"
                // becomes "Weekl".
                if (channelName.Length > 5)
                {
                    channelName = channelName[..5];
                }

                // Example: isError true, execution ID 42 and channel "Weekl" give
                // "ERROR_cHeader_42_Weekl_" plus five hex characters of a new GUID and ".json".
                string fileName = $"{(isError ? "ERROR_" : string.Empty)}cHeader_{ChannelExecutionID}_{channelName}_{Guid.NewGuid().ToString("N")[..5]}.json";
                this._mailMergeContentManagementConnector.UploadFileStream(rootFolderItem, fileName, stream, false);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Renders each email part for the current channel execution; parts that are not built stay
        /// empty strings.
        /// </summary>
        private Email CreateEmail(ChannelSendGrid channel, EmailTemplate template, bool isTest)
        {
            try
            {
                Email emailBag = new();
                var chExecution = GetChannelExecutionObject();

                var htmlBody = string.Empty;
                var textBody = string.Empty;
                var textSubject = string.Empty;

                // HTML is rendered only when it has content and the mode is not TextOnly. Text is
                // rendered unless the mode is HTMLOnly. The subject is rendered whenever it is
                // present.
                if (!string.IsNullOrEmpty(template.HTMLContent?.Content) && template.ContentMode != MultiPartMode.TextOnly)
                {
                    htmlBody = BuildMessageContent(chExecution, channel, template.HTMLContent, isTest);
                }

                if (template.TextContent != null && template.ContentMode != MultiPartMode.HTMLOnly)
                {
                    textBody = BuildMessageContent(chExecution, channel, template.TextContent, isTest);
                }

                if (template.Subject != null)
                {
                    textSubject = BuildMessageContent(chExecution, channel, template.Subject, isTest);
                }

                emailBag.HtmlBody = htmlBody;
                emailBag.TextBody = textBody;
                emailBag.TextSubject = textSubject;

                return emailBag;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private void SendEmail(IEnumerable<MailingListResult> mailingList, out int totalSendCount)
        {
            try
            {
                // The count is set to zero first, so a null list reports zero sends.
                totalSendCount = 0;

                if (mailingList == null)
                {
                    return;
                }

                foreach (var batch in mailingList)
                {
                    // Batches that are null or have no contents are skipped, and each sent content
                    // adds one to the count.
                    if (batch?.Contents != null)
                    {
                        foreach (var content in batch.Contents)
                        {
                            // If a send throws, the exception is logged and rethrown, and the
                            // remaining contents in this and later batches are not sent.
                            SendGridWebAccessInstance.Instance.Send(content);
                            totalSendCount = 1 + totalSendCount;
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

        private string? BuildMessageContent(ChannelExecution chExecution, ChannelSendGrid channel, ITextContent? textContent, bool isTestFulfillment)
        {
            try
            {
                // Null or empty content returns an empty string without calling
                // GetTextContentForChannel.
                if (string.IsNullOrEmpty(textContent?.Content))
                {
                    return string.Empty;
                }

                var newTextContent = GetTextContentForChannel(channel, textContent, isTestFulfillment, chExecution);
                return newTextContent;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private string ReformatAttributeName(IAttribute? attribute)
        {
            return ReformatAttributeName(attribute, _attrRPContactID);
        }

        /// <summary>
        /// When the attribute matches the contact-ID attribute by column name, ignoring case, the
        /// contact-ID attribute's own column name is used. Otherwise the attribute's column name is
        /// used. The result goes through SendGridHelper, and a null attribute yields an empty
        /// string.
        /// </summary>
        private static string ReformatAttributeName(IAttribute? attribute, IAttribute? rpContactIdAttribute)
        {
            var attrName = string.Empty;
            if (rpContactIdAttribute != null && attribute != null && string.Equals(rpContactIdAttribute.DatabaseColumnName,
                attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
            {
                attrName = rpContactIdAttribute.DatabaseColumnName;
            }

            if (string.IsNullOrEmpty(attrName) && attribute != null)
            {
                attrName = attribute.DatabaseColumnName;
            }

            if (!string.IsNullOrEmpty(attrName))
            {
                return SendGridHelper.ReformatAttributeName(attrName);
            }

            return attrName;
        }

        /// <summary>
        /// Searches the subject, then HTML, then text for the attribute's content format, and the
        /// first part that yields one wins. Errors are logged and give null.
        /// </summary>
        private IContentFormat? GetContentFormat(IAttribute attribute, EmailTemplate template)
        {
            try
            {
                IContentFormat? contentFormat = null;
                if (template.Subject?.GetAllEmbeddedObjects().Any() == true)
                {
                    contentFormat = GetFormat(template.Subject, attribute);
                }

                if (contentFormat == null && template.HTMLContent?.GetAllEmbeddedObjects().Any() == true)
                {
                    contentFormat = GetFormat(template.HTMLContent, attribute);
                }

                if (contentFormat == null && template.TextContent?.GetAllEmbeddedObjects().Any() == true)
                {
                    contentFormat = GetFormat(template.TextContent, attribute);
                }

                return contentFormat;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return null;
            }
        }

        /// <summary>
        /// Searches recursively through text content and dynamic content. It returns the format of
        /// the first embedded object that links to an attribute with the same ID, or null when none
        /// is found.
        /// </summary>
        private IContentFormat? GetFormat(INotifyPropertyChanged? currentObject, IAttribute attribute)
        {
            if (currentObject == null || attribute == null)
            {
                return null;
            }

            if (currentObject is ITextContent content)
            {
                if (!content.GetAllEmbeddedObjects().Any())
                {
                    return null;
                }

                IContentFormat? format = null;

                foreach (var embedded in content.GetAllEmbeddedObjects())
                {
                    // A matching attribute with no ContentFormat yields null, so the search moves
                    // on to the next embedded object.
                    format = embedded.LinkedObject is IAttribute && embedded.LinkedObject.ID == attribute.ID ? embedded.ContentFormat : GetFormat(embedded.LinkedObject, attribute);

                    if (format != null)
                    {
                        break;
                    }
                }

                return format;
            }
            else
            {
                if (currentObject is not DynamicContent dynamicContent)
                {
                    return null;
                }

                // Dynamic content is searched entry by entry, and the first nested match is
                // returned.
                foreach (var dynamicContents in dynamicContent.ContentList)
                {
                    var nestedFormat = GetFormat(dynamicContents.Content, attribute);
                    if (nestedFormat != null)
                    {
                        return nestedFormat;
                    }
                }

                return null;
            }
        }
        #endregion

        /// <summary>
        /// Gives same-assembly callers access to the protected progress check.
        /// </summary>
        internal bool DoPerformProgressCheck()
        {
            return PerformProgressCheck();
        }

        /// <summary>
        /// Upload marketing contacts
        /// </summary>
        public bool UploadMarketingContacts()
        {
            // Steps run in a fixed order, and each runs only when IsTaskRequired reports it. A
            // step is registered complete only after its progress check passes, so a failed check
            // returns false without registering it.
            try
            {
                if (IsTaskRequired("CrCreateGetList"))
                {
                    CreateAudienceList();

                    if (!PerformProgressCheck())
                    {
                        return false;
                    }

                    RegisterTaskComplete("CrCreateGetList");
                }

                if (IsTaskRequired("CrExportMarketingContact"))
                {
                    ExportMarketingContacts();

                    if (!PerformProgressCheck())
                    {
                        // After a failed check following the export, the mail merge is cleaned up
                        // here, and the finally block cleans it up again.
                        CleanupMailMergeMarketing(MailMergeId!);

                        return false;
                    }

                    RegisterTaskComplete("CrExportMarketingContact");
                }

                if (IsTaskRequired("CrCreateFieldMapping"))
                {
                    CreateFieldMapping();

                    if (!PerformProgressCheck())
                    {
                        return false;
                    }

                    RegisterTaskComplete("CrCreateFieldMapping");
                }

                if (IsTaskRequired("CrImportMarketingContacts"))
                {
                    ImportMarketingContacts();

                    if (!PerformProgressCheck())
                    {
                        return false;
                    }

                    RegisterTaskComplete("CrImportMarketingContacts");
                }

                return true;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                // Runs on every exit, including success, a false return and a rethrown exception.
                CleanupMailMergeMarketing(MailMergeId!);
            }
        }

        /// <summary>
        /// Sets ListId to an existing SendGrid marketing list whose name matches the offer's list,
        /// creating that list when none matches.
        /// </summary>
        private void CreateAudienceList()
        {
            try
            {
                var chExecution = (ActionChannelExecution)ProcessAction;
                var channel = (ChannelSendGrid)chExecution.Channel;
                var offer = (SendGridDataTransferOffer)chExecution.OfferTemplate;
                string listName = String.Empty;

                var sendGridWebAccessInstance = new SendGridWebAccessVersion3(channel, false);
                var audienceLists = sendGridWebAccessInstance.GetMarketingList();

                // A selected existing list takes priority over a new list name. When neither is
                // set, listName stays empty.
                if (!string.IsNullOrEmpty(offer.SelectedAudienceList))
                {
                    listName = offer.SelectedAudienceList;
                }
                else if (!string.IsNullOrEmpty(offer.NewAudienceList))
                {
                    listName = offer.NewAudienceList;
                }

                if (audienceLists.Any())
                {
                    // Names are compared exactly and are case-sensitive, so "News" does not match
                    // "news" and a new list is created.
                    var matchingAudienceList = audienceLists.FirstOrDefault(x => string.Equals(x.Name, listName));

                    if (matchingAudienceList != null)
                    {
                        ListId = matchingAudienceList.Id;
                        return;
                    }
                }

                // Reached when no list matched or none exist, so the list is created with listName
                // even when that name is empty.
                var newMarketingList = sendGridWebAccessInstance.CreateMarketingList(listName);
                ListId = newMarketingList.Id;
                LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.CreatedMarketingList, listName));
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
