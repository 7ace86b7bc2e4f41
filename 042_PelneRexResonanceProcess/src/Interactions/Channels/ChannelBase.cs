/*
 * Abstract base for delivery channels. It holds a channel's serialized settings: flags, external
 * service, web adaptors, execution windows, schedules and retention overrides. Its setters raise
 * property-change notifications so that edits reach the parent Channels collection. Derived
 * channels supply the delivery method and a fulfillment state flow, which the constructor and
 * LoadXML rebuild through InitializeFulfillmentStates; GetReportingMetrics merges those flows with
 * custom states and web adaptor metrics into one name-sorted list. Web adaptors also drive URL
 * shortening and the campaign URL attributes added to embedded links. Icon edits are tracked by a
 * flag that decides whether GetAttachment returns anything.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Interactions.ExecutionWindows;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.TaskManager;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

#pragma warning disable 618 // marked obsolete

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// Item of the Channels collection (see GetParentCollectionType); most capability flags and
    /// hooks below return false, null, empty or do nothing until a derived channel overrides them.
    /// </summary>
    public abstract class ChannelBase : ConfigurationCollectionItem, IChannel, IPluginTrace
    {
        public abstract string DeliveryMethod { get; }
        public abstract bool RequiresTemplate { get; }
        private bool _IsDisabled;

        #region Fulfillment

        /// <summary>
        /// Both flows are replaced together by InitializeFulfillmentStates, so a subclass must not
        /// cache references to them across a LoadXML.
        /// </summary>
        protected FulfillmentStateFlow _channelFulfillmentStates;
        protected FulfillmentStateFlow _channelFulfillmentMetrics;
        /// <summary>
        /// Seed list for GetReportingMetrics; it starts empty through InitializeReportingMetrics,
        /// and GetReportingMetrics only adds to a copy of it, so this list keeps just what a
        /// subclass puts in it.
        /// </summary>
        protected List<ReportMetric> _reportingMetrics;
        /// <summary>
        /// The default of 10 lies inside the 5 to 60 range that ValidationIssues enforces when
        /// IsApiCallRetrySupported is true.
        /// </summary>
        private double _apiCallMaxRetry = 10.0;
        private bool _IsDefault;
        private bool _CallExternalService;
        private WebService _ExternalService;
        private bool _FailOnExternalServiceFailure;
        private ObservableCollection<IWebAdaptor> _WebAdaptors;
        /// <summary>
        /// Set only by the Icon setter and cleared by UpdateObject and PropogateSaveStatus; while
        /// it is false GetAttachment returns null.
        /// </summary>
        private bool _imageEdited;

        protected ChannelBase()
            : base()
        {
            // Virtual and abstract members are called here before the derived constructor body
            // runs, so their overrides must not depend on fields that the derived constructor
            // sets.
            IsValidationUpdateRequired = RequiresDatabaseObjects;
            // BuildChannelFulfillmentMetrics names its flow from Name, which at this point still
            // holds the base default; LoadXML rebuilds both flows once the stored name is loaded.
            InitializeFulfillmentStates();
            InitializeReportingMetrics();
            HasNameChanged = false;
            _imageEdited = false;
            _IconSource = ChannelIconSource.DeliveryMethod;
            _FailOnExternalServiceFailure = false;

            // Goes through the setter so the service's Parent becomes this channel; because that
            // setter ignores null, ExternalService is never null after construction.
            this.ExternalService = new WebService();

            // Assigned through the property so the collection-changed handler is attached from the
            // start.
            this.ExecutionWindows = new ObservableCollection<ExecutionWindow>();
        }

        /// <summary>
        /// Supplies the state flow that GetCombinedMetricsAndStates and GetReportingMetrics read;
        /// it runs on construction and again after every LoadXML.
        /// </summary>
        protected abstract FulfillmentStateFlow BuildChannelFulfillmentStates();

        public override Type GetParentCollectionType()
        {
            return typeof(Channels);
        }

        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // HasNameChanged is raised only when the value really differs, and setting the old
                // name back does not clear it; only PropogateSaveStatus resets it.
                if (value != base.Name)
                {
                    this.HasNameChanged = true;
                }
                base.Name = value;
            }
        }

        /// <summary>
        /// Serialized under the key "isDis"; assigning the current value returns early without a
        /// notification.
        /// </summary>
        [SerializorProperty("isDis")]
        public virtual bool IsDisabled
        {
            get { return this._IsDisabled; }
            set
            {
                if (this._IsDisabled == value) return;
                this._IsDisabled = value;
                RaisePropertyChanged("_IsDisabled");
            }
        }

        public FulfillmentStateFlow ChannelFulfillmentStates
        {
            get { return this._channelFulfillmentStates; }
        }

        public FulfillmentStateFlow ChannelFulfillmentMetrics
        {
            get { return this._channelFulfillmentMetrics; }
        }

        public abstract bool IsExternalServiceSupported { get; }

        public virtual ParameterList<IParameter> RuleParameters
        {
            get
            {
                // A new detached list is built on every read, so changes to the returned list do
                // not reach any adaptor; with no adaptors collection it is empty.
                var parameters = ParameterList<IParameter>.CreateDetached();
                if (this._WebAdaptors != null)
                {
                    foreach (var adapter in this._WebAdaptors)
                    {
                        parameters.AddRange(adapter.Parameters, true);
                    }
                }
                return parameters;
            }
        }

        private FulfillmentStateFlow _customStates;
        /// <summary>
        /// Updatable from session; its ID counts in HasDependentObject and its states' reporting
        /// metrics are appended by GetReportingMetrics.
        /// </summary>
        [SerializorProperty("cSt", IsUpdatableFromSession = true)]
        public FulfillmentStateFlow CustomStates
        {
            get { return this._customStates; }
            set
            {
                if (this._customStates == value) return;

                this._customStates = value;
                RaisePropertyChanged("CustomStates");
            }
        }

        public bool HasNameChanged { get; set; }

        /// <summary>
        /// Builds a surrogate parent flow named after the channel whose top-level entries are the
        /// metric flow's initial states plus the state flow's initial states, sorted by name.
        /// </summary>
        public FulfillmentStateFlow GetCombinedMetricsAndStates(bool excludeTargetedState)
        {
            FulfillmentStateFlow flow = new FulfillmentStateFlow()
            {
                Name = this.Name,
                IsSurrogateParent = true
            };
            List<IFulfillmentMetric> iFMetrics = new List<IFulfillmentMetric>();
            if (this._channelFulfillmentMetrics != null)
            {
                iFMetrics.AddRange(this._channelFulfillmentMetrics.InitialStates);
            }
            if (this._channelFulfillmentStates != null)
            {
                // With the flag set and a state flow whose only root is named exactly "Targeted",
                // the root is dropped and its children are promoted. Example: roots Targeted with
                // children Sent and Failed, plus metric Opened, give Failed, Opened, Sent; without
                // the flag they give Opened, Targeted.
                if (excludeTargetedState && this._channelFulfillmentStates.InitialStates.Count == 1
                    && this._channelFulfillmentStates.InitialStates[0].Name == "Targeted")
                {
                    iFMetrics.AddRange(this._channelFulfillmentStates.InitialStates[0].FollowingStates);
                }
                else
                {
                    iFMetrics.AddRange(this._channelFulfillmentStates.InitialStates);
                }
            }
            // OrderBy is stable, so entries with the same name keep their order, with metrics
            // ahead of states.
            iFMetrics = iFMetrics.OrderBy(state => state.Name).ToList();
            foreach (var fulfillmentMetric in iFMetrics)
            {
                flow.InitialStates.Add(fulfillmentMetric);
            }
            return flow;
        }

        /// <summary>
        /// Collects reporting metrics in order: the seed list, then every state of the combined
        /// flow, with Targeted kept, then the default is marked, then custom states and web adaptor
        /// flows are added. Duplicates are not removed, and the result is sorted by name.
        /// Exceptions are logged and rethrown.
        /// </summary>
        public List<ReportMetric> GetReportingMetrics()
        {
            try
            {
                List<IFulfillmentMetric> fStates = this.GetCombinedMetricsAndStates(false)
                    .GetAllStates();
                // ToList copies the list but not the ReportMetric objects, so flags set later,
                // such as IsDefault, change the shared objects.
                List<ReportMetric> reportingMetrics = this._reportingMetrics.ToList();
                foreach (IFulfillmentMetric state in fStates)
                {
                    if (state.ReportingMetric != null)
                    {
                        reportingMetrics.Add(state.ReportingMetric);
                    }
                }
                // Runs before custom and adaptor metrics are added, so a metric named "Targeted"
                // that arrives from those sources is never marked as default here.
                this.SetDefaultReportingMetrics(reportingMetrics);
                if (this._customStates != null)
                {
                    foreach (IFulfillmentMetric state in this._customStates.GetAllStates())
                    {
                        if (state.ReportingMetric != null)
                        {
                            reportingMetrics.Add(state.ReportingMetric);
                        }
                    }
                }

                // Adaptor flows count only when the channel reports web adaptor support, even if
                // adaptors are configured.
                if (this.IsWebAdaptorSupported && this._WebAdaptors != null)
                {
                    foreach (var adapter in this._WebAdaptors)
                    {
                        if(adapter.FulfillmentMetrics != null)
                        {
                            foreach (IFulfillmentMetric state in adapter.FulfillmentMetrics.GetAllStates())
                            {
                                if (state.ReportingMetric != null)
                                {
                                    reportingMetrics.Add(state.ReportingMetric);
                                }
                            }
                        }
                        if (adapter.FulfillmentStates != null)
                        {
                            foreach (IFulfillmentMetric state in adapter.FulfillmentStates.GetAllStates())
                            {
                                if (state.ReportingMetric != null)
                                {
                                    reportingMetrics.Add(state.ReportingMetric);
                                }
                            }
                        }
                    }
                }
                return reportingMetrics.OrderBy(m => m.Name).ToList();
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }

        protected virtual void SetDefaultReportingMetrics(List<ReportMetric> metrics)
        {
            // Only the first metric whose name matches "Targeted" exactly, case included, is
            // flagged; with no match, nothing changes.
            var target = metrics.Where(metric => metric.Name == "Targeted").FirstOrDefault();
            if (target != null)
            {
                target.IsDefault = true;
            }
        }

        /// <summary>
        /// Base does nothing and leaves the referenced list untouched.
        /// </summary>
        public virtual void GetFulfillmentMetricsForReportingMetrics(List<ReportMetric> reportingMetrics,
            ref List<IFulfillmentMetric> metrics)
        {
        }

        public virtual FulfillmentStateResults GetReportingMetricResult(ReportMetric metric,
            List<FulfillmentStateResults> stateReults)
        {
            // Base returns no result for any metric.
            return null;
        }
        [SerializorProperty("isD")]
        public bool IsDefault
        {
            get { return this._IsDefault; }
            set
            {
                if (this._IsDefault == value) return;
                this._IsDefault = value;
                RaisePropertyChanged("IsDefault");
            }
        }

        /// <summary>
        /// Serialized under "ces"; while true, ValidationIssues also reports the external service's
        /// own issues.
        /// </summary>
        [SerializorProperty("ces")]
        public bool CallExternalService
        {
            get { return this._CallExternalService; }
            set
            {
                if (this._CallExternalService == value) return;
                this._CallExternalService = value;
                RaisePropertyChanged("CallExternalService");
            }
        }

        //below properites are left for backward compatibility

        [SerializorProperty("eSvc", PropogateSaveStatus = true, Order = 10)]
        public WebService ExternalService
        {
            // Setting null or the same instance does nothing; otherwise the old service is
            // detached by clearing its Parent before the new one is attached to this channel.
            get { return this._ExternalService; }
            set
            {
                if (value == null || this._ExternalService == value) return;
                if (this._ExternalService != null)
                {
                    this._ExternalService.Parent = null;
                }
                this._ExternalService = value;
                if (this._ExternalService != null)
                {
                    this._ExternalService.Parent = this;
                }
                RaisePropertyChanged("ExternalService");
            }
        }

        /// <summary>
        /// Always reads back as null; the setter copies only a non-blank value into the current
        /// external service.
        /// </summary>
        [SerializorProperty("eURL", Order = 11)]
        public string ExternalServiceURL_Obsolete
        {
            get { return null; }
            set { if (!string.IsNullOrWhiteSpace(value) && this._ExternalService != null) this._ExternalService.ExternalServiceURL = value; }
        }

        /// <summary>
        /// An integer is cast to ServiceType without a range check, so a number outside the defined
        /// values is still stored as is.
        /// </summary>
        [SerializorProperty("eST", Order = 12)]
        public int? ExternalServiceType_Obsolete
        {
            get { return null; }
            set { if (value.HasValue && this._ExternalService != null) try { this._ExternalService.ExternalServiceType = (ServiceType)value.Value; } catch (Exception) { } }
        }

        /// <summary>
        /// Reads back as null; a value, when present, is copied into the external service's
        /// ExternalServiceEVBEBEXPort.
        /// </summary>
        [SerializorProperty("eSRP", Order = 13)]
        public int? ExternalServiceEVBEBEXPort_Obsolete
        {
            get { return null; }
            set { if (value.HasValue && this._ExternalService != null) try { this._ExternalService.ExternalServiceEVBEBEXPort = value.Value; } catch (Exception) { } }
        }

        /// <summary>
        /// Reads back as null; a non-blank value is copied into the external service's
        /// ExternalServiceEVBEBEXMethodName.
        /// </summary>
        [SerializorProperty("eSRMN", Order = 14)]
        public string ExeternalServiceEVBEBEXMethodName_Obsolete
        {
            get { return null; }
            set { if (!string.IsNullOrWhiteSpace(value) && this._ExternalService != null) this._ExternalService.ExternalServiceEVBEBEXMethodName = value; }
        }

        [SerializorProperty("fES")]
        public bool FailOnExternalServiceFailure
        {
            get
            {
                return this._FailOnExternalServiceFailure;
            }
            set
            {
                if (this._FailOnExternalServiceFailure == value) return;
                this._FailOnExternalServiceFailure = value;
                RaisePropertyChanged("FailOnExternalServiceFailure");
            }
        }

        /// <summary>
        /// May be null, since no default collection is assigned. Replacing it moves the
        /// collection-changed subscription, so only the current collection's adds and removes mark
        /// the channel as edited.
        /// </summary>
        [SerializorProperty("wAs", IsUpdatableFromSession = true, Order = 98)]
        public ObservableCollection<IWebAdaptor> WebAdaptors
        {
            get
            {
                return this._WebAdaptors;
            }
            set
            {
                if (this._WebAdaptors == value) return;
                if (this._WebAdaptors != null)
                {
                    this._WebAdaptors.CollectionChanged -= this._WebAnalyticsAdaptors_CollectionChanged;
                }
                this._WebAdaptors = value;
                if (this._WebAdaptors != null)
                {
                    this._WebAdaptors.CollectionChanged += this._WebAnalyticsAdaptors_CollectionChanged;
                }
                RaisePropertyChanged("WebAdaptors");
            }
        }

        /// <summary>
        /// Shared by WebAdaptors and ExecutionWindows: any add, remove or reset in either
        /// collection propagates edit status.
        /// </summary>
        private void _WebAnalyticsAdaptors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
        }

        /// <summary>
        /// Compares only IDs: true when the object's ID matches a web adaptor, the custom states
        /// flow, or an execution window. Windows count only while the global override is enabled.
        /// </summary>
        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            if (this._WebAdaptors != null)
            {
                if (this._WebAdaptors.Where(wA => wA.ID == depObj.ID).Any())
                {
                    return true;
                }
            }
            if (this.EnableGlobalExecutionWindowOverride == true &&
                this._ExecutionWindows != null)
            {
                if (this._ExecutionWindows.Where(wA => wA.ID == depObj.ID).Any())
                {
                    return true;
                }
            }
            if (this._customStates != null && this._customStates.ID == depObj.ID)
            {
                return true;
            }
            return false;
        }

        public bool HasURLShortenerAdaptor
        {
            get
            {
                // True when at least one adaptor is flagged as a URL shortener.
                return this._WebAdaptors
                        .Where(adapter => adapter.IsURLShortener)
                        .Any();
            }
        }

        /// <summary>
        /// The first shortener adaptor that accepts the address decides the result: an address it
        /// already counts as shortened is returned as is, otherwise it is shortened. Example: with
        /// no accepting adaptor, the address comes back unchanged and the list is untouched.
        /// </summary>
        public string ShortenURL(string address, List<ShortenedURL> currentShortenedURLS,
            string opsConnectionString = "")
        {
            // Iterates a snapshot of the shortener adaptors.
            foreach (var adapter in this._WebAdaptors
                        .Where(adpter => adpter.IsURLShortener).ToList())
            {
                if (adapter.IsLinkValid(address))
                {
                    var shortURL = string.Empty;
                    if (adapter.IsURLShortened(address, opsConnectionString))
                    {
                        shortURL = address;
                    }
                    else
                    {
                        shortURL = adapter.ShortenURL(address, opsConnectionString);
                    }
                    // The caller's list is changed in place: the short and long pair is added
                    // unless that short URL is already recorded, so repeated calls for one link
                    // add a single entry.
                    if (!currentShortenedURLS.Where(sU => sU.ShortURL == shortURL).Any())
                    {
                        currentShortenedURLS.Add(new ShortenedURL {ShortURL = shortURL, LongURL = address});
                    }
                    return shortURL;
                }
            }
            return address;
        }

        #endregion

        #region Icon

        public object Icon
        {
            get
            {
                return _Icon;
            }
            set
            {
                // Object comparison here is by reference, so assigning an equal but distinct
                // instance still counts as an edit and sets the image-edited flag.
                if (_Icon != value)
                {
                    _Icon = value;
                    _imageEdited = true;
                    RaisePropertyChanged(this, "Icon", false);
                }
            }
        }
        private object _Icon = null;

        public CollectionAttachment IconRawImage
        {
            get
            {
                return _IconRaw;
            }
            set
            {
                // Unlike Icon, this setter neither compares values nor sets the image-edited flag;
                // it always raises a change for "Icon".
                _IconRaw = value;
                RaisePropertyChanged("Icon");
            }
        }
        private CollectionAttachment _IconRaw;

        /// <summary>
        /// Defaults to the delivery method source, set in the constructor.
        /// </summary>
        [SerializorProperty("iSce")]
        public ChannelIconSource IconSource
        {
            get { return this._IconSource; }
            set
            {
                if (this._IconSource == value) return;
                this._IconSource = value;
                RaisePropertyChanged("IconSource");
            }
        }
        private ChannelIconSource _IconSource;

        public override CollectionAttachment GetAttachment()
        {
            try
            {
                // Returns nothing until the icon is edited after the last load, update or save.
                if (this._imageEdited == false)
                {
                    return null;
                }
                else
                {
                    if (this.IconRawImage == null)
                    {
                        // Edited with no raw image: the attachment carries only this channel's ID
                        // and a null thumbnail.
                        var value = new CollectionAttachment()
                        {
                            CollectionID = this.ID,
                            Thumbnail = null
                        };
                        return value;
                    }
                    else
                    {
                        return this.IconRawImage;
                    }
                }
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }

        public override void ApplyAttachment(CollectionAttachment attachment)
        {
            try
            {
                // Writes the field directly rather than through IconRawImage and leaves the edit
                // flag alone, so an applied attachment is not reported back by GetAttachment.
                _IconRaw = attachment;
                RaisePropertyChanged(this, "Icon", false);
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }

        public override void UpdateObject(ISerializor updateObject, SessionObjects cloud)
        {
            base.UpdateObject(updateObject, cloud);
            // The raw icon is copied only when the source is an IChannel, but the edit flag is
            // cleared in every case.
            IChannel icSerial = updateObject as IChannel;
            if (icSerial != null)
            {
                _IconRaw = icSerial.IconRawImage;
            }
            this._imageEdited = false;
        }

        public override string TypeName
        {
            // Fixed type names that every derived channel inherits unless it overrides them.
            get { return "Channel"; }
        }

        public override string SubTypeName
        {
            get { return "Other"; }
        }

        #endregion

        #region ValidationStatus

        public bool IsValidationUpdateRequired
        {
            get { return this._IsValidationUpdateRequired; }
            set
            {
                // Notifies only on a real change, and only then is the parent Channels collection
                // told to recompute its validation state.
                if (this._IsValidationUpdateRequired == value) return;
                this._IsValidationUpdateRequired = value;
                this.RaisePropertyChanged("IsValidationUpdateRequired");

                // Raise a Channels.IsValidationPropertyChanged in our parent, so it knows to recalculate IsValidated
                if (this.SerializationCollection != null && this.SerializationCollection is Channels)
                {
                    ((Channels)this.SerializationCollection).RaiseIsValidatedPropertyChangeEvent();
                }
            }
        }
        private bool _IsValidationUpdateRequired;

        public override void PropogateEditStatus(string propertyNameChanged)
        {
            if (propertyNameChanged == "IsValidationUpdateRequired")
            {
                // This propertry isn't part of the persisted state of this object, so if it is the only
                // thing changing we don't propogate the changes upwards to the Channels being contained in
                return;
            }
            // Every other property name goes on to the base propagation.
            base.PropogateEditStatus(propertyNameChanged);
        }

        public override void PropogateSaveStatus()
        {
            // Both local change flags are cleared before the base marks the object saved.
            HasNameChanged = false;
            this._imageEdited = false;
            base.PropogateSaveStatus();
        }

        #endregion

        #region Data Synchronisation

        [SerializorProperty("cSS")]
        public TaskScheduleDetails DataSynchronisationSchedule
        {
            get
            {
                // Lazy default: when the field is null the getter asks SetDefaultScheduleDetails,
                // which does nothing in the base, so it stays null unless a subclass fills the
                // field.
                if (_DataSynchronisationSchedule == null)
                {
                    SetDefaultScheduleDetails();
                }
                return _DataSynchronisationSchedule;
            }
            set
            {
                // Null is ignored, so a schedule, once set, cannot be cleared through this
                // property.
                if (value == null) return;
                if (this._DataSynchronisationSchedule == value) return;
                this._DataSynchronisationSchedule = value;
                RaisePropertyChanged("DataSynchronisationSchedule");
            }
        }
        protected TaskScheduleDetails _DataSynchronisationSchedule = null;

        [SerializorProperty("nDFAO")]
        public double? NoDaysFulfillmentActiveOverride
        {
            get
            {
                return _NoDaysFulfillmentActiveOverride;
            }
            // Null means no override; ValidationIssues accepts set values from 1 to 365 inclusive.
            // Example: 0.5 or 366 is reported, while 1 and 365 pass.
            set
            {
                if (_NoDaysFulfillmentActiveOverride == value) return;
                {
                    _NoDaysFulfillmentActiveOverride = value;
                    RaisePropertyChanged("NoDaysFulfillmentActiveOverride");
                }
            }
        }
        private double? _NoDaysFulfillmentActiveOverride = null;


        #endregion
        #region Trace and API call retry and ControlExecutionWindows

        private bool _TraceEnabled = false;
        /// <summary>
        /// Capability flags a derived channel turns on; retry support also enables the range check
        /// on ApiCallMaxRetry.
        /// </summary>
        public virtual bool IsEnableTraceSupported => false;
        public virtual bool IsApiCallRetrySupported => false;
        public virtual bool IsCleanupProcessedFilesSupported => false;

        /// <summary>
        /// Serialized under "trE"; assigning the current value returns without a notification.
        /// </summary>
        [SerializorProperty("trE")]
        public bool TraceEnabled
        {
            get { return this._TraceEnabled; }
            set
            {
                if (this._TraceEnabled == value) return;
                this._TraceEnabled = value;
                RaisePropertyChanged("TraceEnabled");
            }
        }

        /// <summary>
        /// Stored as a double; when retry is supported, ValidationIssues accepts 5 to 60 inclusive.
        /// Example: 4.5 is reported, 5 passes.
        /// </summary>
        [SerializorProperty("aCr")]
        public double ApiCallMaxRetry
        {
            get { return _apiCallMaxRetry; }
            set
            {
                if (_apiCallMaxRetry == value) return;
                _apiCallMaxRetry = value;
                RaisePropertyChanged("ApiCallMaxRetry");
            }
        }

        #endregion

        #region Cleanup Processed Files

        private int? _processedFilesRetentionPeriodOverride = null;
        /// <summary>
        /// Null means no override; this class performs no range check on it.
        /// </summary>
        [SerializorProperty("pFrP")]
        public int? ProcessedFilesRetentionPeriodOverride
        {
            get
            {
                return _processedFilesRetentionPeriodOverride;
            }
            set
            {
                if (_processedFilesRetentionPeriodOverride == value) return;
                _processedFilesRetentionPeriodOverride = value;
                RaisePropertyChanged("ProcessedFilesRetentionPeriodOverride");
            }
        }

        /// <summary>
        /// Base keeps every processed file; channels that support cleanup override this.
        /// </summary>
        public virtual void CleanupProcessedFiles(int retentionPeriod)
        {

        }
        #endregion

        /// <summary>
        /// Rebuilds the state flow and the metric flow from the current configuration. Example:
        /// with Name "Email A" the default metric flow is called "Email A metric".
        /// </summary>
        public void InitializeFulfillmentStates()
        {
            this._channelFulfillmentStates = this.BuildChannelFulfillmentStates();
            this._channelFulfillmentMetrics = this.BuildChannelFulfillmentMetrics();
        }

        /// <summary>
        /// Starts the seed list for GetReportingMetrics empty; an override can add fixed metrics.
        /// </summary>
        protected virtual void InitializeReportingMetrics()
        {
            this._reportingMetrics = new List<ReportMetric>();
        }
        protected void DatabaseStatusChanged()
        {
            // Only ever raises the flag; in this class it goes back to false only in LoadXML or
            // through a direct assignment.
            this.IsValidationUpdateRequired = true;
        }

        public List<string> ValidateRuntimeTemplate(string executionName, Offer offer, IInteractionActivity activity)
        {
            try
            {
                // Missing activity, missing offer, or an offer with no template for this delivery
                // method each give an empty issue list rather than an error.
                if (activity == null)
                {
                    return new List<string>();
                }
                if (offer == null)
                {
                    return new List<string>();
                }
                var template = offer.GetFirstTemplate(this.DeliveryMethod);
                if (template == null)
                {
                    return new List<string>();
                }
                // Built in memory only for validation, with fixed IDs, a fresh GUID and the
                // current UTC time, and carries the activity and execution names.
                var exec = new ChannelExecution()
                {
                    ChannelExecutionID = 999999,
                    DataflowID = 0,
                    DataflowTemplateDefinitionID = Guid.NewGuid(),
                    ExecutionDate = DateTime.UtcNow,
                    OfferActivityName = activity.Name,
                    OfferChannelSubName = executionName,
                    ExecutionStatus = ChannelExecutionStatus.Initialising.ToString(),
                    ChannelAssemblyName = this.GetType().Assembly.GetName().Name,
                    ChannelClassName = this.GetType().FullName,
                    ChannelID = this.ID,
                    Details = new XElement("channelExecution").ToString(SaveOptions.None),
                    ResultsTableName = "NA",
                    IsActive = true,
                    WorkflowAssociationInstanceID = 0,
                    InteractionID = Guid.Empty,
                    OfferActivityID = activity.ID,
                };
                var issues = this.PerformRuntimeTemplateValidation(template, exec);
                // The hook receives the same list, so any issues it appends are part of the
                // returned result.
                this.AddRuntimeValidationForActivity(issues, activity, template);
                return issues;
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Base adds nothing.
        /// </summary>
        protected virtual void AddRuntimeValidationForActivity(List<string> issues, IInteractionActivity activity, IOfferTemplate template)
        {
        }

        public event WorkflowCommandHandler OnCommandRequest;

        /// <summary>
        /// With no subscriber, the exception comes from InteractionsException and the result is
        /// null. Otherwise every handler gets the same args, and a recorded error replaces the
        /// result with null.
        /// </summary>
        public object RequestCommand(IWorkflowCommand command, out Exception exception)
        {
            if (this.OnCommandRequest != null)
            {
                var args = new WorkflowCommandArgs()
                {
                    Command = command
                };
                this.OnCommandRequest(this, args);
                exception = args.Error;
                return exception != null ? null : args.Result;
            }
            else
            {
                exception = InteractionsException.NoWorkflowCommandHandlerHasBeenRegistered();
                return null;
            }
        }

        public override void LoadXML(XElement elemRoot,
            Dictionary<string, object> param,
            SharedSerializedObjectList SharedObjects)
        {
            base.LoadXML(elemRoot, param, SharedObjects);

            // A freshly loaded channel starts with no pending validation update, and its flows are
            // rebuilt from the loaded settings.
            IsValidationUpdateRequired = false;

            this.InitializeFulfillmentStates();
        }

        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            // Keeps the validation flag across the base update; restoring it through the setter
            // raises a notification if the base changed it.
            var validationUpate = this.IsValidationUpdateRequired;
            base.UpdateFromSessionObjects(cloud);
            this.IsValidationUpdateRequired = validationUpate;
        }

        /// <summary>
        /// Capability flags below default to off unless noted and are overridden by channels that
        /// support the feature.
        /// </summary>
        public virtual bool AreExecutionWindowsSupported { get { return false; } }

        public virtual bool IsOfflineConfigurationSupported => false;

        public virtual bool IsBroadcastChannel => false;

        public abstract bool SupportsDataSynchronisation { get; }

        public virtual bool SupportsTestFulfillment => false;

        /// <summary>
        /// Whether the channel supports the testing event delivery cycle (ChannelSendGrid says true).
        /// </summary>
        public virtual bool SupportsSpuriousDeliveryEventProcessing => false;

        public virtual string ChannelLabel
        {
            get
            {
                // Defaults to the delivery method text.
                return this.DeliveryMethod;
            }
        }

        /// <summary>
        /// Seeds IsValidationUpdateRequired in the constructor.
        /// </summary>
        public abstract bool RequiresDatabaseObjects { get; }

        protected virtual FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            // Default metric flow is empty apart from its name, which is built from the channel
            // name.
            return new FulfillmentStateFlow()
            {
                Name = string.Format("{0} metric", this.Name)
            };
        }

        public virtual bool IsWebAdaptorSupported { get { return false; } }

        /// <summary>
        /// The only web adaptor capability here that defaults to true.
        /// </summary>
        public virtual bool IsURLShortenerWebAdaptorSupported { get { return true; } }

        public virtual bool IsWarningThresholdSupported { get { return false; } }

        public virtual bool IsResubscribeSupported { get { return false; } }

        public virtual bool IsUrlRewriteWithHashtagSupported { get { return false; } }

        public virtual bool IsDefaultOfferPurposeSupported { get { return false; } }
        public virtual bool IsRegionLanguageCodeAttributeSupported => false;

        public virtual int Resubscribe(List<string> contactKeys)
        {
            // Base resubscribes nobody and reports zero.
            return 0;
        }

        public List<URLAttribute> GetURLAttributesForLink(string opsConnection,
            ChannelExecution channelExecution, string linkAddress, IAttribute attrRPContactID,
            OfferContext offerContext, Guid clientID, bool isTest)
        {
            // Wraps the raw address in an EmbeddedLink and uses the virtual overload, so overrides
            // apply to both entry points.
            return this.GetURLAttributesForLink(opsConnection, channelExecution,
                new EmbeddedLink(linkAddress), attrRPContactID, offerContext, clientID, isTest);
        }

        public virtual List<URLAttribute> GetURLAttributesForLink(string opsConnection,
            ChannelExecution channelExecution, EmbeddedLink link, IAttribute attrRPContactID,
            OfferContext offerContext, Guid clientID, bool isTest)
        {
            try
            {
                // Begins with the link's own attributes. Later entries are added only when no
                // attribute with the same ParameterName exists yet, so the link beats the channel
                // adaptors and they beat the offer's adaptors. Example: the link has "source" and
                // an adaptor gives "source" and "medium", so only "medium" is added.
                var outputAttrs = link.URLAttributes;
                if (outputAttrs == null)
                {
                    outputAttrs = new List<URLAttribute>();
                }

                if (this.HasURLShortenerAdaptor)
                {
                    foreach (var adapter in this._WebAdaptors
                       .Where(adapter => adapter.IsURLShortener))
                    {
                        // A shortener with no website URL that sees an already shortened address
                        // ends the lookup, and the link's own attributes are returned without
                        // campaign attributes.
                        if (string.IsNullOrEmpty(adapter.WebSiteURL) &&
                            adapter.IsURLShortened(link.Address, opsConnection))
                        {
                            return outputAttrs;
                        }
                    }
                }

                // Every channel adaptor counts here, shorteners included, as long as it accepts
                // the link address.
                foreach (IWebAdaptor adapter in this.WebAdaptors)
                {
                    if (adapter.IsLinkValid(link.Address))
                    {
                        foreach (var waU in adapter.GetURLCampaignAttributes(opsConnection, channelExecution, this,
                            attrRPContactID, clientID, isTest))
                        {
                            if (!outputAttrs
                                .Where(a => a.ParameterName == waU.ParameterName)
                                .Any())
                            {
                                outputAttrs.Add(waU);
                            }
                        }
                    }
                }
                // Offer-level adaptors are optional and are consulted after the channel's own
                // adaptors.
                if (offerContext != null && offerContext.WebAdapters != null)
                {
                    foreach (var adapter in offerContext.WebAdapters)
                    {
                        if (adapter.IsLinkValid(link.Address))
                        {
                            foreach (var waU in adapter.GetURLCampaignAttributes(opsConnection, channelExecution, this,
                                                attrRPContactID, clientID, isTest))
                            {
                                if (!outputAttrs
                                    .Where(a => a.ParameterName == waU.ParameterName)
                                    .Any())
                                {
                                    outputAttrs.Add(waU);
                                }
                            }
                        }
                    }
                }

                return outputAttrs;
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }

        public virtual bool IsConnectivityTestSupported { get { return false; } }

        public virtual bool IsCallbackServiceSupported { get { return false; } }

        public virtual bool IsCallbackServiceMultiImportDestinationsSupported { get { return false; } }

        /// <summary>
        /// Base offers no callback data for any source.
        /// </summary>
        public virtual IEnumerable<IChannelCallbackServiceData> GetCallbackServiceData(string source)
        {
            return new List<IChannelCallbackServiceData>();
        }

        public virtual DatabaseTable GetCallbackServiceDatabaseTable(IQueryGenerator queryGenerator)
        {
            // Null by default, meaning no callback table; the plural form returns an empty
            // sequence instead.
            return null;
        }

        public virtual IEnumerable<DatabaseTable> GetCallbackServiceDatabaseTables(IQueryGenerator queryGenerator)
        {
            return Enumerable.Empty<DatabaseTable>();
        }

        public virtual Type GetCallbackServiceImportDestinationType(string importDestinationName)
        {
            // Base maps no import destination name to a type.
            return null;
        }

        /// <summary>
        /// The Mongo document collection name where the callback statuses of the channel are stored. 
        /// </summary>
        public virtual string CallbackServiceDocDbCollectionName {
            get
            {
                // Null by default; channels that store callback statuses override it.
                return null;
            }
        }

        /// <summary>
        /// The Mongo document collection names where the callback statuses of the channel are stored. 
        /// </summary>
        public virtual string[] CallbackServiceDocDbCollectionNames
        {
            get
            {
                // Empty by default, never null.
                return Array.Empty<string>();
            }
        }

        public virtual IConnectivityTester GetConnectivityTester()
        {
            // Null when the channel has no connectivity test.
            return null;
        }

        public virtual void Initialize(XElement elemConfig, SessionObjects sessionObjects)
        {
            // A name attribute overrides the current name through the Name setter, which can flag
            // HasNameChanged. If the name is still empty it becomes "New {DeliveryMethod}
            // channel"; for example, a delivery method "SMS" gives "New SMS channel".
            var elemName = elemConfig.Attribute("name");
            if (elemName != null)
            {
                this.Name = elemName.Value;
            }
            if (string.IsNullOrEmpty(this.Name))
            {
                this.Name = string.Format("New {0} channel", this.DeliveryMethod);
            }
            // Description changes only when the attribute is present.
            var elemDescription = elemConfig.Attribute("description");
            if (elemDescription != null)
            {
                this.Description = elemDescription.Value;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // A new list is built on every read, so callers may change it freely.
                var result = new List<string>();
                if (!string.IsNullOrEmpty(this.Description))
                {
                    // Example: a 1000-character description passes, and 1001 characters is
                    // reported.
                    if (this.Description.Length > 1000)
                    {
                        result.Add(ValidationIssue.DescriptionMayBeAMaximumOf1000Characters());
                    }
                }
                // The external service's issues are included only while external calls are
                // enabled.
                if (this._CallExternalService == true)
                {
                    if (this._ExternalService != null)
                    {
                        result.AddRange(this._ExternalService.ValidationIssues);
                    }
                }
                if (IsApiCallRetrySupported)
                {
                    if (ApiCallMaxRetry < 5 || ApiCallMaxRetry > 60)
                    {
                        result.Add("API call max. retry must be between 5 and 60");
                    }
                }
                if (_NoDaysFulfillmentActiveOverride.HasValue && (_NoDaysFulfillmentActiveOverride.Value < 1 || _NoDaysFulfillmentActiveOverride > 365))
                {
                    result.Add(ValidationIssue.TheOverrideForTheNumberOfDaysFulfillmentIsActiveMustBeBetween1And365());
                }
                return result;
            }
        }

        /// <summary>
        /// Base synchronises nothing; only channels with data synchronisation override this.
        /// </summary>
        public virtual void SynchroniseData(InteractionWorkflowDataContext dataContext, ConnectionStrings connectionStrings,
            DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, string suppressionTable,
            XElement taskDetails)
        {
        }

        public virtual bool ValidateChannelOnSynchTask(XElement elemDetails, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects)
        {
            // Base reports the synchronisation task as not valid for this channel.
            return false;
        }

        public virtual bool ValidateListenerSendDefinition(TestSendDefinition sendDefinition, IOfferTemplate template, out string message)
        {
            // Base accepts every test send definition with an empty message.
            message = string.Empty;
            return true;
        }

        protected virtual void SetDefaultScheduleDetails()
        {
            //No default, specific channels are expected to implement 
        }

        protected virtual List<string> PerformRuntimeTemplateValidation(IOfferTemplate template, ChannelExecution channelExecution)
        {
            // Base finds no template issues, so ValidateRuntimeTemplate returns only what
            // AddRuntimeValidationForActivity appends.
            return new List<string>();
        }

        /// <summary>
        /// Perform channel specific validation before update last execution status to channel execution history table
        /// Returns true if channel specific validation passed. If not, ValidateLastExecutionStatus() wont be called after this
        /// </summary>
        public virtual bool PreUpdateExecutionStatus(XElement channelExecutionDetails)
        {
            // Base always lets the status update go ahead.
            return true;
        }

        /// <summary>
        /// Base leaves the execution as it is.
        /// </summary>
        public virtual void DeactivateChannelExecution(ChannelExecution channelExecution)
        {
        }

        public virtual List<FileStorageItem> GetDependencyFileItems()
        {
            // A fresh empty list on every call.
            return new List<FileStorageItem>();
        }

        /// <summary>
        /// Base ignores the given files.
        /// </summary>
        public virtual void SetDependencyFileItems(List<FileStorageItem> deps)
        {
        }

        public virtual string PerformOfflineConfiguration(string opsConnectionString, string operationType, string arguments)
        {
            // Base performs no offline operation and returns an empty string.
            return string.Empty;
        }

        /// <summary>
        /// While false, HasDependentObject ignores execution windows.
        /// </summary>
        [SerializorProperty("eGO", Order = 97)]
        public bool EnableGlobalExecutionWindowOverride
        {
            get
            {
                return this._EnableGlobalExecutionWindowOverride;
            }
            set
            {
                if (this._EnableGlobalExecutionWindowOverride == value)
                {
                    return;
                }

                this._EnableGlobalExecutionWindowOverride = value;

                // reset the override list only if it has been changed to false by the user
                if (!this.IsDeserializing && !value)
                {
                    // Clearing raises CollectionChanged, which marks the channel edited; during
                    // deserialization the windows are kept whatever order the values arrive in.
                    if (this._ExecutionWindows?.Count > 0)
                    {
                        this._ExecutionWindows.Clear();
                    }
                }
                this.RaisePropertyChanged("EnableGlobalExecutionWindowOverride");
            }
        }
        private bool _EnableGlobalExecutionWindowOverride;

        /// <summary>
        /// Starts null; the constructor replaces it with an empty collection through the property.
        /// </summary>
        private ObservableCollection<ExecutionWindow> _ExecutionWindows = null;

        /// <summary>
        /// Swaps the collection-changed subscription like WebAdaptors and reuses the same handler,
        /// so adding or removing windows marks the channel edited.
        /// </summary>
        [SerializorProperty("eWs", IsUpdatableFromSession = true, Order = 98)]
        public ObservableCollection<ExecutionWindow> ExecutionWindows
        {
            get { return this._ExecutionWindows; }
            set
            {
                if (this._ExecutionWindows == value) return;
                if (this._ExecutionWindows != null)
                {
                    this._ExecutionWindows.CollectionChanged -= this._WebAnalyticsAdaptors_CollectionChanged;
                }
                this._ExecutionWindows = value;
                if (this._ExecutionWindows != null)
                {
                    this._ExecutionWindows.CollectionChanged += this._WebAnalyticsAdaptors_CollectionChanged;
                }
                RaisePropertyChanged("ExecutionWindows");
            }
        }
    }
}
#pragma warning restore 618
