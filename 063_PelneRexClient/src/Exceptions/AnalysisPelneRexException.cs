/*
 * Defines the client exception for the analysis area, raised with either a caller's message or one
 * of two fixed, localized messages about finding Vennset objects under the mouse point. The
 * constructors stamp the generic code "Client-Analysis-0000000" and the "DynamicMessage" key. The
 * named factories read their message from the generated resource class and give the exception its
 * own code and resource key. When that class's culture is not the invariant one, they also store
 * the invariant-culture text in InvariantMessage. Every factory ends by returning the result of
 * AddMetadata.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex;

namespace PelneRex.Client.Exceptions
{
    public class AnalysisPelneRexException : PelneRexException
    {
        public AnalysisPelneRexException()
        {
            ResourceFileName = "Analysis";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            
            ExceptionCode = "Client-Analysis-0000000";
        }

        public AnalysisPelneRexException(string message) : base(message)
        {
            ResourceFileName = "Analysis";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            
            ExceptionCode = "Client-Analysis-0000000";
        }

        public AnalysisPelneRexException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "Analysis";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            
            ExceptionCode = "Client-Analysis-0000000";
        }
        
        [ExceptionDisplay("Client-Analysis-0000000", "0000000", "Client", "Analysis", "WithMessage", "AnalysisPelneRexException")]
        public static AnalysisPelneRexException WithMessage(string message)
        {
            var result = new AnalysisPelneRexException(message);
            return result.AddMetadata();
        }

        public static AnalysisPelneRexException WithMessage(string message, System.Exception exception)
        {
            var result = new AnalysisPelneRexException(message, exception);
            return result.AddMetadata();
        }

        /// <summary>
        /// The suffix 572986F6 appears both in this attribute and in the ExceptionCode below, and
        /// the two must stay identical.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-572986F6", "572986F6", "Client", "Analysis", "FailedToDetermineOfVennsetUniverseIsUnderCurrentMousePoint", "AnalysisPelneRexException")]
        public static AnalysisPelneRexException FailedToDetermineOfVennsetUniverseIsUnderCurrentMousePoint(System.Exception exception)
        {
            
            // The localized text comes from the resource class's property, which resolves against
            // that class's Culture setting.
            var message = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Analysis.FailedToDetermineOfVennsetUniverseIsUnderCurrentMousePoint;
            // Object-initializer assignments run after the constructor body, so they replace the
            // generic code and DynamicMessage key that the constructor set.
            var result = new AnalysisPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Analysis-572986F6",
                ResourceKey = "FailedToDetermineOfVennsetUniverseIsUnderCurrentMousePoint",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client"
            };
            // When the resource culture counts as invariant, this lookup is skipped and
            // InvariantMessage is not assigned here.
            if (!global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                // The key passed to GetString must equal the ResourceKey above.
                // ResourceManager.GetString returns null for a missing key, which would leave
                // InvariantMessage null.
                result.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToDetermineOfVennsetUniverseIsUnderCurrentMousePoint", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Follows the same pattern as the previous factory but with suffix F11B9F77. The
        /// attribute, the ExceptionCode and the key strings must all agree.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-F11B9F77", "F11B9F77", "Client", "Analysis", "FailedToFindAllVennsetObjectsUnderCurrentMousePoint", "AnalysisPelneRexException")]
        public static AnalysisPelneRexException FailedToFindAllVennsetObjectsUnderCurrentMousePoint(System.Exception exception)
        {
            
            var message = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Analysis.FailedToFindAllVennsetObjectsUnderCurrentMousePoint;
            var result = new AnalysisPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Analysis-F11B9F77",
                ResourceKey = "FailedToFindAllVennsetObjectsUnderCurrentMousePoint",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client"
            };
            // This check keeps the invariant-culture lookup for cases where the localized text in
            // message may differ from the invariant text.
            if (!global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Analysis.ResourceManager.GetString("FailedToFindAllVennsetObjectsUnderCurrentMousePoint", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

    }
    
}
