/*
 * Builds localized exceptions: each static factory reads a message from the Dataflow resource
 * class, tags a new DataflowUserException with an exception code and resource coordinates, and
 * returns it for the caller to throw. The constructors set fallback coordinates, key
 * DynamicMessage and code Shared-Dataflow-0000000, which the keyed factories then overwrite
 * through an object initializer. When the resource class culture is not invariant, a keyed factory
 * also looks up the invariant-culture text under the same key and stores it in InvariantMessage.
 * Every factory ends by passing the finished instance through AddMetadata.
 */
using PelneRex.Shared.Exceptions.Globalization;
using PelneRex.Shared.Interface;
using System;
using System.Text;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Keyed instances come from the static factories, not the constructors: the constructors only
    /// give the dynamic-message coordinates, while each factory pairs one resource key with one
    /// exception code. The ExceptionDisplay attribute on each factory repeats, as literal strings,
    /// that code, its suffix, the group, the file, the method name and this class name.
    /// </summary>
    public class DataflowUserException : UserException
    {
        /// <summary>
        /// Takes no message, so the text is whatever the base parameterless constructor provides.
        /// The body runs after the base constructor, so these four values are in place once
        /// construction returns.
        /// </summary>
        public DataflowUserException()
        {
            // The same four assignments appear in all three constructors, and the WithMessage
            // attribute repeats the default code, so a change to the defaults has to be made in
            // each place.
            ResourceFileName = "Dataflow";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Dataflow-0000000";
        }

        /// <summary>
        /// Passes the caller's text to the base unchanged and pairs it with the DynamicMessage key
        /// rather than a key naming a stored message; the keyed factories start from this overload
        /// and then replace the key and code.
        /// </summary>
        public DataflowUserException(string message)
            : base(message)
        {
            ResourceFileName = "Dataflow";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Dataflow-0000000";
        }

        /// <summary>
        /// Hands the given exception to the base as the inner exception; in the shown code only the
        /// two-argument WithMessage reaches this overload, so no keyed factory carries an inner
        /// exception.
        /// </summary>
        public DataflowUserException(string message, System.Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "Dataflow";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Dataflow-0000000";
        }

        /// <summary>
        /// Wraps caller-supplied text without any resource lookup, so no InvariantMessage is set
        /// here and the instance keeps the default key and code from the constructor; null or empty
        /// text goes to the base as given.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-0000000", "0000000", "Shared", "Dataflow", "WithMessage", "DataflowUserException")]
        public static DataflowUserException WithMessage(string message)
        {
            return new DataflowUserException(message).AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Same as the one-argument form but also chains the exception passed in; it reports the
        /// same default code Shared-Dataflow-0000000, taken from the constructor.
        /// </summary>
        public static DataflowUserException WithMessage(string message, System.Exception exception)
        {
            return new DataflowUserException(message, exception).AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Parameterless keyed factory for key AttributeAlreadyExists and code
        /// Shared-Dataflow-73095A5A; its four steps, resource read, initializer, invariant lookup
        /// and metadata call, are the pattern every keyed factory below repeats.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-73095A5A", "73095A5A", "Shared", "Dataflow", "AttributeAlreadyExists", "DataflowUserException")]
        public static DataflowUserException AttributeAlreadyExists()
        {
            // Reading the resource property yields the text for the resource class culture;
            // nothing is formatted because this key takes no arguments.
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.AttributeAlreadyExists;
            // The object initializer runs after the constructor, so it replaces DynamicMessage and
            // Shared-Dataflow-0000000 with this factory's key and code; the file and group are set
            // again to the values they already had.
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-73095A5A", ResourceKey = "AttributeAlreadyExists", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            // When the check reports an invariant culture the second lookup is skipped, and
            // InvariantMessage keeps whatever value construction left.
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture returns the neutral resource text
                // for the key, or null if the key is absent, so a key renamed here but not in the
                // resources leaves InvariantMessage null.
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AttributeAlreadyExists", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, so anything it reads from the instance already holds the
            // final code, key and both messages.
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// The long method name doubles as the resource key, so it appears as the attribute's fifth
        /// argument, the ResourceKey, the resource property and the GetString key; all four must
        /// change together on a rename, and the code Shared-Dataflow-64D36AE0 stays with it.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-64D36AE0", "64D36AE0", "Shared", "Dataflow", "AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported", "DataflowUserException")]
        public static DataflowUserException AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-64D36AE0", ResourceKey = "AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Takes no arguments, so nothing from the calling context reaches the message; the
        /// instance carries only the fixed text for this key and code Shared-Dataflow-39EF9D3,
        /// written identically in the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-39EF9D3", "39EF9D3", "Shared", "Dataflow", "AudienceDefinitionChannelTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", "DataflowUserException")]
        public static DataflowUserException AudienceDefinitionChannelTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.AudienceDefinitionChannelTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-39EF9D3", ResourceKey = "AudienceDefinitionChannelTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceDefinitionChannelTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Differs from the previous factory only in key and in code Shared-Dataflow-EFA6A024;
        /// since both return the same exception type, callers tell them apart by ExceptionCode or
        /// ResourceKey.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-EFA6A024", "EFA6A024", "Shared", "Dataflow", "AudienceDefinitionEventTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", "DataflowUserException")]
        public static DataflowUserException AudienceDefinitionEventTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.AudienceDefinitionEventTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-EFA6A024", ResourceKey = "AudienceDefinitionEventTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceDefinitionEventTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Returns a fresh instance on every call, so a caller may change the result without
        /// affecting other throws; the only shared state read is the static resource class and its
        /// Culture.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-8B96F473", "8B96F473", "Shared", "Dataflow", "AudienceDefinitionIsMissingMetaTableReference", "DataflowUserException")]
        public static DataflowUserException AudienceDefinitionIsMissingMetaTableReference()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.AudienceDefinitionIsMissingMetaTableReference;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-8B96F473", ResourceKey = "AudienceDefinitionIsMissingMetaTableReference", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceDefinitionIsMissingMetaTableReference", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// The property access is checked by the compiler, but the string literal passed to
        /// GetString is not, so the two spellings of
        /// AudienceDefinitionIsMissingOfferHistoryTableReference can drift apart without a build
        /// error.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-EF452CF4", "EF452CF4", "Shared", "Dataflow", "AudienceDefinitionIsMissingOfferHistoryTableReference", "DataflowUserException")]
        public static DataflowUserException AudienceDefinitionIsMissingOfferHistoryTableReference()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.AudienceDefinitionIsMissingOfferHistoryTableReference;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-EF452CF4", ResourceKey = "AudienceDefinitionIsMissingOfferHistoryTableReference", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceDefinitionIsMissingOfferHistoryTableReference", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// The message string is computed once, from the resource culture in effect when this
        /// factory runs; a later culture change does not alter the text already handed to the base
        /// for code Shared-Dataflow-E4F146E1.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-E4F146E1", "E4F146E1", "Shared", "Dataflow", "AudienceDefinitionIsMissingResolutionKeyReference", "DataflowUserException")]
        public static DataflowUserException AudienceDefinitionIsMissingResolutionKeyReference()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.AudienceDefinitionIsMissingResolutionKeyReference;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-E4F146E1", ResourceKey = "AudienceDefinitionIsMissingResolutionKeyReference", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceDefinitionIsMissingResolutionKeyReference", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Code Shared-Dataflow-B8675812 is written as a literal in both the attribute and the
        /// initializer rather than through a shared constant, so an edit to one must be copied to
        /// the other for the listed and the thrown code to agree.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-B8675812", "B8675812", "Shared", "Dataflow", "AudienceDefinitionIsMissingResolutionLevelReference", "DataflowUserException")]
        public static DataflowUserException AudienceDefinitionIsMissingResolutionLevelReference()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.AudienceDefinitionIsMissingResolutionLevelReference;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-B8675812", ResourceKey = "AudienceDefinitionIsMissingResolutionLevelReference", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceDefinitionIsMissingResolutionLevelReference", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// For code Shared-Dataflow-1F007DC4 the attribute's third and fourth arguments, Shared and
        /// Dataflow, repeat ResourceGroupName and ResourceFileName from the initializer, and its
        /// last argument gives the class name as a plain string, not through nameof.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-1F007DC4", "1F007DC4", "Shared", "Dataflow", "AudienceDefinitionIsNotValid", "DataflowUserException")]
        public static DataflowUserException AudienceDefinitionIsNotValid()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.AudienceDefinitionIsNotValid;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-1F007DC4", ResourceKey = "AudienceDefinitionIsNotValid", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceDefinitionIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// All construction happens inside the factory, so the caller's throw sees a fully
        /// populated instance; the stack trace is captured where the caller throws it, not in this
        /// method.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-23DA1E7F", "23DA1E7F", "Shared", "Dataflow", "AudienceDefinitionOfferHistoryMetaTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", "DataflowUserException")]
        public static DataflowUserException AudienceDefinitionOfferHistoryMetaTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.AudienceDefinitionOfferHistoryMetaTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-23DA1E7F", ResourceKey = "AudienceDefinitionOfferHistoryMetaTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceDefinitionOfferHistoryMetaTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Its text is independent of caller input, so two calls produce instances with equal
        /// message, code Shared-Dataflow-9A5D3AFC and key, yet distinct object identity.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-9A5D3AFC", "9A5D3AFC", "Shared", "Dataflow", "AudienceDefinitionOfferHistoryTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", "DataflowUserException")]
        public static DataflowUserException AudienceDefinitionOfferHistoryTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.AudienceDefinitionOfferHistoryTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-9A5D3AFC", ResourceKey = "AudienceDefinitionOfferHistoryTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceDefinitionOfferHistoryTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// No condition is tested here; the factory only builds the exception with key
        /// AudienceMustSavedBeforeExecuting and code Shared-Dataflow-A5C9E379, and deciding when to
        /// raise it rests with the caller.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-A5C9E379", "A5C9E379", "Shared", "Dataflow", "AudienceMustSavedBeforeExecuting", "DataflowUserException")]
        public static DataflowUserException AudienceMustSavedBeforeExecuting()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.AudienceMustSavedBeforeExecuting;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-A5C9E379", ResourceKey = "AudienceMustSavedBeforeExecuting", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceMustSavedBeforeExecuting", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// With the resource culture set to, say, fr-FR, Message holds the French entry for
        /// AudienceSegmentDimensionAlreadyExists, or the neutral text through ResourceManager
        /// fallback if none exists, while InvariantMessage holds the neutral text, giving two
        /// strings for code Shared-Dataflow-F6702A25.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-F6702A25", "F6702A25", "Shared", "Dataflow", "AudienceSegmentDimensionAlreadyExists", "DataflowUserException")]
        public static DataflowUserException AudienceSegmentDimensionAlreadyExists()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.AudienceSegmentDimensionAlreadyExists;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-F6702A25", ResourceKey = "AudienceSegmentDimensionAlreadyExists", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceSegmentDimensionAlreadyExists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// With the resource culture invariant, only the message is read from resources and
        /// InvariantMessage is left untouched, so code that displays InvariantMessage for
        /// Shared-Dataflow-8CDE1DCA must allow for this factory not assigning it.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-8CDE1DCA", "8CDE1DCA", "Shared", "Dataflow", "AudienceSnapshotCannotBeFound", "DataflowUserException")]
        public static DataflowUserException AudienceSnapshotCannotBeFound()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.AudienceSnapshotCannotBeFound;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-8CDE1DCA", ResourceKey = "AudienceSnapshotCannotBeFound", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceSnapshotCannotBeFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// The attribute lists Shared-Dataflow-9D837E72 with suffix 9D837E72; the suffix is the
        /// full code minus the Shared-Dataflow- prefix, the same relation each attribute in this
        /// class keeps.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-9D837E72", "9D837E72", "Shared", "Dataflow", "ChannelAvailabilityTestDetectedAnIssuePleaseResolveBeforeReExecuting", "DataflowUserException")]
        public static DataflowUserException ChannelAvailabilityTestDetectedAnIssuePleaseResolveBeforeReExecuting()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ChannelAvailabilityTestDetectedAnIssuePleaseResolveBeforeReExecuting;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-9D837E72", ResourceKey = "ChannelAvailabilityTestDetectedAnIssuePleaseResolveBeforeReExecuting", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("ChannelAvailabilityTestDetectedAnIssuePleaseResolveBeforeReExecuting", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Same shape as the next factory: no arguments, fixed text for key
        /// EmbeddingThisAudienceWillCauseCircularReference and code Shared-Dataflow-5A79C7EA; the
        /// two differ only in these strings.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-5A79C7EA", "5A79C7EA", "Shared", "Dataflow", "EmbeddingThisAudienceWillCauseCircularReference", "DataflowUserException")]
        public static DataflowUserException EmbeddingThisAudienceWillCauseCircularReference()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.EmbeddingThisAudienceWillCauseCircularReference;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-5A79C7EA", ResourceKey = "EmbeddingThisAudienceWillCauseCircularReference", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("EmbeddingThisAudienceWillCauseCircularReference", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Each factory spells out the read, initializer, invariant lookup and metadata call in
        /// full, so a change to that sequence has to be repeated in this method, code
        /// Shared-Dataflow-74E2C3E8, and in each other keyed factory.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-74E2C3E8", "74E2C3E8", "Shared", "Dataflow", "EmbeddingThisCellListWillCauseCircularReference", "DataflowUserException")]
        public static DataflowUserException EmbeddingThisCellListWillCauseCircularReference()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.EmbeddingThisCellListWillCauseCircularReference;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-74E2C3E8", ResourceKey = "EmbeddingThisCellListWillCauseCircularReference", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("EmbeddingThisCellListWillCauseCircularReference", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Code Shared-Dataflow-5D5BCF2E and key FTPSettingsHaveNotBeenSet are all a caller gets;
        /// no caller values are attached, so logs show only the fixed resource text.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-5D5BCF2E", "5D5BCF2E", "Shared", "Dataflow", "FTPSettingsHaveNotBeenSet", "DataflowUserException")]
        public static DataflowUserException FTPSettingsHaveNotBeenSet()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.FTPSettingsHaveNotBeenSet;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-5D5BCF2E", ResourceKey = "FTPSettingsHaveNotBeenSet", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("FTPSettingsHaveNotBeenSet", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// The attribute's fifth argument InputSampleNotFound names this method by string,
        /// alongside the class name in the last argument, so renaming the method without updating
        /// the attribute leaves both pointing at the old names.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-E0736C57", "E0736C57", "Shared", "Dataflow", "InputSampleNotFound", "DataflowUserException")]
        public static DataflowUserException InputSampleNotFound()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.InputSampleNotFound;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-E0736C57", ResourceKey = "InputSampleNotFound", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("InputSampleNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Code Shared-Dataflow-84B76F06; the text cannot include runtime values, so anything
        /// variable that a caller knows has to be recorded by that caller.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-84B76F06", "84B76F06", "Shared", "Dataflow", "JoinCardinalityAttributesUsedPartThisChannelActivityResultedMoreRowsBeingExportedThanExpected", "DataflowUserException")]
        public static DataflowUserException JoinCardinalityAttributesUsedPartThisChannelActivityResultedMoreRowsBeingExportedThanExpected()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.JoinCardinalityAttributesUsedPartThisChannelActivityResultedMoreRowsBeingExportedThanExpected;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-84B76F06", ResourceKey = "JoinCardinalityAttributesUsedPartThisChannelActivityResultedMoreRowsBeingExportedThanExpected", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("JoinCardinalityAttributesUsedPartThisChannelActivityResultedMoreRowsBeingExportedThanExpected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// The resource text is a composite format string filled with arg0 and arg1: with a
        /// template containing {0} and {1} and arguments "Orders" and "Customers", the first
        /// replaces {0} and the second {1}. The same two values go into InvariantMessage, so both
        /// messages show them.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-C6EA5137", "C6EA5137", "Shared", "Dataflow", "JoinNotFoundBetween", "DataflowUserException")]
        public static DataflowUserException JoinNotFoundBetween(object arg0, object arg1)
        {
            // No format provider is passed, so numbers or dates among the arguments are rendered
            // with the current culture, in this line and in the invariant line below alike.
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.JoinNotFoundBetween, arg0, arg1);
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-C6EA5137", ResourceKey = "JoinNotFoundBetween", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                // If GetString returns null because the neutral resources lack the key,
                // string.Format throws ArgumentNullException and the factory fails instead of
                // returning an exception.
                e.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("JoinNotFoundBetween", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Takes three values for {0}, {1} and {2}; a null argument is formatted as an empty
        /// string, so passing null for arg2 yields text with nothing where {2} stands rather than
        /// an error.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-4913282B", "4913282B", "Shared", "Dataflow", "KeyDoesNotExistInTableAndNoOtherJoinIsSpecifiedBetween", "DataflowUserException")]
        public static DataflowUserException KeyDoesNotExistInTableAndNoOtherJoinIsSpecifiedBetween(object arg0, object arg1, object arg2)
        {
            // A template using an index above {2} would make string.Format throw FormatException,
            // since only three arguments are supplied; arguments the template never references are
            // ignored.
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.KeyDoesNotExistInTableAndNoOtherJoinIsSpecifiedBetween, arg0, arg1, arg2);
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-4913282B", ResourceKey = "KeyDoesNotExistInTableAndNoOtherJoinIsSpecifiedBetween", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("KeyDoesNotExistInTableAndNoOtherJoinIsSpecifiedBetween", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// The single argument fills {0}; with template text "X {0} Y" and arg0 = 42, the message
        /// becomes "X 42 Y", and a template without a placeholder would drop arg0 without error.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-B16FAA17", "B16FAA17", "Shared", "Dataflow", "LandingPage0IsNotCurrentlyPublishedLinkWillValid", "DataflowUserException")]
        public static DataflowUserException LandingPage0IsNotCurrentlyPublishedLinkWillValid(object arg0)
        {
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.LandingPage0IsNotCurrentlyPublishedLinkWillValid, arg0);
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-B16FAA17", ResourceKey = "LandingPage0IsNotCurrentlyPublishedLinkWillValid", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("LandingPage0IsNotCurrentlyPublishedLinkWillValid", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Unlike the previous factory this key takes no argument, so no caller value appears in
        /// its text; code Shared-Dataflow-F8158883.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-F8158883", "F8158883", "Shared", "Dataflow", "LandingPageReferencedInLinkHasNotBeenPublished", "DataflowUserException")]
        public static DataflowUserException LandingPageReferencedInLinkHasNotBeenPublished()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.LandingPageReferencedInLinkHasNotBeenPublished;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-F8158883", ResourceKey = "LandingPageReferencedInLinkHasNotBeenPublished", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("LandingPageReferencedInLinkHasNotBeenPublished", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Because the method returns rather than throws, the result can also be built without
        /// throwing, for example to report or compare code Shared-Dataflow-AF00BE9; nothing in it
        /// depends on being thrown.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-AF00BE9", "AF00BE9", "Shared", "Dataflow", "MessageListDetailsAreMissing", "DataflowUserException")]
        public static DataflowUserException MessageListDetailsAreMissing()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.MessageListDetailsAreMissing;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-AF00BE9", ResourceKey = "MessageListDetailsAreMissing", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("MessageListDetailsAreMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// The attribute carries the same code and key as the initializer,
        /// Shared-Dataflow-171E2D2A, so code that reads it through reflection can list this message
        /// without invoking the factory.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-171E2D2A", "171E2D2A", "Shared", "Dataflow", "MessageListHasBeenDisabledToUseLatestVersionMustBeReActivatedInMessageListTracker", "DataflowUserException")]
        public static DataflowUserException MessageListHasBeenDisabledToUseLatestVersionMustBeReActivatedInMessageListTracker()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.MessageListHasBeenDisabledToUseLatestVersionMustBeReActivatedInMessageListTracker;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-171E2D2A", ResourceKey = "MessageListHasBeenDisabledToUseLatestVersionMustBeReActivatedInMessageListTracker", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("MessageListHasBeenDisabledToUseLatestVersionMustBeReActivatedInMessageListTracker", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// The Culture consulted by the invariance check belongs to the static resource class, not
        /// to the thread, so setting that static property decides whether every keyed factory here
        /// fills InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-FCC3561F", "FCC3561F", "Shared", "Dataflow", "MessageListHasNotBeenEnabled", "DataflowUserException")]
        public static DataflowUserException MessageListHasNotBeenEnabled()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.MessageListHasNotBeenEnabled;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-FCC3561F", ResourceKey = "MessageListHasNotBeenEnabled", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("MessageListHasNotBeenEnabled", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// ExceptionCode Shared-Dataflow-1E7EFD3E is a string rather than an enum, so an ==
        /// comparison against it is ordinal and case-sensitive and must match the uppercase suffix
        /// exactly.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-1E7EFD3E", "1E7EFD3E", "Shared", "Dataflow", "NoApprovedVersionOfMessageListCouldBeFound", "DataflowUserException")]
        public static DataflowUserException NoApprovedVersionOfMessageListCouldBeFound()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.NoApprovedVersionOfMessageListCouldBeFound;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-1E7EFD3E", ResourceKey = "NoApprovedVersionOfMessageListCouldBeFound", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("NoApprovedVersionOfMessageListCouldBeFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// ResourceManager.GetString throws MissingManifestResourceException when no usable
        /// resource set exists for the culture or its fallbacks, and that exception then leaves
        /// this factory in place of a DataflowUserException.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-F6A51A85", "F6A51A85", "Shared", "Dataflow", "NoApprovedVersionOfOfferHasBeenFound", "DataflowUserException")]
        public static DataflowUserException NoApprovedVersionOfOfferHasBeenFound()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.NoApprovedVersionOfOfferHasBeenFound;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-F6A51A85", ResourceKey = "NoApprovedVersionOfOfferHasBeenFound", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("NoApprovedVersionOfOfferHasBeenFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Same two-argument shape as JoinNotFoundBetween and NoJoinFoundBetween but its own key
        /// and code, Shared-Dataflow-7CB4703A, so the three stay distinguishable; string.Format
        /// turns each object argument to text through its ToString or IFormattable implementation.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-7CB4703A", "7CB4703A", "Shared", "Dataflow", "NoCrossDatabaseJoinFoundBetween", "DataflowUserException")]
        public static DataflowUserException NoCrossDatabaseJoinFoundBetween(object arg0, object arg1)
        {
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.NoCrossDatabaseJoinFoundBetween, arg0, arg1);
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-7CB4703A", ResourceKey = "NoCrossDatabaseJoinFoundBetween", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("NoCrossDatabaseJoinFoundBetween", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Each keyed factory reaches the resource class through a global:: path even though the
        /// Globalization namespace is imported, so a type named UserExceptions or Dataflow
        /// elsewhere in scope cannot capture these references.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-65E9E81A", "65E9E81A", "Shared", "Dataflow", "NoDefaultContentLocationHasBeenConfigured", "DataflowUserException")]
        public static DataflowUserException NoDefaultContentLocationHasBeenConfigured()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.NoDefaultContentLocationHasBeenConfigured;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-65E9E81A", ResourceKey = "NoDefaultContentLocationHasBeenConfigured", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("NoDefaultContentLocationHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// For NoJoinFoundBetween(3, 7) and a template with {0} and {1}, the text shows 3 and 7 in
        /// those spots; a decimal argument 1234.5 would appear as 1234,5 in both messages under a
        /// culture using a decimal comma.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-BB2102DB", "BB2102DB", "Shared", "Dataflow", "NoJoinFoundBetween", "DataflowUserException")]
        public static DataflowUserException NoJoinFoundBetween(object arg0, object arg1)
        {
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.NoJoinFoundBetween, arg0, arg1);
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-BB2102DB", ResourceKey = "NoJoinFoundBetween", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("NoJoinFoundBetween", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Reads no ambient state besides the resource class, so its output for code
        /// Shared-Dataflow-A5E42872 depends only on the resource contents and the resource culture
        /// at call time.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-A5E42872", "A5E42872", "Shared", "Dataflow", "NoSeedsExistInSelectedSeedGroup", "DataflowUserException")]
        public static DataflowUserException NoSeedsExistInSelectedSeedGroup()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.NoSeedsExistInSelectedSeedGroup;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-A5E42872", ResourceKey = "NoSeedsExistInSelectedSeedGroup", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("NoSeedsExistInSelectedSeedGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// This and the next two factories use codes Shared-Dataflow-8024E2C8, 296668D5 and
        /// B2DCB22E with their own keys; a caller picks among them by calling the matching method,
        /// since no parameter selects the key.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-8024E2C8", "8024E2C8", "Shared", "Dataflow", "NoSFTPHostHasBeenConfigured", "DataflowUserException")]
        public static DataflowUserException NoSFTPHostHasBeenConfigured()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.NoSFTPHostHasBeenConfigured;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-8024E2C8", ResourceKey = "NoSFTPHostHasBeenConfigured", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("NoSFTPHostHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// The message is read from resources, not built from input, so no value the caller holds
        /// can end up in Message or InvariantMessage for key NoSFTPPasswordHasBeenConfigured.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-296668D5", "296668D5", "Shared", "Dataflow", "NoSFTPPasswordHasBeenConfigured", "DataflowUserException")]
        public static DataflowUserException NoSFTPPasswordHasBeenConfigured()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.NoSFTPPasswordHasBeenConfigured;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-296668D5", ResourceKey = "NoSFTPPasswordHasBeenConfigured", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("NoSFTPPasswordHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Last of that group of three; as in every factory here, InvariantMessage is assigned only
        /// inside the if block and is written nowhere else in this class.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-B2DCB22E", "B2DCB22E", "Shared", "Dataflow", "NoSFTPUserNameHasBeenConfigured", "DataflowUserException")]
        public static DataflowUserException NoSFTPUserNameHasBeenConfigured()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.NoSFTPUserNameHasBeenConfigured;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-B2DCB22E", ResourceKey = "NoSFTPUserNameHasBeenConfigured", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("NoSFTPUserNameHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// The invariance test is repeated on each call rather than cached, so changing the
        /// resource class Culture between calls changes whether the next instance with code
        /// Shared-Dataflow-AED990C3 gets an InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-AED990C3", "AED990C3", "Shared", "Dataflow", "OutboundMessageListsAreOnlySupportedOnRelationDatabaseAudiences", "DataflowUserException")]
        public static DataflowUserException OutboundMessageListsAreOnlySupportedOnRelationDatabaseAudiences()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.OutboundMessageListsAreOnlySupportedOnRelationDatabaseAudiences;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-AED990C3", ResourceKey = "OutboundMessageListsAreOnlySupportedOnRelationDatabaseAudiences", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("OutboundMessageListsAreOnlySupportedOnRelationDatabaseAudiences", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Its code suffix D00ACE1 has seven characters, like 39EF9D3 and AF00BE9 above, so
        /// anything that splits or checks codes by length must accept both seven and eight
        /// characters.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-D00ACE1", "D00ACE1", "Shared", "Dataflow", "ResolutionCannotBeFoundInCampaignTable", "DataflowUserException")]
        public static DataflowUserException ResolutionCannotBeFoundInCampaignTable()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResolutionCannotBeFoundInCampaignTable;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-D00ACE1", ResourceKey = "ResolutionCannotBeFoundInCampaignTable", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("ResolutionCannotBeFoundInCampaignTable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Argument order matters: with a template of the form "{0} in {1}", arg0 = "Id" and arg1 =
        /// "Person" give "Id in Person", while the swapped call gives "Person in Id".
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-ACCD3C01", "ACCD3C01", "Shared", "Dataflow", "ResolutionKeyWasNotFoundInAudienceDefinition", "DataflowUserException")]
        public static DataflowUserException ResolutionKeyWasNotFoundInAudienceDefinition(object arg0, object arg1)
        {
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResolutionKeyWasNotFoundInAudienceDefinition, arg0, arg1);
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-ACCD3C01", ResourceKey = "ResolutionKeyWasNotFoundInAudienceDefinition", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("ResolutionKeyWasNotFoundInAudienceDefinition", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Code Shared-Dataflow-52E6822F; the declared return type is DataflowUserException, so
        /// callers can catch it specifically or through its UserException base.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-52E6822F", "52E6822F", "Shared", "Dataflow", "ResolutionTableDatabaseKeyIsMissingFromAudienceDefinition", "DataflowUserException")]
        public static DataflowUserException ResolutionTableDatabaseKeyIsMissingFromAudienceDefinition()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResolutionTableDatabaseKeyIsMissingFromAudienceDefinition;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-52E6822F", ResourceKey = "ResolutionTableDatabaseKeyIsMissingFromAudienceDefinition", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("ResolutionTableDatabaseKeyIsMissingFromAudienceDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// arg0 is typed object, so the single-argument string.Format overload is chosen and an
        /// array passed here is formatted through its ToString, showing its type name rather than
        /// its elements.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-9C0F96D2", "9C0F96D2", "Shared", "Dataflow", "ResolutionTableNoLongerExists", "DataflowUserException")]
        public static DataflowUserException ResolutionTableNoLongerExists(object arg0)
        {
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResolutionTableNoLongerExists, arg0);
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-9C0F96D2", ResourceKey = "ResolutionTableNoLongerExists", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("ResolutionTableNoLongerExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Compared with the database-key factory above, this one changes only its key
        /// ResolutionTablePrimaryKeyIsMissingFromAudienceDefinition and its code
        /// Shared-Dataflow-2472B908.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-2472B908", "2472B908", "Shared", "Dataflow", "ResolutionTablePrimaryKeyIsMissingFromAudienceDefinition", "DataflowUserException")]
        public static DataflowUserException ResolutionTablePrimaryKeyIsMissingFromAudienceDefinition()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResolutionTablePrimaryKeyIsMissingFromAudienceDefinition;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-2472B908", ResourceKey = "ResolutionTablePrimaryKeyIsMissingFromAudienceDefinition", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("ResolutionTablePrimaryKeyIsMissingFromAudienceDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }

        /// <summary>
        /// Final keyed factory, code Shared-Dataflow-E93E6189; adding another keyed message takes a
        /// matching resource entry, a new code written in both attribute and initializer, and the
        /// key in the attribute, initializer, property access and GetString call.
        /// </summary>
        [ExceptionDisplay("Shared-Dataflow-E93E6189", "E93E6189", "Shared", "Dataflow", "ThisInputAudienceWillCauseCircularReference", "DataflowUserException")]
        public static DataflowUserException ThisInputAudienceWillCauseCircularReference()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ThisInputAudienceWillCauseCircularReference;
            var e = new DataflowUserException(message) { ExceptionCode = "Shared-Dataflow-E93E6189", ResourceKey = "ThisInputAudienceWillCauseCircularReference", ResourceFileName = "Dataflow", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.Dataflow.ResourceManager.GetString("ThisInputAudienceWillCauseCircularReference", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<DataflowUserException>();
        }
    }
}
