/*
 * CommonNames gathers fixed strings: two table names, upper-case column-style names, a temporary
 * start and end tag pair, and Elem-prefixed element names. The ExportStatus enum follows it. None
 * of these values carry logic, so renaming a string changes what every comparison against it
 * matches.
 */
namespace PelneRex.Resonance.OutboundDelivery
{
    public static class CommonNames
    {
        public const string CallbackServiceEventsTableName = "NORTALIA_OutboundDeliveryEvents";

        public const string StateImportTableDefault = "OutboundDeliveryEvents";

        public const string EventId = "EVENTID";

        public const string Email = "EMAIL";

        public const string Event = "EVENT";

        public const string ClientId = "CLIENTID";

        public const string Rpcontactid = "RPCONTACTID";

        public const string Channelexecutionid = "CHANNELEXECUTIONID";

        public const string Statename = "STATENAME";

        public const string Statedetails = "STATEDETAILS";

        public const string Eventdate = "EVENTDATE";

        public const string Selected = "SELECTED";

        public const string ChannelId = "CHANNELID";

        public const string EntryDate = "ENTRYDATE";

        /// <summary>
        /// The two temporary tags are a pair, and each value is the mirror of the other.
        /// </summary>
        public const string TemporaryStartTag = "<%%";

        public const string TemporaryEndTag = "%%>";

        public const string ElemDetail = "Detail";

        public const string ElemEventDate = "EventDate";

        public const string ElemSelected = "Selected";

        public const string ElemChannelExecutionId = "ChannelExecutionId";

        public const string ElemStateName = "StateName";

        public const string ElemEntryDate = "EntryDate";

        public const string ElemRpContactId = "RpContactId";
    }
    /// <summary>
    /// These members have no explicit values, so they are numbered 0, 1 and 2 in declaration order.
    /// Reordering them changes their numeric values.
    /// </summary>
    public enum ExportStatus
    {
        NotDone,
        Processing,
        Completed,
    }
}
