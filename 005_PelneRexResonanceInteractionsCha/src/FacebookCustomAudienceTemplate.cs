/*
 * Defines an offer template that delivers an audience to a Facebook custom audience through cloud
 * delivery. Its settings are change-notifying properties persisted under short serializer keys.
 * Most setters also call ValidationStateChanged, so that ValidationIssues, which reads those
 * settings, is recomputed. The template works in one of two modes: it creates a new audience by
 * name or reuses a selected one. The CustomerData rows feed GetContentAttributeList with the
 * attributes to export, and they take part in edit-status propagation through the collection
 * handler.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using PelneRex.Plugins.Validation;
    using PelneRex.Resonance.Attribute;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.Process.Dataflow;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Resonance.QueryGenerator;
    using PelneRex.Resonance.Shared;
    using PelneRex.Shared.Order;
    using PelneRex.Shared.Serialization;

    /// <summary>
    /// Marks this type's literals as candidates for localization.
    /// </summary>
    [Localizable(true)]
    public class FacebookCustomAudienceTemplate : OfferTemplateBase
    {
        #region Fields

        private Guid _selectedChannelId;

        /// <summary>
        /// Selects the mode: true means CustomAudience must be chosen, and false means
        /// CustomAudienceName must be given. ValidationIssues checks only the field for the active
        /// mode.
        /// </summary>
        private Boolean _useExisting;

        /// <summary>
        /// Candidate audiences; the setter compares references and does not trigger revalidation.
        /// </summary>
        private List<CustomAudience> _customAudiences;

        private CustomAudience _customAudience;

        private String _customAudienceName;

        /// <summary>
        /// Page and app ids are each kept as a single string; validation only checks that they are
        /// not blank when the matching required flag is set.
        /// </summary>
        private String _pageIds;

        private String _appIds;

        private Boolean _isPageIdRequired;

        private Boolean _isAppIdRequired;

        private ObservableCollection<CustomAudienceData> _customerData;

        #endregion Fields

        /// <summary>
        /// Sets the template's display Name; the fields declared here keep their defaults, so
        /// CustomerData starts null.
        /// </summary>
        public FacebookCustomAudienceTemplate()
        {
            this.Name = "Facebook Custom Audience template";
        }

        #region Properties

        /// <summary>
        /// Gets or sets the FacebookChannelId
        /// </summary>
        [SerializorProperty("sCid")]
        public Guid SelectedChannelId
        {
            get
            {
                return this._selectedChannelId;
            }

            set
            {
                // Every setter here returns early on an unchanged value, so assigning the same
                // value raises no PropertyChanged. Unlike most setters, this one does not call
                // ValidationStateChanged, because no validation rule reads the channel id.
                if (this._selectedChannelId == value)
                {
                    return;
                }

                this._selectedChannelId = value;
                this.RaisePropertyChanged("SelectedChannelId");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether UseExisting
        /// </summary>
        [SerializorProperty("uEx")]
        public Boolean UseExisting
        {
            get
            {
                return this._useExisting;
            }

            set
            {
                if (this._useExisting == value)
                {
                    return;
                }

                this._useExisting = value;
                this.RaisePropertyChanged("UseExisting");
                // Revalidates because switching mode changes which of CustomAudienceName or
                // CustomAudience is required.
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets CustomAudiences
        /// </summary>
        [SerializorProperty("cAu")]
        public List<CustomAudience> CustomAudiences
        {
            get
            {
                return this._customAudiences;
            }

            set
            {
                // Reference comparison: adding or removing items on the same list instance raises
                // no notification; only assigning a different list does.
                if (this._customAudiences == value)
                {
                    return;
                }

                this._customAudiences = value;
                this.RaisePropertyChanged("CustomAudiences");
            }
        }

        /// <summary>
        /// Gets or sets CustomAudience
        /// </summary>
        [SerializorProperty("cAud")]
        public CustomAudience CustomAudience
        {
            get
            {
                return this._customAudience;
            }

            set
            {
                if (this._customAudience == value)
                {
                    return;
                }

                this._customAudience = value;
                this.RaisePropertyChanged("CustomAudience");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets CustomAudienceName
        /// </summary>
        [SerializorProperty("cAn")]
        public String CustomAudienceName
        {
            get
            {
                return this._customAudienceName;
            }

            set
            {
                if (this._customAudienceName == value)
                {
                    return;
                }

                this._customAudienceName = value;
                this.RaisePropertyChanged("CustomAudienceName");
                // The name only affects validation while UseExisting is false.
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets the PageIds
        /// </summary>
        [SerializorProperty("pIds")]
        public String PageIds
        {
            get
            {
                return this._pageIds;
            }

            set
            {
                if (this._pageIds == value)
                {
                    return;
                }

                this._pageIds = value;
                this.RaisePropertyChanged("PageIds");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets the AppIds
        /// </summary>
        [SerializorProperty("aIds")]
        public String AppIds
        {
            get
            {
                return this._appIds;
            }

            set
            {
                if (this._appIds == value)
                {
                    return;
                }

                this._appIds = value;
                this.RaisePropertyChanged("AppIds");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is Page ID Required
        /// </summary>
        [SerializorProperty("pIdsr")]
        public Boolean IsPageIdRequired
        {
            get
            {
                return this._isPageIdRequired;
            }

            set
            {
                if (this._isPageIdRequired == value)
                {
                    return;
                }

                this._isPageIdRequired = value;
                this.RaisePropertyChanged("IsPageIdRequired");
                // Toggling the flag alone can add or clear the page id issue, so validation is
                // refreshed even when PageIds is unchanged.
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is App ID Required
        /// </summary>
        [SerializorProperty("aIdsr")]
        public Boolean IsAppIdRequired
        {
            get
            {
                return this._isAppIdRequired;
            }

            set
            {
                if (this._isAppIdRequired == value)
                {
                    return;
                }

                this._isAppIdRequired = value;
                this.RaisePropertyChanged("IsAppIdRequired");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// The setter moves the CollectionChanged subscription from the old collection to the new
        /// one, so only the current collection drives edit-status and validation updates. Items
        /// already in an assigned collection are not passed to MonitorChildObjectEditStatusEvents
        /// here; only later additions are, through the handler.
        /// </summary>
        [SerializorProperty("cData", PropogateSaveStatus = true)]
        public ObservableCollection<CustomAudienceData> CustomerData
        {
            get
            {
                return this._customerData;
            }
            set
            {
                if (this._customerData == value)
                {
                    return;
                }
                if (this._customerData != null)
                {
                    this._customerData.CollectionChanged -= this.CustomerData_CollectionChanged;
                }

                this._customerData = value;

                if (this._customerData != null)
                {
                    this._customerData.CollectionChanged += this.CustomerData_CollectionChanged;
                }

                this.RaisePropertyChanged("CustomerData");
            }
        }

        /// <summary>
        /// Add events start edit-status monitoring for each new row, and Remove events stop it for
        /// each removed row. Replace, Move and Reset match neither branch, so they monitor or
        /// unmonitor nothing, yet every event still propagates edit status and refreshes
        /// validation. Each item is cast to CustomAudienceData, so an item of another type throws
        /// InvalidCastException.
        /// </summary>
        private void CustomerData_CollectionChanged(Object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                foreach (CustomAudienceData rec in e.NewItems)
                {
                    this.MonitorChildObjectEditStatusEvents(rec);
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
            {
                foreach (CustomAudienceData rec in e.OldItems)
                {
                    this.UnmonitorChildObjectEditStatusEvents(rec);
                }
            }
            this.PropogateEditStatus();
            // Needed because the attribute rule in ValidationIssues looks at every row's
            // FieldAttribute.
            this.ValidationStateChanged();
        }

        #endregion Properties

        public override DeliveryTypes DeliveryType
        {
            get
            {
                return DeliveryTypes.Cloud;
            }
        }

        public override String DeliveryMethod
        {
            get
            {
                return "Facebook Custom Audience";
            }
        }

        /// <summary>
        /// Starts from the base attribute list and adds the FieldAttribute of each CustomerData row
        /// that has one, skipping rows whose FieldAttribute is null. When CustomerData is null, the
        /// base list is returned as is. Example: rows with attributes A, null and B pass [A, B] to
        /// ExportTemplate.AddNewExportAttributes.
        /// </summary>
        public override OrderedCollection<ExportAttribute> GetContentAttributeList(
            IDatabaseResolution defaultResolutionLevel,
            IAudienceDefinition dataflowDefinition,
            IQueryGenerator qg)
        {
            var baseList = base.GetContentAttributeList(defaultResolutionLevel, dataflowDefinition, qg);
            if (this.CustomerData != null)
            {
                var exportAttributes = this.CustomerData.Where(cdata => cdata.FieldAttribute != null)
                                                        .Select(cdata => cdata.FieldAttribute)
                                                        .ToList();
                ExportTemplate.AddNewExportAttributes(baseList, exportAttributes);
            }
            return baseList;
        }

        public override List<String> ValidationIssues
        {
            get
            {
                var results = base.ValidationIssues;
                // Because of the ?. and == true, a null CustomerData raises no issue, while an
                // empty one does, since All is true for an empty sequence. For example, zero rows,
                // or two rows that both lack a FieldAttribute, both yield the
                // at-least-one-attribute issue.
                if (this.CustomerData?.All(rec => rec.FieldAttribute == null) == true)
                {
                    results.Add(PluginValidationIssue.PleaseProvideAtLeastOneAttributeWithSpace());
                }

                // Exactly one of the two mode fields is checked: the name when creating, the
                // selection when reusing.
                if (this.UseExisting == false)
                {
                    if (String.IsNullOrWhiteSpace(this.CustomAudienceName))
                    {
                        results.Add(PluginValidationIssue.PleaseProvideTheCustomAudienceName());
                    }
                }
                else
                {
                    if (this.CustomAudience == null)
                    {
                        results.Add(PluginValidationIssue.NoCustomAudienceIsSelected());
                    }
                }

                // IsNullOrWhiteSpace treats a value of only spaces as missing; the same holds for
                // PageIds below.
                if (this.IsAppIdRequired && String.IsNullOrWhiteSpace(this.AppIds))
                {
                    results.Add(PluginValidationIssue.PleaseProvideTheFacebookAppID());
                }

                if (this.IsPageIdRequired && String.IsNullOrWhiteSpace(this.PageIds))
                {
                    results.Add(PluginValidationIssue.PleaseProvideTheFacebookPageID());
                }

                return results;
            }
        }
    }
}
