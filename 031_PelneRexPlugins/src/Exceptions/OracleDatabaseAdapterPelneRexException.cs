/*
 * Builds coded, resource-backed exceptions under the Plugins group and the OracleDatabaseAdapter
 * resource file. The three constructors give every instance the generic key DynamicMessage and
 * code Plugins-OracleDatabaseAdapter-0000000. The two WithMessage factories keep those defaults
 * for caller text. The four named factories each read their message from
 * PelneRexExceptions.OracleDatabaseAdapter, overwrite code and key, copy the invariant-culture
 * text when the resource culture is not invariant, and pass the result through AddMetadata.
 */
using PelneRex.Shared.Exceptions;
namespace PelneRex.Plugins.Exceptions
{
    using global::System;
    using global::PelneRex.Shared;
    using global::PelneRex.Shared.Exceptions;
    using global::PelneRex.Plugins.Exceptions.Globalization;

    /// <summary>
    /// This type follows the same pattern as NotificationHubPelneRexException, with the resource
    /// file "OracleDatabaseAdapter". The code prefix, the ResourceFileName and the resource class
    /// used for lookup must all name the same file.
    /// </summary>
    public class OracleDatabaseAdapterPelneRexException : PelneRexException
    {
        /// <summary>
        /// The four assignments are repeated in each constructor rather than chained, so a change
        /// to the group, file or default code has to be made in all three.
        /// </summary>
        public OracleDatabaseAdapterPelneRexException() : base()
        {
            this.ResourceFileName = "OracleDatabaseAdapter";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-OracleDatabaseAdapter-0000000";
        }

        public OracleDatabaseAdapterPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "OracleDatabaseAdapter";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-OracleDatabaseAdapter-0000000";
        }

