/*
 * Builds exceptions for the GoogleFirebase plugin area, each tagged with a resource group,
 * resource file, resource key and exception code. The constructors give every instance the generic
 * DynamicMessage key and the 0000000 code. The static factories create an instance and, for a
 * specific message, override those tags and record the invariant-culture text when needed. They
 * then pass the instance through AddMetadata and return it for the caller to throw. The
 * ExceptionDisplay attribute on a factory repeats the code, suffix, group, file, method and class
 * names that the factory body sets.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class GoogleFirebasePelneRexException : PelneRexException
    {
        /// <summary>
        /// The base constructor runs first, so these assignments replace whatever PelneRexException
        /// set; the other two constructors repeat the same four values after their base calls.
        /// </summary>
        public GoogleFirebasePelneRexException()
        {
            ResourceFileName = "GoogleFirebase";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleFirebase-0000000";
        }

        public GoogleFirebasePelneRexException(string message) : base(message)
        {
            ResourceFileName = "GoogleFirebase";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleFirebase-0000000";
        }

        public GoogleFirebasePelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "GoogleFirebase";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleFirebase-0000000";
        }
        
        [ExceptionDisplay("Plugins-GoogleFirebase-0000000", "0000000", "Plugins", "GoogleFirebase", "WithMessage", "GoogleFirebasePelneRexException")]
        public static GoogleFirebasePelneRexException WithMessage(string message)
        {
            return new GoogleFirebasePelneRexException(message).AddMetadata<GoogleFirebasePelneRexException>();
        }

        public static GoogleFirebasePelneRexException WithMessage(string message, Exception exception)
        {
            return new GoogleFirebasePelneRexException(message, exception).AddMetadata<GoogleFirebasePelneRexException>();
        
        }

        [ExceptionDisplay("Plugins-GoogleFirebase-8AB2D769", "8AB2D769", "Plugins", "GoogleFirebase", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "GoogleFirebasePelneRexException")]
        public static GoogleFirebasePelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
        {
            // The object initializer runs after the constructor, so it overrides the
            // DynamicMessage key and 0000000 code with this message's own key and code. The
            // message text comes from the resource accessor in its current Culture.
            var result = new GoogleFirebasePelneRexException(PelneRexExceptions.GoogleFirebase.NoMailMergeHasBeenGeneratedSendingWillBeTerminated)
                        {
                        ExceptionCode = "Plugins-GoogleFirebase-8AB2D769",
                        ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated",
                        ResourceFileName = "GoogleFirebase",
                        ResourceGroupName = "Plugins",
                        };
            if (!PelneRexExceptions.GoogleFirebase.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.GoogleFirebase.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<GoogleFirebasePelneRexException>();    
        }
    }
}
