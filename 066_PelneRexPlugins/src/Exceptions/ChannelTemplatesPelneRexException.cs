/*
 * Defines the exception raised for channel-template failures in the plugins area, together with
 * the resource location and code that identify each failure. Every constructor sets the resource
 * file "ChannelTemplates", the group "Plugins", the key "DynamicMessage" and the default code
 * ending in 0000000. The static factories build the exception with a text read from
 * PelneRexExceptions.ChannelTemplates, then replace the code and resource key with ones specific
 * to that failure. When that resource class's Culture is not the invariant UI culture, they also
 * store the neutral text in InvariantMessage. Each factory finishes with AddMetadata and returns
 * the result for the caller to throw.
 */
using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class ChannelTemplatesPelneRexException : PelneRexException
    {
        /// <summary>
        /// All three constructors write the same four values, so any new constructor must set them
        /// too, or it will leave them at whatever the base class gives.
        /// </summary>
        public ChannelTemplatesPelneRexException() : base()
        {
            this.ResourceFileName = "ChannelTemplates";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ChannelTemplates-0000000";
        }
        public ChannelTemplatesPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "ChannelTemplates";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ChannelTemplates-0000000";
        }
        public ChannelTemplatesPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "ChannelTemplates";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ChannelTemplates-0000000";
        }

        /// <summary>
        /// The first argument joins the group, the file and the second argument with hyphens:
        /// "Plugins" + "-" + "ChannelTemplates" + "-" + "0000000" gives the ExceptionCode the
        /// constructor assigns.
        /// </summary>
        [ExceptionDisplay("Plugins-ChannelTemplates-0000000", "0000000", "Plugins", "ChannelTemplates", "WithMessage", "ChannelTemplatesPelneRexException")]
        public static ChannelTemplatesPelneRexException WithMessage(string message)
        {
            // The caller's text is used as given, so the exception keeps the generic
            // "DynamicMessage" key and the 0000000 code.
            return new ChannelTemplatesPelneRexException(message)
                .AddMetadata<ChannelTemplatesPelneRexException>();
        }

        public static ChannelTemplatesPelneRexException WithMessage(string message, Exception exception)
        {
            return new ChannelTemplatesPelneRexException(message, exception)
                .AddMetadata<ChannelTemplatesPelneRexException>();
        }

        [ExceptionDisplay("Plugins-ChannelTemplates-5DF1340", "5DF1340", "Plugins", "ChannelTemplates", "FailedToCreateANewBroadcastChannelObject", "ChannelTemplatesPelneRexException")]
        public static ChannelTemplatesPelneRexException FailedToCreateANewBroadcastChannelObject(Exception exception)
        {
            string messageString = PelneRexExceptions.ChannelTemplates.FailedToCreateANewBroadcastChannelObject;
            // The object initializer runs after the constructor, so ExceptionCode and ResourceKey
            // here replace the defaults the constructor set; the file and group values are set
            // again to the same strings.
            var exceptionObj = new ChannelTemplatesPelneRexException(messageString, exception)
            {
                ExceptionCode = "Plugins-ChannelTemplates-5DF1340",
                ResourceKey = "FailedToCreateANewBroadcastChannelObject",
                ResourceFileName = "ChannelTemplates",
                ResourceGroupName = "Plugins",
            };
            // InvariantMessage is filled only in this branch; when the test is true, the property
            // stays as the constructor left it.
            if(!PelneRexExceptions.ChannelTemplates.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with the invariant culture reads the neutral text,
                // whatever the current UI culture and the Culture property tested above.
                exceptionObj.InvariantMessage = PelneRexExceptions.ChannelTemplates.ResourceManager.GetString("FailedToCreateANewBroadcastChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last, after the code, key and invariant text are set, and its
            // result is what the factory returns.
            return exceptionObj.AddMetadata<ChannelTemplatesPelneRexException>();
        }

        [ExceptionDisplay("Plugins-ChannelTemplates-B70D76F0", "B70D76F0", "Plugins", "ChannelTemplates", "FailedToCreateANewDirectCustomDataTransferChannelObject", "ChannelTemplatesPelneRexException")]
        public static ChannelTemplatesPelneRexException FailedToCreateANewDirectCustomDataTransferChannelObject()
        {
            string messageString = PelneRexExceptions.ChannelTemplates.FailedToCreateANewDirectCustomDataTransferChannelObject;
            // This factory takes no inner exception and calls the single-argument constructor, so
            // the result carries no wrapped cause.
            var exceptionObj = new ChannelTemplatesPelneRexException(messageString)
            {
                ExceptionCode = "Plugins-ChannelTemplates-B70D76F0",
                ResourceKey = "FailedToCreateANewDirectCustomDataTransferChannelObject",
                ResourceFileName = "ChannelTemplates",
                ResourceGroupName = "Plugins",
            };
            if(!PelneRexExceptions.ChannelTemplates.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = PelneRexExceptions.ChannelTemplates.ResourceManager.GetString("FailedToCreateANewDirectCustomDataTransferChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ChannelTemplatesPelneRexException>();
        }

        [ExceptionDisplay("Plugins-ChannelTemplates-E1F54B7E", "E1F54B7E", "Plugins", "ChannelTemplates", "FailedToUpdateBroadcastPreview", "ChannelTemplatesPelneRexException")]
        public static ChannelTemplatesPelneRexException FailedToUpdateBroadcastPreview(Exception exception)
        {
            string messageString = PelneRexExceptions.ChannelTemplates.FailedToUpdateBroadcastPreview;
            // This works like the broadcast-channel factory, with the caught exception kept as the
            // inner exception and the code ending in E1F54B7E.
            var exceptionObj = new ChannelTemplatesPelneRexException(messageString, exception)
            {
                ExceptionCode = "Plugins-ChannelTemplates-E1F54B7E",
                ResourceKey = "FailedToUpdateBroadcastPreview",
                ResourceFileName = "ChannelTemplates",
                ResourceGroupName = "Plugins",
            };
            if(!PelneRexExceptions.ChannelTemplates.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = PelneRexExceptions.ChannelTemplates.ResourceManager.GetString("FailedToUpdateBroadcastPreview", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ChannelTemplatesPelneRexException>();
        }
    }
}
