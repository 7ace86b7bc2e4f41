/*
 * Holds the shared state and rules for publishable smart assets: where they are published (site
 * map, folder and a list of contexts), when they qualify (activation and expiry dates, ramp-up and
 * sampling), how sticky their content is, where images are cached and which content plugin
 * applies. Most setters follow one pattern: return early when the value is unchanged, store it,
 * then raise change notifications for the property and for the derived properties that read it,
 * with several also calling ValidationStateChanged. The published contexts collection is watched,
 * so added contexts get ParentAsset set to this asset and removed ones get it cleared.
 * ValidationIssues adds date, ramp-up, image-cache and context-name checks to the base class's
 * issues. Dates are stored in UTC and shown in local time, and the plugin dropdown is rebuilt each
 * time ContentPluginConfig is assigned and is read back through SelectedContentPluginItem.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Services;
using PelneRex.Shared.Validation;
using System.Collections.ObjectModel;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    /// This is the base class for all smart assets.
    /// </summary>
    public abstract class SmartAssetBase : DigitalContentBase, ISmartAsset
    {
        protected WebPublishSiteMap _PublishSiteMap;
        protected WebPublishFolder _PublishFolder;
        /// <summary>
        /// Only assigned through the PublishedContexts setter, which moves the CollectionChanged
        /// handler from the old collection to the new one; assigning this field directly would
        /// leave the handler on the wrong collection.
        /// </summary>
        private ObservableCollection<PublishedContext> _publishedContexts;

        private eRampUpMode _rampUpMode;
        private RampUpSettings _rampUpOptions;
        /// <summary>
        /// Activation and expiry are stored in UTC; the local-time properties convert on every read
        /// and write.
        /// </summary>
        private DateTime? _activationDate;
        private DateTime? _expiryDate;
        /// <summary>
        /// Null means no sampling; any value, including 0, counts as a qualification rule in
        /// HasQualificationRules.
        /// </summary>
        private double? _samplePercent;
        protected bool _SelectionModeReturnDefault;

        private StickyContentOptions _stickyContent;
        private StickyContextOptions _stickyContext;
        /// <summary>
        /// In minutes; a stored 0 is read back as 60 by StickyContentTimeout.
        /// </summary>
        private int _stickyContentTimeout;

        private bool _isOverridingECPImageCache;
        protected bool _EnableOutboundRealtime;
        protected ContentManagementFolderSerializor _ImageCacheECPFolderOverride;
        private ContentManagementConnectorRoot _externalRootFolder;
        private string _externalRootFolderID;
        private string _externalFolderFormattedName;
        /// <summary>
        /// Backs both IsPublishedToCache and its negation IsPublishedToFile, so the two can never
        /// disagree.
        /// </summary>
        private bool _isPublishedToCache;

        protected TimeSpan _TriggerKeyPreventRepeatSends;

        private bool _isOverridingPluginToNotSet;
        /// <summary>
        /// Null or empty means no explicit plugin was chosen; SelectedContentPluginItem then falls
        /// back to the "&lt;Use default&gt;" or "&lt;Apply no plugin&gt;" entry.
        /// </summary>
        private string _contentPluginOverride;
        private ListConfigurationItem _contentPluginConfig;

        /// <summary>
        /// Constructor.
        /// </summary>
        protected SmartAssetBase()
        {
            // No ramp-up, no dates and no sample percent at start, so HasQualificationRules begins
            // false.
            _rampUpMode = eRampUpMode.NoRampUp;
            // Assigned through the property rather than the field, so the setter starts monitoring
            // the settings' edit and validation events.
            this.RampUpOptions = new RampUpSettings();
            _SelectionModeReturnDefault = true;

            _stickyContent = StickyContentOptions.NotSticky;
            // Matches the fallback StickyContentTimeout returns for a stored 0.
            _stickyContentTimeout = 60;

            _isOverridingECPImageCache = false;
            _isPublishedToCache = true;

            _isOverridingPluginToNotSet = false;
            // Created once here; the list instance is never replaced, and ContentPluginConfig only
            // clears and refills it.
            AvailablePluginItems = new List<ListItem>();

            _EnableOutboundRealtime = false;
            // Assigned through the property so the CollectionChanged handler is attached before
            // any context is added.
            this.PublishedContexts = new ObservableCollection<PublishedContext>();
            // One hour (hours, minutes, seconds).
            _TriggerKeyPreventRepeatSends = new TimeSpan(1, 0, 0);
        }
        /// <summary>
        /// The distributed publish ID.
        /// </summary>
        public abstract Guid PublishID { get; set; }
        /// <summary>
        /// Serialized version of the publishing site map.
        /// </summary>
        [SerializorProperty("pbS", IsUpdatableFromSession = true, Order = 10)]
        public virtual PelneRex.Resonance.Shared.WebPublishSiteMap WebPublishSiteMap
        {
            get
            {
                return _PublishSiteMap;
            }
            set
            {
                // Compares by reference for class types unless the type overloads ==, so assigning
                // an equal but separate object still counts as a change.
                if (_PublishSiteMap == value)
                {
                    return;
                }
                _PublishSiteMap = value;
                RaisePropertyChanged("WebPublishSiteMap");
                this.ValidationStateChanged();
            }
        }
        /// <summary>
        /// The folder the asset is published to.
        /// </summary>
        [SerializorProperty("pbF", ResetIDEnabled = false, Order = 11)]
        public virtual WebPublishFolder PublishFolder
        {
            get
            {
                return this._PublishFolder;
            }
            set
            {
                if (_PublishFolder == value)
                {
                    return;
                }
                _PublishFolder = value;
                RaisePropertyChanged("PublishFolder");
                this.ValidationStateChanged();
            }
        }
        /// <summary>
        /// The physical path this asset is published to.
        /// </summary>
        public abstract string PublishedIdentifier { get; }
        /// <summary>
        /// The type of object this is.
        /// </summary>
        public abstract string PublishedObjectType { get; }
        /// <summary>
        /// Replaced by PublishedContexts.
        /// </summary>
        [SerializorProperty("cxtN", Order = 2)]
        public string ContextName_Obsolete
        {
            get
            {
                // Always empty, so writing the read value back in does nothing: the setter ignores
                // null, empty and whitespace.
                return string.Empty;
            }
            set
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    // Replaces every existing context with a single one of this name. Clear raises
                    // a Reset action, not Remove, so the handler does not set ParentAsset to null
                    // on the cleared items; the added item gets ParentAsset through the Add
                    // branch.
                    _publishedContexts.Clear();
                    _publishedContexts.Add(new PublishedContext()
                    {
                        Name = value,
                    });
                }
            }
        }
        /// <summary>
        /// Replaced by PublishedContexts.
        /// </summary>
        [SerializorProperty("cxtS", Order = 3)]
        public string ContextSlotName_Obsolete
        {
            get
            {
                return string.Empty;
            }
            set
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    // Applies only when there is exactly one context, so it takes effect after
                    // ContextName_Obsolete has reduced the list to one; with zero or several
                    // contexts the value is dropped.
                    if (_publishedContexts.Count == 1)
                    {
                        _publishedContexts.First().ContextSlotName = value;
                    }
                }
            }
        }
        /// <summary>
        /// The contexts this asset is published into.
        /// </summary>
        [SerializorProperty("pCs", PropogateSaveStatus = true, Order = 1)]
        public ObservableCollection<PublishedContext> PublishedContexts
        {
            get
            {
                return _publishedContexts;
            }
            set
            {
                // Reference check; assigning the same collection again neither rehooks the event
                // nor raises a notification.
                if (_publishedContexts == value)
                {
                    return;
                }
                if (_publishedContexts != null)
                {
                    _publishedContexts.CollectionChanged -= this._PublishedContexts_CollectionChanged;
                }
                _publishedContexts = value;
                // Items already in an assigned collection do not get ParentAsset set here; only
                // items added afterwards pass through the Add branch of the handler.
                if (_publishedContexts != null)
                {
                    _publishedContexts.CollectionChanged += this._PublishedContexts_CollectionChanged;
                }
                RaisePropertyChanged("PublishedContexts");
            }
        }
        /// <summary>
        /// Keeps each context's ParentAsset in step with membership: Add sets it to this asset and
        /// Remove sets it to null. Replace, Move and Reset change no ParentAsset. Every action,
        /// whatever its kind, then propagates edit status and flags validation, since context names
        /// and slots feed ValidationIssues.
        /// </summary>
        private void _PublishedContexts_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                System.Collections.IList newItems = e.NewItems;
                foreach (object item in newItems)
                {
                    ((PublishedContext)item).ParentAsset = this;
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                System.Collections.IList oldItems = e.OldItems;
                foreach (object item in oldItems)
                {
                    ((PublishedContext)item).ParentAsset = null;
                }
            }
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }
        /// <summary>
        /// True if a context slot name is supported.
        /// </summary>
        public virtual bool IsContextSlotNameSupported
        {
            get
            {
                return true;
            }
        }
        #region Section: Ramp Up and Expiry

        /// <summary>
        /// The ramp up mode.
        /// </summary>
        [SerializorProperty("ruM")]
        public eRampUpMode RampUpMode
        {
            get
            {
                return this._rampUpMode;
            }
            // Both HasQualificationRules and EnableReturnDefaultCheckbox read the ramp-up mode, so
            // their notifications are raised here as well.
            set
            {
                if (_rampUpMode == value)
                {
                    return;
                }
                _rampUpMode = value;
                RaisePropertyChanged("RampUpMode");
                this.RaisePropertyChanged("HasQualificationRules");
                this.RaisePropertyChanged("EnableReturnDefaultCheckbox");
                this.ValidationStateChanged();
            }
        }
        /// <summary>
        /// The ramp up settings.
        /// </summary>
        [SerializorProperty("ruO", PropogateSaveStatus = true)]
        public RampUpSettings RampUpOptions
        {
            get
            {
                return this._rampUpOptions;
            }
            set
            {
                // A null value is ignored, so once the constructor has run this property is never
                // null.
                if (value == null)
                {
                    return;
                }
                if (_rampUpOptions == value)
                {
                    return;
                }
                // Stops listening to the old settings before switching, so edits made to a
                // detached settings object no longer mark this asset as changed or invalid.
                if (_rampUpOptions != null)
                {
                    this.UnmonitorChildObjectEditStatusEvents(_rampUpOptions);
                    this.UnmonitorChildObjectValidationStatusEvents(_rampUpOptions);
                }
                _rampUpOptions = value;
                if (_rampUpOptions != null)
                {
                    this.MonitorChildObjectEditStatusEvents(_rampUpOptions);
                    this.MonitorChildObjectValidationStatusEvents(_rampUpOptions);
                }
                RaisePropertyChanged("RampUpOptions");
            }
        }
        /// <summary>
        /// The activation date in UTC.
        /// </summary>
        [SerializorProperty("aDt")]
        public DateTime? ActivatonDateSys
        {
            get
            {
                return _activationDate;
            }
            // Raw UTC setter with no notifications and no validation call; changes that should
            // update bindings and validation go through ActivationDate.
            set
            {
                if (_activationDate == value)
                {
                    return;
                }
                _activationDate = value;
            }
        }
        /// <summary>
        /// The activation date in local time.
        /// </summary>
        public DateTime? ActivationDate
        {
            get
            {
                if (_activationDate.HasValue)
                {
                    return _activationDate.Value.ToLocalTime();
                }
                return null;
            }
            // Converts the local input to UTC before comparing and storing. A value whose Kind is
            // Unspecified is treated as local. For example, on a UTC+2 machine, setting 10:00
            // stores 08:00 UTC, and the getter returns 10:00 again.
            set
            {
                DateTime? afinal = null;
                if (value.HasValue)
                {
                    afinal = ((DateTime)value).ToUniversalTime();
                }
                // DateTime equality compares ticks only, so the same instant with a different Kind
                // is treated as unchanged.
                if (_activationDate == afinal)
                {
                    return;
                }
                _activationDate = afinal;
                RaisePropertyChanged("ActivationDate");
                this.RaisePropertyChanged("HasQualificationRules");
                this.RaisePropertyChanged("EnableReturnDefaultCheckbox");
                this.ValidationStateChanged();
            }
        }
        /// <summary>
        /// The expiry date in UTC.
        /// </summary>
        [SerializorProperty("exDt")]
        public DateTime? ExpiryDateSys
        {
            get
            {
                return _expiryDate;
            }
            // Raw UTC counterpart of ExpiryDate; like ActivatonDateSys, it raises no
            // notifications.
            set
            {
                if (_expiryDate == value)
                {
                    return;
                }
                _expiryDate = value;
            }
        }
        /// <summary>
        /// The expiry date in local time.
        /// </summary>
        public DateTime? ExpiryDate
        {
            get
            {
                if (_expiryDate.HasValue)
                {
                    return _expiryDate.Value.ToLocalTime();
                }
                return null;
            }
            // Same local-to-UTC conversion as ActivationDate; also refreshes the two
            // qualification-derived properties because an expiry date alone counts as a rule.
            set
            {
                DateTime? afinal = null;
                if (value.HasValue)
                {
                    afinal = ((DateTime)value).ToUniversalTime();
                }
                if (_expiryDate == afinal)
                {
                    return;
                }
                _expiryDate = afinal;
                RaisePropertyChanged("ExpiryDate");
                this.RaisePropertyChanged("HasQualificationRules");
                this.RaisePropertyChanged("EnableReturnDefaultCheckbox");
                this.ValidationStateChanged();
            }
        }
        /// <summary>
        /// True if the return default checkbox should be shown.
        /// </summary>
        public bool EnableReturnDefaultCheckbox
        {
            get
            {
                // Needs both, so an asset whose SupportsReturnDefault is false never shows the
                // checkbox, whatever rules are set.
                return (this.SupportsReturnDefault && (this.HasQualificationRules));
            }
        }
        /// <summary>
        /// True if there are qualification rules set.
        /// </summary>
        public bool HasQualificationRules
        {
            get
            {
                // The first clause already covers every mode other than NoRampUp, so the result is
                // true whenever the ramp-up mode is set, a sample percent is set or either date is
                // set. For example, NoRampUp with only an expiry date gives true, and NoRampUp
                // with no sample and no dates gives false.
                return ((this._rampUpMode != eRampUpMode.NoRampUp) || (this._samplePercent.HasValue) || (this._rampUpMode == eRampUpMode.NoRampUp && this._expiryDate.HasValue) || (this._rampUpMode == eRampUpMode.NoRampUp && this._activationDate.HasValue));
            }
        }
        /// <summary>
        /// The sample percent, or null to not use sampling.
        /// </summary>
        [SerializorProperty("sPr")]
        public double? SamplePercent
        {
            get
            {
                return _samplePercent;
            }
            // Unlike the date and ramp-up setters, this one does not call ValidationStateChanged;
            // it only refreshes the two derived properties.
            set
            {
                if (_samplePercent == value)
                {
                    return;
                }
                _samplePercent = value;
                RaisePropertyChanged("SamplePercent");
                this.RaisePropertyChanged("HasQualificationRules");
                this.RaisePropertyChanged("EnableReturnDefaultCheckbox");
            }
        }
        /// <summary>
        /// Starts as true from the constructor. The UI offers it only when
        /// EnableReturnDefaultCheckbox is true, though the value itself is stored either way.
        /// </summary>
        [SerializorProperty("smRD")]
        public bool SelectionModeReturnDefault
        {
            get
            {
                return _SelectionModeReturnDefault;
            }
            set
            {
                if (_SelectionModeReturnDefault == value)
                {
                    return;
                }
                _SelectionModeReturnDefault = value;
                RaisePropertyChanged("SelectionModeReturnDefault");
            }
        }
        /// <summary>
        /// True if this content supports returning a default value.
        /// </summary>
        protected abstract bool SupportsReturnDefault { get; }
        #endregion
        #region Section: Stickiness

        /// <summary>
        /// The content stickiness options.
        /// </summary>
        [SerializorProperty("syC")]
        public StickyContentOptions StickyContent
        {
            get
            {
                return _stickyContent;
            }
            // ShowStickyTimeout reads the stickiness option, so its notification is raised here
            // too.
            set
            {
                if (_stickyContent == value)
                {
                    return;
                }
                _stickyContent = value;
                RaisePropertyChanged("StickyContent");
                this.RaisePropertyChanged("ShowStickyTimeout");
            }
        }
        /// <summary>
        /// The context stickiness options.
        /// </summary>
        [SerializorProperty("syCtx")]
        public StickyContextOptions StickyContext
        {
            get
            {
                return _stickyContext;
            }
            set
            {
                if (_stickyContext == value)
                {
                    return;
                }
                _stickyContext = value;
                RaisePropertyChanged("StickyContext");
            }
        }
        /// <summary>
        /// The sticky content timeout (in minutes).
        /// </summary>
        [SerializorProperty("sCTO")]
        public int StickyContentTimeout
        {
            // A stored 0 reads as 60 minutes. Setting 0 still stores 0, so the value read back
            // stays 60. Negative values are neither blocked nor substituted.
            get
            {
                if (_stickyContentTimeout == 0)
                {
                    return 60;
                }
                return _stickyContentTimeout;
            }
            set
            {
                if (_stickyContentTimeout == value)
                {
                    return;
                }
                _stickyContentTimeout = value;
                RaisePropertyChanged("StickyContentTimeout");
            }
        }
        /// <summary>
        /// True if the sticky content timeout should be visible.
        /// </summary>
        public bool ShowStickyTimeout
        {
            get
            {
                // Shown only for the StickyWithTimeout option while the asset is in realtime mode.
                return this._stickyContent == StickyContentOptions.StickyWithTimeout && this.IsRealtimeDynamicEnabled;
            }
        }
        #endregion
        /// <summary>
        /// True if this smart asset is currently in realtime mode.
        /// </summary>
        public abstract bool IsRealtimeDynamicEnabled { get; }
        /// <summary>
        /// True if this smart asset is currently in non-realtime mode.
        /// </summary>
        public virtual bool IsOutboundNonRealtimeEnabled
        {
            get { return false; }
        }
        /// <summary>
        /// If the asset supports both realtime and non-realtime outbound, returns True.
        /// </summary>
        public bool IsOutboundModeEditable
        {
            get
            {
                // True only when both outbound modes are enabled on this item.
                return this.IsOutboundRealtimeEnabled && this.IsOutboundNonRealtimeEnabled;
            }
        }
        /// <summary>
        /// True if realtime content is activated on this item.
        /// </summary>
        public virtual bool IsOutboundRealtimeActivated
        {
            // By default, activation follows whether the mode is enabled; derived assets may
            // override either property.
            get { return this.IsOutboundRealtimeEnabled; }
        }
        /// <summary>
        /// True if non-realtime mode is activated on this item.
        /// </summary>
        public virtual bool IsOutboundNonRealtimeActivated
        {
            get { return this.IsOutboundNonRealtimeEnabled; }
        }
        /// <summary>
        /// Gets the javascript snippet used for realtime content.
        /// </summary>
        public abstract string GetRealtimeJavascriptSnippet(string webProcessorServerAddress, Guid clientID, WebPublishSiteMaps siteMaps);
        /// <summary>
        /// True if qualification rules are supported.
        /// </summary>
        public virtual bool IsQualificationRulesSupported
        {
            get { return true; }
        }
        /// <summary>
        /// True if the advanced options section is supported.
        /// </summary>
        public virtual bool IsAdvancedOptionsSupported
        {
            get { return true; }
        }
        /// <summary>
        /// True if stickiness is supported.
        /// </summary>
        public virtual bool IsStickinessSupported
        {
            get { return true; }
        }
        /// <summary>
        /// True if the Contextual Content Image Cache folder is overridden.
        /// </summary>
        [SerializorProperty("iCIEE")]
        public bool IsOverridingECPImageCache
        {
            get
            {
                return this._isOverridingECPImageCache;
            }
            // This flag feeds the image-cache rule in ValidationIssues, so the setter flags
            // validation.
            set
            {
                if (_isOverridingECPImageCache == value)
                {
                    return;
                }
                _isOverridingECPImageCache = value;
                RaisePropertyChanged("IsOverridingECPImageCache");
                this.ValidationStateChanged();
            }
        }
        /// <summary>
        /// True if the item is enabled for realtime outbound.
        /// </summary>
        [SerializorProperty("eOR")]
        public bool EnableOutboundRealtime
        {
            get
            {
                return this._EnableOutboundRealtime;
            }
            // Notifies the two Activated properties as well, since derived assets may base them on
            // this flag.
            set
            {
                if (_EnableOutboundRealtime == value)
                {
                    return;
                }
                _EnableOutboundRealtime = value;
                RaisePropertyChanged("EnableOutboundRealtime");
                this.RaisePropertyChanged("IsOutboundRealtimeActivated");
                this.RaisePropertyChanged("IsOutboundNonRealtimeActivated");
            }
        }
        /// <summary>
        /// The external cache folder overridden by this item.
        /// </summary>
        [SerializorProperty("icECP")]
        public ContentManagementFolderSerializor ImageCacheECPFolderOverride
        {
            get
            {
                return this._ImageCacheECPFolderOverride;
            }
            // A missing override folder only becomes an issue when overriding is on, publishing is
            // to the cache and realtime is enabled, as checked in ValidationIssues.
            set
            {
                if (_ImageCacheECPFolderOverride == value)
                {
                    return;
                }
                _ImageCacheECPFolderOverride = value;
                RaisePropertyChanged("ImageCacheECPFolderOverride");
                this.ValidationStateChanged();
            }
        }
        /// <summary>
        /// Physical version of the image cache ecp.
        /// </summary>
        public ContentManagementConnectorRoot ExternalRootFolder
        {
            get
            {
                return this._externalRootFolder;
            }
            set
            {
                if (_externalRootFolder == value)
                {
                    return;
                }
                _externalRootFolder = value;
                this.RaisePropertyChanged("ExternalRootFolder");
            }
        }
        /// <summary>
        /// The external root folder id.
        /// </summary>
        [SerializorProperty("extFID")]
        public string ExternalRootFolderID
        {
            get
            {
                return this._externalRootFolderID;
            }
            set
            {
                if (_externalRootFolderID == value)
                {
                    return;
                }
                _externalRootFolderID = value;
                RaisePropertyChanged("ExternalRootFolderID");
            }
        }
        /// <summary>
        /// Formatted name of the external folder.
        /// </summary>
        public string ExternalFolderFormattedName
        {
            get
            {
                return this._externalFolderFormattedName;
            }
            set
            {
                if (_externalFolderFormattedName == value)
                {
                    return;
                }
                _externalFolderFormattedName = value;
                this.RaisePropertyChanged("ExternalFolderFormattedName");
            }
        }
        /// <summary>
        /// True if the item is published to the Pelnerex cache mechanism.
        /// </summary>
        [SerializorProperty("iPTC")]
        public bool IsPublishedToCache
        {
            get
            {
                return this._isPublishedToCache;
            }
            // Notifies IsPublishedToFile because it is the negation of this flag, and notifies the
            // outbound properties listed below as well.
            set
            {
                if (_isPublishedToCache == value)
                {
                    return;
                }
                _isPublishedToCache = value;
                RaisePropertyChanged("IsPublishedToCache");
                RaisePropertyChanged("IsPublishedToFile");
                RaisePropertyChanged("IsOutboundRealtimeEnabled");
                RaisePropertyChanged("IsOutboundModeEditable");
            }
        }
        /// <summary>
        /// True if the item is published to the file system.
        /// </summary>
        public bool IsPublishedToFile
        {
            get { return !this._isPublishedToCache; }
            // The early return fires when the file flag already equals the value. For example,
            // with the cache flag true, setting this to false returns at once, while setting it to
            // true clears the cache flag.
            set
            {
                if (this.IsPublishedToCache != value)
                {
                    return;
                }
                _isPublishedToCache = !value;
                RaisePropertyChanged("IsPublishedToCache");
                RaisePropertyChanged("IsPublishedToFile");
                RaisePropertyChanged("IsOutboundRealtimeEnabled");
                RaisePropertyChanged("IsOutboundModeEditable");
            }
        }
        /// <summary>
        /// The length of time to prevent repeat realtime messages on an index out change.
        /// </summary>
        [SerializorProperty("trKeyPS")]
        public TimeSpan TriggerKeyPreventRepeatSends
        {
            get
            {
                return this._TriggerKeyPreventRepeatSends;
            }
            // Equality is by duration, so assigning another TimeSpan of the same length is
            // ignored.
            set
            {
                if (_TriggerKeyPreventRepeatSends == value)
                {
                    return;
                }
                _TriggerKeyPreventRepeatSends = value;
                RaisePropertyChanged("TriggerKeyPreventRepeatSends");
            }
        }
        /// <summary>
        /// True if the content plugin is overridden to not be set.
        /// </summary>
        [SerializorProperty("oOPTNS")]
        public bool IsOverridingPluginToNotSet
        {
            get
            {
                return this._isOverridingPluginToNotSet;
            }
            // Only meaningful when the plugin configuration has a default item; the
            // SelectedContentPluginItem setter sets it true only in that case.
            set
            {
                if (_isOverridingPluginToNotSet == value)
                {
                    return;
                }
                _isOverridingPluginToNotSet = value;
                RaisePropertyChanged("IsOverridingPluginToNotSet");
            }
        }
        /// <summary>
        /// If the content plugin is overridden, this holds the type name of the plugin.
        /// </summary>
        [SerializorProperty("cPOr")]
        public string? ContentPluginOverride
        {
            get
            {
                return this._contentPluginOverride;
            }
            set
            {
                // Ordinal string comparison, so a change only of letter case counts as a change.
                if (_contentPluginOverride == value)
                {
                    return;
                }
                this._contentPluginOverride = value;
                RaisePropertyChanged("ContentPluginOverride");
            }
        }
        /// <summary>
        /// The currently selected content plugin item.
        /// </summary>
        public ListItem? SelectedContentPluginItem
        {
            // With no override, this resolves to "<Use default>" when a default exists and not-set
            // is not forced, and to "<Apply no plugin>" otherwise. With an override, it looks for
            // the item whose Value text matches; if none does, it shows "<Apply no plugin>" while
            // the stored override stays as it was. When the dropdown is empty, each lookup gives
            // null.
            get
            {
                if (this.AvailablePluginItems == null)
                {
                    return null;
                }
                if (string.IsNullOrEmpty(this._contentPluginOverride))
                {
                    if (!this._isOverridingPluginToNotSet && this._contentPluginConfig != null && this._contentPluginConfig.DefaultItem != null)
                    {
                        return this.AvailablePluginItems.Where(item => item.Name == "<Use default>").FirstOrDefault();
                    }
                    return this.AvailablePluginItems.Where(item => item.Name == "<Apply no plugin>").FirstOrDefault();
                }
                else
                {
                    var item = this.AvailablePluginItems.Where(avItem => avItem.Value != null && avItem.Value.ToString() == this._contentPluginOverride).FirstOrDefault();
                    if (item == null)
                    {
                        return this.AvailablePluginItems.Where(avItem => avItem.Name == "<Apply no plugin>").Select(avItem => avItem).FirstOrDefault();
                    }
                    else
                    {
                        return item;
                    }
                }
            }
            set
            {
                // A null selection is ignored, which keeps the stored choice when a bound dropdown
                // briefly clears its selection.
                if (value == null)
                {
                    return;
                }
                if (value.Value == null)
                {
                    this.ContentPluginOverride = null;
                }
                else
                {
                    string final = value.Value.ToString();
                    // The sentinel values are matched here by Value and by Name in the getter; the
                    // entries built in ContentPluginConfig use the same text for both.
                    if (final == "<Apply no plugin>")
                    {
                        this.ContentPluginOverride = null;
                        // Setting the not-set flag only when a default exists lets the getter tell
                        // "<Apply no plugin>" apart from "<Use default>". Without a default, both
                        // cases resolve to "<Apply no plugin>", so the flag stays false. For
                        // example, with a default present, choosing "<Apply no plugin>" stores a
                        // null override and sets the flag to true, so the getter returns the
                        // "<Apply no plugin>" entry.
                        if (this._contentPluginConfig != null && this._contentPluginConfig.DefaultItem != null)
                        {
                            this.IsOverridingPluginToNotSet = true;
                        }
                        else
                        {
                            this.IsOverridingPluginToNotSet = false;
                        }
                    }
                    else if (final == "<Use default>")
                    {
                        this.IsOverridingPluginToNotSet = false;
                        this.ContentPluginOverride = null;
                    }
                    else
                    {
                        // Stores the chosen item's Value text; the getter finds it again by
                        // comparing each item's Value text with this string.
                        this.ContentPluginOverride = final;
                    }
                }
                // The three branches change the backing values through their own setters, so this
                // extra notification covers the derived selection.
                this.RaisePropertyChanged("SelectedContentPluginItem");
            }
        }
        /// <summary>
        /// The content plugin configuration.
        /// </summary>
        public ListConfigurationItem? ContentPluginConfig
        {
            get
            {
                return this._contentPluginConfig;
            }
            // There is no equality guard: every assignment, even of the same configuration, clears
            // and rebuilds the dropdown. It gets "<Apply no plugin>", then "<Use default>" only
            // when a default item exists, then the list's entries sorted by name, copied into new
            // ListItem objects. The entries are added only when the list is Loaded or
            // LoadRequested. A null configuration or list leaves the dropdown empty.
            set
            {
                this._contentPluginConfig = value;
                this.AvailablePluginItems.Clear();
                if (this._contentPluginConfig != null &&
                    this._contentPluginConfig.List != null)
                {
                    this.AvailablePluginItems.Add(new ListItem()
                    {
                        Name = "<Apply no plugin>",
                        Value = "<Apply no plugin>",
                    });
                    if (this._contentPluginConfig.DefaultItem != null)
                    {
                        this.AvailablePluginItems.Add(new ListItem()
                        {
                            Name = "<Use default>",
                            Value = "<Use default>",
                        });
                    }
                    if (this._contentPluginConfig.List.LoadStatus == ListState.Loaded || this._contentPluginConfig.List.LoadStatus == ListState.LoadRequested)
                    {
                        foreach (var item in this._contentPluginConfig.List.LatestList.OrderBy(l => l.Name))
                        {
                            AvailablePluginItems.Add(new ListItem()
                            {
                                Name = item.Name,
                                Value = item.Value,
                            });
                        }
                    }
                }
                this.RaisePropertyChanged("CanOverrideContentPlugin");
                this.RaisePropertyChanged("AvailablePluginItems");
                this.RaisePropertyChanged("SelectedContentPluginItem");
            }
        }
        /// <summary>
        /// True if the content plugin can be overridden.
        /// </summary>
        public bool CanOverrideContentPlugin
        {
            get
            {
                // Uses the same two null checks that decide whether ContentPluginConfig fills the
                // dropdown.
                if (this._contentPluginConfig == null)
                {
                    return false;
                }
                if (this._contentPluginConfig.List == null)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// The list of available content plugins to show in the dropdown.
        /// </summary>
        public List<ListItem> AvailablePluginItems { get; }
        /// <summary>
        /// Gets the set of validation issues.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                // Starts from the base class's issues and appends this asset's rules; every
                // matching rule adds one message, whatever the number of offending contexts.
                var issues = base.ValidationIssues;

                if (this.IsRealtimeDynamicEnabled &&
                    this._isPublishedToCache &&
                    this._isOverridingECPImageCache &&
                    this._ImageCacheECPFolderOverride == null)
                {
                    issues.Add(PelneRex.Shared.Validation.ValidationIssue.PleaseConfigureAnExternalContentFolderToCacheTheImageFiles());
                }

                // The check applies only when both dates are set. Equal dates fail too, since
                // activation must be strictly before expiry.
                if (_activationDate.HasValue && _expiryDate.HasValue)
                {
                    if (_activationDate >= _expiryDate)
                    {
                        issues.Add(PelneRex.Shared.Validation.ValidationIssue.PleaseEnsureTheActivationDateIsBeforeTheExpiryDate());
                    }
                }

                // Ramp-up settings are validated only while a ramp-up mode is chosen. Their issues
                // are included here, and their start and end are compared against the local-time
                // ActivationDate and ExpiryDate, not the stored UTC values. For example,
                // activation on 1 June with a ramp-up start on 31 May adds the
                // activation-before-start issue.
                if (_rampUpOptions != null && this._rampUpMode != eRampUpMode.NoRampUp)
                {
                    issues.AddRange(_rampUpOptions.ValidationIssues);
                    if (ActivationDate.HasValue && RampUpOptions.StartDate.HasValue && RampUpOptions.StartDate < ActivationDate.Value)
                    {
                        issues.Add(PelneRex.Shared.Validation.ValidationIssue.PleaseEnsureTheActivationDateIsBeforeTheRampUpStartDate());
                    }
                    if (ExpiryDate.HasValue && RampUpOptions.EndDate.HasValue && RampUpOptions.EndDate > ExpiryDate.Value)
                    {
                        issues.Add(PelneRex.Shared.Validation.ValidationIssue.PleaseEnsureTheExpiryDateIsAfterTheRampUpEndDate());
                    }
                }

                // A context with a null or empty name is reported; a whitespace-only name passes
                // this check but then fails the character check below.
                if (_publishedContexts.Where(c => String.IsNullOrEmpty(c.Name)).Any())
                {
                    issues.Add(PelneRex.Shared.Validation.ValidationIssue.PleaseEnsureAllContextNamesAreProvided());
                }

                // The limit is inclusive: 50 characters pass and 51 fail.
                if (_publishedContexts.Where(c => !String.IsNullOrEmpty(c.Name) && c.Name.Length > 50).Any())
                {
                    issues.Add(PelneRex.Shared.Validation.ValidationIssue.PleaseEnsureTheContextNameDoesNotExceed50CharactersInLength());
                }

                // char.IsLetterOrDigit accepts letters and digits from any script, so non-ASCII
                // letters pass; beyond those, only '-', '_' and '.' are allowed.
                if (_publishedContexts.Where(c => !String.IsNullOrEmpty(c.Name) && c.Name.Any(ch => !char.IsLetterOrDigit(ch) && ch != '-' && ch != '_' && ch != '.')).Any())
                {
                    issues.Add(PelneRex.Shared.Validation.ValidationIssue.ContextNamesMayOnlyContainAlphanumericAnd_CharactersProperCase());
                }

                // Slot rules, including the duplicate check, run only when the asset supports slot
                // names, so duplicate context names are not reported here for assets that do not.
                if (this.IsContextSlotNameSupported)
                {
                    if (_publishedContexts.Where(c => !String.IsNullOrEmpty(c.ContextSlotName) && c.ContextSlotName.Length > 50).Any())
                    {
                        issues.Add("Please ensure the subcontext name does not exceed 50 characters in length");
                    }

                    // Same rule as for context names, except that '/' is also allowed, for
                    // path-like slot names.
                    if (_publishedContexts.Where(c => !String.IsNullOrEmpty(c.ContextSlotName) && c.ContextSlotName.Any(ch => !char.IsLetterOrDigit(ch) && ch != '-' && ch != '_' && ch != '.' && ch != '/')).Any())
                    {
                        issues.Add("Subcontext names may only contain alphanumeric, '-', '.', '/' and '_' characters");
                    }

                    // Each context is keyed as Name + "--" + slot name with leading and trailing
                    // '/' removed. So "home" with slot "top/" and "home" with slot "/top" collide,
                    // and a null slot ("home--") matches an empty one.
                    if (_publishedContexts.GroupBy(c => c.Name + "--" + c.ContextSlotName?.Trim('/')).Where(c => c.Count() > 1).Any())
                    {
                        issues.Add(PelneRex.Shared.Validation.ValidationIssue.DuplicatePublishContextsHaveBeenProvided());
                    }
                }

                return issues;
            }
        }
        /// <summary>
        /// Returns the publish meta for this particular object.
        /// </summary>
        public abstract string GetPublishMeta();
        /// <summary>
        /// Gets the default content for this publish item.
        /// </summary>
        public abstract IDigitalContent DefaultDisplayContent { get; }
        /// <summary>
        /// Gets the embedded objects embedded in either the default or qualified digital content.
        /// </summary>
        public abstract List<EmbeddedObject> GetInlineContentEmbeddedObjects();
    }
}
