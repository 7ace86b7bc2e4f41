/*
 * Defines an email delivery channel plugin. It reports which platform features the channel
 * supports and holds the connection, mapping, batching, FTP and retry settings as serialized,
 * change-notifying properties. It checks those settings at design time through ValidationIssues
 * and checks each offer at run time through AddRuntimeValidationForActivity; both add issue
 * strings to a list and do not throw for invalid settings. SynchroniseData imports tracking
 * results first and send-level reporting second, through MarigoldHelper. AddChannelSpecificStates
 * and BuildChannelFulfillmentMetrics describe the response states that can be recorded. After
 * loading, AfterObjectDeserialization must run so that default retry counts and data-field change
 * handlers are restored.
 */
using PelneRex.Plugins;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using PelneRex.Shared.Validation;
using System.ComponentModel;
using System.Net.Mail;
using System.Xml.Linq;
using PelneRex.Plugins.Exceptions;
using GlobalizationShared = PelneRex.Plugins.Globalization.Shared;
namespace PelneRex.Resonance.ChannelPlugins.Marigold
{
    /// <summary>
    /// Channel object that is serialized with the process configuration. It implements both the
    /// FTP-facing and the general channel interfaces, and both are backed by the same property set
    /// below.
    /// </summary>
    public class ChannelMarigold : ChannelEmailBase, IChannelMarigoldFtp, IChannelMarigold
    {
        /// <summary>
        /// Shared default and lower bound. It seeds the send batch size and the batch import size,
        /// sets the lower end of the batch import range, and is the divisor in the marketing-offer
        /// batch size check.
        /// </summary>
        private const int MinimumBatches = 500;

        private string _serviceUrl;
        private string _username;
        private string _password;
        private string _clientId;
        private DatabaseEntityInfo _selectedDatabaseEntity;
        private DatabaseEntityInfo _selectedLookupTable;
        private PropertyMapInfo _selectedPropertyMapInfo;
        private DataMapInfo _selectedDataMap;
        private BatchImportFolderInfo _selectedBatchImportFolderInfo;
        private BatchImportFolderInfo _selectedContentFolderInfo;
        /// <summary>
        /// Nullable, so a null value can be stored. The lifted comparisons in ValidationIssues are
        /// false for null, so null raises no design-time issue. At run time, however,
        /// MaxSendBatchSize &gt; 0 is false for null, so a marketing offer reports the batch size
        /// as required.
        /// </summary>
        private int? _maxSendBatchSize = MinimumBatches;
        private SenderProfile _selectedSenderProfile;
        private ForwardHandlerInfo _selectedForwardHandler;
        private AutoReplyHandlerInfo _selectedAutoReplyHandler;
        private string _vmtaPoolId;
        private string _preheader;
        private HostedFolderItemInfo _selectedHostedFolder;
        private string? _optOutMessageID;
        /// <summary>
        /// Must stay within 500 to 20000 inclusive, or ValidationIssues reports it.
        /// </summary>
        private int _maxBatchImport = MinimumBatches;
        /// <summary>
        /// Data-field mappings between channel fields and attributes. AfterObjectDeserialization
        /// attaches a change handler to each item so that edits inside the list mark the channel as
        /// changed.
        /// </summary>
        private List<DatabaseEntityFieldInfo> _dataFields;
        private FTPLocation? _selectedFtpLocation;
        private bool _removeDefaultFooter;
        private bool _isAutoMapDataFieldsEnabled;
        private bool _isAllowDuplicateEmails;
        private string? _selectedHostedFolderFormattedName;
        private string? _replyProfileId;
        private string? _forwardProfileId;
        private DataImportPriority _dataImportPriority;
        /// <summary>
        /// Starts at 0. The FtpMaxRetries setter copies it into SftpRetryManager, and
        /// ValidationIssues limits it to 0 through 99.
        /// </summary>
        private int _ftpMaxRetries;
        private DedupeMappingInfo? _selectedDedupeMappingInfo;

        public ChannelMarigold()
        {
            // Goes through the property setter, so the initial service URL from app settings
            // raises a change notification like any later edit.
            ServiceUrl = AppSettingsConfig.Plugins.Marigold.ServiceUrl;
            RemoveDefaultFooter = false;
            DataImportPriority = DataImportPriority.Normal;
            RequestTimeout = 60; // 1 minute for requests
            // The manager must exist before anything assigns FtpMaxRetries, because that setter
            // writes to SftpRetryManager.MaxRetries. The retry count passed here is still the
            // field default of 0; later assignments to FtpMaxRetries are forwarded through the
            // setter.
            SftpRetryManager = new MarigoldSftpRetryManager(this, FtpMaxRetries);
        }

        //Channel Customizations
        public override string ChannelLabel
        {
            get { return "Marigold"; }
        }

        public override string DeliveryMethod
        {
            get { return "Email"; }
        }

        public override bool IsBCCSupported
        {
            get { return true; }
        }

        public override bool IsUseChannelDefaultPurposeSupported
        {
            get { return true; }
        }

        /// <summary>
        /// The capability flags are fixed constants and do not depend on any setting. The one
        /// capability that follows configuration is DisableContactKeyDedupe, which mirrors
        /// IsAllowDuplicateEmails.
        /// </summary>
        public override bool IsSharingEmailContentSupported
        {
            get { return false; }
        }

        public override bool IsForwardToAFriendSupported
        {
            get { return false; }
        }

        public override bool IsImageHostingSupported
        {
            get { return true; }
        }

        public override bool IsDynamicSenderAddressSupported
        {
            get { return true; }
        }

        public override bool SupportsDataSynchronisation
        {
            get { return true; }
        }

        public override bool IsWebAdaptorSupported
        {
            get { return true; }
        }

        public override bool IsEnableTraceSupported
        {
            get { return true; }
        }

        public override bool IsApiCallRetrySupported
        {
            get { return true; }
        }

        public override bool RequiresTemplate
        {
            get { return true; }
        }

        public override bool IsConnectivityTestSupported
        {
            get { return true; }
        }

        public override bool IsResubscribeSupported
        {
            get { return true; }
        }

