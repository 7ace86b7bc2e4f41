/*
 * Describes one plugin entry of a realtime profile as a tree of serializable objects.
 * PluginsProfile owns a factory config, a plugin type config with its context filters, and a list
 * of key/value plugin settings. Each child has a ParentSerializorObject link back to its owner.
 * Constructors set that link for defaults built in field initializers, single-object setters set
 * it for replacements, and CollectionChanged handlers set it for list adds and removes. A new
 * PluginsProfile therefore starts with one factory, one type holding one filter, and one setting,
 * each already linked to its parent.
 */
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;

namespace PelneRex.Shared.RealtimeProfile
{
    public class PluginsProfile : SerializorBase
    {
        private string _pluginName = Globalization.Shared.CustomPluginName;
        /// <summary>
        /// Field initializers bypass the setters, so the constructor links this default factory
        /// to this profile.
        /// </summary>
        private PluginFactoryProfileConfig _factory = new PluginFactoryProfileConfig();
        /// <summary>
        /// Order matters here. PluginTypeProfileConfig's constructor first builds and hooks its own
        /// default filter list. This object initializer then sets PluginFilterOperator to Include
        /// and replaces PluginFilters through the setter, which moves the handler to the new list.
        /// The new list's filter was added before that hook, so its parent comes from the loop in
        /// the PluginsProfile constructor.
        /// </summary>
        private PluginTypeProfileConfig _pluginType = new PluginTypeProfileConfig()
        {
            PluginFilterOperator = PluginContentFilter.Include,
            PluginFilters = new ObservableCollection<PluginContextFilter>
            {
                new PluginContextFilter
                {
                    PluginFilter = "PluginFilter"
                }
            }
        };
        /// <summary>
        /// This default list is assigned to the field, not through the setter, so the constructor
        /// attaches its CollectionChanged handler.
        /// </summary>
        private ObservableCollection<PluginSettingsConfig> _pluginSettings = new ObservableCollection<PluginSettingsConfig>()
        {
            new PluginSettingsConfig()
        };
        /// <summary>
        /// Defaults to false; nothing in these classes ties it to PluginType.PluginTypeName.
        /// </summary>
        private bool _isPreDecision;

        /// <summary>
        /// Field initializers run before this body, so the defaults exist but are not yet linked.
        /// The constructor links the factory and the type to this profile and each default filter
        /// to the type. The settings list is hooked before its existing item is linked by hand,
        /// because the handler only sees items added later.
        /// </summary>
        public PluginsProfile()
        {
            _factory.ParentProfile = this;
            _pluginType.ParentProfile = this;
            foreach (var filter in _pluginType.PluginFilters)
                filter.ParentPluginType = _pluginType;
            _pluginSettings.CollectionChanged += _pluginSettings_CollectionChanged;
            foreach (var setting in _pluginSettings)
                setting.ParentPluginsProfile = this;
        }

        /// <summary>
        /// Auto-property parent link; setting it raises no notification.
        /// </summary>
        [ParentSerializorObject]
        public RealtimeProfile ParentRTProfile { get; set; }

        [SerializorProperty("plgN")]
        public string PluginName
        {
            get
            {
                return _pluginName;
            }
            set
            {
                if (_pluginName == value)
                {
                    return;
                }

                _pluginName = value;
                RaisePropertyChanged(nameof(PluginName));
            }
        }

        /// <summary>
        /// A value-type comparison, so setting the same flag again raises nothing.
        /// </summary>
        [SerializorProperty("ipD")]
        public bool IsPreDecision
        {
            get { return _isPreDecision; }
            set
            {
                if (_isPreDecision == value)
                {
                    return;
                }

                _isPreDecision = value;
                RaisePropertyChanged(nameof(IsPreDecision));
            }
        }

