/*
 * Produces BoxDotComPelneRexException instances tagged with the "Plugins" group, the "BoxDotCom"
 * resource file, a resource key and an error code. The WithMessage factories take caller text
 * as-is and keep the constructors' "DynamicMessage" defaults. The other factories load their text
 * from PelneRexExceptions.BoxDotCom and construct the exception, then override the code and key in
 * an initializer. When the resource culture is not reported as invariant, they add an
 * invariant-culture copy of the text, and they return AddMetadata<BoxDotComPelneRexException>().
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    
    /// <summary>
    /// This exception is thrown when there is an exception from Box.com
    /// </summary>
    public class BoxDotComPelneRexException : PelneRexException
    {
        
        /// <summary>
        /// Default constructor of BoxDotComPelneRexException exception
        /// </summary>
        public BoxDotComPelneRexException() : 
                base()
        {
            // Each constructor writes the same four defaults, so an exception built directly with
            // new carries the same code as one made through WithMessage.
            this.ResourceFileName = "BoxDotCom";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-BoxDotCom-0000000";
        }
        
        /// <summary>
        /// Constructor accepting exception message param
        /// </summary>
        public BoxDotComPelneRexException(string message) : 
                base(message)
        {
            this.ResourceFileName = "BoxDotCom";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-BoxDotCom-0000000";
        }
        
        /// <summary>
        /// Constructor accepting exception message param and inner exception param
        /// </summary>
        public BoxDotComPelneRexException(string message, System.Exception inner) : 
                base(message, inner)
        {
            this.ResourceFileName = "BoxDotCom";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-BoxDotCom-0000000";
        }

        /// <summary>
        /// There was an unknown error
        /// </summary>
        [ExceptionDisplay("Plugins-BoxDotCom-0000000", "0000000", "Plugins", "BoxDotCom", "WithMessage", "BoxDotComPelneRexException")]
        public static BoxDotComPelneRexException WithMessage(string message)
        {
            // The message is not looked up in resources, so ResourceKey stays "DynamicMessage" and
            // this class does not fill InvariantMessage.
            return new BoxDotComPelneRexException(message).AddMetadata<BoxDotComPelneRexException>();
        }
        
        /// <summary>
        /// There was an unknown error
        /// </summary>
        public static BoxDotComPelneRexException WithMessage(string message, Exception exception)
        {
            return new BoxDotComPelneRexException(message, exception).AddMetadata<BoxDotComPelneRexException>();
        }

        /// <summary>
        /// BoxDotComPelneRexException : Authorization Failed - Please update your credentials.
        /// </summary>
        [ExceptionDisplay("Plugins-BoxDotCom-8DE6BA5E", "8DE6BA5E", "Plugins", "BoxDotCom", "AuthorizationFailed", "BoxDotComPelneRexException")]
        public static BoxDotComPelneRexException AuthorizationFailed(System.Exception exception)
        {
            string message;
            // The text has no placeholders; details of the causing exception reach callers only
            // through InnerException, not through Message.
            message = PelneRexExceptions.BoxDotCom.AuthorizationFailed;

            // Property initializers run after the constructor body, so the "DynamicMessage" key
            // and default code assigned there are replaced rather than kept.
            var ex = new BoxDotComPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-BoxDotCom-8DE6BA5E",
                ResourceKey = "AuthorizationFailed",
                ResourceFileName = "BoxDotCom",
                ResourceGroupName = "Plugins"
            };
            if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.BoxDotCom.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.BoxDotCom.ResourceManager.GetString("AuthorizationFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BoxDotComPelneRexException>();
        }

        /// <summary>
        /// BoxDotComPelneRexException : Failed to create a new BoxComConnector object
        /// </summary>
        [ExceptionDisplay("Plugins-BoxDotCom-BF5BD3A3", "BF5BD3A3", "Plugins", "BoxDotCom", "FailedToCreateANewBoxComConnectorObject", "BoxDotComPelneRexException")]
        public static BoxDotComPelneRexException FailedToCreateANewBoxComConnectorObject(System.Exception exception)
        {
            string message;
            message = PelneRexExceptions.BoxDotCom.FailedToCreateANewBoxComConnectorObject;

            // Same shape as AuthorizationFailed: fixed resource text, plus the caught exception as
            // InnerException.
            var ex = new BoxDotComPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-BoxDotCom-BF5BD3A3",
                ResourceKey = "FailedToCreateANewBoxComConnectorObject",
                ResourceFileName = "BoxDotCom",
                ResourceGroupName = "Plugins"
            };
            if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.BoxDotCom.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.BoxDotCom.ResourceManager.GetString("FailedToCreateANewBoxComConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<BoxDotComPelneRexException>();
        }

        /// <summary>
        /// BoxDotComPelneRexException : Unable to upload the file for the link {0} because it isn't a valid URI format. Please change the format of the link before creating the BoxDriveStore.
        /// </summary>
        [ExceptionDisplay("Plugins-BoxDotCom-76623F02", "76623F02", "Plugins", "BoxDotCom", "InvalidUriFormat", "BoxDotComPelneRexException")]
        public static BoxDotComPelneRexException InvalidUriFormat(object arg0)
        {
            string message;
            // arg0 is placed at {0} of the template read in the resource class's culture; its
            // ToString() supplies the text, and a null arg0 yields an empty string there.
            message = string.Format(PelneRexExceptions.BoxDotCom.InvalidUriFormat, arg0);

            // Only the one-argument message constructor is used, so the returned exception has no
            // inner exception.
            var ex = new BoxDotComPelneRexException(message)
            {
                ExceptionCode = "Plugins-BoxDotCom-76623F02",
                ResourceKey = "InvalidUriFormat",
                ResourceFileName = "BoxDotCom",
                ResourceGroupName = "Plugins"
            };
            if(!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.BoxDotCom.Culture))
            {
                // Formatting the invariant template with the same arg0 keeps both copies naming
                // the same link. A missing invariant entry makes GetString return null and
                // string.Format throw ArgumentNullException.
                ex.InvariantMessage = string.Format(PelneRexExceptions.BoxDotCom.ResourceManager.GetString("InvalidUriFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The factory only builds and returns the exception; throwing it is left to the
            // caller.
            return ex.AddMetadata<BoxDotComPelneRexException>();
        }
    }
}
