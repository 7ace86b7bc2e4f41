/*
 * Defines an exception type that carries an error code and a resource location (group, file and
 * key) alongside its message. The constructors set a generic code ending in 0000000 with the key
 * DynamicMessage, which WithMessage keeps for text supplied by the caller. Each specific factory
 * reads fixed text from the Decisions resource class and overrides the code and key in an object
 * initializer. When the culture is not invariant, it also stores an invariant-culture copy of the
 * text, then returns the result of AddMetadata.
 */
using System;
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;

namespace PelneRex.Shared.Exceptions
{
    public class DecisionsException : PelneRexException
    {
        /// <summary>
        /// Every constructor assigns the same four defaults, so an instance built without a factory
        /// reports code Shared-Decisions-0000000 and key DynamicMessage.
        /// </summary>
        public DecisionsException()
        {
            ResourceFileName = "Decisions";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Decisions-0000000";
        }

        public DecisionsException(string message) : base(message)
        {
            ResourceFileName = "Decisions";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Decisions-0000000";
        }

        /// <summary>
        /// Passes inner to the base so the wrapped exception travels with this one; the defaults
        /// match the other two constructors.
        /// </summary>
        public DecisionsException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Decisions";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Decisions-0000000";
        }

        /// <summary>
        /// Attribute arguments are, in order: full code, its suffix after Shared-Decisions-, group,
        /// file, resource key and class name. They repeat what the method assigns, so both must be
        /// changed together.
        /// </summary>
        [ExceptionDisplay(
            "Shared-Decisions-0000000",
            "0000000",
            "Shared",
            "Decisions",
            "WithMessage",
            "DecisionsException")]
        public static DecisionsException WithMessage(string message)
        {
            // The message is used exactly as given, with no resource lookup and no
            // InvariantMessage, so the constructor's code and DynamicMessage key remain.
            return new DecisionsException(message).AddMetadata();
        }

        /// <summary>
        /// This overload has no ExceptionDisplay attribute; it wraps exception as the inner
        /// exception and otherwise matches the one-argument form.
        /// </summary>
        public static DecisionsException WithMessage(string message, Exception exception)
        {
            return new DecisionsException(message, exception).AddMetadata();
        }
        [ExceptionDisplay(
            "Shared-Decisions-B1293441",
            "B1293441",
            "Shared",
            "Decisions",
            "CALLookupKeyShouldBeAnDatabaseColumnAttribute",
            "DecisionsException")]
        public static DecisionsException CALLookupKeyShouldBeAnDatabaseColumnAttribute()
        {
            var message = PelneRexExceptions.Decisions.CALLookupKeyShouldBeAnDatabaseColumnAttribute;
            // The initializer runs after the constructor body, so its ExceptionCode and
            // ResourceKey replace the constructor's defaults; file and group receive the values
            // already set.
            var ex = new DecisionsException(message)
            {
                ExceptionCode = "Shared-Decisions-B1293441",
                ResourceKey = "CALLookupKeyShouldBeAnDatabaseColumnAttribute",
                ResourceFileName = "Decisions",
                ResourceGroupName = "Shared"
            };
            // If the resource class's culture is invariant, Message already holds the invariant
            // text and InvariantMessage is left unset.
            if(!PelneRexExceptions.Decisions.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture reads the neutral resources, giving the
                // invariant text under the same key.
                ex.InvariantMessage = PelneRexExceptions.Decisions.ResourceManager.GetString("CALLookupKeyShouldBeAnDatabaseColumnAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }

            // AddMetadata runs last, after every property including InvariantMessage has been set,
            // and its result is what the caller throws.
            return ex.AddMetadata();
        }

        [ExceptionDisplay(
            "Shared-Decisions-DF4F3AE2",
            "DF4F3AE2",
            "Shared",
            "Decisions",
            "CALLookupKeyShouldBeAnDocumentDatabaseAttribute",
            "DecisionsException")]
        public static DecisionsException CALLookupKeyShouldBeAnDocumentDatabaseAttribute()
        {
            var message = PelneRexExceptions.Decisions.CALLookupKeyShouldBeAnDocumentDatabaseAttribute;
            var ex = new DecisionsException(message)
            {
                ExceptionCode = "Shared-Decisions-DF4F3AE2",
                ResourceKey = "CALLookupKeyShouldBeAnDocumentDatabaseAttribute",
                ResourceFileName = "Decisions",
                ResourceGroupName = "Shared"
            };
            if(!PelneRexExceptions.Decisions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Decisions.ResourceManager.GetString("CALLookupKeyShouldBeAnDocumentDatabaseAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        [ExceptionDisplay(
            "Shared-Decisions-5AFF9792",
            "5AFF9792",
            "Shared",
            "Decisions",
            "CALLookupKeyShouldBeAnNoSQLDatabaseAttribute",
            "DecisionsException")]
        public static DecisionsException CALLookupKeyShouldBeAnNoSQLDatabaseAttribute()
        {
            var message = PelneRexExceptions.Decisions.CALLookupKeyShouldBeAnNoSQLDatabaseAttribute;
            var ex = new DecisionsException(message)
            {
                ExceptionCode = "Shared-Decisions-5AFF9792",
                ResourceKey = "CALLookupKeyShouldBeAnNoSQLDatabaseAttribute",
                ResourceFileName = "Decisions",
                ResourceGroupName = "Shared"
            };
            if(!PelneRexExceptions.Decisions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Decisions.ResourceManager.GetString("CALLookupKeyShouldBeAnNoSQLDatabaseAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }

        [ExceptionDisplay(
            "Shared-Decisions-1097C98D",
            "1097C98D",
            "Shared",
            "Decisions",
            "NoSQLDatabaseExecutionContextIsNotAvailable",
            "DecisionsException")]
        public static DecisionsException NoSQLDatabaseExecutionContextIsNotAvailable()
        {
            // No arguments are taken, so the resource text becomes Message as is, with no
            // formatting step.
            var message = PelneRexExceptions.Decisions.NoSQLDatabaseExecutionContextIsNotAvailable;
            var ex = new DecisionsException(message)
            {
                ExceptionCode = "Shared-Decisions-1097C98D",
                ResourceKey = "NoSQLDatabaseExecutionContextIsNotAvailable",
                ResourceFileName = "Decisions",
                ResourceGroupName = "Shared"
            };
            if(!PelneRexExceptions.Decisions.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Decisions.ResourceManager.GetString("NoSQLDatabaseExecutionContextIsNotAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ex.AddMetadata();
        }
    }
}
