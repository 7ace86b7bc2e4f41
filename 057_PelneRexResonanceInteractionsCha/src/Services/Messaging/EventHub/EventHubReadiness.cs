namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.EventHub;

/// <summary>
/// The classified outcome of an on-demand event hub readiness check. The ready
/// case carries no data; each not-ready case carries exactly what is needed to build
/// the user-facing error message. <see cref="Describe"/> is the message.
/// </summary>
public abstract record EventHubReadiness
{
    /// <summary>
    /// The private constructor keeps the set of cases closed: only the nested records can derive,
    /// so a switch over them can treat the listed cases as exhaustive.
    /// </summary>
    private EventHubReadiness()
    {
    }

    public sealed record Ready : EventHubReadiness
    {
        /// <summary>The probe's form: the namespace and hub that were found ready.</summary>
        public Ready(string fullyQualifiedNamespace, string hubName)
        {
            FullyQualifiedNamespace = fullyQualifiedNamespace;
            HubName = hubName;
        }

        public string FullyQualifiedNamespace { get; }

        public string HubName { get; }

        public override string Describe() => "Ready.";
    }

    /// <summary>
    /// Every not-ready case keeps the underlying exception for logging, while Describe gives only
    /// the operator-facing text.
    /// </summary>
    public abstract record NotReady(System.Exception Cause) : EventHubReadiness;

    public sealed record NamespaceUnreachable(string FullyQualifiedNamespace, System.Exception Cause) : NotReady(Cause)
    {
        public override string Describe() =>
            "Cannot reach Event Hubs namespace '" + FullyQualifiedNamespace + "'. Check the namespace name and network access from this pod.";
    }

    public sealed record HubMissing(string FullyQualifiedNamespace, string HubName, System.Exception Cause) : NotReady(Cause)
    {
        public override string Describe() =>
            $"Event hub '{HubName}' does not exist in namespace '{FullyQualifiedNamespace}'.";
    }

    public sealed record ConsumerGroupMissing(string HubName, string ConsumerGroup, System.Exception Cause) : NotReady(Cause)
    {
        /// <summary>
        /// The message tells the operator to provision the group because nothing in this check
        /// creates a missing consumer group.
        /// </summary>
        public override string Describe() =>
            $"Consumer group '{ConsumerGroup}' does not exist on event hub '{HubName}'. Consumer groups are not created on demand; provision it on the hub.";
    }

    public sealed record CheckpointStoreUnreachable(System.Uri ContainerUri, System.Exception Cause) : NotReady(Cause)
    {
        public override string Describe() =>
            $"Cannot reach the checkpoint store at '{ContainerUri}'. Check the storage account name and network access from this pod.";
    }

    public sealed record CheckpointContainerMissing(System.Uri ContainerUri, System.Exception Cause) : NotReady(Cause)
    {
        /// <summary>
        /// A missing container is reported apart from an unreachable store, since the fix is
        /// provisioning rather than network or naming.
        /// </summary>
        public override string Describe() =>
            $"Checkpoint container '{ContainerUri}' does not exist. The event processor does not create it; provision it.";
    }

    public sealed record AccessDenied(EventHubAccessTarget Target, System.Exception Cause) : NotReady(Cause)
    {
        /// <summary>
        /// Target.Describe() is placed straight after "Access denied", so its text must read as the
        /// continuation of that phrase.
        /// </summary>
        public override string Describe() =>
            "Access denied " + Target.Describe() + ". Check the role assignments for this pod's identity.";
    }

    /// <summary>
    /// A failure the classifier did not recognise. <see cref="Step"/>
    /// names which call was attempted when the failure occurred.
    /// </summary>
    public sealed record Unclassified(string Step, System.Exception Cause) : NotReady(Cause)
    {
        /// <summary>
        /// Step is placed after "while", so it should read as an activity phrase.
        /// </summary>
        public override string Describe() => "Unexpected failure while " + Step + ".";
    }

    public abstract string Describe();
}
