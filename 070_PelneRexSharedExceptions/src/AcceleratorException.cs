/*
 * Defines the accelerator error category. Each static factory formats a resource string, wraps it
 * in an AcceleratorException tagged with a fixed exception code, resource key, resource file name
 * and group name, and returns the result of AddMetadata. When the resource class's culture is not
 * the invariant UI culture, the same entry is also read with the invariant culture and stored in
 * InvariantMessage, so the exception holds both wordings. The constructors set only the generic
 * default tags, and the factories overwrite them afterwards through object initializers.
 */
using Newtonsoft.Json;
using PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// The four tag properties assigned in this class are inherited from PelneRexException, since
    /// none is declared here.
    /// </summary>
    public class AcceleratorException : PelneRexException
    {
        /// <summary>
        /// All three constructors assign the same defaults: file "Accelerator", group "Shared", key
        /// "DynamicMessage" and code "Shared-Accelerator-0000000". An exception built directly with
        /// any constructor is therefore reported under the free-text entry, not a specific resource
        /// entry.
        /// </summary>
        public AcceleratorException()
        {
            this.ResourceFileName = "Accelerator";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Accelerator-0000000";
        }

        public AcceleratorException(string message)
            : base(message)
        {
            // These assignments run after the base constructor has stored the message, so they
            // replace any tag values the base may have set.
            this.ResourceFileName = "Accelerator";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Accelerator-0000000";
        }

        public AcceleratorException(string message, Exception inner)
            : base(message, inner)
        {
            // The inner exception goes to the base so the original failure stays attached, while
            // the tags still name the accelerator category.
            this.ResourceFileName = "Accelerator";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-Accelerator-0000000";
        }

        /// <summary>
        /// The attribute arguments mirror the code, its suffix, the group, the file, the method
        /// name and the class name. The first argument equals the code the constructors assign,
        /// because this method relies on those defaults.
        /// </summary>
        [ExceptionDisplay("Shared-Accelerator-0000000", "0000000", "Shared", "Accelerator", "WithMessage", "AcceleratorException")]
        new public static AcceleratorException WithMessage(string message)
        {
            // `new` hides the base WithMessage so callers get an AcceleratorException back. The
            // message is used as given, with no resource lookup and no InvariantMessage.
            return new AcceleratorException(message).AddMetadata();
        }

        /// <summary>
        /// Works like the one-argument overload but also chains an inner exception. Unlike that
        /// overload, it carries no ExceptionDisplay attribute.
        /// </summary>
        new public static AcceleratorException WithMessage(string message, Exception exception)
        {
            return new AcceleratorException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The attribute's code and suffix must match the values the initializer below assigns,
        /// since both describe the same resource entry.
        /// </summary>
        [ExceptionDisplay("Shared-Accelerator-2B0CA61B", "2B0CA61B", "Shared", "Accelerator", "ClientWithDatabaseSuffixAlreadyExists", "AcceleratorException")]
        public static AcceleratorException ClientWithDatabaseSuffixAlreadyExists(object arg0)
        {
            // string.Format fills {0} with arg0, and a null arg0 becomes an empty string. If the
            // template used a placeholder index above {0}, the call would throw FormatException.
            // For example, a template "Suffix {0} is taken" with arg0 "north" gives "Suffix north
            // is taken".
            var EnglishMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.ClientWithDatabaseSuffixAlreadyExists, arg0);
            // The object initializer runs after the constructor. It replaces the "DynamicMessage"
            // key and the "0000000" code with this entry's key and "Shared-Accelerator-2B0CA61B".
            var exception = new AcceleratorException(EnglishMessage) { ExceptionCode = "Shared-Accelerator-2B0CA61B", ResourceKey = "ClientWithDatabaseSuffixAlreadyExists", ResourceFileName = "Accelerator", ResourceGroupName = "Shared" };
            // InvariantMessage is set only when the resource culture is not the invariant UI
            // culture; otherwise it keeps whatever the base gives it. The invariant template is
            // formatted with the same arg0, so both texts carry the same values.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.Culture))
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.ResourceManager.GetString("ClientWithDatabaseSuffixAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            // AddMetadata comes last so it sees the final code, key and messages. Its return value
            // is what the caller throws.
            return exception.AddMetadata();
        }

        /// <summary>
        /// Follows the same steps as the factory above, with its own code and resource key. arg0
        /// fills the single placeholder in both templates.
        /// </summary>
        [ExceptionDisplay("Shared-Accelerator-4E1F53B9", "4E1F53B9", "Shared", "Accelerator", "DatabaseSuffixContainsIllegalCharacters", "AcceleratorException")]
        public static AcceleratorException DatabaseSuffixContainsIllegalCharacters(object arg0)
        {
            var EnglishMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.DatabaseSuffixContainsIllegalCharacters, arg0);
            var exception = new AcceleratorException(EnglishMessage) { ExceptionCode = "Shared-Accelerator-4E1F53B9", ResourceKey = "DatabaseSuffixContainsIllegalCharacters", ResourceFileName = "Accelerator", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.Culture))
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.ResourceManager.GetString("DatabaseSuffixContainsIllegalCharacters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exception.AddMetadata();
        }

        /// <summary>
        /// Both templates get arg0 as {0} and arg1 as {1} in the same order, so swapping the
        /// arguments at a call site swaps them in both messages.
        /// </summary>
        [ExceptionDisplay("Shared-Accelerator-86BF807D", "86BF807D", "Shared", "Accelerator", "ErrorCreatingTenant", "AcceleratorException")]
        public static AcceleratorException ErrorCreatingTenant(object arg0, object arg1)
        {
            var EnglishMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.ErrorCreatingTenant, arg0, arg1);
            var exception = new AcceleratorException(EnglishMessage) { ExceptionCode = "Shared-Accelerator-86BF807D", ResourceKey = "ErrorCreatingTenant", ResourceFileName = "Accelerator", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.Culture))
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.ResourceManager.GetString("ErrorCreatingTenant", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            return exception.AddMetadata();
        }

        /// <summary>
        /// Follows the same one-argument pattern as the factories above, with its own code and key.
        /// </summary>
        [ExceptionDisplay("Shared-Accelerator-B51BE408", "B51BE408", "Shared", "Accelerator", "ErrorRunningTenantConfigSQLScript", "AcceleratorException")]
        public static AcceleratorException ErrorRunningTenantConfigSQLScript(object arg0)
        {
            var EnglishMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.ErrorRunningTenantConfigSQLScript, arg0);
            var exception = new AcceleratorException(EnglishMessage) { ExceptionCode = "Shared-Accelerator-B51BE408", ResourceKey = "ErrorRunningTenantConfigSQLScript", ResourceFileName = "Accelerator", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.Culture))
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.ResourceManager.GetString("ErrorRunningTenantConfigSQLScript", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exception.AddMetadata();
        }

        /// <summary>
        /// Parameterless factories pass the resource text through without string.Format. Any braces
        /// in the text stay as they are, and formatting cannot raise a FormatException here.
        /// </summary>
        [ExceptionDisplay("Shared-Accelerator-62A89CDD", "62A89CDD", "Shared", "Accelerator", "MaximumLengthOfTenantDatabaseSuffixIs30Charterers", "AcceleratorException")]
        public static AcceleratorException MaximumLengthOfTenantDatabaseSuffixIs30Charterers()
        {
            var EnglishMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.MaximumLengthOfTenantDatabaseSuffixIs30Charterers;
            var exception = new AcceleratorException(EnglishMessage) { ExceptionCode = "Shared-Accelerator-62A89CDD", ResourceKey = "MaximumLengthOfTenantDatabaseSuffixIs30Charterers", ResourceFileName = "Accelerator", ResourceGroupName = "Shared" };
            // The invariant copy is read with ResourceManager.GetString and the invariant culture,
            // and it is not formatted either.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.Culture))
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.ResourceManager.GetString("MaximumLengthOfTenantDatabaseSuffixIs30Charterers", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata();
        }

        /// <summary>
        /// Follows the same parameterless pattern as the factory above, with its own code and
        /// resource key.
        /// </summary>
        [ExceptionDisplay("Shared-Accelerator-75412264", "75412264", "Shared", "Accelerator", "MaximumLengthOfTenantName100Charterers", "AcceleratorException")]
        public static AcceleratorException MaximumLengthOfTenantName100Charterers()
        {
            var EnglishMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.MaximumLengthOfTenantName100Charterers;
            var exception = new AcceleratorException(EnglishMessage) { ExceptionCode = "Shared-Accelerator-75412264", ResourceKey = "MaximumLengthOfTenantName100Charterers", ResourceFileName = "Accelerator", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.Culture))
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.ResourceManager.GetString("MaximumLengthOfTenantName100Charterers", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata();
        }

        /// <summary>
        /// Parameterless like the two factories above, so the message is the resource text exactly
        /// as stored.
        /// </summary>
        [ExceptionDisplay("Shared-Accelerator-C462F451", "C462F451", "Shared", "Accelerator", "NoTenantNameProvided", "AcceleratorException")]
        public static AcceleratorException NoTenantNameProvided()
        {
            var EnglishMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.NoTenantNameProvided;
            var exception = new AcceleratorException(EnglishMessage) { ExceptionCode = "Shared-Accelerator-C462F451", ResourceKey = "NoTenantNameProvided", ResourceFileName = "Accelerator", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.Culture))
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.ResourceManager.GetString("NoTenantNameProvided", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata();
        }

        /// <summary>
        /// Follows the one-argument pattern; arg0 fills {0} in both the localized and the invariant
        /// template.
        /// </summary>
        [ExceptionDisplay("Shared-Accelerator-FDFA514D", "FDFA514D", "Shared", "Accelerator", "TenantNamedAlreadyExists", "AcceleratorException")]
        public static AcceleratorException TenantNamedAlreadyExists(object arg0)
        {
            var EnglishMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.TenantNamedAlreadyExists, arg0);
            var exception = new AcceleratorException(EnglishMessage) { ExceptionCode = "Shared-Accelerator-FDFA514D", ResourceKey = "TenantNamedAlreadyExists", ResourceFileName = "Accelerator", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.Culture))
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.ResourceManager.GetString("TenantNamedAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exception.AddMetadata();
        }

        /// <summary>
        /// Same as the factory above except for the resource entry and the code.
        /// </summary>
        [ExceptionDisplay("Shared-Accelerator-7BC00C41", "7BC00C41", "Shared", "Accelerator", "TenantWithIDAlreadyExists", "AcceleratorException")]
        public static AcceleratorException TenantWithIDAlreadyExists(object arg0)
        {
            var EnglishMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.TenantWithIDAlreadyExists, arg0);
            var exception = new AcceleratorException(EnglishMessage) { ExceptionCode = "Shared-Accelerator-7BC00C41", ResourceKey = "TenantWithIDAlreadyExists", ResourceFileName = "Accelerator", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.Culture))
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.ResourceManager.GetString("TenantWithIDAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exception.AddMetadata();
        }

        /// <summary>
        /// arg0 is an object and is turned into text by string.Format, so values such as enums can
        /// be passed straight in.
        /// </summary>
        [ExceptionDisplay("Shared-Accelerator-40801ABE", "40801ABE", "Shared", "Accelerator", "UnexpectedJobStatus", "AcceleratorException")]
        public static AcceleratorException UnexpectedJobStatus(object arg0)
        {
            // A null arg0 becomes an empty string inside the message and does not throw.
            var EnglishMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.UnexpectedJobStatus, arg0);
            var exception = new AcceleratorException(EnglishMessage) { ExceptionCode = "Shared-Accelerator-40801ABE", ResourceKey = "UnexpectedJobStatus", ResourceFileName = "Accelerator", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.Culture))
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Accelerator.ResourceManager.GetString("UnexpectedJobStatus", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exception.AddMetadata();
        }
    }
}
