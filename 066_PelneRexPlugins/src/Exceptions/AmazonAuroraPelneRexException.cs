/*
 * Creates the exceptions reported by the Amazon Aurora plugin, each tagged with a resource file,
 * resource group, resource key and exception code. The constructors give every instance the
 * generic "DynamicMessage" key and the code ending in "0000000", and the two WithMessage overloads
 * keep those for free-text messages. The two named factories each read a localised message and
 * replace that key and code with their own. They attach an invariant-culture copy of the text when
 * the resource culture is not invariant, then return the result of AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// PelneRex Engage related exception class
    /// </summary>
    public class AmazonAuroraPelneRexException : PelneRexException
    {
        /// <summary>
        /// PelneRexException default constructor
        /// </summary>
        public AmazonAuroraPelneRexException() : base()
        {
            // Each constructor assigns the same four tags after its base call, so every instance
            // starts with the generic key and the "0000000" code.
            this.ResourceFileName = "AmazonAurora";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonAurora-0000000";
        }

        /// <summary>
        /// PelneRexException constructor which a message argument pass to it.
        /// </summary>
        /// <param name="message">message to be added to exception</param>
        public AmazonAuroraPelneRexException(String message) : base(message)
        {
            this.ResourceFileName = "AmazonAurora";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonAurora-0000000";
        }

        /// <summary>
        /// PelneRexException constructor which a message argument and inner argument pass to it.
        /// </summary>
        /// <param name="message">message which will be added to the exception</param>
        /// <param name="inner">inner exception</param>
        public AmazonAuroraPelneRexException(String message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "AmazonAurora";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonAurora-0000000";
        }
        
#pragma warning disable CS1591

        [ExceptionDisplay("Plugins-AmazonAurora-0000000", "0000000", "Plugins", "AmazonAurora", "WithMessage", "AmazonAuroraPelneRexException")]
        public static AmazonAuroraPelneRexException WithMessage(String message)
        {
            // A caller-supplied message skips the resource lookup, so no invariant copy is stored
            // and the generic key and code stay in place.
            return new AmazonAuroraPelneRexException(message).AddMetadata();
        }

        public static AmazonAuroraPelneRexException WithMessage(String message, Exception exception)
        {
            return new AmazonAuroraPelneRexException(message, exception).AddMetadata();
        }

        #region AmazonAurora

        /// <summary>
        /// The full code is the group, the file and the suffix from the second argument, joined by
        /// hyphens. The body sets the same code, so both must change together.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonAurora-22857481", "22857481", "Plugins", "AmazonAurora", "NoAttributeKeyValueIsSpecified", "AmazonAuroraPelneRexException")]
        public static AmazonAuroraPelneRexException NoAttributeKeyValueIsSpecified()
        {
            String dynamicValue = PelneRexExceptions.AmazonAurora.NoAttributeKeyValueIsSpecified;

            AmazonAuroraPelneRexException ex = new AmazonAuroraPelneRexException(dynamicValue);
            // These lines replace the constructor's generic key and code with this condition's
            // own.
            ex.ExceptionCode = "Plugins-AmazonAurora-22857481";
            ex.ResourceKey = "NoAttributeKeyValueIsSpecified";
            ex.ResourceFileName = "AmazonAurora";
            ex.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.AmazonAurora.Culture.IsInvariantUICulture())
            {
                // This line runs only when the culture check reports a non-invariant resource
                // culture; otherwise InvariantMessage is not assigned here.
                ex.InvariantMessage = PelneRexExceptions.AmazonAurora.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The steps are the same as in the factory above, and only the resource key and code
        /// differ. The key string must match a resource entry, or GetString returns null.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonAurora-13B37DBB", "13B37DBB", "Plugins", "AmazonAurora", "NoMapColumnIsSpecified", "AmazonAuroraPelneRexException")]
        public static AmazonAuroraPelneRexException NoMapColumnIsSpecified()
        {
            String dynamicValue = PelneRexExceptions.AmazonAurora.NoMapColumnIsSpecified;

            AmazonAuroraPelneRexException ex = new AmazonAuroraPelneRexException(dynamicValue);
            ex.ExceptionCode = "Plugins-AmazonAurora-13B37DBB";
            ex.ResourceKey = "NoMapColumnIsSpecified";
            ex.ResourceFileName = "AmazonAurora";
            ex.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.AmazonAurora.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.AmazonAurora.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        #endregion

#pragma warning restore CS1591
    }
}
