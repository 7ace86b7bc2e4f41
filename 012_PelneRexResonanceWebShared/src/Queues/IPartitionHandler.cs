using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Queues
{
    /// <summary>
    /// The partition handler stores state for the position in a source queue, and whether messages from the source queue
    /// have been committed or not. This information is used to determine which instance of a message processor
    /// should emit a message in the case of overlap.
    /// 
    /// Items which are not currently committed use a lease system, they can stake their claim on a message and override
    /// a lease if the lease has timed out. This prevents messages being "lost" in the case that a lease is acquired
    /// but then the message is not committed or rejected, it could otherwise occur that the message is never delivered.
    /// </summary>
    public interface IPartitionHandler
    {
        /// <summary>
        /// Ownership is scoped by tenant, queue path and partition ID.
        /// </summary>
        Task<OwnershipResult> TryGetPartitionOwnershipAsync(Guid tenantId, string queuePath, string partitionId);
        /// <summary>
        /// Release also passes back the offset position reached. forcePositionCache is passed
        /// through with it.
        /// </summary>
        Task ReleasePartitionOwnershipAsync(Guid tenantId, string queuePath, string partitionId, string offsetPosition, bool forcePositionCache);
        /// <summary>
        /// Message ID duplicate check, scoped by tenant and queue path.
        /// </summary>
        Task<bool> TestIsDeduplicateMessageId(Guid tenantId, string queuePath, string messageId);

        /// <summary>
        /// Runs the action under a named lock. lockDuration is optional.
        /// </summary>
        Task ExecuteLockedActionAsync(string lockName, Action action, TimeSpan? lockDuration = null);
    }
}
