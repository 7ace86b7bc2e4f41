/*
 * Shared string constants for the plugin: column and field names, data type names, folder and file
 * names, batch import name prefixes, campaign status words, lookup column keys, an environment
 * variable name and a merge-block regex. Being const, their values are copied into each caller at
 * compile time.
 */
using System;
using System.ComponentModel;

namespace PelneRex.Resonance.ChannelPlugins.Marigold
{
    [Localizable(false)]
    public static class CommonNames
    {
        public const string CampaignId = "CampaignId";

        public const string DateSent = "DateSent";

        public const string ChannelID = "ChannelID";

        public const string ChannelExecutionID = "ChannelExecutionID";

        public const string OutputName = "OutputName";

        public const string RPContactID = "RPContactID";

        /// <summary>
        /// These five type names are written in PascalCase. SystemTypeLongString below holds the
        /// snake_case long_string form.
        /// </summary>
        public const string BigInteger = "BigInteger";

        public const string Decimal = "Decimal";

        public const string DateTime = "DateTime";

        public const string LongString = "LongString";

        public const string String = "String";

        public const string SystemTypeLongString = "long_string";       

        public const string MailMergeSendQueueFolderName = "MarigoldSendQueue";

        public const string ExportActivityFolderName = "ExportActivity";

        public const string BatchImportStatusDone = "DONE";

        public const string BatchImportResultErrorCount = "ERRORS";

        public const string BatchImportResultFileRowCount = "FILE_ROWS";

        /// <summary>
        /// All four prefixes start with NORTALIA and end with Batch Import, differing only in the
        /// middle word, which the plain prefix lacks. A check for NORTALIA Batch Import therefore
        /// does not match the other three.
        /// </summary>
        public const string BatchImportNameTestPrefix = "NORTALIA TEST Batch Import";

        public const string BatchImportNameQlPrefix = "NORTALIA QL Batch Import";

        public const string BatchImportNameSeedPrefix = "NORTALIA Seeds Batch Import";

        public const string BatchImportNamePrefix = "NORTALIA Batch Import";

        public const string CampaignLunchStatus = "LAUNCH";

        public const string CampaignApproveStatus = "APPROVE";

        public const string CampaignProofStatus = "PROOF";

        public const string CampaignChangeStatus = "CHANGE";

        public const string SendLookupName = "PelneRexMarigoldSendLookup";

        public const string HypenWithBothSpaces = " - ";

        public const string EmailHtmlBodyFileName = "html_body.html";

        public const string EmailTextBodyFileName = "text_body.txt";

        public const string EmailSubjectLineFileName = "subject_line.txt";

        public const string TemplateFileExtension = ".tpl";

        public const string TestName = "TEST";

        /// <summary>
        /// The lookbehind for {[ and the lookahead for ]} capture the text between them without the
        /// brackets, and the match stops at any }. In "Opt out {[unsub_link]} here" the match is
        /// unsub_link.
        /// </summary>
        public const string OptOutMessageMergeBlockPattern = @"(?<=\{\[)[^}]*(?=\]\})";

        public const string LookupTableTableSystemName = "table_system_name";

        public const string LookupTableFieldSystemName = "field_system_name";

        public const string LookupTableDisplayName = "table_display_name";

        public const string LookupFieldDisplayName = "field_display_name";

        public const string LookupFieldDataType = "field_data_type";

        public const string IsTestExportModeEnvironmentVar = "NORTALIA_Marigold_IsTestExportMode";

        /// <summary>
        /// nameof yields the literal text "Upload", just as nameof(Marigold) below yields
        /// "Marigold".
        /// </summary>
        public const string Upload = nameof(Upload);

        public const string QlExecution = "QLExecution";

        public const string SeedsSuffix = "_SEEDS";

        public const string Marigold = nameof(Marigold);
    }
}
