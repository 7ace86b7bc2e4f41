/*
 * Builds the exception objects for the ChannelTemplates resource file in the Plugins group,
 * following the same sequence as the other resource exception classes. Constructors set the
 * DynamicMessage defaults, and each factory's object initializer replaces the code and key
 * afterwards. The factories read the localized text from the generated ChannelTemplates resource
 * class. When IsInvariantUICulture returns false for that class's Culture, they also set
 * InvariantMessage from the invariant culture. They then call AddMetadata and return the instance
 * for the caller to throw.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// All three constructors write the same four defaults, so a WithMessage exception and one
    /// built directly here differ only in the message and inner exception.
    /// </summary>
    public class ChannelTemplatesPelneRexException : PelneRexException
    {
        public ChannelTemplatesPelneRexException()
        {
            ResourceFileName = "ChannelTemplates";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ChannelTemplates-0000000";
        }

        /// <summary>
        /// Factories without an inner exception build through this overload; their initializer then
        /// replaces ResourceKey and ExceptionCode set here.
        /// </summary>
        public ChannelTemplatesPelneRexException(string message) : base(message)
        {
            ResourceFileName = "ChannelTemplates";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ChannelTemplates-0000000";
        }

        public ChannelTemplatesPelneRexException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "ChannelTemplates";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ChannelTemplates-0000000";
        }

        /// <summary>
        /// The attribute arguments are literals that must agree with the code, file and group
        /// written in this class; nothing checks that they match.
        /// </summary>
        [ExceptionDisplay("Plugins-ChannelTemplates-0000000", "0000000", "Plugins", "ChannelTemplates", "WithMessage", "ChannelTemplatesPelneRexException")]
        public static ChannelTemplatesPelneRexException WithMessage(string message)
        {
            // Keeps the caller's text verbatim and leaves ResourceKey at DynamicMessage, so no
            // resource lookup is involved.
            return new ChannelTemplatesPelneRexException(message).AddMetadata<ChannelTemplatesPelneRexException>();
        }

        public static ChannelTemplatesPelneRexException WithMessage(string message, System.Exception exception)
        {
            return new ChannelTemplatesPelneRexException(message, exception).AddMetadata<ChannelTemplatesPelneRexException>();
        }

        /// <summary>
        /// Takes the underlying failure and stores it as InnerException through the two-argument
        /// constructor. The message stays the fixed resource text, so the cause is only visible
        /// through the inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-ChannelTemplates-5DF1340", "5DF1340", "Plugins", "ChannelTemplates", "FailedToCreateANewBroadcastChannelObject", "ChannelTemplatesPelneRexException")]
        public static ChannelTemplatesPelneRexException FailedToCreateANewBroadcastChannelObject(System.Exception exception)
        {
            // The local is named error because the parameter already holds the name exception,
            // which C# does not allow a local to reuse.
            var error =  new ChannelTemplatesPelneRexException(
                global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.ChannelTemplates.FailedToCreateANewBroadcastChannelObject, exception)
            {
                ExceptionCode = "Plugins-ChannelTemplates-5DF1340",
                ResourceKey = "FailedToCreateANewBroadcastChannelObject",
                ResourceFileName = "ChannelTemplates",
                ResourceGroupName = "Plugins"
            };
            // The culture check reads the generated class's Culture property, so the result
            // depends on what that property holds when the factory runs.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.ChannelTemplates.Culture))
            {
                error.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.ChannelTemplates.ResourceManager.GetString("FailedToCreateANewBroadcastChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return error.AddMetadata<ChannelTemplatesPelneRexException>();
        }

        /// <summary>
        /// Unlike the two factories around it, this one takes no inner exception and builds through
        /// the message-only constructor.
        /// </summary>
        [ExceptionDisplay("Plugins-ChannelTemplates-B70D76F0", "B70D76F0", "Plugins", "ChannelTemplates", "FailedToCreateANewDirectCustomDataTransferChannelObject", "ChannelTemplatesPelneRexException")]
        public static ChannelTemplatesPelneRexException FailedToCreateANewDirectCustomDataTransferChannelObject()
        {
            var exception =  new ChannelTemplatesPelneRexException(
                global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.ChannelTemplates.FailedToCreateANewDirectCustomDataTransferChannelObject)
            {
                ExceptionCode = "Plugins-ChannelTemplates-B70D76F0",
                ResourceKey = "FailedToCreateANewDirectCustomDataTransferChannelObject",
                ResourceFileName = "ChannelTemplates",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.ChannelTemplates.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.ChannelTemplates.ResourceManager.GetString("FailedToCreateANewDirectCustomDataTransferChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ChannelTemplatesPelneRexException>();
        }

        /// <summary>
        /// Same wrapping pattern as FailedToCreateANewBroadcastChannelObject, with its own code and
        /// key; the key literal must match the resource property name for the invariant lookup to
        /// find text.
        /// </summary>
        [ExceptionDisplay("Plugins-ChannelTemplates-E1F54B7E", "E1F54B7E", "Plugins", "ChannelTemplates", "FailedToUpdateBroadcastPreview", "ChannelTemplatesPelneRexException")]
        public static ChannelTemplatesPelneRexException FailedToUpdateBroadcastPreview(System.Exception exception)
        {
            var error =  new ChannelTemplatesPelneRexException(
                global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.ChannelTemplates.FailedToUpdateBroadcastPreview, exception)
            {
                ExceptionCode = "Plugins-ChannelTemplates-E1F54B7E",
                ResourceKey = "FailedToUpdateBroadcastPreview",
                ResourceFileName = "ChannelTemplates",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.ChannelTemplates.Culture))
            {
                // If GetString finds no invariant entry for the key it returns null, and
                // InvariantMessage is set to null rather than skipped.
                error.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.ChannelTemplates.ResourceManager.GetString("FailedToUpdateBroadcastPreview", System.Globalization.CultureInfo.InvariantCulture);
            }
            return error.AddMetadata<ChannelTemplatesPelneRexException>();
        }
    }
}
