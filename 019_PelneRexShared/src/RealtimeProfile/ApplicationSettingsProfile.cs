/*
 * Serializable application-level settings for a realtime profile: credentials, service addresses,
 * timing and retention values, feature flags, a thread-pool override, and a list of
 * parameter-to-data mappings. The constructor writes default values straight into the backing
 * fields, so building the object raises no change notifications for them; only the mapping list
 * goes through its setter. Each scalar setter returns early on an equal value and otherwise raises
 * a property-change notification named after the property. The mapping list keeps each
 * ParameterToDataMappingProfile's ParentSettingsProfile pointing here through a CollectionChanged
 * handler, which also calls PropogateEditStatus after every change.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared.Serialization;
using System.Collections.ObjectModel;

namespace PelneRex.Shared.RealtimeProfile
{
    public class ApplicationSettingsProfile : SerializorBase
    {
        /// <summary>
        /// Defaults set here: 1 minute between page visits, 30 days message expiry, 14 days
        /// web-event persistence, and 60 minutes of selection-result caching. The attribute-load
        /// timeout and history refresh interval start at zero. The pool minimum starts at 200,
        /// paired with the override flag off. Both feature flags start false, and both the map key
        /// and the ML service address start empty.
        /// </summary>
        public ApplicationSettingsProfile() : base()
        {
            this._nortaLiaAuthToken = "<NORTALIA_AUTH_TOKEN>";
            this._rtAgentAddress = "https://rpiserver/InteractionRealtimeAgent";
            this._rtAgentAuthToken = "<REALTIME_AGENT_AUTH_TOKEN>";
            this._thresholdBetweenPageVisitsMinutes = 1;
            this._messageDaysExpiry = 30;
            this._cacheWebFormData = false;
            this._cachedAttributeLoadTimeoutMS = 0;
            this._messageHistoryRefreshIntervalMinutes = 0;
            this._enableHelpPages = false;
            this._noDaysPersistWebEvents = 14;
            this._noMinsCacheSelectionResults = 60;
            this._mapAPIKey = "";
            this._pelneRexMLServiceAddress = "";
            this._overrideMinThreadPoolSize = false;
            this._minThreadPoolSizeOverride = 200;

            // Assigning through the property attaches the collection handler. The single default
            // mapping is added inside the initialiser, before the handler is attached, so its
            // parent is set directly here.
            ParameterToDataMappings = new ObservableCollection<ParameterToDataMappingProfile>() { new ParameterToDataMappingProfile () { ParentSettingsProfile = this } };
        }

        /// <summary>
        /// Back-reference to the owning RealtimeProfile; nothing in this class assigns it.
        /// </summary>
        [ParentSerializorObject]
        public RealtimeProfile ParentProfile { get; set; }

        /// <summary>
        /// Serialized under the short key on the next line, like every property here. The setter
        /// stores any text, including null, without checking it.
        /// </summary>
        private string _nortaLiaAuthToken;
        [SerializorProperty("rpiaT")]
        public string NORTALIAAuthToken
        {
            get
            {
                return _nortaLiaAuthToken;
            }
            set
            {
                // String comparison is by value, so re-setting the same token raises nothing.
                if (_nortaLiaAuthToken == value)
                    return;

                _nortaLiaAuthToken = value;
                RaisePropertyChanged("NORTALIAAuthToken");
            }
        }


        /// <summary>
        /// Stored as plain text; no format check is applied to the address.
        /// </summary>
        private string _rtAgentAddress;
        [SerializorProperty("rtAA")]
        public string RealtimeAgentAddress
        {
            get
            {
                return _rtAgentAddress;
            }
            set
            {
                if (_rtAgentAddress == value)
                    return;

                _rtAgentAddress = value;
                RaisePropertyChanged("RealtimeAgentAddress");
            }
        }

        /// <summary>
        /// Token for the realtime agent, following the same unchecked string pattern as
        /// NORTALIAAuthToken.
        /// </summary>
        private string _rtAgentAuthToken;
        [SerializorProperty("rtaaT")]
        public string RealtimeAgentAuthToken
        {
            get
            {
                return _rtAgentAuthToken;
            }
            set
            {
                if (_rtAgentAuthToken == value)
                    return;

                _rtAgentAuthToken = value;
                RaisePropertyChanged("RealtimeAgentAuthToken");
            }
        }

        /// <summary>
        /// Whole minutes. The setter applies no range check, so zero or negative values are stored
        /// as given.
        /// </summary>
        private int _thresholdBetweenPageVisitsMinutes;
        [SerializorProperty("tbpvM")]
        public int ThresholdBetweenPageVisitsMinutes
        {
            get
            {
                return _thresholdBetweenPageVisitsMinutes;
            }
            set
            {
                if (_thresholdBetweenPageVisitsMinutes == value)
                    return;

                _thresholdBetweenPageVisitsMinutes = value;
                RaisePropertyChanged("ThresholdBetweenPageVisitsMinutes");
            }
        }

        /// <summary>
        /// Whole days, default 30, stored without a range check.
        /// </summary>
        private int _messageDaysExpiry;
        [SerializorProperty("mexP")]
        public int MessageDaysExpiry
        {
            get
            {
                return _messageDaysExpiry;
            }
            set
            {
                if (_messageDaysExpiry == value)
                    return;

                _messageDaysExpiry = value;
                RaisePropertyChanged("MessageDaysExpiry");
            }
        }

        /// <summary>
        /// Defaults to false; bool equality makes a repeated assignment a no-op.
        /// </summary>
        private bool _cacheWebFormData;
        [SerializorProperty("cwfD")]
        public bool CacheWebFormData
        {
            get
            {
                return _cacheWebFormData;
            }
            set
            {
                if (_cacheWebFormData == value)
                    return;

                _cacheWebFormData = value;
                RaisePropertyChanged("CacheWebFormData");
            }
        }

        /// <summary>
        /// Milliseconds, unlike the minute and day settings around it; defaults to 0.
        /// </summary>
        private int _cachedAttributeLoadTimeoutMS;
        [SerializorProperty("calmS")]
        public int CachedAttributeLoadTimeoutMS
        {
            get
            {
                return _cachedAttributeLoadTimeoutMS;
            }
            set
            {
                if (_cachedAttributeLoadTimeoutMS == value)
                    return;

                _cachedAttributeLoadTimeoutMS = value;
                RaisePropertyChanged("CachedAttributeLoadTimeoutMS");
            }
        }

        /// <summary>
        /// Minutes; defaults to 0 and, like the other integers here, accepts any int.
        /// </summary>
        private int _messageHistoryRefreshIntervalMinutes;
        [SerializorProperty("mhrM")]
        public int MessageHistoryRefreshIntervalMinutes
        {
            get
            {
                return _messageHistoryRefreshIntervalMinutes;
            }
            set
            {
                if (_messageHistoryRefreshIntervalMinutes == value)
                    return;

                _messageHistoryRefreshIntervalMinutes = value;
                RaisePropertyChanged("MessageHistoryRefreshIntervalMinutes");
            }
        }

        private bool _enableHelpPages;
        [SerializorProperty("ehP")]
        public bool EnableHelpPages
        {
            get
            {
                return _enableHelpPages;
            }
            set
            {
                if (_enableHelpPages == value)
                    return;

                _enableHelpPages = value;
                RaisePropertyChanged("EnableHelpPages");
            }
        }

        /// <summary>
        /// Days, default 14, stored without a range check.
        /// </summary>
        private int _noDaysPersistWebEvents;
        [SerializorProperty("dpwE")]
        public int NoDaysPersistWebEvents
        {
            get
            {
                return _noDaysPersistWebEvents;
            }
            set
            {
                if (_noDaysPersistWebEvents == value)
                    return;

                _noDaysPersistWebEvents = value;
                RaisePropertyChanged("NoDaysPersistWebEvents");
            }
        }

        /// <summary>
        /// Minutes, default 60.
        /// </summary>
        private int _noMinsCacheSelectionResults;
        [SerializorProperty("mcsR")]
        public int NoMinsCacheSelectionResults
        {
            get
            {
                return _noMinsCacheSelectionResults;
            }
            set
            {
                if (_noMinsCacheSelectionResults == value)
                    return;

                _noMinsCacheSelectionResults = value;
                RaisePropertyChanged("NoMinsCacheSelectionResults");
            }
        }

        /// <summary>
        /// Starts as an empty string rather than null, as does PelneRexMLServiceAddress below.
        /// </summary>
        private string _mapAPIKey;
        [SerializorProperty("mapK")]
        public string MapAPIKey
        {
            get
            {
                return _mapAPIKey;
            }
            set
            {
                if (_mapAPIKey == value)
                    return;

                _mapAPIKey = value;
                RaisePropertyChanged("MapAPIKey");
            }
        }

        private string _pelneRexMLServiceAddress;
        [SerializorProperty("mlsA")]
        public string PelneRexMLServiceAddress
        {
            get
            {
                return _pelneRexMLServiceAddress;
            }
            set
            {
                if (_pelneRexMLServiceAddress == value)
                    return;

                _pelneRexMLServiceAddress = value;
                RaisePropertyChanged("PelneRexMLServiceAddress");
            }
        }

        /// <summary>
        /// Only a flag: the setter does not touch MinThreadPoolSizeOverride, and nothing in this
        /// class reads the two together.
        /// </summary>
        private bool _overrideMinThreadPoolSize;
        [SerializorProperty("orTPS")]
        public bool OverrideMinThreadPoolSize
        {
            get
            {
                return _overrideMinThreadPoolSize;
            }
            set
            {
                if (_overrideMinThreadPoolSize == value)
                    return;

                _overrideMinThreadPoolSize = value;
                RaisePropertyChanged("OverrideMinThreadPoolSize");
            }
        }

        /// <summary>
        /// Holds 200 by default even while OverrideMinThreadPoolSize is false; any int is accepted.
        /// </summary>
        private int _minThreadPoolSizeOverride;
        [SerializorProperty("mtpSO")]
        public int MinThreadPoolSizeOverride
        {
            get
            {
                return _minThreadPoolSizeOverride;
            }
            set
            {
                if (_minThreadPoolSizeOverride == value)
                    return;

                _minThreadPoolSizeOverride = value;
                RaisePropertyChanged("MinThreadPoolSizeOverride");
            }
        }

        /// <summary>
        /// Null until the constructor assigns it through the property setter, which is what
        /// attaches the collection handler.
        /// </summary>
        private ObservableCollection<ParameterToDataMappingProfile> _parameterToDataMappings;
        [SerializorProperty("ptdM", PropogateSaveStatus = true)]
        public ObservableCollection<ParameterToDataMappingProfile> ParameterToDataMappings
        {
            get
            {
                return _parameterToDataMappings;
            }
            set
            {
                // Reference comparison: assigning the same collection does nothing. Otherwise the
                // handler leaves the old collection, which is null on first assignment, and joins
                // the new one. Mappings already inside the new collection get no parent from this
                // setter.
                if (_parameterToDataMappings == value)
                    return;

                if (_parameterToDataMappings != null)
                    _parameterToDataMappings.CollectionChanged -= _parameterToDataMappings_CollectionChanged;

                _parameterToDataMappings = value;

                if (_parameterToDataMappings != null)
                    _parameterToDataMappings.CollectionChanged += _parameterToDataMappings_CollectionChanged;

                RaisePropertyChanged("ParameterToDataMappings");
            }
        }

        /// <summary>
        /// Add sets ParentSettingsProfile to this object and Remove clears it. Replace, Move and
        /// Reset pass through without changing parents.
        /// </summary>
        private void _parameterToDataMappings_CollectionChanged(
           object sender,
           System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    ((ParameterToDataMappingProfile)item).ParentSettingsProfile = this;
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems)
                {
                    ((ParameterToDataMappingProfile)item).ParentSettingsProfile = null;
                }
            }
            // Runs even for actions that changed no parent, so any collection edit is reported.
            PropogateEditStatus();
        }
    }
}
