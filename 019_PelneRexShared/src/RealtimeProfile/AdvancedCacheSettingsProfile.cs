/*
 * Serializable container of cache settings for a realtime profile: a list of AdditionalCache
 * definitions, starting empty, and a list of CacheDataMap entries, starting with five defaults.
 * Both lists keep their members' ParentCacheSettingsProfile pointing at this object through
 * CollectionChanged handlers. These handlers set the parent on Add, clear it on Remove, and then
 * call PropogateEditStatus. The constructor wires both handlers and parents the default maps,
 * since those were added before any handler existed. Each collection setter detaches its handler
 * from the old collection and attaches it to the new one.
 */
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.ObjectModel;

namespace PelneRex.Shared.RealtimeProfile
{
    public class AdvancedCacheSettingsProfile : SerializorBase
    {
        [ParentSerializorObject]
        public RealtimeProfile ParentRTProfile { get; set; }

        /// <summary>
        /// Field initialisers, including _cacheDataMaps declared further down, run before this
        /// body, so both collections already exist here.
        /// </summary>
        public AdvancedCacheSettingsProfile()
        {
            _additionalCaches.CollectionChanged += _additionalCaches_CollectionChanged;
            _cacheDataMaps.CollectionChanged += _cacheDataMaps_CollectionChanged;
            foreach (var map in _cacheDataMaps)
                map.ParentCacheSettingsProfile = this;
        }

        /// <summary>
        /// The starting collection is assigned to the field directly, so the setter never runs for
        /// it; the constructor attaches its CollectionChanged handler.
        /// </summary>
        private ObservableCollection<AdditionalCache> _additionalCaches = new ObservableCollection<AdditionalCache>();
        [SerializorProperty("adC", PropogateSaveStatus = true)]
        public ObservableCollection<AdditionalCache> AdditionalCaches
        {
            get
            {
                return _additionalCaches;
            }
            set
            {
                // Reference comparison: reassigning the same collection neither moves the handler
                // nor raises a notification. Caches already inside a newly assigned collection are
                // not parented by this setter.
                if (_additionalCaches == value)
                    return;

                if (_additionalCaches != null)
                    _additionalCaches.CollectionChanged -= _additionalCaches_CollectionChanged;

                _additionalCaches = value;

                if (_additionalCaches != null)
                    _additionalCaches.CollectionChanged += _additionalCaches_CollectionChanged;

                RaisePropertyChanged("AdditionalCaches");
            }
        }

        private void _additionalCaches_CollectionChanged(
            object sender,
            System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Replace, Move and Reset leave ParentCacheSettingsProfile untouched, yet
            // PropogateEditStatus still runs for them.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    ((AdditionalCache)item).ParentCacheSettingsProfile = this;
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems)
                {
                    ((AdditionalCache)item).ParentCacheSettingsProfile = null;
                }
            }
            PropogateEditStatus();
        }

        /// <summary>
        /// One default map for each of five cache types, all with an empty CacheMapName and
        /// UseDefault on. Only VisitorProfile and VisitorHistory turn CacheCompress on; the others
        /// keep its false default. VisitorBackup persists 99999 days against 365 for the rest.
        /// </summary>
        private ObservableCollection<CacheDataMap> _cacheDataMaps = new ObservableCollection<CacheDataMap>()
        {
            new CacheDataMap()
            {   
                CacheType = CacheType.VisitorProfile,
                CacheMapName = string.Empty,
                DaysPersist = 365,
                UseDefault = true,
                CacheCompress = true
            },
            new CacheDataMap()
           {
                CacheType = CacheType.VisitorHistory,
                CacheMapName = string.Empty,
                DaysPersist = 365,
                UseDefault = true,
                CacheCompress = true
            },
            new CacheDataMap()
            {
                CacheType = CacheType.NonVisitorData,
                CacheMapName = string.Empty,
                DaysPersist = 365,
                UseDefault = true
            },
            new CacheDataMap()
            {
                CacheType =  CacheType.ProductReco,
                CacheMapName = string.Empty,
                DaysPersist = 365,
                UseDefault = true
            },
            new CacheDataMap()
            {
                CacheType = CacheType.VisitorBackup,
                CacheMapName = string.Empty,
                DaysPersist = 99999,
                UseDefault = true
            }
        };

        [SerializorProperty("cDM", PropogateSaveStatus = true)]
        public ObservableCollection<CacheDataMap> CacheDataMaps
        {
            get
            {
                return _cacheDataMaps;
            }
            set
            {
                // Same handler swap as AdditionalCaches. Maps already in an assigned collection
                // keep whatever ParentCacheSettingsProfile they had before.
                if (_cacheDataMaps == value)
                    return;

                if (_cacheDataMaps != null)
                    _cacheDataMaps.CollectionChanged -= _cacheDataMaps_CollectionChanged;

                _cacheDataMaps = value;

                if (_cacheDataMaps != null)
                    _cacheDataMaps.CollectionChanged += _cacheDataMaps_CollectionChanged;

                RaisePropertyChanged("CacheDataMaps");
            }
        }
        private void _cacheDataMaps_CollectionChanged(
           object sender,
           System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Mirrors the AdditionalCaches handler for CacheDataMap items: parent on Add, null on
            // Remove, then PropogateEditStatus for any action.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    ((CacheDataMap)item).ParentCacheSettingsProfile = this;
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems)
                {
                    ((CacheDataMap)item).ParentCacheSettingsProfile = null;
                }
            }
            PropogateEditStatus();
        }
    }
}
