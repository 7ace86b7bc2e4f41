using System.Collections.Generic;
using System.Threading.Tasks;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Shared.Queues;

/// <summary>
/// Queue connector contract. partitionHandler may be left null, and retainAndLock defaults to
/// false.
/// </summary>
public interface IQueueConnector : ISerializationCollectionItem, IValidation, IWikiPageAssociation, IOrderedObject,
    IChannelConnection
{
    bool IsWebQueue { get; set; }
    bool IsCallbackServiceQueue { get; set; }
    /// <summary>
    /// lockDuration is how long a retrieved message stays locked; its unit is set by the
    /// implementation.
    /// </summary>
    IQueueInstance GetInstance(string queuePath, QueueFunction function, int lockDuration, IPartitionHandler partitionHander = null, bool retainAndLock = false);

    /// <summary>
    /// An instance for reading the queue, each message locked for one unit.
    /// </summary>
    IQueueInstance GetInstance(string queuePath) => GetInstance(queuePath, QueueFunction.Read, 1);

    /// <summary>
    /// An instance for the given use of the queue, each message read locked for one unit.
    /// </summary>
    IQueueInstance GetInstance(string queuePath, QueueFunction function) => GetInstance(queuePath, function, 1);

    /// <summary>
    /// Asynchronous form of GetInstance with the same arguments.
    /// </summary>
    Task<IQueueInstance> GetInstanceAsync(string queuePath, QueueFunction function, int lockDuration,
        IPartitionHandler partitionHander = null, bool retainAndLock = false);

    /// <summary>
    /// Asynchronous form of GetInstance(queuePath, function).
    /// </summary>
    Task<IQueueInstance> GetInstanceAsync(string queuePath, QueueFunction function) => GetInstanceAsync(queuePath, function, 1);

    IQueueInstanceFactory GetInstanceFactory();

    string GetInstanceFactoryConfiguration();
    /// <summary>
    /// Settings handed to the instance factory.
    /// </summary>
    List<KeyValueConfig> FactorySettings { get; }

    bool IsPersonalizedContentSupported { get; }
}
