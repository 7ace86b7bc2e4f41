/*
 * Builds user-facing errors for the Amazon Athena connector, deriving from UserException and
 * drawing text from the UserExceptions.AmazonAthena resource class. The three constructors give
 * every instance the DynamicMessage key and the code Plugins-AmazonAthena-0000000. WithMessage
 * keeps those values, while each named factory assigns its own key and a code of the form
 * Plugins-AmazonAthena-<suffix> after construction. The named factories also store an
 * invariant-culture message when the resource culture is not invariant, then return the result of
 * AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// The static factories, unlike the constructors, run AddMetadata on the new instance.
    /// </summary>
    public class AmazonAthenaUserException : UserException
    {
        public AmazonAthenaUserException() : base()
        {
            this.ResourceFileName = "AmazonAthena";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonAthena-0000000";
        }

        public AmazonAthenaUserException(string message) : base(message)
        {
            this.ResourceFileName = "AmazonAthena";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonAthena-0000000";
        }

        /// <summary>
        /// Passes the inner exception to the base so the cause is kept; the resource details match
        /// the other constructors.
        /// </summary>
        public AmazonAthenaUserException(string message, System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "AmazonAthena";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonAthena-0000000";
        }

        [ExceptionDisplay(
            "Plugins-AmazonAthena-0000000",
            "0000000",
            "Plugins",
            "AmazonAthena",
            "WithMessage",
            "AmazonAthenaUserException")]
        public static AmazonAthenaUserException WithMessage(string message)
        {
            return new AmazonAthenaUserException(message).AddMetadata<AmazonAthenaUserException>();
        }

        public static AmazonAthenaUserException WithMessage(string message, System.Exception exception)
        {
            return new AmazonAthenaUserException(message, exception).AddMetadata<AmazonAthenaUserException>();
        }
        [ExceptionDisplay(
            "Plugins-AmazonAthena-7F8482E",
            "7F8482E",
            "Plugins",
            "AmazonAthena",
            "AttributeAggregateJoinNotFound",
            "AmazonAthenaUserException")]
        public static AmazonAthenaUserException AttributeAggregateJoinNotFound()
        {
            // The property gives the text for the resource class's culture; no placeholders are
            // filled.
            string message = UserExceptions.AmazonAthena.AttributeAggregateJoinNotFound;
            AmazonAthenaUserException exception = new AmazonAthenaUserException(message)
            {
                ExceptionCode = "Plugins-AmazonAthena-7F8482E",
                ResourceKey = "AttributeAggregateJoinNotFound",
                ResourceFileName = "AmazonAthena",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.AmazonAthena.Culture.IsInvariantUICulture())
            {
                // The key string must stay identical to the property name above for both texts to
                // describe the same error.
                exception.InvariantMessage = UserExceptions.AmazonAthena.ResourceManager.GetString("AttributeAggregateJoinNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<AmazonAthenaUserException>();
        }
        [ExceptionDisplay(
            "Plugins-AmazonAthena-1A551C2D",
            "1A551C2D",
            "Plugins",
            "AmazonAthena",
            "AttributeTypeDoesNotSupportGetingValues",
            "AmazonAthenaUserException")]
        public static AmazonAthenaUserException AttributeTypeDoesNotSupportGetingValues(object arg0)
        {
            // arg0 goes through string.Format, so for arg0 = "Geo" a template containing {0} reads
            // Geo in that place; a null arg0 leaves the slot empty.
            string message = string.Format(UserExceptions.AmazonAthena.AttributeTypeDoesNotSupportGetingValues, arg0);
            AmazonAthenaUserException exception = new AmazonAthenaUserException(message)
            {
                ExceptionCode = "Plugins-AmazonAthena-1A551C2D",
                ResourceKey = "AttributeTypeDoesNotSupportGetingValues",
                ResourceFileName = "AmazonAthena",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.AmazonAthena.Culture.IsInvariantUICulture())
            {
                // arg0 is formatted a second time into the invariant template, so both messages
                // carry the same value.
                exception.InvariantMessage = string.Format(UserExceptions.AmazonAthena.ResourceManager.GetString("AttributeTypeDoesNotSupportGetingValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata runs last so it sees the final code and key.
            return exception.AddMetadata<AmazonAthenaUserException>();
        }
    }
}
