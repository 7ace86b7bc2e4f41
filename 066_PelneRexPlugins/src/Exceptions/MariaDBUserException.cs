/*
 * Defines the MariaDB UserException and four named factories over resource file MariaDB in group
 * Plugins. Two factories format one argument into the resource text, and two use the text as is.
 * Each named factory overrides the constructor's generic DynamicMessage key and 0000000 code with
 * its own. It fills InvariantMessage from the invariant-culture resource when the resource culture
 * is not invariant and returns the AddMetadata result. The WithMessage factories keep the generic
 * tags for free-form text.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Resources;

namespace PelneRex.Plugins.Exceptions
{
    public class MariaDBUserException : UserException
    {
        /// <summary>
        /// The constructor defaults give Plugins-MariaDB-0000000 and DynamicMessage, which every
        /// named factory then overwrites in its initializer.
        /// </summary>
        public MariaDBUserException()
            : base()
        {
            this.ResourceFileName = "MariaDB";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-MariaDB-0000000";
        }

        public MariaDBUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "MariaDB";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-MariaDB-0000000";
        }

        public MariaDBUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "MariaDB";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-MariaDB-0000000";
        }

        [ExceptionDisplay("Plugins-MariaDB-0000000", "0000000", "Plugins", "MariaDB", "WithMessage", "MariaDBUserException")]
        public static MariaDBUserException WithMessage(string message)
        {
            return new MariaDBUserException(message).AddMetadata();
        }

        public static MariaDBUserException WithMessage(string message, Exception exception)
        {
            return new MariaDBUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The attribute's fifth argument, ResourceKey and the resource entry name must keep
        /// matching. Changing one without the others makes the key string point at a different or
        /// missing entry.
        /// </summary>
        [ExceptionDisplay("Plugins-MariaDB-1A551C2D", "1A551C2D", "Plugins", "MariaDB", "AttributeTypeDoesNotSupportGetingValues", "MariaDBUserException")]
        public static MariaDBUserException AttributeTypeDoesNotSupportGetingValues(Object arg0)
        {
            // arg0 is substituted into the resource template; for example, a template ending in
            // {0} with arg0 "Map" would end in Map.
            var invariantMessage = string.Format(UserExceptions.MariaDB.AttributeTypeDoesNotSupportGetingValues, arg0);

            var ex = new MariaDBUserException(invariantMessage)
            {
                ExceptionCode = "Plugins-MariaDB-1A551C2D",
                ResourceKey = "AttributeTypeDoesNotSupportGetingValues",
                ResourceFileName = "MariaDB",
                ResourceGroupName = "Plugins",
            };

            if (!UserExceptions.MariaDB.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0, so InvariantMessage
                // carries the same value as the message.
                ex.InvariantMessage = string.Format(UserExceptions.MariaDB.ResourceManager.GetString("AttributeTypeDoesNotSupportGetingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-MariaDB-3FDFFFB4", "3FDFFFB4", "Plugins", "MariaDB", "ForMariaDBMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", "MariaDBUserException")]
        public static MariaDBUserException ForMariaDBMapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
        {
            // The text is read without string.Format because this factory takes no argument.
            var invariantMessage = UserExceptions.MariaDB.ForMariaDBMapAttributesMustBeBasedOnStringColumnsContainingValidJSON;

            // The key ForMariaDBMapAttributesMustBeBasedOnStringColumnsContainingValidJSON is the
            // same literal passed to GetString below; both must match the resource entry exactly.
            var ex = new MariaDBUserException(invariantMessage)
            {
                ExceptionCode = "Plugins-MariaDB-3FDFFFB4",
                ResourceKey = "ForMariaDBMapAttributesMustBeBasedOnStringColumnsContainingValidJSON",
                ResourceFileName = "MariaDB",
                ResourceGroupName = "Plugins",
            };

            if (!UserExceptions.MariaDB.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.MariaDB.ResourceManager.GetString("ForMariaDBMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-MariaDB-79FCE640", "79FCE640", "Plugins", "MariaDB", "TableRequiresAPrimaryKey", "MariaDBUserException")]
        public static MariaDBUserException TableRequiresAPrimaryKey(Object arg0)
        {
            // string.Format inserts arg0 into the template, and a null arg0 leaves that
            // placeholder empty.
            var invariantMessage = string.Format(UserExceptions.MariaDB.TableRequiresAPrimaryKey, arg0);

            var ex = new MariaDBUserException(invariantMessage)
            {
                ExceptionCode = "Plugins-MariaDB-79FCE640",
                ResourceKey = "TableRequiresAPrimaryKey",
                ResourceFileName = "MariaDB",
                ResourceGroupName = "Plugins",
            };

            // The invariant copy is made only for a non-invariant resource culture, using the same
            // key and arg0.
            if (!UserExceptions.MariaDB.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(UserExceptions.MariaDB.ResourceManager.GetString("TableRequiresAPrimaryKey", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-MariaDB-E106FE2B", "E106FE2B", "Plugins", "MariaDB", "UnknownDatePart", "MariaDBUserException")]
        public static MariaDBUserException UnknownDatePart()
        {
            // This is fixed text with no placeholders.
            var invariantMessage = UserExceptions.MariaDB.UnknownDatePart;

            // Code Plugins-MariaDB-E106FE2B joins group, file and identifier with dashes, as the
            // attribute's first argument does.
            var ex = new MariaDBUserException(invariantMessage)
            {
                ExceptionCode = "Plugins-MariaDB-E106FE2B",
                ResourceKey = "UnknownDatePart",
                ResourceFileName = "MariaDB",
                ResourceGroupName = "Plugins",
            };

            // When the culture is invariant, InvariantMessage is left as constructed.
            if (!UserExceptions.MariaDB.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.MariaDB.ResourceManager.GetString("UnknownDatePart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