        public override bool IsPersonalizeContentSendQueueSupported
        {
            get { return true; }
        }

        public override bool IsRequestTimeoutSupported
        {
            get { return true; }
        }

        public override bool IsOfflineConfigurationSupported
        {
            get { return true; }
        }

        public override IAttribute ContactKey
        {
            get
            {
                // Contacts are keyed on the email address field inherited from the email base
                // class.
                return EmailAddressField;
            }
        }

        public override bool IsDeliverySchedulingSupported
        {
            get { return true; }
        }

        public override bool IsReplyToAddressSupported
        {
            get { return true; }
        }

        /// <summary>
        /// When duplicate emails are allowed, the base class is told not to dedupe on the contact
        /// key.
        /// </summary>
        public override bool DisableContactKeyDedupe => IsAllowDuplicateEmails;

        /// <summary>
        /// Reports every supplied key as resubscribed by returning the list's count and does no
        /// other work. For example, three keys return 3. A null list throws, because Count is read
        /// directly.
        /// </summary>
        public override int Resubscribe(List<string> contactKeys)
        {
            return contactKeys.Count;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Builds on the base class's issue list and adds channel-specific checks to it.
                var issues = base.ValidationIssues;

                // Requires an absolute URI. A null, empty or relative value such as "api/v1" fails
                // TryCreate and adds an issue.
                if (!Uri.TryCreate(_serviceUrl, UriKind.Absolute, out _))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideValidServiceURL());
                }

