/*
 * Holds a realtime profile's queue configuration. That covers five queue path strings with
 * placeholder defaults, a flag for the cache output queue, and two QueueSettingsProfile objects
 * for the client and listener queues. Each QueueSettingsProfile names an assembly and a type and
 * holds a collection of KeyValueProfile settings. Every setter returns early on an equal value and
 * otherwise calls RaisePropertyChanged. Unlike the identity and plugin lists, none of these
 * properties keeps parent links or listens for collection changes.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Collections.ObjectModel;

namespace PelneRex.Shared.RealtimeProfile
{
    /// <summary>
    /// Has no parent link, and all three fields start null. Readers of Assembly, Type or Settings
    /// must allow for null until values are assigned.
    /// </summary>
    public class QueueSettingsProfile : SerializorBase
    {
        private string _assembly;
        private string _type;
        private ObservableCollection<KeyValueProfile> _settings;

        [SerializorProperty("a")]
        public string Assembly
        {
            get
            {
                return _assembly;
            }
            set
            {
                if (_assembly == value)
                {
                    return;
                }

                _assembly = value;
                RaisePropertyChanged(nameof(Assembly));
            }
        }

        [SerializorProperty("t")]
        public string Type
        {
            get
            {
                return _type;
            }
            set
            {
                if (_type == value)
                {
                    return;
                }

                _type = value;
                RaisePropertyChanged(nameof(Type));
            }
        }

        /// <summary>
        /// Only a reference check. Adding or removing entries in the current collection raises
        /// nothing from this class and sets no parent on the KeyValueProfile items, whose
        /// ParentRTProfile is typed RealtimeProfile. The attribute does not set
        /// PropogateSaveStatus.
        /// </summary>
        [SerializorProperty("s")]
        public ObservableCollection<KeyValueProfile> Settings
        {
            get
            {
                return _settings;
            }
            set
            {
                if (_settings == value)
                {
                    return;
                }

                _settings = value;
                RaisePropertyChanged(nameof(Settings));
            }
        }
    }

    public class QueuesProfile : SerializorBase
    {
        /// <summary>
        /// Placeholder queue names set on the fields, so they raise no notifications at
        /// construction; each path setter replaces its own value independently.
        /// </summary>
        private string _formQueuePath = "NORTALIAWebFormSubmission";
        private string _eventsQueuePath = "NORTALIAWebEvents";
        private string _cacheOutputQueuePath = "NORTALIAWebCacheData";
        private string _listenerQueuePath = "NORTALIAListenerQueue";
        private string _recommendationsQueuePath = "NORTALIAWebRecommendations";
        /// <summary>
        /// Defaults to false. CacheOutputQueuePath keeps its value whether or not this flag is set.
        /// </summary>
        private bool _cacheOutputQueueEnabled;

        /// <summary>
        /// Both settings objects exist from construction, but their Assembly, Type and Settings are
        /// still null.
        /// </summary>
        private QueueSettingsProfile _clientQueueSettings = new QueueSettingsProfile();
        private QueueSettingsProfile _listenerQueueSettings = new QueueSettingsProfile();

        [ParentSerializorObject]
        public RealtimeProfile ParentProfile { get; set; }

        [SerializorProperty("fqP")]
        public string FormQueuePath
        {
            get
            {
                return _formQueuePath;
            }
            set
            {
                if (_formQueuePath == value)
                {
                    return;
                }

                _formQueuePath = value;
                RaisePropertyChanged(nameof(FormQueuePath));
            }
        }

        [SerializorProperty("eqP")]
        public string EventsQueuePath
        {
            get
            {
                return _eventsQueuePath;
            }
            set
            {
                if (_eventsQueuePath == value)
                {
                    return;
                }

                _eventsQueuePath = value;
                RaisePropertyChanged(nameof(EventsQueuePath));
            }
        }

        [SerializorProperty("coqE")]
        public bool CacheOutputQueueEnabled
        {
            get
            {
                return _cacheOutputQueueEnabled;
            }
            set
            {
                if (_cacheOutputQueueEnabled == value)
                {
                    return;
                }

                _cacheOutputQueueEnabled = value;
                RaisePropertyChanged(nameof(CacheOutputQueueEnabled));
            }
        }

        [SerializorProperty("coqP")]
        public string CacheOutputQueuePath
        {
            get
            {
                return _cacheOutputQueuePath;
            }
            set
            {
                if (_cacheOutputQueuePath == value)
                {
                    return;
                }

                _cacheOutputQueuePath = value;
                RaisePropertyChanged(nameof(CacheOutputQueuePath));
            }
        }

        [SerializorProperty("lqP")]
        public string ListenerQueuePath
        {
            get
            {
                return _listenerQueuePath;
            }
            set
            {
                if (_listenerQueuePath == value)
                {
                    return;
                }

                _listenerQueuePath = value;
                RaisePropertyChanged(nameof(ListenerQueuePath));
            }
        }

        [SerializorProperty("rqP")]
        public string RecommendationsQueuePath
        {
            get
            {
                return _recommendationsQueuePath;
            }
            set
            {
                if (_recommendationsQueuePath == value)
                {
                    return;
                }

                _recommendationsQueuePath = value;
                RaisePropertyChanged(nameof(RecommendationsQueuePath));
            }
        }

        /// <summary>
        /// Replacing the object raises only ClientQueueSettings. Edits inside the settings object
        /// are raised by that object's own setters, not here. Unlike the plugin child objects, this
        /// attribute does not set PropogateSaveStatus.
        /// </summary>
        [SerializorProperty("cqS")]
        public QueueSettingsProfile ClientQueueSettings
        {
            get
            {
                return _clientQueueSettings;
            }
            set
            {
                if (_clientQueueSettings == value)
                {
                    return;
                }

                _clientQueueSettings = value;
                RaisePropertyChanged(nameof(ClientQueueSettings));
            }
        }

        /// <summary>
        /// Same as ClientQueueSettings: a reference check, then one notification, with no parent
        /// link and no PropogateSaveStatus.
        /// </summary>
        [SerializorProperty("lqS")]
        public QueueSettingsProfile ListenerQueueSettings
        {
            get
            {
                return _listenerQueueSettings;
            }
            set
            {
                if (_listenerQueueSettings == value)
                {
                    return;
                }

                _listenerQueueSettings = value;
                RaisePropertyChanged(nameof(ListenerQueueSettings));
            }
        }
    }
}
