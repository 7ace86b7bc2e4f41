/*
 * Builds client-side exceptions for the Charting area, each tagged with a code, a resource key, a
 * resource file name and a resource group name. The constructors stamp the DynamicMessage key and
 * the code ending in 0000000, which the WithMessage factories keep for caller-supplied text. The
 * two named factories instead take their message from PelneRexExceptions.Charting, overwrite the
 * code and key, and add the invariant-culture text when the resource culture is not invariant.
 * Every factory passes the object through AddMetadata and returns the result.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Every code string set in this class has the form Client-Charting-suffix, with the same
    /// suffix repeated as the second ExceptionDisplay argument.
    /// </summary>
    public class ChartingPelneRexException : PelneRexException
    {
        public ChartingPelneRexException()
            : base()
        {
            this.ResourceFileName = "Charting";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Charting-0000000";
        }

        public ChartingPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "Charting";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Charting-0000000";
        }

        /// <summary>
        /// The named factories use this overload to keep the caught exception as inner.
        /// </summary>
        public ChartingPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Charting";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Charting-0000000";
        }

        [ExceptionDisplay("Client-Charting-0000000", "0000000", "Client", "Charting", "WithMessage", "ChartingPelneRexException")]
        public static ChartingPelneRexException WithMessage(string message)
        {
            // The caller's text is used as is: no resource lookup, and this class sets no
            // InvariantMessage.
            return new ChartingPelneRexException(message).AddMetadata();
        }

        public static ChartingPelneRexException WithMessage(string message, Exception exception)
        {
            return new ChartingPelneRexException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Client-Charting-439FE09E", "439FE09E", "Client", "Charting", "FailedToHandleChangeInStateresults", "ChartingPelneRexException")]
        public static ChartingPelneRexException FailedToHandleChangeInStateresults(Exception exception)
        {
            // For example, FailedToHandleChangeInStateresults(inner) yields ExceptionCode
            // Client-Charting-439FE09E, ResourceKey FailedToHandleChangeInStateresults, and inner
            // passed to the base constructor.
            var ex = new ChartingPelneRexException(PelneRexExceptions.Charting.FailedToHandleChangeInStateresults, exception);
            ex.ExceptionCode = "Client-Charting-439FE09E";
            ex.ResourceKey = "FailedToHandleChangeInStateresults";
            ex.ResourceFileName = "Charting";
            ex.ResourceGroupName = "Client";
            // The invariant text is fetched only when IsInvariantUICulture returns false for the
            // resource class's Culture.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Charting.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Charting.ResourceManager.GetString("FailedToHandleChangeInStateresults", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last, after the code, the keys and any invariant message are
            // set.
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Client-Charting-2B39549F", "2B39549F", "Client", "Charting", "FailedToHandleChangeInStateresultsUpdate", "ChartingPelneRexException")]
        public static ChartingPelneRexException FailedToHandleChangeInStateresultsUpdate(Exception exception)
        {
            // The steps match the factory above, with suffix 2B39549F; the resource property,
            // ResourceKey and the GetString name share one literal.
            var ex = new ChartingPelneRexException(PelneRexExceptions.Charting.FailedToHandleChangeInStateresultsUpdate, exception);
            ex.ExceptionCode = "Client-Charting-2B39549F";
            ex.ResourceKey = "FailedToHandleChangeInStateresultsUpdate";
            ex.ResourceFileName = "Charting";
            ex.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Charting.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Charting.ResourceManager.GetString("FailedToHandleChangeInStateresultsUpdate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
