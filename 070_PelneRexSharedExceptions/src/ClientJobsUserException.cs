/*
 * Builds typed, user-facing exceptions for client job failures. Each one carries text from the
 * ClientJobs resource class plus four identifying values: error code, resource key, resource file
 * name and resource group name. Callers normally use the static factories rather than the
 * constructors. A named factory formats the current-culture text, replaces the defaults the
 * constructor set, adds the invariant-culture text when the resource culture is not invariant, and
 * returns the result of AddMetadata. The ExceptionDisplay attribute on a factory repeats the code,
 * code suffix, group, file and key that its body assigns, so a change to one needs the same change
 * to the other.
 */
#nullable disable

using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Exceptions.Globalization;
using UserExceptions = PelneRex.Shared.Exceptions.Globalization.UserExceptions;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Every constructor sets all four identifying properties. An instance built directly therefore
    /// still reports the ClientJobs file, the Shared group, the DynamicMessage key and the generic
    /// code, rather than leaving these to the base class.
    /// </summary>
    public class ClientJobsUserException : UserException
    {
		/// <summary>
		/// With no message, the instance keeps whatever message the base constructor supplies. The
		/// identifiers get the same defaults as in the other constructors.
		/// </summary>
		public ClientJobsUserException()
            : base()
        {
            this.ResourceFileName = "ClientJobs";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-ClientJobs-0000000";
        }

        /// <summary>
        /// Used by every factory in this class. The named factories then overwrite all four values
        /// set here, so DynamicMessage and the generic code remain only on instances built from
        /// caller-supplied text.
        /// </summary>
        public ClientJobsUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "ClientJobs";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-ClientJobs-0000000";
        }

        /// <summary>
        /// The base constructor keeps inner as the cause. The identifiers get the same defaults as
        /// the other two constructors, and none of the named factories below call this overload.
        /// </summary>
        public ClientJobsUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "ClientJobs";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-ClientJobs-0000000";
        }

        /// <summary>
        /// The attribute records the generic code and the WithMessage key, matching the constructor
        /// defaults. The two-argument overload below carries no attribute.
        /// </summary>
        [ExceptionDisplay("Shared-ClientJobs-0000000", "0000000", "Shared", "ClientJobs", "WithMessage", "ClientJobsUserException")]
        public static new ClientJobsUserException WithMessage(string message)
        {
            return new ClientJobsUserException(message).AddMetadata<ClientJobsUserException>();
        }

        /// <summary>
        /// Same as the one-argument form, except that exception is kept as the inner exception. It
        /// is the only factory here that can attach a cause.
        /// </summary>
        public static new ClientJobsUserException WithMessage(string message, Exception exception)
        {
            return new ClientJobsUserException(message, exception).AddMetadata<ClientJobsUserException>();
        }

        [ExceptionDisplay("Shared-ClientJobs-9B479651", "9B479651", "Shared", "ClientJobs", "AnonymousDatabasesCannotBeUsedWithTheDataViewer", "ClientJobsUserException")]
        public static ClientJobsUserException AnonymousDatabasesCannotBeUsedWithTheDataViewer()
        {
            // The resource property reads its text in the resource class's Culture, so Message
            // holds the localized wording rather than the invariant one.
            var exception = new ClientJobsUserException(UserExceptions.ClientJobs.AnonymousDatabasesCannotBeUsedWithTheDataViewer);
            // These four assignments replace the DynamicMessage defaults from the constructor.
            // ExceptionCode and ResourceKey must match the first and fifth arguments of the
            // attribute above.
            exception.ExceptionCode = "Shared-ClientJobs-9B479651";
            exception.ResourceKey = "AnonymousDatabasesCannotBeUsedWithTheDataViewer";
            exception.ResourceFileName = "ClientJobs";
            exception.ResourceGroupName = "Shared";

            // When IsInvariantUICulture reports that the resource culture is already invariant,
            // the lookup is skipped and InvariantMessage keeps its base-class value.
            if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                // The text is fetched again by key in the invariant culture. A renamed resource
                // key returns null here and is not caught at compile time.
                exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("AnonymousDatabasesCannotBeUsedWithTheDataViewer", System.Globalization.CultureInfo.InvariantCulture);
            }

            // AddMetadata is called last so that it receives the fully populated exception. Its
            // generic argument sets the return type, which lets callers write throw
            // ClientJobsUserException.ChannelNotFound() directly.
            return exception.AddMetadata<ClientJobsUserException>();
        }

        [ExceptionDisplay("Shared-ClientJobs-6A8633AE", "6A8633AE", "Shared", "ClientJobs", "ChannelNotFound", "ClientJobsUserException")]
        public static ClientJobsUserException ChannelNotFound()
        {
            // This factory takes no arguments, so the resource text is used unformatted and cannot
            // name the missing channel.
            var exception = new ClientJobsUserException(UserExceptions.ClientJobs.ChannelNotFound);
            exception.ExceptionCode = "Shared-ClientJobs-6A8633AE";
            exception.ResourceKey = "ChannelNotFound";
            exception.ResourceFileName = "ClientJobs";
            exception.ResourceGroupName = "Shared";

            if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("ChannelNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<ClientJobsUserException>();
        }

        [ExceptionDisplay("Shared-ClientJobs-E6F959FE", "E6F959FE", "Shared", "ClientJobs", "ChannelTypeDoesNotSupportThisFeature", "ClientJobsUserException")]
        public static ClientJobsUserException ChannelTypeDoesNotSupportThisFeature()
        {
            // Same steps as the other argument-free factories. Only the resource property, code
            // and key differ.
            var exception = new ClientJobsUserException(UserExceptions.ClientJobs.ChannelTypeDoesNotSupportThisFeature);
            exception.ExceptionCode = "Shared-ClientJobs-E6F959FE";
            exception.ResourceKey = "ChannelTypeDoesNotSupportThisFeature";
            exception.ResourceFileName = "ClientJobs";
            exception.ResourceGroupName = "Shared";

            if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("ChannelTypeDoesNotSupportThisFeature", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<ClientJobsUserException>();
        }

        [ExceptionDisplay("Shared-ClientJobs-AA5E635F", "AA5E635F", "Shared", "ClientJobs", "ConfiguredEmailDeliveryCheckServiceDoesNotImplementExpectedInterface", "ClientJobsUserException")]
        public static ClientJobsUserException ConfiguredEmailDeliveryCheckServiceDoesNotImplementExpectedInterface(Object arg0)
        {
            // string.Format places arg0 where the resource text has its {0} placeholder. For
            // example, arg0 = "MailCheck" gives the localized sentence with MailCheck in that
            // position. A null arg0 is formatted as an empty string.
            var exception = new ClientJobsUserException(string.Format(UserExceptions.ClientJobs.ConfiguredEmailDeliveryCheckServiceDoesNotImplementExpectedInterface, arg0));
            exception.ExceptionCode = "Shared-ClientJobs-AA5E635F";
            exception.ResourceKey = "ConfiguredEmailDeliveryCheckServiceDoesNotImplementExpectedInterface";
            exception.ResourceFileName = "ClientJobs";
            exception.ResourceGroupName = "Shared";

            // This check is the same for every factory. It depends only on the resource class's
            // Culture, not on which message is being built.
            if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same arg0, so both messages describe
                // the same value. If the lookup returns null, string.Format throws
                // ArgumentNullException instead of leaving InvariantMessage null.
                exception.InvariantMessage = string.Format(UserExceptions.ClientJobs.ResourceManager.GetString("ConfiguredEmailDeliveryCheckServiceDoesNotImplementExpectedInterface", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<ClientJobsUserException>();
        }

        [ExceptionDisplay("Shared-ClientJobs-42AAE243", "42AAE243", "Shared", "ClientJobs", "DataExportFailed", "ClientJobsUserException")]
        public static ClientJobsUserException DataExportFailed()
        {
            // Like every named factory, this one takes no inner exception. A caller that must keep
            // the underlying cause of a failed export has to use the two-argument WithMessage,
            // which loses this code and key.
            var exception = new ClientJobsUserException(UserExceptions.ClientJobs.DataExportFailed);
            exception.ExceptionCode = "Shared-ClientJobs-42AAE243";
            exception.ResourceKey = "DataExportFailed";
            exception.ResourceFileName = "ClientJobs";
            exception.ResourceGroupName = "Shared";

            if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("DataExportFailed", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<ClientJobsUserException>();
        }

        [ExceptionDisplay("Shared-ClientJobs-F70A0F74", "F70A0F74", "Shared", "ClientJobs", "ErrorCreatingActivityFilter", "ClientJobsUserException")]
        public static ClientJobsUserException ErrorCreatingActivityFilter()
        {
            var exception = new ClientJobsUserException(UserExceptions.ClientJobs.ErrorCreatingActivityFilter);
            // The code is built from the group, the file name and the suffix that appears as the
            // attribute's second argument: Shared plus ClientJobs plus F70A0F74.
            exception.ExceptionCode = "Shared-ClientJobs-F70A0F74";
            exception.ResourceKey = "ErrorCreatingActivityFilter";
            exception.ResourceFileName = "ClientJobs";
            exception.ResourceGroupName = "Shared";

            if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("ErrorCreatingActivityFilter", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<ClientJobsUserException>();
        }

        [ExceptionDisplay("Shared-ClientJobs-FDDCF2C0", "FDDCF2C0", "Shared", "ClientJobs", "ExportDirectoryNotConfigured", "ClientJobsUserException")]
        public static ClientJobsUserException ExportDirectoryNotConfigured()
        {
            // The message carries no directory value. The configured path, if any, is not part of
            // the exception.
            var exception = new ClientJobsUserException(UserExceptions.ClientJobs.ExportDirectoryNotConfigured);
            exception.ExceptionCode = "Shared-ClientJobs-FDDCF2C0";
            exception.ResourceKey = "ExportDirectoryNotConfigured";
            exception.ResourceFileName = "ClientJobs";
            exception.ResourceGroupName = "Shared";

            if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("ExportDirectoryNotConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<ClientJobsUserException>();
        }

        [ExceptionDisplay("Shared-ClientJobs-BA746F82", "BA746F82", "Shared", "ClientJobs", "ExportTemplateContainsFieldsThatCannotBeExportedFromThisAnonymousDatabase", "ClientJobsUserException")]
        public static ClientJobsUserException ExportTemplateContainsFieldsThatCannotBeExportedFromThisAnonymousDatabase()
        {
            // Resource keys equal the factory names, so ResourceKey, the attribute's fifth
            // argument and the GetString key below are the same string.
            var exception = new ClientJobsUserException(UserExceptions.ClientJobs.ExportTemplateContainsFieldsThatCannotBeExportedFromThisAnonymousDatabase);
            exception.ExceptionCode = "Shared-ClientJobs-BA746F82";
            exception.ResourceKey = "ExportTemplateContainsFieldsThatCannotBeExportedFromThisAnonymousDatabase";
            exception.ResourceFileName = "ClientJobs";
            exception.ResourceGroupName = "Shared";

            if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("ExportTemplateContainsFieldsThatCannotBeExportedFromThisAnonymousDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<ClientJobsUserException>();
        }

        [ExceptionDisplay("Shared-ClientJobs-B1502944", "B1502944", "Shared", "ClientJobs", "FileAssetDirectoryNotConfigured", "ClientJobsUserException")]
        public static ClientJobsUserException FileAssetDirectoryNotConfigured()
        {
            // Follows the same shape as ExportDirectoryNotConfigured, with a different resource
            // entry and code.
            var exception = new ClientJobsUserException(UserExceptions.ClientJobs.FileAssetDirectoryNotConfigured);
            exception.ExceptionCode = "Shared-ClientJobs-B1502944";
            exception.ResourceKey = "FileAssetDirectoryNotConfigured";
            exception.ResourceFileName = "ClientJobs";
            exception.ResourceGroupName = "Shared";

            if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("FileAssetDirectoryNotConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<ClientJobsUserException>();
        }

        [ExceptionDisplay("Shared-ClientJobs-10AFFAB6", "10AFFAB6", "Shared", "ClientJobs", "FileNotFoundInProcessingDirectory", "ClientJobsUserException")]
        public static ClientJobsUserException FileNotFoundInProcessingDirectory(Object arg0)
        {
            // arg0 fills the placeholder in the resource text. Passing "report.csv", for instance,
            // puts report.csv where {0} stands in both Message and InvariantMessage.
            var exception = new ClientJobsUserException(string.Format(UserExceptions.ClientJobs.FileNotFoundInProcessingDirectory, arg0));
            exception.ExceptionCode = "Shared-ClientJobs-10AFFAB6";
            exception.ResourceKey = "FileNotFoundInProcessingDirectory";
            exception.ResourceFileName = "ClientJobs";
            exception.ResourceGroupName = "Shared";

            if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                // Both Format calls use the thread's current culture to format arg0.
                // InvariantMessage therefore has invariant wording but not necessarily invariant
                // formatting of values such as dates.
                exception.InvariantMessage = string.Format(UserExceptions.ClientJobs.ResourceManager.GetString("FileNotFoundInProcessingDirectory", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<ClientJobsUserException>();
        }

        [ExceptionDisplay("Shared-ClientJobs-4DDA5B82", "4DDA5B82", "Shared", "ClientJobs", "FulfillmentActivityNotFound", "ClientJobsUserException")]
        public static ClientJobsUserException FulfillmentActivityNotFound()
        {
            // Argument-free, so the message cannot say which activity was looked up.
            var exception = new ClientJobsUserException(UserExceptions.ClientJobs.FulfillmentActivityNotFound);
            exception.ExceptionCode = "Shared-ClientJobs-4DDA5B82";
            exception.ResourceKey = "FulfillmentActivityNotFound";
            exception.ResourceFileName = "ClientJobs";
            exception.ResourceGroupName = "Shared";

            if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("FulfillmentActivityNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<ClientJobsUserException>();
        }

        [ExceptionDisplay("Shared-ClientJobs-F19E069A", "F19E069A", "Shared", "ClientJobs", "NoEmailDeliveryCheckServiceHasBeenConfigured", "ClientJobsUserException")]
        public static ClientJobsUserException NoEmailDeliveryCheckServiceHasBeenConfigured()
        {
            // The resource property and the invariant lookup below must refer to the same entry
            // name for the two messages to match.
            var exception = new ClientJobsUserException(UserExceptions.ClientJobs.NoEmailDeliveryCheckServiceHasBeenConfigured);
            exception.ExceptionCode = "Shared-ClientJobs-F19E069A";
            exception.ResourceKey = "NoEmailDeliveryCheckServiceHasBeenConfigured";
            exception.ResourceFileName = "ClientJobs";
            exception.ResourceGroupName = "Shared";

            if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("NoEmailDeliveryCheckServiceHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<ClientJobsUserException>();
        }

        [ExceptionDisplay("Shared-ClientJobs-7C97A079", "7C97A079", "Shared", "ClientJobs", "OnlyASingleFieldPerExportFileCanBeExportedFromAnAnonymousDatabase", "ClientJobsUserException")]
        public static ClientJobsUserException OnlyASingleFieldPerExportFileCanBeExportedFromAnAnonymousDatabase()
        {
            // The resource text is used as is. This factory takes no field count or field names.
            var exception = new ClientJobsUserException(UserExceptions.ClientJobs.OnlyASingleFieldPerExportFileCanBeExportedFromAnAnonymousDatabase);
            exception.ExceptionCode = "Shared-ClientJobs-7C97A079";
            exception.ResourceKey = "OnlyASingleFieldPerExportFileCanBeExportedFromAnAnonymousDatabase";
            exception.ResourceFileName = "ClientJobs";
            exception.ResourceGroupName = "Shared";

            if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("OnlyASingleFieldPerExportFileCanBeExportedFromAnAnonymousDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<ClientJobsUserException>();
        }

        [ExceptionDisplay("Shared-ClientJobs-6B3F352C", "6B3F352C", "Shared", "ClientJobs", "ReAnalysisRequestedButNoFileOptionsWereSpecified", "ClientJobsUserException")]
        public static ClientJobsUserException ReAnalysisRequestedButNoFileOptionsWereSpecified()
        {
            // Same steps as the other argument-free factories, with this entry's key and code.
            var exception = new ClientJobsUserException(UserExceptions.ClientJobs.ReAnalysisRequestedButNoFileOptionsWereSpecified);
            exception.ExceptionCode = "Shared-ClientJobs-6B3F352C";
            exception.ResourceKey = "ReAnalysisRequestedButNoFileOptionsWereSpecified";
            exception.ResourceFileName = "ClientJobs";
            exception.ResourceGroupName = "Shared";

            if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("ReAnalysisRequestedButNoFileOptionsWereSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<ClientJobsUserException>();
        }

        [ExceptionDisplay("Shared-ClientJobs-2A4F34B5", "2A4F34B5", "Shared", "ClientJobs", "RuleReturnsFewerRecordsThanTheMinimumExportCountOf0SetForThisAnonymousDatabase", "ClientJobsUserException")]
        public static ClientJobsUserException RuleReturnsFewerRecordsThanTheMinimumExportCountOf0SetForThisAnonymousDatabase(Object arg0)
        {
            // arg0 fills the placeholder for the minimum count. For example, arg0 = 5 yields the
            // localized sentence with 5 where {0} stands. The count is not checked here, so zero
            // or negative values are formatted as given.
            var exception = new ClientJobsUserException(string.Format(UserExceptions.ClientJobs.RuleReturnsFewerRecordsThanTheMinimumExportCountOf0SetForThisAnonymousDatabase, arg0));
            exception.ExceptionCode = "Shared-ClientJobs-2A4F34B5";
            exception.ResourceKey = "RuleReturnsFewerRecordsThanTheMinimumExportCountOf0SetForThisAnonymousDatabase";
            exception.ResourceFileName = "ClientJobs";
            exception.ResourceGroupName = "Shared";

            if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                // This lookup uses the same key string as ResourceKey above, so renaming the entry
                // means changing three places in this method plus the attribute.
                exception.InvariantMessage = string.Format(UserExceptions.ClientJobs.ResourceManager.GetString("RuleReturnsFewerRecordsThanTheMinimumExportCountOf0SetForThisAnonymousDatabase", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<ClientJobsUserException>();
        }

        [ExceptionDisplay("Shared-ClientJobs-CA57B255", "CA57B255", "Shared", "ClientJobs", "UnableToLoadCompletedActivityInstance", "ClientJobsUserException")]
        public static ClientJobsUserException UnableToLoadCompletedActivityInstance()
        {
            // Like the other argument-free factories, the text is fixed, and the caller cannot say
            // which instance failed to load.
            var exception = new ClientJobsUserException(UserExceptions.ClientJobs.UnableToLoadCompletedActivityInstance);
            exception.ExceptionCode = "Shared-ClientJobs-CA57B255";
            exception.ResourceKey = "UnableToLoadCompletedActivityInstance";
            exception.ResourceFileName = "ClientJobs";
            exception.ResourceGroupName = "Shared";

            if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("UnableToLoadCompletedActivityInstance", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Returned through AddMetadata after all properties are set, which is the last step in
            // every factory in this class.
            return exception.AddMetadata<ClientJobsUserException>();
        }
    }
}
