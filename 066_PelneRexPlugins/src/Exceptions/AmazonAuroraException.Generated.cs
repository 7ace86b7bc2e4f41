/*
 * Builds user-facing errors for the Amazon Aurora connector from the UserExceptions.AmazonAurora
 * resource class. Constructors assign the DynamicMessage key and the code
 * Plugins-AmazonAurora-0000000. WithMessage keeps these values, and the single named factory
 * replaces them with its own key and code. That factory takes no arguments and reads fixed text.
 * It adds an invariant-culture copy when the resource culture is not invariant, then returns the
 * instance as processed by AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions
{
    public class AmazonAuroraUserException : UserException
    {
        /// <summary>
        /// The body runs after base(), so these assignments win over any defaults that
        /// UserException sets.
        /// </summary>
        public AmazonAuroraUserException() : base()
        {
            this.ResourceFileName = "AmazonAurora";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonAurora-0000000";
        }

        public AmazonAuroraUserException(string message) : base(message)
        {
            this.ResourceFileName = "AmazonAurora";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonAurora-0000000";
        }

        public AmazonAuroraUserException(string message, System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "AmazonAurora";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonAurora-0000000";
        }

        [ExceptionDisplay(
            "Plugins-AmazonAurora-0000000",
            "0000000",
            "Plugins",
            "AmazonAurora",
            "WithMessage",
            "AmazonAuroraUserException")]
        public static AmazonAuroraUserException WithMessage(string message)
        {
            // Caller-supplied text bypasses the resource files, so no InvariantMessage is set.
            return new AmazonAuroraUserException(message).AddMetadata<AmazonAuroraUserException>();
        }

        public static AmazonAuroraUserException WithMessage(string message, System.Exception exception)
        {
            return new AmazonAuroraUserException(message, exception).AddMetadata<AmazonAuroraUserException>();
        }
        [ExceptionDisplay(
            "Plugins-AmazonAurora-2CCE449A",
            "2CCE449A",
            "Plugins",
            "AmazonAurora",
            "ForAmazonAuroraMapAttributesMustBeBasedOnStringColumnsContainingValidJSON",
            "AmazonAuroraUserException")]
        public static AmazonAuroraUserException ForAmazonAuroraMapAttributesMustBeBasedOnStringColumnsContainingValidJSON()
        {
            // This is fixed text with no placeholders, so there is no string.Format step.
            string message = UserExceptions.AmazonAurora.ForAmazonAuroraMapAttributesMustBeBasedOnStringColumnsContainingValidJSON;
            // The initializer overrides the constructor's DynamicMessage key and 0000000 code.
            AmazonAuroraUserException exception = new AmazonAuroraUserException(message)
            {
                ExceptionCode = "Plugins-AmazonAurora-2CCE449A",
                ResourceKey = "ForAmazonAuroraMapAttributesMustBeBasedOnStringColumnsContainingValidJSON",
                ResourceFileName = "AmazonAurora",
                ResourceGroupName = "Plugins",
            };
            // Skipped when the resource culture is invariant, which leaves InvariantMessage as the
            // base type sets it.
            if (!UserExceptions.AmazonAurora.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.AmazonAurora.ResourceManager.GetString("ForAmazonAuroraMapAttributesMustBeBasedOnStringColumnsContainingValidJSON", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result of AddMetadata, not the local instance, is returned.
            return exception.AddMetadata<AmazonAuroraUserException>();
        }
    }
}
