using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// ControlWithDedupePelneRexException class, derived from PelneRexException
    /// </summary>
    public class ControlWithDedupePelneRexException : PelneRexException
    {
        /// <summary>
        ///     Default constructor with 0 parameters
        /// </summary>
        public ControlWithDedupePelneRexException() : base()
        {
            // Generic defaults for this plug-in; factory methods overwrite them in object
            // initializers, which run after this constructor body.
            ResourceFileName = "ControlWithDedupe";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ControlWithDedupe-0000000";
        }

        /// <summary>
        ///     Default constructor with message as a parameter
        /// </summary>
        /// <param name="message"></param>
        public ControlWithDedupePelneRexException(string message) : base(message)
        {
            // Free-form message path: code 0000000 and key DynamicMessage tell the display layer
            // there is no resource entry behind the text.
            ResourceFileName = "ControlWithDedupe";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ControlWithDedupe-0000000";
        }

        /// <summary>
        ///     Default constructor with message and inner exception as parameters
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public ControlWithDedupePelneRexException(string message, Exception inner) : base(message, inner)
        {
            // Wraps the inner exception under the generic code; no invariant message is produced
            // for free text.
            ResourceFileName = "ControlWithDedupe";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ControlWithDedupe-0000000";
        }

        #region Methods

        /// <summary>
        /// WithMessage - default static method WithMessage
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-ControlWithDedupe-0000000", "0000000", "Plugins", "ControlWithDedupe", "WithMessage", "ControlWithDedupePelneRexException")]
        public static ControlWithDedupePelneRexException WithMessage(string message)
        {
            // AddMetadata is chained so the caller receives the same exception instance, now
            // carrying metadata.
            return new ControlWithDedupePelneRexException(message)
                        .AddMetadata();
        }

        /// <summary>
        /// WithMessage - default static method WithMessage
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static ControlWithDedupePelneRexException WithMessage(string message, Exception exception)
        {
            // No ExceptionDisplayAttribute here, so this overload is not registered under the
            // 0000000 code.
            return new ControlWithDedupePelneRexException(message, exception)
                        .AddMetadata();
        }

        /// <summary>
        ///     This method will be called FailedToCreateANewControlWithDedupeChannelObject
        ///     Message = Failed to create a new ControlWithDedupe channel object.
        ///     Message Id = 268FCAE7
        /// </summary>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-ControlWithDedupe-268FCAE7", "268FCAE7", "Plugins", "ControlWithDedupe", "FailedToCreateANewControlWithDedupeChannelObject", "ControlWithDedupePelneRexException")]
        public static ControlWithDedupePelneRexException FailedToCreateANewControlWithDedupeChannelObject(Exception exception)
        {
            // Unlike the other factories this one takes the source exception and keeps it as
            // InnerException, so the underlying failure stays visible.
            string localMessage = PelneRexExceptions.ControlWithDedupe.FailedToCreateANewControlWithDedupeChannelObject;
            ControlWithDedupePelneRexException newException = new ControlWithDedupePelneRexException(localMessage, exception)
            {
                ExceptionCode = "Plugins-ControlWithDedupe-268FCAE7",
                ResourceKey   = "FailedToCreateANewControlWithDedupeChannelObject",
                ResourceFileName = "ControlWithDedupe",
                ResourceGroupName = "Plugins"
            };
            // InvariantMessage is filled only for a non-invariant UI culture and otherwise stays
            // unset.
            if (!PelneRexExceptions.ControlWithDedupe.Culture.IsInvariantUICulture())
            {
                // The key string must stay in step with ResourceKey and the attribute, or the
                // untranslated text will not match.
                newException.InvariantMessage = PelneRexExceptions.ControlWithDedupe.ResourceManager.GetString("FailedToCreateANewControlWithDedupeChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is added after all fields are final.
            return newException.AddMetadata();
        }

        #endregion
    }
}
