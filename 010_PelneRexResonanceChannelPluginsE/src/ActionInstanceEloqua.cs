/*
 * Runs one email channel execution against a remote marketing platform. It maps exported
 * attributes to remote contact fields, builds and saves the email asset, streams audience rows and
 * seeds into remote contact and custom object imports, and waits on the resulting import sync
 * jobs. It then sends either through a segment-fed campaign or as paged transactional deployments.
 * The main fulfillment runs these steps as named tasks and checks progress after each, returning
 * false when halted; remote object IDs and paging offsets are persisted properties, so a restarted
 * run reuses them instead of creating duplicates. Audience export runs a reader task and an
 * uploader task joined by a shared concurrent queue of contact batches, while the calling thread
 * polls for cancellation. DiscoverContactFields must run before any export or email build, because
 * every later step reads the field mapping it creates.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Api;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Export;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Folders;
using PelneRex.Resonance.ChannelPlugins.Eloqua.DataFieldMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.ContentManagement;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Linq;
using CampaignEmail = PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts.CampaignEmail;
using CampaignSegment = PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts.CampaignSegment;
using Email = PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts.Email;
using SharedResources = PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua;

/// <summary>
/// Per-run state for one channel execution. Serialized properties carry remote IDs and offsets
/// across restarts. The private collections gather link defaults and dynamic content while the
/// email is built, for later use by export and email packaging.
/// </summary>
public class ActionInstanceEloqua : ActionInstanceChannelExecutionBase
{
    /// <summary>
    /// Hand-off between ReadContacts, which produces batches, and UploadContacts, which consumes
    /// them. ExportContacts replaces it with a new queue for each export. A batch with IsCompleted
    /// set marks the end of the stream, and nothing queued after that marker is taken.
    /// </summary>
    private ConcurrentQueue<BatchProcessedContactsArgs> _batchExportContactQueue;

    /// <summary>
    /// Backing field for the persisted sampler position. UploadContacts lowers it directly on
    /// cancellation, so that change bypasses the setter and raises no property change.
    /// </summary>
    private long _offerSamplerLastRowPosition;

    /// <summary>
    /// The backing fields from here on hold IDs of remote objects created during the run. Each is
    /// exposed through a persisted property whose setter ignores equal values, so a change is
    /// raised only when the ID really changes.
    /// </summary>
    private string _contactListId;

    private string _contactImportDefinitionId;

    private string _contactEmailGroupSubscriptionDefinitionId;

    private string _customObjectImportDefinitionId;

    private string _emailId;

    private string _contactSegmentId;

    private string _campaignId;

    private string _transactionalEmailExportId;

    private string _transactionalEmailExportSyncId;

    /// <summary>
    /// Offset of the next page of transactional contacts, advanced by 2000 after each deployed page
    /// so a restart resumes after the last page sent.
    /// </summary>
    private int _transactionContactOffset;

    /// <summary>
    /// Replaced on every DiscoverContactFields call and read by export, seed handling, email
    /// building and merge-name lookups, so it stays null until discovery has run at least once in
    /// this process.
    /// </summary>
    internal FieldMappingManager CurrentFieldMappingManager { get; private set; }

    /// <summary>
    /// Runs the live send as resumable tasks. Each IsTaskRequired and RegisterTaskComplete pair
    /// lets a restarted run skip finished steps, and a failed PerformProgressCheck returns false so
    /// the caller can stop between steps. The result is true only when every required step ran to
    /// the end.
    /// </summary>
    protected override bool ExecuteFufillment()
    {
        try
        {
            var actionChannelExec = (ActionChannelExecution)this.ProcessAction;
            var startEndTimer = new Stopwatch();
            startEndTimer.Start();

            // Discovery runs on every pass, resumed ones included, because the mapping manager is
            // rebuilt here and is not one of the persisted properties. It works on a copy of the
            // exported attributes, so the synthetic columns added during discovery do not change
            // ExportedAttributes itself.
            this.DiscoverContactFields(this.ExportedAttributes.ToList());
            // The email is built before export, so personalized links met while rendering have
            // already filled the link defaults that ReadContacts uses for null values. With offer
            // history disabled, email creation is skipped but contacts are still exported.
            if (!actionChannelExec.DisableOfferHistory && this.IsTaskRequired("cEmailTask"))
            {
                this.CreateEmail(this.IsTestFulfillmentInstance);
                this.RegisterTaskComplete("cEmailTask");

                if (!this.PerformProgressCheck())
                {
                    return false;
                }
            }

            startEndTimer.Stop();
            var emailCreationTimeCalc = startEndTimer.Elapsed;
            var emailCreationTimeTaken
                = string.Format("{3:d}:{0:00}:{1:00}:{2:00}", emailCreationTimeCalc.Hours, emailCreationTimeCalc.Minutes,
                                emailCreationTimeCalc.Seconds, emailCreationTimeCalc.Days);

            // Export pushes contacts into remote imports and records their sync jobs, and the
            // monitor task then waits on exactly those recorded jobs, so the two tasks must keep
            // this order.
            if (this.IsTaskRequired("exportTask"))
            {
                this.ExportContacts();
                this.RegisterTaskComplete("exportTask");

                if (!this.PerformProgressCheck())
                {
                    return false;
                }
            }

            if (this.IsTaskRequired("mExpTask"))
            {
                this.MonitorExport();
                this.RegisterTaskComplete("mExpTask");

                if (!this.PerformProgressCheck())
                {
                    return false;
                }
            }

            // With offer history disabled there is no email asset or campaign to send, so the run
            // ends after the export and monitoring steps.
            if (actionChannelExec.DisableOfferHistory)
            {
                return true;
            }

            // The channel derives the effective purpose from the template. Marketing sends go
            // through segment and campaign; every other purpose goes through a contact export and
            // transactional deployments.
            var template = (EmailTemplate)actionChannelExec.OfferTemplate;
            return ((ChannelEloqua)actionChannelExec.Channel).GetEffectiveOfferPurpose(template) == MessageType.Marketing
                ? this.SendMarketingEmail()
                : this.SendTransactionEmail();
        }
        catch (Exception ex)
        {
            // Every catch in this class logs through the shared helper and rethrows with a bare
            // throw, so callers still receive the original exception with its stack.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Sends a preview to the given addresses. Preview values and exported attributes are merged by
    /// column name, the field mapping is built from the merged attribute set, and a single
    /// SendArguments carries every address with the merged preview values.
    /// </summary>
    protected override void ExecuteTestFulfillment(List<PreviewParameter> previewParameters, List<string> contactAddresses, string opsConnection)
    {
        try
        {
            GetUniqueAttributes(previewParameters, this.ExportedAttributes.ToList(), out var distinctPreviewParameters, out var distinctAttributes);
            this.DiscoverContactFields(distinctAttributes);

            var sendArgumentsList = new List<SendArguments>()
            {
                new SendArguments()
                {
                    SendAddresses = contactAddresses,
                    PreviewParameters = distinctPreviewParameters
                }
            };

            // false marks this as a test send rather than an operational one. It only changes the
            // tag in the name of a bulk import when more than one contact is sent.
            this.SendTestContacts(sendArgumentsList, false);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Handles triggered operational sends. Embedded images are uploaded first, then the attributes
    /// and per-message send arguments for this channel execution come from the trigger messages.
    /// The persisted email is created or updated, and the contacts are sent through the test-send
    /// path.
    /// </summary>
    protected override void ExecuteFufillment_OperationalActivity(OperationalTriggerMessages triggerMessages, ListenerChannelExecution channelExecutionArgs)
    {
        try
        {
            this.UploadEmbeddedImageContent();
            var attributes = triggerMessages.GetDistinctAttributes(channelExecutionArgs.ChannelExecutionID);
            var sendArgumentsList = triggerMessages.GetSendArgumentsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID);

            this.DiscoverContactFields(attributes);
            // CreateEmail(false) reuses the persisted EmailId when it is set, so repeated triggers
            // update the same live asset. SendTestContacts then builds and saves its own
            // test-named asset, and that is the asset it deploys.
            this.CreateEmail(false);
            this.SendTestContacts(sendArgumentsList, true);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Prepares assets ahead of operational sends. It builds the field mapping from the exported
    /// attributes and creates or updates the email, so the EmailId is persisted before the first
    /// trigger arrives.
    /// </summary>
    protected override void StageOperationalActivity_CreateAssets()
    {
        try
        {
            this.DiscoverContactFields(this.ExportedAttributes.ToList());
            this.CreateEmail(false);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Merge-field name for an attribute, resolved through the current field mapping. It is
    /// null-safe only once DiscoverContactFields has created the manager.
    /// </summary>
    protected override string GetPersonalizedLinkAttributeName(IAttribute attribute)
    {
        return EloquaHelper.GetPersonalizeAttributeName(attribute, this.CurrentFieldMappingManager);
    }

    /// <summary>
    /// Append the URL parameters of the link as merge fields and enable tracking.
    /// </summary>
    protected override string GetPersonalizedLink(EmbeddedLink link, List<URLAttribute> urlAttributes)
    {
        try
        {
            // When there are no URL attributes, the address is returned unchanged and no tracking
            // flag is appended.
            if (urlAttributes.Count <= 0)
            {
                return link.OriginalAddress;
            }

            // Uri throws for a relative or malformed address; the catch below logs that error and
            // rethrows it.
            var uri = new Uri(link.OriginalAddress);
            var queryKeys = new List<string>();
            var isFirstParameter = true;
            if (!string.IsNullOrEmpty(uri.Query))
            {
                // Existing keys are read so that parameters already in the address are not added
                // twice. AllKeys can hold a null entry for a segment without '=', which is why the
                // filter below checks for null.
                queryKeys = HttpUtility.ParseQueryString(uri.Query).AllKeys.ToList();
                isFirstParameter = queryKeys.Count == 0 && (uri.Query != "?" || string.IsNullOrEmpty(uri.Fragment));
            }

            // The original address is the first part. Each added parameter and the final tracking
            // flag become separate parts that are joined in order at the end.
            var linkParts = new List<string> { link.OriginalAddress };
            foreach (var urlAttribute in urlAttributes)
            {
                // parameters already present in the link are left untouched
                if (!queryKeys.Where(qk => qk != null && string.Equals(qk, urlAttribute.ParameterName, StringComparison.CurrentCultureIgnoreCase)).Any())
                {
                    // Example: for an address with no query and URL attributes a then b, the
                    // appended parts are '?a=' plus a's value or merge name, then '&b=' plus b's.
                    // If the address already has a=1, a is left out and b is joined with '&'.
                    var separator = isFirstParameter ? "?" : "&";
                    // Literal constants are written as their value. Parameters (which are excluded
                    // from this branch) and columns are written as merge-field names from the
                    // mapping, which the platform substitutes per contact.
                    if (urlAttribute.Attribute is AttributeConstant constant && constant is not AttributeParameter)
                    {
                        linkParts.Add($"{separator}{urlAttribute.ParameterName}={constant.Value}");
                    }
                    else
                    {
                        var attributeName = EloquaHelper.GetPersonalizeAttributeName(urlAttribute.Attribute, this.CurrentFieldMappingManager);
                        linkParts.Add(separator + urlAttribute.ParameterName + "=" + attributeName);
                    }

                    // Column attributes, and parameters backed by a database column, record their
                    // default value under the column name. ReadContacts later uses that value when
                    // a row has null for the column. The indexer overwrites, so for a repeated
                    // column the last link processed wins.
                    if (urlAttribute.Attribute is not AttributeParameter parameter || parameter.IsDatabaseColumn)
                    {
                        var attribute = urlAttribute.Attribute;
                        if (attribute == null)
                        {
                            continue;
                        }

                        this._personalizeLinkParameters[attribute.DatabaseColumnName] = urlAttribute.DatabaseColumnDefaultValue;
                    }
                }

                isFirstParameter = false;
            }

            var sbLink = new StringBuilder(128);
            // The tracking flag is added after all parameters. It is only reached for links with
            // at least one URL attribute, because links without any returned earlier.
            linkParts.Add("&elqTrack=true");
            foreach (var linkPart in linkParts)
            {
                sbLink.Append(linkPart);
            }

            return sbLink.ToString();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Builds the progress summary text. A positive selected count replaces the row count, and the
    /// singular resource is used only for exactly one. Example: 500 rows with 120 selected gives
    /// the plural message with 120.
    /// </summary>
    protected override string GetPulseMessage()
    {
        var actionChannelExec = (ActionChannelExecution)this.ProcessAction;
        var count = this._rowCount;
        if (this._SelectedCount > 0)
        {
            count = this._SelectedCount;
        }

        var message = count == 1
            ? SharedResources.EmailHasBeenSentViaChannelByActivityInInteraction
            : SharedResources.EmailsHaveBeenSentViaChannelByActivityInInteraction;

        return string.Format(message,
                             count,
                             actionChannelExec.Channel.Name,
                             actionChannelExec.OfferName,
                             actionChannelExec.ActivityName,
                             ((IProcessInstanceDataflow)this.ProcessInstance).InteractionName);
    }

    /// <summary>
    /// Lets other types in this assembly run the protected progress check, for example helpers that
    /// receive this instance while waiting on sync jobs.
    /// </summary>
    internal bool DoPerformProgressCheck()
    {
        return this.PerformProgressCheck();
    }

    /// <summary>
    /// Persisted under a short serialization key. The same equal-value guard and change
    /// notification pattern backs every persisted property in this class.
    /// </summary>
    [SerializorProperty("eSlp")]
    public long OfferSamplerLastRowPosition

    {
        get => this._offerSamplerLastRowPosition;
        set
        {
            if (this._offerSamplerLastRowPosition == value)
                return;

            this._offerSamplerLastRowPosition = value;
            this.RaisePropertyChanged(nameof(OfferSamplerLastRowPosition));
        }
    }

    /// <summary>
    /// Remote contact list that the import definitions, the marketing segment and the transactional
    /// export all point at. It is set by CreateContactList.
    /// </summary>
    [SerializorProperty("eCl")]
    public string ContactListId

    {
        get => this._contactListId;
        set
        {
            if (this._contactListId == value)
                return;

            this._contactListId = value;
            this.RaisePropertyChanged(nameof(ContactListId));
        }
    }

    /// <summary>
    /// Holds whatever CreateContactImportDefinition returned. Before reuse, a remote lookup checks
    /// that the definition still resolves.
    /// </summary>
    [SerializorProperty("eDi")]
    public string ContactImportDefinitionId

    {
        get => this._contactImportDefinitionId;
        set
        {
            if (this._contactImportDefinitionId == value)
                return;

            this._contactImportDefinitionId = value;
            this.RaisePropertyChanged(nameof(ContactImportDefinitionId));
        }
    }

    /// <summary>
    /// Import definition that subscribes uploaded contacts to the channel's email group. Every
    /// audience batch and the seeds are uploaded to it as well as to the contact import.
    /// </summary>
    [SerializorProperty("eGi")]
    public string ContactEmailGroupSubscriptionDefinitionId

    {
        get => this._contactEmailGroupSubscriptionDefinitionId;
        set
        {
            if (this._contactEmailGroupSubscriptionDefinitionId == value)
                return;

            this._contactEmailGroupSubscriptionDefinitionId = value;
            this.RaisePropertyChanged(nameof(ContactEmailGroupSubscriptionDefinitionId));
        }
    }

    /// <summary>
    /// Blank when the mapping has no custom object. The upload steps use a blank value to skip
    /// custom object data.
    /// </summary>
    [SerializorProperty("eFi")]
    public string CustomObjectImportDefinitionId

    {
        get => this._customObjectImportDefinitionId;
        set
        {
            if (this._customObjectImportDefinitionId == value)
                return;

            this._customObjectImportDefinitionId = value;
            this.RaisePropertyChanged(nameof(CustomObjectImportDefinitionId));
        }
    }

    /// <summary>
    /// IDs of dynamic content rendered as platform placeholders instead of inline merges.
    /// BuildEmailObject fills it, and GenerateContentTag adds language-switched content it meets.
    /// The only test made on it is Contains.
    /// </summary>
    private readonly List<Guid> _topLevelDynamicContentIds = new();

    /// <summary>
    /// Language-switched dynamic content first met in GenerateContentTag, keyed by ID.
    /// BuildEmailObject merges these entries into the dynamic content object saved with the email.
    /// </summary>
    private readonly Dictionary<Guid, DynamicContentInfo> _localizedTextDynamicAssets = new();

    /// <summary>
    /// Column name to default value, collected from personalized links and read by ReadContacts to
    /// fill null values. Nothing in this class clears it, so entries build up over the life of the
    /// instance.
    /// </summary>
    private readonly Dictionary<string, object> _personalizeLinkParameters = new();

    /// <summary>
    /// Try to create empty attribute column for system defined fields.
    /// </summary>
    /// <param name="attributeName">Attribute name to be created</param>
    /// <param name="dataType">System defined attribute data type</param>
    /// <param name="attributes">List of attribute that currently to be exported</param>
    private void TryCreateAttributeColumn(string attributeName, ColumnDataType dataType, ref List<IAttribute> attributes)
    {
        // Nothing is added when the list is null, when no mapping manager exists, or when the
        // field is already mapped. The '?? true' treats a missing manager the same as an existing
        // mapping.
        if (attributes == null || (this.CurrentFieldMappingManager?.FieldMapExists(attributeName) ?? true))
            return;

        // Names are compared after reformatting and with case ignored, so an exported column whose
        // reformatted name differs only in case counts as already present.
        var attribute = attributes.Where(a => string.Equals(EloquaHelper.ReformatAttributeName(a), attributeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
        if (attribute != null)
            return;

        var column = new DatabaseColumn
        {
            ColumnName = attributeName,
            DataType = dataType
        };

        // The synthetic column is appended to the caller's list in place, so the mapping
        // configured next includes a remote field for it.
        attribute = new AttributeColumn(attributeName, column);
        attributes.Add(attribute);
    }

    /// <summary>
    /// Initialize all the attribute columns which are system defined and always included in the data export.
    /// </summary>
    /// <param name="attributes">List of attribute that currently to be exported</param>
    private void InitializeSystemDefinedAttributeColumns(ref List<IAttribute> attributes)
    {
        // Only ChannelExecutionID is synthesized. Audience contacts, seeds and test contacts all
        // write this field, so the mapping must carry it even when the audience has no such
        // column.
        this.TryCreateAttributeColumn("ChannelExecutionID", ColumnDataType.Integer, ref attributes);
    }

    /// <summary>
    /// Get existing RP Contact ID and EMAIL ADDRESS fields, and create transient ones if doesnt exist
    /// </summary>
    /// <param name="exportedAttributes">list of attributes that currently to be exported</param>
    private void DiscoverContactFields(List<IAttribute> exportedAttributes)
    {
        try
        {
            /* Discover field for contact identifier and for RP ContactID */
            this.LogCurrentActivity("Discovering contact field(s)");
            // A fresh manager replaces any earlier one, so mappings from a previous call are not
            // carried over. Field mapping is configured first, then contact field merges, then
            // custom object field merges.
            this.CurrentFieldMappingManager = FieldMappingManager.Create(this);
            // System columns are added before the mapping is configured so that a remote field is
            // set up for them too.
            this.InitializeSystemDefinedAttributeColumns(ref exportedAttributes);
            this.CurrentFieldMappingManager.ConfigureDataFieldMapping(exportedAttributes);

            this.LogCurrentActivity("About to configure contact field merge(s)");
            this.CurrentFieldMappingManager
                .ConfigureContactFieldMerges();
            this.LogCurrentActivity("Contact field merge(s) configured successfully");

            if (!string.IsNullOrWhiteSpace(this.CurrentFieldMappingManager.CustomObjectId))
            {
                this.LogCurrentActivity($"Custom object ({this.CurrentFieldMappingManager.CustomObjectName}, {this.CurrentFieldMappingManager.CustomObjectId}):- Created");
            }

            this.LogCurrentActivity("About to configure custom object field merge(s)");
            this.CurrentFieldMappingManager
                .ConfigureCustomObjectFieldMerges();
            this.LogCurrentActivity("Custom object field merge(s) configured successfully");
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Create Contact List if needed.
    /// </summary>
    private void CreateContactList()
    {
        try
        {
            var channel = (ChannelEloqua)((ActionChannelExecution)this.ProcessAction).Channel;
            ContactList contactList = null;
            // Reuses the persisted list when the remote lookup still finds it. Otherwise it
            // creates a list for this channel execution and persists the new ID, so a restart does
            // not create a second list.
            if (!string.IsNullOrWhiteSpace(this.ContactListId))
            {
                contactList = EloquaHelper.GetContactList(channel, this.ContactListId);
            }

            if (contactList == null)
            {
                // create new one
                this.LogCurrentActivity("Creating contact list");
                contactList = EloquaHelper.CreateContactList(channel, this.ChannelExecutionID);

                /* Store created list ID */
                this.ContactListId = contactList.Id;
            }

            // Log creation
            this.LogCurrentActivity($"Contact list ({this.ContactListId}, {contactList.Name}):- Created");
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Create new Contact Import Definition if it doesn't exist (stored ID was null or invalid) 
    /// </summary>
    private void CreateContactImportDefinition()
    {
        try
        {
            var channel = (ChannelEloqua)((ActionChannelExecution)this.ProcessAction).Channel;
            var contactImportDefinitionXml = string.Empty;
            // A blank lookup result, whether the ID was never set or no longer resolves, leads to
            // creating a new definition that replaces the stored value.
            if (!string.IsNullOrWhiteSpace(this.ContactImportDefinitionId))
            {
                contactImportDefinitionXml = EloquaHelper.GetContactImportDefinition(channel, this.ContactImportDefinitionId);
            }

            if (string.IsNullOrWhiteSpace(contactImportDefinitionXml))
            {
                // create new one
                this.LogCurrentActivity("Creating contact import definition");
                // The new definition is bound to the current mapping and to ContactListId, so the
                // contact list has to exist first. Both the export path and ProcessSeeds create
                // the list before this definition.
                contactImportDefinitionXml = EloquaHelper.CreateContactImportDefinition(channel, this.CurrentFieldMappingManager, this.ChannelExecutionID, this.ContactListId);

                /* Store created definition ID */
                this.ContactImportDefinitionId = contactImportDefinitionXml;
            }

            // Log creation
            this.LogCurrentActivity($"Contact import definition ({this.ContactImportDefinitionId}):- Created");
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Create Contact Email Gruop Subscription Definition if it doesn't exist (stored ID was null or invalid) 
    /// </summary>
    private void CreateContactEmailGroupSubscriptionDefinition()
    {
        try
        {
            var channel = (ChannelEloqua)((ActionChannelExecution)this.ProcessAction).Channel;
            var contactImportDefinitionXml = string.Empty;
            if (!string.IsNullOrWhiteSpace(this.ContactEmailGroupSubscriptionDefinitionId))
            {
                // The subscription definition is looked up with the same helper as the contact
                // import definition, under its own persisted ID.
                contactImportDefinitionXml = EloquaHelper.GetContactImportDefinition(channel, this.ContactEmailGroupSubscriptionDefinitionId);
            }

            if (string.IsNullOrWhiteSpace(contactImportDefinitionXml))
            {
                // create new one
                this.LogCurrentActivity("Creating contact email group subscription import definition");
                // Unlike the contact import definition, it is built from the channel, the mapping
                // and the execution ID, without a contact list.
                contactImportDefinitionXml = EloquaHelper.CreateContactEmailGroupSubscriptionDefinition(channel, this.CurrentFieldMappingManager, this.ChannelExecutionID);

                /* Store created definition ID */
                this.ContactEmailGroupSubscriptionDefinitionId = contactImportDefinitionXml;
            }

            // Log creation
            this.LogCurrentActivity($"Contact email group subscription import definition ({this.ContactEmailGroupSubscriptionDefinitionId}):- Created");
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Create Custom Object Import Definition if it doesn't exist (stored ID was null or invalid) 
    /// </summary>
    private void CreateCustomObjectImportDefinition()
    {
        try
        {
            // Skipped entirely when the mapping has no custom object, which leaves the ID blank.
            // UploadContacts and ProcessSeeds then skip custom object uploads.
            if (!this.CurrentFieldMappingManager.HasCustomObject())
            {
                return;
            }

            var channel = (ChannelEloqua)((ActionChannelExecution)this.ProcessAction).Channel;
            var contactImportDefinitionXml = string.Empty;
            var customObjectId = this.CurrentFieldMappingManager.CustomObjectId;
            if (!string.IsNullOrWhiteSpace(this.CustomObjectImportDefinitionId))
            {
                // The lookup needs both the custom object ID from the mapping and the stored
                // definition ID.
                contactImportDefinitionXml = EloquaHelper.GetCustomObjectImportDefinition(channel, customObjectId, this.CustomObjectImportDefinitionId);
            }

            if (string.IsNullOrWhiteSpace(contactImportDefinitionXml))
            {
                // create new one
                this.LogCurrentActivity("Creating custom object import definition");
                contactImportDefinitionXml = EloquaHelper.CreateCustomObjectImportDefinition(channel, this.CurrentFieldMappingManager, this.ChannelExecutionID);
                        
                /* Store created definition ID */
                this.CustomObjectImportDefinitionId = contactImportDefinitionXml;
            }

            // Log creation
            this.LogCurrentActivity($"Custom object definition ({this.CustomObjectImportDefinitionId}):- Created");
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Export the audience contacts and seeds to the email sending platform
    /// </summary>
    private int ExportContacts()
    {
        // Returns the number of audience rows read, invalid ones included, plus the number of
        // seeds exported. The sampler is declared outside the try so the finally block can close
        // it if a failure happens before the normal close.
        OfferDataSampler sampler = null;
        try
        {
            var channel = (ChannelEloqua)((ActionChannelExecution)this.ProcessAction).Channel;

            /* Number of records exported */
            var processedRecordCount = 0;

            // The shared HTTP client is given the process database's client ID before any remote
            // call in this run, but only when it has none yet.
            if (!channel.HttpClientInstance.ClientID.HasValue)
            {
                channel.HttpClientInstance.SetClientId(this.ProcessInstance.DatabaseObjects.ClientID);
            }

            // Without a dataflow template there is no audience to read, and only seeds are
            // exported.
            if (this.HasDataflowTemplate)
            {
                this.LogCurrentActivity_FlushOnLargeOutput(SharedResources.GettingEmailContactList, 1000);

                /* get ready to start reading */
                sampler = this.GetOfferDataSampler();
                sampler.OrderByRPContactID = true;
                // An empty audience returns 0 right away. No remote objects are created, and seeds
                // are not exported on this path.
                if (!sampler.OpenReader())
                {
                    this.LogCurrentActivity(SharedResources.EmailListIsEmpty);
                    return processedRecordCount;
                }

                var startEndTimer = new Stopwatch();
                startEndTimer.Start();

                /* Create contact list, import definition and other required things */
                this.CreateContactList();
                // The list (created just above) comes before the definitions because the contact
                // import definition targets it. Each object reuses its persisted ID when that ID
                // still resolves, and all of them exist only once the audience is known to have
                // rows.
                this.CreateContactImportDefinition();
                this.CreateContactEmailGroupSubscriptionDefinition();
                this.CreateCustomObjectImportDefinition();

                startEndTimer.Stop();
                TimeSpan objectCreationTimeCalc = startEndTimer.Elapsed;
                string objectCreationTimeTaken
                    = string.Format("{3:d}:{0:00}:{1:00}:{2:00}", objectCreationTimeCalc.Hours, objectCreationTimeCalc.Minutes,
                                    objectCreationTimeCalc.Seconds, objectCreationTimeCalc.Days);

                this.LogCurrentActivity_FlushOnLargeOutput("About to upload contact(s)", 1000);
                
                // A new queue for every export. Both tasks reach it through the instance field
                // rather than through their arguments.
                this._batchExportContactQueue = new ConcurrentQueue<BatchProcessedContactsArgs>();
                int invalidRecords;
                using (var cancellationTokenSource = new CancellationTokenSource())
                {
                    try
                    {
                        // The reader receives the sampler and the batch size limit from the
                        // channel.
                        var readArgs = new BatchExportContactArgs()
                        {
                            OfferSampler = sampler,
                            MaxExportBatchSize = channel.MaxExportBatchSize
                        };

                        // The uploader receives the IDs of every import it may write to. A blank
                        // custom object import ID tells it to skip that upload.
                        var uploadArgs = new BatchUploadContactArgs()
                        {
                            Channel = channel,
                            ActionInstance = this,
                            ContactImportId = this.ContactImportDefinitionId,
                            ContactEmailGroupSubscriptionImportId = this.ContactEmailGroupSubscriptionDefinitionId,
                            CustomObjectImportId = this.CustomObjectImportDefinitionId,
                            CustomObjectId = this.CurrentFieldMappingManager.CustomObjectId
                        };
                    
                        var taskCancellationToken = cancellationTokenSource.Token;
                        // Reader and uploader start together and overlap, so uploading begins as
                        // soon as the first batch is queued. A token that is already cancelled
                        // when a task is scheduled cancels the task, and its Result then throws.
                        var readingContactTask = Task.Factory.StartNew(() => this.ReadContacts(readArgs, taskCancellationToken), taskCancellationToken);
                        var uploadingContactTask = Task.Factory.StartNew(() => this.UploadContacts(uploadArgs, taskCancellationToken), taskCancellationToken);
                        // The calling thread waits in two-second polls. A failed progress check
                        // cancels the shared token, both tasks watch it and end early, and this
                        // loop then exits. Cancel may be called on several polls, which has no
                        // further effect.
                        while (!Task.WhenAll(readingContactTask, uploadingContactTask).IsCompleted)
                        {
                            if (!this.PerformProgressCheck())
                            {
                                // cancel data read and upload process
                                cancellationTokenSource.Cancel();
                            }

                            Thread.Sleep(2000);
                        }
                    
                        // Result rethrows a task failure wrapped in an AggregateException. The
                        // catch just below unwraps it to the innermost exception.
                        processedRecordCount = readingContactTask.Result.TotalRowCount;
                        invalidRecords = readingContactTask.Result.InvalidRowCount;
                        // Example: 100 rows read with 100 invalid throws. A reader that yielded no
                        // row at all also throws, because both counts are then zero.
                        if (invalidRecords == processedRecordCount)
                        {
                            throw new EloquaPelneRexException($"No records have been exported. Total rows read={invalidRecords}, Invalid rows={processedRecordCount}");
                        }

                        // Upload errors count the contacts in failed batches. With 100 rows and
                        // none invalid, all 100 failing throws, while any successful batch lets
                        // the export continue.
                        if (uploadingContactTask.Result.TotalErrors == processedRecordCount)
                        {
                            throw new EloquaPelneRexException($"Uploading records have failed due to the reason: {uploadingContactTask.Result.LastErrorMessage}");
                        }
                    }
                    catch (AggregateException ae)
                    {
                        throw ae.GetBaseException();
                    }
                }

                // Closed and cleared here so the finally block does not close the sampler a second
                // time.
                sampler.CloseReader();
                sampler = null;

                // Invalid rows are added to a metric on the channel execution. Failures while
                // updating it are only traced and do not fail the export.
                if (invalidRecords > 0)
                {
                    // Update metrics
                    this.UpdateInvalidEmailAddressMetric(invalidRecords, channel.Name);
                }

                this.LogCurrentActivity(processedRecordCount > 0
                    ? $"Exported {processedRecordCount} records successfully"
                    : "No records have been exported");
            }

            // Seeds are exported after the audience, also when there is no dataflow template, and
            // their count is added to the returned total.
            var seedCount = this.ProcessSeeds();
            processedRecordCount += seedCount;
            return processedRecordCount;
        }
        catch(AggregateException ae)
        {
            LoggerHelper.HandleException(ae, "Business Error");
            // An AggregateException that reaches this point is logged and rethrown as the
            // channel's exception, with its innermost cause attached.
            throw new EloquaPelneRexException("Failed to export contact(s)", ae.GetBaseException());
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
        finally
        {
            // Closing can itself fail inside the finally block. That error is traced so it does
            // not replace the exception already being thrown.
            try
            {
                sampler?.CloseReader();
            }
            catch (Exception ex)
            {
                Trace.TraceError(typeof(ActionInstanceEloqua).FullName + '.' + nameof(this.ExportContacts) + Environment.NewLine + ex);
            }
        }
    }

    #region Contact export

    /// <summary>
    /// Read contact data from sampler 
    /// </summary>
    /// <param name="args">user input argument to export contact</param>
    /// <param name="cancellationToken">operation cancellation token</param>
    private BatchExportContactResult ReadContacts(BatchExportContactArgs args, CancellationToken cancellationToken)
    {
        // Producer task. It reads sampler rows, turns each valid row into a contact and queues
        // batches. It always ends the stream with a completed marker, or with an error marker if
        // it throws, so the uploader knows when to stop.
        try
        {
            var invalidReocrds = 0; // Capture invalid records from exporting and restore to Approved
            var processedRecordCount = 0; // Capture exported records and reflect it as Exported
            long currentRowPosition = 0;
            // The back-pressure waits below give up after 24 hours, counted from the start of
            // reading.
            var taskExpirationSession = DateTime.Now.AddHours(24);
            var result = new BatchExportContactResult();
            // True when an earlier run stored a sampler position to resume from.
            var cachedPosition = this.OfferSamplerLastRowPosition > currentRowPosition;
            var attributes = args.OfferSampler.ReadNextRow();
            // Holds the current batch and can report when its content passes the per-request size
            // limit.
            var contacts = Contacts.Create(this.CurrentFieldMappingManager);
            while (attributes != null)
            {
                // Counted before the cancellation check, so the row read just before cancellation
                // is still included in TotalRowCount.
                processedRecordCount++;

                if (cancellationToken.IsCancellationRequested)
                {
                    this.LogCurrentActivity("Reading contacts have been cancelled");
                    break;
                }

                if (cachedPosition && currentRowPosition < this.OfferSamplerLastRowPosition)
                {
                    // In case of restarting operational activity, sampler will jump to last position
                    // that was been read before
                    currentRowPosition++;
                    continue;
                }

                currentRowPosition = processedRecordCount;
                var hasInvalidField = false;

                var contact = contacts.CreateContact();
                /* Get all fields */
                foreach (var attribute in attributes)
                {
                    if (attribute is null) continue;
                    // The remote field name is the reformatted database column name of the
                    // attribute.
                    var fieldName = EloquaHelper.ReformatAttributeName(attribute.DatabaseColumnName);
                    var dataType = attribute.DataType;
                    // The helper flags values as invalid. The first invalid field drops the whole
                    // row, and the row is counted once as invalid.
                    var value = EloquaHelper.GetOfferSamplerAttributeValue(attribute, this.ProcessInstance.QueryGenerator, this.InstanceContactKey?.DatabaseColumnName ?? null, out var isInvalid);
                    if (isInvalid)
                    {
                        invalidReocrds++;
                        hasInvalidField = true;
                        break;
                    }

                    // The contact ID field is always sent as a string, whatever its column type,
                    // and a null value is passed on without a default.
                    if (fieldName.Equals("RPContactID", StringComparison.InvariantCultureIgnoreCase))
                    {
                        contact.Add(DataField.Create(fieldName, value, ColumnDataType.String));
                    }
                    else
                    {
                        // Other null values take the link default recorded for this column by
                        // GetPersonalizedLink, or else an empty string, so no other field is sent
                        // as null.
                        if (value == null)
                        {
                            value = EloquaHelper.TryGetLinkParameterDefaultValue(this._personalizeLinkParameters, fieldName) ?? string.Empty;
                        }

                        contact.Add(DataField.Create(fieldName, value, dataType));
                    }
                }

                // The partly built contact is dropped. The next row is read here because the
                // normal read at the end of the loop is skipped by continue.
                if (hasInvalidField)
                {
                    attributes = args.OfferSampler.ReadNextRow();
                    continue;
                }

                // Every audience contact carries this execution's ID as a big integer field.
                contact.Add(DataField.Create("ChannelExecutionID", this.ChannelExecutionID, ColumnDataType.BigInteger));
                contacts.Add(contact);

                // data transfer dependency C# => ChannelEloqua => HttpApi
                // each contact data should not exceed the limit by max batch size and request content size
                if (contacts.Count >= args.MaxExportBatchSize || contacts.IsMoreThanMaxSizePerRequest())
                {
                    // Example: with a maximum batch size of 1000, the 1000th contact queues a
                    // batch; the size check can queue a smaller batch earlier. A copy is queued
                    // because the working collection is cleared and reused for the next batch.
                    this._batchExportContactQueue.Enqueue(new BatchProcessedContactsArgs()
                    {
                        IsCompleted = false,
                        CachedContacts = contacts.Copy()
                    });

                    contacts.Clear();
                }

                // wait until upload part read contacts that are left untouched in the queue
                // or until execution current session expires
                while (this._batchExportContactQueue.Count > 10 && DateTime.Now < taskExpirationSession
                       && !cancellationToken.IsCancellationRequested)
                {
                    // Back-pressure: while more than 10 batches wait, reading pauses in 100 ms
                    // steps until the uploader drains the queue, the 24-hour limit passes, or
                    // cancellation is requested.
                    Thread.Sleep(100);
                }

                attributes = args.OfferSampler.ReadNextRow();
            }

            // TotalRowCount includes invalid rows, which ExportContacts relies on when it compares
            // the totals.
            result.TotalRowCount = processedRecordCount;
            result.InvalidRowCount = invalidReocrds;

            // The remainder, smaller than a full batch, is queued without a copy because the
            // collection is not used again. The completed marker is queued after it, so the
            // uploader, taking items in FIFO order, sees every batch before the marker.
            if (contacts.Count > 0)
            {
                this._batchExportContactQueue.Enqueue(new BatchProcessedContactsArgs()
                {
                    IsCompleted = false,
                    CachedContacts = contacts
                });
            }

            // add concluding batch args
            this._batchExportContactQueue.Enqueue(new BatchProcessedContactsArgs()
            {
                IsCompleted = true
            });

            return result;
        }
        catch (Exception ex)
        {
            // Even on failure, a completed marker carrying the error is queued, so the uploader's
            // loop ends at once instead of waiting out its 24-hour limit. The error itself
            // surfaces through this task's Result.
            this._batchExportContactQueue.Enqueue(new BatchProcessedContactsArgs()
            {
                IsCompleted = true,
                Error = ex
            });

            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Upload contact data to cloud system
    /// </summary>
    /// <param name="args">required argument to upload contacts</param>
    /// <param name="cancellationToken">operation cancellation token</param>
    private BatchUploadContactResult UploadContacts(BatchUploadContactArgs args, CancellationToken cancellationToken)
    {
        // Consumer task. It takes batches off the queue in order and pushes each one to up to
        // three remote imports, recording every sync job for MonitorExport. Failures in a batch
        // are counted instead of thrown, so one bad batch does not stop the rest.
        Stopwatch executionTimer = null;

        try
        {
            var result = new BatchUploadContactResult();
            // No queue means no export was set up in this instance, so an empty result is
            // returned.
            if (this._batchExportContactQueue is null)
            {
                return result;
            }

            // The loop runs until the end marker arrives, cancellation is requested, or 24 hours
            // pass.
            var taskExpirationSession = DateTime.Now.AddHours(24);
            var exportDone = false;
            executionTimer = new Stopwatch();
            executionTimer.Start();
            while (!exportDone && DateTime.Now < taskExpirationSession)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    // OfferDataSampler increments the row position right after reading the row
                    // so when cancel has been requested in the way that read contacts are still
                    // in the queue we need to decrease sampler's last position number in favor of
                    // reading again contacts that did not make it in the end.
                    if (this.OfferSamplerLastRowPosition > 0 && !this._batchExportContactQueue.IsEmpty
                        && this.OfferSamplerLastRowPosition > this._batchExportContactQueue.Count)
                    {
                        // On cancellation, contacts still queued were read but not uploaded. Their
                        // count is subtracted from the stored sampler position so a restart reads
                        // them again. Example: position 5000 with queued batches of 1000 and 400
                        // becomes 3600.
                        var numberOfInvolvedContacts = this._batchExportContactQueue.ToArray().Aggregate(0L, (current, export) => current + (export.CachedContacts?.Count ?? 0));
                        this._offerSamplerLastRowPosition -= numberOfInvolvedContacts;
                    }

                    this.LogCurrentActivity("Upload contacts have been cancelled");
                    break;
                }

                // An empty queue means the reader is still working, so the loop polls again after
                // 100 ms.
                if (!this._batchExportContactQueue.TryDequeue(out var exportContactsArgs))
                {
                    // no contact available at this time
                    Thread.Sleep(100);
                    continue;
                }

                // Either marker, with or without an error, ends uploading. Any batch still queued
                // behind it is left in the queue.
                if (exportContactsArgs.IsCompleted || exportContactsArgs.Error != null)
                {
                    // initiated by reading contact operation
                    // no contact to upload remains
                    exportDone = true;
                    continue;
                }

                // The batch goes first to the contact import, then to the email group subscription
                // import, then to the custom object import when one exists. Each upload returns
                // the sync ID that is recorded right after it.
                try
                {
                    /* Upload the row of data */
                    var dataImportResult = EloquaHelper.UploadContactData(args.Channel, exportContactsArgs.CachedContacts, args.ContactImportId);
                    var syncJob = new ContactImportSynchJob()
                    {
                        ImportId = args.ContactImportId,
                        SynchId = dataImportResult.SynchId,
                        ChannelId = args.Channel.ID,
                        ChannelExecutionId = args.ActionInstance.ChannelExecutionID
                    };

                    this.LogCurrentActivity($"Contacts uploaded={exportContactsArgs.CachedContacts.Count}, Import Sync Id={syncJob.SynchId}:- '{dataImportResult.Status}'");
                    // The status table entries recorded here are the list that MonitorExport reads
                    // and waits on.
                    EloquaHelper.AddToContactImportStatusTable(args.ActionInstance, syncJob);

                    dataImportResult = EloquaHelper.UploadContactData(args.Channel, exportContactsArgs.CachedContacts, args.ContactEmailGroupSubscriptionImportId);
                    syncJob = new ContactImportSynchJob()
                    {
                        ImportId = args.ContactEmailGroupSubscriptionImportId,
                        SynchId = dataImportResult.SynchId,
                        ChannelId = args.Channel.ID,
                        ChannelExecutionId = args.ActionInstance.ChannelExecutionID
                    };

                    this.LogCurrentActivity($"Contacts subscribed to email group({args.Channel.EmailGroupId})={exportContactsArgs.CachedContacts.Count}, Import Sync Id={syncJob.SynchId}:- '{dataImportResult.Status}'");
                    EloquaHelper.AddToContactImportStatusTable(args.ActionInstance, syncJob);

                    // With no custom object import, the batch is finished after the two contact
                    // imports.
                    if (string.IsNullOrWhiteSpace(args.CustomObjectImportId))
                    {
                        continue;
                    }

                    dataImportResult = EloquaHelper.UploadCustomObjectData(args.Channel, exportContactsArgs.CachedContacts, args.CustomObjectId, args.CustomObjectImportId);
                    syncJob = new ContactImportSynchJob()
                    {
                        ImportId = args.CustomObjectImportId,
                        SynchId = dataImportResult.SynchId,
                        ChannelId = args.Channel.ID,
                        ChannelExecutionId = args.ActionInstance.ChannelExecutionID
                    };

                    this.LogCurrentActivity($"Custom object contacts uploaded={exportContactsArgs.CachedContacts.Count}, Import Sync Id={syncJob.SynchId}:- '{dataImportResult.Status}'");
                    EloquaHelper.AddToContactImportStatusTable(args.ActionInstance, syncJob);
                }
                catch (Exception exception)
                {
                    // A failure at any of the three uploads charges the whole batch to the error
                    // count, even if earlier uploads of that batch succeeded. Only the last error
                    // message is kept.
                    result.TotalErrors += exportContactsArgs.CachedContacts.Count;
                    result.LastErrorMessage = exception.Message;
                }
            }

            executionTimer.Stop();
            return result;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
        finally
        {
            if (executionTimer != null)
            {
                executionTimer.Stop();

                var ts2 = executionTimer.Elapsed;
                var elapsedTime2 = $"{ts2.Days:d}:{ts2.Hours:00}:{ts2.Minutes:00}:{ts2.Seconds:00}";
            }
        }
    }
    #endregion of contact export

    /// <summary>
    /// Update metrics as total number of invalid email address 
    /// </summary>
    private void UpdateInvalidEmailAddressMetric(int count, string channelName)
    {
        // Logs the skipped count and adds it to a fixed metric state on the current channel
        // execution row in the operational database. Every failure is caught and traced, so metric
        // problems never fail the export.
        try
        {
            this.LogCurrentActivity(string.Format(SharedResources.SkippedInvalidEmailAddress, count));
            var metricStateId = Guid.Parse("5893138f-ad48-43b6-9f04-f86ffdac6593");
            var metricDisplayName = SharedResources.InvalidAddresses;

            using (var dc = new InteractionWorkflowDataContext(this.ProcessInstance.OperationalDatabase.ConnectionString, false))
            {
                // When no channel execution row is found, there is nothing to update.
                var chExecution = this.GetChannelExecutionObject(dc);
                if (chExecution == null)
                {
                    return;
                }

                var numberOfRecords = (decimal)count;
                PlanFulfillmentHelper.UpdateStateResults(dc, chExecution, metricStateId, metricDisplayName, channelName, numberOfRecords);

                dc.SubmitChanges();
            }

        }
        catch (Exception e)
        {
            Trace.TraceError(typeof(ActionInstanceEloqua).FullName + Environment.NewLine + e);
        }
    }

    /// <summary>
    /// Builds one contact per latest seed of the action's seed groups and skips seeds with an
    /// invalid contact email. It makes sure the remote list and definitions exist, then uploads all
    /// seeds as one batch to each import and records the sync jobs. Returns the number of seeds
    /// exported.
    /// </summary>
    private int ProcessSeeds()
    {
        var actionChannelExec = (ActionChannelExecution)this.ProcessAction;
        var channelEloqua = (ChannelEloqua)actionChannelExec.Channel;
        var seeds = SeedsHelper.GetLatestSeeds(this.ProcessInstance.OperationalDatabase.ConnectionString, actionChannelExec.SeedGroups);

        // With no seeds, nothing is created remotely and 0 is returned.
        if (seeds is null || !seeds.Any())
            return 0;

        // Create a new list of attributes, which is added for profiling
        var contacts = Contacts.Create(this.CurrentFieldMappingManager);

        var invalidRecords = 0;

        foreach (var seed in seeds)
        {
            var contactExport = contacts.CreateContact();
            var hasInvalidEmailAddress = false;

            // The OfferAttribute and values contain the "logical" attributes
            // from the audience.  We need to peform a join to get the proper
            // "physical" attributes from the export.
            if (this.HasDataflowTemplate)
            {
                // Each seed value that has an exported attribute with the same ID is pointed at
                // that exported attribute, so the lookups by exported attribute below find it.
                foreach (var nextSeedValue in seed.Values)
                {
                    var cleansed = this.ExportedAttributes.FirstOrDefault(
                        rec => rec.ID.Equals(nextSeedValue.Attribute.Attribute.ID));

                    /* If a cleased version of the value exists, substitute back for export */
                    if (cleansed != null)
                    {
                        nextSeedValue.Attribute.Attribute = cleansed;
                    }
                }
            }

            foreach (var exportedAttribute in this.ExportedAttributes)
            {
                var fieldName = EloquaHelper.ReformatAttributeName(exportedAttribute);

                // Attributes the seed lacks are sent as null, except the contact ID. That field
                // gets a random value so each seed is a distinct contact: a GUID hash code for
                // integer and big integer columns, and a GUID string otherwise.
                if (seed.ContainsAttribute(exportedAttribute) == false)
                {
                    object fieldValue = null;
                    if ("RPContactID".Equals(fieldName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (exportedAttribute.DataType == ColumnDataType.Integer ||
                            exportedAttribute.DataType == ColumnDataType.BigInteger)
                            fieldValue = Guid.NewGuid().GetHashCode();
                        else
                            fieldValue = Guid.NewGuid().ToString();
                    }

                    /* If the value is not found or there is a mismatch in values, the identifier will be null.  Special-case a null contact identifier to ensure it's correctly created with the user's identifier */
                    contactExport.Add(DataField.Create(fieldName, fieldValue, exportedAttribute.DataType));
                }
                else
                {
                    var seedValue = seed.GetValue(exportedAttribute);
                    // Only the column used as the instance contact key is checked. An invalid
                    // address skips the whole seed and counts it once.
                    if (string.Equals(exportedAttribute.DatabaseColumnName, InstanceContactKey?.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // don't want to export invalid email addresses
                        if (!ChannelEmailBase.IsEmailAddressValid(seedValue?.ToString()))
                        {
                            invalidRecords++;
                            hasInvalidEmailAddress = true;
                            break;
                        }
                    }

                    /* Otherwise there is a value, but it could be a DateTime struct */
                    var adjustedValue = (seedValue is DateTime dateTime ) ? dateTime :
                                        (seedValue is double @double) ? @double :
                                        seedValue;

                    /* Ad the field */
                    contactExport.Add(DataField.Create(fieldName, adjustedValue, exportedAttribute.DataType));
                }
            }

            if (hasInvalidEmailAddress)
            {
                continue;
            }

            /* Set the channel ID */
            if (!contactExport.Contains("ChannelExecutionID", out _))
            {
                // Seeds get ChannelExecutionID 0 when the exported attributes did not supply it,
                // whereas audience contacts carry this execution's ID.
                contactExport.Add(DataField.Create("ChannelExecutionID", 0, ColumnDataType.Integer));
            }

            /* Handle any personalization tags */
            foreach (var (tag, value) in actionChannelExec.OfferTemplate.ProcessPersonalizeContentInsert(seed, this.ExportedAttributes, this))
            {
                // Personalized content inserts computed for the seed are added as extra string
                // fields under reformatted tag names.
                var fieldName2 = EloquaHelper.ReformatAttributeName(tag);
                contactExport.Add(
                    DataField.Create(fieldName2, value, ColumnDataType.String));
            }

            contacts.Add(contactExport);
        }

        if(invalidRecords > 0)
        {
            this.LogCurrentActivity(string.Format(SharedResources.SkippedInvalidSeedEmailAddress, invalidRecords));
        }

        // Example: 5 seeds with 2 invalid exports 3. When every seed is invalid, the count is zero
        // and the method returns before any remote call.
        var seedCount = seeds.Count - invalidRecords;
        this.LogCurrentActivity($"Exporting {seedCount} seed(s)");
        if (seedCount <= 0)
        {
            return seedCount;
        }

        // Perform one final check to ensure the objects exist and the import definition contains the field name for profiling
        if(string.IsNullOrWhiteSpace(this.ContactListId))
        {
            // Without a dataflow template, ExportContacts created none of these objects, so they
            // are created here in the same order: the list before the import definition that
            // targets it.
            this.CreateContactList();
        }

        if (string.IsNullOrWhiteSpace(this.ContactImportDefinitionId))
        {
            this.CreateContactImportDefinition();
        }

        // Test fulfillment skips the email group subscription entirely, both creating the
        // definition here and uploading to it below.
        if (!this.IsTestFulfillmentInstance && string.IsNullOrWhiteSpace(this.ContactEmailGroupSubscriptionDefinitionId))
        {
            this.CreateContactEmailGroupSubscriptionDefinition();
        }

        if (string.IsNullOrWhiteSpace(this.CustomObjectImportDefinitionId))
        {
            this.CreateCustomObjectImportDefinition();
        }

        // All seeds go in one upload per import rather than in batches. Their sync jobs join the
        // audience's jobs in the status table, so MonitorExport waits on both.
        var seedDataImportResult = EloquaHelper.UploadContactData(channelEloqua, contacts, this.ContactImportDefinitionId);
        var seedSyncJob = new ContactImportSynchJob()
        {
            ImportId = this.ContactImportDefinitionId,
            SynchId = seedDataImportResult.SynchId,
            ChannelId = channelEloqua.ID,
            ChannelExecutionId = this.ChannelExecutionID
        };
        EloquaHelper.AddToContactImportStatusTable(this, seedSyncJob);

        if (!this.IsTestFulfillmentInstance)
        {
            seedDataImportResult = EloquaHelper.UploadContactData(channelEloqua, contacts, this.ContactEmailGroupSubscriptionDefinitionId);
            seedSyncJob = new ContactImportSynchJob()
            {
                ImportId = this.ContactEmailGroupSubscriptionDefinitionId,
                SynchId = seedDataImportResult.SynchId,
                ChannelId = channelEloqua.ID,
                ChannelExecutionId = this.ChannelExecutionID
            };
            EloquaHelper.AddToContactImportStatusTable(this, seedSyncJob);
        }

        // With no custom object import definition, because the mapping has no custom object, the
        // seeds are done.
        if (string.IsNullOrWhiteSpace(this.CustomObjectImportDefinitionId))
        {
            return seedCount;
        }

        seedDataImportResult = EloquaHelper.UploadCustomObjectData(
            channelEloqua,
            contacts,
            this.CurrentFieldMappingManager.CustomObjectId,
            this.CustomObjectImportDefinitionId);
        seedSyncJob = new ContactImportSynchJob()
        {
            ImportId = this.CustomObjectImportDefinitionId,
            SynchId = seedDataImportResult.SynchId,
            ChannelId = channelEloqua.ID,
            ChannelExecutionId = this.ChannelExecutionID
        };

        EloquaHelper.AddToContactImportStatusTable(this, seedSyncJob);

        return seedCount;
    }

    /// <summary>
    /// Initiate Contact Export/Import sync job and wait for job compltetion 
    /// </summary>
    private void MonitorExport()
    {
        // Waits on every recorded import sync job through the helper, one at a time, and checks
        // progress after each. At the end it removes the completed jobs from the status table.
        try
        {
            var channel = (ChannelEloqua)((ActionChannelExecution)this.ProcessAction).Channel;
            var syncJobCompleted = new List<ContactImportSynchJob>();
            var syncJobInQueues = EloquaHelper.GetContactImportStatusList(this);

            var startEndTimer = new Stopwatch();
            startEndTimer.Start();

            this.LogCurrentActivity($"Total import sync jobs created:- {syncJobInQueues.Count}");
            // Jobs are taken in list order. A job moves to the completed list only after the
            // helper returns for it.
            while (syncJobInQueues.Any())
            {
                /* execute the job */
                var syncJob = syncJobInQueues.First();
                EloquaHelper.MonitorDataSyncJob(channel, syncJob.SynchId, "import", this);

                /* move further syncJob, add the completed jobs collectiom, then remove it from queue */
                syncJobInQueues.Remove(syncJob);
                syncJobCompleted.Add(syncJob);

                // On cancellation, the cleanup below is not reached for any job, including the
                // ones already finished.
                if(!this.PerformProgressCheck())
                {
                    this.LogCurrentActivity("Monitoring import sync jobs cancelled");
                    return;
                }
            }

            startEndTimer.Stop();
            var monitoringExportTimeCalc = startEndTimer.Elapsed;
            var monitoringExportTimeTaken
                = string.Format("{3:d}:{0:00}:{1:00}:{2:00}", monitoringExportTimeCalc.Hours, monitoringExportTimeCalc.Minutes,
                                monitoringExportTimeCalc.Seconds, monitoringExportTimeCalc.Days);

            // When no jobs were recorded, there is nothing to tidy.
            if (!syncJobCompleted.Any())
            {
                return;
            }

            this.LogCurrentActivity("Tidying up import sync jobs");
            EloquaHelper.CleanupImportSynchJob(this, syncJobCompleted);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    #region Contact segment

    /// <summary>
    /// Persisted ID of the segment built on the contact list, which the campaign's segment element
    /// points at.
    /// </summary>
    [SerializorProperty("eSi")]
    public string ContactSegmentId

    {
        get => this._contactSegmentId;
        set
        {
            if (this._contactSegmentId == value)
                return;

            this._contactSegmentId = value;
            this.RaisePropertyChanged(nameof(ContactSegmentId));
        }
    }
    /// <summary>
    /// Create Contact Segment if needed.
    /// </summary>
    private void CreateSegment()
    {
        try
        {
            // Creates or reuses the segment the campaign sends to. It is built on ContactListId,
            // so the export must already have created the list. The step is skipped when offer
            // history is disabled.
            var actionChannelExec = (ActionChannelExecution)this.ProcessAction;
            if (actionChannelExec.DisableOfferHistory)
            {
                return;
            }

            var channel = (ChannelEloqua)actionChannelExec.Channel;
            ContactSegment contactSegment = null;
            if (!string.IsNullOrWhiteSpace(this.ContactSegmentId))
            {
                contactSegment = EloquaHelper.GetContactSegment(channel, this.ContactSegmentId);
            }

            if (contactSegment == null)
            {
                // Create new one
                this.LogCurrentActivity("Creating contact segment");
                // The new segment is tied to the persisted contact list and this channel
                // execution, and its ID is stored for restarts.
                contactSegment = EloquaHelper.CreateContactSegment(channel, this.ContactListId, this.ChannelExecutionID);

                /* Store created segment ID */
                this.ContactSegmentId = contactSegment.Id;
            }

            // Log creation
            this.LogCurrentActivity($"Contact segment ({this.ContactSegmentId}, {contactSegment.Name}):- Created");
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    #endregion of contact segment

    #region Email Marketing send

    #region Email content creation
    /// <summary>
    /// ID of the email asset. CreateEmail sets it, and the transactional deployment reuses it when
    /// it is present.
    /// </summary>
    [SerializorProperty("eEi")]
    public string EmailId

    {
        get => this._emailId;
        set
        {
            if (this._emailId == value)
                return;

            this._emailId = value;
            this.RaisePropertyChanged(nameof(EmailId));
        }
    }

    /// <summary>
    /// Generates the personalisation tag that should be inserted at
    /// the point of substitution.
    /// </summary>
    public override string GenerateContentTag(ISerializor embeddedObject, bool isHTML, bool isTestFulfillment, IContentFormat contentFormat)
    {
        // Turns an embedded object into its output text. It checks, in order: attributes become
        // merge names, images an img tag or URL, links their rendered HTML or text, dynamic tables
        // nothing, dynamic content a placeholder or merge, and DynamicContentInfo a JSON payload.
        // Anything else, or a process action that is not a channel execution, falls to the base
        // class.
        var actionChannelExec = this.ProcessAction as ActionChannelExecution;
        if(actionChannelExec == null)
        {
            return base.GenerateContentTag(embeddedObject, isHTML, isTestFulfillment, contentFormat);
        }
        var template = (EmailTemplate)actionChannelExec.OfferTemplate;

        if (embeddedObject is null)
        {
            return string.Empty;
        }

        // Handle personalisation - this should always be done first.
        if (embeddedObject is IAttribute attribute)
        {
            // Meta items flagged to use a system variable emit their default value as literal text
            // instead of a merge name.
            if (attribute is AttributeMetaItem metaItem && metaItem.ParameterValue != null && metaItem.ParameterValue.UseSystemVariable)
            {
                return metaItem.ParameterValue.DefaultValue.ToString();
            }

            return EloquaHelper.GetPersonalizeAttributeName(attribute, this.CurrentFieldMappingManager);
        }

        // Handle "embedded objects": images.
        if (embeddedObject is IImageContent ||
           (embeddedObject is ExternalFileObject externalFile && string.Equals(embeddedObject.SubTypeName, "Image", StringComparison.InvariantCultureIgnoreCase))
           || embeddedObject is IWebDynamicContent webDynamicContent && webDynamicContent.IsOutboundRealtimeActivated)
        {
            // The image branch covers image content, external files of subtype Image, and web
            // dynamic content activated for outbound realtime. URL choice: an external file's own
            // URL when set, a realtime image URL for web dynamic content, otherwise the hosted URL
            // of the embedded image. An empty result falls back to a 'cid:' reference with the
            // object ID.
            var testURL =
                embeddedObject is ExternalFileObject externalFilePath && !string.IsNullOrEmpty(externalFilePath.FileURL) ?
                    externalFilePath.FileURL :
                embeddedObject is IWebDynamicContent realtimeDynamicContent ? this.GetRealtimeDynamicImageURL(realtimeDynamicContent, contentFormat) :
                this.GetEmbeddedImageContentUrl(embeddedObject.ID);

            if (string.IsNullOrEmpty(testURL))
            {
                testURL = "cid:" + embeddedObject.ID;
            }
            // Plain text bodies take the bare URL with no markup.
            if (!isHTML)
            {
                return testURL;
            }

            // Formatting comes from the template's record of where this image is placed. When
            // there is none, it falls back to the format passed in, if that is an image format.
            var imageLocations = template.GetEmbeddedImageContent()
                .Where(img => img.ImageFile?.ID == embeddedObject.ID).ToArray();
            var imageFormat = imageLocations.Any() ? imageLocations.First().ImageFormat : contentFormat as ImageContentFormat;

            var RenderURLOnly = imageFormat?.RenderURLOnly == true;

            // RenderURLOnly returns just the URL wrapped in double quotes instead of a full tag.
            if (RenderURLOnly)
            {
                return $"\"{testURL}\"";
            }

            /* Set up an <img> tag that references the image directly */
            var img1 = new XElement("img");

            /* This key attribute is the URL of the image */
            img1.SetAttributeValue("src", testURL);

            /* Without formatting content the plain <img> tag is the result */
            if (imageFormat == null)
            {
                return img1.ToString(SaveOptions.DisableFormatting);
            }

            /* Set up the ID attribute */
            if (!string.IsNullOrWhiteSpace(imageFormat.HTML_ID))
            {
                img1.SetAttributeValue("id", imageFormat.HTML_ID);
            }

            /* Set up the Class attribute */
            if (!string.IsNullOrWhiteSpace(imageFormat.HTML_Class))
            {
                img1.SetAttributeValue("class", imageFormat.HTML_Class);
            }

            /* Set up the Alternate text */
            img1.SetAttributeValue("alt",
                !string.IsNullOrWhiteSpace(imageFormat.AltText)
                    ? imageFormat.AltText
                    : embeddedObject.Name);

            /* Set up the dimensions, but only if there's a specific dimension chosen */
            if (imageFormat.ImageSizeMode == ImageSizeOptions.SpecifySize
                && embeddedObject is ExternalFileObject)
            {
                img1.SetAttributeValue("width", imageFormat.Width);
                img1.SetAttributeValue("height", imageFormat.Height);
            }

            /* Add formatting options */
            var cssFormatting = new CSSStyleHelper(imageFormat.CSSStyle);
            // Example: Border 2 adds border-style solid and border-width 2px; no border, or a
            // value of 0 or less, adds border-width 0px. AddIfNotExists keeps any value the CSS
            // style already sets.
            var iBorderValue = 0;

            if (imageFormat.Border.HasValue)
            {
                iBorderValue = imageFormat.Border.GetValueOrDefault(0);
            }
            if (iBorderValue <= 0)
            {
                cssFormatting.AddIfNotExists("border-width", "0px");
            }
            else
            {
                cssFormatting.AddIfNotExists("border-style", "solid");
                cssFormatting.AddIfNotExists("border-width", $"{iBorderValue}px");
            }
            // The alignment name, in lower case, becomes the float value unless the style already
            // sets float.
            cssFormatting.AddIfNotExists("float", imageFormat.Alignment.ToString().ToLower());

            /* Insert the style into the img tag */
            var cssStyling = cssFormatting.GetCSSString();
            if (!string.IsNullOrWhiteSpace(cssStyling))
            {
                img1.SetAttributeValue("style", cssStyling);
            }

            /* Generate the resulting XML */
            var imgXmlText = img1.ToString(SaveOptions.DisableFormatting);

            // For web dynamic content, these three entities in the serialized tag are turned back
            // into raw characters, so markup or query separators in its URL reach the email
            // unescaped.
            if (embeddedObject is IWebDynamicContent)
            {
                if (imgXmlText.Contains("&gt;"))
                {
                    imgXmlText = imgXmlText.Replace("&gt;", ">");
                }

                if (imgXmlText.Contains("&lt;"))
                {
                    imgXmlText = imgXmlText.Replace("&lt;", "<");
                }

                if (imgXmlText.Contains("&amp;"))
                {
                    imgXmlText = imgXmlText.Replace("&amp;", "&");
                }
            }

            return imgXmlText;
        }
        
        // Handle "embedded objects": links.
        if (embeddedObject is PersonalizedLink link)
        {
            // Links are rendered through their own HTML or text generation and then passed through
            // this channel's content processing.
            return isHTML
                ? link.GenerateHTML(false, false).GetChannelContent(this, false, isTestFulfillment)
                : link.GenerateText(false).GetChannelContent(this, false, isTestFulfillment);
        }

        // Dynamic tables produce no tag text in this channel.
        if (embeddedObject is DynamicTableContent)
        {
            return string.Empty;
        }

        if (embeddedObject is DynamicContent dynamicContent)
        {
            // Language-switched dynamic content keyed on the channel's region language attribute
            // becomes top-level the first time it is met here. Its info is kept so that
            // BuildEmailObject can attach it.
            if (dynamicContent.ContentSelectionMode == DynamicContentMode.Language
                && dynamicContent.AttributeSwitch == actionChannelExec.Channel.RegionLanguageCodeAttribute
                && !this._topLevelDynamicContentIds.Contains(dynamicContent.ID))
            {
                var multiPartInfo = new DynamicContentInfo()
                {
                    IsHtml = isHTML,
                    IsTest = isTestFulfillment,
                    IsSubjectContent = false,
                    Content = dynamicContent
                };

                // Registered before the check below, so this same call already returns the
                // placeholder for it. Nested dynamic content that was never registered uses the
                // base merge syntax instead.
                this._topLevelDynamicContentIds.Add(dynamicContent.ID);
                this._localizedTextDynamicAssets.Add(dynamicContent.ID, multiPartInfo);
            }

            /* Otherwise handle some special-case syntax for email merges */
            if (!this._topLevelDynamicContentIds.Contains(dynamicContent.ID))
            {
                /* This is not the top-level dynamic content, so just create the syntax for the merge variable */
                return base.GenerateContentTag(embeddedObject, isHTML, isTestFulfillment, contentFormat);
            }

            /* This is the top-level dynamic content, so we need to instead return the email syntax for the
             * merge variable itself. */
            return EloquaHelper.CreateDynamicContentPlaceHolderSyntax(dynamicContent, isHTML);
        }

        // DynamicContentInfo is rendered as the JSON payload that describes the dynamic content to
        // the platform.
        if (embeddedObject is DynamicContentInfo dynamicContentInfo)
        {
            return EloquaHelper.CreateDynamicContentJson(dynamicContentInfo, this);
        }

        return base.GenerateContentTag(embeddedObject, isHTML, isTestFulfillment, contentFormat);
    }

    /// <summary>
    /// Build the Email content with paramters as merge tags
    /// </summary>        
    private void CreateEmail(bool isTest)
    {
        try
        {
            // Builds the email object and creates or updates the remote asset, reusing EmailId
            // when it is set so that reruns update one asset. Images are uploaded and dynamic
            // content is configured before the asset is saved.
            var actionChannelExec = (ActionChannelExecution)this.ProcessAction;
            if (actionChannelExec.DisableOfferHistory)
            {
                return;
            }

            this.LogCurrentActivity("Creating email content");
            var emailObject = this.BuildEmailObject(isTest);

            var channelEloqua = (ChannelEloqua)actionChannelExec.Channel;
            Email emailAsset = null;
            // A stored ID ties the built object to the existing asset, so the save below becomes
            // an update.
            if (!string.IsNullOrEmpty(this.EmailId))
            {
                emailAsset = EloquaHelper.GetEmail(channelEloqua, this.EmailId);
                emailObject.EmailId = emailAsset.Id;
            }

            if (emailObject.HasImageFiles)
            {
                emailObject.UploadImageFiles(this);
            }

            if (emailObject.HasDynamicContentObjects)
            {
                emailObject.ConfigureDynamicContentObject(this);
            }

            // The saved asset's ID is persisted, which also covers the first run, where the asset
            // was just created.
            emailAsset = emailAsset == null
                            ? EloquaHelper.CreateEmailAsset(channelEloqua, emailObject)
                            : EloquaHelper.UpdateEmailAsset(channelEloqua, emailObject);

            // Store initial stage
            this.EmailId = emailAsset.Id;

            // Log state
            this.LogCurrentActivity($"Email content ({emailAsset.Id}, {emailAsset.Name}):- Created");
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Prepare Email body which is the content of Email
    /// </summary>
    /// <param name="isTest">option flag to prepare the email in test mode</param>
    /// <returns>EmailObject - initialized with available properties</returns>        
    private EmailObject BuildEmailObject(bool isTest)
    {
        try
        {
            // Renders the subject, HTML and text for this execution, resolves sender and reply-to,
            // and packages them with the field mapping, email group, folder, images and dynamic
            // content. Top-level dynamic content is collected and registered before any body is
            // rendered.
            var actionChannelExec = (ActionChannelExecution)this.ProcessAction;
            var channelEloqua = (ChannelEloqua)actionChannelExec.Channel;
            var template = (EmailTemplate)actionChannelExec.OfferTemplate;
            var readableHTMLContent = string.Empty;
            var readableTextContent = string.Empty;
            var readableSubjectContent = string.Empty;

            // currently the template's associated offer is missing from the load instruction
            // however, the subject name highlights the message name and offer history exists - so query it from the database.
            var chExecution = this.GetChannelExecutionObject();

            // used to store top lavel dynamic content object according to channel's RegionLanguageCodeAttribute
            var topLevelDynamicContents = new Dictionary<Guid, DynamicContentInfo>();

            // used to store rest of image contents that merits the inclusion to email object
            var insertableImgContents = new List<ImageContentFile>();

            // find all top level dynamic contents, merge them into topLevelDynamicContents
            CollectDynamicContent(template.HTMLContent, true, isTest, ref topLevelDynamicContents);
            // Collection runs over HTML, then text, then subject, and the first occurrence of an
            // ID keeps its flags. Example: content used in both the HTML and the subject is
            // recorded as HTML, not as subject content.
            CollectDynamicContent(template.TextContent, false, isTest, ref topLevelDynamicContents);
            CollectDynamicContent(template.Subject, false, isTest, ref topLevelDynamicContents, isSubjectContent: true);
            if (topLevelDynamicContents.Any())
            {
                // Registered before the bodies are rendered below, so any tag generation for these
                // IDs during rendering treats them as top-level and emits placeholders.
                this._topLevelDynamicContentIds.AddRange(topLevelDynamicContents.Keys);
            }

            // HTML is rendered only when it has content and the mode is not text-only. Hosted
            // image files are gathered only when the channel uses built-in image hosting.
            if (template.HTMLContent?.Content?.Length > 0 && template.ContentMode != MultiPartMode.TextOnly)
            {
                if (channelEloqua.UseBuiltInImageHosting)
                {
                    // extract img assets that is not dynamic content, then included to insertableImgContents collection
                    // by far this is the only image src insertion logic in addition to dynamic content
                    var allEmbeddedObjects =
                        ContentContainerHelper.GetAllEmbeddedObjects(template.HTMLContent);
                    if (allEmbeddedObjects != null && allEmbeddedObjects.Any())
                    {
                        insertableImgContents.AddRange(allEmbeddedObjects.OfType<ImageContentFile>());
                    }
                }

                readableHTMLContent = this.BuildMessageContent(chExecution, channelEloqua, template.HTMLContent, isTest);
            }

            // Text is rendered unless the mode is HTML-only; missing content gives null.
            if (template.TextContent is not null && template.ContentMode != MultiPartMode.HtmlOnly)
            {
                readableTextContent = this.BuildMessageContent(chExecution, channelEloqua, template.TextContent, isTest);
            }

            if (template.Subject is not null)
            {
                // The subject follows the instance's test flag, not the isTest argument. It can
                // therefore differ from the bodies when a test-named email is built during a live
                // run, as DeployTransactEmail does.
                readableSubjectContent = this.BuildMessageContent(chExecution, channelEloqua, template.Subject, this.IsTestFulfillmentInstance);
            }

            // Attach loclized text dynamic content
            if (this._localizedTextDynamicAssets.Any())
            {
                // Language-switched content registered while rendering is added to the top-level
                // set here.
                foreach (var assetInfo in this._localizedTextDynamicAssets)
                {
                    topLevelDynamicContents.Add(assetInfo.Key, assetInfo.Value);
                }
            }

            string senderDisplayName;
            string senderEmailAddress;

            // Dynamic sender details need the flag and both attributes; otherwise the template's
            // fixed name and address are used.
            if (template.UseDynamicSenderDetails && template.SenderAddressAttribute != null && template.SenderNameAttribute != null)
            {
                senderDisplayName = EloquaHelper.GetPersonalizeAttributeName(template.SenderNameAttribute, this.CurrentFieldMappingManager);
                senderEmailAddress = EloquaHelper.GetPersonalizeAttributeName(template.SenderAddressAttribute, this.CurrentFieldMappingManager);
            }
            else
            {
                senderDisplayName = template.SenderName;
                senderEmailAddress = template.SenderAddress;
            }

            // Reply-to name: a fixed default, replaced by the template attribute's merge name, and
            // replaced again by the channel's reply-to name when set, so the channel setting wins.
            // The reply-to address is the sender address unless the template gives one.
            var replyToName = "Example Health Partners";
            var replyToAddress = senderEmailAddress;
            if (template.ReplyToNameAttribute != null)
                replyToName = EloquaHelper.GetPersonalizeAttributeName(template.ReplyToNameAttribute,
                                                                       this.CurrentFieldMappingManager);

            if (!string.IsNullOrWhiteSpace(channelEloqua.ReplyToName))
            {
                replyToName = channelEloqua.ReplyToName;
            }

            if (!string.IsNullOrWhiteSpace(template.ReplyToAddress))
            {
                replyToAddress = template.ReplyToAddress;
            }

            var offerName = GetOfferName(template);
            // Test emails are named after the cleaned offer name, so repeated test sends find the
            // same asset by name. Live emails are named after the channel execution ID.
            var name = isTest ? "NORTALIA-Email-" + offerName + "_TEST" : $"NORTALIA-Email-{this.ChannelExecutionID}";

            var emailObject = EmailObject.Create(senderDisplayName, senderEmailAddress, replyToName, replyToAddress);
            emailObject.Subject = readableSubjectContent;
            emailObject.HtmlContent = readableHTMLContent;
            emailObject.TextContent = readableTextContent;
            emailObject.DataFieldMapping = this.CurrentFieldMappingManager;
            emailObject.EmailGroupId = channelEloqua.EmailGroupId;

            emailObject.Name = name;
            // Tracking is turned off for test emails.
            emailObject.EmailTrackingEnabled = !isTest;
            // Text-only sending applies when the HTML rendered empty but the text did not. The
            // HTML slot then carries the text.
            emailObject.SendTextOnly = string.IsNullOrWhiteSpace(readableHTMLContent) && !string.IsNullOrWhiteSpace(readableTextContent);
            if (string.IsNullOrWhiteSpace(emailObject.HtmlContent))
            {
                emailObject.HtmlContent = readableTextContent;
            }

            // A folder is set only when the action selected a regular data folder.
            if (actionChannelExec.SelectedEmailDataFolder is DataFolder channelEmailFolder)
            {
                // regular folder type
                emailObject.FolderId = channelEmailFolder.FolderId.ToString();
            }

            // Insert extracted dynamic content object into email object
            if (!topLevelDynamicContents.Any())
            {
                // Without top-level dynamic content, only the collected images are attached.
                emailObject.AddImageContentFiles(insertableImgContents);
                return emailObject;
            }

            //--- Main Dynamic content deposit for attaching to email body
            var dynamicContentFolder = string.Empty;
            if (actionChannelExec.SelectedDynamicContentFolder is DataFolder dynamicContentSaveFolder)
            {
                // regular folder type
                dynamicContentFolder = dynamicContentSaveFolder.FolderId.ToString();
            }

            // All top-level dynamic content, including the language-switched entries, goes into
            // one object saved to the selected folder, or with an empty folder ID when none is
            // selected.
            var dynamicContentObject = DynamicContentObject.Create(topLevelDynamicContents, dynamicContentFolder);
            emailObject.AddDynamicContentObject(dynamicContentObject);
            emailObject.AddImageContentFiles(insertableImgContents);

            return emailObject;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Extract all dynamic content objects from content arg.
    /// Then the processed are merged to dynamicContent arg.
    /// </summary>
    /// <param name="content">content that includes dynamic content</param>
    /// <param name="isTest">flag to identify test mode</param>
    /// <param name="dynamicContents">all dynamic content extracted and represented by DynamicContentInfo</param>
    /// <param name="isHtml">flag to identify html mode</param>
    /// <param name="isSubjectContent">flag to check if passed content is subject</param>
    private static void CollectDynamicContent(IParameterContainer content, bool isHtml, bool isTest,
        ref Dictionary<Guid, DynamicContentInfo> dynamicContents, bool isSubjectContent = false)
    {
        // Adds each dynamic content embedded in the container to the map once and skips content
        // activated for outbound realtime. A null container changes nothing.
        if (content is null)
        {
            return;
        }

        // A null map is replaced through ref, so the caller's variable receives the new map.
        if (dynamicContents is null)
        {
            dynamicContents = new Dictionary<Guid, DynamicContentInfo>();
        }

        var templateDynamicContents = content.GetEmbeddedObjects<DynamicContent>();
        foreach (var dynamicContent in templateDynamicContents)
        {
            if (dynamicContent is not null && dynamicContent.IsOutboundRealtimeActivated)
                continue;

            // An ID already present keeps its earlier entry, which is how the first container in
            // the caller's order decides the flags.
            if (!dynamicContents.ContainsKey(dynamicContent.ID))
            {
                var multiPartInfo = new DynamicContentInfo()
                {
                    IsHtml = isHtml,
                    IsTest = isTest,
                    IsSubjectContent = isSubjectContent,
                    Content = dynamicContent
                };

                dynamicContents.Add(dynamicContent.ID, multiPartInfo);
            }
        }
    }

    /// <summary>
    /// Generate Email body which is the content of Email
    /// </summary>        
    private string BuildMessageContent(ChannelExecution chExecution, IChannelDataflow channel, ITextContent textContent, bool isTestFulfillment)
    {
        try
        {
            var sbReadableContent = new StringBuilder(128);

            // Missing or empty content returns null, which leaves the caller's field empty or
            // null.
            if (string.IsNullOrEmpty(textContent?.Content))
            {
                return null;
            }

            /* Build the readable content - first, the list of personalization tags that
             * are used in the body. */
            var distinctPersonalizationTags = textContent.GetPreviewParameters(null, includeDynamicContent: !isTestFulfillment)
                .Select(pp =>
                            EloquaHelper.ReformatAttributeName(
                                pp.Attribute)).Distinct().ToList();

            // The contact ID name is added to the collected merge names when the instance's
            // contact ID attribute is a plain column and the name is not already there.
            if (this._attrRPContactID is AttributeColumn && distinctPersonalizationTags.Contains("RPContactID") == false)
            {
                distinctPersonalizationTags.Add("RPContactID");
            }

            // The channel's region language attribute is added the same way, once.
            if (channel.RegionLanguageCodeAttribute != null &&
                !distinctPersonalizationTags.Contains(
                    EloquaHelper.ReformatAttributeName(channel.RegionLanguageCodeAttribute)))
            {
                distinctPersonalizationTags.Add(
                    EloquaHelper.ReformatAttributeName(channel.RegionLanguageCodeAttribute));
            }

            /* Web-adaptor links: don't build links which are expired or only visible to certain folks */
            if (!isTestFulfillment)
            {
                // Outside test fulfillment, the channel adds its web adaptor export attributes,
                // and their names join the list when they are not already present.
                var attributes = new OrderedCollection<ExportAttribute>();
                channel.AddWebAdaptorExportAttributes(this.ProcessInstance.OperationalDatabase.ConnectionString, attributes, this._attrRPContactID,
                    ((ActionChannelExecution)this.ProcessAction).ExecutionContext);
                foreach (var attribute in attributes)
                {
                    if (attribute.Attribute != null &&
                        distinctPersonalizationTags.Contains(EloquaHelper.ReformatAttributeName(attribute.Attribute)) == false)
                    {
                        distinctPersonalizationTags.Add(EloquaHelper.ReformatAttributeName(attribute.Attribute));
                    }
                }
            }

            // The rendering itself is done by the base helper with this channel, the test flag and
            // the channel execution row.
            var content = this.GetTextContentForChannel(channel, textContent, isTestFulfillment, chExecution);
            sbReadableContent.Append(content);
            return sbReadableContent.ToString();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Merges preview parameters and exported attributes into two parallel lists with one entry per
    /// column name, compared without case. Exported attributes come first, then preview parameters
    /// that matched none of them.
    /// </summary>
    private static void GetUniqueAttributes(IEnumerable<PreviewParameter> previewParameters,
        IEnumerable<IAttribute> exportedAttributes,
        out List<PreviewParameter> distinctPreviewParameters,
        out List<IAttribute> distinctAttributes)
    {
        distinctPreviewParameters = new List<PreviewParameter>();
        distinctAttributes = new List<IAttribute>();
        // A working copy from which matched preview parameters are removed, so each one is used at
        // most once.
        var updatedPreviewParameters = previewParameters.ToList();

        foreach (var exportedAttribute in exportedAttributes)
        {
            PreviewParameter previewParameter = null;
            if (updatedPreviewParameters.Any())
            {
                previewParameter = updatedPreviewParameters.Where(pp =>
                    string.Equals(pp.Attribute?.DatabaseColumnName, exportedAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
            }

            if (previewParameter != null)
            {
                updatedPreviewParameters.Remove(previewParameter);
            }
            else
            {
                // An exported attribute with no column match gets a new preview parameter, taking
                // its preview value from any parameter whose attribute has the same ID.
                previewParameter = new PreviewParameter(exportedAttribute);
                var existingPreviewParameter = updatedPreviewParameters
                        .Where(
                            pp => Equals(pp.Attribute?.ID, exportedAttribute.ID))
                        .FirstOrDefault();
                if (existingPreviewParameter != null)
                {
                    previewParameter.PreviewValue = existingPreviewParameter.PreviewValue;
                }
            }

            /* Ignore system fields */
            if (distinctPreviewParameters.Where(distinctPreviewParameter =>
                    exportedAttribute != null
                    && distinctPreviewParameter.Attribute != null
                    && string.Equals(exportedAttribute.DatabaseColumnName, distinctPreviewParameter.Attribute.DatabaseColumnName,
                        StringComparison.InvariantCultureIgnoreCase)).Any() == false)
            {
                // Added only when no earlier entry has the same column name. The attribute list
                // mirrors the parameter list entry for entry.
                distinctPreviewParameters.Add(previewParameter);
                distinctAttributes.Add(previewParameter.Attribute);
            }
        }

        // Leftover preview parameters are appended, again once per column name. Example: exported
        // Email and City with previews for 'email' and Age gives Email with its preview value,
        // City as a new parameter, then Age.
        if (updatedPreviewParameters.Any())
        {
            foreach (var previewParameter in updatedPreviewParameters)
            {
                if (distinctPreviewParameters.Where(distinctPreviewParameter =>
                         previewParameter.Attribute != null
                         && distinctPreviewParameter.Attribute != null
                         && string.Equals(previewParameter.Attribute.DatabaseColumnName, distinctPreviewParameter.Attribute.DatabaseColumnName,
                            StringComparison.InvariantCultureIgnoreCase)).Any() == false)
                {
                    distinctPreviewParameters.Add(previewParameter);
                    distinctAttributes.Add(previewParameter.Attribute);
                }
            }
        }
    }

    private static string GetOfferName(IOfferTemplate template)
    {
        // Strips characters the query generator treats as illegal but keeps spaces. A template
        // with no associated offer uses a fixed test name.
        var offerName = QueryGeneratorHelper.RemoveIllegalCharactersExSpace(template.AssociatedOffer?.Name ?? "NORTALIA_TestOffer");
        return offerName;
    }
    #endregion of email content creation

    #region EloquaTestEmailSend

    private void SendTestContacts(List<SendArguments> sendArgumentsList, bool isOperationalActivity = false)
    {
        try
        {
            // Sends to hand-built contacts. It saves a test-named email asset, builds one contact
            // per address with preview values, then deploys through a bulk import when there is
            // more than one contact, or through direct contact updates otherwise.
            var actionChannelExec = (ActionChannelExecution)this.ProcessAction;
            var channelEloqua = (ChannelEloqua)actionChannelExec.Channel;
            var emailObject = this.BuildEmailObject(true);

            // The test email is found by name, so repeated sends update one asset instead of
            // creating more.
            var emailAsset = EloquaHelper.GetEmailByName(channelEloqua, emailObject.Name);
            if (emailAsset != null)
            {
                emailObject.EmailId = emailAsset.Id;
            }

            if (emailObject.HasImageFiles)
            {
                emailObject.UploadImageFiles(this);
            }

            if (emailObject.HasDynamicContentObjects)
            {
                emailObject.ConfigureDynamicContentObject(this);
            }

            emailAsset = emailAsset == null ? EloquaHelper.CreateEmailAsset(channelEloqua, emailObject)
                        : EloquaHelper.UpdateEmailAsset(channelEloqua, emailObject);

            var offerName = GetOfferName(actionChannelExec.OfferTemplate as EmailTemplate);
            var exportName = "NORTALIA-EmailDeployment-" + offerName;

            var contacts = Contacts.Create(this.CurrentFieldMappingManager);
            // One contact per address. With several SendArguments, each one contributes contacts
            // for its own addresses with its own preview values.
            foreach (var sendArguments in sendArgumentsList)
            {
                foreach (var sendAddress in sendArguments.SendAddresses)
                {

                    var contact = contacts.CreateContact();
                    /* Get all fields */
                    foreach (var previewParameter in sendArguments.PreviewParameters)
                    {
                        var fieldName = EloquaHelper.ReformatAttributeName(previewParameter.Attribute.DatabaseColumnName);
                        object value = EloquaHelper.GetPreviewParameterAttributeValue(previewParameter);
                        // The contact identifier field takes the send address instead of the
                        // preview value.
                        if (this.CurrentFieldMappingManager.IsContactIdentifierField(fieldName))
                        {
                            value = sendAddress;
                        }

                        // For date and date-time parameters, and only when this SendArguments has
                        // at most one address, a parsable value is turned into a Unix timestamp
                        // string.
                        if (value is not null && (previewParameter.DataType == ColumnDataType.Date || previewParameter.DataType == ColumnDataType.DateTime) && sendArguments.SendAddresses.Count <= 1)
                        {
                            DateTime? dt = null;
                            if(value is DateTime)
                            {
                                dt = (DateTime)value;
                            }
                            else if(DateTime.TryParse(value.ToString(), out var tryDt))
                            {
                                dt = tryDt;
                            }

                            if(dt.HasValue)
                            {
                                DateTime convertToET = dt.Value.Add(TimeZoneInfo.ConvertTime(dt.Value.ToUniversalTime(), TimeZoneInfo.Utc, TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time")).TimeOfDay);
                                value = EloquaHelper.DateTimeToUnixTimestamp(convertToET).ToString();
                            }
                        }
                        
                        var dataField = DataField.Create(fieldName, value, previewParameter.DataType);
                        contact.Add(dataField);
                    }

                    // ChannelExecutionID is added when the preview parameters did not supply it.
                    if (!contact.Contains("ChannelExecutionID", out _))
                        contact.Add(DataField.Create("ChannelExecutionID", this.ChannelExecutionID, ColumnDataType.BigInteger));
                    /* Ensure the contact has an identifier */
                    if (contact.HasIdentifierField() == false)
                    {
                        // When no preview parameter filled the identifier, it is added from the
                        // configured identifier field and type; with none configured, the send
                        // fails.
                        var identifierFieldName = contacts.GetIdentifierFieldInfo(out var identifierFieldType);
                        /* If there is no identifier field found, assume nothing is configured in the plan and throw an exception to make it clear to the user */
                        if (string.IsNullOrWhiteSpace(identifierFieldName) || identifierFieldType == null)
                            throw new EloquaPelneRexException("Identifier field not found");

                        contact.Add(DataField.Create(identifierFieldName, sendAddress, identifierFieldType.Value));
                    }

                    contacts.Add(contact);
                }
            }

            // More than one contact goes through a bulk import into a fresh list and is deployed
            // by list. One contact, or none, is added or updated directly and deployed by ID, and
            // none at all fails just below.
            if (contacts.Count > 1)
            {
                var importId = this.ExportTestContacts(contacts, isOperationalActivity);
                if (string.IsNullOrWhiteSpace(importId))
                {
                    throw new EloquaPelneRexException("Contact list is required to an send email");
                }

                this.DeployTransactEmail(exportName, emailAsset, importId);
            }
            else
            {
                /* Export the contacts */
                var contactIds = this.ExportSmallTestContacts(contacts);
                // Contacts whose add or update returned no ID are already left out, so this fails
                // only when none came back.
                if (!contactIds.Any())
                {
                    throw new EloquaPelneRexException("At least one contact id is required to an send email");
                }

                this.DeployTransactEmail(exportName, emailAsset, contactIds);
            }


        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Adds or updates each contact directly and returns the remote IDs that came back non-blank.
    /// </summary>
    private IReadOnlyList<string> ExportSmallTestContacts(Contacts contacts)
    {
        try
        {
            var actionChannelExec = (ActionChannelExecution)this.ProcessAction;
            var channelEloqua = (ChannelEloqua)actionChannelExec.Channel;
            var contactIds = new List<string>();
            foreach (var contact in contacts)
            {
                EloquaHelper.AddOrUpdateContact(channelEloqua, contact, out var contactId);
                if(!string.IsNullOrWhiteSpace(contactId))
                {
                    contactIds.Add(contactId);
                }
            }

            return contactIds;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Bulk path for test and operational sends. It creates a fresh contact list and import
    /// definition with unique names, uploads all contacts and waits for the import, then does the
    /// same for the custom object when that applies. Returns the new list ID.
    /// </summary>
    private string ExportTestContacts(Contacts contacts, bool isOperationalActivity)
    {
        try
        {
            // The tag in the import name sets operational sends apart from test sends.
            var testOrAvoid = isOperationalActivity ? "QL" : "TEST";
            var actionChannelExec = (ActionChannelExecution)this.ProcessAction;
            var channelEloqua = (ChannelEloqua)actionChannelExec.Channel;

            var contactListId = EloquaHelper.CreateContactList(channelEloqua, $"NORTALIA-ContactList-{"TEST"}({Guid.NewGuid():N})").Id;
            var exportName = $"NORTALIA-ContactLoad-{testOrAvoid}({Guid.NewGuid():N})";
            var contactImportDefinitionId = EloquaHelper.CreateContactImportDefinition(channelEloqua,
                this.CurrentFieldMappingManager, exportName, contactListId);
            // The upload is waited on here, so the list is filled before the caller exports it for
            // deployment.
            var synchId = EloquaHelper.UploadContactData(channelEloqua, contacts, contactImportDefinitionId).SynchId;
            EloquaHelper.MonitorDataSyncJob(channelEloqua, synchId, "import", this);

            if (!this.CurrentFieldMappingManager.HasCustomObject())
            {
                return contactListId;
            }

            // Custom object data is uploaded only when the mapping has a custom object ID and this
            // is not a test fulfillment instance. Its definition is created anew on every call.
            if (string.IsNullOrWhiteSpace(this.CurrentFieldMappingManager.CustomObjectId) || this.IsTestFulfillmentInstance)
            {
                return contactListId;
            }

            contactImportDefinitionId = EloquaHelper.CreateCustomObjectImportDefinition(channelEloqua,
                this.CurrentFieldMappingManager, this.ChannelExecutionID);
            synchId = EloquaHelper.UploadCustomObjectData(channelEloqua, contacts, this.CurrentFieldMappingManager.CustomObjectId, contactImportDefinitionId).SynchId;
            EloquaHelper.MonitorDataSyncJob(channelEloqua, synchId, "import", this);

            return contactListId;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    #endregion EloquaTestEmailSend

    #region Email sending
    /// <summary>
    /// Persisted ID of the campaign. SendCampaign activates it and records it in the send lookup
    /// table.
    /// </summary>
    [SerializorProperty("eCi")]
    public string CampaignId

    {
        get => this._campaignId;
        set
        {
            if (this._campaignId == value)
                return;

            this._campaignId = value;
            this.RaisePropertyChanged(nameof(CampaignId));
        }
    }
    /// <summary>
    /// Build a Campaign (Segment/Email component) and send it immediately.
    /// </summary>        
    private bool SendMarketingEmail()
    {
        // Runs segment, then campaign, then send. Each task is skipped when already complete, and
        // a failed progress check after either of the first two returns false. Returns true once
        // the send task is done or was already done.
        var actionChannelExec = (ActionChannelExecution)this.ProcessAction;
        var startEndTimer = new Stopwatch();
        startEndTimer.Start();

        // The segment must come first because the campaign's segment element refers to
        // ContactSegmentId.
        if (this.IsTaskRequired("segmentTask"))
        {
            this.CreateSegment();
            this.RegisterTaskComplete("segmentTask");

            if (!this.PerformProgressCheck())
            {
                return false;
            }
        }

        if (this.IsTaskRequired("campaignTask"))
        {
            this.CreateCampaign();
            this.RegisterTaskComplete("campaignTask");

            if (!this.PerformProgressCheck())
            {
                return false;
            }
        }

        if (!this.IsTaskRequired("sendEmailTask"))
        {
            return true;
        }

        this.SendCampaign();
        this.RegisterTaskComplete("sendEmailTask");

        startEndTimer.Stop();
        var emailSendTimeCalc = startEndTimer.Elapsed;
        var emailSendTimeTaken
            = string.Format("{3:d}:{0:00}:{1:00}:{2:00}", emailSendTimeCalc.Hours, emailSendTimeCalc.Minutes,
                            emailSendTimeCalc.Seconds, emailSendTimeCalc.Days);

        return true;
    }

    /// <summary>
    /// Create Campaign
    /// </summary>
    private void CreateCampaign()
    {
        try
        {
            // Creates or reuses the campaign. It returns early when offer history is disabled or
            // the effective purpose is transactional, since those runs never send through a
            // campaign.
            var actionChannelExec = (ActionChannelExecution) this.ProcessAction;
            if(actionChannelExec.DisableOfferHistory)
            {
                return;
            }

            var template = (EmailTemplate)actionChannelExec.OfferTemplate;
            var channelEmailBase = (ChannelEloqua)actionChannelExec.Channel;

            /* Check if it's a transactional mail, if not proceed with campaign creation as usual */
            if (channelEmailBase.GetEffectiveOfferPurpose(template) == MessageType.Transactional)
            {
                return;
            }

            Campaign campaign = null;
            if (!string.IsNullOrWhiteSpace(this.CampaignId))
            {
                campaign = EloquaHelper.GetCampaign(channelEmailBase, this.CampaignId);
            }

            /* Check if a campaign is already created */
            if (campaign == null)
            {
                // create a new one
                this.LogCurrentActivity("Creating email campaign");
                // The new campaign wires a segment element to an email element, using fixed
                // element IDs and positions. The email element refers to EmailId, so the email
                // must exist first.
                var email = new CampaignEmail
                {
                    EmailId = this.EmailId,
                    Id = "-4",
                    CurrentPosition = new Position
                    {
                        AxisX = "217",
                        AxisY = "267"
                    }
                };

                var segment = new CampaignSegment
                {
                    Id = "-1",
                    SegmentId = this.ContactSegmentId,
                    OutputTerminals = new CampaignOutputTerminal[]
                    {
                        new()
                    },
                    CurrentPosition = new Position
                    {
                        AxisX = "117",
                        AxisY = "58"
                    }
                };

                // The campaign runs from now until three months later, with both times sent as
                // Unix timestamps.
                var currentDate = DateTime.Now;
                campaign = new Campaign
                {
                    Id = "-1",
                    Name = $"NORTALIA-Campaign-{this.ChannelExecutionID}",
                    Elements = new ICampaignObject[]
                    {
                        segment,
                        email
                    },
                    StartAt = EloquaHelper.DateTimeToUnixTimestamp(currentDate).ToString(),
                    EndAt = EloquaHelper.DateTimeToUnixTimestamp(currentDate.AddMonths(3)).ToString()
                };

                // A folder is set only when the channel selected a regular data folder.
                if (channelEmailBase.SelectedCampaignDataFolder is DataFolder channelCampaignFolder)
                {
                    // regular folder type
                    campaign.FolderId = channelCampaignFolder.FolderId.ToString();
                }

                campaign = EloquaHelper.CreateCampaign(channelEmailBase, campaign);
            }

            // A null result from the create call also ends here with an exception.
            if (campaign == null)
            {
                throw new EloquaPelneRexException("Campaign not found");
            }

            // Store Id
            this.CampaignId = campaign.Id;

            // Log creation
            this.LogCurrentActivity($"Email campaign ({this.CampaignId}, {campaign.Name}):- created", true);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Initiate Campaign send
    /// </summary>
    private void SendCampaign()
    {
        try
        {
            // Activates the persisted campaign. It returns early for disabled offer history or a
            // transactional purpose, and fails when the campaign cannot be found.
            var actionChannelExec = (ActionChannelExecution)this.ProcessAction;
            if(actionChannelExec.DisableOfferHistory)
            {
                return;
            }

            var template = (EmailTemplate)actionChannelExec.OfferTemplate;
            var channelEmailBase = (ChannelEloqua)actionChannelExec.Channel;

            /* Check if it's a transactional mail, if not proceed with campaign creation as usual */
            if (channelEmailBase.GetEffectiveOfferPurpose(template) == MessageType.Transactional)
            {
                return;
            }

            this.LogCurrentActivity("Sending email campaign");
            Campaign campaign = null;
            if (!string.IsNullOrWhiteSpace(this.CampaignId))
            {
                campaign = EloquaHelper.GetCampaign(channelEmailBase, this.CampaignId);
            }
            if (campaign == null)
            {
                throw new EloquaPelneRexException("Campaign not found");
            }

            // a delivery schedule that fires in the future activates the campaign at that time
            if (actionChannelExec.DeliverySchedule is not null && actionChannelExec.DeliverySchedule.GetNextUTCFireTime() > DateTime.UtcNow)
            {
                // Example: a schedule that next fires tomorrow activates the campaign at that
                // time; a schedule whose next fire time has passed, or no schedule at all,
                // activates it immediately.
                var sendDate = actionChannelExec.DeliverySchedule.GetNextUTCFireTime();
                EloquaHelper.ActivateCampaign(channelEmailBase, this.CampaignId, sendDate);
            }
            else
            {
                EloquaHelper.ActivateCampaign(channelEmailBase, this.CampaignId);
            }

            // just send no need to record
            if (this.IsTestFulfillmentInstance)
            {
                // Test fulfillment sends are logged but not written to the send lookup table.
                this.LogCurrentActivity("Email campaign sent");
                return;
            }

            // Live sends record the campaign ID as a 'Campaign' entry with the channel ID and the
            // local time.
            EloquaHelper.AddToEmailSendLookupTable(this, this.CampaignId, DateTime.Now, "Campaign", channelEmailBase.ID);
            this.LogCurrentActivity("Email campaign sent");
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
    #endregion of email sending

    #endregion of email marketing send

    #region Transaction email

    //-- Transactional Email Export
    [SerializorProperty("eEe")]
    public string TransactionalEmailExportId

    {
        // Persisted ID of the contact export definition over ContactListId that feeds
        // transactional sends.
        get => this._transactionalEmailExportId;
        set
        {
            if (this._transactionalEmailExportId == value)
                return;

            this._transactionalEmailExportId = value;
            this.RaisePropertyChanged(nameof(TransactionalEmailExportId));
        }
    }

    /// <summary>
    /// Persisted ID of the sync job that runs that export. The monitor and deployment steps read
    /// contacts through it.
    /// </summary>
    [SerializorProperty("eEs")]
    public string TransactionalEmailExportSyncId

    {
        get => this._transactionalEmailExportSyncId;
        set
        {
            if (this._transactionalEmailExportSyncId == value)
                return;

            this._transactionalEmailExportSyncId = value;
            this.RaisePropertyChanged(nameof(TransactionalEmailExportSyncId));
        }
    }

    /// <summary>
    /// Persisted page offset. DeployTransactEmail starts from it and stores the next offset after
    /// each page.
    /// </summary>
    [SerializorProperty("eCo")]
    public int TransactionContactOffset

    {
        get => this._transactionContactOffset;
        set
        {
            if (this._transactionContactOffset == value)
                return;

            this._transactionContactOffset = value;
            this.RaisePropertyChanged(nameof(TransactionContactOffset));
        }
    }


    /// <summary>
    /// Send transactional email
    /// </summary>        
    private bool SendTransactionEmail()
    {
        // Export contact list and get contactList Id
        if (this.IsTaskRequired("transactExportTask"))
        {
            // Order: export definition and sync job, then waiting for the export, then deployment
            // in pages. Each step is a resumable task like those in the main fulfillment.
            this.CreateTransactEmailExport();
            this.RegisterTaskComplete("transactExportTask");

            if (!this.PerformProgressCheck())
            {
                return false;
            }
        }

        if (this.IsTaskRequired("monTransExpTask"))
        {
            // monTransExpTask is registered only after the progress check passes, so a run halted
            // right after monitoring monitors again on restart.
            this.MonitorTransactEmailExport();

            if (!this.PerformProgressCheck())
            {
                return false;
            }

            this.RegisterTaskComplete("monTransExpTask");
        }

        // When deployment already finished in an earlier run, nothing more is sent.
        if (!this.IsTaskRequired("deployTransEmailTask"))
        {
            return true;
        }

        // Send transactional email
        this.DeployTransactEmail();
        this.RegisterTaskComplete("deployTransEmailTask");

        return true;
    }

    /// <summary>
    /// Create transactional email export instance and save ID
    /// </summary>
    private void CreateTransactEmailExport()
    {
        // Creates the contact export of ContactListId and a sync job for it, reusing either ID
        // when it is already persisted. The timestamp makes each new export name unique.
        var channel = (ChannelEloqua)((ActionChannelExecution)this.ProcessAction).Channel;
        var exportName = $"NORTALIA-TransactEmailContacExport-{this.ChannelExecutionID}-{DateTime.Now:yyyyMMddHHmmss}";

        // save current ID
        if (string.IsNullOrWhiteSpace(this.TransactionalEmailExportId))
        {
            // create export
            this.LogCurrentActivity("Creating contact export for transactional email send");
            this.TransactionalEmailExportId = EloquaHelper.CreateExportContactDefinition(channel, exportName, this.ContactListId);
        }

        this.LogCurrentActivity($"Contact export({this.TransactionalEmailExportId}) for transactional email send:- Created");

        if (string.IsNullOrWhiteSpace(this.TransactionalEmailExportSyncId))
        {
            // create required sync job
            this.LogCurrentActivity("Creating contact export sync for transactional email send");
            
            // The sync job is created against the export definition's path.
            var requestPath = "/contacts/exports/" + this.TransactionalEmailExportId;

            var dataSyncJob = EloquaHelper.CreateDataSyncJob(channel, requestPath);
            this.TransactionalEmailExportSyncId = dataSyncJob.SyncId;
        }

        this.LogCurrentActivity($"contact export sync ({this.TransactionalEmailExportSyncId}) for transactional email send:- Created");
    }

    /// <summary>
    /// Create monitor export instance and wait for completion
    /// </summary>
    private void MonitorTransactEmailExport()
    {
        // Waits, through the helper, on the persisted export sync job so that contacts can be
        // paged from it.
        EloquaHelper.MonitorDataSyncJob(
            (ChannelEloqua)((ActionChannelExecution)this.ProcessAction).Channel,
            this.TransactionalEmailExportSyncId, "export", this);
    }

    /// <summary>
    /// Deploy email to contacts
    /// </summary>
    private void DeployTransactEmail()
    {
        // Uses the asset at EmailId when it is set. Otherwise it builds a test-named email object,
        // reuses a same-named asset when one exists, configures dynamic content and saves it.
        this.LogCurrentActivity("Sending transactional email");

        var channel = (ChannelEloqua)((ActionChannelExecution)this.ProcessAction).Channel;

        Email email;
        if (string.IsNullOrWhiteSpace(this.EmailId))
        {
            var emailObject = this.BuildEmailObject(true);

            email = EloquaHelper.GetEmailByName(channel, emailObject.Name);
            if (email != null)
            {
                emailObject.EmailId = email.Id;
            }
            
            if (emailObject.HasDynamicContentObjects)
            {
                emailObject.ConfigureDynamicContentObject(this);
            }

            email = email == null ? EloquaHelper.CreateEmailAsset(channel, emailObject)
                        : EloquaHelper.UpdateEmailAsset(channel, emailObject);
        }
        else
        {
            email = EloquaHelper.GetEmail(channel, this.EmailId);
        }

        var exportName = $"NORTALIA-EmailDeployment-{this.ChannelExecutionID}";

        // Pages of 2000 contact IDs start at the persisted offset, and after each deployed page
        // the offset moves on by 2000 and is persisted. Example: offset 2000 with 4500 exported
        // contacts deploys 2000 and then 500, storing 4000 and then 6000.
        var continueToHaveContact = true;
        var limit = this.TransactionContactOffset;
        while (continueToHaveContact)
        {
            // Get contacts
            var contacts = new List<string>(EloquaHelper.GetContacts(channel, this.TransactionalEmailExportSyncId, 2000, limit, out var hasMoreContacts));
            // An empty page ends the loop; otherwise the helper's more-contacts flag decides
            // whether another page is fetched.
            continueToHaveContact = contacts.Any();
            if (continueToHaveContact)
            {
                limit += 2000;
                continueToHaveContact = hasMoreContacts;
                this.LogCurrentActivity($"Deploying transaction email({exportName}) with {contacts.Count} contact(s)");
                this.DeployTransactEmail(exportName, email, contacts);

                this.TransactionContactOffset = limit;
            }            
        }

        this.LogCurrentActivity("Transactional email sent");
    }

    /// <summary>
    /// Deploys to every member of a contact list. It exports the list, waits for the export sync,
    /// then pages through its contact IDs, 100 per deployment by default.
    /// </summary>
    private void DeployTransactEmail(string emailDeploymentName,
                                     Email email,
                                     string contactListId, int limit = 100)
    {
        try
        {
            var channel = (ChannelEloqua)((ActionChannelExecution)this.ProcessAction).Channel;

            // A new GUID makes each export name unique, so repeated calls never collide with an
            // earlier export.
            var exportName = $"NORTALIA-ContacExport-{"TEST"}({Guid.NewGuid():N})";
            var id = EloquaHelper.CreateExportContactDefinition(channel, exportName, contactListId);
            var requestPath = "/contacts/exports/" + id;
            var synchId = EloquaHelper.CreateDataSyncJob(channel, requestPath);
            EloquaHelper.MonitorDataSyncJob(channel, synchId.SyncId, "export", this);

            var continueToHaveContact = true;
            var offSet = 0;
            while (continueToHaveContact)
            {
                var contactIds = new List<string>(EloquaHelper.GetContacts(channel, synchId.SyncId, limit, offSet, out var hasContacts));
                continueToHaveContact = contactIds.Any();
                if (continueToHaveContact)
                {
                    // The offset advances by the page size before the deployment, and the loop
                    // continues only while the helper reports more contacts.
                    offSet += limit;
                    continueToHaveContact = hasContacts;
                    this.DeployTransactEmail(emailDeploymentName, email, contactIds);
                }                
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    private void DeployTransactEmail(string emailDeploymentName,
                                     Email email,
                                     IReadOnlyList<string> contactIds)
    {
        try
        {
            var channel = (ChannelEloqua)((ActionChannelExecution)this.ProcessAction).Channel;
            // Deploys one page of contact IDs. Outside test fulfillment, the deployment ID is
            // recorded as an 'EmailDeployment' send entry.
            var emailDeployment = EmailDeploymentObject.Create(emailDeploymentName, email, contactIds);
            EloquaHelper.DeployTransactionalEmail(channel, emailDeployment, out var deploymentId);

            // write email send data to the send lookup table
            if (this.IsTestFulfillmentInstance)
            {
                return;
            }

            // The lookup entry stores the deployment ID, the local send time and the channel ID.
            EloquaHelper.AddToEmailSendLookupTable(this, deploymentId, DateTime.Now, "EmailDeployment", channel.ID);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
    #endregion Transaction email
}
