/*
 * Builds the dataflow exceptions of the shared library. Each exception carries a string code plus
 * the resource file, group and key of its message. Three constructors give every instance a
 * generic identity, and two WithMessage helpers wrap caller text in that identity. The named
 * static factories read a fixed message from the Dataflow resources, format in one argument where
 * they take one, and then replace the generic identity through an object initializer. Each named
 * factory also stores an invariant-culture copy of the text when the resource culture is not the
 * invariant UI culture. All factories return the result of AddMetadata<DataflowException>() and
 * leave throwing to the caller.
 */
using System;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using PelneRex.Shared.Exceptions.Globalization;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// The five properties assigned in this class (ResourceFileName, ResourceGroupName,
    /// ResourceKey, ExceptionCode and InvariantMessage) are not declared here, so they are
    /// inherited through PelneRexException. This class only fills them in. Every code below has the
    /// shape group-file-suffix. For example, "Shared" and "Dataflow" with suffix "0000000" give
    /// "Shared-Dataflow-0000000".
    /// </summary>
    public class DataflowException : PelneRexException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataflowException" /> class with a default message. /// </summary>
        public DataflowException() : base()
        {
            // An instance created without a factory keeps these generic values. The named
            // factories use object initializers, which run after this constructor body, so they
            // overwrite the values; their own code and key are what survive.
            ResourceFileName = "Dataflow";
            ResourceGroupName = "Shared";
			ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Dataflow-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataflowException" /> class with a specified message. /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public DataflowException(string message)
            : base(message)
        {
            // The caller's text goes to the base unchanged, and this constructor does no resource
            // lookup of its own. The four defaults repeat the parameterless form, so a change to
            // the generic identity must be made in all three constructors.
            ResourceFileName = "Dataflow";
            ResourceGroupName = "Shared";
			ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Dataflow-0000000";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataflowException" /> class with a specified message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception, or a null reference (Nothing in Visual Basic) if no inner exception is specified.</param>
        public DataflowException(string message, System.Exception inner)
            : base(message, inner)
        {
            // inner goes to the base as the cause, which keeps the original failure reachable
            // through InnerException. A null inner gives an exception with no cause. The four
            // defaults match the other two constructors.
            ResourceFileName = "Dataflow";
            ResourceGroupName = "Shared";
			ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Dataflow-0000000";
        }

        /// <summary>
        /// The first, third and fourth attribute arguments repeat the ExceptionCode,
        /// ResourceGroupName and ResourceFileName that the constructors set, and the second is the
        /// last segment of that code. The fifth argument is the method name, "WithMessage", while
        /// the instance's ResourceKey stays "DynamicMessage".
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-0000000", "0000000", "Shared", "Dataflow", "WithMessage", "DataflowException")]
        public static DataflowException WithMessage(string message)
        {
            // Wraps free text in the generic code and returns what AddMetadata yields. Unlike the
            // named factories, this path never sets InvariantMessage, so the caller's text is the
            // only message the instance carries.
            return new DataflowException(message).AddMetadata<DataflowException>();
        }

        /// <summary>
        /// This overload also records the failure that caused this one. Unlike the single-argument
        /// form, it has no ExceptionDisplay attribute.
        /// </summary>
        public static DataflowException WithMessage(string message, System.Exception exception)
        {
            // The cause is kept as InnerException, but the code stays the generic one. A caller
            // that needs a specific code has to use a named factory, and only the two wrapping
            // factories below accept a cause.
            return new DataflowException(message, exception).AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// The block filter resolution key is null.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-9E57FED1", "9E57FED1", "Shared", "Dataflow", "BlockFilterResolutionKeyIsNull", "DataflowException")]
        public static DataflowException BlockFilterResolutionKeyIsNull()
        {
            // The localized text is read first and passed in, because System.Exception gives
            // Message no setter. The initializer then swaps the constructor's generic code and key
            // for this case's own values. The text is fixed in the lookup culture at creation, and
            // a later culture change does not re-translate it.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.BlockFilterResolutionKeyIsNull) { ExceptionCode = "Shared-Dataflow-9E57FED1", ResourceKey = "BlockFilterResolutionKeyIsNull", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            // Culture is the lookup culture of the Dataflow resource class. When the check reports
            // it is not the invariant UI culture, Message may be translated, so a second,
            // culture-neutral copy is fetched for InvariantMessage.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // GetString with CultureInfo.InvariantCulture reads the neutral entry. The key
                // string must match the resource entry name exactly, because GetString returns
                // null for an unknown name and InvariantMessage would then be null.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("BlockFilterResolutionKeyIsNull", System.Globalization.CultureInfo.InvariantCulture);
            }

            // AddMetadata runs only after the code, key and invariant text are all set, so
            // anything it reads from the instance already holds its final values. The factory
            // hands back that result instead of throwing it.
            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Cannot add a sample with same name to sample list.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-8FA4CD3C", "8FA4CD3C", "Shared", "Dataflow", "CannotAddSampleWithSameNameToSampleList", "DataflowException")]
        public static DataflowException CannotAddSampleWithSameNameToSampleList()
        {
            // This factory takes no argument, so nothing about the offending item reaches the
            // message. The text is the raw resource string, and a caller that wants the
            // conflicting name recorded must log it separately.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.CannotAddSampleWithSameNameToSampleList) { ExceptionCode = "Shared-Dataflow-8FA4CD3C", ResourceKey = "CannotAddSampleWithSameNameToSampleList", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // The key string here, the property read in the constructor call, the ResourceKey
                // value and the attribute's fifth argument all spell the same name. Renaming the
                // entry means changing all four together.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("CannotAddSampleWithSameNameToSampleList", System.Globalization.CultureInfo.InvariantCulture);
            }

            // A caller raises this case with throw
            // DataflowException.CannotAddSampleWithSameNameToSampleList(); calling the factory
            // alone creates the object but throws nothing.
            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Cannot build source code for EnterWaterfallDimensionBasedActionStep: {0}
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-8BC41DE4", "8BC41DE4", "Shared", "Dataflow", "CannotBuildSourceCodeDimensionBased", "DataflowException")]
        public static DataflowException CannotBuildSourceCodeDimensionBased(object arg0)
        {
            // This is the first factory that takes an argument. String.Format puts arg0 into the
            // {0} slot of the localized template. If the template reads as the summary above and
            // arg0 is "Step7", Message becomes "Cannot build source code for
            // EnterWaterfallDimensionBasedActionStep: Step7". A null arg0 is formatted as an empty
            // string.
            DataflowException exception = new DataflowException(global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.CannotBuildSourceCodeDimensionBased, arg0)) { ExceptionCode = "Shared-Dataflow-8BC41DE4", ResourceKey = "CannotBuildSourceCodeDimensionBased", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            // The culture check is the same as in the argument-free factories. Only the text
            // fetched inside it differs, because it is formatted.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // The invariant copy is formatted with the same arg0, so both texts name the same
                // step. A missing invariant entry behaves differently here: String.Format throws
                // ArgumentNullException on a null format, while the argument-free factories just
                // store null.
                exception.InvariantMessage = global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("CannotBuildSourceCodeDimensionBased", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            // Formatting happens before AddMetadata, so the returned instance already carries both
            // finished texts.
            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Channel contact key should be an attribute column '{0}'.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-CC6F72DF", "CC6F72DF", "Shared", "Dataflow", "ChannelContactKeyShouldBeAnAttributeColumn", "DataflowException")]
        public static DataflowException ChannelContactKeyShouldBeAnAttributeColumn(object arg0)
        {
            // arg0 is typed object, so String.Format turns any value into text through its
            // ToString. Under the summary's template, a column name "CustomerId" yields "Channel
            // contact key should be an attribute column 'CustomerId'.".
            DataflowException exception = new DataflowException(global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ChannelContactKeyShouldBeAnAttributeColumn, arg0)) { ExceptionCode = "Shared-Dataflow-CC6F72DF", ResourceKey = "ChannelContactKeyShouldBeAnAttributeColumn", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // This String.Format call passes no format provider, so arg0 is formatted with the
                // current culture even though the template is invariant. A double 1234.5 under a
                // culture that uses a comma decimal shows as "1234,5" in both Message and
                // InvariantMessage.
                exception.InvariantMessage = global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("ChannelContactKeyShouldBeAnAttributeColumn", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            // The code CC6F72DF set above is the value callers can match on, since the message
            // text varies by culture.
            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Channel execution activity references deprecated connector plugin '{0}'.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-7C5DE03A", "7C5DE03A", "Shared", "Dataflow", "ChannelExecutionActivityReferencesDeprecatedConnectorPlugin", "DataflowException")]
        public static DataflowException ChannelExecutionActivityReferencesDeprecatedConnectorPlugin(object arg0)
        {
            // This mirrors DataflowReferencesDeprecatedConnectorPlugin below but uses a different
            // key and code, so the channel-execution case and the dataflow case stay
            // distinguishable by ExceptionCode alone.
            DataflowException exception = new DataflowException(global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ChannelExecutionActivityReferencesDeprecatedConnectorPlugin, arg0)) { ExceptionCode = "Shared-Dataflow-7C5DE03A", ResourceKey = "ChannelExecutionActivityReferencesDeprecatedConnectorPlugin", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // The same plugin identifier is formatted into the neutral template, so logs in
                // any culture show the same value inside the quotes.
                exception.InvariantMessage = global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("ChannelExecutionActivityReferencesDeprecatedConnectorPlugin", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Field '{0}' not found in offer history table object.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-BACB12E4", "BACB12E4", "Shared", "Dataflow", "ChannelExecutionFieldNotFoundInOfferHistoryTableObject", "DataflowException")]
        public static DataflowException ChannelExecutionFieldNotFoundInOfferHistoryTableObject(object arg0)
        {
            // ResourceKey is the full method name rather than a shortened form. With arg0
            // "OfferId", the summary's template gives "Field 'OfferId' not found in offer history
            // table object.".
            DataflowException exception = new DataflowException(global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ChannelExecutionFieldNotFoundInOfferHistoryTableObject, arg0)) { ExceptionCode = "Shared-Dataflow-BACB12E4", ResourceKey = "ChannelExecutionFieldNotFoundInOfferHistoryTableObject", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // If arg0's ToString itself depends on culture, the invariant copy still uses the
                // current culture for it, because only the template comes from the invariant
                // entry.
                exception.InvariantMessage = global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("ChannelExecutionFieldNotFoundInOfferHistoryTableObject", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Completed results not found for waterfall instance.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-F767E980", "F767E980", "Shared", "Dataflow", "CompletedResultsNotFoundForWaterfallInstance", "DataflowException")]
        public static DataflowException CompletedResultsNotFoundForWaterfallInstance()
        {
            // No instance identifier is passed in, so the message is the same for every waterfall
            // instance. Only the stack trace, and whatever AddMetadata attaches, tell one
            // occurrence from another.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.CompletedResultsNotFoundForWaterfallInstance) { ExceptionCode = "Shared-Dataflow-F767E980", ResourceKey = "CompletedResultsNotFoundForWaterfallInstance", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            // Resources are read again on every call, so each exception holds its own copies of
            // the strings and nothing is shared between instances.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("CompletedResultsNotFoundForWaterfallInstance", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Dataflow references deprecated connector plugin '{0}'.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-3F1A88B2", "3F1A88B2", "Shared", "Dataflow", "DataflowReferencesDeprecatedConnectorPlugin", "DataflowException")]
        public static DataflowException DataflowReferencesDeprecatedConnectorPlugin(object arg0)
        {
            // This has the same shape as the channel-execution plugin factory. arg0 is whatever
            // the caller passes for the plugin, and it is formatted into both the localized and
            // the neutral message.
            DataflowException exception = new DataflowException(global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.DataflowReferencesDeprecatedConnectorPlugin, arg0)) { ExceptionCode = "Shared-Dataflow-3F1A88B2", ResourceKey = "DataflowReferencesDeprecatedConnectorPlugin", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // A template without {0} would silently drop arg0. String.Format ignores extra
                // arguments and throws only when a placeholder has no matching argument.
                exception.InvariantMessage = global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("DataflowReferencesDeprecatedConnectorPlugin", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Document's audience must set to embedded only.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-750C74C7", "750C74C7", "Shared", "Dataflow", "DocumentAudienceMustSetToEmbeddedOnly", "DataflowException")]
        public static DataflowException DocumentAudienceMustSetToEmbeddedOnly()
        {
            // ResourceFileName and ResourceGroupName in this initializer repeat the values the
            // constructor already set. Of the four initializer entries, only ExceptionCode and
            // ResourceKey actually change anything.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.DocumentAudienceMustSetToEmbeddedOnly) { ExceptionCode = "Shared-Dataflow-750C74C7", ResourceKey = "DocumentAudienceMustSetToEmbeddedOnly", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            // When Culture is the invariant UI culture, this block is skipped, because Message
            // already holds the neutral text. InvariantMessage then keeps whatever value the base
            // type gives it.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("DocumentAudienceMustSetToEmbeddedOnly", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Document definition is missing audience output parameter.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-35A9F934", "35A9F934", "Shared", "Dataflow", "DocumentDefinitionIsMissingAudienceOutputParameter", "DataflowException")]
        public static DataflowException DocumentDefinitionIsMissingAudienceOutputParameter()
        {
            // The property read here and the GetString key below name the same entry. The first is
            // resolved in the resource class's lookup culture, and the second always in the
            // invariant culture.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.DocumentDefinitionIsMissingAudienceOutputParameter) { ExceptionCode = "Shared-Dataflow-35A9F934", ResourceKey = "DocumentDefinitionIsMissingAudienceOutputParameter", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // This case takes no argument, so InvariantMessage is the plain resource string
                // with no formatting step.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("DocumentDefinitionIsMissingAudienceOutputParameter", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The code 35A9F934 repeats the second argument of this method's ExceptionDisplay
            // attribute, which keeps the attribute and the instance in step.
            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Embedded audience [{0}] has failed.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-6DD37767", "6DD37767", "Shared", "Dataflow", "EmbeddedAudienceHasFailed", "DataflowException")]
        public static DataflowException EmbeddedAudienceHasFailed(object arg0)
        {
            // The square brackets around {0} come from the template, not from this code. If the
            // resource reads as summarized, arg0 "Retail" gives "Embedded audience [Retail] has
            // failed.". An audience object would be shown through its ToString.
            DataflowException exception = new DataflowException(global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.EmbeddedAudienceHasFailed, arg0)) { ExceptionCode = "Shared-Dataflow-6DD37767", ResourceKey = "EmbeddedAudienceHasFailed", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // The same arg0 goes into the neutral template, so the audience identity is
                // readable in InvariantMessage even when Message is translated.
                exception.InvariantMessage = global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("EmbeddedAudienceHasFailed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Excel worksheet not found for waterfall instance.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-DF43D878", "DF43D878", "Shared", "Dataflow", "ExcelWorksheetNotFoundForWaterfallInstance", "DataflowException")]
        public static DataflowException ExcelWorksheetNotFoundForWaterfallInstance()
        {
            // This fixed-text case records no sheet name or instance. The code DF43D878 is what
            // sets it apart from the results-not-found case above.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ExcelWorksheetNotFoundForWaterfallInstance) { ExceptionCode = "Shared-Dataflow-DF43D878", ResourceKey = "ExcelWorksheetNotFoundForWaterfallInstance", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // The GetString key matches the ResourceKey set in the initializer, so whatever
                // lookup uses ResourceKey finds the same entry read here.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("ExcelWorksheetNotFoundForWaterfallInstance", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// External content connector with id '{0}' not found.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-E2E794F3", "E2E794F3", "Shared", "Dataflow", "ExternalContentConnectorWithIdNotFound", "DataflowException")]
        public static DataflowException ExternalContentConnectorWithIdNotFound(object arg0)
        {
            // An id of any type is accepted. For example, an integer 42 gives "External content
            // connector with id '42' not found.", and a Guid is shown in its ToString form.
            DataflowException exception = new DataflowException(global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ExternalContentConnectorWithIdNotFound, arg0)) { ExceptionCode = "Shared-Dataflow-E2E794F3", ResourceKey = "ExternalContentConnectorWithIdNotFound", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // The formatted neutral text keeps the id, so one search for the id value matches
                // both the localized and the invariant message.
                exception.InvariantMessage = global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("ExternalContentConnectorWithIdNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            // The factory returns the instance rather than throwing it, so a caller can attach
            // further context before throwing.
            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Failed to build up details for process batch campaign.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-7DCF7A6F", "7DCF7A6F", "Shared", "Dataflow", "FailedToBuildUpAssetSpecificDetailsForProcessBatchCampaign", "DataflowException")]
        public static DataflowException FailedToBuildUpAssetSpecificDetailsForProcessBatchCampaign(System.Exception exception)
        {
            // This factory takes the causing exception instead of a format argument. The parameter
            // name exception means the local has to be exception_. The cause goes in as inner, so
            // Message stays the fixed resource text and the original failure remains available as
            // InnerException. A null cause leaves no inner exception.
            DataflowException exception_ = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.FailedToBuildUpAssetSpecificDetailsForProcessBatchCampaign, exception) { ExceptionCode = "Shared-Dataflow-7DCF7A6F", ResourceKey = "FailedToBuildUpAssetSpecificDetailsForProcessBatchCampaign", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // Only the wrapper gets an invariant message. The cause's own Message is left as
                // it was and is neither translated nor copied.
                exception_.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("FailedToBuildUpAssetSpecificDetailsForProcessBatchCampaign", System.Globalization.CultureInfo.InvariantCulture);
            }

            // AddMetadata is applied to the wrapper only, so the cause is returned unchanged
            // inside it.
            return exception_.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Failed to import keys for auxiliary filters.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-63A328B3", "63A328B3", "Shared", "Dataflow", "FailedToImportKeysForAuxiliaryFilters", "DataflowException")]
        public static DataflowException FailedToImportKeysForAuxiliaryFilters()
        {
            // Unlike the two wrapping factories, this one carries no InnerException. A caller that
            // holds the underlying failure can use the two-argument WithMessage instead, at the
            // cost of the generic code.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.FailedToImportKeysForAuxiliaryFilters) { ExceptionCode = "Shared-Dataflow-63A328B3", ResourceKey = "FailedToImportKeysForAuxiliaryFilters", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // The neutral copy is fetched only when the lookup culture is non-invariant, so in
                // an invariant-culture process this resource lookup is skipped.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("FailedToImportKeysForAuxiliaryFilters", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Invalid data sampler type.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-FCF1F82D", "FCF1F82D", "Shared", "Dataflow", "InvalidDataSamplerType", "DataflowException")]
        public static DataflowException InvalidDataSamplerType()
        {
            // No sampler type name goes into the text, so this message reads the same whichever
            // type was rejected.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.InvalidDataSamplerType) { ExceptionCode = "Shared-Dataflow-FCF1F82D", ResourceKey = "InvalidDataSamplerType", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // As in the other argument-free factories, a missing neutral entry leaves
                // InvariantMessage null rather than throwing.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("InvalidDataSamplerType", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Message list is missing.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-7994B11F", "7994B11F", "Shared", "Dataflow", "MessageListIsMissing", "DataflowException")]
        public static DataflowException MessageListIsMissing()
        {
            // This fixed-text case has code 7994B11F. Callers matching on ExceptionCode should use
            // the code rather than the localized text, which changes with culture.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.MessageListIsMissing) { ExceptionCode = "Shared-Dataflow-7994B11F", ResourceKey = "MessageListIsMissing", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // This lookup repeats the one in the constructor call but pins the culture, so the
                // two strings differ only when translations exist.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("MessageListIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// No audience is configured.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-374B7B83", "374B7B83", "Shared", "Dataflow", "NoAudienceIsConfigured", "DataflowException")]
        public static DataflowException NoAudienceIsConfigured()
        {
            // The resource property and this method share one name, which keeps the key, the
            // property and the factory findable together.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.NoAudienceIsConfigured) { ExceptionCode = "Shared-Dataflow-374B7B83", ResourceKey = "NoAudienceIsConfigured", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // InvariantMessage is assigned after the initializer, so the invariant text is
                // never overwritten by the constructor defaults.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("NoAudienceIsConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// No command invoker found.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-D2A54518", "D2A54518", "Shared", "Dataflow", "NoCommandInvokerFound", "DataflowException")]
        public static DataflowException NoCommandInvokerFound()
        {
            // There is no argument and no cause, so everything this exception holds beyond its
            // code and key comes from the base type and from AddMetadata.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.NoCommandInvokerFound) { ExceptionCode = "Shared-Dataflow-D2A54518", ResourceKey = "NoCommandInvokerFound", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // The neutral text is fetched with the same key string as ResourceKey, so either
                // value can locate the entry.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("NoCommandInvokerFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// No external content connectors have been configured.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-2B84424B", "2B84424B", "Shared", "Dataflow", "NoExternalContentConnectorsHaveBeenConfigured", "DataflowException")]
        public static DataflowException NoExternalContentConnectorsHaveBeenConfigured()
        {
            // This differs from ExternalContentConnectorWithIdNotFound above in taking no id,
            // since it covers the case where nothing is configured at all.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.NoExternalContentConnectorsHaveBeenConfigured) { ExceptionCode = "Shared-Dataflow-2B84424B", ResourceKey = "NoExternalContentConnectorsHaveBeenConfigured", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // The key string repeats the method name character for character. A spelling
                // change in the resource entry makes GetString return null here.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("NoExternalContentConnectorsHaveBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Offer history key field '{0}' is missing in input table '{0}'.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-B6123545", "B6123545", "Shared", "Dataflow", "OfferHistoryKeyFieldIsMissing", "DataflowException")]
        public static DataflowException OfferHistoryKeyFieldIsMissing(object arg0)
        {
            // This factory has one format argument, so each {0} in the localized template receives
            // the same arg0 value.
            DataflowException exception = new DataflowException(global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.OfferHistoryKeyFieldIsMissing, arg0)) { ExceptionCode = "Shared-Dataflow-B6123545", ResourceKey = "OfferHistoryKeyFieldIsMissing", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // The neutral template is formatted with that same single argument. A template
                // that used {1} would make String.Format throw FormatException, because only one
                // argument is supplied.
                exception.InvariantMessage = global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("OfferHistoryKeyFieldIsMissing", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Output dimension raw field not found in audience input table.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-7F008471", "7F008471", "Shared", "Dataflow", "OutputDimensionFieldNotFoundInAudienceInputTable", "DataflowException")]
        public static DataflowException OutputDimensionFieldNotFoundInAudienceInputTable()
        {
            // The ResourceKey and the method name,
            // OutputDimensionFieldNotFoundInAudienceInputTable, are identical. No field name is
            // included, so the text is fixed.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.OutputDimensionFieldNotFoundInAudienceInputTable) { ExceptionCode = "Shared-Dataflow-7F008471", ResourceKey = "OutputDimensionFieldNotFoundInAudienceInputTable", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // A non-invariant lookup culture is the only condition under which this neutral
                // lookup happens.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("OutputDimensionFieldNotFoundInAudienceInputTable", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Parent audience is missing.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-4056C52C", "4056C52C", "Shared", "Dataflow", "ParentAudienceIsMissing", "DataflowException")]
        public static DataflowException ParentAudienceIsMissing()
        {
            // This fixed-text case has code 4056C52C. Creating it changes no state beyond the new
            // instance itself.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ParentAudienceIsMissing) { ExceptionCode = "Shared-Dataflow-4056C52C", ResourceKey = "ParentAudienceIsMissing", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // The neutral lookup uses the invariant culture explicitly, so the current
                // thread's UI culture does not affect the text.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("ParentAudienceIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Resolution key '{0}' not found in pre dedupe offer history table.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-72034A3F", "72034A3F", "Shared", "Dataflow", "ResolutionKeyNotFoundInPreDedupeOfferHistoryTable", "DataflowException")]
        public static DataflowException ResolutionKeyNotFoundInPreDedupeOfferHistoryTable(object arg0)
        {
            // arg0 fills the key slot of the template. With a resolution key "CustKey", the
            // summary's wording gives "Resolution key 'CustKey' not found in pre dedupe offer
            // history table.".
            DataflowException exception = new DataflowException(global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResolutionKeyNotFoundInPreDedupeOfferHistoryTable, arg0)) { ExceptionCode = "Shared-Dataflow-72034A3F", ResourceKey = "ResolutionKeyNotFoundInPreDedupeOfferHistoryTable", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // Both texts are formatted from the same arg0 reference, so if that object changed
                // between the two calls, the messages would show different values.
                exception.InvariantMessage = global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("ResolutionKeyNotFoundInPreDedupeOfferHistoryTable", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Results instance not found for instance '{0}'.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-BD116AA8", "BD116AA8", "Shared", "Dataflow", "ResultsInstanceNotFoundForInstance", "DataflowException")]
        public static DataflowException ResultsInstanceNotFoundForInstance(object arg0)
        {
            // The template contains {0} once. With instance "A1", the summary's wording gives
            // "Results instance not found for instance 'A1'.".
            DataflowException exception = new DataflowException(global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResultsInstanceNotFoundForInstance, arg0)) { ExceptionCode = "Shared-Dataflow-BD116AA8", ResourceKey = "ResultsInstanceNotFoundForInstance", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // As with every formatting factory here, the neutral copy is built only when the
                // lookup culture is non-invariant, and no format provider is given.
                exception.InvariantMessage = global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("ResultsInstanceNotFoundForInstance", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Rollback failed.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-A6128AE9", "A6128AE9", "Shared", "Dataflow", "RollbackFailed", "DataflowException")]
        public static DataflowException RollbackFailed()
        {
            // This fixed-text case takes no cause, so the failure that stopped the rollback is not
            // attached. The two-argument WithMessage can carry one under the generic code.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.RollbackFailed) { ExceptionCode = "Shared-Dataflow-A6128AE9", ResourceKey = "RollbackFailed", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // RollbackFailed names the resource entry. The same string is used as the
                // ResourceKey in the initializer above.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("RollbackFailed", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Suppression rule is an unexpected type.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-FF75AB93", "FF75AB93", "Shared", "Dataflow", "SuppressionRuleIsAnUnexpectedType", "DataflowException")]
        public static DataflowException SuppressionRuleIsAnUnexpectedType()
        {
            // The rule's actual type is not passed in, so the message does not say which type was
            // found.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.SuppressionRuleIsAnUnexpectedType) { ExceptionCode = "Shared-Dataflow-FF75AB93", ResourceKey = "SuppressionRuleIsAnUnexpectedType", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // The neutral copy is stored alongside the localized Message rather than replacing
                // it, so both remain available to readers of the instance.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("SuppressionRuleIsAnUnexpectedType", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Testing exception handling.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-551EB56E", "551EB56E", "Shared", "Dataflow", "TestingExceptionHandling", "DataflowException")]
        public static DataflowException TestingExceptionHandling()
        {
            // This case has a fixed text and its own code, 551EB56E, and is built exactly like the
            // production cases, so it goes through the same AddMetadata step.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.TestingExceptionHandling) { ExceptionCode = "Shared-Dataflow-551EB56E", ResourceKey = "TestingExceptionHandling", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // Like every other named factory here, it fills InvariantMessage only under a
                // non-invariant lookup culture.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("TestingExceptionHandling", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Timed out waiting for real-time cache import batches to complete.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-5A0C1E11", "5A0C1E11", "Shared", "Dataflow", "TimedOutWaitingForRealtimeCacheImportBatchesToComplete", "DataflowException")]
        public static DataflowException TimedOutWaitingForRealtimeCacheImportBatchesToComplete()
        {
            // No timeout length or batch count is included, so the message is fixed. The duration
            // that expired has to be logged by the caller.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.TimedOutWaitingForRealtimeCacheImportBatchesToComplete) { ExceptionCode = "Shared-Dataflow-5A0C1E11", ResourceKey = "TimedOutWaitingForRealtimeCacheImportBatchesToComplete", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // The long key must match the resource entry exactly, just as in the shorter
                // cases.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("TimedOutWaitingForRealtimeCacheImportBatchesToComplete", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Transaction key column is null.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-81577376", "81577376", "Shared", "Dataflow", "TransactionKeyColumnIsNull", "DataflowException")]
        public static DataflowException TransactionKeyColumnIsNull()
        {
            // This case reports a null column with no column name, so the text carries no per-call
            // detail.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.TransactionKeyColumnIsNull) { ExceptionCode = "Shared-Dataflow-81577376", ResourceKey = "TransactionKeyColumnIsNull", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // The lookup reads the neutral resource for TransactionKeyColumnIsNull, the same
                // name used for ResourceKey.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("TransactionKeyColumnIsNull", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Unable to create action export directory.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-A3F6781D", "A3F6781D", "Shared", "Dataflow", "UnableToCreateActionExportDirectory", "DataflowException")]
        public static DataflowException UnableToCreateActionExportDirectory(System.Exception exception)
        {
            // This is the second wrapping factory. The failure from creating the directory becomes
            // InnerException, and Message stays the fixed resource text, so the path and I/O
            // details appear only in the inner exception.
            DataflowException exception_ = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.UnableToCreateActionExportDirectory, exception) { ExceptionCode = "Shared-Dataflow-A3F6781D", ResourceKey = "UnableToCreateActionExportDirectory", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // exception_ is the new wrapper and exception is the caller's cause. Only the
                // wrapper receives InvariantMessage.
                exception_.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("UnableToCreateActionExportDirectory", System.Globalization.CultureInfo.InvariantCulture);
            }

            // AddMetadata receives the wrapper, whose InnerException is already set by the
            // constructor call above.
            return exception_.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Unable to create external root export path.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-BE9940EE", "BE9940EE", "Shared", "Dataflow", "UnableToCreateExternalRootExportPath", "DataflowException")]
        public static DataflowException UnableToCreateExternalRootExportPath()
        {
            // Unlike UnableToCreateActionExportDirectory above, this path-creation case takes no
            // cause, so no inner exception is recorded.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.UnableToCreateExternalRootExportPath) { ExceptionCode = "Shared-Dataflow-BE9940EE", ResourceKey = "UnableToCreateExternalRootExportPath", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // The neutral text is plain, with no formatting, because this factory has no
                // argument.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("UnableToCreateExternalRootExportPath", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Unable to find the copied block, id is '{0}'.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-9C38BFA3", "9C38BFA3", "Shared", "Dataflow", "UnableToLocatedCopiedBlock0", "DataflowException")]
        public static DataflowException UnableToLocatedCopiedBlock0(object arg0)
        {
            // This is the id-based lookup failure. arg0 "b-17" gives "Unable to find the copied
            // block, id is 'b-17'." under the summary's template.
            DataflowException exception = new DataflowException(global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.UnableToLocatedCopiedBlock0, arg0)) { ExceptionCode = "Shared-Dataflow-9C38BFA3", ResourceKey = "UnableToLocatedCopiedBlock0", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // The key ends in 0 as part of its name, like the method's. The digit is part of
                // the entry name and is not a format index.
                exception.InvariantMessage = global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("UnableToLocatedCopiedBlock0", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Unable to find the copied block, name is '{0}'.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-1937A681", "1937A681", "Shared", "Dataflow", "UnableToLocatedCopiedBlockOnName0", "DataflowException")]
        public static DataflowException UnableToLocatedCopiedBlockOnName0(object arg0)
        {
            // This is the name-based counterpart of the id-based factory above. Its separate code,
            // 1937A681, lets callers tell a failed name lookup from a failed id lookup.
            DataflowException exception = new DataflowException(global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.UnableToLocatedCopiedBlockOnName0, arg0)) { ExceptionCode = "Shared-Dataflow-1937A681", ResourceKey = "UnableToLocatedCopiedBlockOnName0", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // arg0 is formatted into the neutral template exactly as in the localized one.
                exception.InvariantMessage = global::System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("UnableToLocatedCopiedBlockOnName0", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Unexpected audience definition type.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-43E83D5E", "43E83D5E", "Shared", "Dataflow", "UnexpectedAudienceDefinitionType", "DataflowException")]
        public static DataflowException UnexpectedAudienceDefinitionType()
        {
            // This factory and UnexpectedAudienceDefintionType below both describe an unexpected
            // definition type, but they use different keys and codes (43E83D5E and 673D5241). The
            // factory a caller picks decides which code is recorded.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.UnexpectedAudienceDefinitionType) { ExceptionCode = "Shared-Dataflow-43E83D5E", ResourceKey = "UnexpectedAudienceDefinitionType", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // The neutral text comes from the UnexpectedAudienceDefinitionType entry. The
                // neighbouring factory reads a different entry name.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("UnexpectedAudienceDefinitionType", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Unexpected audience definition type.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-673D5241", "673D5241", "Shared", "Dataflow", "UnexpectedAudienceDefintionType", "DataflowException")]
        public static DataflowException UnexpectedAudienceDefintionType()
        {
            // The key, resource property, code and attribute all use the spelling in this method's
            // name, so they stay consistent with one another even though they differ from the
            // factory above.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.UnexpectedAudienceDefintionType) { ExceptionCode = "Shared-Dataflow-673D5241", ResourceKey = "UnexpectedAudienceDefintionType", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // GetString needs this exact spelling to find the entry. Using the other factory's
                // key would fetch a different resource.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("UnexpectedAudienceDefintionType", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Unexpected audience instance type.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-F42CEC68", "F42CEC68", "Shared", "Dataflow", "UnexpectedAudienceInstanceType", "DataflowException")]
        public static DataflowException UnexpectedAudienceInstanceType()
        {
            // This fixed-text case has code F42CEC68. The rejected instance type is not included
            // in the text.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.UnexpectedAudienceInstanceType) { ExceptionCode = "Shared-Dataflow-F42CEC68", ResourceKey = "UnexpectedAudienceInstanceType", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // The invariant copy is read only when the lookup culture differs from the
                // invariant UI culture.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("UnexpectedAudienceInstanceType", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Unexpected audience type.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-7A9C3405", "7A9C3405", "Shared", "Dataflow", "UnexpectedAudienceType", "DataflowException")]
        public static DataflowException UnexpectedAudienceType()
        {
            // This is the most general of the unexpected-audience cases. It differs from the
            // definition and instance variants only in key and code.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.UnexpectedAudienceType) { ExceptionCode = "Shared-Dataflow-7A9C3405", ResourceKey = "UnexpectedAudienceType", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // The key matches ResourceKey, so the same name locates both the localized entry
                // and the neutral entry.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("UnexpectedAudienceType", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Unexpected input filter rule type.
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-2F314FF5", "2F314FF5", "Shared", "Dataflow", "UnexpectedInputFilterRuleType", "DataflowException")]
        public static DataflowException UnexpectedInputFilterRuleType()
        {
            // The input filter rule's type is not passed in, so the message reads the same for
            // every rejected rule.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.UnexpectedInputFilterRuleType) { ExceptionCode = "Shared-Dataflow-2F314FF5", ResourceKey = "UnexpectedInputFilterRuleType", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // A neutral copy is kept next to the possibly translated Message.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("UnexpectedInputFilterRuleType", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<DataflowException>();
        }
    
        /// <summary>
        /// Waterfall failed unexpectedly (no error reported).
        /// </summary>
        /// <returns>DataflowException instance.</returns>
        [ExceptionDisplay("Shared-Dataflow-C9497D0F", "C9497D0F", "Shared", "Dataflow", "WaterfallFailedUnexpectedlyNoErrorReported", "DataflowException")]
        public static DataflowException WaterfallFailedUnexpectedlyNoErrorReported()
        {
            // This case covers a failure with no error detail to attach, so it carries neither an
            // argument nor a cause.
            DataflowException exception = new DataflowException(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.WaterfallFailedUnexpectedlyNoErrorReported) { ExceptionCode = "Shared-Dataflow-C9497D0F", ResourceKey = "WaterfallFailedUnexpectedlyNoErrorReported", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.Culture))
            {
                // This is the final neutral lookup. It behaves like the other argument-free
                // factories, and a missing entry leaves null.
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Dataflow.ResourceManager.GetString("WaterfallFailedUnexpectedlyNoErrorReported", System.Globalization.CultureInfo.InvariantCulture);
            }

            // As in every factory here, the result of AddMetadata is returned, and the caller
            // decides when to throw it.
            return exception.AddMetadata<DataflowException>();
        }
    }
}
