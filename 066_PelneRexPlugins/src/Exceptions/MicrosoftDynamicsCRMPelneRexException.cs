/*
 * Builds the typed exceptions thrown by the Microsoft Dynamics CRM plugin code, each tagged with a
 * code, a resource key, a resource file name and a resource group. Three constructors set a
 * generic default tagging. The static factories build an instance, overwrite that tagging with the
 * values for one specific error, and finish through AddMetadata. Message text comes from the
 * resource class PelneRexExceptions.MicrosoftDynamicsCRM, passed through string.Format when a
 * factory takes a value. When that class's Culture is not judged invariant, a factory also stores
 * the same entry read for the invariant culture in InvariantMessage.
 */
namespace PelneRex.Plugins.Exceptions
{
    using System;
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    /// <summary>
    /// Every instance starts in one of the three constructors below, so the four tagging properties
    /// first hold the generic "DynamicMessage" key and the code ending in "0000000". An instance
    /// created with new and thrown without going through a factory keeps those generic values.
    /// </summary>
    public class MicrosoftDynamicsCRMPelneRexException : PelneRexException
    {
        /// <summary>
        /// Only the tagging is set here. Any message text comes from the parameterless constructor
        /// of PelneRexException.
        /// </summary>
        public MicrosoftDynamicsCRMPelneRexException() : base()
        {
            // These assignments run after the base constructor has returned, so they replace
            // whatever the base class put into the same properties. The same four-line block
            // appears in all three constructors, so a change to the default tagging must be made
            // in each of them to keep the overloads consistent.
            ResourceFileName = "MicrosoftDynamicsCRM";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            // The code joins the group, the file name and a suffix with hyphens, and so agrees
            // with the "Plugins" group and the "MicrosoftDynamicsCRM" file set just above. Every
            // factory in this file builds its code from the same two parts and its own suffix.
            ExceptionCode = "Plugins-MicrosoftDynamicsCRM-0000000";
        }

        /// <summary>
        /// The caller's text goes straight to the base class. The key stays "DynamicMessage", so
        /// nothing ties that text to a specific resource entry.
        /// </summary>
        public MicrosoftDynamicsCRMPelneRexException(string message) : base(message)
        {
            // The same defaults as the parameterless constructor, repeated because this overload
            // chains to a different base constructor and does not call the one above.
            ResourceFileName = "MicrosoftDynamicsCRM";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-MicrosoftDynamicsCRM-0000000";
        }

        /// <summary>
        /// The cause is handed to the base constructor unchanged as the inner exception. This class
        /// does no null check, so a null inner exception reaches PelneRexException as given.
        /// </summary>
        public MicrosoftDynamicsCRMPelneRexException(string message, Exception inner) : base(message, inner)
        {
            // The default tagging is applied here too. This is the constructor that every factory
            // taking an Exception goes through before its own values replace these.
            ResourceFileName = "MicrosoftDynamicsCRM";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-MicrosoftDynamicsCRM-0000000";
        }