        /// <summary>
        /// The inner exception goes to the base constructor; the four defaults are applied
        /// afterwards, as in the other constructors.
        /// </summary>
        public OracleDatabaseAdapterPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "OracleDatabaseAdapter";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-OracleDatabaseAdapter-0000000";
        }

        /// <summary>
        /// With no initializer, the exception keeps the constructor's -0000000 code, which is why
        /// the attribute lists 0000000 and the key WithMessage.
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-0000000", "0000000", "Plugins", "OracleDatabaseAdapter", "WithMessage", "OracleDatabaseAdapterPelneRexException")]
        public static OracleDatabaseAdapterPelneRexException WithMessage(string message)
        {
            return new OracleDatabaseAdapterPelneRexException(message)
                .AddMetadata<OracleDatabaseAdapterPelneRexException>();
        }

        /// <summary>
        /// This is identical to the single-argument overload apart from passing the caller's
        /// exception on as the inner exception.
        /// </summary>
        public static OracleDatabaseAdapterPelneRexException WithMessage(string message, Exception exception)
        {
            return new OracleDatabaseAdapterPelneRexException(message, exception)
                .AddMetadata<OracleDatabaseAdapterPelneRexException>();
        }

        /// <summary>
        /// AggregateAttributeTableRequiresPrimaryKeyToBeConfigured
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-8AA53A14", "8AA53A14", "Plugins", "OracleDatabaseAdapter", "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", "OracleDatabaseAdapterPelneRexException")]
        public static OracleDatabaseAdapterPelneRexException AggregateAttributeTableRequiresPrimaryKeyToBeConfigured()
        {
            // The message is the resource property of the same name, while the initializer then
            // replaces the constructor defaults. The ExceptionCode must equal the first attribute
            // argument, and ResourceKey must equal the method and resource name.
            var exception = new OracleDatabaseAdapterPelneRexException(PelneRexExceptions.OracleDatabaseAdapter.AggregateAttributeTableRequiresPrimaryKeyToBeConfigured)
            {
                ExceptionCode = "Plugins-OracleDatabaseAdapter-8AA53A14",
                ResourceKey = "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured",
                ResourceFileName = "OracleDatabaseAdapter",
                ResourceGroupName = "Plugins",
            };
            // The invariant copy is looked up only when the resource class's Culture fails the
            // IsInvariantUICulture check, so each non-invariant exception keeps both texts.
            if (!PelneRexExceptions.OracleDatabaseAdapter.Culture.IsInvariantUICulture())
            {
                // GetString is called with CultureInfo.InvariantCulture, so it returns the
                // neutral-resource text, or null if no entry has this exact name.
                exception.InvariantMessage = PelneRexExceptions.OracleDatabaseAdapter.ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OracleDatabaseAdapterPelneRexException>();
        }

        /// <summary>
        /// NoAttributeKeyValueIsSpecified
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-22857481", "22857481", "Plugins", "OracleDatabaseAdapter", "NoAttributeKeyValueIsSpecified", "OracleDatabaseAdapterPelneRexException")]
        public static OracleDatabaseAdapterPelneRexException NoAttributeKeyValueIsSpecified()
        {
            // This takes no argument and wraps no inner exception; only its code 22857481 and key
            // differ from the factory above.
            var exception = new OracleDatabaseAdapterPelneRexException(PelneRexExceptions.OracleDatabaseAdapter.NoAttributeKeyValueIsSpecified)
            {
                ExceptionCode = "Plugins-OracleDatabaseAdapter-22857481",
                ResourceKey = "NoAttributeKeyValueIsSpecified",
                ResourceFileName = "OracleDatabaseAdapter",
                ResourceGroupName = "Plugins",
            };
            // This takes the same branch as in the other named factories: it fills
            // InvariantMessage only when the culture check fails.
            if (!PelneRexExceptions.OracleDatabaseAdapter.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.OracleDatabaseAdapter.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OracleDatabaseAdapterPelneRexException>();
        }

        /// <summary>
        /// NoMapColumnIsSpecified
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-13B37DBB", "13B37DBB", "Plugins", "OracleDatabaseAdapter", "NoMapColumnIsSpecified", "OracleDatabaseAdapterPelneRexException")]
        public static OracleDatabaseAdapterPelneRexException NoMapColumnIsSpecified()
        {
            // This is the third argument-free factory, with code 13B37DBB. Its ResourceKey, its
            // GetString name and its attribute's fifth argument all spell NoMapColumnIsSpecified.
            var exception = new OracleDatabaseAdapterPelneRexException(PelneRexExceptions.OracleDatabaseAdapter.NoMapColumnIsSpecified)
            {
                ExceptionCode = "Plugins-OracleDatabaseAdapter-13B37DBB",
                ResourceKey = "NoMapColumnIsSpecified",
                ResourceFileName = "OracleDatabaseAdapter",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OracleDatabaseAdapter.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.OracleDatabaseAdapter.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<OracleDatabaseAdapterPelneRexException>();
        }

        /// <summary>
        /// OracleTNSAdminRootFolderPathHasBeenConfiguredPleaseRestartAllNORTALIAServicesToTakeEffect
        /// </summary>
        [ExceptionDisplay("Plugins-OracleDatabaseAdapter-B1CF7559", "B1CF7559", "Plugins", "OracleDatabaseAdapter", "OracleTNSAdminRootFolderPathHasBeenConfiguredPleaseRestartAllNORTALIAServicesToTakeEffect", "OracleDatabaseAdapterPelneRexException")]
        public static OracleDatabaseAdapterPelneRexException OracleTNSAdminRootFolderPathHasBeenConfiguredPleaseRestartAllNORTALIAServicesToTakeEffect(Exception exception)
        {
            // This is the only named factory here that takes an exception; it becomes the inner
            // exception, and the new object is exception2 to avoid clashing with the parameter
            // name.
            var exception2 = new OracleDatabaseAdapterPelneRexException(PelneRexExceptions.OracleDatabaseAdapter.OracleTNSAdminRootFolderPathHasBeenConfiguredPleaseRestartAllNORTALIAServicesToTakeEffect, exception)
            {
                ExceptionCode = "Plugins-OracleDatabaseAdapter-B1CF7559",
                ResourceKey = "OracleTNSAdminRootFolderPathHasBeenConfiguredPleaseRestartAllNORTALIAServicesToTakeEffect",
                ResourceFileName = "OracleDatabaseAdapter",
                ResourceGroupName = "Plugins",
            };
            // The resource name is repeated verbatim in the initializer, the attribute and this
            // lookup, so renaming it requires editing all three.
            if (!PelneRexExceptions.OracleDatabaseAdapter.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRexExceptions.OracleDatabaseAdapter.ResourceManager.GetString("OracleTNSAdminRootFolderPathHasBeenConfiguredPleaseRestartAllNORTALIAServicesToTakeEffect", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is the last step in every factory, so it sees the final code, key and
            // InvariantMessage.
            return exception2.AddMetadata<OracleDatabaseAdapterPelneRexException>();
        }
    }
}
