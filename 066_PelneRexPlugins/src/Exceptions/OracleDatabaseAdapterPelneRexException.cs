/*
 * Builds the exceptions raised by the database adapter plugin, each tagged with an exception code
 * and a resource location (file, group and key). The constructors set a generic "DynamicMessage"
 * key and the all-zero code, and each named factory then overwrites them with its own code and
 * key. A factory reads its text from the generated resource class in that class's current culture.
 * It also stores the invariant-culture text when that culture is not invariant, and hands the
 * result through AddMetadata. Each ExceptionDisplay attribute repeats the code, suffix and key its
 * factory assigns, so the two must be changed together.
 */
namespace PelneRex.Plugins.Exceptions
{
    using System;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    /// <summary>
    /// This exception is thrown by the Oracle database adapter.
    /// </summary>
    public class OracleDatabaseAdapterPelneRexException : PelneRexException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public OracleDatabaseAdapterPelneRexException()
        {
            // An instance built without a factory still carries a resource location and a code,
            // falling back to the generic key and the all-zero code.
            base.ResourceFileName = "OracleDatabaseAdapter";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-OracleDatabaseAdapter-0000000";
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        public OracleDatabaseAdapterPelneRexException(string message) : base(message)
        {
            // The caller's message is passed to the base unchanged rather than looked up from
            // resources; only the resource fields get the generic defaults.
            base.ResourceFileName = "OracleDatabaseAdapter";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-OracleDatabaseAdapter-0000000";
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        public OracleDatabaseAdapterPelneRexException(string message, Exception inner) : base(message, inner)
        {
            // Same defaults as the other constructors, with the inner exception handed to the base
            // so the original cause travels with this one.
            base.ResourceFileName = "OracleDatabaseAdapter";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-OracleDatabaseAdapter-0000000";
        }
        /// <summary>
        /// The arguments are the full code, its suffix, the group, the resource file, the factory
        /// name and the type name, and they match what the constructors assign.
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-0000000", "0000000", "Plugins", "OracleDatabaseAdapter", "WithMessage", "OracleDatabaseAdapterPelneRexException")]
        public static OracleDatabaseAdapterPelneRexException WithMessage(string message)
        {
            // AddMetadata is called with this type as its type argument and its result is returned
            // directly, so callers receive the typed exception ready to throw.
            return new OracleDatabaseAdapterPelneRexException(message).AddMetadata<OracleDatabaseAdapterPelneRexException>();
        }
        /// <summary>
        /// This overload wraps a cause but otherwise builds the same generic exception, and carries
        /// no ExceptionDisplay attribute of its own.
        /// </summary>
        public static OracleDatabaseAdapterPelneRexException WithMessage(string message, Exception exception)
        {
            return new OracleDatabaseAdapterPelneRexException(message, exception).AddMetadata<OracleDatabaseAdapterPelneRexException>();
        }

        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-8AA53A14", "8AA53A14", "Plugins", "OracleDatabaseAdapter", "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", "OracleDatabaseAdapterPelneRexException")]
        
        public static OracleDatabaseAdapterPelneRexException AggregateAttributeTableRequiresPrimaryKeyToBeConfigured()
        {
            // The text comes from the resource property, so it is resolved under the resource
            // class's current Culture.
            string message = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.OracleDatabaseAdapter.AggregateAttributeTableRequiresPrimaryKeyToBeConfigured;
            var exc = new OracleDatabaseAdapterPelneRexException(message);
            // These assignments replace the constructor defaults, pointing the exception at this
            // entry; the code here must equal the attribute's first argument.
            exc.ExceptionCode = "Plugins-OracleDatabaseAdapter-8AA53A14";
            exc.ResourceKey = "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured";
            exc.ResourceFileName = "OracleDatabaseAdapter";
            exc.ResourceGroupName = "Plugins";
            // The invariant copy is fetched only when the resource culture is not invariant, so a
            // translated Message is paired with an untranslated InvariantMessage; otherwise
            // InvariantMessage is not assigned here.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.OracleDatabaseAdapter.Culture))
            {
                exc.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.OracleDatabaseAdapter.ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after every property is set, so it sees the final code and key
            // rather than the constructor defaults.
            return exc.AddMetadata<OracleDatabaseAdapterPelneRexException>();
            
        }
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-22857481", "22857481", "Plugins", "OracleDatabaseAdapter", "NoAttributeKeyValueIsSpecified", "OracleDatabaseAdapterPelneRexException")]
        
        public static OracleDatabaseAdapterPelneRexException NoAttributeKeyValueIsSpecified()
        {
            // Follows the same steps as the factory above, with its own resource entry and code.
            string message = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.OracleDatabaseAdapter.NoAttributeKeyValueIsSpecified;
            var exc = new OracleDatabaseAdapterPelneRexException(message);
            exc.ExceptionCode = "Plugins-OracleDatabaseAdapter-22857481";
            // The key must equal both the resource property name and the string passed to
            // GetString below, or the localized and invariant texts would come from different
            // entries.
            exc.ResourceKey = "NoAttributeKeyValueIsSpecified";
            exc.ResourceFileName = "OracleDatabaseAdapter";
            exc.ResourceGroupName = "Plugins";
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.OracleDatabaseAdapter.Culture))
            {
                exc.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.OracleDatabaseAdapter.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<OracleDatabaseAdapterPelneRexException>();
            
        }
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-13B37DBB", "13B37DBB", "Plugins", "OracleDatabaseAdapter", "NoMapColumnIsSpecified", "OracleDatabaseAdapterPelneRexException")]
        
        public static OracleDatabaseAdapterPelneRexException NoMapColumnIsSpecified()
        {
            // Same construction pattern again: localized text, specific code and key, optional
            // invariant copy, then AddMetadata.
            string message = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.OracleDatabaseAdapter.NoMapColumnIsSpecified;
            var exc = new OracleDatabaseAdapterPelneRexException(message);
            exc.ExceptionCode = "Plugins-OracleDatabaseAdapter-13B37DBB";
            exc.ResourceKey = "NoMapColumnIsSpecified";
            exc.ResourceFileName = "OracleDatabaseAdapter";
            exc.ResourceGroupName = "Plugins";
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.OracleDatabaseAdapter.Culture))
            {
                exc.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.OracleDatabaseAdapter.ResourceManager.GetString("NoMapColumnIsSpecified", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<OracleDatabaseAdapterPelneRexException>();
            
        }
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-B1CF7559", "B1CF7559", "Plugins", "OracleDatabaseAdapter", "OracleTNSAdminRootFolderPathHasBeenConfiguredPleaseRestartAllNORTALIAServicesToTakeEffect", "OracleDatabaseAdapterPelneRexException")]
        
        public static OracleDatabaseAdapterPelneRexException OracleTNSAdminRootFolderPathHasBeenConfiguredPleaseRestartAllNORTALIAServicesToTakeEffect(Exception exception)
        {
            // This is the only named factory that takes a cause; the message is fixed resource
            // text, and the supplied exception is attached as the inner exception.
            string message = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.OracleDatabaseAdapter.OracleTNSAdminRootFolderPathHasBeenConfiguredPleaseRestartAllNORTALIAServicesToTakeEffect;
            var exc = new OracleDatabaseAdapterPelneRexException(message, exception);
            exc.ExceptionCode = "Plugins-OracleDatabaseAdapter-B1CF7559";
            // This key is also the name passed to GetString below, so it must keep matching the
            // resource entry.
            exc.ResourceKey = "OracleTNSAdminRootFolderPathHasBeenConfiguredPleaseRestartAllNORTALIAServicesToTakeEffect";
            exc.ResourceFileName = "OracleDatabaseAdapter";
            exc.ResourceGroupName = "Plugins";
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.OracleDatabaseAdapter.Culture))
            {
                exc.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.OracleDatabaseAdapter.ResourceManager.GetString("OracleTNSAdminRootFolderPathHasBeenConfiguredPleaseRestartAllNORTALIAServicesToTakeEffect", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned rather than thrown, so the caller decides where the throw happens.
            return exc.AddMetadata<OracleDatabaseAdapterPelneRexException>();
            
        }

    }
}