                if (string.IsNullOrWhiteSpace(_username))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideUsername());
                }

                if (string.IsNullOrWhiteSpace(Password))
                {
                    issues.Add(PluginValidationIssue.PleaseProvidePassword());
                }

                if (_selectedFtpLocation == null)
                {
                    issues.Add(PluginValidationIssue.PleaseProvideValidSFTPFTPLocation());
                }

                // The design-time lower bound and divisor come from app settings and not from
                // MinimumBatches. With a limit of 500, a size of 1200 passes the "not less than"
                // check but fails divisibility, since 1200 % 500 = 200. A size of 1500 passes both
                // checks.
                var minBatchLimit = AppSettingsConfig.Plugins.Marigold.MinMessagePerHourLimit;
                if (_maxSendBatchSize < minBatchLimit)
                {
                    issues.Add(PluginValidationIssue.PleaseProvideMaxSendBatchSizeNotLessThan(minBatchLimit));
                }

                if (_maxSendBatchSize % minBatchLimit > 0)
                {
                    issues.Add(PluginValidationIssue.PleaseProvideMaxSendBatchSizeThatIsDivisibleBy(minBatchLimit));
                }

                var maxBatchImport = _maxBatchImport;
                // Inclusive range of 500 to 20000. Both 500 and 20000 are accepted, while 499 or
                // 20001 add an issue.
                if (maxBatchImport < MinimumBatches || maxBatchImport > 20000)
                {
                    issues.Add(PluginValidationIssue.TheMaximumBatchImportMustBeBetweenXY());
                }

                var ftpMaxRetryCount = FtpMaxRetries;

                // Inclusive range of 0 to 99. This message is a literal string and is not taken
                // from PluginValidationIssue.
                if (ftpMaxRetryCount < 0 || ftpMaxRetryCount > 99)
                {
                    issues.Add("FTP max retries must be between 0 and 99 only");
                }

                // check to ensure no reserved field names are used.
                if (!IsAutoMapDataFieldsEnabled)
                {
                    // Reserved names matter only for manual mapping. The helper returns the
                    // offending names in the out array, and they are joined with commas into one
                    // issue.
                    if (DataFields?.Count > 0 &&
                        MarigoldHelper.ContainsReserveFieldNames(this, out string[] reservedFieldNames))
                    {
                        issues.Add(
                            "Data field mappings must not contain the following reserved field names: " +
                            string.Join(", ", reservedFieldNames));
                    }
                }

                return issues;
            }
        }

        /// <summary>
        /// Requires exported column names to be unique in the channel's export.
        /// </summary>
        protected override bool AreUniqueExportedFieldNamesRequired => true;

        public override IActionInstance GetActionInstance()
        {
            return new ActionInstanceMarigold();
        }

        public override IConnectivityTester GetConnectivityTester()
        {
            // The tester receives this channel so it can read the current connection settings.
            return new ConnectivityTesterMarigold(this);
        }

        /// <summary>
        /// Get-only and created once in the constructor. Its MaxRetries is kept in step with
        /// FtpMaxRetries by that property's setter.
        /// </summary>
        public MarigoldSftpRetryManager SftpRetryManager { get; }

        public override OrderedCollection<ExportAttribute> GetChannelAttributeList(
            string opsConnection,
            IDatabaseResolution resolutionLevel,
            IAttribute contactIDAttribute,
            OfferContext offerContext,
            IAttribute contactKey)
        {
            try
            {
                // Starts from the base export columns, then appends the dedupe source attribute
                // and any mapped data-field attributes.
                OrderedCollection<ExportAttribute> attributes = base.GetChannelAttributeList(opsConnection, resolutionLevel, contactIDAttribute, offerContext, contactKey);

                // Property pattern: this runs only when a dedupe mapping exists and its
                // SourceAttribute is set.
                if (SelectedDedupeMappingInfo is { SourceAttribute: not null })
                {
                    ExportTemplate.AddNewExportAttribute(attributes, SelectedDedupeMappingInfo.SourceAttribute, false);
                }

                if (IsAutoMapDataFieldsEnabled == false)
                {
                    // With manual mapping, each data field that has an attribute is added unless
                    // an export attribute with the same AttributeStaticID is already present. The
                    // query is deferred, so each field's existence check runs after earlier fields
                    // have already been passed to AddNewExportAttribute.
                    var attributesToAdd =
                        from dataField in DataFields ?? new List<DatabaseEntityFieldInfo>()
                        where dataField.CurrentAttribute != null
                        select new
                        {
                            dataField = dataField,
                            isAttributeExists = attributes.FirstOrDefault(attr =>
                                    attr.Attribute?.AttributeStaticID == dataField.CurrentAttribute.AttributeStaticID) !=
                                null
                        }
                        into output
                        where output.isAttributeExists == false
                        select output.dataField;

                    foreach (var dataField in attributesToAdd)
                    {
                        ExportTemplate.AddNewExportAttribute(attributes, dataField.CurrentAttribute, false);
                    }
                }

                return attributes;
            }
            catch (Exception ex)
            {
                // Logs the failure and rethrows with throw; so the caller still sees the original
                // exception and stack.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected override void AddRuntimeValidationForActivity(List<string> issues, IInteractionActivity activity, IOfferTemplate template)
        {
            try
            {
                // Base checks run first, so their issues come before the channel's own issues in
                // the list.
                base.AddRuntimeValidationForActivity(issues, activity, template);
                if (SelectedLookupTable == null)
                {
                    issues.Add(PluginValidationIssue.NoLookupTableHasBeenSelected());
                }

                // Direct cast, so a template that is not an EmailTemplate throws
                // InvalidCastException, which the catch logs and rethrows.
                EmailTemplate emailTemplate = (EmailTemplate)template;

                List<ISerializor> embeddedObjects = new List<ISerializor>();

                // Embedded object in HTML Content
                if (emailTemplate.HTMLContent != null && emailTemplate.ContentMode is MultiPartMode.HTMLOnly or MultiPartMode.MultiPart)
                {
                    // HTML parts are scanned only in HTMLOnly or MultiPart mode. Text parts are
                    // handled the same way below for TextOnly or MultiPart.
                    embeddedObjects.AddRange(ContentContainerHelper.GetAllEmbeddedObjects(emailTemplate.HTMLContent));
                }

                // Embedded object in Text Content
                if (emailTemplate.TextContent != null && emailTemplate.ContentMode is MultiPartMode.TextOnly or MultiPartMode.MultiPart)
                {
                    embeddedObjects.AddRange(ContentContainerHelper.GetAllEmbeddedObjects(emailTemplate.TextContent));
                }

                // Subject objects are kept in a separate list as well, because the subject later
                // gets its own allowed-type check.
                List<ISerializor> embessedObjectInSubject = ContentContainerHelper.GetAllEmbeddedObjects(emailTemplate.Subject);

                // Embedded object in Subject
                embeddedObjects.AddRange(embessedObjectInSubject);

                // Just extracting the dynamic content
                var dynamicContents = embeddedObjects.OfType<DynamicContent>().ToList();

                // The preview parameters list the attributes embedded in the template. They drive
                // the mapping checks below and the preview rendering used for the opt-out check.
                List<PreviewParameter> previewParameterForFieldMapping = MarigoldHelper.GetPreviewParametersForFieldMapping(emailTemplate);

                List<string> requiresDataFieldMapping = new List<string>();

                // Counts only attributes that pass the null and table-asset skips. Later it is
                // compared with the number of configured data fields.
                int attributeCount = 0;

                if (IsAutoMapDataFieldsEnabled == false)
                {
                    // Reserved names are compared case-insensitively against the reformatted
                    // attribute name.
                    var reservedFieldNames = MarigoldHelper.GetReservedFieldNames();

                    // Check the embedded attributes in the offer if it has a matching attribute on the channel's data field mapping
                    foreach (PreviewParameter attribute in previewParameterForFieldMapping)
                    {
                        if (attribute.Attribute == null)
                        {
                            continue;
                        }

                        // Check if the attribute is an asset (first time)
                        if (MarigoldHelper.IsTableAssetAttribute(attribute.Attribute, embeddedObjects))
                        {
                            continue;
                        }

                        string attributeColumnName = MarigoldHelper.ReformatAttributeName(attribute.Attribute);

                        // An attribute needs a mapping only when it is not mapped on the channel,
                        // is not used by dynamic content, and its column name is not reserved. If
                        // any of these holds, no issue is added for it.
                        if (!MarigoldHelper.IsAttributeMapped(this, attribute.Attribute)
                            && !MarigoldHelper.IsDynamicContentAttribute(attribute.Attribute, dynamicContents)
                            && !reservedFieldNames.Contains(attributeColumnName, StringComparer.InvariantCultureIgnoreCase))
                        {
                            requiresDataFieldMapping.Add(
                                PluginValidationIssue.AttributeColumnRequiresMappingEquivalentForDatabaseEntityField(attribute.Attribute.DatabaseColumnName));
                        }

                        attributeCount += 1; // let's set this here, to avoid double counting some attribute that are skipped from above code
                    }

                    // check to ensure no reserved field names are used.
                    if (DataFields?.Count > 0 &&
                        MarigoldHelper.ContainsReserveFieldNames(this, out string[] reservedFieldName))
                    {
                        issues.Add(
                            "Data field mappings must not contain the following reserved field names: " +
                            string.Join(", ", reservedFieldName));
                    }
                }

                // validate if all data fields have attributes preselected
                if (DataFields?.Any() == true)
                {
                    // If every data field already has an attribute, none is free for dynamic asset
                    // attributes. For example, with three fields all mapped and two asset
                    // attributes, one issue is added that mentions 2.
                    var dataFields = DataFields.Where(df => df.CurrentAttribute == null).ToList();
                    var assetDcAttributes = MarigoldHelper.GetDynamicContentAttributes(dynamicContents);
                    if (!dataFields.Any() && assetDcAttributes.Any())
                    {
                        requiresDataFieldMapping.Add(
                            PluginValidationIssue.DynamicAssetAttributesRequiresAtLeast0ReserveDataFieldSOfTypeString(assetDcAttributes.Length));
                    }

                    // For example, five counted attributes against four data fields adds an issue.
                    // With auto-mapping on, attributeCount stays 0, so this check cannot fire.
                    if (attributeCount > DataFields.Count)
                    {
                        requiresDataFieldMapping.Add(
                            PluginValidationIssue.TotalNumberOfAttributesUsedInEmailOfferExceedsTheNumberOfDatabaseEntityFieldsConfigured());
                    }
                }

                if (IsAutoMapDataFieldsEnabled == false)
                {
                    // The contact-key mapping is checked only for manual mapping, and its issues
                    // go straight into issues, ahead of the collected mapping issues.
                    MarigoldHelper.ValidateContactKeyMapping(this, ContactKey, issues);
                }

                // Mapping issues are appended only here, so they follow base, lookup-table,
                // reserved-name and contact-key issues in the list.
                issues.AddRange(requiresDataFieldMapping);

                if (IsAutoMapDataFieldsEnabled == false)
                {
                    // validate if the data fields mapped to attributes are found in the offer.
                    if (DataFields?.Any() == true)
                    {
                        List<string> notFoundAttributes = new List<string>();
                        // Only mapped fields marked IsRequired are checked. Each one must match an
                        // embedded attribute by ID, or an issue names its column.
                        List<DatabaseEntityFieldInfo> datafields = DataFields.Where(df => df.CurrentAttribute != null && df.IsRequired).ToList();

                        if (datafields.Any())
                        {
                            foreach (DatabaseEntityFieldInfo requiredDataField in datafields)
                            {
                                if (requiredDataField.CurrentAttribute != null)
                                {
                                    if (!previewParameterForFieldMapping.Any(previewParameter => previewParameter.Attribute != null && previewParameter.Attribute.ID == requiredDataField.CurrentAttribute.ID))
                                    {
                                        notFoundAttributes.Add(
                                            PluginValidationIssue.AttributeColumnMustBeEmbeddedInTheOffer(requiredDataField.CurrentAttribute.DatabaseColumnName));
                                    }
                                }
                            }
                        }

                        issues.AddRange(notFoundAttributes);
                    }
                }

                // The opt-out merge block is required in the content only when the channel has no
                // OptOutMessageId configured.
                if (string.IsNullOrEmpty(this.OptOutMessageId))
                {
                    string htmlContent = string.Empty;
                    string textContent = string.Empty;

                    // Get anything defined in HTML Content
                    if (!string.IsNullOrEmpty(emailTemplate.HTMLContent?.Content) && emailTemplate.ContentMode != MultiPartMode.TextOnly)
                    {
                        // HTML is rendered for any mode other than TextOnly, using the preview
                        // parameters and the template's date format. It is only rendered when
                        // HTMLContent has non-empty Content.
                        htmlContent = emailTemplate.HTMLContent.GetTextPreview(previewParameterForFieldMapping, emailTemplate.SystemDateFormat);
                    }

                    // Get anything defined in Text Content
                    if (emailTemplate.TextContent != null && emailTemplate.ContentMode != MultiPartMode.HTMLOnly)
                    {
                        textContent = emailTemplate.TextContent.GetTextPreview(previewParameterForFieldMapping, emailTemplate.SystemDateFormat);
                    }

                    // Iteratively find any of our opt out message merge block tags (email, HTML, text)
                    if (!string.IsNullOrEmpty(htmlContent) && !MarigoldHelper.MatchAnyOptOutMessage(htmlContent))
                    {
                        issues.Add(PluginValidationIssue.OptOutMergeBlockIsMissingInHTMLContent());
                    }

                    // An empty rendering skips the check. A template with no text part therefore
                    // gets no text opt-out issue, and an HTML part is handled the same way above.
                    if (!string.IsNullOrEmpty(textContent) && !MarigoldHelper.MatchAnyOptOutMessage(textContent))
                    {
                        issues.Add(PluginValidationIssue.OptOutMergeBlockIsMissingInTextContent());
                    }
                }

                // Dynamic sender details on an operational offer add an issue explaining that the
                // channel's sender profile is used instead.
                if (emailTemplate.UseDynamicSenderDetails && emailTemplate.SenderAddressAttribute != null && this.GetEffectiveOfferPurpose(emailTemplate) == MessageType.Operational)
                {
                    issues.Add("A dynamic sender email is not supported for this type of email offer, the sender profile configured for the channel is used instead");
                }

                // With dynamic sender details, validation stops here, so the subject, table-asset,
                // nested dynamic content and batch size checks are skipped.
                if (emailTemplate.UseDynamicSenderDetails)
                {
                    return;
                }

                // The subject may contain only attributes, dynamic content and text content. Any
                // other embedded object type adds one issue.
                if (embessedObjectInSubject.Where(eo =>
                {
                    switch (eo)
                    {
                        case IAttribute:
                        case DynamicContent:
                        case TextContent:
                            return false;
                    }

                    return true;
                }).Any())
                {
                    issues.Add(PluginValidationIssue.SubjectContainsOneOrMoreInvalidEmbeddedObjectsOnlyAttributesDynamicContentAndTextContentAreAllowed());
                }

                MessageType purpose = GetEffectiveOfferPurpose(emailTemplate);

                // Operational offers skip the table-asset, nested dynamic content and batch size
                // rules that follow.
                if (purpose == MessageType.Operational)
                {
                    return;
                }

                List<DynamicTableContent> dynamicTableContents = embeddedObjects.OfType<DynamicTableContent>().ToList();

                if (dynamicTableContents.Any())
                {
                    // The exception is built only for its message text and is not thrown.
                    issues.Add(MarigoldUserException.TableAssetsAreNotSupportedForTypeOfEmailOffer(purpose.ToString()).Message);
                }

                // Adds an issue when any dynamic content embeds further dynamic content.
                if (dynamicContents.Where(d => d.GetEmbeddedObjects<DynamicContent>().Any()).Any())
                {
                    issues.Add(MarigoldUserException.NestedDynamicContentIsNotSupportedForTypeEmailOffer(purpose.ToString()).Message);
                }

                // Marketing offers use the fixed MinimumBatches value and not the app-setting
                // limit. For example, 750 adds a divisibility issue (750 % 500 = 250), 1000
                // passes, and null or 0 falls to the "required" issue.
                if (purpose == MessageType.Marketing)
                {
                    if (MaxSendBatchSize > 0)
                    {
                        if (_maxSendBatchSize < MinimumBatches)
                        {
                            issues.Add(PluginValidationIssue.PleaseProvideMaxSendBatchSizeNotLessThan(MinimumBatches));
                        }

                        if (_maxSendBatchSize % MinimumBatches > 0)
                        {
                            issues.Add(PluginValidationIssue.PleaseProvideMaxSendBatchSizeThatIsDivisibleBy(MinimumBatches));
                        }
                    }
                    else
                    {
                        issues.Add(PluginValidationIssue.MaxSendBatchSizePropertyIsRequiredForMarketingTypeEmailOffers());
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the failure and rethrows with throw; so the original exception reaches the
                // caller.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override void SynchroniseData(
            InteractionWorkflowDataContext dataContext,
            ConnectionStrings connectionStrings,
            DatabaseAdapterObjects? databaseObjects,
            List<ChannelExecution> activeFulfillmentActivities,
            string suppressionTable,
            XElement taskDetails)
        {
            // Try importing tracking first
            try
            {
                // Holds a tracking failure so that send-level reporting still runs before the
                // failure is raised.
                Exception? trackingException = null;

                try
                {
                    // The file writer is obtained inside this try, so a failure there is treated
                    // as a tracking failure.
                    var fileOutputWriter = connectionStrings.GetFileOutputWriter();
                    MarigoldHelper.ImportTrackingData(
                        this,
                        databaseObjects,
                        suppressionTable,
                        activeFulfillmentActivities,
                        connectionStrings.OperationDatabase,
                        fileOutputWriter
                    );
                }
                catch (Exception e)
                {
                    // The tracking failure is logged, kept, and also written to the channel log,
                    // and then processing continues.
                    LoggerHelper.HandleException(e, "Business Error");
                    trackingException = e;

                    MarigoldHelper.LogErrorMessage(this, "Failed to import the Marigold Email tracking results");
                }

                // Next, try importing the sendlevel reporting data.
                try
                {
                    // A send-level failure is rethrown at once and passes through the outer
                    // handler, which logs it again. In that case a stored tracking exception is
                    // not raised.
                    MarigoldHelper.ImportSendLevelReportingData(
                        this,
                        dataContext,
                        activeFulfillmentActivities,
                        databaseObjects,
                        connectionStrings.OperationDatabase);
                }
                catch (Exception e)
                {
                    LoggerHelper.HandleException(e, "Business Error");
                    throw;
                }

                // If there was a tracking exception, produce it now so we're not interleaving schema work in the middle
                // of the import process for those queries that retry and require a reset.
                if (trackingException != null)
                {
                    throw trackingException;
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs the lookup-table setup once for each task details element. The "valCheck" child
        /// marks it as done, so the first call returns true and later calls return false. A null
        /// element also returns false.
        /// </summary>
        public override bool ValidateChannelOnSynchTask(XElement elemDetails, ConnectionStrings connectionStrings,
            DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                // VALIDATE Create send LOOKUP table.

                if (elemDetails != null && elemDetails.Element("valCheck") == null)
                {
                    // In document database mode no send lookup table is created, but the marker is
                    // still added.
                    if (!databaseObjects.IsDocumentDatabaseMode)
                    {
                        MarigoldHelper.CreateSendLookupTable(databaseObjects);
                    }

                    elemDetails.Add(new XElement("valCheck", "1"));

                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                // Unlike the other handlers, this one does not rethrow. Any failure, including a
                // null databaseObjects, is logged and reported as false.
                LoggerHelper.HandleException(e, "Business Error");
                return false;
            }
        }

        public override string? PerformOfflineConfiguration(string opsConnectionString, string? operationType, string? arguments)
        {
            // Delegates to the helper and returns its result unchanged.
            return MarigoldOfflineConfigurationHelper.Execute(this, opsConnectionString, operationType, arguments);
        }

        protected override List<string> PerformRuntimeTemplateValidation(IOfferTemplate template, ChannelExecution channelExecution)
        {
            // Direct cast, so the template must be an EmailTemplate.
            EmailTemplate emailTemplate = (EmailTemplate)template;
            List<string> issues = new List<string>();

            issues.AddRange(base.PerformRuntimeTemplateValidation(template, channelExecution));

            // With no HTML part, the list is null and only the base issues are returned.
            List<string> htmlAssetsWithTag = emailTemplate.HTMLContent == null ? null : MarigoldHelper.GetHtmlAssetWithHtmlBody(emailTemplate.HTMLContent.GetAllEmbeddedObjects(), "");

            if (htmlAssetsWithTag == null || htmlAssetsWithTag.Count == 0)
            {
                return issues;
            }

            // Distinct ensures each asset name appears in only one issue, however many times it is
            // embedded.
            foreach (string htmlAssetName in htmlAssetsWithTag.Distinct())
            {
                issues.Add($@"{htmlAssetName} contains an embedded html or body element");
            }

            return issues;
        }

        protected override ExportTemplate DefaultExportSettings(IDatabaseResolution defaultResolutionLevel)
        {
            // Exports as comma-separated text with a header row, quotes around every field, and
            // dates written as four-digit year, month and day separated by slashes, followed by
            // 24-hour time.
            ExportTemplate exportSettings = base.DefaultExportSettings(defaultResolutionLevel);
            exportSettings.ExportSettings.ColumnDelimiter = ColumnDelimiter.Comma;
            exportSettings.ExportSettings.HeaderRow = true;
            exportSettings.ExportSettings.DelimiterTextQualifier = TextQualifier.Quotes;
            exportSettings.ExportSettings.WrapAllFieldsInQuotes = true;
            exportSettings.ExportSettings.IsDateFormatOverridden = true;
            exportSettings.ExportSettings.DateFormatOverride = "yyyy/MM/dd HH:mm:ss";

            return exportSettings;
        }

        /// <summary>
        /// Adds a fixed tree of response states below the targeted state. Each state has a constant
        /// ID, so every call produces states with the same identities.
        /// </summary>
        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
            // Create initial states
            var sent = new ChannelFulfillmentState()
            {
                Name = GlobalizationShared.Sent,
                DBFieldName = "sent",
                StateType = eFulfillmentStateType.TransitionalState,
                ID = new Guid("51166467-4780-4ad2-b654-263372e3c13a")
            };
            // Transitional, so it can be followed by the unsubscribe and click states attached
            // below.
            var opened = new ChannelFulfillmentState() { Name = GlobalizationShared.Opened, DBFieldName = "Opened", StateType = eFulfillmentStateType.TransitionalState, ID = new Guid("681befb7-88f9-413f-b3f2-3386052a8079") };
            // Both bounce states are final and have no following states.
            var hardbounce = new ChannelFulfillmentState() { Name = GlobalizationShared.HardBounce, DBFieldName = "HardBounced", StateType = eFulfillmentStateType.Final, ID = new Guid("c0a91935-848b-435a-9658-97494e9c8ee0") };
            var softbounce = new ChannelFulfillmentState() { Name = GlobalizationShared.SoftBounce, DBFieldName = "SoftBounced", StateType = eFulfillmentStateType.Final, ID = new Guid("0a22be92-e5f0-4ec1-9f8f-5e698c4a4e05") };

            // Create click throughs
            var click = new ClickThroughFulfillmentState() { Name = GlobalizationShared.ClickThrough, DBFieldName = "ClickThrough", StateType = eFulfillmentStateType.TransitionalState, ID = new Guid("673b1118-610d-4680-89b7-2b68da2fbff8") };

            // Create final states
            var unsubscribed = new ChannelFulfillmentState() { Name = GlobalizationShared.Unsubscribed, DBFieldName = "Unsubscribed", StateType = eFulfillmentStateType.Final, ID = new Guid("d06248cb-005a-4a45-84a9-f0f0763098be") };

            //Create final exclusion states
            var notOpened = new ChannelFulfillmentState() { Name = GlobalizationShared.NotOpened, DBFieldName = "Opened", StateType = eFulfillmentStateType.Final, ID = new Guid("f8e7c6c0-9add-4dc8-bff7-8c18fba83643"), IsExcludeState = true };
            // Exclusion state that reuses the "ClickThrough" field of the click state and sits
            // beneath opened.
            var NotClicked = new ChannelFulfillmentState() { Name = GlobalizationShared.OpenedNotClickedThrough, DBFieldName = "ClickThrough", StateType = eFulfillmentStateType.Final, ID = new Guid("82301e5e-04d9-4da4-8715-80834435db76"), IsExcludeState = true };

            // Define the flow
            targetedState.FollowingStates.Add(sent);
            targetedState.FollowingStates.Add(opened);
            targetedState.FollowingStates.Add(hardbounce);
            targetedState.FollowingStates.Add(softbounce);
            targetedState.FollowingStates.Add(notOpened);
            // Unsubscribe, click-through and not-clicked are reachable only through opened and not
            // directly from the targeted state.
            opened.FollowingStates.Add(unsubscribed);
            opened.FollowingStates.Add(click);
            opened.FollowingStates.Add(NotClicked);
        }

        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            // Starts from the base flow and appends three metrics to its initial states, each with
            // a constant ID.
            FulfillmentStateFlow baseChannelFulfillment = base.BuildChannelFulfillmentMetrics();
            baseChannelFulfillment.InitialStates.Add(new FulfillmentMetric
            {
                Name = GlobalizationShared.InvalidAddresses,
                Channel = this,
                ID = new Guid("8a04aeca-47d6-4e16-a68d-0894eb229aee")
            });

            baseChannelFulfillment.InitialStates.Add(new FulfillmentMetric
            {
                Name = GlobalizationShared.SpecificLinkClicks,
                Channel = this,
                ID = new Guid("acb4b832-e6b3-40fd-aefa-46080f845c6c")
            });

            baseChannelFulfillment.InitialStates.Add(new FulfillmentMetric
            {
                Name = GlobalizationShared.Delivered,
                Channel = this,
                ID = new Guid("d84347dc-c352-47ea-a512-f83e25674885")
            });

            return baseChannelFulfillment;
        }

        protected override void SetDefaultScheduleDetails()
        {
            // Default sync schedule: not scheduled, a polling interval of 600 seconds (10
            // minutes), ScheduledHour 1 and ScheduledMinute 0, with the ID tied to this channel.
            _DataSynchronisationSchedule = new TaskScheduleDetails
            {
                ID = this.ID,
                IsScheduled = false,
                PollingIntervalSeconds = 600,
                ScheduledHour = 1,
                ScheduledMinute = 0
            };
        }

        protected override void AfterObjectDeserialization()
        {
            base.AfterObjectDeserialization();

            // A stored 0 is treated as unset and replaced with 10, so a retry count of 0 does not
            // survive a reload.
            if (ApiCallMaxRetry == 0)
            {
                ApiCallMaxRetry = 10; // default to 10 retries
            }

            // With no data fields there is nothing to restore, so the method returns early.
            if (DataFields == null || DataFields.Any() == false)
            {
                return;
            }

            foreach (var dataField in DataFields)
            {
                // Fields loaded in the Deleted state are reset to Unchanged.
                if (dataField.PersistanceState == ePersistanceState.Deleted)
                {
                    dataField.PersistanceState = ePersistanceState.Unchanged;
                }
                // Removing the handler before adding it keeps exactly one subscription per field,
                // even if this method runs more than once on the same objects.
                dataField.PropertyChanged -= this.DatabaseEntityFieldInfo_PropertyChanged;
                dataField.PropertyChanged += this.DatabaseEntityFieldInfo_PropertyChanged;
            }
        }

        private void DatabaseEntityFieldInfo_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Any property change on a data field marks the DataFields property as edited on the
            // channel.
            PropogateEditStatus(nameof(DataFields));
        }

        public override bool ValidateListenerSendDefinition(TestSendDefinition sendDefinition, IOfferTemplate template, out string message)
        {
            try
            {
                var validationMessage = string.Empty;
                bool hasValidEmail = false;
                // One valid address is enough. Null entries are skipped, and the loop stops at the
                // first address the helper accepts.
                foreach (var sendAddress in sendDefinition.SendAddresses)
                {
                    if (sendAddress != null && MarigoldHelper.IsEmailAddressValid(sendAddress))
                    {
                        hasValidEmail = true;
                        break;
                    }
                }

                if (!hasValidEmail)
                {
                    message = "No valid email address supplied";
                    return false;
                }

                // On success the message is always empty.
                message = validationMessage;
                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Constant true; no setting changes it.
        /// </summary>
        public bool IsRequiredDataFieldEnabled => true;

        /// <summary>
        /// Each setting is serialized under a short fixed property name. Its setter does nothing
        /// when the value is equal and otherwise stores it and raises a change notification; the
        /// properties below follow the same pattern.
        /// </summary>
        [SerializorProperty(PropertyName = "cdSvC")]
        public string ServiceUrl
        {
            get { return _serviceUrl; }
            set
            {
                if (_serviceUrl == value)
                {
                    return;
                }

                _serviceUrl = value;
                RaisePropertyChanged(nameof(ServiceUrl));
            }
        }

        [SerializorProperty(PropertyName = "cdUsr")]
        public string Username
        {
            get { return _username; }
            set
            {
                if (_username == value)
                {
                    return;
                }

                _username = value;
                RaisePropertyChanged(nameof(Username));
            }
        }

        /// <summary>
        /// Marked for encryption when serialized. ValidationIssues reads it through this property
        /// to require a non-blank value.
        /// </summary>
        [SerializorProperty(PropertyName = "cdPwd",
            IsEncryptionRequired = true)]
        public string Password
        {
            get { return _password; }
            set
            {
                if (_password == value)
                {
                    return;
                }

                _password = value;
                RaisePropertyChanged(nameof(Password));
            }
        }

        [SerializorProperty(PropertyName = "cdCli")]
        public string ClientId
        {
            get { return _clientId; }
            set
            {
                if (_clientId == value)
                {
                    return;
                }

                _clientId = value;
                RaisePropertyChanged(nameof(ClientId));
            }
        }

        [SerializorProperty(PropertyName = "cdDE")]
        public DatabaseEntityInfo SelectedDatabaseEntity
        {
            get { return _selectedDatabaseEntity; }
            set
            {
                if (_selectedDatabaseEntity == value)
                {
                    return;
                }

                _selectedDatabaseEntity = value;
                RaisePropertyChanged(nameof(SelectedDatabaseEntity));
            }
        }

        [SerializorProperty(PropertyName = "sLT")]
        public DatabaseEntityInfo SelectedLookupTable
        {
            get { return _selectedLookupTable; }
            set
            {
                if (_selectedLookupTable == value)
                {
                    return;
                }

                _selectedLookupTable = value;
                RaisePropertyChanged(nameof(SelectedLookupTable));
            }
        }

        [SerializorProperty(PropertyName = "cdPM")]
        public PropertyMapInfo SelectedPropertyMapInfo
        {
            get { return _selectedPropertyMapInfo; }
            set
            {
                if (_selectedPropertyMapInfo == value)
                {
                    return;
                }

                _selectedPropertyMapInfo = value;
                RaisePropertyChanged(nameof(SelectedPropertyMapInfo));
            }
        }

        [SerializorProperty(PropertyName = "cdDP")]
        public DataMapInfo SelectedDataMap
        {
            get { return _selectedDataMap; }
            set
            {
                if (_selectedDataMap == value)
                {
                    return;
                }

                _selectedDataMap = value;
                RaisePropertyChanged(nameof(SelectedDataMap));
            }
        }

        [SerializorProperty(PropertyName = "cdBIf")]
        public BatchImportFolderInfo SelectedBatchImportFolderInfo
        {
            get { return _selectedBatchImportFolderInfo; }
            set
            {
                if (_selectedBatchImportFolderInfo == value)
                {
                    return;
                }

                _selectedBatchImportFolderInfo = value;
                RaisePropertyChanged(nameof(SelectedBatchImportFolderInfo));
            }
        }

        [SerializorProperty(PropertyName = "cdSIf")]
        public BatchImportFolderInfo SelectedContentFolderInfo
        {
            get { return _selectedContentFolderInfo; }
            set
            {
                if (_selectedContentFolderInfo == value)
                {
                    return;
                }

                _selectedContentFolderInfo = value;
                RaisePropertyChanged(nameof(SelectedContentFolderInfo));
            }
        }

        [SerializorProperty(PropertyName = "cdSP")]
        public SenderProfile SelectedSenderProfile
        {
            get { return _selectedSenderProfile; }
            set
            {
                if (_selectedSenderProfile == value)
                {
                    return;
                }

                _selectedSenderProfile = value;
                RaisePropertyChanged(nameof(SelectedSenderProfile));
            }
        }

        [SerializorProperty(PropertyName = "cdSFH")]
        public ForwardHandlerInfo SelectedForwardHandler
        {
            get { return _selectedForwardHandler; }
            set
            {
                if (_selectedForwardHandler == value)
                {
                    return;
                }

                _selectedForwardHandler = value;
                RaisePropertyChanged(nameof(SelectedForwardHandler));
            }
        }

        [SerializorProperty(PropertyName = "cdSARH")]
        public AutoReplyHandlerInfo SelectedAutoReplyHandler
        {
            get { return _selectedAutoReplyHandler; }
            set
            {
                if (_selectedAutoReplyHandler == value)
                {
                    return;
                }

                _selectedAutoReplyHandler = value;
                RaisePropertyChanged(nameof(SelectedAutoReplyHandler));
            }
        }

        [SerializorProperty(PropertyName = "cdVtP")]
        public string VmtaPoolId
        {
            get { return _vmtaPoolId; }
            set
            {
                if (_vmtaPoolId == value)
                {
                    return;
                }

                _vmtaPoolId = value;
                RaisePropertyChanged(nameof(VmtaPoolId));
            }
        }

        [SerializorProperty(PropertyName = "cdPreh")]
        public string Preheader
        {
            get { return _preheader; }
            set
            {
                if (_preheader == value)
                {
                    return;
                }

                _preheader = value;
                RaisePropertyChanged(nameof(Preheader));
            }
        }

        [SerializorProperty(PropertyName = "cdHF")]
        public HostedFolderItemInfo SelectedHostedFolder
        {
            get { return _selectedHostedFolder; }
            set
            {
                if (_selectedHostedFolder == value)
                {
                    return;
                }

                _selectedHostedFolder = value;
                RaisePropertyChanged(nameof(SelectedHostedFolder));
            }
        }

        [SerializorProperty(PropertyName = "optID")]
        public string? OptOutMessageId
        {
            get { return _optOutMessageID; }
            set
            {
                if (_optOutMessageID == value)
                {
                    return;
                }

                _optOutMessageID = value;
                RaisePropertyChanged(nameof(OptOutMessageId));
            }
        }

        /// <summary>
        /// Null and non-positive values are accepted here. The range and divisibility rules are
        /// applied only by the validation methods.
        /// </summary>
        [SerializorProperty(PropertyName = "cdMS")]
        public int? MaxSendBatchSize
        {
            get { return _maxSendBatchSize; }
            set
            {
                if (_maxSendBatchSize == value)
                {
                    return;
                }

                _maxSendBatchSize = value;
                RaisePropertyChanged(nameof(MaxSendBatchSize));
            }
        }

        [SerializorProperty(PropertyName = "cdMbi")]
        public int MaxBatchImport
        {
            get { return _maxBatchImport; }
            set
            {
                if (_maxBatchImport == value)
                {
                    return;
                }

                _maxBatchImport = value;
                RaisePropertyChanged(nameof(MaxBatchImport));
            }
        }

        /// <summary>
        /// Equality here is by reference, so adding to or editing the same list raises nothing. A
        /// newly assigned list's items are not subscribed to until AfterObjectDeserialization runs.
        /// </summary>
        [SerializorProperty(PropertyName = "cdDF")]
        public List<DatabaseEntityFieldInfo> DataFields
        {
            get { return _dataFields; }
            set
            {
                if (_dataFields == value)
                {
                    return;
                }

                _dataFields = value;
                RaisePropertyChanged(nameof(DataFields));
            }
        }

        [SerializorProperty(PropertyName = "cdFL")]
        public FTPLocation? SelectedFtpLocation
        {
            get { return _selectedFtpLocation; }
            set
            {
                if (_selectedFtpLocation == value)
                {
                    return;
                }

                _selectedFtpLocation = value;
                RaisePropertyChanged(nameof(SelectedFtpLocation));
            }
        }

        [SerializorProperty(PropertyName = "cdTF")]
        public bool RemoveDefaultFooter
        {
            get { return _removeDefaultFooter; }
            set
            {
                if (_removeDefaultFooter == value)
                {
                    return;
                }

                _removeDefaultFooter = value;
                RaisePropertyChanged(nameof(RemoveDefaultFooter));
            }
        }

        [SerializorProperty(PropertyName = "aMf")]
        public bool IsAutoMapDataFieldsEnabled
        {
            get { return _isAutoMapDataFieldsEnabled; }
            set
            {
                if (_isAutoMapDataFieldsEnabled == value)
                {
                    return;
                }

                _isAutoMapDataFieldsEnabled = value;
                RaisePropertyChanged(nameof(IsAutoMapDataFieldsEnabled));
            }
        }

        [SerializorProperty(PropertyName = "iAD")]
        public bool IsAllowDuplicateEmails
        {
            get { return this._isAllowDuplicateEmails; }
            set
            {
                if (this._isAllowDuplicateEmails == value)
                {
                    return;
                }

                this._isAllowDuplicateEmails = value;
                this.RaisePropertyChanged(nameof(IsAllowDuplicateEmails));
            }
        }

        [SerializorProperty(PropertyName = "aDDFF")]
        public string? SelectedHostedFolderFormattedName
        {
            get { return _selectedHostedFolderFormattedName; }
            set
            {
                if (_selectedHostedFolderFormattedName == value)
                {
                    return;
                }

                _selectedHostedFolderFormattedName = value;
                // Raised through the base overload with an extra false argument, unlike the other
                // setters.
                base.RaisePropertyChanged(this, nameof(SelectedHostedFolderFormattedName), false);
            }
        }

        [SerializorProperty(PropertyName = "rPfId")]
        public string? ReplyProfileId
        {
            get { return _replyProfileId; }
            set
            {
                if (_replyProfileId == value)
                {
                    return;
                }

                _replyProfileId = value;
                RaisePropertyChanged(nameof(ReplyProfileId));
            }
        }

        [SerializorProperty(PropertyName = "fPId")]
        public string? ForwardProfileId
        {
            get { return _forwardProfileId; }
            set
            {
                if (_forwardProfileId == value)
                {
                    return;
                }

                _forwardProfileId = value;
                RaisePropertyChanged(nameof(ForwardProfileId));
            }
        }

        [SerializorProperty(PropertyName = "dIP")]
        public DataImportPriority DataImportPriority
        {
            get { return _dataImportPriority; }
            set
            {
                if (_dataImportPriority == value)
                {
                    return;
                }

                _dataImportPriority = value;
                RaisePropertyChanged(nameof(DataImportPriority));
            }
        }

        [SerializorProperty(PropertyName = "fMr")]
        public int FtpMaxRetries
        {
            get { return _ftpMaxRetries; }
            set
            {
                if (_ftpMaxRetries == value)
                {
                    return;
                }

                _ftpMaxRetries = value;
                // Pushes the new count into the retry manager before notifying, so listeners see
                // both values already in step.
                SftpRetryManager.MaxRetries = _ftpMaxRetries;
                RaisePropertyChanged(nameof(FtpMaxRetries));
            }
        }

        [SerializorProperty(PropertyName = "sDm")]
        public DedupeMappingInfo? SelectedDedupeMappingInfo
        {
            get
            {
                return this._selectedDedupeMappingInfo;
            }

            set
            {
                if (this._selectedDedupeMappingInfo == value)
                {
                    return;
                }

                this._selectedDedupeMappingInfo = value;
                this.RaisePropertyChanged(nameof(SelectedDedupeMappingInfo));
            }
        }

        public IChannelMarigold Clone()
        {
            // Returns a serializer copy of the whole channel, passing false to
            // CopySerializorObject.
            return (IChannelMarigold)CopySerializorObject(false);
        }

        public string GetChannelId()
        {
            // The "N" format drops the hyphens and braces, leaving 32 hex digits, which are then
            // uppercased.
            return ID.ToString("N").ToUpper();
        }
    }
}
