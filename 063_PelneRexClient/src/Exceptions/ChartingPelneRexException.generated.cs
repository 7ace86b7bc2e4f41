/*
 * Builds exceptions for Charting failures, each recording an error code plus the resource group,
 * file and key behind its message. The constructors and WithMessage factories leave the generic
 * key "DynamicMessage" and code "Client-Charting-0000000". The two named factories load text from
 * PelneRexExceptions.Charting and swap in their own code and key. They record the
 * invariant-culture text when that class's Culture is not reported as invariant, and finish with
 * AddMetadata.
 */
using System;
using System.Text;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// User friendly error messages for Charting.
    /// </summary>
    public partial class ChartingPelneRexException : PelneRexException
    {
        /// <summary>
        /// Every constructor gives the same four defaults, which remain only on instances that no
        /// initializer changes afterwards.
        /// </summary>
        public ChartingPelneRexException()
        {
            ResourceFileName = "Charting";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Charting-0000000";
        }

        public ChartingPelneRexException(string message) : base(message)
        {
            ResourceFileName = "Charting";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Charting-0000000";
        }

        public ChartingPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Charting";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Charting-0000000";
        }
        #pragma warning disable CS0618 // Type or member is obsolete
        [ExceptionDisplay("Client-Charting-0000000", "0000000", "Client", "Charting", "WithMessage", "ChartingPelneRexException")]
        public static ChartingPelneRexException WithMessage(string message)
        {
            return new ChartingPelneRexException(message).AddMetadata<ChartingPelneRexException>();
        }

        public static ChartingPelneRexException WithMessage(string message, Exception exception)
        {
            return new ChartingPelneRexException(message, exception).AddMetadata<ChartingPelneRexException>();
        }
        #pragma warning restore CS0618 // Type or member is obsolete
        /// <summary>
        /// "Client", "Charting" and the suffix "439FE09E" joined by hyphens give
        /// "Client-Charting-439FE09E", which the initializer below repeats as ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Client-Charting-439FE09E", "439FE09E", "Client", "Charting", "FailedToHandleChangeInStateresults", "ChartingPelneRexException")]
        public static ChartingPelneRexException FailedToHandleChangeInStateresults(Exception exception)
        {
            var message = PelneRexExceptions.Charting.FailedToHandleChangeInStateresults;
            // The initializer runs after the constructor, replacing "DynamicMessage" and the
            // 0000000 code with this factory's key and code.
            var result = new ChartingPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Charting-439FE09E",
                ResourceKey = "FailedToHandleChangeInStateresults",
                ResourceFileName = "Charting",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Charting.Culture.IsInvariantUICulture())
            {
                // A missing entry under this name makes GetString return null, which would then be
                // stored as InvariantMessage.
                result.InvariantMessage = PelneRexExceptions.Charting.ResourceManager.GetString("FailedToHandleChangeInStateresults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ChartingPelneRexException>();
        }

        [ExceptionDisplay("Client-Charting-2B39549F", "2B39549F", "Client", "Charting", "FailedToHandleChangeInStateresultsUpdate", "ChartingPelneRexException")]
        public static ChartingPelneRexException FailedToHandleChangeInStateresultsUpdate(Exception exception)
        {
            // Reads the property named like the key FailedToHandleChangeInStateresultsUpdate, so
            // the text and the recorded ResourceKey come from one entry.
            var message = PelneRexExceptions.Charting.FailedToHandleChangeInStateresultsUpdate;
            var result = new ChartingPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Charting-2B39549F",
                ResourceKey = "FailedToHandleChangeInStateresultsUpdate",
                ResourceFileName = "Charting",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Charting.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Charting.ResourceManager.GetString("FailedToHandleChangeInStateresultsUpdate", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The value AddMetadata returns, typed as ChartingPelneRexException, is what the
            // caller receives.
            return result.AddMetadata<ChartingPelneRexException>();
        }
    }
}
