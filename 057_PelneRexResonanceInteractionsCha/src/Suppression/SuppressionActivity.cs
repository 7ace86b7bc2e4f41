/*
 * Maps an inbound keyword to one of three outcomes: opt-out, opt-in or unrelated.
 */
namespace PelneRex.Resonance.Interactions.Channels.Twilio.Suppression
{
    /// <summary>
    /// Classifies an inbound STOP/START-style keyword as an opt-out, an opt-in, or unrelated activity.
    /// </summary>
    public abstract record SuppressionActivity
    {
        /// <summary>
        /// The private constructor lets only the nested records derive, so OptOut, OptIn and
        /// Unrelated are the only cases.
        /// </summary>
        private SuppressionActivity()
        {
        }

        public static SuppressionActivity FromActivity(string? activity)
        {
            // Case is ignored but whitespace is not, so "stop" opts out, " STOP" is Unrelated, and
            // null reaches the discard arm.
            return activity?.ToUpperInvariant() switch
            {
                "STOP" or "QUIT" or "STOPALL" or "UNSUBSCRIBE" or "CANCEL" or "REVOKE" or "OPTOUT" or "END" => new OptOut(),
                "UNSTOP" or "YES" or "START" => new OptIn(),
                _ => new Unrelated(),
            };
        }

        public sealed record OptOut : SuppressionActivity;

        public sealed record OptIn : SuppressionActivity;

        public sealed record Unrelated : SuppressionActivity;
    }
}
