/*
 * Holds the connection settings for an Azure Event Hubs queue, checks them, and hands them to a
 * queue factory that is loaded by name from a server assembly. Each setting is a serialized
 * property whose setter raises a change notification only when the value really changes.
 * GetInstanceFactory, GetInstance and GetConnectivityTester all start by loading that factory and
 * initializing it with the same five key/value settings. GetInstanceFactoryConfiguration instead
 * writes the assembly, type name and settings to JSON. Validation always checks the hub name, then
 * either the namespace (identity authentication) or the connection string.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Queues;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;

namespace PelneRex.Azure.Shared.AzureEventHubs
{
    /// <summary>
    /// The Connector for the Azure Event Hubs respectively.
    /// Store all the save connector model.
    /// </summary>
    public class AzureEventHubsConnector : QueueConnectorBase
    {
        public override string DisplayName => Plugins.Globalization.Shared.AzureEventHubs;
        public override string SubTypeName => "Azure Event Hubs Connector";

        /// <summary>
        /// Indicates whether this queue supports personalized content.
        /// </summary>
        public override bool IsPersonalizedContentSupported => false;

        /// <summary>
        /// Adds Event Hubs issues to the list returned by the base class. The hub name is checked
        /// first, then one authentication branch. For example, with identity authentication on and
        /// an empty namespace, only the namespace message is added, and the connection string is
        /// not looked at.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;

                // A whitespace-only name counts as empty. The length limit is checked only for a
                // non-empty name, so a name of 101 characters adds the "exceed" issue.
                if (string.IsNullOrWhiteSpace(this._currentEventHubName))
                {
                    issues.Add(Plugins.Validation.PluginValidationIssue.EmptyEventHubName());
                }
                else if (this._currentEventHubName.Length > 100)
                {
                    issues.Add(Plugins.Validation.PluginValidationIssue.ExceedEventHubName());
                }

                if (!UseAzureIdentityAuthentication)
                {
                    if (string.IsNullOrWhiteSpace(this._currentEventHubConnectionString))
                    {
                        issues.Add(Plugins.Validation.PluginValidationIssue.EmptyConnectionString());
                    }
                    else
                    {
                        var connectionString = this._currentEventHubConnectionString.ToLower();

                        if (!connectionString.Contains("endpoint=sb://") || !connectionString.Contains("sharedaccesskeyname=") || !connectionString.Contains("sharedaccesskey="))
                        {
                            issues.Add(Plugins.Validation.PluginValidationIssue.InvalidConnectionString());
                        }
                    }
                }
                else
                {
                    // In identity mode only the namespace is required.
                    if (string.IsNullOrEmpty(_namespaceName))
                    {
                        issues.Add("Please provide Event Hub namespace name");
                    }
                }

                return issues;
            }
        }

        /// <summary>
        /// Used both to load the factory at runtime and to write the JSON configuration, so both
        /// paths point at the same factory class.
        /// </summary>
        private const string ExecutionAssembly = "PelneRex.Azure.Server";
        private const string ExecutionFactoryClass = "PelneRex.Azure.Server.AzureEventHubs.AzureEventHubsFactory";

        /// <summary>
        /// Serialized under the short key "eHc". As in the other setters, an unchanged value
        /// returns early, so no change notification is raised.
        /// </summary>
        [SerializorProperty("eHc")]
        public string EventHubConnectionString
        {
            get => this._currentEventHubConnectionString;
            set
            {
                if (this._currentEventHubConnectionString == value)
                {
                    return;
                }
                this._currentEventHubConnectionString = value;
                this.RaisePropertyChanged(nameof(EventHubConnectionString));
            }
        }

        private const string DefaultTestHubName = "rpitest";
        /// <summary>
        /// The name starts at the constant, so a new connector passes the empty-name check until
        /// the name is cleared.
        /// </summary>
        private string _currentEventHubName = DefaultTestHubName;

        /// <summary>
        /// The factory receives this value under the key "EventHubName", not under the property
        /// name.
        /// </summary>
        [SerializorProperty("eHn")]
        public string TestEventHubName
        {
            get => this._currentEventHubName;
            set
            {
                if (this._currentEventHubName == value)
                {
                    return;
                }
                this._currentEventHubName = value;
                this.RaisePropertyChanged(nameof(TestEventHubName));
            }
        }

        string _currentEventHubConnectionString;

        bool _useAzureIdentityAuthentication;

        [SerializorProperty("uIa")]
        public bool UseAzureIdentityAuthentication
        {
            get => this._useAzureIdentityAuthentication;
            set
            {
                if (this._useAzureIdentityAuthentication == value)
                {
                    return;
                }
                this._useAzureIdentityAuthentication = value;
                this.RaisePropertyChanged(nameof(UseAzureIdentityAuthentication));
            }
        }

        string _namespaceName;

        [SerializorProperty("nSn")]
        public string NamespaceName
        {
            get => this._namespaceName;
            set
            {
                if (this._namespaceName == value)
                {
                    return;
                }
                this._namespaceName = value;
                this.RaisePropertyChanged(nameof(NamespaceName));
            }
        }

        /// <summary>
        /// Passed to the factory as a decimal string, for example "3600" with the default value.
        /// </summary>
        [SerializorProperty("dStP")]
        public int DefaultStartPosition
        {
            get => this._DefaultStartPosition;
            set
            {
                if (this._DefaultStartPosition == value)
                {
                    return;
                }
                this._DefaultStartPosition = value;
                this.RaisePropertyChanged(nameof(DefaultStartPosition));
            }
        }

        private int _DefaultStartPosition = 3600;      // By default we are setting the start time to be 1 hour

        /// <summary>
        /// Loads the factory class by assembly and type name, then initializes it before returning
        /// it. Booleans are passed as "True" or "False" through ToString.
        /// </summary>
        public override IQueueInstanceFactory GetInstanceFactory()
        {
            var factory = (IQueueInstanceFactory)PluginHelper.GetClass(ExecutionAssembly, ExecutionFactoryClass);

            // The keys and values here must stay the same as in GetFactorySettings. A factory
            // initialized here and one rebuilt from the JSON configuration then see the same
            // settings.
            factory.Initialize(new List<KeyValueConfig> {
                    new KeyValueConfig()
                    {
                        Key = nameof(EventHubConnectionString),
                        Value = this._currentEventHubConnectionString,
                    },
                    new KeyValueConfig()
                    {
                        Key = "EventHubName",
                        Value = this._currentEventHubName,
                    },
                    new KeyValueConfig()
                    {
                        Key = nameof(UseAzureIdentityAuthentication),
                        Value = this._useAzureIdentityAuthentication.ToString(),
                    },
                    new KeyValueConfig()
                    {
                        Key = nameof(NamespaceName),
                        Value = this._namespaceName,
                    },
                    new KeyValueConfig()
                    {
                        Key = nameof(DefaultStartPosition),
                        Value = this._DefaultStartPosition.ToString()
                    }
                });

            return factory;
        }

        /// <summary>
        /// Produces JSON with the assembly, the factory type and the settings list, which together
        /// are enough to locate and configure the same factory elsewhere.
        /// </summary>
        public override string GetInstanceFactoryConfiguration()
        {
            return JsonConvert.SerializeObject(
                new QueueSettingsConfig()
                {
                    Assembly = ExecutionAssembly,
                    Type = ExecutionFactoryClass,
                    Settings = this.GetFactorySettings()
                });
        }

        /// <summary>
        /// Builds and initializes a factory on every call, then asks it for the instance. A new
        /// CoreQueueErrorHandler is passed, and the partition handler and retain flag are forwarded
        /// unchanged.
        /// </summary>
        public override IQueueInstance GetInstance(string queuePath, QueueFunction function, int lockDuration, IPartitionHandler partitionHander = null, bool retainAndLock = false)
        {
            return
                this.GetInstanceFactory()
                .GetInstance(
                    queuePath,
                    function,
                    lockDuration,
                    new CoreQueueErrorHandler(),
                    partitionHander,
                    retainAndLock);
        }

        /// <summary>
        /// Wraps this connector in a QueueConnectivityTester and sets its WebTester to the tester
        /// from a freshly initialized factory.
        /// </summary>
        public override IConnectivityTester GetConnectivityTester()
        {
            return new QueueConnectivityTester(this)
            {
                WebTester = this.GetInstanceFactory().GetConnectivityTester()
            };
        }

        /// <summary>
        /// Supplies the settings written by GetInstanceFactoryConfiguration, using the same five
        /// keys as GetInstanceFactory.
        /// </summary>
        protected override List<KeyValueConfig> GetFactorySettings()
        {
            return new List<KeyValueConfig> {
                    new KeyValueConfig()
                    {
                        Key = nameof(EventHubConnectionString),
                        Value = this._currentEventHubConnectionString
                    },
                    new KeyValueConfig()
                    {
                        Key = "EventHubName",
                        Value = this._currentEventHubName
                    },
                    new KeyValueConfig()
                    {
                        Key = nameof(UseAzureIdentityAuthentication),
                        Value = this._useAzureIdentityAuthentication.ToString(),
                    },
                    new KeyValueConfig()
                    {
                        Key = nameof(NamespaceName),
                        Value = this._namespaceName,
                    },
                    new KeyValueConfig()
                    {
                        Key = nameof(DefaultStartPosition),
                        Value = this._DefaultStartPosition.ToString()
                    }
                };
        }
    }
}
