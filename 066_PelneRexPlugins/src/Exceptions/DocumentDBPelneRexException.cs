/*
 * Builds DocumentDB plugin exceptions whose code, resource file, group and key identify the
 * message they carry. Constructors set generic DynamicMessage defaults. The static factories take
 * their text from the DocumentDB resource class and then override the code and key. Some factories
 * take one argument and format it into both the displayed message and the invariant copy. The
 * invariant copy is filled in only when the resource culture differs from the invariant UI
 * culture. Every factory ends with AddMetadata, and each ExceptionDisplay attribute mirrors the
 * metadata its factory assigns.
 */
using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class DocumentDBPelneRexException : PelneRexException
    {
        /// <summary>
        /// Every constructor sets the file DocumentDB, the group Plugins, the key DynamicMessage
        /// and the code ending in 0000000. These defaults stay in place only for the WithMessage
        /// factories and direct construction.
        /// </summary>
        public DocumentDBPelneRexException()
        {
            ResourceFileName = "DocumentDB";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-DocumentDB-0000000";
        }

        public DocumentDBPelneRexException(string message) : base(message)
        {
            ResourceFileName = "DocumentDB";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-DocumentDB-0000000";
        }

        public DocumentDBPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "DocumentDB";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-DocumentDB-0000000";
        }
        
        /// <summary>
        /// The caller's text is used unchanged and the default metadata is kept, so the attribute
        /// lists the generic code and WithMessage as the key-like name.
        /// </summary>
        [ExceptionDisplay("Plugins-DocumentDB-0000000", "0000000", "Plugins", "DocumentDB", "WithMessage", "DocumentDBPelneRexException")]
        public static DocumentDBPelneRexException WithMessage(string message)
        {
            return new DocumentDBPelneRexException(message).AddMetadata<DocumentDBPelneRexException>();
        }
        /// <summary>
        /// This keeps the given exception as the inner exception. Unlike the single-argument
        /// overload, it carries no ExceptionDisplay attribute.
        /// </summary>
        public static DocumentDBPelneRexException WithMessage(string message, Exception exception)
        {
            return new DocumentDBPelneRexException(message, exception).AddMetadata<DocumentDBPelneRexException>();
        }
        /// <summary>
        /// The attribute's code and its suffix must match the assignments in the body, because both
        /// describe the same exception.
        /// </summary>
        [ExceptionDisplay("Plugins-DocumentDB-6FDBB224", "6FDBB224", "Plugins", "DocumentDB", "DatabaseTransactionIsNotSupported", "DocumentDBPelneRexException")]
        public static DocumentDBPelneRexException DatabaseTransactionIsNotSupported()
        {
            var message = PelneRexExceptions.DocumentDB.DatabaseTransactionIsNotSupported;
            var exception = new DocumentDBPelneRexException(message);
            {
                // This runs after the constructor has set its defaults, so the specific code and
                // key overwrite them. The file and group values are the same as the defaults.
                exception.ExceptionCode = "Plugins-DocumentDB-6FDBB224";
                exception.ResourceKey = "DatabaseTransactionIsNotSupported";
                exception.ResourceFileName = "DocumentDB";
                exception.ResourceGroupName = "Plugins";
            }
            // InvariantMessage is set only for a non-invariant resource culture. Otherwise this
            // method leaves it unassigned.
            if (!PelneRexExceptions.DocumentDB.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.DocumentDB.ResourceManager.GetString("DatabaseTransactionIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<DocumentDBPelneRexException>();
        }
        [ExceptionDisplay("Plugins-DocumentDB-89870875", "89870875", "Plugins", "DocumentDB", "NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries", "DocumentDBPelneRexException")]
        public static DocumentDBPelneRexException NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries(object arg0)
        {
            // arg0 replaces the {0} placeholder in the localized template. For example, a template
            // holding {0} with arg0 = "Orders" yields the text with Orders in that place. A null
            // arg0 is formatted as an empty string.
            var message = string.Format(PelneRexExceptions.DocumentDB.NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries, arg0);
            var exception = new DocumentDBPelneRexException(message);
            {
                exception.ExceptionCode = "Plugins-DocumentDB-89870875";
                exception.ResourceKey = "NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries";
                exception.ResourceFileName = "DocumentDB";
                exception.ResourceGroupName = "Plugins";
            }
            if (!PelneRexExceptions.DocumentDB.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0, so both messages name
                // the same value. If GetString returns null, string.Format throws
                // ArgumentNullException while the factory is still running.
                exception.InvariantMessage = string.Format(PelneRexExceptions.DocumentDB.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTableThisIsRequiredAsDatabaseDoesNotSupportSubQueries", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<DocumentDBPelneRexException>();
        }
        /// <summary>
        /// The code suffix here has seven characters, not eight. It is written the same way in the
        /// attribute and in the assignment below, and the two must stay identical.
        /// </summary>
        [ExceptionDisplay("Plugins-DocumentDB-EA683B3", "EA683B3", "Plugins", "DocumentDB", "PerformingBulkInsertIsNotSupported", "DocumentDBPelneRexException")]
        public static DocumentDBPelneRexException PerformingBulkInsertIsNotSupported()
        {
            // This factory takes no arguments, so the resource text is used without formatting.
            var message = PelneRexExceptions.DocumentDB.PerformingBulkInsertIsNotSupported;
            var exception = new DocumentDBPelneRexException(message);
            {
                exception.ExceptionCode = "Plugins-DocumentDB-EA683B3";
                exception.ResourceKey = "PerformingBulkInsertIsNotSupported";
                exception.ResourceFileName = "DocumentDB";
                exception.ResourceGroupName = "Plugins";
            }
            if (!PelneRexExceptions.DocumentDB.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.DocumentDB.ResourceManager.GetString("PerformingBulkInsertIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<DocumentDBPelneRexException>();
        }
        [ExceptionDisplay("Plugins-DocumentDB-474CB7BE", "474CB7BE", "Plugins", "DocumentDB", "ThereAreNoResultsHaveBeenReturned", "DocumentDBPelneRexException")]
        public static DocumentDBPelneRexException ThereAreNoResultsHaveBeenReturned()
        {
            // This is the same build, override, invariant-copy and AddMetadata sequence as the
            // other factories, here without arguments.
            var message = PelneRexExceptions.DocumentDB.ThereAreNoResultsHaveBeenReturned;
            var exception = new DocumentDBPelneRexException(message);
            {
                exception.ExceptionCode = "Plugins-DocumentDB-474CB7BE";
                exception.ResourceKey = "ThereAreNoResultsHaveBeenReturned";
                exception.ResourceFileName = "DocumentDB";
                exception.ResourceGroupName = "Plugins";
            }
            if (!PelneRexExceptions.DocumentDB.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.DocumentDB.ResourceManager.GetString("ThereAreNoResultsHaveBeenReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<DocumentDBPelneRexException>();
        }
        [ExceptionDisplay("Plugins-DocumentDB-D596A405", "D596A405", "Plugins", "DocumentDB", "TheResolutionKeyFieldForTheResolutionLevelIsNull", "DocumentDBPelneRexException")]
        public static DocumentDBPelneRexException TheResolutionKeyFieldForTheResolutionLevelIsNull(object arg0)
        {
            // The one argument is formatted into the template. The invariant branch below formats
            // the invariant template with the same value.
            var message = string.Format(PelneRexExceptions.DocumentDB.TheResolutionKeyFieldForTheResolutionLevelIsNull, arg0);
            var exception = new DocumentDBPelneRexException(message);
            {
                exception.ExceptionCode = "Plugins-DocumentDB-D596A405";
                exception.ResourceKey = "TheResolutionKeyFieldForTheResolutionLevelIsNull";
                exception.ResourceFileName = "DocumentDB";
                exception.ResourceGroupName = "Plugins";
            }
            if (!PelneRexExceptions.DocumentDB.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRexExceptions.DocumentDB.ResourceManager.GetString("TheResolutionKeyFieldForTheResolutionLevelIsNull", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<DocumentDBPelneRexException>();
        }        
    }
}
