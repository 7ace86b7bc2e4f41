/*
 * Builds the exceptions raised by the EDialog plugin, each carrying a resource file, group, key
 * and code that identify its message. Every constructor stamps a generic dynamic-message identity.
 * The static factories create instances from either a caller's message or a named resource entry,
 * overwrite that identity with the entry's own code and key, and call AddMetadata last. For
 * resource-based entries, an invariant-culture copy of the message is also stored when the
 * resource culture is not invariant.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Only fills in members inherited from PelneRexException (the four identity fields,
    /// InvariantMessage) and calls its AddMetadata; it adds no state of its own.
    /// </summary>
    public class EDialogPelneRexException : PelneRexException
    {
        /// <summary>
        /// All three constructors set the same four defaults, so an instance built directly reports
        /// code Plugins-EDialog-0000000 and key DynamicMessage until a factory overwrites them.
        /// </summary>
        public EDialogPelneRexException()
        {
            ResourceFileName = "EDialog";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-EDialog-0000000";
        }

        public EDialogPelneRexException(string message) : base(message)
        {
            ResourceFileName = "EDialog";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-EDialog-0000000";
        }

        public EDialogPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "EDialog";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-EDialog-0000000";
        }

        [ExceptionDisplay("Plugins-EDialog-0000000", "0000000", "Plugins", "EDialog", "WithMessage", nameof(EDialogPelneRexException))]
        public static EDialogPelneRexException WithMessage(string message)
        {
            // Keeps the constructor defaults untouched; the attribute's "0000000" suffix matches
            // the default code.
            return new EDialogPelneRexException(message).AddMetadata();
        }
        public static EDialogPelneRexException WithMessage(string message, Exception exception)
        {
            // Same as the one-argument overload, but the supplied exception is kept as the inner
            // exception.
            return new EDialogPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Exception occurred while creating a new email channel object
        /// </summary>
        [ExceptionDisplay("Plugins-EDialog-BCF8E507", "BCF8E507", "Plugins", "EDialog", "FailedToCreateANewEmailChannelObject", nameof(EDialogPelneRexException))]
        public static EDialogPelneRexException FailedToCreateANewEmailChannelObject(Exception exception)
        {
            // The message text is read from the EDialog resource entry of the same name, and the
            // caught exception is passed on as the inner exception.
            var eDialogMessage = PelneRexExceptions.EDialog.FailedToCreateANewEmailChannelObject;
            var ex = new EDialogPelneRexException(eDialogMessage, exception);
            // The code is "Plugins-EDialog-" plus the attribute's second argument, BCF8E507, so
            // the two must be changed together.
            ex.ExceptionCode = "Plugins-EDialog-BCF8E507";
            // nameof resolves to "FailedToCreateANewEmailChannelObject", which keeps the key tied
            // to the resource property if it is renamed.
            ex.ResourceKey = nameof(PelneRexExceptions.EDialog.FailedToCreateANewEmailChannelObject);
            // nameof yields "EDialog", the same value the constructor already set.
            ex.ResourceFileName = nameof(PelneRexExceptions.EDialog);
            ex.ResourceGroupName = "Plugins";
            // When the resource culture is not invariant, the same key is looked up again in the
            // invariant culture, so a culture-independent copy travels with the localized Message;
            // otherwise InvariantMessage is not set here.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.EDialog.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.EDialog.ResourceManager.GetString(nameof(PelneRexExceptions.EDialog.FailedToCreateANewEmailChannelObject), System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after every identity field is assigned, and its result is what
            // callers receive.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Timed out waiting for file to upload.
        /// </summary>
        [ExceptionDisplay("Plugins-EDialog-EF78114D", "EF78114D", "Plugins", "EDialog", "TimedoutWaitingForFileToUpload", nameof(EDialogPelneRexException))]
        public static EDialogPelneRexException TimedoutWaitingForFileToUpload()
        {
            var eDialogMessage = PelneRexExceptions.EDialog.TimedoutWaitingForFileToUpload;
            // Takes no inner exception; otherwise it follows the same steps as the email-channel
            // factory, with code EF78114D.
            var ex = new EDialogPelneRexException(eDialogMessage);
            ex.ExceptionCode = "Plugins-EDialog-EF78114D";
            ex.ResourceKey = nameof(PelneRexExceptions.EDialog.TimedoutWaitingForFileToUpload);
            ex.ResourceFileName = nameof(PelneRexExceptions.EDialog);
            ex.ResourceGroupName = "Plugins";
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.EDialog.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.EDialog.ResourceManager.GetString(nameof(PelneRexExceptions.EDialog.TimedoutWaitingForFileToUpload), System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Timeout waiting for SendDatatoExport().
        /// </summary>
        [ExceptionDisplay("Plugins-EDialog-67DDCA16", "67DDCA16", "Plugins", "EDialog", "TimeoutWaitingForSendDataToExport", nameof(EDialogPelneRexException))]
        public static EDialogPelneRexException TimeoutWaitingForSendDataToExport()
        {
            var eDialogMessage = PelneRexExceptions.EDialog.TimeoutWaitingForSendDataToExport;
            var ex = new EDialogPelneRexException(eDialogMessage);
            ex.ExceptionCode = "Plugins-EDialog-67DDCA16";
            ex.ResourceKey = nameof(PelneRexExceptions.EDialog.TimeoutWaitingForSendDataToExport);
            ex.ResourceFileName = nameof(PelneRexExceptions.EDialog);
            ex.ResourceGroupName = "Plugins";
            // The same invariant-culture lookup as above, keyed by
            // TimeoutWaitingForSendDataToExport.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.EDialog.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.EDialog.ResourceManager.GetString(nameof(PelneRexExceptions.EDialog.TimeoutWaitingForSendDataToExport), System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
