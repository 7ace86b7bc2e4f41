/*
 * Builds user-facing errors for the Amazon Redshift Spectrum connector from the
 * UserExceptions.AmazonRedshiftSpectrum resource class. Constructors set the DynamicMessage key
 * and the code Plugins-AmazonRedshiftSpectrum-0000000. WithMessage keeps these, and
 * RequiresPrimaryKeyTobeConfigured swaps in its own key and code. That factory formats its one
 * argument into the localized template. When the resource culture is not invariant, it also
 * formats the argument into the invariant template, then returns the AddMetadata result.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions
{
    public class AmazonRedshiftSpectrumUserException : UserException
    {
        public AmazonRedshiftSpectrumUserException() : base()
        {
            this.ResourceFileName = "AmazonRedshiftSpectrum";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonRedshiftSpectrum-0000000";
        }

        public AmazonRedshiftSpectrumUserException(string message) : base(message)
        {
            this.ResourceFileName = "AmazonRedshiftSpectrum";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonRedshiftSpectrum-0000000";
        }

        /// <summary>
        /// The cause passes to the base constructor as the inner exception.
        /// </summary>
        public AmazonRedshiftSpectrumUserException(string message, System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "AmazonRedshiftSpectrum";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AmazonRedshiftSpectrum-0000000";
        }

        /// <summary>
        /// The attribute values must match the code, group, resource file and type that this
        /// factory produces.
        /// </summary>
        [ExceptionDisplay(
            "Plugins-AmazonRedshiftSpectrum-0000000",
            "0000000",
            "Plugins",
            "AmazonRedshiftSpectrum",
            "WithMessage",
            "AmazonRedshiftSpectrumUserException")]
        public static AmazonRedshiftSpectrumUserException WithMessage(string message)
        {
            return new AmazonRedshiftSpectrumUserException(message).AddMetadata<AmazonRedshiftSpectrumUserException>();
        }

        public static AmazonRedshiftSpectrumUserException WithMessage(string message, System.Exception exception)
        {
            return new AmazonRedshiftSpectrumUserException(message, exception).AddMetadata<AmazonRedshiftSpectrumUserException>();
        }
        [ExceptionDisplay(
            "Plugins-AmazonRedshiftSpectrum-509B6929",
            "509B6929",
            "Plugins",
            "AmazonRedshiftSpectrum",
            "RequiresPrimaryKeyTobeConfigured",
            "AmazonRedshiftSpectrumUserException")]
        public static AmazonRedshiftSpectrumUserException RequiresPrimaryKeyTobeConfigured(object arg0)
        {
            // arg0 is formatted with string.Format: arg0 = 12 puts "12" where the template has
            // {0}, and a null arg0 leaves that spot empty.
            string message = string.Format(UserExceptions.AmazonRedshiftSpectrum.RequiresPrimaryKeyTobeConfigured, arg0);
            AmazonRedshiftSpectrumUserException exception = new AmazonRedshiftSpectrumUserException(message)
            {
                ExceptionCode = "Plugins-AmazonRedshiftSpectrum-509B6929",
                ResourceKey = "RequiresPrimaryKeyTobeConfigured",
                ResourceFileName = "AmazonRedshiftSpectrum",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.AmazonRedshiftSpectrum.Culture.IsInvariantUICulture())
            {
                // Uses the same arg0 so the invariant text matches the localized one; a missing
                // invariant key makes GetString return null and string.Format throw
                // ArgumentNullException.
                exception.InvariantMessage = string.Format(UserExceptions.AmazonRedshiftSpectrum.ResourceManager.GetString("RequiresPrimaryKeyTobeConfigured", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // This is the final step, so AddMetadata sees the assigned code and key.
            return exception.AddMetadata<AmazonRedshiftSpectrumUserException>();
        }
    }
}
