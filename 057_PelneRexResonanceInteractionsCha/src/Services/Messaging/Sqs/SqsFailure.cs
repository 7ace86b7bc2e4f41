namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.Sqs;

using System;
using System.Net;
using System.Net.Http;
using global::Amazon.Runtime;
using global::Amazon.SQS.Model;

/// <summary>
/// Why an SQS operation failed, classified well enough to tell someone what to do about
/// it.
///
/// The classified failures point at different layers — the pod's IAM identity
/// (<see cref="AccessDenied"/>, <see cref="CredentialsUnavailable"/>), the queue URL
/// (<see cref="QueueMissing"/>), network or region from the pod (<see cref="Unreachable"/>).
/// </summary>
/// <remarks>
/// <para>
/// The split that matters is <see cref="AccessDenied"/> versus
/// <see cref="CredentialsUnavailable"/>. <c>AccessDenied</c> means credentials were
/// resolved but refused for the action; <c>CredentialsUnavailable</c> means the SDK
/// could not resolve any credentials at all.
/// </para>
/// </remarks>
public abstract record SqsFailure(
    Exception Cause)
{

    /// <summary>
    /// A human-readable description, including the concrete fix.
    /// </summary>
    public abstract string Describe();

    /// <summary>
    /// Classify a caught exception.
    /// </summary>
    public static SqsFailure From(
        SqsAction action,
        string queueUrl,
        Exception ex)
    {
        // Order matters: the first matching case wins, so a missing queue is classified before a
        // 401 or 403 check could claim it, and only service exceptions reach here.
        switch (ex)
        {
            case QueueDoesNotExistException:
            // An unknown queue can also come back as a plain service exception rather
            // than a QueueDoesNotExistException, so match the wire code.
            case AmazonServiceException ase when
                ase.ErrorCode == "AWS.SimpleQueueService.NonExistentQueue":
                return new QueueMissing(queueUrl, ex);

            // Any 401 or 403 counts as refused, whatever the error code; the codes also catch
            // refusals sent with another status, including expired or badly signed credentials.
            case AmazonServiceException ase when
                ase.StatusCode == HttpStatusCode.Unauthorized ||
                ase.StatusCode == HttpStatusCode.Forbidden ||
                ase.ErrorCode is "AccessDenied" or
                    "AccessDeniedException" or
                    "ExpiredToken" or
                    "SignatureDoesNotMatch" or
                    "InvalidClientTokenId" or
                    "UnrecognizedClientException" or
                    "InvalidSecurity":
                return new AccessDenied(action, queueUrl, ex);
        }

        // Checked after the switch, since credential resolution fails before any request is sent
        // and so never yields a service exception with a status code.
        if (IsCredentialResolutionFailure(ex))
        {
            return new CredentialsUnavailable(queueUrl, ex);
        }

        // Must follow the credential check, because that failure can be wrapped with an inner
        // exception matching a network type and would otherwise be misreported as unreachable.
        // Cancellations and timeouts also land here, so a caller's own cancellation reads as
        // unreachable.
        if (IsUnreachable(ex))
        {
            return new Unreachable(queueUrl, ex);
        }

        // Everything else, including service errors with unrecognised codes, keeps the action so
        // the message can name the IAM action being attempted.
        return new Unclassified(action, queueUrl, ex);
    }

    // The SDK reports that no credentials could be resolved as an AmazonClientException
    // with this message, possibly wrapped in another exception.
    static bool IsCredentialResolutionFailure(Exception ex) => ex switch
    {
        AmazonClientException when ex.Message.StartsWith(
            "Failed to resolve AWS credentials",
            StringComparison.Ordinal) => true,

        { InnerException: { } inner } => IsCredentialResolutionFailure(inner),

        _ => false,
    };

    // Reaching AWS at all, rather than talking to it: no region configured, or no route
    // from the pod.
    static bool IsUnreachable(Exception ex) => ex switch
    {
        HttpRequestException or
        System.Net.Sockets.SocketException or
        System.IO.IOException or
        TimeoutException or
        OperationCanceledException => true,

        { InnerException: { } inner } => IsUnreachable(inner),

        _ => false,
    };

    /// <summary>
    /// The queue addressed by URL does not exist.
    /// </summary>
    public sealed record QueueMissing(
        string QueueUrl,
        Exception Cause)
        : SqsFailure(Cause)
    {
        /// <summary>
        /// Only the URL is reported, since the fix is the address, not the permission.
        /// </summary>
        public override string Describe() =>
            $"SQS queue '{this.QueueUrl}' does not exist.";
    }

    /// <summary>
    /// The resolved identity was refused for this action on this queue —
    /// the one fixed by the pod's IAM identity.
    /// </summary>
    public sealed record AccessDenied(
        SqsAction Action,
        string QueueUrl,
        Exception Cause)
        : SqsFailure(Cause)
    {
        /// <summary>
        /// Names the exact IAM action so the missing policy statement can be added directly, e.g.
        /// "sqs:DeleteMessage".
        /// </summary>
        public override string Describe() =>
            $"Access denied: {this.Action.IamAction} on SQS queue '{this.QueueUrl}'. " +
            $"Check the IAM role for this pod's identity.";
    }

    /// <summary>
    /// The credential chain produced no credentials at all, which is what makes it a
    /// different failure to <see cref="AccessDenied"/>.
    /// </summary>
    /// <remarks>
    /// In a cluster the fix is the pod's IAM identity; locally it is a missing profile
    /// or an expired SSO session.
    /// </remarks>
    public sealed record CredentialsUnavailable(
        string QueueUrl,
        Exception Cause)
        : SqsFailure(Cause)
    {
        /// <summary>
        /// Gives both the cluster and local fixes, because the exception alone does not show which
        /// environment produced it.
        /// </summary>
        public override string Describe() =>
            $"No AWS credentials could be resolved for SQS queue '{this.QueueUrl}'. " +
            $"In a cluster, check this pod's IAM role binding (EKS Pod Identity or " +
            $"IRSA); locally, check AWS_PROFILE and refresh the SSO session.";
    }

    /// <summary>
    /// No route to AWS. Region or network, from the pod.
    /// </summary>
    public sealed record Unreachable(
        string QueueUrl,
        Exception Cause)
        : SqsFailure(Cause)
    {
        public override string Describe() =>
            $"Cannot reach SQS for queue '{this.QueueUrl}'. " +
            $"Check the region and network access from this pod.";
    }

    /// <summary>
    /// A failure that was not one of the above.
    /// </summary>
    public sealed record Unclassified(
        SqsAction Action,
        string QueueUrl,
        Exception Cause)
        : SqsFailure(Cause)
    {
        /// <summary>
        /// The message gives no fix; the cause exception carries the detail.
        /// </summary>
        public override string Describe() =>
            $"Unexpected failure calling {this.Action.IamAction} on SQS queue " +
            $"'{this.QueueUrl}'.";
    }
}

/// <summary>
/// An exception carrying a classified <see cref="SqsFailure"/>.
/// </summary>
internal sealed class SqsFailureException : Exception
{
    public SqsFailureException(SqsFailure failure)
        : base(failure.Describe(), failure.Cause)
    {
        Failure = failure;
    }

    /// <summary>
    /// The classified failure travels with the exception so handlers up the stack can call Describe
    /// without classifying again.
    /// </summary>
    public SqsFailure Failure { get; }
}
