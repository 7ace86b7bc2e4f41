/*
 * Defines the exception type for the AzureSQLDatabase plugin. The constructors set default
 * resource coordinates: file AzureSQLDatabase, group Plugins, key DynamicMessage and a code ending
 * in 0000000. Each named factory overrides the key and code in an object initializer, which runs
 * after the constructor. The message comes from PelneRexExceptions.AzureSQLDatabase in its current
 * Culture. When that culture is not invariant, an invariant-culture copy goes into
 * InvariantMessage, and the exception passes through AddMetadata before it is returned.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Diagnostics.CodeAnalysis;

namespace PelneRex.Plugins.Exceptions
{
    public class AzureSQLDatabasePelneRexException : PelneRexException
    {
        /// <summary>
        /// The three constructors share identical defaults, so a change to one should be repeated
        /// in the others.
        /// </summary>
        public AzureSQLDatabasePelneRexException()
        {
            ResourceFileName = "AzureSQLDatabase";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureSQLDatabase-0000000";
        }
        
        public AzureSQLDatabasePelneRexException(string? message) : base(message)
        {
            ResourceFileName = "AzureSQLDatabase";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureSQLDatabase-0000000";
        }
        
        public AzureSQLDatabasePelneRexException(string? message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "AzureSQLDatabase";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AzureSQLDatabase-0000000";
        }
        
        /// <summary>
        /// The attribute's code repeats the constructor's default ExceptionCode; keep the two
        /// equal.
        /// </summary>
        [ExceptionDisplay("Plugins-AzureSQLDatabase-0000000", "0000000", "Plugins", "AzureSQLDatabase", "WithMessage", "AzureSQLDatabasePelneRexException")]
        public static AzureSQLDatabasePelneRexException WithMessage(string message) => new AzureSQLDatabasePelneRexException(message).AddMetadata();
        
        /// <summary>
        /// Chains exception as InnerException; it has no ExceptionDisplay attribute, unlike the
        /// single-argument overload.
        /// </summary>
        public static AzureSQLDatabasePelneRexException WithMessage(string message, Exception exception) => new AzureSQLDatabasePelneRexException(message, exception).AddMetadata();

                /// <summary>
                /// Attribute code, suffix, ExceptionCode and ResourceKey are paired as 74F066BE and
                /// AddressKeyAttributeIsRequired; editing one means editing all of them.
                /// </summary>
                [ExceptionDisplay("Plugins-AzureSQLDatabase-74F066BE", "74F066BE", "Plugins", "AzureSQLDatabase", "AddressKeyAttributeIsRequired", "AzureSQLDatabasePelneRexException")]
        public static AzureSQLDatabasePelneRexException AddressKeyAttributeIsRequired(object? arg0)         {
            // arg0 fills the resource text through string.Format. For instance, a null arg0 is
            // written as an empty string, while the value CustomerId appears where {0} stands.
            var ex = new AzureSQLDatabasePelneRexException(string.Format(PelneRexExceptions.AzureSQLDatabase.AddressKeyAttributeIsRequired, arg0)) {
                ExceptionCode = "Plugins-AzureSQLDatabase-74F066BE",
                ResourceKey = "AddressKeyAttributeIsRequired",
                ResourceFileName = "AzureSQLDatabase",
                ResourceGroupName = "Plugins"};
            if(!(PelneRexExceptions.AzureSQLDatabase.Culture.IsInvariantUICulture())){
                // Formats the invariant text with the same arg0, so both messages show the same
                // value; this is skipped when the culture is invariant.
                ex.InvariantMessage = string.Format(PelneRexExceptions.AzureSQLDatabase.ResourceManager.GetString("AddressKeyAttributeIsRequired", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }
        
                [ExceptionDisplay("Plugins-AzureSQLDatabase-22857481", "22857481", "Plugins", "AzureSQLDatabase", "NoAttributeKeyValueIsSpecified", "AzureSQLDatabasePelneRexException")]
        public static AzureSQLDatabasePelneRexException NoAttributeKeyValueIsSpecified()         {
            // Takes no arguments, so the message is the resource text unchanged.
            var ex = new AzureSQLDatabasePelneRexException(PelneRexExceptions.AzureSQLDatabase.NoAttributeKeyValueIsSpecified) {
                ExceptionCode = "Plugins-AzureSQLDatabase-22857481",
                ResourceKey = "NoAttributeKeyValueIsSpecified",
                ResourceFileName = "AzureSQLDatabase",
                ResourceGroupName = "Plugins"};
            // A missing invariant entry makes GetString return null, which is stored as
            // InvariantMessage.
            if(!(PelneRexExceptions.AzureSQLDatabase.Culture.IsInvariantUICulture())){
                ex.InvariantMessage = PelneRexExceptions.AzureSQLDatabase.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        
                [ExceptionDisplay("Plugins-AzureSQLDatabase-13B37DBB", "13B37DBB", "Plugins", "AzureSQLDatabase", "NoMapColumnIsSpecified", "AzureSQLDatabasePelneRexException")]
        public static AzureSQLDatabasePelneRexException NoMapColumnIsSpecified()         {
            // Same pattern as NoAttributeKeyValueIsSpecified; only the key and the 13B37DBB code
            // differ.
            var ex = new AzureSQLDatabasePelneRexException(PelneRexExceptions.AzureSQLDatabase.NoMapColumnIsSpecified) {
                ExceptionCode = "Plugins-AzureSQLDatabase-13B37DBB",
                ResourceKey = "NoMapColumnIsSpecified",
                ResourceFileName = "AzureSQLDatabase",
                ResourceGroupName = "Plugins"};
            if(!(PelneRexExceptions.AzureSQLDatabase.Culture.IsInvariantUICulture())){
                ex.InvariantMessage = PelneRexExceptions.AzureSQLDatabase.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
