/*
 * Builds the Umbraco plugin's user-facing exceptions using the shared plugin-exception pattern.
 * The constructors set the default resource coordinates and the zero-suffix code, and WithMessage
 * wraps caller text. RootFolderWithNameNotFound formats a resource template with one value and
 * assigns its own code and key. It adds the invariant-culture text when the resource culture is
 * not invariant, then calls AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class UmbracoUserException : UserException
    {
        public UmbracoUserException()
        {
            this.ResourceFileName = "Umbraco";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Umbraco-0000000";
        }

        public UmbracoUserException(string message) : base(message)
        {
            this.ResourceFileName = "Umbraco";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Umbraco-0000000";
        }

        public UmbracoUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Umbraco";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Umbraco-0000000";
        }

        /// <summary>
        /// Keeps the constructor's "DynamicMessage" key and zero-suffix code, since the text is
        /// supplied by the caller.
        /// </summary>
        [ExceptionDisplay("Plugins-Umbraco-0000000", "0000000", "Plugins", "Umbraco", "WithMessage", "UmbracoUserException")]
        public static UmbracoUserException WithMessage(string message)
        {
            return new UmbracoUserException(message).AddMetadata<UmbracoUserException>();
        }

        public static UmbracoUserException WithMessage(string message, Exception exception)
        {
            return new UmbracoUserException(message, exception).AddMetadata<UmbracoUserException>();
        }

        [ExceptionDisplay("Plugins-Umbraco-F6EB0E2E", "F6EB0E2E", "Plugins", "Umbraco", "RootFolderWithNameNotFound", "UmbracoUserException")]
        public static UmbracoUserException RootFolderWithNameNotFound(object arg0)
        {
            // arg0 fills the template's {0}. For example, with a template such as "Folder {0}
            // missing" and arg0 "Media", the message reads "Folder Media missing". A null arg0 is
            // formatted as an empty string.
            string resourceValue = string.Format(UserExceptions.Umbraco.RootFolderWithNameNotFound, arg0);
            UmbracoUserException ret = new UmbracoUserException(resourceValue)
            {
                ExceptionCode = "Plugins-Umbraco-F6EB0E2E", 
ResourceKey = "RootFolderWithNameNotFound", 
ResourceFileName = "Umbraco", 
ResourceGroupName = "Plugins"
            };
            // Only when the resource Culture is not invariant is the neutral template formatted as
            // well.
            if (!UserExceptions.Umbraco.Culture.IsInvariantUICulture())
            {
                // The invariant template receives the same arg0, so both messages refer to the
                // same folder name.
                ret.InvariantMessage = string.Format(UserExceptions.Umbraco.ResourceManager.GetString("RootFolderWithNameNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ret.AddMetadata<UmbracoUserException>();
        }
    }
}
