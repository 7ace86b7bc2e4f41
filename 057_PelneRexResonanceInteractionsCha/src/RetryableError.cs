using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.Interactions.Channels.Twilio
{
    /// <summary>
    /// Twilio error codes after which a send is treated as retryable.
    /// </summary>
    public static class RetryableError
    {
        /// <summary>
        /// The wrapper blocks changes through the collection itself. The field is not readonly, so
        /// it can still be reassigned to a different list.
        /// </summary>
        public static IReadOnlyList<int> ErrorCodes = new ReadOnlyCollection<int>(
            new List<int>
            {
                20429, //Too many requests	We limit the number of requests that a single client can make in a specific period. Refer to our Error 20429 documentation for more information.
                21603, //Source (from) phone number is required, but was not provided.	The 'From' phone number is required when making certain requests like sending SMS.
                21604, //"To" phone number is not a valid SMS-capable inbound phone number or short code for your account.
                21612, //The 'To' phone number is not currently reachable via SMS or MMS.
                30003, //Destination (to) phone unreachable.	The message's destination is handset that has been shut off or isn't currently within range.
                30017, //Destination number (to) is not currently reachable.	The message's destination phone number is currently unreachable.
                52181, //Accept opt-in and website call-to-actions required
                63008,
                63010,
                63011,
                63012,
                63023,
            });
    }
}
