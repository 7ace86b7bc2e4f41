/*
 * Creates Listrak-specific UserException instances that carry a resource group, resource file,
 * resource key and exception code alongside the message. The constructors set generic tags: key
 * DynamicMessage and a code ending in 0000000. The static factories build an instance and
 * overwrite those tags for a specific resource entry. They set InvariantMessage when the resource
 * culture is not invariant, and hand back what AddMetadata returns.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Resources;

namespace PelneRex.Plugins.Exceptions
{
    public class ListrakUserException : UserException
    {
        public ListrakUserException()
            : base()
        {
            this.ResourceFileName = "Listrak";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Listrak-0000000";
        }

        public ListrakUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "Listrak";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Listrak-0000000";
        }

        public ListrakUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Listrak";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Listrak-0000000";
        }

        [ExceptionDisplay("Plugins-Listrak-0000000", "0000000", "Plugins", "Listrak", "WithMessage", "ListrakUserException")]
        public static ListrakUserException WithMessage(string message)
        {
            return new ListrakUserException(message).AddMetadata();
        }

        public static ListrakUserException WithMessage(string message, Exception exception)
        {
            return new ListrakUserException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Plugins-Listrak-6CFFD5AD", "6CFFD5AD", "Plugins", "Listrak", "UnableToRetrieveListName", "ListrakUserException")]
        public static ListrakUserException UnableToRetrieveListName(Object arg0)
        {
            // string.Format puts arg0 into the resource text's placeholder; a null arg0 renders as
            // an empty string.
            var invariantMessage = string.Format(UserExceptions.Listrak.UnableToRetrieveListName, arg0);

            // The initializer runs after the constructor, so it replaces the DynamicMessage key
            // and generic code set there.
            var ex = new ListrakUserException(invariantMessage)
            {
                ExceptionCode = "Plugins-Listrak-6CFFD5AD",
                ResourceKey = "UnableToRetrieveListName",
                ResourceFileName = "Listrak",
                ResourceGroupName = "Plugins",
            };

            // Only for a non-invariant culture is the same key re-read with
            // CultureInfo.InvariantCulture and formatted with the same arg0, so InvariantMessage
            // gets culture-neutral text.
            if (!UserExceptions.Listrak.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(UserExceptions.Listrak.ResourceManager.GetString("UnableToRetrieveListName", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }
    }
}
