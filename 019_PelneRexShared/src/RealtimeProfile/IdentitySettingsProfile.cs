/*
 * Holds a realtime profile's identity settings as serializable objects: a master key name and
 * observable lists of alias keys, alternative keys and identity parameter profiles. The same file
 * also defines the standalone KeyValueProfile and ParameterToDataMappingProfile types. Every
 * setter returns early when the new value equals the old one and otherwise calls
 * RaisePropertyChanged with the property name. Each list property keeps one CollectionChanged
 * subscription on its current list. The handler for that list links added items back to this
 * IdentitySettingsProfile through ParentIDSettingsProfile, unlinks removed items and then calls
 * PropogateEditStatus.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace PelneRex.Shared.RealtimeProfile
{
    public class IdentitySettingsProfile : SerializorBase
    {
        private string _masterKeyName;
        private ObservableCollection<AliasKey> _masterKeyAliases;
        private ObservableCollection<AlternativeKey> _alternativeKeys;
        private ObservableCollection<IdentityParametersProfile> _identityParameters;

        /// <summary>
        /// The master key name is written to the field, so construction raises no MasterKeyName
        /// notification. The three lists go through their setters, so each list has its
        /// CollectionChanged handler attached before the constructor returns.
        /// </summary>
        public IdentitySettingsProfile()
        {
            _masterKeyName = "CustomerID";
            MasterKeyAliases = new ObservableCollection<AliasKey>()
            {
                new AliasKey(),
            };
            AlternativeKeys = new ObservableCollection<AlternativeKey>()
            {
                new AlternativeKey(),
            };
            IdentityParameters = new ObservableCollection<IdentityParametersProfile>()
            {
                new IdentityParametersProfile()
            };
        }

        /// <summary>
        /// Plain auto-property marked as the parent link; assigning it raises no change
        /// notification.
        /// </summary>
        [ParentSerializorObject]
        public RealtimeProfile ParentProfile { get; set; }

        /// <summary>
        /// Strings compare by value with ==, so assigning an equal string raises nothing. Unlike
        /// the list properties, this attribute does not set PropogateSaveStatus.
        /// </summary>
        [SerializorProperty("mK")]
        public string MasterKeyName
        {
            get
            {
                return _masterKeyName;
            }
            set
            {
                if (_masterKeyName == value)
                {
                    return;
                }

                _masterKeyName = value;
                RaisePropertyChanged(nameof(MasterKeyName));
            }
        }

        /// <summary>
        /// Lists compare by reference, so reassigning the same list returns before the subscription
        /// is touched and the handler is never attached twice. The old list loses the handler
        /// first, so its later edits stop reaching this profile. Items already in the new list are
        /// not relinked here; only later Add and Remove events set or clear their parent. Assigning
        /// null leaves no subscription.
        /// </summary>
        [SerializorProperty("mkA", PropogateSaveStatus = true)]
        public ObservableCollection<AliasKey> MasterKeyAliases
        {
            get
            {
                return _masterKeyAliases;
            }
            set
            {
                if (_masterKeyAliases == value)
                {
                    return;
                }
                if (_masterKeyAliases != null)
                {
                    _masterKeyAliases.CollectionChanged -= _masterKeyAliases_CollectionChanged;
                }
                _masterKeyAliases = value;
                if (_masterKeyAliases != null)
                {
                    _masterKeyAliases.CollectionChanged += _masterKeyAliases_CollectionChanged;
                }
                RaisePropertyChanged(nameof(MasterKeyAliases));
            }
        }

        /// <summary>
        /// Runs on every change to the current alias list. Add sets ParentIDSettingsProfile on each
        /// item in NewItems, and Remove clears it on each item in OldItems. Replace, Move and Reset
        /// change no links, but every action, these included, ends in PropogateEditStatus. Example:
        /// aliases.Add(new AliasKey()) raises one Add event, the new key is linked to this profile,
        /// and the edit status is then propagated.
        /// </summary>
        void _masterKeyAliases_CollectionChanged(
		    object sender,
		    NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    var newItem = item as AliasKey;
                    newItem.ParentIDSettingsProfile = this;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems)
                {
                    (item as AliasKey).ParentIDSettingsProfile = null;
                }
            }

            PropogateEditStatus();
        }

        /// <summary>
        /// Same subscription swap as MasterKeyAliases: the handler is taken off the old list before
        /// it is put on the new one.
        /// </summary>
        [SerializorProperty("aK", PropogateSaveStatus = true)]
        public ObservableCollection<AlternativeKey> AlternativeKeys
        {
            get
            {
                return _alternativeKeys;
            }
            set
            {
                if (_alternativeKeys == value)
                {
                    return;
                }
                if (_alternativeKeys != null)
                {
                    _alternativeKeys.CollectionChanged -= _alternativeKeys_CollectionChanged;
                }
                _alternativeKeys = value;
                if (_alternativeKeys != null)
                {
                    _alternativeKeys.CollectionChanged += _alternativeKeys_CollectionChanged;
                }
                RaisePropertyChanged(nameof(AlternativeKeys));
            }
        }

        /// <summary>
        /// Mirrors the alias handler for AlternativeKey items. It links items on Add and unlinks
        /// them on Remove, then calls PropogateEditStatus for any action.
        /// </summary>
        void _alternativeKeys_CollectionChanged(
		    object sender,
		    NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    var newItem = item as AlternativeKey;
                    newItem.ParentIDSettingsProfile = this;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems)
                {
                    (item as AlternativeKey).ParentIDSettingsProfile = null;
                }
            }

            PropogateEditStatus();
        }

        /// <summary>
        /// Same pattern for the identity parameter list. Each IdentityParametersProfile is linked
        /// through its own ParentIDSettingsProfile property.
        /// </summary>
        [SerializorProperty("idpM", PropogateSaveStatus = true)]
        public ObservableCollection<IdentityParametersProfile> IdentityParameters
        {
            get
            {
                return _identityParameters;
            }
            set
            {
                if (_identityParameters == value)
                {
                    return;
                }
                if (_identityParameters != null)
                {
                    _identityParameters.CollectionChanged -= _identityParameters_CollectionChanged;
                }
                _identityParameters = value;
                if (_identityParameters != null)
                {
                    _identityParameters.CollectionChanged += _identityParameters_CollectionChanged;
                }
                RaisePropertyChanged(nameof(IdentityParameters));
            }
        }

        /// <summary>
        /// Links added parameter profiles and unlinks removed ones, then propagates the edit status
        /// whatever the action was.
        /// </summary>
        void _identityParameters_CollectionChanged(
		    object sender,
		    NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    var newItem = item as IdentityParametersProfile;
                    newItem.ParentIDSettingsProfile = this;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems)
                {
                    (item as IdentityParametersProfile).ParentIDSettingsProfile = null;
                }
            }

            PropogateEditStatus();
        }
    }

    /// <summary>
    /// One alternative name for the master key. Its parent is set or cleared only by the alias list
    /// handler in IdentitySettingsProfile.
    /// </summary>
    public class AliasKey : SerializorBase
    {
        [ParentSerializorObject]
        public IdentitySettingsProfile ParentIDSettingsProfile { get; set; }

        [SerializorProperty("alK")]
        public string AKey
        {
            get
            {
                return _aliasKey;
            }
            set
            {
                if (_aliasKey == value)
                {
                    return;
                }

                _aliasKey = value;
                RaisePropertyChanged(nameof(AKey));
            }
        }

        /// <summary>
        /// Initialized on the field rather than through AKey, so the placeholder text raises no
        /// property change.
        /// </summary>
        private string _aliasKey = "MasterKeyAlternativeName";
    }

    /// <summary>
    /// One additional key name. Its parent is set or cleared only by the alternative key list
    /// handler in IdentitySettingsProfile.
    /// </summary>
    public class AlternativeKey : SerializorBase
    {
        [ParentSerializorObject]
        public IdentitySettingsProfile ParentIDSettingsProfile { get; set; }

        [SerializorProperty("altK")]
        public string AltKey
        {
            get
            {
                return _altKey;
            }
            set
            {
                if (_altKey == value)
                {
                    return;
                }

                _altKey = value;
                RaisePropertyChanged(nameof(AltKey));
            }
        }

        /// <summary>
        /// Field initializer, so the placeholder raises no AltKey notification.
        /// </summary>
        private string _altKey = "AdditionalKey";
    }

    /// <summary>
    /// Stores a Key, a single Value and a list of Values independently; nothing here keeps Value
    /// and Values in step. The parent link is typed as RealtimeProfile.
    /// </summary>
    public class KeyValueProfile : SerializorBase
    {
        private string _key;
        private string _value;
        private List<string> _values;

        [ParentSerializorObject]
        public RealtimeProfile ParentRTProfile { get; set; }

        [SerializorProperty("k")]
        public string Key
        {
            get
            {
                return _key;
            }
            set
            {
                if (_key == value)
                {
                    return;
                }

                _key = value;
                RaisePropertyChanged(nameof(Key));
            }
        }

        [SerializorProperty("v")]
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (_value == value)
                {
                    return;
                }

                _value = value;
                RaisePropertyChanged(nameof(Value));
            }
        }

        /// <summary>
        /// Values is a plain List, so adding to or removing from it in place raises no
        /// notification. Only assigning a different list instance does.
        /// </summary>
        [SerializorProperty("vs")]
        public List<string> Values
        {
            get
            {
                return _values;
            }
            set
            {
                if (_values == value)
                {
                    return;
                }

                _values = value;
                RaisePropertyChanged(nameof(Values));
            }
        }

    }

    /// <summary>
    /// Pairs a parameter name with a CALName under an ApplicationSettingsProfile parent. Both
    /// strings start as placeholder text from field initializers, which bypass the setters.
    /// </summary>
    public class ParameterToDataMappingProfile : SerializorBase
    {
        [ParentSerializorObject]
        public ApplicationSettingsProfile ParentSettingsProfile { get; set; }

        [SerializorProperty("pN")]
        public string ParameterName
        {
            get
            {
                return _parameterName;
            }
            set
            {
                if (_parameterName == value)
                {
                    return;
                }

                _parameterName = value;
                RaisePropertyChanged(nameof(ParameterName));
            }
        }

        [SerializorProperty("cN")]
        public string CALName
        {
            get
            {
                return _cALName;
            }
            set
            {
                if (_cALName == value)
                {
                    return;
                }

                _cALName = value;
                RaisePropertyChanged(nameof(CALName));
            }
        }

        private string _parameterName = "ExampleField";

        private string _cALName = "AttributeCacheName";
    }
}
