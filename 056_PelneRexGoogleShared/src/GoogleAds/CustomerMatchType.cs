namespace PelneRex.Google.Shared.GoogleAds
{
    /// <summary>
    /// The identifier kind a user list is keyed on. Members take numeric values by position, with
    /// EmailAddress as 0, so inserting one shifts every value after it.
    /// </summary>
    public enum CustomerMatchType
    {
        /// <summary>
        /// UserList is based on email addresses.
        /// </summary>
        EmailAddress,

        /// <summary>
        /// UserList is based on physical addresses.
        /// </summary>
        PhysicalAddress,

        /// <summary>
        /// UserList is based on an id from a 3rd party system.
        /// </summary>
        ThirdPartyId,

        /// <summary>
        /// UserList is based on phone numbers.
        /// </summary>
        PhoneNumber,

        /// <summary>
        /// UserList is based on a mobile device ID.
        /// </summary>
        MobileDeviceId,
    }
}