        /// <summary>
        /// In every ExceptionDisplay attribute in this file, the first argument is the full code,
        /// the second is its suffix, and the fifth is the factory's name. Here the fifth argument
        /// is "WithMessage", while the ResourceKey the constructor assigns is "DynamicMessage".
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-0000000", "0000000", "Plugins", "MicrosoftDynamicsCRM", "WithMessage", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException WithMessage(string message)
        {
            // Free-text path. The caller's string is used without a resource lookup, so
            // InvariantMessage is never assigned here and code and key keep their constructor
            // defaults. Whatever AddMetadata returns is what the caller receives.
            return new MicrosoftDynamicsCRMPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Same as the one-argument WithMessage, but it also attaches a cause. This overload
        /// carries no ExceptionDisplay attribute.
        /// </summary>
        public static MicrosoftDynamicsCRMPelneRexException WithMessage(string message, Exception exception)
        {
            // The message is passed through untranslated, and the exception argument becomes the
            // inner exception through the two-argument constructor. Code and key stay at the
            // generic "0000000" and "DynamicMessage" values.
            return new MicrosoftDynamicsCRMPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The resource-backed factories below all follow the steps shown here: read the localized
        /// text, construct, overwrite code, key, file and group, fill InvariantMessage when the
        /// culture check allows, then return through AddMetadata. The code assigned in the body
        /// must match the attribute's first argument character for character.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-FD830B69", "FD830B69", "Plugins", "MicrosoftDynamicsCRM", "AccessIsDenied", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException AccessIsDenied()
        {
            // The typed resource property takes no arguments, so this text is used as read, with
            // no formatting step.
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.AccessIsDenied;
            // The one-argument constructor is chosen because there is no cause to wrap. Its
            // default tagging is replaced by the four assignments that follow.
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            // Overwrites the "0000000" code from the constructor. File and group are written again
            // below with the same values the constructor already set, so the four properties are
            // assigned together in one place.
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-FD830B69";
            // The key names the resource entry that the invariant lookup below passes to
            // GetString. The two literals must name the same entry, or InvariantMessage describes
            // a different error from the message.
            exception.ResourceKey = "AccessIsDenied";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            // When the resource culture is already the invariant one, the message read above is
            // already invariant text. The second lookup is then skipped, and InvariantMessage
            // keeps whatever value the base class gives it.
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                // GetString reads the invariant culture, not the Culture property of the resource
                // class.
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("AccessIsDenied", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs only after every property has its final value, so anything it reads
            // from the instance sees the specific code and key, not the constructor defaults.
            return exception.AddMetadata();
        }

        /// <summary>
        /// No parameters and no inner exception. The result always carries the fixed ActionFailed
        /// text and code suffix FE3E7EFD.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-FE3E7EFD", "FE3E7EFD", "Plugins", "MicrosoftDynamicsCRM", "ActionFailed", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException ActionFailed()
        {
            // The text is read at the moment the factory runs, so two calls made under different
            // resource cultures can produce different message text for the same code.
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.ActionFailed;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-FE3E7EFD";
            exception.ResourceKey = "ActionFailed";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            // The culture check reads the resource class's Culture on each call rather than
            // caching it. A change to that property between calls takes effect with the next
            // exception built.
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                // The key string passed to GetString must match a resource entry exactly. If no
                // entry matches, ResourceManager.GetString returns null and InvariantMessage is
                // set to null on this path.
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("ActionFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The first factory here that wraps a cause. The parameter becomes the inner exception, so
        /// the caller's original stack and message are kept beneath the localized text.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-8230FE52", "8230FE52", "Plugins", "MicrosoftDynamicsCRM", "AnErrorAsOccurredDuringDataSynchronizations", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException AnErrorAsOccurredDuringDataSynchronizations(Exception exception)
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.AnErrorAsOccurredDuringDataSynchronizations;
            // The local is named exception0 because the parameter already uses the name exception,
            // and C# does not allow a local to reuse a parameter name in the same scope. The
            // two-argument constructor attaches the parameter as the inner exception.
            var exception0 = new MicrosoftDynamicsCRMPelneRexException(message, exception);
            exception0.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-8230FE52";
            exception0.ResourceKey = "AnErrorAsOccurredDuringDataSynchronizations";
            exception0.ResourceFileName = "MicrosoftDynamicsCRM";
            exception0.ResourceGroupName = "Plugins";
            // Only the text differs between the two culture paths. The inner exception set by the
            // constructor is neither read nor changed here.
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("AnErrorAsOccurredDuringDataSynchronizations", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned object is the same one that received the inner exception above.
            // AddMetadata is applied to exception0, not to the parameter.
            return exception0.AddMetadata();
        }

        /// <summary>
        /// Takes neither a cause nor a value. The message is the resource text alone, under code
        /// suffix 308164D3.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-308164D3", "308164D3", "Plugins", "MicrosoftDynamicsCRM", "AreNoExportedBatchAvailable", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException AreNoExportedBatchAvailable()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.AreNoExportedBatchAvailable;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-308164D3";
            exception.ResourceKey = "AreNoExportedBatchAvailable";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            // Same culture test as in the other factories. Because each factory tests it
            // separately, one factory can be changed without affecting the others.
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("AreNoExportedBatchAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// No cause is attached, so any exception raised by the failed authentication has to be
        /// logged or wrapped by the caller if it is needed.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-10055A62", "10055A62", "Plugins", "MicrosoftDynamicsCRM", "AuthenticationWasNotSuccessful", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException AuthenticationWasNotSuccessful()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.AuthenticationWasNotSuccessful;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-10055A62";
            // The key matches the factory name and the attribute's fifth argument. All three must
            // change together if the resource entry is renamed.
            exception.ResourceKey = "AuthenticationWasNotSuccessful";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("AuthenticationWasNotSuccessful", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// This suffix is shorter than most in the file, and the same literal appears in both the
        /// attribute and the body. Copy it exactly when referring to this error.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-FF49318", "FF49318", "Plugins", "MicrosoftDynamicsCRM", "CampaignStatusNameWasNotProvided", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException CampaignStatusNameWasNotProvided()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.CampaignStatusNameWasNotProvided;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            // The code string assigned here is the single value that distinguishes this error from
            // the other "was not provided" factories, all of which share the same group and file.
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-FF49318";
            exception.ResourceKey = "CampaignStatusNameWasNotProvided";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("CampaignStatusNameWasNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Takes no identifier, so the message cannot say which campaign was looked up. The caller
        /// must log that detail separately if it matters.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-11287DE", "11287DE", "Plugins", "MicrosoftDynamicsCRM", "CampaignWasNotFound", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException CampaignWasNotFound()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.CampaignWasNotFound;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-11287DE";
            exception.ResourceKey = "CampaignWasNotFound";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            // When the check returns true, only the localized message is set. Code that reads
            // InvariantMessage must be ready for that case.
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("CampaignWasNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Has no parameter for the channel, so the fixed text covers both the null case and the
        /// invalid case without telling them apart.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-6F366364", "6F366364", "Plugins", "MicrosoftDynamicsCRM", "ChannelIsNullOrInvalid", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException ChannelIsNullOrInvalid()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.ChannelIsNullOrInvalid;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-6F366364";
            exception.ResourceKey = "ChannelIsNullOrInvalid";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            // The invariant lookup repeats the resource key already set a few lines above as a
            // separate literal. Editing one copy without the other makes the two messages come
            // from different entries.
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("ChannelIsNullOrInvalid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Unlike ColumnNotFound just below, this factory takes no argument, so its text cannot
        /// name the column involved.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-6A4EA6E0", "6A4EA6E0", "Plugins", "MicrosoftDynamicsCRM", "ColumnNameNotFound", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException ColumnNameNotFound()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.ColumnNameNotFound;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-6A4EA6E0";
            exception.ResourceKey = "ColumnNameNotFound";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("ColumnNameNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The first factory that fills a placeholder. arg0 is typed object, so any value can be
        /// passed, and its text comes from string.Format's usual conversion.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-A1A12F49", "A1A12F49", "Plugins", "MicrosoftDynamicsCRM", "ColumnNotFound", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException ColumnNotFound(object arg0)
        {
            // string.Format replaces {0} with arg0. For example, a template "X {0}" with arg0 = 42
            // gives "X 42". A null arg0 is inserted as an empty string, while a null template
            // throws ArgumentNullException before any exception object exists.
            var message = string.Format(PelneRexExceptions.MicrosoftDynamicsCRM.ColumnNotFound, arg0);
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-A1A12F49";
            exception.ResourceKey = "ColumnNotFound";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0, but string.Format
                // without a provider uses the current thread culture. Under de-DE, for example, an
                // arg0 of 1.5 appears as "1,5" in both texts.
                exception.InvariantMessage = string.Format(PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("ColumnNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Both message texts contain the same value of arg0, because it is passed to both
            // Format calls.
            return exception.AddMetadata();
        }

        /// <summary>
        /// The value describing the unsupported type is passed as object. A Type instance, for
        /// example, is shown through its ToString, which gives the full type name.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-D6C9A5B9", "D6C9A5B9", "Plugins", "MicrosoftDynamicsCRM", "DataFieldTypeNotSupported", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException DataFieldTypeNotSupported(object arg0)
        {
            // If the resource template contained a placeholder other than {0}, such as {1},
            // string.Format would throw FormatException here, since only one argument is supplied.
            var message = string.Format(PelneRexExceptions.MicrosoftDynamicsCRM.DataFieldTypeNotSupported, arg0);
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-D6C9A5B9";
            exception.ResourceKey = "DataFieldTypeNotSupported";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                // A template with no {0} formats without error and simply leaves arg0 out. Each
                // template therefore needs its own placeholder for the value to appear in both
                // texts.
                exception.InvariantMessage = string.Format(PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("DataFieldTypeNotSupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Raised for a missing entity name. The factory itself takes no value, so the text is the
        /// same on every call.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-4A81F0BB", "4A81F0BB", "Plugins", "MicrosoftDynamicsCRM", "EntityNameWasNotProvided", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException EntityNameWasNotProvided()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.EntityNameWasNotProvided;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-4A81F0BB";
            exception.ResourceKey = "EntityNameWasNotProvided";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            // The check runs after the code and key are set, so the instance already carries the
            // specific tagging whichever way the branch goes.
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("EntityNameWasNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Parameterless. It differs from AreNoExportedBatchAvailable only in its resource entry
        /// and code suffix.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-369A8E6B", "369A8E6B", "Plugins", "MicrosoftDynamicsCRM", "ExportedBatchResultWasNotProvided", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException ExportedBatchResultWasNotProvided()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.ExportedBatchResultWasNotProvided;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-369A8E6B";
            exception.ResourceKey = "ExportedBatchResultWasNotProvided";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("ExportedBatchResultWasNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The only factory here that takes both a cause and a value. The cause comes first and the
        /// format value second, so callers must pass them in that order.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-AB55AAED", "AB55AAED", "Plugins", "MicrosoftDynamicsCRM", "FailedToCreateCustomDataField", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException FailedToCreateCustomDataField(Exception exception, object arg0)
        {
            // Only arg0 is formatted into the text. The inner exception is not part of the message
            // string and is attached separately in the next call.
            var message = string.Format(PelneRexExceptions.MicrosoftDynamicsCRM.FailedToCreateCustomDataField, arg0);
            // The formatted message and the cause are combined in one constructor call, so the
            // inner exception is set once and is never replaced later in the method.
            var exception0 = new MicrosoftDynamicsCRMPelneRexException(message, exception);
            exception0.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-AB55AAED";
            exception0.ResourceKey = "FailedToCreateCustomDataField";
            exception0.ResourceFileName = "MicrosoftDynamicsCRM";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted from its own template with the same arg0, so
                // both strings name the same field value.
                exception0.InvariantMessage = string.Format(PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("FailedToCreateCustomDataField", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception0.AddMetadata();
        }

        /// <summary>
        /// Wraps the cause under fixed text. No detail about which mapping failed is added beyond
        /// what the inner exception carries.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-3ED08281", "3ED08281", "Plugins", "MicrosoftDynamicsCRM", "FailedToCreateDataFieldMappings", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException FailedToCreateDataFieldMappings(Exception exception)
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.FailedToCreateDataFieldMappings;
            var exception0 = new MicrosoftDynamicsCRMPelneRexException(message, exception);
            exception0.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-3ED08281";
            exception0.ResourceKey = "FailedToCreateDataFieldMappings";
            exception0.ResourceFileName = "MicrosoftDynamicsCRM";
            exception0.ResourceGroupName = "Plugins";
            // As elsewhere, the inner exception is left alone. Only the extra text is added, and
            // only under a non-invariant resource culture.
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("FailedToCreateDataFieldMappings", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata();
        }

        /// <summary>
        /// Wraps the cause of a failed import-file creation. The inner exception is the only source
        /// of technical detail, since the message is fixed.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-400BF2D3", "400BF2D3", "Plugins", "MicrosoftDynamicsCRM", "FailedToCreateImportFile", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException FailedToCreateImportFile(Exception exception)
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.FailedToCreateImportFile;
            var exception0 = new MicrosoftDynamicsCRMPelneRexException(message, exception);
            exception0.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-400BF2D3";
            exception0.ResourceKey = "FailedToCreateImportFile";
            exception0.ResourceFileName = "MicrosoftDynamicsCRM";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("FailedToCreateImportFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata();
        }

        /// <summary>
        /// Same shape as FailedToCreateImportFile, with its own key and code suffix. Keep the two
        /// factories apart when editing, since their bodies are otherwise identical.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-14464309", "14464309", "Plugins", "MicrosoftDynamicsCRM", "FailedToCreateImportMap", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException FailedToCreateImportMap(Exception exception)
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.FailedToCreateImportMap;
            var exception0 = new MicrosoftDynamicsCRMPelneRexException(message, exception);
            exception0.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-14464309";
            exception0.ResourceKey = "FailedToCreateImportMap";
            exception0.ResourceFileName = "MicrosoftDynamicsCRM";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("FailedToCreateImportMap", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata();
        }

        /// <summary>
        /// Wraps the cause of a failed export. The code suffix CEEA93D1 identifies this error in
        /// both the attribute and the body.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-CEEA93D1", "CEEA93D1", "Plugins", "MicrosoftDynamicsCRM", "FailedToExportCampaignMembers", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException FailedToExportCampaignMembers(Exception exception)
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.FailedToExportCampaignMembers;
            var exception0 = new MicrosoftDynamicsCRMPelneRexException(message, exception);
            exception0.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-CEEA93D1";
            exception0.ResourceKey = "FailedToExportCampaignMembers";
            exception0.ResourceFileName = "MicrosoftDynamicsCRM";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("FailedToExportCampaignMembers", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata();
        }

        /// <summary>
        /// Wraps the cause of a failed initialization of the base directory. The message has no
        /// placeholder, so the directory path can only be found in the inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-A099AE16", "A099AE16", "Plugins", "MicrosoftDynamicsCRM", "FailedToInitializeCSVExportBaseDirectory", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException FailedToInitializeCSVExportBaseDirectory(Exception exception)
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.FailedToInitializeCSVExportBaseDirectory;
            var exception0 = new MicrosoftDynamicsCRMPelneRexException(message, exception);
            exception0.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-A099AE16";
            exception0.ResourceKey = "FailedToInitializeCSVExportBaseDirectory";
            exception0.ResourceFileName = "MicrosoftDynamicsCRM";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("FailedToInitializeCSVExportBaseDirectory", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata();
        }

        /// <summary>
        /// The singular "Campaign" form. Its code differs from the plural FailedToRetrieveCampaigns
        /// that follows, and each has its own resource entry.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-D65570F4", "D65570F4", "Plugins", "MicrosoftDynamicsCRM", "FailedToRetrieveCampaign", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException FailedToRetrieveCampaign(Exception exception)
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.FailedToRetrieveCampaign;
            var exception0 = new MicrosoftDynamicsCRMPelneRexException(message, exception);
            exception0.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-D65570F4";
            exception0.ResourceKey = "FailedToRetrieveCampaign";
            exception0.ResourceFileName = "MicrosoftDynamicsCRM";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("FailedToRetrieveCampaign", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata();
        }

        /// <summary>
        /// The plural form. The key, the code and the GetString literal all say "Campaigns", and
        /// all three must keep the final "s" to stay paired.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-D67D3223", "D67D3223", "Plugins", "MicrosoftDynamicsCRM", "FailedToRetrieveCampaigns", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException FailedToRetrieveCampaigns(Exception exception)
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.FailedToRetrieveCampaigns;
            var exception0 = new MicrosoftDynamicsCRMPelneRexException(message, exception);
            exception0.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-D67D3223";
            exception0.ResourceKey = "FailedToRetrieveCampaigns";
            exception0.ResourceFileName = "MicrosoftDynamicsCRM";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("FailedToRetrieveCampaigns", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata();
        }

        /// <summary>
        /// Wraps the cause of a failed status lookup. It has its own suffix, separate from the
        /// lead-status factories further down.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-437022E2", "437022E2", "Plugins", "MicrosoftDynamicsCRM", "FailedToRetrieveCampaignStatus", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException FailedToRetrieveCampaignStatus(Exception exception)
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.FailedToRetrieveCampaignStatus;
            var exception0 = new MicrosoftDynamicsCRMPelneRexException(message, exception);
            exception0.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-437022E2";
            exception0.ResourceKey = "FailedToRetrieveCampaignStatus";
            exception0.ResourceFileName = "MicrosoftDynamicsCRM";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("FailedToRetrieveCampaignStatus", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata();
        }

        /// <summary>
        /// Wraps a failed retrieval of field mappings. It is the retrieval counterpart of
        /// FailedToCreateDataFieldMappings and has a separate code.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-6F3ED723", "6F3ED723", "Plugins", "MicrosoftDynamicsCRM", "FailedToRetrieveDataFieldMappings", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException FailedToRetrieveDataFieldMappings(Exception exception)
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.FailedToRetrieveDataFieldMappings;
            var exception0 = new MicrosoftDynamicsCRMPelneRexException(message, exception);
            exception0.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-6F3ED723";
            exception0.ResourceKey = "FailedToRetrieveDataFieldMappings";
            exception0.ResourceFileName = "MicrosoftDynamicsCRM";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("FailedToRetrieveDataFieldMappings", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata();
        }

        /// <summary>
        /// Lead "States" version. Its code suffix B63B2EB6 differs from the "Status" factory below
        /// by a single character, so compare the two carefully when editing either.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-B63B2EB6", "B63B2EB6", "Plugins", "MicrosoftDynamicsCRM", "FailedToRetrieveLeadStates", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException FailedToRetrieveLeadStates(Exception exception)
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.FailedToRetrieveLeadStates;
            var exception0 = new MicrosoftDynamicsCRMPelneRexException(message, exception);
            exception0.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-B63B2EB6";
            exception0.ResourceKey = "FailedToRetrieveLeadStates";
            exception0.ResourceFileName = "MicrosoftDynamicsCRM";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("FailedToRetrieveLeadStates", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata();
        }

        /// <summary>
        /// Lead "Status" version, with suffix B63B2EA6. It is a separate entry from
        /// FailedToRetrieveLeadStates, even though the names and codes are close.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-B63B2EA6", "B63B2EA6", "Plugins", "MicrosoftDynamicsCRM", "FailedToRetrieveLeadStatus", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException FailedToRetrieveLeadStatus(Exception exception)
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.FailedToRetrieveLeadStatus;
            var exception0 = new MicrosoftDynamicsCRMPelneRexException(message, exception);
            exception0.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-B63B2EA6";
            exception0.ResourceKey = "FailedToRetrieveLeadStatus";
            exception0.ResourceFileName = "MicrosoftDynamicsCRM";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("FailedToRetrieveLeadStatus", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata();
        }

        /// <summary>
        /// Unlike the other FailedTo factories in this file, this one takes no exception, so no
        /// underlying cause is attached to what it returns.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-24938F1", "24938F1", "Plugins", "MicrosoftDynamicsCRM", "FailedToUploadCampaign", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException FailedToUploadCampaign()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.FailedToUploadCampaign;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-24938F1";
            exception.ResourceKey = "FailedToUploadCampaign";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            // Built from the plain resource text only. The branch can add invariant text but
            // nothing else.
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("FailedToUploadCampaign", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Has no value or cause. The fixed text and the suffix A462E1A0 are all that separate it
        /// from the similar NoFieldNameHasBeenProvided.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-A462E1A0", "A462E1A0", "Plugins", "MicrosoftDynamicsCRM", "FieldNameWasNotProvided", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException FieldNameWasNotProvided()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.FieldNameWasNotProvided;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-A462E1A0";
            exception.ResourceKey = "FieldNameWasNotProvided";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("FieldNameWasNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Takes the column name as arg0 and inserts it at {0}. It has a separate code from the
        /// parameterless ColumnNameNotFound.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-C04A265A", "C04A265A", "Plugins", "MicrosoftDynamicsCRM", "ImportFileWasSuccessfullyCreatedButColumnNameNotFoundInImportFile", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException ImportFileWasSuccessfullyCreatedButColumnNameNotFoundInImportFile(object arg0)
        {
            // The key here is long, and the same literal is repeated in the body and the
            // attribute. A typo in any one copy breaks the pairing with the resource entry.
            var message = string.Format(PelneRexExceptions.MicrosoftDynamicsCRM.ImportFileWasSuccessfullyCreatedButColumnNameNotFoundInImportFile, arg0);
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-C04A265A";
            exception.ResourceKey = "ImportFileWasSuccessfullyCreatedButColumnNameNotFoundInImportFile";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the invariant template, so both texts name the
                // same column.
                exception.InvariantMessage = string.Format(PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("ImportFileWasSuccessfullyCreatedButColumnNameNotFoundInImportFile", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Raised for a missing lead-source name. It takes no value, so the text is fixed.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-33692C99", "33692C99", "Plugins", "MicrosoftDynamicsCRM", "LeadsourceNameWasNotProvided", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException LeadsourceNameWasNotProvided()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.LeadsourceNameWasNotProvided;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-33692C99";
            exception.ResourceKey = "LeadsourceNameWasNotProvided";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("LeadsourceNameWasNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Parameterless, with suffix 7C6DB610. It shares the "was not provided" wording pattern
        /// but has its own resource entry.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-7C6DB610", "7C6DB610", "Plugins", "MicrosoftDynamicsCRM", "LeadStatusNameWasNotProvided", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException LeadStatusNameWasNotProvided()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.LeadStatusNameWasNotProvided;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-7C6DB610";
            exception.ResourceKey = "LeadStatusNameWasNotProvided";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("LeadStatusNameWasNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Parameterless, with code suffix 56D80BB5. Its key matches the factory name exactly, as
        /// in the other factories.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-56D80BB5", "56D80BB5", "Plugins", "MicrosoftDynamicsCRM", "LogicalFieldNameWasNotProvided", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException LogicalFieldNameWasNotProvided()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.LogicalFieldNameWasNotProvided;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-56D80BB5";
            exception.ResourceKey = "LogicalFieldNameWasNotProvided";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("LogicalFieldNameWasNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// arg0 is typed object, so a value type such as an int is boxed at the call. Its text then
        /// comes from string.Format's conversion under the current culture.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-1F6C0861", "1F6C0861", "Plugins", "MicrosoftDynamicsCRM", "MaximumAttemptsForJobIdHasBeenReached", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException MaximumAttemptsForJobIdHasBeenReached(object arg0)
        {
            // Only {0} is filled in. The attempt limit is not passed in, so any count in the
            // message has to come from the resource text itself.
            var message = string.Format(PelneRexExceptions.MicrosoftDynamicsCRM.MaximumAttemptsForJobIdHasBeenReached, arg0);
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-1F6C0861";
            exception.ResourceKey = "MaximumAttemptsForJobIdHasBeenReached";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                // The same boxed arg0 is reused for the invariant text, so both strings name the
                // same value.
                exception.InvariantMessage = string.Format(PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("MaximumAttemptsForJobIdHasBeenReached", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Parameterless, with suffix 23A9CB4. Like other short suffixes in the file, it must be
        /// copied exactly as written.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-23A9CB4", "23A9CB4", "Plugins", "MicrosoftDynamicsCRM", "MissingCSVFile", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException MissingCSVFile()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.MissingCSVFile;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-23A9CB4";
            exception.ResourceKey = "MissingCSVFile";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("MissingCSVFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Parameterless. It shares wording with the header-related factories below but has a
        /// separate code.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-BF866D67", "BF866D67", "Plugins", "MicrosoftDynamicsCRM", "MissingExportedCSVHeaders", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException MissingExportedCSVHeaders()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.MissingExportedCSVHeaders;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-BF866D67";
            exception.ResourceKey = "MissingExportedCSVHeaders";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("MissingExportedCSVHeaders", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Parameterless, with code suffix 8FC40B09. The resource text alone describes the
        /// condition.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-8FC40B09", "8FC40B09", "Plugins", "MicrosoftDynamicsCRM", "NeitherSourceNorDataWarehouseInstanceIsMissing", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException NeitherSourceNorDataWarehouseInstanceIsMissing()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.NeitherSourceNorDataWarehouseInstanceIsMissing;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-8FC40B09";
            exception.ResourceKey = "NeitherSourceNorDataWarehouseInstanceIsMissing";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("NeitherSourceNorDataWarehouseInstanceIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Wraps a cause, and its single resource key joins two conditions in one entry. The inner
        /// exception shows which step actually failed.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-7FD3CD40", "7FD3CD40", "Plugins", "MicrosoftDynamicsCRM", "NewPicklistItemWasNotSuccessfullyCreatedFailedToGenerateCSVExportFile", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException NewPicklistItemWasNotSuccessfullyCreatedFailedToGenerateCSVExportFile(Exception exception)
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.NewPicklistItemWasNotSuccessfullyCreatedFailedToGenerateCSVExportFile;
            // Built with the two-argument constructor because a cause is supplied. The local again
            // avoids the parameter's name, exception.
            var exception0 = new MicrosoftDynamicsCRMPelneRexException(message, exception);
            exception0.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-7FD3CD40";
            exception0.ResourceKey = "NewPicklistItemWasNotSuccessfullyCreatedFailedToGenerateCSVExportFile";
            exception0.ResourceFileName = "MicrosoftDynamicsCRM";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("NewPicklistItemWasNotSuccessfullyCreatedFailedToGenerateCSVExportFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception0.AddMetadata();
        }

        /// <summary>
        /// Parameterless. No channel value is passed in, so the message cannot say which channel
        /// had no status configured.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-88CBA3C", "88CBA3C", "Plugins", "MicrosoftDynamicsCRM", "NoCampaignStatusHasBeenConfiguredForSelectedChannel", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException NoCampaignStatusHasBeenConfiguredForSelectedChannel()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.NoCampaignStatusHasBeenConfiguredForSelectedChannel;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-88CBA3C";
            exception.ResourceKey = "NoCampaignStatusHasBeenConfiguredForSelectedChannel";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("NoCampaignStatusHasBeenConfiguredForSelectedChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The display-name variant. Its key and code differ from NoFieldNameHasBeenProvided just
        /// below.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-9933C2AF", "9933C2AF", "Plugins", "MicrosoftDynamicsCRM", "NoFieldDisplayNameHasBeenProvided", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException NoFieldDisplayNameHasBeenProvided()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.NoFieldDisplayNameHasBeenProvided;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-9933C2AF";
            exception.ResourceKey = "NoFieldDisplayNameHasBeenProvided";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("NoFieldDisplayNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The field-name variant, with suffix B1F46815. It is separate from both
        /// FieldNameWasNotProvided and the display-name factory above.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-B1F46815", "B1F46815", "Plugins", "MicrosoftDynamicsCRM", "NoFieldNameHasBeenProvided", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException NoFieldNameHasBeenProvided()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.NoFieldNameHasBeenProvided;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-B1F46815";
            exception.ResourceKey = "NoFieldNameHasBeenProvided";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("NoFieldNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Parameterless. It is used for a CSV with no header row, while MissingExportedCSVHeaders
        /// and SomeHeadersInCSVAgainstSourceAreMissing each have their own codes.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-DA7A3462", "DA7A3462", "Plugins", "MicrosoftDynamicsCRM", "NoHeadersFoundInCSVFile", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException NoHeadersFoundInCSVFile()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.NoHeadersFoundInCSVFile;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-DA7A3462";
            exception.ResourceKey = "NoHeadersFoundInCSVFile";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("NoHeadersFoundInCSVFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Parameterless, with suffix 1E71C09A. No cause is attached, so the state that led to the
        /// missing output has to be recorded by the caller.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-1E71C09A", "1E71C09A", "Plugins", "MicrosoftDynamicsCRM", "NoOutputHasBeenGeneratedFurtherExecutionsCannotBePerformed", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException NoOutputHasBeenGeneratedFurtherExecutionsCannotBePerformed()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.NoOutputHasBeenGeneratedFurtherExecutionsCannotBePerformed;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-1E71C09A";
            exception.ResourceKey = "NoOutputHasBeenGeneratedFurtherExecutionsCannotBePerformed";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("NoOutputHasBeenGeneratedFurtherExecutionsCannotBePerformed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Parameterless, with suffix 4E633D77. It sits alongside the other "was not provided"
        /// factories, each with its own code.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-4E633D77", "4E633D77", "Plugins", "MicrosoftDynamicsCRM", "PicklistNameWasNotProvided", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException PicklistNameWasNotProvided()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.PicklistNameWasNotProvided;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-4E633D77";
            exception.ResourceKey = "PicklistNameWasNotProvided";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("PicklistNameWasNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// A generic failure with no detail parameters. The code suffix 49A15A26 is all that
        /// distinguishes it from ActionFailed.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-49A15A26", "49A15A26", "Plugins", "MicrosoftDynamicsCRM", "ProcessFailed", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException ProcessFailed()
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.ProcessFailed;
            var exception = new MicrosoftDynamicsCRMPelneRexException(message);
            exception.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-49A15A26";
            exception.ResourceKey = "ProcessFailed";
            exception.ResourceFileName = "MicrosoftDynamicsCRM";
            exception.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("ProcessFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Wraps a cause for missing CSV headers. It is the only header-related factory here that
        /// takes an inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-88678301", "88678301", "Plugins", "MicrosoftDynamicsCRM", "SomeHeadersInCSVAgainstSourceAreMissing", "MicrosoftDynamicsCRMPelneRexException")]
        public static MicrosoftDynamicsCRMPelneRexException SomeHeadersInCSVAgainstSourceAreMissing(Exception exception)
        {
            var message = PelneRexExceptions.MicrosoftDynamicsCRM.SomeHeadersInCSVAgainstSourceAreMissing;
            // The two-argument constructor stores the parameter as the inner exception before the
            // tagging is overwritten.
            var exception0 = new MicrosoftDynamicsCRMPelneRexException(message, exception);
            exception0.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-88678301";
            exception0.ResourceKey = "SomeHeadersInCSVAgainstSourceAreMissing";
            exception0.ResourceFileName = "MicrosoftDynamicsCRM";
            exception0.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                exception0.InvariantMessage = PelneRexExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("SomeHeadersInCSVAgainstSourceAreMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Like every factory above, the final step passes the fully tagged instance through
            // AddMetadata and returns that result to the caller, who throws it.
            return exception0.AddMetadata();
        }
    }
}
