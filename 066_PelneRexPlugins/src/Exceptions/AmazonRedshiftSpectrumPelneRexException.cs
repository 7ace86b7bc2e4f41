/*
 * Defines the exception type for the AmazonRedshiftSpectrum plugin area. Every constructor gives
 * the instance the same resource file, group, key and code, and the WithMessage factories build
 * one from the caller's text and return it through AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class AmazonRedshiftSpectrumPelneRexException : PelneRexException
    {
        public AmazonRedshiftSpectrumPelneRexException()
            : base()
        {
            // These assignments run after the base constructor, so they replace any values it set;
            // each constructor repeats them so that every path ends with the code
            // Plugins-AmazonRedshiftSpectrum-0000000.
            ResourceFileName = "AmazonRedshiftSpectrum";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AmazonRedshiftSpectrum-0000000";
        }
        public AmazonRedshiftSpectrumPelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "AmazonRedshiftSpectrum";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AmazonRedshiftSpectrum-0000000";
        }
        public AmazonRedshiftSpectrumPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "AmazonRedshiftSpectrum";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AmazonRedshiftSpectrum-0000000";
        }

        [ExceptionDisplay("Plugins-AmazonRedshiftSpectrum-0000000", "0000000", "Plugins", "AmazonRedshiftSpectrum", "WithMessage", "AmazonRedshiftSpectrumPelneRexException")]
        public static AmazonRedshiftSpectrumPelneRexException WithMessage(string message)
        {
            // The caller's text becomes the message as given, with no resource lookup, so
            // ResourceKey keeps the DynamicMessage value set by the constructor.
            var ex = new AmazonRedshiftSpectrumPelneRexException(message);
            return ex.AddMetadata();
        }

        public static AmazonRedshiftSpectrumPelneRexException WithMessage(string message, Exception exception)
        {
            var ex = new AmazonRedshiftSpectrumPelneRexException(message, exception);
            return ex.AddMetadata();
        }

    }

}
