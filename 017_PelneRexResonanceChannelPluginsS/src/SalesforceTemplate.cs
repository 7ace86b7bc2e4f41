/*
 * Holds the settings of a Salesforce offer: text content, campaign choice or new-campaign details,
 * dates, statuses, lead status and several mapping lists. Setters skip unchanged values, store the
 * new value and raise PropertyChanged, and most also call ValidationStateChanged so that the issue
 * list is rebuilt. That list is built on demand in IValidation.ValidationIssues. Handlers wired to
 * Content and to two mapping collections turn child edits into edit-status and validation updates.
 * Setting CampaignId also fills CampaignName from the campaign mappings and sets the new-campaign
 * flag, and GetContentAttributeList adds the content's embedded attributes to the base export
 * attributes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Common;
using System.Linq;
using PelneRex.Plugins.Globalization;
using System.ServiceModel;
using PelneRex.Plugins.Validation;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Order;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Process;
using PelneRex.Shared;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Offers;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel;
using System.Collections.Specialized;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    /// <summary>
    /// Salesforce offer template
    /// </summary>
    /// <seealso cref="PelneRex.Resonance.Process.Interactions.Offers.OfferTemplateBase" />
    /// <seealso cref="PelneRex.Shared.Validation.IValidation" />
    public class SalesforceTemplate : OfferTemplateBase, IValidation
    {
        /// <summary>
        /// The Content setter subscribes TextContent_PropertyChanged to this object and detaches it
        /// before the object is replaced, so an old content object stops driving edit status and
        /// validation here.
        /// </summary>
        private TextContent _content;
        private string _campaignDescription;
        private string _campaignId;
        private string _tempCampaignName;
        private string _leadStatus;
        private string _status;
        private DateTime? _startDate;
        private DateTime? _endDate;
        private string _leadSource;
        private Guid? _channelID;
        private string _descriptionPreview;
        /// <summary>
        /// Written both by IsNew and, directly, by the CampaignId setter; it selects which
        /// validation branch applies to the campaign fields.
        /// </summary>
        private bool _isNew;
        private bool _isLeadStatusApplicable;
        private ObservableCollection<SalesforceLeadStatusMapping> _salesforceLeadStatusMappings;
        private ObservableCollection<SalesforceCampaignMapping> _salesforceCampaignMappings;
        private ObservableCollection<SalesforceCampaignDescriptionFieldMapping> _salesforceCampaignDescriptionFieldMappings;
        private ObservableCollection<SalesforceCampaignStatusMapping> _salesforceCampaignStatusMappings;

        /// <summary>
        /// Initializes a new instance of the <see cref="SalesforceTemplate"/> class.
        /// </summary>
        public SalesforceTemplate()
        {
            // Assigned through the property rather than the field so the content change handler is
            // attached from construction; this also raises PropertyChanged and
            // ValidationStateChanged once.
            Content = new TextContent();
            // The default display name is the same localized text that ValidationIssues passes to
            // every issue message.
            Name = PelneRex.Plugins.Globalization.Shared.NewSalesforceTemplate;
        }

        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        /// <value>The content.</value>
        [SerializorProperty("oTC", IsDynamic = true, PropogateSaveStatus = true)]
        public TextContent Content
        {
            get
            {
                return _content;
            }
            set
            {
                // A reference-equal assignment returns early, which also keeps the handler from
                // being attached twice to the same object.
                if (_content == value)
                {
                    return;
                }

                // Detach from the outgoing content first; otherwise both the old and the new
                // content would keep raising edits on this template.
                if (_content != null)
                {
                    _content.PropertyChanged -= TextContent_PropertyChanged;
                }

                _content = value;

                if (_content != null)
                {
                    _content.PropertyChanged += TextContent_PropertyChanged;
                }

                // Validation is refreshed after the notification, because content changes feed the
                // embedded-object issues in ValidationIssues.
                RaisePropertyChanged(nameof(Content));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets the campaign description.
        /// </summary>
        /// <value>The campaign description.</value>
        [SerializorProperty("oCd")]
        public string CampaignDescription
        {
            get
            {
                return _campaignDescription;
            }
            set
            {
                if (_campaignDescription == value)
                {
                    return;
                }

                _campaignDescription = value;
                RaisePropertyChanged(nameof(CampaignDescription));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets the campaign id.
        /// </summary>
        /// <value>The campaign id.</value>
        [SerializorProperty("oCI")]
        public string CampaignId
        {
            get
            {
                return _campaignId;
            }
            set
            {
                if (_campaignId == value)
                {
                    return;
                }

                _campaignId = value;
                // Resolves the display name from the synced campaign list using the first mapping
                // whose Id matches. If mappings hold {Id "A1", Name "Spring"}, setting "A1" gives
                // CampaignName "Spring". Setting "Z9" finds nothing and leaves CampaignName at its
                // previous value.
                if (_campaignId != null && SalesforceCampaignMappings != null)
                {
                    SalesforceCampaignMapping campaignObject = SalesforceCampaignMappings.Where(c => c.Id == value).FirstOrDefault();
                    if (campaignObject != null)
                    {
                        CampaignName = campaignObject.Name;
                    }
                }
                // True only for exactly the empty string: null and whitespace both give false. The
                // field is set directly, so no IsNew change notification is raised here.
                _isNew = string.Empty.Equals(_campaignId);
                RaisePropertyChanged(nameof(CampaignId));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets the name of the temp campaign.
        /// </summary>
        /// <value>The name of the temp campaign.</value>
        [SerializorProperty("oCNCN")]
        public string TempCampaignName
        {
            get { return _tempCampaignName; }
            set
            {
                if (_tempCampaignName == value)
                {
                    return;
                }

                _tempCampaignName = value;
                RaisePropertyChanged(nameof(TempCampaignName));
                ValidationStateChanged();
            }
        }
        
        /// <summary>
        /// Gets or sets the lead status.
        /// </summary>
        /// <value>The lead status.</value>
        [SerializorProperty("oCLS")]
        public string LeadStatus
        {
            get { return _leadStatus; }
            set
            {
                if (_leadStatus == value)
                {
                    return;
                }

                _leadStatus = value;
                RaisePropertyChanged(nameof(LeadStatus));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        [SerializorProperty("oCS")]
        public string Status
        {
            get { return _status; }
            set
            {
                if (_status == value)
                {
                    return;
                }

                _status = value;
                RaisePropertyChanged(nameof(Status));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        /// <value>The start date.</value>
        [SerializorProperty("oCSD")]
        public DateTime? StartDate
        {
            get { return _startDate; }
            set
            {
                if (_startDate == value)
                {
                    return;
                }

                _startDate = value;
                RaisePropertyChanged(nameof(StartDate));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets the end date.
        /// </summary>
        /// <value>The end date.</value>
        [SerializorProperty("oCED")]
        public DateTime? EndDate
        {
            get { return _endDate; }
            set
            {
                if (_endDate == value)
                {
                    return;
                }
                _endDate = value;
                RaisePropertyChanged(nameof(EndDate));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets the lead source.
        /// </summary>
        /// <value>The lead source.</value>
        [SerializorProperty("oCLSr")]
        public string LeadSource
        {
            get { return _leadSource; }
            set
            {
                if (_leadSource == value)
                {
                    return;
                }
                _leadSource = value;
                RaisePropertyChanged(nameof(LeadSource));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets the channel id.
        /// </summary>
        /// <value>The channel id.</value>
        [SerializorProperty("oCCID")]
        public Guid? ChannelID
        {
            get
            {
                return _channelID;
            }
            set
            {
                // Null is ignored, so once a channel is set this setter cannot clear it, and
                // ValidationIssues then no longer reports a missing channel.
                if (!value.HasValue)
                {
                	return;
                }
			
                if (this._channelID == value)
                {
                	return;
                }
                _channelID = value;
                RaisePropertyChanged(nameof(ChannelID));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets the description preview.
        /// </summary>
        /// <value>The description preview.</value>
        [SerializorProperty("oCDP")]
        public string DescriptionPreview
        {
            get
            {
                return _descriptionPreview;
            }
            set
            {
                if (_descriptionPreview == value)
                {
                    return;
                }

                _descriptionPreview = value;
                // Unlike the other string setters, no ValidationStateChanged call here, since
                // ValidationIssues does not read the preview.
                RaisePropertyChanged(nameof(DescriptionPreview));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is new.
        /// </summary>
        /// <value><c>true</c> if this instance is new; otherwise, <c>false</c>.</value>
        [SerializorProperty("oCIN")]
        public bool IsNew
        {
            get
            {
                return _isNew;
            }
            set
            {
                // No equality check: every assignment raises PropertyChanged, even with an
                // unchanged value, and none calls ValidationStateChanged although ValidationIssues
                // reads IsNew.
                _isNew = value;
                RaisePropertyChanged(nameof(IsNew));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether lead status is applicable.
        /// </summary>
        /// <value><c>true</c> if lead status is applicable; otherwise, <c>false</c>.</value>
        [SerializorProperty("oILS")]
        public bool IsLeadStatusApplicable
        {
            get
            {
                return _isLeadStatusApplicable;
            }
            set
            {
                if (_isLeadStatusApplicable == value)
                {
                    return;
                }

                _isLeadStatusApplicable = value;
                RaisePropertyChanged(nameof(IsLeadStatusApplicable));
            }
        }

        /// <summary>
        /// Gets or sets the salesforce lead status mappings.
        /// </summary>
        /// <value>The salesforce lead status mappings.</value>
        [SerializorProperty("oSLS", PropogateSaveStatus = true)]
        public ObservableCollection<SalesforceLeadStatusMapping> SalesforceLeadStatusMappings
        {
            // Created on first read, so callers never get null. The CollectionChanged handler is
            // attached only in the setter, so a list created here is not watched for added or
            // removed items.
            get { return _salesforceLeadStatusMappings ??= new ObservableCollection<SalesforceLeadStatusMapping>(); }
            set
            {
                if (_salesforceLeadStatusMappings == value)
                {
                    return;
                }

                // The handler moves with the collection: it is detached from the old list and
                // attached to the new one, so each list drives monitoring only while it is
                // current.
                if (_salesforceLeadStatusMappings != null)
                {
                    _salesforceLeadStatusMappings.CollectionChanged -= SalesforceLeadStatusMapping_CollectionChanged;
                }

                _salesforceLeadStatusMappings = value;

                if (_salesforceLeadStatusMappings != null)
                {
                    _salesforceLeadStatusMappings.CollectionChanged += SalesforceLeadStatusMapping_CollectionChanged;
                }

                RaisePropertyChanged(nameof(SalesforceLeadStatusMappings));
                // LeadStatus is re-announced so that views bound to it re-read the selection
                // against the new list; the stored value itself is left unchanged.
                RaisePropertyChanged(nameof(LeadStatus));
            }
        }

        [SerializorProperty("oCCM", PropogateSaveStatus = true)]
        public ObservableCollection<SalesforceCampaignMapping> SalesforceCampaignMappings 
        {
            // Created on first read, but no collection handler is ever attached, so items in this
            // list are not monitored for edit status.
            get { return _salesforceCampaignMappings ??= new ObservableCollection<SalesforceCampaignMapping>(); }
            set
            {
                if (_salesforceCampaignMappings == value)
                {
                    return;
                }

                _salesforceCampaignMappings = value;
                RaisePropertyChanged(nameof(SalesforceCampaignMappings));
                // CampaignId is re-announced for bound views, but CampaignName is recomputed only
                // when CampaignId itself changes, not when this list is replaced.
                RaisePropertyChanged(nameof(CampaignId));
            }
        }

        /// <summary>
        /// Gets or sets the salesforce campaign description field mappings.
        /// </summary>
        /// <value>The salesforce campaign description field mappings.</value>
        [SerializorProperty("osCDFM", PropogateSaveStatus = true)]
        public ObservableCollection<SalesforceCampaignDescriptionFieldMapping> SalesforceCampaignDescriptionFieldMappings
        {
            get { return _salesforceCampaignDescriptionFieldMappings ??= new ObservableCollection<SalesforceCampaignDescriptionFieldMapping>(); }
            set
            {
                if (_salesforceCampaignDescriptionFieldMappings == value)
                {
                    return;
                }
                // Same detach-then-attach pattern as the lead status mappings, keeping item
                // monitoring tied to the current list only.
                if (_salesforceCampaignDescriptionFieldMappings != null)
                {
                    _salesforceCampaignDescriptionFieldMappings.CollectionChanged -= SalesforceCampaignDescriptionFieldMappings_CollectionChanged;
                }

                _salesforceCampaignDescriptionFieldMappings = value;

                if (_salesforceCampaignDescriptionFieldMappings != null)
                {
                    _salesforceCampaignDescriptionFieldMappings.CollectionChanged += SalesforceCampaignDescriptionFieldMappings_CollectionChanged;
                }
                RaisePropertyChanged(nameof(SalesforceCampaignDescriptionFieldMappings));
            }
        }

        /// <summary>
        /// Gets or sets the salesforce campaign status mappings.
        /// </summary>
        /// <value>The salesforce campaign status mappings.</value>
        [SerializorProperty("osfCS", PropogateSaveStatus = true)]
        public ObservableCollection<SalesforceCampaignStatusMapping> SalesforceCampaignStatusMappings
        {
            // Unlike the other mapping lists, this one is not created on read and stays null until
            // something assigns it.
            get { return _salesforceCampaignStatusMappings; }
            set
            {
                if (_salesforceCampaignStatusMappings == value)
                {
                    return;
                }
                _salesforceCampaignStatusMappings = value;
                RaisePropertyChanged(nameof(SalesforceCampaignStatusMappings));
            }
        }

        /// <summary>
        /// Gets or sets the name of the campaign.
        /// </summary>
        /// <value>The name of the campaign.</value>
        public string CampaignName { get; set; }

        /// <summary>
        /// Gets the validation issues.
        /// </summary>
        /// <value>The validation issues.</value>
        List<string> IValidation.ValidationIssues
        {
            get
            {

                // Starts from the base class issues and appends to them. Each message uses the
                // fixed new-template text as its name, not the template's own Name.
                var issues = base.ValidationIssues;
                string name = PelneRex.Plugins.Globalization.Shared.NewSalesforceTemplate;
                if (!ChannelID.HasValue)
                {
                    issues.Add(PluginValidationIssue.PleaseSelectChannelToSynchronizeWithSalesforce(name));
                }
                // An empty campaign list is reported as not yet synchronized; this check applies
                // whether or not the campaign is new.
                if (!SalesforceCampaignMappings.Any())
                {
                    issues.Add(PluginValidationIssue.PleaseSynchronizeToRetrieveCampaignsAndLeadStatuses(name));
                }
                // A new campaign needs a name, both dates and a status. The range check runs only
                // when both dates exist: start 10 March with end 1 March adds an issue, while
                // equal dates pass.
                if (IsNew)
                {
                    if (string.IsNullOrWhiteSpace(TempCampaignName))
                    {
                        issues.Add(PluginValidationIssue.PleaseProvideCampaignName(name));
                    }
                    if (StartDate == null)
                    {
                        issues.Add(PluginValidationIssue.PleaseProvideStartDate(name));
                    }
                    if (EndDate == null)
                    {
                        issues.Add(PluginValidationIssue.PleaseProvideEndDate(name));
                    }
                    if (string.IsNullOrWhiteSpace(Status))
                    {
                        issues.Add(PluginValidationIssue.PleaseProvideCampaignStatus(name));
                    }
                    if (StartDate != null && EndDate != null && StartDate > EndDate)
                    {
                        issues.Add(PluginValidationIssue.CampaignDateRangeIsInvalid(name));
                    }
                }
                // For an existing campaign, an issue is added only when both name and id are
                // blank. The two branches exclude each other, so the campaign-name issue is added
                // at most once.
                if (!IsNew && string.IsNullOrWhiteSpace(CampaignName) && string.IsNullOrWhiteSpace(CampaignId))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideCampaignName(name));
                }

                // IsNullOrEmpty rather than IsNullOrWhiteSpace, so a whitespace-only lead status
                // passes this check.
                if (IsLeadStatusApplicable && (string.IsNullOrEmpty(LeadStatus)))
                {
                    issues.Add(PluginValidationIssue.PleaseSelectLeadStatus(name));
                }
                // Null-conditional calls keep a missing content object, or a result with no linked
                // objects, from adding anything or throwing.
                var updatedEmbeddedObject = _content?.GetUpdatedEmbeddedObjects();
                if (updatedEmbeddedObject?.LinkedObjects != null)
                {
                    foreach (var embeddedObject in updatedEmbeddedObject.LinkedObjects)
                    {
                        if (embeddedObject.LinkedObject != null)
                        {
                            foreach (var issue in embeddedObject.LinkedObject.ValidationIssues)
                            {
                                // Issues that already start with "({" are kept as they are; all
                                // others get the object's tag and a space in front, so tag "X" and
                                // issue "is empty" give "X is empty".
                                issues.Add(issue.StartsWith("({") ? issue : $"{embeddedObject.Tag} {issue}");
                            }
                        }
                    }
                }
                return issues;
            }
        }

        /// <summary>
        /// Gets the delivery method.
        /// </summary>
        /// <value>The delivery method.</value>
        public override string DeliveryMethod {
            get
            {
                // A fixed string reported by every Salesforce template, whatever its settings.
                return "Salesforce.com";
            }
        }

        /// <summary>
        /// Gets the type of the delivery.
        /// </summary>
        /// <value>The type of the delivery.</value>
        public override DeliveryTypes DeliveryType {
            get
            {
                return DeliveryTypes.Generic;
            }
        }

        /// <summary>
        /// Gets the content attribute list.
        /// </summary>
        /// <param name="defaultResolutionLevel">The default resolution level.</param>
        /// <param name="dataFlowTemplate">The data flow template.</param>
        /// <param name="queryGenerator">The query generator.</param>
        /// <returns>OrderedCollection&lt;ExportAttribute&gt;.</returns>
        public override OrderedCollection<ExportAttribute> GetContentAttributeList(IDatabaseResolution defaultResolutionLevel,
            IAudienceDefinition dataFlowTemplate, IQueryGenerator queryGenerator)
        {
            try
            {
                // The base attributes are built first, and the content's embedded attributes are
                // then added to that same collection, which is returned.
                var orderedCollection = base.GetContentAttributeList(defaultResolutionLevel, dataFlowTemplate, queryGenerator);

                // Null content simply returns the base list unchanged.
                if (Content != null)
                {
                    ExportTemplate.AddNewExportAttributes(orderedCollection, Content.GetEmbeddedAttributes(defaultResolutionLevel, dataFlowTemplate));
                }

                return orderedCollection;
            }
            catch (Exception ex)
            {
                // Logged, then rethrown with throw; so the caller still sees the original
                // exception and stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Handles the PropertyChanged event of the TextContent control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void TextContent_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to persistence state and to NextComment are ignored, so saving or commenting
            // the content neither marks the template edited nor revalidates it.
            if (e.PropertyName == nameof(IPersistanceObject.PersistanceState) || e.PropertyName == "NextComment")
            {
                return;
            }
            // Edit status is propagated before validation is refreshed; this order matches the
            // template's own setters.
            PropogateEditStatus();
            ValidationStateChanged();
        }

        /// <summary>
        /// Handles the CollectionChanged event of the SalesforceLeadStatusMappings collection.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs" /> instance containing the event data.</param>
        private void SalesforceLeadStatusMapping_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove touch monitoring; Replace, Move and Reset leave it unchanged,
            // while validation is still refreshed for every action.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (SalesforceLeadStatusMapping newItem in e.NewItems)
                {
                    MonitorChildObjectEditStatusEvents(newItem);
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (SalesforceLeadStatusMapping oldItem in e.OldItems)
                {
                    UnmonitorChildObjectEditStatusEvents(oldItem);
                }
            }
            ValidationStateChanged();
        }

        /// <summary>
        /// Handles the CollectionChanged event of the SalesforceCampaignDescriptionFieldMappings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void SalesforceCampaignDescriptionFieldMappings_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Mirrors the lead status handler: added items are monitored for edit status, removed
            // items are released, and other actions only refresh validation.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (SalesforceCampaignDescriptionFieldMapping newItem in e.NewItems)
                {
                    MonitorChildObjectEditStatusEvents(newItem);
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (SalesforceCampaignDescriptionFieldMapping oldItem in e.OldItems)
                {
                    UnmonitorChildObjectEditStatusEvents(oldItem);
                }
            }
            ValidationStateChanged();
        }
    }
}
