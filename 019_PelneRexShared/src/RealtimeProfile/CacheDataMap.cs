/*
 * Serializable description of how one CacheType's data is mapped and kept: a map name, whether to
 * use the default, a number of days to persist, and a compression flag.
 * AdvancedCacheSettingsProfile creates the default instances and sets ParentCacheSettingsProfile
 * as maps enter or leave its collection. Each setter returns early on an equal value and otherwise
 * raises a property-change notification.
 */
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Configuration;

namespace PelneRex.Shared.RealtimeProfile
{
    public class CacheDataMap : SerializorBase
    {
        [ParentSerializorObject]
        public AdvancedCacheSettingsProfile ParentCacheSettingsProfile { get; set; }

        private string _cacheMapName;
        [SerializorProperty("cmN")]
        public string CacheMapName
        {
            get
            {
                return _cacheMapName;
            }
            set
            {
                if (_cacheMapName == value)
                    return;

                _cacheMapName = value;
                RaisePropertyChanged("CacheMapName");
            }
        }

        /// <summary>
        /// Left unset, this holds the enum's zero value; each of the default maps assigns one
        /// explicitly.
        /// </summary>
        private CacheType _cacheType;
        [SerializorProperty("cT")]
        public CacheType CacheType
        {
            get
            {
                return _cacheType;
            }
            set
            {
                if (_cacheType == value)
                    return;

                _cacheType = value;
                RaisePropertyChanged("CacheType");
            }
        }


        private bool _useDefault;
        [SerializorProperty("uD")]
        public bool UseDefault
        {
            get
            {
                return _useDefault;
            }
            set
            {
                if (_useDefault == value)
                    return;

                _useDefault = value;
                RaisePropertyChanged("UseDefault");
            }
        }

        /// <summary>
        /// The field name differs from the property. It is serialized under "cdP" and is 0 days
        /// unless set, while the default maps use 365 or 99999.
        /// </summary>
        private int _cacheDaysPersist;
        [SerializorProperty("cdP")]
        public int DaysPersist
        {
            get
            {
                return _cacheDaysPersist;
            }
            set
            {
                if (_cacheDaysPersist == value)
                    return;

                _cacheDaysPersist = value;
                RaisePropertyChanged("DaysPersist");
            }
        }

        private bool _cacheCompress;
        [SerializorProperty("cCmp")]
        public bool CacheCompress
        {
            get
            {
                return _cacheCompress;
            }
            set
            {
                if (_cacheCompress == value)
                    return;

                _cacheCompress = value;
                RaisePropertyChanged("CacheCompress");
            }
        }
    }
}
