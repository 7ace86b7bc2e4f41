/*
 * Defines the MailChimp UserException with generic constructor tags and two named factories. One
 * factory uses fixed text, and the other formats a single argument into its message. Each named
 * factory builds the instance and retags it with its resource key and code. It supplies
 * invariant-culture text through InvariantMessage when the resource culture is not invariant and
 * returns the AddMetadata result.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Resources;

namespace PelneRex.Plugins.Exceptions
{
    public class MailChimpUserException : UserException
    {
        /// <summary>
        /// Every constructor tags with key DynamicMessage and code Plugins-MailChimp-0000000, the
        /// code the WithMessage attribute also names.
        /// </summary>
        public MailChimpUserException()
            : base()
        {
            this.ResourceFileName = "MailChimp";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-MailChimp-0000000";
        }

        public MailChimpUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "MailChimp";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-MailChimp-0000000";
        }

        public MailChimpUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "MailChimp";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-MailChimp-0000000";
        }

        [ExceptionDisplay("Plugins-MailChimp-0000000", "0000000", "Plugins", "MailChimp", "WithMessage", "MailChimpUserException")]
        public static MailChimpUserException WithMessage(string message)
        {
            return new MailChimpUserException(message).AddMetadata();
        }

        public static MailChimpUserException WithMessage(string message, Exception exception)
        {
            return new MailChimpUserException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Plugins-MailChimp-3176EF9B", "3176EF9B", "Plugins", "MailChimp", "PropertyMapIsNotProvided", "MailChimpUserException")]
        public static MailChimpUserException PropertyMapIsNotProvided()
        {
            // The factory takes no arguments, so the accessor's text is the whole message.
            var invariantMessage = UserExceptions.MailChimp.PropertyMapIsNotProvided;

            // Setting these tags after construction replaces the generic ones; ResourceKey
            // PropertyMapIsNotProvided names the same entry the accessor read.
            var ex = new MailChimpUserException(invariantMessage)
            {
                ExceptionCode = "Plugins-MailChimp-3176EF9B",
                ResourceKey = "PropertyMapIsNotProvided",
                ResourceFileName = "MailChimp",
                ResourceGroupName = "Plugins",
            };

            // The check reads the resource class's Culture rather than the thread's UI culture, so
            // the outcome follows whatever that class is set to.
            if (!UserExceptions.MailChimp.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.MailChimp.ResourceManager.GetString("PropertyMapIsNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-MailChimp-57AD70DC", "57AD70DC", "Plugins", "MailChimp", "UnableToRetrieveListNameWithFormat", "MailChimpUserException")]
        public static MailChimpUserException UnableToRetrieveListNameWithFormat(Object arg0)
        {
            // arg0 fills the template's placeholder; string.Format calls ToString on it and uses
            // an empty string for null.
            var invariantMessage = string.Format(UserExceptions.MailChimp.UnableToRetrieveListNameWithFormat, arg0);

            var ex = new MailChimpUserException(invariantMessage)
            {
                ExceptionCode = "Plugins-MailChimp-57AD70DC",
                ResourceKey = "UnableToRetrieveListNameWithFormat",
                ResourceFileName = "MailChimp",
                ResourceGroupName = "Plugins",
            };

            // When the resource culture is not invariant, the invariant template for the same key
            // is formatted with the same arg0, so InvariantMessage and the message carry the same
            // value.
            if (!UserExceptions.MailChimp.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(UserExceptions.MailChimp.ResourceManager.GetString("UnableToRetrieveListNameWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }
    }
}
