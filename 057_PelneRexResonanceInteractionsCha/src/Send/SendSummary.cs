namespace PelneRex.Resonance.Interactions.Channels.Twilio.Send;

/// <summary>
/// The counts gathered over one send, described for the operator once the send completes.
/// </summary>
internal sealed record SendSummary(
    long RowsRead,
    long InvalidContacts,
    long Published,
    long InvalidNumbers,
    long Unsubscribed,
    long SkippedOnResume)
{
    /// <summary>
    /// InvalidContacts is a subset of RowsRead, while the skip counts cover rows dropped before
    /// publishing, so these figures need not add up to RowsRead.
    /// </summary>
    public string Describe()
    {
        return $"Audience rows read: {RowsRead} (invalid contacts: {InvalidContacts}). "
            + $"Published to the Twilio Messaging Service: {Published}. "
            + $"Skipped before publishing: invalid number={InvalidNumbers}, unsubscribed={Unsubscribed}, already published on resume={SkippedOnResume}. "
            + "Delivery results are reported as Twilio confirms them; campaign metrics update as the carrier reports back.";
    }
}
