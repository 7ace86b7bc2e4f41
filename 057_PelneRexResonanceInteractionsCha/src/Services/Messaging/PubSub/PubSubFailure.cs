using System;
using System.IO;
using System.Net.Http;
using System.Net.Sockets;
using Grpc.Core;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.PubSub;

/// <summary>
/// Which Pub/Sub operation a failure occurred during.
/// </summary>
/// <remarks>
/// Each action carries the IAM permission it requires, so that an access-denied failure can name
/// the permission that was missing for the operation being attempted.
/// </remarks>
public abstract record PubSubAction
{
    /// <summary>
    /// The private constructor means only the nested records can derive, so the set of actions
    /// cannot grow from outside this type.
    /// </summary>
    private PubSubAction()
    {
    }

    /// <summary>Human-readable operation name.</summary>
    public abstract string Name { get; }

    /// <summary>IAM permission required for this operation.</summary>
    public abstract string IamPermission { get; }

    /// <summary>
    /// Pulling messages from a subscription (<c>StreamingPull</c>).
    /// </summary>
    public sealed record Pull : PubSubAction
    {
        public override string Name => "Pull";

        /// <summary>
        /// Pull and Acknowledge both run over StreamingPull, so they need the same permission.
        /// </summary>
        public override string IamPermission => "pubsub.subscriptions.consume";
    }

    /// <summary>
    /// Acknowledging processed messages on a subscription (also part of <c>StreamingPull</c>).
    /// </summary>
    public sealed record Acknowledge : PubSubAction
    {
        public override string Name => "Acknowledge";

        /// <summary>
        /// Same permission as Pull, because acknowledgement shares the StreamingPull stream.
        /// </summary>
        public override string IamPermission => "pubsub.subscriptions.consume";
    }

    /// <summary>
    /// Publishing a message to a topic.
    /// </summary>
    public sealed record Publish : PubSubAction
    {
        public override string Name => "Publish";

        public override string IamPermission => "pubsub.topics.publish";
    }
}

/// <summary>
/// A classified outcome of a Pub/Sub call that did not succeed.
/// </summary>
/// <remarks>
/// An abstract base with one subtype per outcome; each subtype carries only the fields that are
/// meaningful for that outcome.
/// </remarks>
public abstract record PubSubFailure(Exception Cause)
{
    /// <summary>
    /// A single sentence describing this failure for an operator.
    /// </summary>
    public abstract string Describe();

    /// <summary>
    /// The named resource does not exist.
    /// </summary>
    public sealed record ResourceMissing(string ResourceName, Exception Cause) : PubSubFailure(Cause)
    {
        public override string Describe() => $"Pub/Sub resource '{this.ResourceName}' does not exist.";
    }

    /// <summary>
    /// The caller's identity lacks the permission the call needs, or could not be authenticated.
    /// </summary>
    public sealed record AccessDenied(PubSubAction Action, string ResourceName, Exception Cause) : PubSubFailure(Cause)
    {
        public override string Describe() =>
            $"Access denied: {this.Action.IamPermission} on Pub/Sub resource '{this.ResourceName}'. "
            + "Check the IAM bindings for this pod's identity.";
    }

    /// <summary>
    /// No credentials could be resolved at all. Deterministic, so retrying is pointless.
    /// </summary>
    public sealed record CredentialsUnavailable(string ResourceName, Exception Cause) : PubSubFailure(Cause)
    {
        public override string Describe() =>
            $"No Google credentials could be found for Pub/Sub resource '{this.ResourceName}'. "
            + "In a cluster, check this pod's Workload Identity binding; locally, set GOOGLE_APPLICATION_CREDENTIALS.";
    }

    /// <summary>
    /// Pub/Sub could not be reached (network, timeout, or the service is down). Transient by
    /// nature — the one case where retrying could be sensible.
    /// </summary>
    public sealed record Unreachable(string ResourceName, Exception Cause) : PubSubFailure(Cause)
    {
        public override string Describe() => $"Cannot reach Pub/Sub for '{this.ResourceName}'. Check network access from this pod.";
    }

    /// <summary>
    /// Anything else, preserved in full rather than swallowed.
    /// </summary>
    public sealed record Unclassified(PubSubAction Action, string ResourceName, Exception Cause) : PubSubFailure(Cause)
    {
        public override string Describe() => $"Unexpected failure calling {this.Action.Name} on Pub/Sub resource '{this.ResourceName}'.";
    }

    /// <summary>
    /// Classifies a failure that occurred while doing <paramref name="action"/> against
    /// <paramref name="resourceName"/>.
    /// </summary>
    public static PubSubFailure From(PubSubAction action, string resourceName, Exception ex)
    {
        // A null exception skips every check below and ends up as Unclassified with a null cause.
        if (ex is RpcException rpc)
        {
            // Status codes not listed here fall through to the cause-chain checks below, which may
            // still classify the failure.
            switch (rpc.StatusCode)
            {
                case StatusCode.NotFound:
                    return new ResourceMissing(resourceName, ex);
                case StatusCode.PermissionDenied:
                // Credentials that were found but rejected are reported as access denied, not as
                // missing credentials.
                case StatusCode.Unauthenticated:
                    return new AccessDenied(action, resourceName, ex);
                case StatusCode.Unavailable:
                // A deadline overrun counts as unreachable, which is the one category where a
                // retry could make sense.
                case StatusCode.DeadlineExceeded:
                    return new Unreachable(resourceName, ex);
            }
        }

        // This check runs before the reachability check, so a chain that matches both is reported
        // as missing credentials, which is deterministic and not worth retrying.
        if (IsCredentialResolutionFailure(ex))
        {
            return new CredentialsUnavailable(resourceName, ex);
        }

        if (IsUnreachable(ex))
        {
            return new Unreachable(resourceName, ex);
        }

        // The action is kept here so Describe can name the operation that failed.
        return new Unclassified(action, resourceName, ex);
    }

    // Walks the cause chain because an unresolvable credential surfaces as an InvalidOperationException
    // rather than as an RpcException, so the StatusCode switch above never sees it.
    private static bool IsCredentialResolutionFailure(Exception ex)
    {
        for (var current = ex; current != null; current = current.InnerException)
        {
            // This relies on a case-insensitive substring of the message, so a change in that
            // wording sends the failure to Unreachable or Unclassified instead.
            if (current is InvalidOperationException && current.Message.Contains("default credentials", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
        }

        return false;
    }

    // `Grpc.Core.RpcException` only covers failures that reach the status level. A host or socket that
    // cannot be reached at all surfaces lower, as an HttpRequestException, SocketException, IOException
    // or TimeoutException anywhere in the cause chain.
    private static bool IsUnreachable(Exception ex)
    {
        for (var current = ex; current != null; current = current.InnerException)
        {
            // Subclasses count too, so any IOException-derived error in the chain is classed as
            // unreachable.
            if (current is HttpRequestException or SocketException or IOException or TimeoutException)
            {
                return true;
            }
        }

        return false;
    }
}
