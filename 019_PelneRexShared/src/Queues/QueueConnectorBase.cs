/*
 * Defines the shared behaviour of queue connectors and a tester that checks their connectivity. A
 * subclass supplies only a factory and its settings. The base turns these into a JSON
 * configuration string, obtains queue instances from the factory with a fresh
 * CoreQueueErrorHandler, and wraps the factory's web tester in a QueueConnectivityTester. The
 * tester then maps each web result onto eConnectivityResult by its enum member name. Each of these
 * paths calls GetInstanceFactory again, so a subclass that returns a new factory on every call
 * gives each operation its own factory.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace PelneRex.Shared.Queues
{
    public abstract class QueueConnectorBase : SerializationCollectionItem, IQueueConnector
    {
        /// <summary>
        /// These are backing fields for the two role flags that QueueConnectors checks when it
        /// validates and when it picks the web or callback connector.
        /// </summary>
        private bool _isWebQueue;
        private bool _IsCallBackServiceQueue;

        /// <summary>
        /// This is called anew by the configuration, instance and tester methods. Its result is
        /// never cached here.
        /// </summary>
        public abstract IQueueInstanceFactory GetInstanceFactory();
        /// <summary>
        /// The settings are serialized into the configuration JSON and returned by FactorySettings
        /// on every read.
        /// </summary>
        protected abstract List<KeyValueConfig> GetFactorySettings();

        public abstract string DisplayName { get; }

        /// <summary>
        /// This ties each connector to the QueueConnectors collection type.
        /// </summary>
        public override Type GetParentCollectionType()
        {
            return typeof(QueueConnectors);
        }

        [SerializorProperty("iWQ")]
        public bool IsWebQueue
        {
            get
            {
                return this._isWebQueue;
            }
            set
            {
                // An unchanged value returns before RaisePropertyChanged, so only real changes are
                // announced.
                if (this._isWebQueue == value)
                {
                    return;
                }
                this._isWebQueue = value;
                this.RaisePropertyChanged("IsWebQueue");
            }
        }

        [SerializorProperty("iCSQ")]
        public bool IsCallbackServiceQueue
        {
            get
            {
                return this._IsCallBackServiceQueue;
            }
            set
            {
                if (this._IsCallBackServiceQueue == value)
                {
                    return;
                }
                this._IsCallBackServiceQueue = value;
                this.RaisePropertyChanged("IsCallbackServiceQueue");
            }
        }

        /// <summary>
        /// Builds the configuration from the factory's runtime type, not its declared type.
        /// Assembly is the simple assembly name without version or culture, and Type is the type's
        /// namespace-qualified name from ToString. The resulting JSON lets the factory be located
        /// again by name.
        /// </summary>
        public virtual string GetInstanceFactoryConfiguration()
        {
            Type tpe = this.GetInstanceFactory().GetType();

            var qCfg = new QueueSettingsConfig()
            {
                Assembly = tpe.Assembly.GetName().Name,
                Type = tpe.ToString(),
                Settings = this.GetFactorySettings()
            };

            // Newtonsoft.Json serializes the whole object, including the Settings list. An empty
            // list is written as an empty JSON array, not omitted.
            var qCfgJson = JsonConvert.SerializeObject(qCfg);
            return qCfgJson;
        }

        /// <summary>
        /// Each read calls GetFactorySettings again, so a subclass that builds a new list each time
        /// hands out a copy, and edits to it are not kept.
        /// </summary>
        public List<KeyValueConfig> FactorySettings
        {
            get
            {
                return this.GetFactorySettings();
            }
        }

        /// <summary>
        /// The optional partition handler and retain flag pass through unchanged. Every call
        /// creates a new factory call and a new CoreQueueErrorHandler.
        /// </summary>
        public virtual IQueueInstance GetInstance(string queuePath, QueueFunction function, int lockDuration, 
            IPartitionHandler partitionHander = null, bool retainAndLock = false)
        {
            return this.GetInstanceFactory().GetInstance(queuePath, function,
                lockDuration, new CoreQueueErrorHandler(), partitionHander, retainAndLock);
        }

        /// <summary>
        /// This has the same arguments and error handler as GetInstance, but it awaits the
        /// factory's asynchronous variant.
        /// </summary>
        public virtual async Task<IQueueInstance> GetInstanceAsync(string queuePath, QueueFunction function, 
            int lockDuration, IPartitionHandler partitionHander = null, bool retainAndLock = false)
        {
            return await this.GetInstanceFactory().GetInstanceAsync(queuePath, function,
                lockDuration, new CoreQueueErrorHandler(), partitionHander, retainAndLock);
        }

        public override string TypeName
        {
            get
            {
                return "Queue Connector";
            }
        }

        /// <summary>
        /// No item counts as depending on a queue connector, whatever is passed in.
        /// </summary>
        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }

        /// <summary>
        /// This defaults to true. GetConnectivityTester consults the factory's own flag rather than
        /// this property.
        /// </summary>
        public virtual bool IsConnectivityTestSupported
        {
            get
            {
                return true;
            }
        }

        public virtual IConnectivityTester GetConnectivityTester()
        {
            var webQc = this.GetInstanceFactory();
            // The result is null when the factory is null or when the factory reports no
            // connectivity test support.
            if (webQc != null && webQc.IsConnectivityTestSupported)
            {
                return new QueueConnectivityTester(this)
                {
                    WebTester = webQc.GetConnectivityTester()
                };
            }
            return null;
        }

        public virtual bool IsPersonalizedContentSupported
        {
            get
            {
                return true;
            }
        }
    }

    /// <summary>
    /// Adapts a web connectivity tester to the ConnectivityTesterBase result shape.
    /// </summary>
    public class QueueConnectivityTester : ConnectivityTesterBase
    {
        public QueueConnectivityTester(IQueueConnector connectionObject)
            : base(connectionObject)
        {

        }

        public Resonance.Web.Shared.Base.IWebConnectivityTester WebTester
        {
            get;
            set;
        }

        /// <summary>
        /// With no WebTester, the result is Success and a null list, not an empty one. Any
        /// exception is logged and rethrown with its stack intact.
        /// </summary>
        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
        {
            try
            {
                if (WebTester != null)
                {
                    Resonance.Web.Shared.Base.WebConnectivityResult r;
                    var results = WebTester.PerformConnectivityTest(out r);
                    // The translation works by enum member name. A web result whose name has no
                    // matching eConnectivityResult member is reported as Success.
                    if (Enum.TryParse<eConnectivityResult>(r.ToString(), out overallResult) == false)
                    {
                        overallResult = eConnectivityResult.Success;
                    }

                    var outResults = new List<ConnectivityTestItem>();
                    foreach (var webRes in results)
                    {
                        // The same name mapping and Success fallback apply to each item, while the
                        // message and name are copied as they are.
                        if (Enum.TryParse(webRes.Result.ToString(), out eConnectivityResult webC) == false)
                        {
                            webC = eConnectivityResult.Success;
                        }

                        outResults.Add(new ConnectivityTestItem()
                        {
                            Message = webRes.Message,
                            Name = webRes.Name,
                            Result = webC
                        });
                    }
                    return outResults;
                }

                overallResult = eConnectivityResult.Success;
                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