        /// <summary>
        /// Links the incoming factory to this profile; a null assignment is stored and skips the
        /// link. The replaced factory's ParentProfile is left as it was.
        /// </summary>
        [SerializorProperty("plgF", PropogateSaveStatus = true)]
        public PluginFactoryProfileConfig Factory
        {
            get
            {
                return _factory;
            }
            set
            {
                if (_factory == value)
                {
                    return;
                }
                _factory = value;
                if (_factory != null)
                {
                    _factory.ParentProfile = this;
                }
                RaisePropertyChanged(nameof(Factory));
            }
        }

        /// <summary>
        /// Same linking as Factory. Filters inside the incoming type keep the ParentPluginType they
        /// already had, because only the type's own handler and constructor set that link.
        /// </summary>
        [SerializorProperty("plgT", PropogateSaveStatus = true)]
        public PluginTypeProfileConfig PluginType
        {
            get
            {
                return _pluginType;
            }
            set
            {
                if (_pluginType == value)
                {
                    return;
                }
                _pluginType = value;
                if (_pluginType != null)
                {
                    _pluginType.ParentProfile = this;
                }
                RaisePropertyChanged(nameof(PluginType));
            }
        }

        /// <summary>
        /// Moves the CollectionChanged subscription from the old list to the new one. The reference
        /// check returns early, so the same list is never subscribed twice. Items already in the
        /// assigned list are not relinked.
        /// </summary>
        [SerializorProperty("plgS", PropogateSaveStatus = true)]
        public ObservableCollection<PluginSettingsConfig> PluginSettings
        {
            get
            {
                return _pluginSettings;
            }
            set
            {
                if (_pluginSettings == value)
                {
                    return;
                }
                if (_pluginSettings != null)
                {
                    _pluginSettings.CollectionChanged -= _pluginSettings_CollectionChanged;
                }
                _pluginSettings = value;
                if (_pluginSettings != null)
                {
                    _pluginSettings.CollectionChanged += _pluginSettings_CollectionChanged;
                }
                RaisePropertyChanged(nameof(PluginSettings));
            }
        }

        /// <summary>
        /// Add links each new PluginSettingsConfig to this profile, and Remove unlinks each old
        /// one. Every action then ends in PropogateEditStatus, including Replace, Move and Reset,
        /// which change no links.
        /// </summary>
        void _pluginSettings_CollectionChanged(
		    object sender,
		    NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    var newItem = item as PluginSettingsConfig;
                    newItem.ParentPluginsProfile = this;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems)
                {
                    (item as PluginSettingsConfig).ParentPluginsProfile = null;
                }
            }

