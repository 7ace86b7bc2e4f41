/*
 * Builds GoogleBigQuery exceptions for the plugin layer and tags each one with an error code plus
 * the resource group, file and key that locate its message text. The three constructors set a
 * generic DynamicMessage key and the code ending in 0000000, and the WithMessage factories keep
 * those defaults for text the caller supplies. Each named factory reads its default text from the
 * PelneRexExceptions.GoogleBigQuery resources and replaces the tags in an object initializer. It
 * may also add a culture-neutral copy of the message, then returns what AddMetadata gives back.
 * The factories only build and return the exception; throwing it is left to the caller.
 */
using System;

using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// This class is an exception related to GoogleBigQuery.
    /// </summary>
    public class GoogleBigQueryPelneRexException : PelneRexException
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public GoogleBigQueryPelneRexException()
        {
            // The WithMessage factories set no tags of their own, so they keep these four
            // defaults. The named factories replace all four afterwards.
            ResourceFileName = "GoogleBigQuery";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleBigQuery-0000000";
        }

        /// <summary>
        /// For rethrowing the exception with custom message
        /// </summary>
        /// <param name="message">the custom message</param>
        public GoogleBigQueryPelneRexException(string message) : base(message)
        {
            // These are the same defaults as the parameterless constructor. The message is handed
            // to the base constructor with no check here, so null or empty text is passed on.
            ResourceFileName = "GoogleBigQuery";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleBigQuery-0000000";
        }

        /// <summary>
        /// For rethrowing the exception with custom message and the inner exception as well.
        /// </summary>
        /// <param name="message">the custom message</param>
        /// <param name="inner">The inner inner exception</param>
        public GoogleBigQueryPelneRexException(string message, Exception inner) : base(message, inner)
        {
            // The inner exception goes to the base constructor with the message, so the original
            // failure stays attached for any caller that unwraps it.
            ResourceFileName = "GoogleBigQuery";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleBigQuery-0000000";
        }

        /// <summary>
        /// Return the exception with custom message
        /// </summary>
        /// <param name="message">the custom message</param>
        [ExceptionDisplay("Plugins-GoogleBigQuery-0000000", "0000000", "Plugins", "GoogleBigQuery", "WithMessage", "GoogleBigQueryPelneRexException")]
        public static GoogleBigQueryPelneRexException WithMessage(string message)
        {
            // The message is used verbatim with no resource lookup, so ResourceKey stays
            // DynamicMessage and the code keeps its 0000000 suffix.
            var exception = new GoogleBigQueryPelneRexException(message);
            return exception.AddMetadata<GoogleBigQueryPelneRexException>();
        }

        /// <summary>
        /// Return the exception with custom message and the inner exception as well.
        /// </summary>
        /// <param name="message">the custom message</param>
        /// <param name="exception">The inner inner exception</param>
        public static GoogleBigQueryPelneRexException WithMessage(string message, Exception exception)
        {
            // As in the one-argument overload, the tags stay at the constructor defaults. The only
            // addition is the inner exception.
            var ex = new GoogleBigQueryPelneRexException(message, exception);
            return ex.AddMetadata<GoogleBigQueryPelneRexException>();
        }

        /// <summary>
        /// The attribute restates the code, its suffix, the group, the resource file, the method
        /// name and the type name. The initializer below sets the same code and key again, so
        /// changing one place without the other leaves them out of step.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleBigQuery-E22DAC5B", "E22DAC5B", "Plugins", "GoogleBigQuery", "GoogleBigQueryIsMissingAPIConfigurationDetails", "GoogleBigQueryPelneRexException")]
        public static GoogleBigQueryPelneRexException GoogleBigQueryIsMissingAPIConfigurationDetails()
        {
            // The text comes from the resource class property, which fills Message through the
            // constructor.
            string defaultMessage = PelneRexExceptions.GoogleBigQuery.GoogleBigQueryIsMissingAPIConfigurationDetails;
            // Object initializer assignments run after the constructor body, so these values
            // overwrite the DynamicMessage defaults the constructor has just set.
            var ret = new GoogleBigQueryPelneRexException(defaultMessage)
            {
                ExceptionCode = "Plugins-GoogleBigQuery-E22DAC5B",
                ResourceKey = "GoogleBigQueryIsMissingAPIConfigurationDetails",
                ResourceFileName = "GoogleBigQuery",
                ResourceGroupName = "Plugins"
            };
            // InvariantMessage is assigned only when IsInvariantUICulture returns false for the
            // resource class's Culture. Otherwise this method leaves it unassigned and Message is
            // the only text set here.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleBigQuery.Culture))
            {
                // GetString with the invariant culture looks up the neutral resources; the key
                // string must match ResourceKey exactly.
                ret.InvariantMessage = PelneRexExceptions.GoogleBigQuery.ResourceManager.GetString("GoogleBigQueryIsMissingAPIConfigurationDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller receives the return value of AddMetadata, not ret itself.
            return ret.AddMetadata<GoogleBigQueryPelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigQuery-EA9D2BDF", "EA9D2BDF", "Plugins", "GoogleBigQuery", "GoogleBigQueryPluginFailedToDeserializeAPIConfigurationDetails", "GoogleBigQueryPelneRexException")]
        public static GoogleBigQueryPelneRexException GoogleBigQueryPluginFailedToDeserializeAPIConfigurationDetails(Exception exception)
        {
            string defaultMessage = PelneRexExceptions.GoogleBigQuery.GoogleBigQueryPluginFailedToDeserializeAPIConfigurationDetails;
            // The exception passed in becomes the inner exception, so the details of the
            // deserialization failure travel with this one.
            var ret = new GoogleBigQueryPelneRexException(defaultMessage, exception)
            {
                ExceptionCode = "Plugins-GoogleBigQuery-EA9D2BDF",
                ResourceKey = "GoogleBigQueryPluginFailedToDeserializeAPIConfigurationDetails",
                ResourceFileName = "GoogleBigQuery",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleBigQuery.Culture))
            {
                // The lookup key is the same string assigned to ResourceKey above, so the neutral
                // text and the key point at one resource entry.
                ret.InvariantMessage = PelneRexExceptions.GoogleBigQuery.ResourceManager.GetString("GoogleBigQueryPluginFailedToDeserializeAPIConfigurationDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<GoogleBigQueryPelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigQuery-5A81159E", "5A81159E", "Plugins", "GoogleBigQuery", "ODBCCommandIsRequired", "GoogleBigQueryPelneRexException")]
        public static GoogleBigQueryPelneRexException ODBCCommandIsRequired()
        {
            // This message has no placeholders, so the resource text is used exactly as stored.
            string defaultMessage = PelneRexExceptions.GoogleBigQuery.ODBCCommandIsRequired;
            var ret = new GoogleBigQueryPelneRexException(defaultMessage)
            {
                ExceptionCode = "Plugins-GoogleBigQuery-5A81159E",
                ResourceKey = "ODBCCommandIsRequired",
                ResourceFileName = "GoogleBigQuery",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleBigQuery.Culture))
            {
                // This matches the lookup in the other factories, keyed by the string that was
                // just assigned to ResourceKey.
                ret.InvariantMessage = PelneRexExceptions.GoogleBigQuery.ResourceManager.GetString("ODBCCommandIsRequired", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<GoogleBigQueryPelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigQuery-DDC98C4C", "DDC98C4C", "Plugins", "GoogleBigQuery", "ProjectIdIsRequiredForAPIImports", "GoogleBigQueryPelneRexException")]
        public static GoogleBigQueryPelneRexException ProjectIdIsRequiredForAPIImports()
        {
            string defaultMessage = PelneRexExceptions.GoogleBigQuery.ProjectIdIsRequiredForAPIImports;
            var ret = new GoogleBigQueryPelneRexException(defaultMessage)
            {
                ExceptionCode = "Plugins-GoogleBigQuery-DDC98C4C",
                ResourceKey = "ProjectIdIsRequiredForAPIImports",
                ResourceFileName = "GoogleBigQuery",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleBigQuery.Culture))
            {
                ret.InvariantMessage = PelneRexExceptions.GoogleBigQuery.ResourceManager.GetString("ProjectIdIsRequiredForAPIImports", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<GoogleBigQueryPelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigQuery-FBFD33AF", "FBFD33AF", "Plugins", "GoogleBigQuery", "ServiceAccountJsonPathIsRequiredForAPIImports", "GoogleBigQueryPelneRexException")]
        public static GoogleBigQueryPelneRexException ServiceAccountJsonPathIsRequiredForAPIImports()
        {
            string defaultMessage = PelneRexExceptions.GoogleBigQuery.ServiceAccountJsonPathIsRequiredForAPIImports;
            var ret = new GoogleBigQueryPelneRexException(defaultMessage)
            {
                ExceptionCode = "Plugins-GoogleBigQuery-FBFD33AF",
                ResourceKey = "ServiceAccountJsonPathIsRequiredForAPIImports",
                ResourceFileName = "GoogleBigQuery",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleBigQuery.Culture))
            {
                ret.InvariantMessage = PelneRexExceptions.GoogleBigQuery.ResourceManager.GetString("ServiceAccountJsonPathIsRequiredForAPIImports", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata<GoogleBigQueryPelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigQuery-F635D3ED", "F635D3ED", "Plugins", "GoogleBigQuery", "TableNotFound", "GoogleBigQueryPelneRexException")]
        public static GoogleBigQueryPelneRexException TableNotFound(object arg0)
        {
            // arg0 is inserted wherever the template has {0}. For example, with arg0 "sales", a
            // template containing {0} gets "sales" at that spot. A null arg0 formats as an empty
            // string there.
            string defaultMessage = string.Format(PelneRexExceptions.GoogleBigQuery.TableNotFound, arg0);
            // Only this factory and the WithMessage paths produce a message that varies per call.
            // Every other factory here passes fixed resource text.
            var ret = new GoogleBigQueryPelneRexException(defaultMessage)
            {
                ExceptionCode = "Plugins-GoogleBigQuery-F635D3ED",
                ResourceKey = "TableNotFound",
                ResourceFileName = "GoogleBigQuery",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleBigQuery.Culture))
            {
                // The same arg0 is formatted into the neutral template, so both messages name the
                // same table. If the key is missing, GetString returns null and string.Format
                // throws ArgumentNullException.
                ret.InvariantMessage = string.Format(PelneRexExceptions.GoogleBigQuery.ResourceManager.GetString("TableNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ret.AddMetadata<GoogleBigQueryPelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigQuery-474CB7BE", "474CB7BE", "Plugins", "GoogleBigQuery", "ThereAreNoResultsHaveBeenReturned", "GoogleBigQueryPelneRexException")]
        public static GoogleBigQueryPelneRexException ThereAreNoResultsHaveBeenReturned()
        {
            // This is plain resource text with no arguments, so each call produces the same
            // Message.
            string defaultMessage = PelneRexExceptions.GoogleBigQuery.ThereAreNoResultsHaveBeenReturned;
            var ret = new GoogleBigQueryPelneRexException(defaultMessage)
            {
                ExceptionCode = "Plugins-GoogleBigQuery-474CB7BE",
                ResourceKey = "ThereAreNoResultsHaveBeenReturned",
                ResourceFileName = "GoogleBigQuery",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.GoogleBigQuery.Culture))
            {
                ret.InvariantMessage = PelneRexExceptions.GoogleBigQuery.ResourceManager.GetString("ThereAreNoResultsHaveBeenReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in the other factories, the caller receives whatever AddMetadata returns.
            return ret.AddMetadata<GoogleBigQueryPelneRexException>();
        }
    }
}
