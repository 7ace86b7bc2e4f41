/*
 * Static helpers behind the channel. Thin wrappers pass calls to the channel's HttpClientInstance.
 * Some go through TryGet, so a stored asset id that no longer reads back gives null instead of an
 * exception. A small data layer creates and queries two tables in the customer's relational
 * database: one holds each execution's import syncs, the other each email send, by execution and
 * channel. Tracking and send-level reporting read the send records and export the activities that
 * followed each send. They turn these into offer history states or counts per state. The rest
 * builds names, folder trees, placeholders and dynamic content JSON.
 */
using System.ComponentModel;
using System.Data;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Api;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts;
using PelneRex.Resonance.ChannelPlugins.Eloqua.DataFieldMapping;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Export;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Planning;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using ChannelExecution = PelneRex.Shared.DataModels.Client.ChannelExecution;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua
{
    /// <summary>
    /// The channel's work against the service (through the channel's API client) and against the
    /// customer database: the import status and email send lookup tables, the tracking and
    /// send-level reporting imports, the names and values that go into contacts and emails.
    /// </summary>
    [Localizable(false)]
    public static class EloquaHelper
    {
        /// <summary>
        /// Page size for activity exports and custom object fields. The offset grows by this much
        /// per page: 0, 1000, 2000.
        /// </summary>
        private const int PageSize = 1000;

        /// <summary>The activities read back for tracking, with the offer history state each sets.</summary>
        private static readonly (string Activity, string State)[] ActivityStates =
        {
            (CommonNames.ActivityEmailSend, CommonNames.FulfillmentStateSent),
            (CommonNames.ActivityEmailOpen, CommonNames.FulfillmentStateOpened),
            (CommonNames.ActivityEmailClickThrough, CommonNames.FulfillmentStateClickThrough),
            (CommonNames.ActivityBounceBack, CommonNames.FulfillmentStateBounced),
            (CommonNames.ActivityUnsubscribe, CommonNames.FulfillmentStateUnsubscribed)
        };

        /// <summary>
        /// Lists the states that also suppress the address, with the reason recorded: an
        /// unsubscribe is a user request and a bounce a hard bounce. Tracking flags rows in these
        /// states and passes the map to the import only when a suppression table is named.
        /// </summary>
        private static readonly Dictionary<string, string> SuppressionStates = new Dictionary<string, string>
        {
            [CommonNames.FulfillmentStateUnsubscribed] = CommonNames.UserRequest,
            [CommonNames.FulfillmentStateBounced] = "Hard Bounce"
        };

        /// <summary>
        /// The folder an Eloqua channel saves the emails of this action in: the channel's choice.
        /// </summary>
        extension(ActionChannelExecution actionChannelExecution)
        {
            // Null when the channel is not an IEloquaChannel; the same holds for the dynamic
            // content folder below.
            public ISerializor SelectedEmailDataFolder => (actionChannelExecution.Channel as IEloquaChannel)?.SelectedEmailDataFolder;

            public ISerializor SelectedDynamicContentFolder => (actionChannelExecution.Channel as IEloquaChannel)?.SelectedDynamicContentFolder;
        }

        #region Names and values

        /// <summary>
        /// Disposing the readers leaves the stream open (leaveOpen), so the caller still owns it.
        /// The default serializer applies any global JSON.NET settings.
        /// </summary>
        public static T Deserialize<T>(Stream stream)
        {
            using var reader = new StreamReader(stream, leaveOpen: true);
            using var jsonReader = new JsonTextReader(reader);
            return JsonSerializer.CreateDefault().Deserialize<T>(jsonReader);
        }

        /// <summary>The field name of an attribute: its column name with spaces as underscores.</summary>
        public static string ReformatAttributeName(IAttribute attribute) => ReformatAttributeName(attribute?.DatabaseColumnName);

        /// <summary>
        /// Blank names come back unchanged, and null stays null. Other names are trimmed and each
        /// space becomes an underscore; for example, " First Name " becomes "First_Name".
        /// </summary>
        public static string ReformatAttributeName(string attributeName) =>
            !string.IsNullOrWhiteSpace(attributeName) ? attributeName.Trim().Replace(' ', '_') : attributeName;

        /// <summary>
        /// The DateTime's Kind decides the offset: Utc is read as UTC, while Local and Unspecified
        /// are read in the local time zone.
        /// </summary>
        public static long DateTimeToUnixTimestamp(DateTime dateTime) => new DateTimeOffset(dateTime).ToUnixTimeSeconds();

        /// <summary>
        /// The merge syntax that personalises content with the attribute's field; without a field
        /// merge, the attribute's field name.
        /// </summary>
        public static string GetPersonalizeAttributeName(IAttribute attribute, FieldMappingManager fieldMappingManager)
        {
            return fieldMappingManager?.GetFieldMergeSyntax(attribute) ?? ReformatAttributeName(attribute);
        }

        public static object TryGetLinkParameterDefaultValue(Dictionary<string, object> personalizeLinkParameters, string attributeName)
        {
            // Without parameters or a name there is nothing to look up.
            if (personalizeLinkParameters == null || string.IsNullOrWhiteSpace(attributeName))
            {
                return null;
            }
            // Each key is reformatted before the case-insensitive match, so a key "first name"
            // matches "First_Name". With no match, FirstOrDefault gives a default pair whose Value
            // is null.
            return personalizeLinkParameters.FirstOrDefault(p => string.Equals(ReformatAttributeName(p.Key), attributeName, StringComparison.InvariantCultureIgnoreCase)).Value;
        }

        /// <summary>
        /// A read row's value; a row whose contact key is empty cannot be sent and is invalid.
        /// </summary>
        public static object GetOfferSamplerAttributeValue(OfferDataSamplerAttribute attribute, IQueryGenerator queryGenerator, string contactKeyColumnName, out bool isInvalid)
        {
            // DBNull becomes null, so callers see a missing value in one way.
            var value = attribute.Value is DBNull ? null : attribute.Value;
            // Invalid only when this is the contact key column (compared without case) and its
            // value is null, empty or whitespace. With no key column name, nothing is invalid.
            isInvalid = !string.IsNullOrWhiteSpace(contactKeyColumnName)
                        && string.Equals(attribute.DatabaseColumnName, contactKeyColumnName, StringComparison.InvariantCultureIgnoreCase)
                        && string.IsNullOrWhiteSpace(value?.ToString());
            return value;
        }

        public static object GetPreviewParameterAttributeValue(PreviewParameter previewParameter)
        {
            // DBNull becomes null, as for read rows.
            return previewParameter.PreviewValue is DBNull ? null : previewParameter.PreviewValue;
        }

        /// <summary>
        /// The contact field that an attribute maps to: the required email address field for the
        /// identifier, else the field named as the attribute.
        /// </summary>
        public static ContactField GetContactField(IAttribute attribute, bool isIdentifierField, IReadOnlyList<ContactField> contactFields)
        {
            // Without contact fields no field can match.
            if (contactFields == null)
            {
                return null;
            }
            if (isIdentifierField)
            {
                // The identifier takes the first required email address field. If none is
                // required, it falls through to the name match below.
                var identifier = contactFields.FirstOrDefault(f => f.DataType == ContactFieldDataType.EmailAddress && f.NotNullable);
                if (identifier != null)
                {
                    return identifier;
                }
            }
            var name = ReformatAttributeName(attribute);
            // Matches Name or FieldName against the reformatted column name, ignoring case, and
            // gives null when neither matches.
            return contactFields.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.InvariantCultureIgnoreCase)
                                                     || string.Equals(f.FieldName, name, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Runtime issues of an email template: a subject, and a sender unless it comes from
        /// attributes.
        /// </summary>
        public static void ValidateEmailTemplate(EmailTemplate template, bool isDesignTime, out List<string> issues)
        {
            // Always a new list, which stays empty when the template has no issues.
            issues = new List<string>();
            if (string.IsNullOrWhiteSpace(template.Subject?.Content))
            {
                issues.Add("The email has no subject");
            }
            // A fixed sender address is needed unless dynamic sender details are on and a sender
            // address attribute is set. Dynamic details without the attribute still need the fixed
            // address.
            if (!(template.UseDynamicSenderDetails && template.SenderAddressAttribute != null) && string.IsNullOrWhiteSpace(template.SenderAddress))
            {
                issues.Add("The email has no sender address");
            }
        }

        internal static void LogErrorMessage(ChannelEloqua channel, string message)
        {
            // Goes to the verbose trace, prefixed with the channel's name.
            channel.TraceVerboseInformation($"{channel.Name}: {message}");
        }

        #endregion

        #region Channel screens

        /// <summary>
        /// The service's sign-in page that asks the user to grant the channel's app access: the
        /// authorization code it sends to the redirect URL is exchanged by RequestRefreshToken.
        /// </summary>
        public static Uri GetAuthorizationUrl(ChannelEloqua channel)
        {
            // The host comes from the login URL, whose path and query are replaced. The client id
            // and redirect URL are escaped, and null ones are sent as empty values.
            var uriBuilder = new UriBuilder(new Uri(channel.LoginUrl))
            {
                Path = "/auth/oauth2/authorize",
                Query = "response_type=code&client_id=" + Uri.EscapeDataString(channel.ClientId ?? string.Empty) +
                        "&redirect_uri=" + Uri.EscapeDataString(channel.RedirectUrl ?? string.Empty) + "&scope=full"
            };
            return uriBuilder.Uri;
        }

        /// <summary>
        /// The folder trees of the service's flat folder pages: a folder whose parent is not among
        /// them is a root; the others go under their parent, in the order read.
        /// </summary>
        public static IEnumerable<Folders.DataFolder> GetDataFolders(ChannelEloqua channel, List<Folder> folders)
        {
            // The first pass builds every folder by id, so a child read before its parent still
            // finds it in the second pass.
            var dataFolders = new Dictionary<string, Folders.DataFolder>();
            // Null entries and folders without an id are skipped in both passes. A repeated id
            // keeps the last folder read.
            foreach (var folder in folders.Where(f => f?.Id != null))
            {
                // A non-numeric id leaves FolderId at 0, while the dictionary still keys on the
                // string id.
                long.TryParse(folder.Id, out var folderId);
                dataFolders[folder.Id] = new Folders.DataFolder { Name = folder.Name, FolderId = folderId };
            }

            var roots = new List<Folders.DataFolder>();
            foreach (var folder in folders.Where(f => f?.Id != null))
            {
                var dataFolder = dataFolders[folder.Id];
                // A folder that names itself, no parent, or a parent missing from the list becomes
                // a root, so folders whose parents were not read still appear.
                if (folder.ParentFolderId != null && folder.ParentFolderId != folder.Id &&
                    dataFolders.TryGetValue(folder.ParentFolderId, out var parent))
                {
                    // Order is the position among siblings in read order: the first child gets 0
                    // and the next gets 1.
                    dataFolder.Order = parent.Folders.Count;
                    parent.Folders.Add(dataFolder);
                }
                else
                {
                    dataFolder.IsRootFolder = true;
                    dataFolder.Order = roots.Count;
                    roots.Add(dataFolder);
                }
            }
            return roots;
        }

        /// <summary>
        /// The contact fields that a mapping can fill: those the service keeps itself (read-only, or
        /// without an import statement) are left out.
        /// </summary>
        public static List<ContactField> RemoveSystemContactFields(List<ContactField> contactFields) =>
            contactFields.Where(f => f != null && !f.IsReadOnly && !string.IsNullOrWhiteSpace(f.Syntax)).ToList();

        #endregion

        #region Dynamic content

        /// <summary>The text that a top-level dynamic content's asset id replaces in the email.</summary>
        public static string DynamicContentPlaceHolderId(Guid dynamicContentId) => "{" + dynamicContentId + "}";

        /// <summary>
        /// Where the dynamic content asset goes in the email body; ConfigureDynamicContentObject puts
        /// the asset's id into it.
        /// </summary>
        public static string CreateDynamicContentPlaceHolderSyntax(DynamicContent dynamicContent, bool isHtml)
        {
            // The span carries the braced content id in its elqid. ConfigureDynamicContentObject
            // replaces that id with the asset id once the asset exists.
            var placeholder = DynamicContentPlaceHolderId(dynamicContent.ID);
            return $"<span elqid=\"{placeholder}\" elqtype=\"DynamicContent\" class=\"remove-absolute\" style=\"display: block\"></span>";
        }

        /// <summary>
        /// The dynamic content asset: the default content, and a rule for each item whose values
        /// the switch attribute's contact field takes.
        /// </summary>
        public static string CreateDynamicContentJson(DynamicContentInfo dynamicContentInfo, ActionInstanceEloqua actionInstance)
        {
            var content = dynamicContentInfo.Content;
            // The id of the switch attribute's data field comes from the current field mapping.
            // Without a switch attribute or mapping, every criterion carries a null field id.
            var fieldId = content.AttributeSwitch == null ? null : actionInstance.CurrentFieldMappingManager?.GetDataFieldId(ReformatAttributeName(content.AttributeSwitch));
            var rules = new JArray();
            // Default items are skipped here, because the default content goes into
            // defaultContentSection.
            foreach (var item in content.ContentList.Where(i => !i.IsDefault))
            {
                var criteria = new JArray();
                // An item without attribute values gives a rule with no criteria and an empty
                // statement.
                foreach (var value in item.AttributeValues ?? new System.Collections.ObjectModel.ObservableCollection<AttributeConstant>())
                {
                    criteria.Add(new JObject
                    {
                        ["type"] = "ContactFieldComparisonCriterion",
                        ["fieldId"] = fieldId,
                        ["condition"] = new JObject { ["type"] = "TextValueCondition", ["operator"] = "equal", ["value"] = value.Value?.ToString() }
                    });
                }
                rules.Add(new JObject
                {
                    ["type"] = "DynamicContentRule",
                    ["contentSection"] = ContentSection(item.Content, dynamicContentInfo, actionInstance),
                    ["criteria"] = criteria,
                    ["statement"] = string.Join(" OR ", Enumerable.Range(1, criteria.Count))
                });
            }
            return new JObject
            {
                ["type"] = "DynamicContent",
                ["name"] = $"NORTALIA-DynamicContent-{content.ID:N}" + (dynamicContentInfo.IsTest ? "_TEST" : string.Empty),
                ["defaultContentSection"] = ContentSection(content.DefaultContent, dynamicContentInfo, actionInstance),
                ["rules"] = rules
            }.ToString();
        }

        private static JObject ContentSection(IDigitalContent content, DynamicContentInfo info, ActionInstanceEloqua actionInstance)
        {
            // Only text content is rendered for the channel, with the test flag. Other content, or
            // a null result, gives an empty section.
            var text = content is ITextContent textContent ? textContent.GetChannelContent(actionInstance, false, info.IsTest) : string.Empty;
            return new JObject { ["type"] = "ContentSection", ["contentHtml"] = text ?? string.Empty };
        }

        #endregion

        #region Service calls

        public static string RequestRefreshToken(ChannelEloqua channel, string authorizationCode)
        {
            // The client exchanges the authorization code. Only the refresh token it gives back
            // through out is returned.
            channel.HttpClientInstance.RequestAccessToken(authorizationCode, out var refreshToken);
            return refreshToken;
        }

        public static UserAccount DiscoverUserPod(ChannelEloqua channel) => channel.HttpClientInstance.Login();

        public static IEnumerable<ContactField> GetContactFields(ChannelEloqua channel, int limit, int offset, out bool hasMore) =>
            channel.HttpClientInstance.GetContactFields(limit, offset, out hasMore);

        public static ContactField GetContactField(ChannelEloqua channel, string id) => channel.HttpClientInstance.GetContactField(id);

        public static NewContactField CreateContactField(ChannelEloqua channel, string name, string dataType) =>
            channel.HttpClientInstance.CreateContactField(name, dataType);

        public static IEnumerable<EmailGroup> GetEmailGroups(ChannelEloqua channel, int page, int count) => channel.HttpClientInstance.GetEmailGroups(page, count);

        public static IEnumerable<Folder> GetEmailFolders(ChannelEloqua channel, int page, int count) => channel.HttpClientInstance.GetEmailFolders(page, count);

        public static IEnumerable<Folder> GetCampaignFolders(ChannelEloqua channel, int page, int count) => channel.HttpClientInstance.GetCampaignFolders(page, count);

        public static IEnumerable<Folder> GetDynamicContentFolders(ChannelEloqua channel, int page, int count) => channel.HttpClientInstance.GetDynamicContentFolders(page, count);

        public static FieldMerge CreateFieldMerge(ChannelEloqua channel, FieldMerge fieldMerge) => channel.HttpClientInstance.CreateFieldMerge(fieldMerge);

        public static IEnumerable<FieldMerge> GetFieldMerges(ChannelEloqua channel, int page, int count, out int totalRecords) =>
            channel.HttpClientInstance.GetFieldMerges(page, count, out totalRecords);

        /// <summary>
        /// A stored id is reused only while its asset can be read: a failed read gives null.
        /// </summary>
        private static T TryGet<T>(Func<T> read) where T : class
        {
            // Any exception is logged as a business error and swallowed. A deleted or unreadable
            // asset therefore reads as null, and the caller can make a new one.
            try
            {
                return read();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return null;
            }
        }

        /// <summary>
        /// Goes through TryGet, as do segments, import definitions, emails and campaigns below, so
        /// a failed read gives null.
        /// </summary>
        public static ContactList GetContactList(ChannelEloqua channel, string id) => TryGet(() => channel.HttpClientInstance.GetContactList(id));

        public static ContactList CreateContactList(ChannelEloqua channel, int channelExecutionId) => channel.HttpClientInstance.CreateContactList(channelExecutionId);

        public static ContactList CreateContactList(ChannelEloqua channel, string name) => channel.HttpClientInstance.CreateContactList(name);

        public static ContactSegment GetContactSegment(ChannelEloqua channel, string id) => TryGet(() => channel.HttpClientInstance.GetContactSegment(id));

        public static ContactSegment CreateContactSegment(ChannelEloqua channel, string contactListId, int channelExecutionId)
        {
            // Read directly instead of through TryGet, so a failed read throws the client's
            // exception and a null result throws not found.
            var contactList = channel.HttpClientInstance.GetContactList(contactListId)
                              ?? throw new EloquaPelneRexException($"Contact list '{contactListId}' not found");
            return channel.HttpClientInstance.CreateContactSegment(contactList, channelExecutionId);
        }

        /// <summary>
        /// Gives the stored import definition, or null when it can no longer be read.
        /// </summary>
        public static string GetContactImportDefinition(ChannelEloqua channel, string importId) =>
            TryGet(() => channel.HttpClientInstance.GetContactImportDefinition(importId));

        public static string CreateContactImportDefinition(ChannelEloqua channel, FieldMappingManager fieldMappingManager, int channelExecutionId, string contactListId) =>
            channel.HttpClientInstance.CreateContactImportDefinition(fieldMappingManager, channelExecutionId, contactListId);

        public static string CreateContactImportDefinition(ChannelEloqua channel, FieldMappingManager fieldMappingManager, string name, string contactListId) =>
            channel.HttpClientInstance.CreateContactImportDefinition(fieldMappingManager, name, contactListId);

        public static string CreateContactEmailGroupSubscriptionDefinition(ChannelEloqua channel, FieldMappingManager fieldMappingManager, int channelExecutionId) =>
            channel.HttpClientInstance.CreateContactEmailGroupSubscriptionDefinition(fieldMappingManager, channelExecutionId);

        public static string GetCustomObjectImportDefinition(ChannelEloqua channel, string customObjectId, string importId) =>
            TryGet(() => channel.HttpClientInstance.GetCustomObjectImportDefinition(customObjectId, importId));

        public static string CreateCustomObjectImportDefinition(ChannelEloqua channel, FieldMappingManager fieldMappingManager, int channelExecutionId) =>
            channel.HttpClientInstance.CreateCustomObjectImportDefinition(fieldMappingManager, channelExecutionId);

        public static DataImportResult UploadContactData(ChannelEloqua channel, Contacts contacts, string importId) =>
            channel.HttpClientInstance.UploadData(contacts, importId);

        public static DataImportResult UploadCustomObjectData(ChannelEloqua channel, Contacts contacts, string customObjectId, string importId) =>
            channel.HttpClientInstance.UploadCustomObjectData(contacts, customObjectId, importId);

        public static string CreateExportContactDefinition(ChannelEloqua channel, string name, string contactListId) =>
            channel.HttpClientInstance.CreateExportContactDefinition(name, contactListId);

        public static DataSyncJob CreateDataSyncJob(ChannelEloqua channel, string syncedInstanceUri) => channel.HttpClientInstance.CreateDataSyncJob(syncedInstanceUri);

        public static IEnumerable<string> GetContacts(ChannelEloqua channel, string syncId, int limit, int offset, out bool hasMore) =>
            channel.HttpClientInstance.GetContacts(syncId, limit, offset, out hasMore);

        public static string CreateEmailActivitiesExportDefinition(ChannelEloqua channel, string definitionJson) =>
            channel.HttpClientInstance.CreateEmailActivitiesExportDefinition(definitionJson);

        public static IEnumerable<EmailActivity> GetEmailActivities(ChannelEloqua channel, string syncId, int limit, int offset, out bool hasMore) =>
            channel.HttpClientInstance.GetEmailActivities(syncId, limit, offset, out hasMore);

        /// <summary>
        /// Waits for a sync to end: polls while it is pending or active, at 1 s then doubling up to
        /// 30 s; an action that is cancelled stops the wait. A sync that ends in error throws.
        /// </summary>
        public static void MonitorDataSyncJob(ChannelEloqua channel, string syncId, string syncType, ActionInstanceEloqua actionInstance)
        {
            // The delays run 1, 2, 4, 8 and 16 s, then 30 s for every later poll.
            var delay = TimeSpan.FromSeconds(1);
            while (true)
            {
                var job = channel.HttpClientInstance.GetDataSyncJob(syncId);
                // A null job counts as an empty status. That is neither pending nor active, so it
                // ends the wait and then throws below.
                var status = job?.Status ?? string.Empty;
                if (status != CommonNames.DataSynchStatusPending && status != CommonNames.DataSynchStatusActive)
                {
                    actionInstance?.LogCurrentActivity($"Data sync ({syncType}, {syncId}):- '{status}'");
                    // Success and warning both end the wait normally; any other final status
                    // throws with the status in the message.
                    if (status != CommonNames.DataSynchStatusSuccess && status != "warning")
                    {
                        throw new EloquaPelneRexException($"Data sync ({syncType}, {syncId}) ended with status '{status}'");
                    }
                    return;
                }
                // A false progress check (a cancelled action) returns without error, leaving the
                // sync's outcome unchecked. Without an action instance, only the sync's status
                // ends the loop.
                if (actionInstance != null && !actionInstance.DoPerformProgressCheck())
                {
                    return;
                }
                // Blocks the calling thread for the whole delay.
                Thread.Sleep(delay);
                delay = TimeSpan.FromSeconds(Math.Min(delay.TotalSeconds * 2, 30));
            }
        }

        public static Email GetEmail(ChannelEloqua channel, string id) => TryGet(() => channel.HttpClientInstance.GetEmail(id));

        public static Email GetEmailByName(ChannelEloqua channel, string name) => channel.HttpClientInstance.GetEmailByName(name);

        public static Email CreateEmailAsset(ChannelEloqua channel, EmailObject emailObject) => channel.HttpClientInstance.CreateEmail(emailObject);

        public static Email UpdateEmailAsset(ChannelEloqua channel, EmailObject emailObject) => channel.HttpClientInstance.UpdateEmail(emailObject);

        public static ImageContent GetImageContent(ChannelEloqua channel, string fileName) => channel.HttpClientInstance.GetImageContent(fileName);

        public static ImageContent UploadImageContent(ChannelEloqua channel, string fileName, byte[] image) => channel.HttpClientInstance.UploadImageContent(fileName, image);

        public static Campaign GetCampaign(ChannelEloqua channel, string id) => TryGet(() => channel.HttpClientInstance.GetCampaign(id));

        public static Campaign CreateCampaign(ChannelEloqua channel, Campaign campaign) => channel.HttpClientInstance.CreateCampaign(campaign);

        public static Campaign ActivateCampaign(ChannelEloqua channel, string campaignId, DateTime? schedule = null) =>
            channel.HttpClientInstance.ActivateCampaign(campaignId, schedule);

        /// <summary>
        /// Sends the email to the deployment's contacts; a deployment the service marks as failed
        /// throws.
        /// </summary>
        public static void DeployTransactionalEmail(ChannelEloqua channel, EmailDeploymentObject emailDeployment, out string deploymentId)
        {
            var result = channel.HttpClientInstance.CreateEmailDeployment(emailDeployment);
            // A null reply, a blank id or a failed status in any case all count as failure.
            if (result == null || string.IsNullOrWhiteSpace(result.Id) || string.Equals(result.Status, "failed", StringComparison.InvariantCultureIgnoreCase))
            {
                throw new EloquaPelneRexException($"Email deployment '{emailDeployment.Name}' failed");
            }
            deploymentId = result.Id;
        }

        /// <summary>
        /// Updates the contact with the same identifier (email address), or creates it.
        /// </summary>
        public static void AddOrUpdateContact(ChannelEloqua channel, Contact contact, out string contactId)
        {
            // The identifier value is used as the email address. A blank one skips the lookup, so
            // a new contact is always created.
            var emailAddress = contact.GetContactIdentifierValue(out _);
            // The lookup is by the emailAddress field and gives the contact's id. A blank id means
            // no match.
            contactId = string.IsNullOrWhiteSpace(emailAddress) ? null : channel.HttpClientInstance.GetContact("emailAddress", emailAddress);
            if (string.IsNullOrWhiteSpace(contactId))
            {
                contactId = channel.HttpClientInstance.CreateContact(contact);
                return;
            }
            channel.HttpClientInstance.UpdateContact(contact, contactId);
        }

        /// <summary>
        /// The custom object named for the channel, created or given a text field for each
        /// attribute it lacks.
        /// </summary>
        public static CustomObject AddOrUpdateCustomObject(ChannelEloqua channel, List<IAttribute> attributes)
        {
            // One definition per channel, found by this name, is shared by the attributes of every
            // run.
            var name = $"NORTALIA-CustomObject-{channel.Name}";
            var customObject = channel.HttpClientInstance.GetCustomObject(name);
            var isNew = customObject == null;
            // When nothing is found, a new definition starts with no fields, so it gets every
            // attribute below.
            customObject ??= new CustomObject { Name = name, Description = "Pelnerex-generated custom object" };
            var added = false;
            foreach (var attribute in attributes)
            {
                var fieldName = ReformatAttributeName(attribute);
                // Fields match by reformatted name, ignoring case. An existing field keeps its
                // data type even if the attribute's type differs.
                if (customObject.Fields.Any(f => string.Equals(f.Name, fieldName, StringComparison.InvariantCultureIgnoreCase)))
                {
                    continue;
                }
                customObject.Fields.Add(new CustomObjectAssetField { Name = fieldName, DataType = ContactFieldDataType.Convert(attribute.DataType) });
                added = true;
            }
            // A new definition is created with all its fields. An existing one is updated only
            // when a field was added; otherwise it is returned as read.
            if (isNew)
            {
                return channel.HttpClientInstance.CreateCustomObject(customObject);
            }
            return added ? channel.HttpClientInstance.UpdateCustomObject(customObject) : customObject;
        }

        public static IEnumerable<CustomObjectField> GetCustomObjectFields(ChannelEloqua channel, string customObjectId)
        {
            var fields = new List<CustomObjectField>();
            var offset = 0;
            bool hasMore;
            // At least one page is always read, and the loop stops once the client reports no more
            // pages.
            do
            {
                fields.AddRange(channel.HttpClientInstance.GetCustomObjectFields(customObjectId, PageSize, offset, out hasMore));
                offset += PageSize;
            }
            while (hasMore);
            return fields;
        }

        #endregion

        #region Import status and email send lookup tables

        private static DatabaseAdapterObjects DatabaseObjects(ActionInstanceEloqua actionInstance) => actionInstance.ProcessInstance.DatabaseObjects;

        /// <summary>
        /// Describes the import status table in the write schema. A new description is built on
        /// each call to name the table and to create it.
        /// </summary>
        private static DatabaseTable GetImportStatusTable(IQueryGenerator queryGenerator)
        {
            var table = new DatabaseTable { TableName = CommonNames.ImportStatusTableName, Schema = queryGenerator.WriteSchema };
            // Channel ids take 50 characters and import and sync ids 100; types without a length
            // pass 0.
            table.AddColumn(CommonNames.ChannelExecutionID, ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0), 0);
            table.AddColumn(CommonNames.ChannelID, ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50), 0);
            table.AddColumn(CommonNames.ImportId, ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100), 0);
            table.AddColumn(CommonNames.SynchId, ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100), 0);
            return table;
        }

        private static DatabaseTable GetEmailSendLookupTable(IQueryGenerator queryGenerator)
        {
            // Send ids take 100 characters, and send type and channel id 50. The date and
            // execution id pass length 0.
            var table = new DatabaseTable { TableName = CommonNames.EmailSendLookupTableName, Schema = queryGenerator.WriteSchema };
            table.AddColumn(CommonNames.SendId, ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100), 0);
            table.AddColumn(CommonNames.SendType, ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50), 0);
            table.AddColumn(CommonNames.DateSent, ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0), 0);
            table.AddColumn(CommonNames.ChannelExecutionID, ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0), 0);
            table.AddColumn(CommonNames.ChannelID, ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50), 0);
            return table;
        }

        private static void CreateTable(DatabaseAdapterObjects databaseObjects, DatabaseTable table, string indexName, string indexColumn)
        {
            // Document databases are refused before any query is built.
            if (databaseObjects.IsDocumentDatabaseMode)
            {
                throw new EloquaPelneRexException($"The table {table.TableName} needs a relational database");
            }
            var queries = new List<string>();
            databaseObjects.QueryGenerator.GetQueryStrings_CreateTable(queries, table, null, null, true);
            // A non-unique, non-clustered index on the given column is added only where the query
            // generator supports indexing.
            if (databaseObjects.QueryGenerator.IsIndexingSupported)
            {
                databaseObjects.QueryGenerator.GetQueryStrings_IndexColumn(queries, table.Schema, table.TableName,
                    new DatabaseIndex(indexName, new List<string> { indexColumn }) { IsUnique = false, IsClustered = false });
            }
            // The table and index queries run together in one call.
            databaseObjects.DatabaseAccess.Execute(queries);
        }

        public static void CreateEmailSendLookupTable(DatabaseAdapterObjects databaseObjects)
        {
            // Indexed on the execution id, which every send lookup filters on.
            CreateTable(databaseObjects, GetEmailSendLookupTable(databaseObjects.QueryGenerator), CommonNames.EmailSendLookupTableIndex, CommonNames.ChannelExecutionID);
        }

        public static void AddToContactImportStatusTable(ActionInstanceEloqua actionInstance, ContactImportSynchJob syncJob)
        {
            var databaseObjects = DatabaseObjects(actionInstance);
            var table = GetImportStatusTable(databaseObjects.QueryGenerator);
            // The table is set up before the insert, as it is before every insert and import
            // status read here.
            CreateTable(databaseObjects, table, CommonNames.ImportStatusTableIndex, CommonNames.ChannelExecutionID);
            // Identifiers are quoted by the query generator and values go as parameters. The
            // channel id is stored in its string form.
            Execute(databaseObjects, $"INSERT INTO {Name(databaseObjects, table)} ({Column(databaseObjects, CommonNames.ChannelExecutionID)}, {Column(databaseObjects, CommonNames.ChannelID)}, " +
                                     $"{Column(databaseObjects, CommonNames.ImportId)}, {Column(databaseObjects, CommonNames.SynchId)}) VALUES (@executionId, @channelId, @importId, @synchId)",
                ("@executionId", syncJob.ChannelExecutionId), ("@channelId", syncJob.ChannelId.ToString()), ("@importId", syncJob.ImportId), ("@synchId", syncJob.SynchId));
        }

        /// <summary>The import syncs recorded for the action's execution, in the order they were added.</summary>
        public static List<ContactImportSynchJob> GetContactImportStatusList(ActionInstanceEloqua actionInstance)
        {
            var databaseObjects = DatabaseObjects(actionInstance);
            var table = GetImportStatusTable(databaseObjects.QueryGenerator);
            CreateTable(databaseObjects, table, CommonNames.ImportStatusTableIndex, CommonNames.ChannelExecutionID);
            // Rows match on execution id and on the channel id in its string form, the form the
            // insert writes.
            var channelId = ((ActionChannelExecution)actionInstance.ProcessAction).Channel.ID;
            return Read(databaseObjects, $"SELECT {Column(databaseObjects, CommonNames.ImportId)}, {Column(databaseObjects, CommonNames.SynchId)} FROM {Name(databaseObjects, table)} " +
                                         $"WHERE {Column(databaseObjects, CommonNames.ChannelExecutionID)} = @executionId AND {Column(databaseObjects, CommonNames.ChannelID)} = @channelId",
                    record => new ContactImportSynchJob
                    {
                        ImportId = Convert.ToString(record[0]),
                        SynchId = Convert.ToString(record[1]),
                        ChannelExecutionId = actionInstance.ChannelExecutionID,
                        ChannelId = channelId
                    },
                    ("@executionId", actionInstance.ChannelExecutionID), ("@channelId", channelId.ToString()));
        }

        public static void CleanupImportSynchJob(ActionInstanceEloqua actionInstance, List<ContactImportSynchJob> syncJobs)
        {
            var databaseObjects = DatabaseObjects(actionInstance);
            var table = GetImportStatusTable(databaseObjects.QueryGenerator);
            foreach (var syncJob in syncJobs)
            {
                // Deletes by sync id and execution id, one statement and connection per job. The
                // table is not set up here, so it must already exist.
                Execute(databaseObjects, $"DELETE FROM {Name(databaseObjects, table)} WHERE {Column(databaseObjects, CommonNames.SynchId)} = @synchId AND {Column(databaseObjects, CommonNames.ChannelExecutionID)} = @executionId",
                    ("@synchId", syncJob.SynchId), ("@executionId", syncJob.ChannelExecutionId));
            }
        }

        public static void AddToEmailSendLookupTable(ActionInstanceEloqua actionInstance, string sendId, DateTime dateSent, string sendType, Guid channelId)
        {
            var databaseObjects = DatabaseObjects(actionInstance);
            var table = GetEmailSendLookupTable(databaseObjects.QueryGenerator);
            // Each send record carries the execution and channel, which GetEmailSendJobs later
            // filters on.
            CreateTable(databaseObjects, table, CommonNames.EmailSendLookupTableIndex, CommonNames.ChannelExecutionID);
            Execute(databaseObjects, $"INSERT INTO {Name(databaseObjects, table)} ({Column(databaseObjects, CommonNames.SendId)}, {Column(databaseObjects, CommonNames.SendType)}, {Column(databaseObjects, CommonNames.DateSent)}, " +
                                     $"{Column(databaseObjects, CommonNames.ChannelExecutionID)}, {Column(databaseObjects, CommonNames.ChannelID)}) VALUES (@sendId, @sendType, @dateSent, @executionId, @channelId)",
                ("@sendId", sendId), ("@sendType", sendType), ("@dateSent", dateSent), ("@executionId", actionInstance.ChannelExecutionID), ("@channelId", channelId.ToString()));
        }

        private static List<EmailSendJob> GetEmailSendJobs(DatabaseAdapterObjects databaseObjects, ChannelEloqua channel, int channelExecutionId)
        {
            // The table is not set up here, so the lookup assumes an earlier send created it.
            var table = GetEmailSendLookupTable(databaseObjects.QueryGenerator);
            return Read(databaseObjects, $"SELECT {Column(databaseObjects, CommonNames.SendId)}, {Column(databaseObjects, CommonNames.SendType)}, {Column(databaseObjects, CommonNames.DateSent)} FROM {Name(databaseObjects, table)} " +
                                         $"WHERE {Column(databaseObjects, CommonNames.ChannelExecutionID)} = @executionId AND {Column(databaseObjects, CommonNames.ChannelID)} = @channelId",
                record => new EmailSendJob
                {
                    SendId = Convert.ToString(record[0]),
                    SendType = Convert.ToString(record[1]),
                    SendDate = Convert.ToDateTime(record[2]),
                    ChannelExecutionId = channelExecutionId
                },
                ("@executionId", channelExecutionId), ("@channelId", channel.ID.ToString()));
        }

        /// <summary>
        /// The schema and table are quoted separately and joined with a dot.
        /// </summary>
        private static string Name(DatabaseAdapterObjects databaseObjects, DatabaseTable table) =>
            $"{databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(table.Schema)}.{databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(table.TableName)}";

        private static string Column(DatabaseAdapterObjects databaseObjects, string column) => databaseObjects.QueryGenerator.GetDatabaseObjectIndentifier(column);

        private static void Execute(DatabaseAdapterObjects databaseObjects, string sql, params (string Name, object Value)[] parameters)
        {
            // Each call takes its own connection and closes it in finally, even when the command
            // fails.
            var connection = databaseObjects.DatabaseAccess.GetConnection();
            try
            {
                // The command is disposed before the finally block closes the connection.
                using var command = CreateCommand(databaseObjects, connection, sql, parameters);
                command.ExecuteNonQuery();
            }
            finally
            {
                connection.Close();
            }
        }

        private static List<T> Read<T>(DatabaseAdapterObjects databaseObjects, string sql, Func<IDataRecord, T> create, params (string Name, object Value)[] parameters)
        {
            var result = new List<T>();
            var connection = databaseObjects.DatabaseAccess.GetConnection();
            try
            {
                using var command = CreateCommand(databaseObjects, connection, sql, parameters);
                // The create callback runs while the reader is open. It must copy values out,
                // because the record moves on with the next Read.
                using var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    result.Add(create(reader));
                }
            }
            finally
            {
                connection.Close();
            }
            return result;
        }

        private static IDbCommand CreateCommand(DatabaseAdapterObjects databaseObjects, IDbConnection connection, string sql, params (string Name, object Value)[] parameters)
        {
            // Opens the connection only if it is not already open, so an open connection is used
            // as it is.
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }
            var command = databaseObjects.DatabaseAccess.GetDbCommand(sql, connection);
            foreach (var (name, value) in parameters)
            {
                var parameter = command.CreateParameter();
                parameter.ParameterName = name;
                // Null values are sent as DBNull.Value, because ADO.NET does not send a parameter
                // whose Value is null.
                parameter.Value = value ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        #endregion

        #region Tracking and send-level reporting

        /// <summary>
        /// One page of the active executions a synchronisation run works on; the page size and the
        /// next page's start are kept on the task details.
        /// </summary>
        public static List<ChannelExecution> GetBatchFulfillmentActivities(ChannelEloqua channel, List<ChannelExecution> activeFulfillmentActivities, XElement taskDetails)
        {
            // The page size comes from the task details when it is a positive number. Otherwise it
            // is 100, and that value is written back so later runs reuse it.
            var pageSize = 100;
            if (int.TryParse(taskDetails?.Attribute(CommonNames.FulfillmentActivitiesPageSize)?.Value, out var size) && size > 0)
            {
                pageSize = size;
            }
            else
            {
                taskDetails?.SetAttributeValue(CommonNames.FulfillmentActivitiesPageSize, pageSize);
            }
            // A list that fits one page is returned whole, and the page index is left as it was.
            if (activeFulfillmentActivities.Count <= pageSize)
            {
                return activeFulfillmentActivities;
            }
            // A missing or unparsable index reads as 0.
            int.TryParse(taskDetails?.Attribute(CommonNames.FulfillmentActivitiesPageIndex)?.Value, out var pageIndex);
            // An index at or past the end wraps to the start, so successive runs cycle through all
            // executions.
            if (pageIndex >= activeFulfillmentActivities.Count || pageIndex < 0)
            {
                pageIndex = 0;
            }
            // Stores the next start before returning. For example, 250 executions with page 100
            // start at 0, 100 and 200 (50 items); the next start of 300 wraps to 0.
            taskDetails?.SetAttributeValue(CommonNames.FulfillmentActivitiesPageIndex, pageIndex + pageSize);
            return activeFulfillmentActivities.Skip(pageIndex).Take(pageSize).ToList();
        }

        /// <summary>
        /// The email activities of one kind that followed one send (campaign or deployment).
        /// </summary>
        private static List<EmailActivity> ReadEmailActivities(ChannelEloqua channel, string activityType, EmailSendJob job)
        {
            // Each call starts its own export sync for one activity type and one send, then pages
            // through it.
            var provider = ExportActivitiesProvider.Create(channel);
            provider.InitializeEmailActivitiesExport(activityType, job, out var syncId);
            var activities = new List<EmailActivity>();
            var offset = 0;
            bool hasMore;
            do
            {
                // The page is added even when no more follow, so the final page is kept.
                hasMore = provider.HasEmailActivities(syncId, PageSize, offset, out var page);
                activities.AddRange(page);
                offset += PageSize;
            }
            while (hasMore);
            return activities;
        }

        /// <summary>
        /// Reads the activities that followed each send of the executions and stores them as offer
        /// history states by email address; unsubscribes and bounces also go to the suppression table.
        /// </summary>
        internal static void ImportEmailTrackingData(ChannelEloqua channel, EmailTrackingDataParameter parameter)
        {
            var activities = parameter.ActiveFulfillmentActivities;
            // Nothing is done without executions, and tracking needs a relational database.
            if (activities == null || !activities.Any() || parameter.DatabaseObjects.IsDocumentDatabaseMode)
            {
                return;
            }
            // States for all executions are collected here, then imported once and tidied up.
            var stateData = new StateImportData(parameter.DatabaseObjects, parameter.ConnectionString, activities, true, channel, string.Empty, parameter.SuppressionTableName ?? string.Empty);
            foreach (var activity in activities)
            {
                // One export runs per send and activity type. For example, two sends give 2 × 5 =
                // 10 exports for one execution.
                foreach (var job in GetEmailSendJobs(parameter.DatabaseObjects, channel, activity.ChannelExecutionID))
                {
                    foreach (var (activityType, state) in ActivityStates)
                    {
                        // Activities without an email address are dropped, because states are
                        // keyed by address.
                        foreach (var emailActivity in ReadEmailActivities(channel, activityType, job).Where(a => !string.IsNullOrWhiteSpace(a.EmailAddress)))
                        {
                            // For an unsubscribe or bounce, method is the suppression reason; for
                            // other states it stays null and is written as empty.
                            var isSuppression = SuppressionStates.TryGetValue(state, out var method);
                            // A missing activity date falls back to the local current time, and a
                            // missing link to an empty string.
                            stateData.Add(emailActivity.EmailAddress, state, activity.ChannelExecutionID, emailActivity.ActivityDate ?? DateTime.Now,
                                emailActivity.EmailClickedThruLink ?? string.Empty, isSuppression, method ?? string.Empty);
                        }
                    }
                }
            }
            // The suppression map goes in only when a suppression table is named, and rows match
            // on EmailAddress.
            stateData.Import(string.IsNullOrWhiteSpace(parameter.SuppressionTableName) ? null : SuppressionStates, false, "EmailAddress");
            stateData.TidyUp();
        }

        /// <summary>
        /// Sets each execution's state results: the number of addresses that reached each state.
        /// </summary>
        internal static void ImportSendLevelReportingData(ChannelEloqua channel, SendLevelReportingParameter parameter)
        {
            // Nothing is done without executions or database objects, or with a document database.
            if (parameter.ActiveFulfillmentActivities == null || parameter.DatabaseObjects == null || parameter.DatabaseObjects.IsDocumentDatabaseMode)
            {
                return;
            }
            foreach (var activity in parameter.ActiveFulfillmentActivities)
            {
                var jobs = GetEmailSendJobs(parameter.DatabaseObjects, channel, activity.ChannelExecutionID);
                // An execution with no recorded sends keeps its current results.
                if (!jobs.Any())
                {
                    continue;
                }
                foreach (var (activityType, state) in ActivityStates)
                {
                    // A state the channel does not define is skipped, so nothing is counted for
                    // it.
                    var fulfillmentState = channel.ChannelFulfillmentStates.GetStateOnDBName(state);
                    if (fulfillmentState == null)
                    {
                        continue;
                    }
                    // Counts distinct addresses across all the execution's sends, ignoring case.
                    // An address that opened two sends, or appears once in upper and once in lower
                    // case, counts once.
                    var count = jobs.SelectMany(job => ReadEmailActivities(channel, activityType, job))
                        .Select(a => a.EmailAddress).Where(a => !string.IsNullOrWhiteSpace(a))
                        .Distinct(StringComparer.InvariantCultureIgnoreCase).Count();
                    // Writes this state's count for the execution under the channel's name.
                    PlanFulfillmentHelper.UpdateStateResults(parameter.DataContext, activity, fulfillmentState.ID, fulfillmentState.Name, channel.Name, count);
                }
            }
        }

        #endregion
    }
}