            PropogateEditStatus();
        }
    }

    /// <summary>
    /// Names the assembly and the factory type for the plugin. Both start as descriptive
    /// placeholder text until set through the properties.
    /// </summary>
    public class PluginFactoryProfileConfig : SerializorBase
    {
        private string _pluginAssembly = "Assembly DLL containing plugin code";
        private string _pluginFactoryType = "Custom plugin class";

        [ParentSerializorObject]
        public PluginsProfile ParentProfile { get; set; }

        [SerializorProperty("plgA")]
        public string Assembly
        {
            get
            {
                return _pluginAssembly;
            }
            set
            {
                if (_pluginAssembly == value)
                {
                    return;
                }

                _pluginAssembly = value;
                RaisePropertyChanged(nameof(Assembly));
            }
        }

        [SerializorProperty("plgT")]
        public string FactoryType
        {
            get
            {
                return _pluginFactoryType;
            }
            set
            {
                if (_pluginFactoryType == value)
                {
                    return;
                }

                _pluginFactoryType = value;
                RaisePropertyChanged(nameof(FactoryType));
            }
        }
    }

    /// <summary>
    /// Holds the plugin type name, an include/exclude style operator and the list of context
    /// filters it applies. Each filter is linked back to this object through ParentPluginType.
    /// </summary>
    public class PluginTypeProfileConfig : SerializorBase
    {
        private string _pluginTypeName = "Predecision";
        /// <summary>
        /// Assigned to the field, so the constructor attaches the handler to this default list.
        /// </summary>
        private ObservableCollection<PluginContextFilter> _pluginFilters = new ObservableCollection<PluginContextFilter>
        {
            new PluginContextFilter
            {
                PluginFilter = "PluginFilter"
            }
        };
        /// <summary>
        /// Has no initializer, so it holds the enum's default value until set; the default type
        /// built by PluginsProfile sets Include explicitly.
        /// </summary>
        private PluginContentFilter _filterOperator;

        /// <summary>
        /// Links the single default filter to this type. A later PluginFilters assignment moves the
        /// handler to whichever list is assigned.
        /// </summary>
        public PluginTypeProfileConfig()
        {
            _pluginFilters.CollectionChanged += _pluginFilters_CollectionChanged;
            foreach (var filter in _pluginFilters)
                filter.ParentPluginType = this;
        }

        [ParentSerializorObject]
        public PluginsProfile ParentProfile { get; set; }

        [SerializorProperty("plgTn")]
        public string PluginTypeName
        {
            get
            {
                return _pluginTypeName;
            }
            set
            {
                if (_pluginTypeName == value)
                {
                    return;
                }

                _pluginTypeName = value;
                RaisePropertyChanged(nameof(PluginTypeName));
            }
        }

        [SerializorProperty("fltOp")]
        public PluginContentFilter PluginFilterOperator
        {
            get { return _filterOperator; }
            set
            {
                if (_filterOperator == value)
                {
                    return;
                }

                _filterOperator = value;
                RaisePropertyChanged(nameof(PluginFilterOperator));
            }
        }

        /// <summary>
        /// Reference check first, then the handler is moved from the old list to the new one.
        /// Filters already in the new list keep their current ParentPluginType.
        /// </summary>
        [SerializorProperty("pF", PropogateSaveStatus = true)]
        public ObservableCollection<PluginContextFilter> PluginFilters
        {
            get
            {
                return _pluginFilters;
            }
            set
            {
                if (_pluginFilters == value)
                {
                    return;
                }
                if (_pluginFilters != null)
                {
                    _pluginFilters.CollectionChanged -= _pluginFilters_CollectionChanged;
                }
                _pluginFilters = value;
                if (_pluginFilters != null)
                {
                    _pluginFilters.CollectionChanged += _pluginFilters_CollectionChanged;
                }
                RaisePropertyChanged(nameof(PluginFilters));
            }
        }

        /// <summary>
        /// Links added filters to this type and unlinks removed ones. PropogateEditStatus runs
        /// after every action.
        /// </summary>
        void _pluginFilters_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    var newItem = item as PluginContextFilter;
                    newItem.ParentPluginType = this;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems)
                {
                    (item as PluginContextFilter).ParentPluginType = null;
                }
            }

            PropogateEditStatus();
        }
    }

    /// <summary>
    /// One key/value setting for the plugin. It is linked to its PluginsProfile by that profile's
    /// constructor or list handler, and both strings start as placeholder text.
    /// </summary>
    public class PluginSettingsConfig : SerializorBase
    {
        private string _key = "RealtimePluginSetting";
        private string _value = "Setting Value";

        [ParentSerializorObject]
        public PluginsProfile ParentPluginsProfile { get; set; }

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
    }

    /// <summary>
    /// A filter created without an initializer has a null PluginFilter. The defaults built in this
    /// file set it to placeholder text.
    /// </summary>
    public class PluginContextFilter : SerializorBase
    {
        private string _pluginFilter;

        [ParentSerializorObject]
        public PluginTypeProfileConfig ParentPluginType { get; set; }

        [SerializorProperty("plgF")]
        public string PluginFilter
        {
            get
            {
                return _pluginFilter;
            }
            set
            {
                if (_pluginFilter == value)
                {
                    return;
                }

                _pluginFilter = value;
                RaisePropertyChanged(nameof(PluginFilter));
            }
        }
    }
}
