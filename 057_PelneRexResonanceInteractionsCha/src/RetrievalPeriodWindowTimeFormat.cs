/*
 * Lists the two time units, months and days, for a retrieval window.
 */
namespace PelneRex.Resonance.Interactions.Channels.Twilio;

public enum RetrievalPeriodWindowTimeFormat
{
    Months,
    Days
}
