using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using System.Collections.Generic;

namespace PelneRex.Amazon.Shared.EndUserMessaging.SMS
{
    /// <summary>
    /// An object that's used to cache all personalization fields
    /// that will be included in the offers.
    /// </summary>
    public sealed class EndUserMessagingSMSPersonalizeContentCachedRecord : PersonalizeContentCachedRecord
    {
        /// <summary>
        /// Use when the contact ID is known along with the phone number.
        /// </summary>
        public EndUserMessagingSMSPersonalizeContentCachedRecord(string phoneNumber, string rpContactId, IEnumerable<PersonalizeContentCacheField> cachedFields) : base(cachedFields)
        {
            PhoneNumber = phoneNumber;
            RpContactId = rpContactId;
        }

        /// <summary>
        /// Leaves RpContactId null; callers must handle a record without a contact ID.
        /// </summary>
        public EndUserMessagingSMSPersonalizeContentCachedRecord(string phoneNumber, IEnumerable<PersonalizeContentCacheField> cachedFields) : base(cachedFields)
        {
            PhoneNumber = phoneNumber;
        }
        /// <summary>
        /// The numeric phone number of the user.
        /// </summary>
        public string PhoneNumber { get; }
        /// <summary>
        /// Null when the record was built with the phone-number-only constructor.
        /// </summary>
        public string RpContactId { get; }
    }
}
