/*
 * Builds PelneRexException instances for Google BigQuery errors. Each instance carries an
 * exception code plus the resource group, file and key that name where its message text comes
 * from. The three constructors stamp a generic "DynamicMessage" identity. The WithMessage
 * factories keep that identity for text the caller supplies. The other factories replace it
 * through an object initializer with their own code suffix and key. Those keyed factories read the
 * message from the GoogleBigQuery resource class, add the invariant-culture text as
 * InvariantMessage when the resource culture is not invariant, and return the instance after
 * AddMetadata. Every factory returns the exception, and the caller throws it.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Plugins.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// The code always has the form Plugins-GoogleBigQuery-&lt;suffix&gt;. Together with
    /// ResourceGroupName, ResourceFileName and ResourceKey, it points to one entry of the
    /// GoogleBigQuery resource file, or to DynamicMessage when the text is free-form.
    /// </summary>
    public class GoogleBigQueryPelneRexException : PelneRexException
    {
        /// <summary>
        /// All three constructors assign the same four defaults. An instance built without a
        /// factory is therefore labelled DynamicMessage with the 0000000 code. A change to these
        /// defaults must be repeated in each constructor.
        /// </summary>
        public GoogleBigQueryPelneRexException()
        {
            ResourceFileName = "GoogleBigQuery";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleBigQuery-0000000";
        }

        public GoogleBigQueryPelneRexException(string message) : base(message)
        {
            ResourceFileName = "GoogleBigQuery";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleBigQuery-0000000";
        }

        /// <summary>
        /// The inner exception is kept as the cause, and the identity defaults match the other
        /// constructors.
        /// </summary>
        public GoogleBigQueryPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "GoogleBigQuery";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleBigQuery-0000000";
        }

        /// <summary>
        /// This factory is for text with no resource entry. It keeps the DynamicMessage key and the
        /// 0000000 code, and it sets no InvariantMessage because the caller's text is used as
        /// given.
        /// </summary>
        [ExceptionDisplay("Plugins-GoogleBigQuery-0000000", "0000000", "Plugins", "GoogleBigQuery", "WithMessage", "GoogleBigQueryPelneRexException")]
        public static GoogleBigQueryPelneRexException WithMessage(string message)
        {
            return new GoogleBigQueryPelneRexException(message).AddMetadata<GoogleBigQueryPelneRexException>();
        }

        /// <summary>
        /// This overload matches the one-argument version, except that the exception is kept as the
        /// inner cause.
        /// </summary>
        public static GoogleBigQueryPelneRexException WithMessage(string message, Exception exception)
        {
            return new GoogleBigQueryPelneRexException(message, exception).AddMetadata<GoogleBigQueryPelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigQuery-E22DAC5B", "E22DAC5B", "Plugins", "GoogleBigQuery", "GoogleBigQueryIsMissingAPIConfigurationDetails", "GoogleBigQueryPelneRexException")]
        public static GoogleBigQueryPelneRexException GoogleBigQueryIsMissingAPIConfigurationDetails()
        {
            // The object initializer runs after the constructor, so its ExceptionCode and
            // ResourceKey replace the DynamicMessage defaults. The suffix E22DAC5B and the key
            // match the values in the ExceptionDisplay attribute above.
            var ex = new GoogleBigQueryPelneRexException(Globalization.PelneRexExceptions.GoogleBigQuery.GoogleBigQueryIsMissingAPIConfigurationDetails)
            { ExceptionCode = "Plugins-GoogleBigQuery-E22DAC5B", ResourceKey = "GoogleBigQueryIsMissingAPIConfigurationDetails", ResourceFileName = "GoogleBigQuery", ResourceGroupName = "Plugins" };
            // If IsInvariantUICulture reports false for the resource class's Culture, Message
            // holds culture-specific text, so the invariant-culture text for the same key is
            // stored as well. Otherwise Message already is that text, and InvariantMessage is left
            // unassigned.
            if (!Globalization.PelneRexExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                // The key string must equal the resource property read above. If it does not, the
                // two messages describe different entries, or GetString finds nothing and returns
                // null.
                ex.InvariantMessage = Globalization.PelneRexExceptions.GoogleBigQuery.ResourceManager.GetString("GoogleBigQueryIsMissingAPIConfigurationDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after the code, key and both messages are set. Its result,
            // typed as this class, is what the caller receives.
            return ex.AddMetadata<GoogleBigQueryPelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigQuery-EA9D2BDF", "EA9D2BDF", "Plugins", "GoogleBigQuery", "GoogleBigQueryPluginFailedToDeserializeAPIConfigurationDetails", "GoogleBigQueryPelneRexException")]
        public static GoogleBigQueryPelneRexException GoogleBigQueryPluginFailedToDeserializeAPIConfigurationDetails(Exception exception)
        {
            // The pattern is the same as above, but the caught exception is passed as the inner
            // cause, so the original deserialization failure stays attached.
            var ex = new GoogleBigQueryPelneRexException(Globalization.PelneRexExceptions.GoogleBigQuery.GoogleBigQueryPluginFailedToDeserializeAPIConfigurationDetails, exception)
            { ExceptionCode = "Plugins-GoogleBigQuery-EA9D2BDF", ResourceKey = "GoogleBigQueryPluginFailedToDeserializeAPIConfigurationDetails", ResourceFileName = "GoogleBigQuery", ResourceGroupName = "Plugins" };
            if (!Globalization.PelneRexExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.PelneRexExceptions.GoogleBigQuery.ResourceManager.GetString("GoogleBigQueryPluginFailedToDeserializeAPIConfigurationDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<GoogleBigQueryPelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigQuery-22857481", "22857481", "Plugins", "GoogleBigQuery", "NoAttributeKeyValueIsSpecified", "GoogleBigQueryPelneRexException")]
        public static GoogleBigQueryPelneRexException NoAttributeKeyValueIsSpecified()
        {
            // The parameterless factories below differ only in message, key and code suffix. A new
            // one needs a matching resource entry, a unique suffix, and the same suffix repeated
            // in its attribute.
            var ex = new GoogleBigQueryPelneRexException(Globalization.PelneRexExceptions.GoogleBigQuery.NoAttributeKeyValueIsSpecified)
            { ExceptionCode = "Plugins-GoogleBigQuery-22857481", ResourceKey = "NoAttributeKeyValueIsSpecified", ResourceFileName = "GoogleBigQuery", ResourceGroupName = "Plugins" };
            if (!Globalization.PelneRexExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.PelneRexExceptions.GoogleBigQuery.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<GoogleBigQueryPelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigQuery-13B37DBB", "13B37DBB", "Plugins", "GoogleBigQuery", "NoMapColumnIsSpecified", "GoogleBigQueryPelneRexException")]
        public static GoogleBigQueryPelneRexException NoMapColumnIsSpecified()
        {
            var ex = new GoogleBigQueryPelneRexException(Globalization.PelneRexExceptions.GoogleBigQuery.NoMapColumnIsSpecified)
            { ExceptionCode = "Plugins-GoogleBigQuery-13B37DBB", ResourceKey = "NoMapColumnIsSpecified", ResourceFileName = "GoogleBigQuery", ResourceGroupName = "Plugins" };
            if (!Globalization.PelneRexExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.PelneRexExceptions.GoogleBigQuery.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<GoogleBigQueryPelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigQuery-5A81159E", "5A81159E", "Plugins", "GoogleBigQuery", "ODBCCommandIsRequired", "GoogleBigQueryPelneRexException")]
        public static GoogleBigQueryPelneRexException ODBCCommandIsRequired()
        {
            // The code suffix 5A81159E is the only value that tells this case apart from the other
            // parameterless factories for anyone reading the code instead of the message.
            var ex = new GoogleBigQueryPelneRexException(Globalization.PelneRexExceptions.GoogleBigQuery.ODBCCommandIsRequired)
            { ExceptionCode = "Plugins-GoogleBigQuery-5A81159E", ResourceKey = "ODBCCommandIsRequired", ResourceFileName = "GoogleBigQuery", ResourceGroupName = "Plugins" };
            if (!Globalization.PelneRexExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.PelneRexExceptions.GoogleBigQuery.ResourceManager.GetString("ODBCCommandIsRequired", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<GoogleBigQueryPelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigQuery-DDC98C4C", "DDC98C4C", "Plugins", "GoogleBigQuery", "ProjectIdIsRequiredForAPIImports", "GoogleBigQueryPelneRexException")]
        public static GoogleBigQueryPelneRexException ProjectIdIsRequiredForAPIImports()
        {
            // The message is fixed text with no arguments, so it cannot say which import lacked
            // the project id. For that detail, use WithMessage.
            var ex = new GoogleBigQueryPelneRexException(Globalization.PelneRexExceptions.GoogleBigQuery.ProjectIdIsRequiredForAPIImports)
            { ExceptionCode = "Plugins-GoogleBigQuery-DDC98C4C", ResourceKey = "ProjectIdIsRequiredForAPIImports", ResourceFileName = "GoogleBigQuery", ResourceGroupName = "Plugins" };
            if (!Globalization.PelneRexExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.PelneRexExceptions.GoogleBigQuery.ResourceManager.GetString("ProjectIdIsRequiredForAPIImports", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<GoogleBigQueryPelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigQuery-FBFD33AF", "FBFD33AF", "Plugins", "GoogleBigQuery", "ServiceAccountJsonPathIsRequiredForAPIImports", "GoogleBigQueryPelneRexException")]
        public static GoogleBigQueryPelneRexException ServiceAccountJsonPathIsRequiredForAPIImports()
        {
            // This factory follows the project-id case above. Again, no path or import name is
            // included in the message.
            var ex = new GoogleBigQueryPelneRexException(Globalization.PelneRexExceptions.GoogleBigQuery.ServiceAccountJsonPathIsRequiredForAPIImports)
            { ExceptionCode = "Plugins-GoogleBigQuery-FBFD33AF", ResourceKey = "ServiceAccountJsonPathIsRequiredForAPIImports", ResourceFileName = "GoogleBigQuery", ResourceGroupName = "Plugins" };
            if (!Globalization.PelneRexExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.PelneRexExceptions.GoogleBigQuery.ResourceManager.GetString("ServiceAccountJsonPathIsRequiredForAPIImports", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<GoogleBigQueryPelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigQuery-F635D3ED", "F635D3ED", "Plugins", "GoogleBigQuery", "TableNotFound", "GoogleBigQueryPelneRexException")]
        public static GoogleBigQueryPelneRexException TableNotFound(object arg0)
        {
            // The resource text is a format template, and string.Format puts arg0 where {0}
            // appears. For example, if the template holds {0}, TableNotFound("sales") gives a
            // message naming sales. A null arg0 is formatted as an empty string.
            var ex = new GoogleBigQueryPelneRexException(string.Format(Globalization.PelneRexExceptions.GoogleBigQuery.TableNotFound, arg0))
            { ExceptionCode = "Plugins-GoogleBigQuery-F635D3ED", ResourceKey = "TableNotFound", ResourceFileName = "GoogleBigQuery", ResourceGroupName = "Plugins" };
            if (!Globalization.PelneRexExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0, so both messages name
                // the same table. If GetString returns null, string.Format throws
                // ArgumentNullException instead of building the exception.
                ex.InvariantMessage = string.Format(Globalization.PelneRexExceptions.GoogleBigQuery.ResourceManager.GetString("TableNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<GoogleBigQueryPelneRexException>();
        }

        [ExceptionDisplay("Plugins-GoogleBigQuery-474CB7BE", "474CB7BE", "Plugins", "GoogleBigQuery", "ThereAreNoResultsHaveBeenReturned", "GoogleBigQueryPelneRexException")]
        public static GoogleBigQueryPelneRexException ThereAreNoResultsHaveBeenReturned()
        {
            // This factory takes no arguments, so the message says only that nothing came back.
            // Any query or table detail has to be supplied through WithMessage.
            var ex = new GoogleBigQueryPelneRexException(Globalization.PelneRexExceptions.GoogleBigQuery.ThereAreNoResultsHaveBeenReturned)
            { ExceptionCode = "Plugins-GoogleBigQuery-474CB7BE", ResourceKey = "ThereAreNoResultsHaveBeenReturned", ResourceFileName = "GoogleBigQuery", ResourceGroupName = "Plugins" };
            if (!Globalization.PelneRexExceptions.GoogleBigQuery.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.PelneRexExceptions.GoogleBigQuery.ResourceManager.GetString("ThereAreNoResultsHaveBeenReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<GoogleBigQueryPelneRexException>();
        }

    }
}
