/*
 * Builds the exceptions the Salesforce plugin raises, each carrying an error code plus the
 * resource file, group and key its message comes from. The constructors set a generic
 * "DynamicMessage" key and the zero code; the error-specific factories then override both. Each of
 * those factories reads its message from the Salesforce resource class, fills in any arguments,
 * and stores the invariant-culture text too when the resource culture is not invariant. Every
 * factory returns through AddMetadata, and the ExceptionDisplay attributes repeat each factory's
 * code, suffix, group, file and method name.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Extends the shared exception base by filling in the resource coordinates and code in every
    /// constructor. Callers normally get instances from the static factories rather than
    /// constructing them directly.
    /// </summary>
    public class SalesforcePelneRexException : PelneRexException
    {
        /// <summary>
        /// No constructor or factory in this class assigns this, so it stays null unless set on the
        /// instance afterwards.
        /// </summary>
        public string SalesforceErrorCode { get; set; }

        /// <summary>
        /// Even a bare instance gets the "Salesforce"/"Plugins" resource location and the all-zero
        /// code, so the base never sees these fields empty.
        /// </summary>
        public SalesforcePelneRexException() : base()
        {
            ResourceFileName = "Salesforce";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Salesforce-0000000";
        }

        /// <summary>
        /// The message passes to the base unchanged; only the resource fields and code are set
        /// here, identical to the parameterless form.
        /// </summary>
        public SalesforcePelneRexException(string message) : base(message)
        {
            ResourceFileName = "Salesforce";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Salesforce-0000000";
        }

        /// <summary>
        /// Same defaults as the other constructors, with the cause kept as the inner exception.
        /// </summary>
        public SalesforcePelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Salesforce";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Salesforce-0000000";
        }

        /// <summary>
        /// The caller's text is used verbatim, so the instance keeps the "DynamicMessage" key and
        /// the zero code, and InvariantMessage is never assigned.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-0000000", "0000000", "Plugins", "Salesforce", nameof(WithMessage), "SalesforcePelneRexException")]
        public static SalesforcePelneRexException WithMessage(string message)
        {
            return new SalesforcePelneRexException(
                message)
                .AddMetadata<SalesforcePelneRexException>();
        }

        /// <summary>
        /// Same as the one-argument overload, but the wrapped exception becomes the inner exception
        /// so its stack trace is kept.
        /// </summary>
        public static SalesforcePelneRexException WithMessage(string message, Exception exception)
        {
            return new SalesforcePelneRexException(
                message,
                exception)
                .AddMetadata<SalesforcePelneRexException>();
        }

        #region Exceptions

        /// <summary>
        /// Each factory from here on follows one pattern: look up the localized text, build the
        /// exception with its own code and key, add the invariant text if needed, then attach
        /// metadata.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-986AEC67", "986AEC67", "Plugins", "Salesforce", nameof(BatchMonitoringRetriesHaveReachedItsMaximumLimit), "SalesforcePelneRexException")]
        public static SalesforcePelneRexException BatchMonitoringRetriesHaveReachedItsMaximumLimit()
        {
            // The resource property returns the text in the resource class's current Culture, so
            // the message language follows that setting at the moment of the call.
            var message = Globalization.PelneRexExceptions.Salesforce.BatchMonitoringRetriesHaveReachedItsMaximumLimit;

            // The initializer runs after the constructor, so these values replace the
            // constructor's "DynamicMessage" key and zero code. ResourceKey matches the name
            // passed to GetString below.
            var exception = new SalesforcePelneRexException(message)
            {
                ExceptionCode = "Plugins-Salesforce-986AEC67",
                ResourceKey = "BatchMonitoringRetriesHaveReachedItsMaximumLimit",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins",
            };

            // If the resource culture is already invariant, Message already holds the invariant
            // text, so the second lookup is skipped and InvariantMessage is left as the base sets
            // it.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.Salesforce.Culture))
            {
                // Reads the same key in CultureInfo.InvariantCulture, giving a culture-independent
                // copy of the message alongside the localized one.
                exception.InvariantMessage = Globalization.PelneRexExceptions.Salesforce.ResourceManager.GetString("BatchMonitoringRetriesHaveReachedItsMaximumLimit", System.Globalization.CultureInfo.InvariantCulture);
            }

            // AddMetadata is called last, after every field is set; its generic argument names
            // this type, and its result is what the caller receives.
            return exception
                .AddMetadata<SalesforcePelneRexException>();
        }

        /// <summary>
        /// Takes no arguments, so the localized resource text becomes the message unchanged.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-31D5BB66", "31D5BB66", "Plugins", "Salesforce", nameof(CampaignDoesNotExists), "SalesforcePelneRexException")]
        public static SalesforcePelneRexException CampaignDoesNotExists()
        {
            // Same lookup as the other factories; only the resource name and code differ.
            var message = Globalization.PelneRexExceptions.Salesforce.CampaignDoesNotExists;

            var exception = new SalesforcePelneRexException(message)
            {
                ExceptionCode = "Plugins-Salesforce-31D5BB66",
                ResourceKey = "CampaignDoesNotExists",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.Salesforce.Culture))
            {
                exception.InvariantMessage = Globalization.PelneRexExceptions.Salesforce.ResourceManager.GetString("CampaignDoesNotExists", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception
                .AddMetadata<SalesforcePelneRexException>();
        }

        /// <summary>
        /// The two arguments fill the placeholders in the resource text; for example, if the text
        /// held {0} and {1}, arg0 would replace {0} and arg1 would replace {1}.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-C38864E4", "C38864E4", "Plugins", "Salesforce", nameof(CustomFieldNotCreated), "SalesforcePelneRexException")]
        public static SalesforcePelneRexException CustomFieldNotCreated(object arg0, object arg1)
        {
            // string.Format without a provider formats numbers and dates in the current culture. A
            // null argument prints as empty, and a placeholder above {1} throws FormatException.
            var message = string.Format(Globalization.PelneRexExceptions.Salesforce.CustomFieldNotCreated, arg0, arg1);

            var exception = new SalesforcePelneRexException(message)
            {
                ExceptionCode = "Plugins-Salesforce-C38864E4",
                ResourceKey = "CustomFieldNotCreated",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.Salesforce.Culture))
            {
                // The invariant text is formatted with the same two arguments, so both messages
                // carry the same values even though their wording may differ.
                exception.InvariantMessage = string.Format(Globalization.PelneRexExceptions.Salesforce.ResourceManager.GetString("CustomFieldNotCreated", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return exception
                .AddMetadata<SalesforcePelneRexException>();
        }

        /// <summary>
        /// The parameter is named exception, so the new instance is called exception1 to avoid a
        /// clash.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-477A7945", "477A7945", "Plugins", "Salesforce", nameof(DataFieldsCouldNotBeLoaded), "SalesforcePelneRexException")]
        public static SalesforcePelneRexException DataFieldsCouldNotBeLoaded(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.Salesforce.DataFieldsCouldNotBeLoaded;

            // The passed exception becomes InnerException, keeping the original failure reachable
            // beneath the localized message.
            var exception1 = new SalesforcePelneRexException(message, 
                exception)
            {
                ExceptionCode = "Plugins-Salesforce-477A7945",
                ResourceKey = "DataFieldsCouldNotBeLoaded",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins",
            };

            // Same culture check as the other factories; the invariant text needs no formatting
            // here because this message has no placeholders.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.Salesforce.Culture))
            {
                exception1.InvariantMessage = Globalization.PelneRexExceptions.Salesforce.ResourceManager.GetString("DataFieldsCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception1
                .AddMetadata<SalesforcePelneRexException>();
        }

        /// <summary>
        /// Another argument-free factory; the message comes only from the resource entry of the
        /// same name.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-9F3773B3", "9F3773B3", "Plugins", "Salesforce", nameof(DocumentDatabaseIsNotSupported), "SalesforcePelneRexException")]
        public static SalesforcePelneRexException DocumentDatabaseIsNotSupported()
        {
            var message = Globalization.PelneRexExceptions.Salesforce.DocumentDatabaseIsNotSupported;

            var exception = new SalesforcePelneRexException(message)
            {
                ExceptionCode = "Plugins-Salesforce-9F3773B3",
                ResourceKey = "DocumentDatabaseIsNotSupported",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.Salesforce.Culture))
            {
                exception.InvariantMessage = Globalization.PelneRexExceptions.Salesforce.ResourceManager.GetString("DocumentDatabaseIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception
                .AddMetadata<SalesforcePelneRexException>();
        }

        /// <summary>
        /// Wraps the underlying failure as the inner exception, like DataFieldsCouldNotBeLoaded.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-BAD46F4A", "BAD46F4A", "Plugins", "Salesforce", nameof(FailedToCreateANewSalesforceChannelObject), "SalesforcePelneRexException")]
        public static SalesforcePelneRexException FailedToCreateANewSalesforceChannelObject(Exception exception)
        {
            // Localized text for this error, read under the resource class's current Culture.
            var message = Globalization.PelneRexExceptions.Salesforce.FailedToCreateANewSalesforceChannelObject;

            var exception1 = new SalesforcePelneRexException(message, 
                exception)
            {
                ExceptionCode = "Plugins-Salesforce-BAD46F4A",
                ResourceKey = "FailedToCreateANewSalesforceChannelObject",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.Salesforce.Culture))
            {
                exception1.InvariantMessage = Globalization.PelneRexExceptions.Salesforce.ResourceManager.GetString("FailedToCreateANewSalesforceChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception1
                .AddMetadata<SalesforcePelneRexException>();
        }

        /// <summary>
        /// Combines both forms: the inner exception is kept and one argument fills the {0}
        /// placeholder of the resource text.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-55488DDF", "55488DDF", "Plugins", "Salesforce", nameof(FailedToGetAUniqueName), "SalesforcePelneRexException")]
        public static SalesforcePelneRexException FailedToGetAUniqueName(Exception exception, object arg0)
        {
            // Formatting happens before construction, so Message already holds the filled-in text
            // when the base receives it.
            var message = string.Format(Globalization.PelneRexExceptions.Salesforce.FailedToGetAUniqueName, arg0);

            var exception1 = new SalesforcePelneRexException(message, 
                exception)
            {
                ExceptionCode = "Plugins-Salesforce-55488DDF",
                ResourceKey = "FailedToGetAUniqueName",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.Salesforce.Culture))
            {
                // The invariant text is formatted with the same arg0, so both versions name the
                // same value.
                exception1.InvariantMessage = string.Format(Globalization.PelneRexExceptions.Salesforce.ResourceManager.GetString("FailedToGetAUniqueName", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception1
                .AddMetadata<SalesforcePelneRexException>();
        }

        /// <summary>
        /// Argument-free: the message is the resource text of the same name, with no placeholders
        /// filled.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-95975A75", "95975A75", "Plugins", "Salesforce", nameof(FileInfoIsNull), "SalesforcePelneRexException")]
        public static SalesforcePelneRexException FileInfoIsNull()
        {
            // Read under the current resource Culture; the invariant copy is added below only when
            // that culture is not invariant.
            var message = Globalization.PelneRexExceptions.Salesforce.FileInfoIsNull;

            var exception = new SalesforcePelneRexException(message)
            {
                ExceptionCode = "Plugins-Salesforce-95975A75",
                ResourceKey = "FileInfoIsNull",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.Salesforce.Culture))
            {
                exception.InvariantMessage = Globalization.PelneRexExceptions.Salesforce.ResourceManager.GetString("FileInfoIsNull", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception
                .AddMetadata<SalesforcePelneRexException>();
        }

        /// <summary>
        /// Same shape as FileInfoIsNull, with its own code and resource key.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-5B6E5061", "5B6E5061", "Plugins", "Salesforce", nameof(HeadersIsNull), "SalesforcePelneRexException")]
        public static SalesforcePelneRexException HeadersIsNull()
        {
            // Localized text read under the current resource Culture, before the exception is
            // built.
            var message = Globalization.PelneRexExceptions.Salesforce.HeadersIsNull;

            var exception = new SalesforcePelneRexException(message)
            {
                ExceptionCode = "Plugins-Salesforce-5B6E5061",
                ResourceKey = "HeadersIsNull",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.Salesforce.Culture))
            {
                exception.InvariantMessage = Globalization.PelneRexExceptions.Salesforce.ResourceManager.GetString("HeadersIsNull", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception
                .AddMetadata<SalesforcePelneRexException>();
        }

        /// <summary>
        /// The name is used as it stands for both the resource key and the attribute, so renaming
        /// the method would break the nameof value in ExceptionDisplay.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-9F792622", "9F792622", "Plugins", "Salesforce", nameof(NORTALIACustomFieldsCouldNotBeCreated), "SalesforcePelneRexException")]
        public static SalesforcePelneRexException NORTALIACustomFieldsCouldNotBeCreated()
        {
            // The property name must match the resource entry; the same string is used as
            // ResourceKey and in GetString below.
            var message = Globalization.PelneRexExceptions.Salesforce.NORTALIACustomFieldsCouldNotBeCreated;

            var exception = new SalesforcePelneRexException(message)
            {
                ExceptionCode = "Plugins-Salesforce-9F792622",
                ResourceKey = "NORTALIACustomFieldsCouldNotBeCreated",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.Salesforce.Culture))
            {
                exception.InvariantMessage = Globalization.PelneRexExceptions.Salesforce.ResourceManager.GetString("NORTALIACustomFieldsCouldNotBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception
                .AddMetadata<SalesforcePelneRexException>();
        }

        /// <summary>
        /// Argument-free factory; its code and key are set by the initializer below, replacing the
        /// constructor defaults.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-56383C74", "56383C74", "Plugins", "Salesforce", nameof(SalesforceChannelIsMissing), "SalesforcePelneRexException")]
        public static SalesforcePelneRexException SalesforceChannelIsMissing()
        {
            // Localized text for this error, taken from the Salesforce resource class under its
            // current Culture.
            var message = Globalization.PelneRexExceptions.Salesforce.SalesforceChannelIsMissing;

            var exception = new SalesforcePelneRexException(message)
            {
                ExceptionCode = "Plugins-Salesforce-56383C74",
                ResourceKey = "SalesforceChannelIsMissing",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.Salesforce.Culture))
            {
                exception.InvariantMessage = Globalization.PelneRexExceptions.Salesforce.ResourceManager.GetString("SalesforceChannelIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception
                .AddMetadata<SalesforcePelneRexException>();
        }

        /// <summary>
        /// Last factory: same pattern, with its own code and key and no placeholders.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-C30485E7", "C30485E7", "Plugins", "Salesforce", nameof(SOAPDocumentIsNotValid), "SalesforcePelneRexException")]
        public static SalesforcePelneRexException SOAPDocumentIsNotValid()
        {
            var message = Globalization.PelneRexExceptions.Salesforce.SOAPDocumentIsNotValid;

            var exception = new SalesforcePelneRexException(message)
            {
                ExceptionCode = "Plugins-Salesforce-C30485E7",
                ResourceKey = "SOAPDocumentIsNotValid",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins",
            };

            // Adds the invariant copy only when the resource culture differs from the invariant
            // one, as in every factory above.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.PelneRexExceptions.Salesforce.Culture))
            {
                exception.InvariantMessage = Globalization.PelneRexExceptions.Salesforce.ResourceManager.GetString("SOAPDocumentIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Returns through AddMetadata like the other factories, so every error built here
            // reaches callers the same way.
            return exception
                .AddMetadata<SalesforcePelneRexException>();
        }

        #endregion
    }
}
