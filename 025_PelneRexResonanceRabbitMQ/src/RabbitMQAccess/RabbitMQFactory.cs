/*
 * Turns a queue connector's key/value settings into RabbitMQ queue instances. Initialize must run
 * first, because it fills the connection properties that GetInstance passes to every new instance.
 * Before that, the host and credentials are null. HostName and UserName default to empty strings
 * and VirtualHost to "/". Only the password is read through the decrypting helper.
 */
using System.Collections.Generic;
using PelneRex.Resonance.Web.Shared.Base;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Resonance.RabbitMQAccess
{
    /// <summary>
    /// The factory for RabbitMQ queue instances. RabbitMQConnector creates it by name and hands it
    /// the HostName, VirtualHost, UserName and Password settings (the password in clear text; in a
    /// settings file it is encrypted with WebConfigurationHelper.GetEncryptedKeyValue).
    /// </summary>
    public class RabbitMQFactory : QueueInstanceFactoryBase
    {
        public string HostName { get; set; }

        public string VirtualHost { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public override string QueueType
        {
            get { return "RabbitMQ Connector"; }
        }

        public override bool IsConnectivityTestSupported
        {
            get { return true; }
        }

        public override IWebConnectivityTester GetConnectivityTester()
        {
            // The tester holds this factory, so it connects with the same settings as real queues.
            return new RabbitMQQueueTester { Factory = this };
        }

        public override void Initialize(List<KeyValueConfig> settings)
        {
            HostName = WebConfigurationHelper.GetKeyValue("HostName", settings, string.Empty);
            VirtualHost = WebConfigurationHelper.GetKeyValue("VirtualHost", settings, "/");
            UserName = WebConfigurationHelper.GetKeyValue("UserName", settings, string.Empty);
            Password = WebConfigurationHelper.GetDecryptedKeyValue("Password", settings, string.Empty);
        }

        public override IQueueInstance GetInstance(string queuePath, QueueFunction function, int lockDuration, IQueueErrorHandler errorHandler, IPartitionHandler partitionHandler = null, bool retainAndLock = false)
        {
            // Each call builds and initialises a new instance; nothing is cached or shared between
            // calls.
            var instance = new RabbitMQQueueInstance
            {
                RetainAndLock = retainAndLock,
                QueueErrorHandler = errorHandler,
                PartitionHandler = partitionHandler
            };
            instance.Initialize(HostName, VirtualHost, UserName, Password, queuePath);
            return instance;
        }
    }
}
