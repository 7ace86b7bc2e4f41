/*
 * Builds the exception type for the Amazon Athena plugin, tagging each instance with a resource
 * file, resource group, resource key and exception code. The constructors set the generic
 * "DynamicMessage" key and the code ending in "0000000". WithMessage keeps those defaults for
 * caller text, while the named factory replaces them with its own and adds an invariant-culture
 * copy of the message. Every factory returns the object produced by AddMetadata.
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
    public class AmazonAthenaPelneRexException : PelneRexException
    {
        /// <summary>
        /// PelneRexException default constructor
        /// </summary>
        public AmazonAthenaPelneRexException() : base()
        {
            // These are set after the base constructor has run, so they replace anything it
            // assigned; each constructor repeats the same block.
            this.ResourceFileName = "AmazonAthena";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonAthena-0000000";
        }

        /// <summary>
        /// PelneRexException constructor which a message argument pass to it.
        /// </summary>
        /// <param name="message">message to be added to exception</param>
        public AmazonAthenaPelneRexException(String message) : base(message)
        {
            this.ResourceFileName = "AmazonAthena";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonAthena-0000000";
        }

        /// <summary>
        /// PelneRexException constructor which a message argument and inner argument pass to it.
        /// </summary>
        /// <param name="message">message which will be added to the exception</param>
        /// <param name="inner">inner exception</param>
        public AmazonAthenaPelneRexException(String message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "AmazonAthena";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonAthena-0000000";
        }
        
#pragma warning disable CS1591

        /// <summary>
        /// The arguments mirror what the method sets (full code, its suffix, group, file, method
        /// name and type name), so a change to a code must be made in both places.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonAthena-0000000", "0000000", "Plugins", "AmazonAthena", "WithMessage", "AmazonAthenaPelneRexException")]
        public static AmazonAthenaPelneRexException WithMessage(String message)
        {
            return new AmazonAthenaPelneRexException(message).AddMetadata();
        }

        public static AmazonAthenaPelneRexException WithMessage(String message, Exception exception)
        {
            return new AmazonAthenaPelneRexException(message, exception).AddMetadata();
        }

        #region AmazonAthena

        [ExceptionDisplay("Plugins-AmazonAthena-E08B0BC9", "E08B0BC9", "Plugins", "AmazonAthena", "AmazonAthenaDatabaseAccessIsNull", "AmazonAthenaPelneRexException")]
        public static AmazonAthenaPelneRexException AmazonAthenaDatabaseAccessIsNull()
        {
            // The message is read from the generated resource class at its current culture, and
            // the one-argument constructor then takes it, so this exception has no inner
            // exception.
            String dynamicValue = PelneRexExceptions.AmazonAthena.AmazonAthenaDatabaseAccessIsNull;

            AmazonAthenaPelneRexException ex = new AmazonAthenaPelneRexException(dynamicValue);
            ex.ExceptionCode = "Plugins-AmazonAthena-E08B0BC9";
            ex.ResourceKey = "AmazonAthenaDatabaseAccessIsNull";
            ex.ResourceFileName = "AmazonAthena";
            ex.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.AmazonAthena.Culture.IsInvariantUICulture())
            {
                // GetString returns null here if the key is missing, because this literal key
                // string is not checked at compile time the way the property read above is.
                ex.InvariantMessage = PelneRexExceptions.AmazonAthena.ResourceManager.GetString("AmazonAthenaDatabaseAccessIsNull", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        #endregion

#pragma warning restore CS1591
    }
}
