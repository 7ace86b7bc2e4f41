/*
 * Holds the plugin's shared string constants: table and lookup names, column and field names,
 * environment variable names, bulk operation and action codes, and status and error strings.
 * Localizable(false) marks them as text that must not be translated, so a change to a value
 * changes the exact name the program matches.
 */
using System;
using System.ComponentModel;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    [Localizable(false)]
    public static class CommonNames
    {
        #region Objects, Tables, etc.
        /// <summary>
        /// This is used in the endpoint template attribute for the AppendField operation (and possibly others)
        /// </summary>
        public const string RPContactID = "RPContactID";

        public const string SmsTemplateFileExtension = ".tpl";
        public const string SmsTextBodyFileName = "smstext_body.txt";
        public const string SendFailure = "Send Failure";
        public const string Sent = "Sent";

        /// <summary>
        /// Used as the name of the top-level razor content table, for plugins which use the RazorDataModel type.
        /// </summary>
        public const string TopLevelRazorContent = "top_level_razor_content";

        /// <summary>
        /// Table and lookup names, all with the same prefix; a change to a value points the code at
        /// a different table.
        /// </summary>
        public const string MemberUploadName = "NORTALIA_MPulseMemberUpload";
        public const string SubscriptionNamesTableName = "NORTALIA_MPulseSubscription";
        public const string MemberImportStatus = "NORTALIA_MPulseMemberImportStatus";
        public const string AsynchronousResultName = "NORTALIA_MPulseAsynchronousResult";
        public const string AsynchronousFailureName = "NORTALIA_MPulseAsynchronousFailure";
        public const string SendLookupName = "NORTALIA_MPulseSendLookup";
        public const string MPulseEventNamesTableName = "NORTALIA_MPulseEvents";

        /// <summary>
        /// JobId and JobID differ only in letter case, so ordinal comparisons treat them as
        /// different keys; keep each where it is used rather than merging them.
        /// </summary>
        public const string JobId = "JobId";
        public const string JobID = "JobID";
        public const string DateAdded = "DateAdded";
        public const string RmEnabled = "RmEnabled";
        public const string MemberId = "MemberId";
        public const string Batch = "Batch";
        public const string UploadDateTime = "UploadDateTime";
        public const string ErrorCode = "ErrorCode";
        public const string ErrorMessage = "ErrorMessage";
        public const string ErrorParameter = "ErrorParameter";
        public const string ErrorValue = "ErrorValue";
        public const string ErrorReason = "ErrorReason";

        #endregion
        /// <summary>
        /// These values are the C# property names of MPulseSubscription, such as MobilePhoneNumber
        /// and RequestDatetime, not its snake_case JSON keys.
        /// </summary>
        public const string MobilePhoneNumberFieldName = "MobilePhoneNumber";
        public const string MobilePhone = "MobilePhone";
        public const string ListIdFieldName = "ListId";
        public const string MemberIdFieldName = "MemberId";
        public const string RequestDatetimeFieldName = "RequestDatetime";
        public const string ApiUsernameFieldName = "ApiUsername";
        public const string ActionFieldName = "Action";
        public const string ClientMemberIdFieldName = "ClientMemberId";

        public const string ShortCodeFieldName = "ShortCode";
        public const string ContentFieldName = "Content";
        public const string CarrierFieldName = "Carrier";
        public const string ReceivedDatetimeFieldName = "ReceivedDatetime";
        public const string MoIdFieldName = "MoId";
        public const string CampaignIdFieldName = "CampaignId";
        public const string MessageIdFieldName = "MessageId";
        public const string CorrelationIdFieldName = "CorrelationId";

        /// <summary>
        /// The value ends in upper-case "ID", unlike the ChannelExecutionId property on
        /// MPulseSubscription, so a case-sensitive match against that property name fails.
        /// </summary>
        public const string ChannelExecutionIdFieldName = "ChannelExecutionID";
        public const string ChannelIdFieldName = "ChannelId";
        public const string EntryDateFieldName = "EntryDate";

        /// <summary>
        /// Environment variable names that share the plugin prefix; the constant names are only
        /// numbered, so search by the string value.
        /// </summary>
        public const string MPulseEnvironmentVar1 = "NORTALIA_MPULSE_UPSERT_CONTACT_DEBUG";
        public const string MPulseEnvironmentVar2 = "NORTALIA_MPULSE_EVENT_UPLOAD_DEBUG";
        public const string MPulseEnvironmentVar3 = "NORTALIA_MPULSE_UPSERT_CONTACT_IMPORT_PATH_DEBUG";
        public const string MPulseEnvironmentVar5 = "NORTALIA_MPULSE_EVENT_UPLOAD_FAIL_DEBUG";
        public const string MPulseEnvironmentVar6 = "NORTALIA_MPULSE_EVENT_UPLOAD_SCENARIO";
        public const string MPulseDebugPrefix = "DEBUG_";

        public const string BulkAdd = "bulkadd";
        public const string BulkUpdateOrInsert = "bulkupsert";
        //update should never be used, as it will not add new records that do not exist
        public const string BulkUpdate = "bulkupdate";
        public const string Sub = "sub";
        public const string Unsub = "unsub";
        public const string Mo = "mo";

        //errors
        public const string MsErr003 = "MS-ERR-003";
        /// <summary>
        /// Pending is lower case, and EventUploadStatusUrl's value equals its constant name; text
        /// in any other casing matches only under a case-insensitive comparison.
        /// </summary>
        public const string Pending = "pending";
        public const string EventUploadStatusUrl= "EventUploadStatusUrl";
    }
}
