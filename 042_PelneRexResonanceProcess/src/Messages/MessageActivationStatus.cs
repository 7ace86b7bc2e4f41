namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// Defines the activation status of a message.
    /// </summary>
    public enum MessageActivationStatus
    {
        /// <summary>
        /// Never been activated.
        /// </summary>
        NotActivated,
        /// <summary>
        /// Currently activated.
        /// </summary>
        Activated,
        /// <summary>
        /// Previously activated but now has been deactivated.
        /// </summary>
        Deactivated,
        /// <summary>
        /// The results show a previous version of the message.
        /// </summary>
        PreviousVersionActivated,
        /// <summary>
        /// The message is in the process of activation - not ready for use yet.
        /// </summary>
        Activating
    }
}
