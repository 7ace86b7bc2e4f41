/*
 * Builds Salesforce plugin errors as PelneRexException subclasses that carry a code, a resource
 * key, a resource file and a resource group. Every constructor stamps the generic dynamic-message
 * code and key. Each named static factory then replaces the code and key in an object initializer
 * and reads its text from PelneRexExceptions.Salesforce. When that resource culture is not
 * reported as invariant, the factory also stores an invariant-culture copy of the same text. Every
 * factory passes the instance through AddMetadata and returns the result, and the ExceptionDisplay
 * attribute on most factories repeats the code, its suffix, group, file and key that the factory
 * sets.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Every constructor and factory here sets ResourceFileName to Salesforce and ResourceGroupName
    /// to Plugins; only the code, key, message and optional invariant message vary between
    /// instances.
    /// </summary>
    public class SalesforcePelneRexException : PelneRexException
    {
        /// <summary>
        /// Nullable and not set by any constructor or factory in this class, so it stays null
        /// unless it is assigned after creation.
        /// </summary>
        public string? SalesforceErrorCode { get; set; }

        /// <summary>
        /// Leaves the message to the base parameterless constructor and tags the instance as the
        /// generic dynamic-message error with code suffix 0000000, the same tags the WithMessage
        /// factories rely on.
        /// </summary>
        public SalesforcePelneRexException()
        {
            this.ResourceFileName = "Salesforce";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Salesforce-0000000";
        }

        /// <summary>
        /// Passes message to the base unchanged; the tags set afterwards are only a fallback,
        /// because the named factories overwrite them in their object initializers.
        /// </summary>
        public SalesforcePelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "Salesforce";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Salesforce-0000000";
        }

        /// <summary>
        /// Sets the same tags as the other constructors; inner goes to the base so that the cause
        /// stays attached, which the factories taking an Exception parameter depend on.
        /// </summary>
        public SalesforcePelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Salesforce";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Salesforce-0000000";
        }
        /// <summary>
        /// Wraps caller-written text without any resource lookup, so ResourceKey stays
        /// DynamicMessage and no invariant-culture copy is produced; the attribute here applies to
        /// this one-argument overload only.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-0000000", "0000000", "Plugins", "Salesforce", "WithMessage", "SalesforcePelneRexException")]

        public static SalesforcePelneRexException WithMessage(string message)
        {
            return new SalesforcePelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Same as the overload above, but exception becomes the inner exception; this overload
        /// carries no ExceptionDisplay attribute of its own.
        /// </summary>
        public static SalesforcePelneRexException WithMessage(string message, Exception exception)
        {
            return new SalesforcePelneRexException(message, exception).AddMetadata();
        }
        /// <summary>
        /// Named factories follow one pattern, traced here: the constructor first sets code
        /// Plugins-Salesforce-0000000 and key DynamicMessage, then the object initializer runs and
        /// replaces them with Plugins-Salesforce-986AEC67 and
        /// BatchMonitoringRetriesHaveReachedItsMaximumLimit, so the final tags match this
        /// attribute.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-986AEC67", "986AEC67", "Plugins", "Salesforce", "BatchMonitoringRetriesHaveReachedItsMaximumLimit", "SalesforcePelneRexException")]

        public static SalesforcePelneRexException BatchMonitoringRetriesHaveReachedItsMaximumLimit()
        {
            // The message is the resource text as returned by the PelneRexExceptions.Salesforce
            // property, in whatever culture that class is set to.
            var result = new SalesforcePelneRexException(PelneRexExceptions.Salesforce.BatchMonitoringRetriesHaveReachedItsMaximumLimit)
            {
                ExceptionCode = "Plugins-Salesforce-986AEC67",
                ResourceKey = "BatchMonitoringRetriesHaveReachedItsMaximumLimit",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins"
            };
            // The invariant copy is only fetched when the resource culture is not reported as
            // invariant; otherwise InvariantMessage is not assigned here, because Message would
            // already hold the invariant text.
            if (!PelneRexExceptions.Salesforce.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture looks up the same key in the neutral
                // resources, which gives a culture-independent text next to the localized Message.
                result.InvariantMessage = PelneRexExceptions.Salesforce.ResourceManager.GetString("BatchMonitoringRetriesHaveReachedItsMaximumLimit", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after every tag is set, and its return value is what the
            // caller receives.
            return result.AddMetadata();
        }
        /// <summary>
        /// Takes no arguments, so the message is the resource string itself with nothing formatted
        /// into it.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-31D5BB66", "31D5BB66", "Plugins", "Salesforce", "CampaignDoesNotExists", "SalesforcePelneRexException")]

        public static SalesforcePelneRexException CampaignDoesNotExists()
        {
            var result = new SalesforcePelneRexException(PelneRexExceptions.Salesforce.CampaignDoesNotExists)
            {
                ExceptionCode = "Plugins-Salesforce-31D5BB66",
                ResourceKey = "CampaignDoesNotExists",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Salesforce.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Salesforce.ResourceManager.GetString("CampaignDoesNotExists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// arg0 and arg1 fill placeholders {0} and {1} of the resource text, and null arguments
        /// format as empty strings; for example, arguments "Score" and "Lead" would turn a template
        /// such as "Field {0} on {1}" into "Field Score on Lead".
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-C38864E4", "C38864E4", "Plugins", "Salesforce", "CustomFieldNotCreated", "SalesforcePelneRexException")]

        public static SalesforcePelneRexException CustomFieldNotCreated(object? arg0, object? arg1)
        {
            // Formats arg0 and arg1 with the current thread culture, because no format provider is
            // passed to string.Format.
            var result = new SalesforcePelneRexException(string.Format(PelneRexExceptions.Salesforce.CustomFieldNotCreated, arg0, arg1))
            {
                ExceptionCode = "Plugins-Salesforce-C38864E4",
                ResourceKey = "CustomFieldNotCreated",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Salesforce.Culture.IsInvariantUICulture())
            {
                // Formats the same two arguments into the invariant template, so both messages
                // name the same values even when their wording differs by culture.
                result.InvariantMessage = string.Format(PelneRexExceptions.Salesforce.ResourceManager.GetString("CustomFieldNotCreated", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// exception becomes the inner exception while the message uses only the fixed resource
        /// text, so details of the cause are reachable through InnerException rather than Message.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-477A7945", "477A7945", "Plugins", "Salesforce", "DataFieldsCouldNotBeLoaded", "SalesforcePelneRexException")]

        public static SalesforcePelneRexException DataFieldsCouldNotBeLoaded(Exception exception)
        {
            var result = new SalesforcePelneRexException(PelneRexExceptions.Salesforce.DataFieldsCouldNotBeLoaded, exception)
            {
                ExceptionCode = "Plugins-Salesforce-477A7945",
                ResourceKey = "DataFieldsCouldNotBeLoaded",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Salesforce.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Salesforce.ResourceManager.GetString("DataFieldsCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Same shape as CampaignDoesNotExists: no arguments, no inner exception, and code suffix
        /// 9F3773B3.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-9F3773B3", "9F3773B3", "Plugins", "Salesforce", "DocumentDatabaseIsNotSupported", "SalesforcePelneRexException")]

        public static SalesforcePelneRexException DocumentDatabaseIsNotSupported()
        {
            var result = new SalesforcePelneRexException(PelneRexExceptions.Salesforce.DocumentDatabaseIsNotSupported)
            {
                ExceptionCode = "Plugins-Salesforce-9F3773B3",
                ResourceKey = "DocumentDatabaseIsNotSupported",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Salesforce.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Salesforce.ResourceManager.GetString("DocumentDatabaseIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Keeps the cause as the inner exception, like DataFieldsCouldNotBeLoaded; the message
        /// text itself does not include the cause.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-BAD46F4A", "BAD46F4A", "Plugins", "Salesforce", "FailedToCreateANewSalesforceChannelObject", "SalesforcePelneRexException")]

        public static SalesforcePelneRexException FailedToCreateANewSalesforceChannelObject(Exception exception)
        {
            var result = new SalesforcePelneRexException(PelneRexExceptions.Salesforce.FailedToCreateANewSalesforceChannelObject, exception)
            {
                ExceptionCode = "Plugins-Salesforce-BAD46F4A",
                ResourceKey = "FailedToCreateANewSalesforceChannelObject",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Salesforce.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Salesforce.ResourceManager.GetString("FailedToCreateANewSalesforceChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// The only factory here that both wraps a cause and formats an argument: arg0 fills
        /// placeholder {0} of the text, and exception goes to the base as the inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-55488DDF", "55488DDF", "Plugins", "Salesforce", "FailedToGetAUniqueName", "SalesforcePelneRexException")]

        public static SalesforcePelneRexException FailedToGetAUniqueName(Exception exception, object? arg0)
        {
            // exception comes first in this factory's signature but second in the constructor
            // call, after the formatted message.
            var result = new SalesforcePelneRexException(string.Format(PelneRexExceptions.Salesforce.FailedToGetAUniqueName, arg0), exception)
            {
                ExceptionCode = "Plugins-Salesforce-55488DDF",
                ResourceKey = "FailedToGetAUniqueName",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Salesforce.Culture.IsInvariantUICulture())
            {
                // arg0 is converted to text again for the invariant template, so it is formatted
                // once for each message.
                result.InvariantMessage = string.Format(PelneRexExceptions.Salesforce.ResourceManager.GetString("FailedToGetAUniqueName", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Takes no input, so the caller decides when this condition holds; the instance only
        /// records code suffix 95975A75 and key FileInfoIsNull.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-95975A75", "95975A75", "Plugins", "Salesforce", "FileInfoIsNull", "SalesforcePelneRexException")]

        public static SalesforcePelneRexException FileInfoIsNull()
        {
            var result = new SalesforcePelneRexException(PelneRexExceptions.Salesforce.FileInfoIsNull)
            {
                ExceptionCode = "Plugins-Salesforce-95975A75",
                ResourceKey = "FileInfoIsNull",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Salesforce.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Salesforce.ResourceManager.GetString("FileInfoIsNull", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Like FileInfoIsNull, this factory inspects nothing and only carries a fixed code, key
        /// and resource text.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-5B6E5061", "5B6E5061", "Plugins", "Salesforce", "HeadersIsNull", "SalesforcePelneRexException")]

        public static SalesforcePelneRexException HeadersIsNull()
        {
            var result = new SalesforcePelneRexException(PelneRexExceptions.Salesforce.HeadersIsNull)
            {
                ExceptionCode = "Plugins-Salesforce-5B6E5061",
                ResourceKey = "HeadersIsNull",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Salesforce.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Salesforce.ResourceManager.GetString("HeadersIsNull", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Returns a SalesforcePelneRexException rather than NotImplementedException, so catch
        /// blocks for PelneRexException also catch it.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-91B7FF00", "91B7FF00", "Plugins", "Salesforce", "MethodNotImplemented", "SalesforcePelneRexException")]

        public static SalesforcePelneRexException MethodNotImplemented()
        {
            var result = new SalesforcePelneRexException(PelneRexExceptions.Salesforce.MethodNotImplemented)
            {
                ExceptionCode = "Plugins-Salesforce-91B7FF00",
                ResourceKey = "MethodNotImplemented",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Salesforce.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Salesforce.ResourceManager.GetString("MethodNotImplemented", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// The resource key keeps the exact casing of the factory name, because GetString matches
        /// keys case-sensitively by default.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-9F792622", "9F792622", "Plugins", "Salesforce", "NORTALIACustomFieldsCouldNotBeCreated", "SalesforcePelneRexException")]

        public static SalesforcePelneRexException NORTALIACustomFieldsCouldNotBeCreated()
        {
            var result = new SalesforcePelneRexException(PelneRexExceptions.Salesforce.NORTALIACustomFieldsCouldNotBeCreated)
            {
                ExceptionCode = "Plugins-Salesforce-9F792622",
                ResourceKey = "NORTALIACustomFieldsCouldNotBeCreated",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Salesforce.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Salesforce.ResourceManager.GetString("NORTALIACustomFieldsCouldNotBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// Parameterless and without an inner exception; the localized text is the whole message.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-56383C74", "56383C74", "Plugins", "Salesforce", "SalesforceChannelIsMissing", "SalesforcePelneRexException")]

        public static SalesforcePelneRexException SalesforceChannelIsMissing()
        {
            var result = new SalesforcePelneRexException(PelneRexExceptions.Salesforce.SalesforceChannelIsMissing)
            {
                ExceptionCode = "Plugins-Salesforce-56383C74",
                ResourceKey = "SalesforceChannelIsMissing",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Salesforce.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Salesforce.ResourceManager.GetString("SalesforceChannelIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// When adding another factory, copy this shape and keep the attribute code, the
        /// ExceptionCode and the ResourceKey in step, since each value is written out in more than
        /// one place.
        /// </summary>
        [ExceptionDisplay("Plugins-Salesforce-C30485E7", "C30485E7", "Plugins", "Salesforce", "SOAPDocumentIsNotValid", "SalesforcePelneRexException")]

        public static SalesforcePelneRexException SOAPDocumentIsNotValid()
        {
            var result = new SalesforcePelneRexException(PelneRexExceptions.Salesforce.SOAPDocumentIsNotValid)
            {
                ExceptionCode = "Plugins-Salesforce-C30485E7",
                ResourceKey = "SOAPDocumentIsNotValid",
                ResourceFileName = "Salesforce",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Salesforce.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Salesforce.ResourceManager.GetString("SOAPDocumentIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
    }
}
