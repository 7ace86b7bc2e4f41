/*
 * Builds the user-facing errors for the Actian Vector H connector. Each error carries a message,
 * resource file, resource key, the Plugins group and an exception code. Constructors set the
 * catch-all key DynamicMessage and the code Plugins-ActianVectorH-0000000. The named factories
 * overwrite these in an object initializer, which runs after the constructor body. Every factory
 * ends by passing the instance through AddMetadata and returning that result.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Error type for the Actian Vector H connector; it derives from UserException rather than
    /// PelneRexException, so it is grouped with errors the user can act on.
    /// </summary>
    public class ActianVectorHUserException : UserException
    {
        /// <summary>
        /// Runs after the base constructor, so these values replace any resource details the base
        /// sets.
        /// </summary>
        public ActianVectorHUserException() : base()
        {
            this.ResourceFileName = "ActianVectorH";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ActianVectorH-0000000";
        }

        public ActianVectorHUserException(string message) : base(message)
        {
            this.ResourceFileName = "ActianVectorH";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ActianVectorH-0000000";
        }

        public ActianVectorHUserException(string message, System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "ActianVectorH";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ActianVectorH-0000000";
        }

        /// <summary>
        /// The arguments repeat the full code, its suffix, the group, the resource file, the
        /// factory name and the type name; keep them matched to what the factory assigns.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-ActianVectorH-0000000",
            "0000000",
            "Plugins",
            "ActianVectorH",
            "WithMessage",
            "ActianVectorHUserException")]
        public static ActianVectorHUserException WithMessage(string message)
        {
            // The text is used as given, with no resource lookup, so InvariantMessage is left
            // unset.
            return new ActianVectorHUserException(message).AddMetadata<ActianVectorHUserException>();
        }

        /// <summary>
        /// Keeps the cause as InnerException; unlike the overload above, it carries no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static ActianVectorHUserException WithMessage(string message, System.Exception exception)
        {
            return new ActianVectorHUserException(message, exception).AddMetadata<ActianVectorHUserException>();
        }
        [ExceptionDisplay(
            "Plugins-ActianVectorH-1A551C2D",
            "1A551C2D",
            "Plugins",
            "ActianVectorH",
            "AttributeTypeDoesNotSupportGetingValues",
            "ActianVectorHUserException")]
        public static ActianVectorHUserException AttributeTypeDoesNotSupportGetingValues(object arg0)
        {
            // string.Format puts arg0 into the localized template; a null arg0 becomes an empty
            // string, and with arg0 = 7 a template holding {0} yields its text with 7 in that
            // place.
            string message = string.Format(UserExceptions.ActianVectorH.AttributeTypeDoesNotSupportGetingValues, arg0);
            ActianVectorHUserException exception = new ActianVectorHUserException(message)
            {
                ExceptionCode = "Plugins-ActianVectorH-1A551C2D",
                ResourceKey = "AttributeTypeDoesNotSupportGetingValues",
                ResourceFileName = "ActianVectorH",
                ResourceGroupName = "Plugins",
            };
            // A culture-neutral copy is kept only when the resource class's Culture is not the
            // invariant one; otherwise InvariantMessage is left as the base type has it.
            if (!UserExceptions.ActianVectorH.Culture.IsInvariantUICulture())
            {
                // The key string must match the property read above; if the key is absent,
                // GetString returns null and string.Format throws ArgumentNullException.
                exception.InvariantMessage = string.Format(UserExceptions.ActianVectorH.ResourceManager.GetString("AttributeTypeDoesNotSupportGetingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<ActianVectorHUserException>();
        }
        [ExceptionDisplay(
            "Plugins-ActianVectorH-F8ACB44",
            "F8ACB44",
            "Plugins",
            "ActianVectorH",
            "CannotOutputDataSampleToSameTableAsTheResolutionTable",
            "ActianVectorHUserException")]
        public static ActianVectorHUserException CannotOutputDataSampleToSameTableAsTheResolutionTable()
        {
            // There are no arguments, so the localized text is taken as is, without string.Format.
            string message = UserExceptions.ActianVectorH.CannotOutputDataSampleToSameTableAsTheResolutionTable;
            ActianVectorHUserException exception = new ActianVectorHUserException(message)
            {
                ExceptionCode = "Plugins-ActianVectorH-F8ACB44",
                ResourceKey = "CannotOutputDataSampleToSameTableAsTheResolutionTable",
                ResourceFileName = "ActianVectorH",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.ActianVectorH.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.ActianVectorH.ResourceManager.GetString("CannotOutputDataSampleToSameTableAsTheResolutionTable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ActianVectorHUserException>();
        }
    }
}
