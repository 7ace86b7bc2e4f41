using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.Execution
{
    /// <summary>
    /// The session an executing service keeps for one client: its connections and settings and
    /// the client's administration collections, held as XML so that each command run gets its own
    /// copy of them (a run-time session) without reading the database again.
    /// </summary>
    public abstract class ExecutionSessionBase : IExecutionSession
    {
        public Guid? ClientID { get; set; }

        public ConnectionStrings ConnectionStrings { get; set; }

        public DatabaseConnectionDetails ConnectionObjects { get; set; }

        /// <summary>
        /// The collections loaded, keyed by collection type name.
        /// </summary>
        public Dictionary<string, SessionCollectionXML> SessionCollections { get; set; } = new Dictionary<string, SessionCollectionXML>();

        public DateTime? LastConfigCheck { get; set; }

        public DateTime? LastSessionCheck { get; set; }

        public DateTime? LastSessionRebuid { get; set; }

        /// <summary>
        /// Seconds past which a query counts as long running.
        /// </summary>
        public int LongRunningQueryLimit { get; set; }

        public bool IsRealtimeServicesEnabled { get; set; }

        public FileOutputWriter OutputWriter { get; set; }

        /// <summary>
        /// Set by the executing service from the licence.
        /// </summary>
        public bool IsDemoLicense { get; set; }

        public List<ConfigSetting> ConfigurationSettings { get; set; } = new List<ConfigSetting>();

        /// <summary>
        /// Loads the client's administration collections (see LoadCollection).
        /// </summary>
        public abstract void LoadSessionCollections();

        /// <summary>
        /// A copy of the session for one command run (see GetRunTimeSessionBase).
        /// </summary>
        public abstract IExecutionSession GetRunTimeSession(bool includeSessionCollections, List<ConfigSetting> configSettings);

        /// <summary>
        /// Reads collection <typeparamref name="T"/> from the operational database and keeps its
        /// XML, replacing any copy held.
        /// </summary>
        protected void LoadCollection<T>(string opsConnection) where T : ISerializationCollection
        {
            var collection = CollectionPersistence.GetObjectCollection<T>(opsConnection);
            var key = typeof(T).FullName;
            if (collection == null)
            {
                SessionCollections.Remove(key);
                return;
            }

            SessionCollections[key] = new SessionCollectionXML
            {
                CollectionType = typeof(T).AssemblyQualifiedName,
                XML = collection.GetXML(new Dictionary<string, object>()),
            };
        }

        /// <summary>
        /// New session objects holding a fresh copy of every collection kept, with the session's
        /// details added.
        /// </summary>
        public SessionObjects GetSessionObjects()
        {
            var session = new SessionObjects();
            foreach (var collectionXML in SessionCollections.Values.Where(c => c.XML != null))
            {
                if (Deserializor.Deserialize(collectionXML.XML) is ISerializationCollection collection)
                {
                    session.AddSerializationCollection(collection);
                }
            }

            AddDetailsToSessionObjects(session);
            return session;
        }

        /// <summary>
        /// Adds the session's own details to new session objects; nothing at this level.
        /// </summary>
        protected virtual void AddDetailsToSessionObjects(SessionObjects session)
        {
        }

        /// <summary>
        /// Copies this session's connections and settings into <paramref name="session"/>, with the
        /// configuration settings given, and the collections when asked.
        /// </summary>
        protected void GetRunTimeSessionBase(ExecutionSessionBase session, bool includeSessionCollections, List<ConfigSetting> configSettings)
        {
            session.ClientID = ClientID;
            session.ConnectionStrings = ConnectionStrings;
            session.ConnectionObjects = ConnectionObjects?.Clone(false, null);
            session.LastConfigCheck = LastConfigCheck;
            session.LastSessionCheck = LastSessionCheck;
            session.LastSessionRebuid = LastSessionRebuid;
            session.LongRunningQueryLimit = LongRunningQueryLimit;
            session.IsRealtimeServicesEnabled = IsRealtimeServicesEnabled;
            session.OutputWriter = OutputWriter;
            session.IsDemoLicense = IsDemoLicense;
            session.ConfigurationSettings = configSettings ?? new List<ConfigSetting>();
            if (includeSessionCollections)
            {
                session.SessionCollections = new Dictionary<string, SessionCollectionXML>(SessionCollections);
            }
        }

        /// <summary>
        /// The client configuration setting of that name (case ignored) as <typeparamref name="T"/>;
        /// the type's default when it is missing or empty.
        /// </summary>
        public T GetClientConfigSetting<T>(string name)
        {
            var setting = ConfigurationSettings?.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
            if (setting == null || string.IsNullOrEmpty(setting.Value))
            {
                return default;
            }

            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type == typeof(string))
            {
                return (T)(object)setting.Value;
            }

            var converter = TypeDescriptor.GetConverter(type);
            return (T)converter.ConvertFromInvariantString(setting.Value);
        }
    }
}
