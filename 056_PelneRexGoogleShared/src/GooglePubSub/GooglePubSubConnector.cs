/*
 * Configures a Google Pub/Sub queue connector from a project ID and a flag for using the default
 * project, both raising change notifications and checked by validation. To reach queues it loads a
 * factory by assembly and type name through PluginHelper, initializes it with those two settings
 * as key/value pairs, then asks it for queue instances or a connectivity tester. The same names
 * and settings can also be written out as JSON.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Queues;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;
using PelneRex.Plugins.Globalization;
using Googl = PelneRex.Plugins.Globalization.Shared;
using PelneRex.Plugins.Validation;


namespace PelneRex.Google.Shared.GooglePubSub
{
    public class GooglePubSubConnector : QueueConnectorBase
    {
        /// <summary>
        /// GetInstanceFactory and GetInstanceFactoryConfiguration both use these two names to
        /// locate the factory.
        /// </summary>
        public const string ExecutionAssembly = "PelneRex.Google.Server";
        public const string ExecutionFactoryClass = "PelneRex.Google.Server.GooglePubSub.GooglePubSubFactory";
        private bool _useDefaultProjectId;
        private string _projectId;

        public override string DisplayName => Googl.GooglePubSub;

        public override bool IsPersonalizedContentSupported => false;

        public override IQueueInstanceFactory GetInstanceFactory()
        {
            // Each call loads and initializes a new factory, so a setting changed afterwards only
            // applies from the next call.
            var factory = (IQueueInstanceFactory)PluginHelper.GetClass(ExecutionAssembly, ExecutionFactoryClass);
            var settings = GetFactorySettings();
            factory.Initialize(settings);
            return factory;
        }

        protected override List<KeyValueConfig> GetFactorySettings()
        {
            // The flag is sent as bool.ToString(), giving "True" or "False". ProjectId may be null
            // when the default project is used.
            var settings = new List<KeyValueConfig>
            {
                new KeyValueConfig
                {
                    Key = "ProjectId",
                    Value = this._projectId
                },
                new KeyValueConfig
               {
                   Key = "UseDefaultProjectId",
                   Value = this.UseDefaultProjectId.ToString()
               }
            };
            return settings;
        }

        public override string GetInstanceFactoryConfiguration()
        {
            // Writes the assembly, type and settings so the factory can be set up from this JSON
            // alone.
            return JsonConvert.SerializeObject(new QueueSettingsConfig()
            {
                Assembly = ExecutionAssembly,
                Type = ExecutionFactoryClass,
                Settings = GetFactorySettings(),
            });
        }


        public override IQueueInstance GetInstance(string queuePath, QueueFunction function, int lockDuration, IPartitionHandler partitionHander = null, bool retainAndLock = false)
        {
            // A new factory and a new CoreQueueErrorHandler are created per instance; the
            // partition handler and retainAndLock are passed through unchanged.
            return this.GetInstanceFactory().GetInstance(queuePath, function, lockDuration, new CoreQueueErrorHandler(), partitionHander, retainAndLock);
        }

        public override IConnectivityTester GetConnectivityTester()
        {
            // The factory's own tester is attached as WebTester.
            return new QueueConnectivityTester(this)
            {
                WebTester = this.GetInstanceFactory().GetConnectivityTester(),
            };
        }

        public override string SubTypeName
        {
            get
            {
                return "Google PubSub Connector";
            }
        }

        [SerializorProperty("gDp")]
        public bool UseDefaultProjectId
        {
            get => this._useDefaultProjectId;
            set
            {
                // Assigning the current value returns early, so no change notification is raised.
                if (this._useDefaultProjectId == value)
                {
                    return;
                }
                this._useDefaultProjectId = value;
                this.RaisePropertyChanged(nameof(this.UseDefaultProjectId));
            }
        }

        [SerializorProperty("prjID")]
        public string ProjectId
        {
            get => this._projectId;
            set
            {
                // String equality compares by value, so setting the same text or null again raises
                // nothing.
                if (this._projectId == value)
                {
                    return;
                }
                this._projectId = value;
                this.RaisePropertyChanged(nameof(this.ProjectId));
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var results = base.ValidationIssues;
                // With the flag false and ProjectId "   ", the issue is added; with the flag true,
                // an empty ProjectId passes.
                if (!this.UseDefaultProjectId && string.IsNullOrWhiteSpace(this.ProjectId))
                {
                    results.Add(PluginValidationIssue.PleaseProvideProjectId());
                }
                return results;
            }
        }
    }
}
