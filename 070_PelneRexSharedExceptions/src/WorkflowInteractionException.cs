/*
 * Builds WorkflowInteractionException instances on the same pattern as the other exception types,
 * with WorkflowInteraction as the resource file and Shared as the group. The constructors set
 * default tags, and WithMessage keeps the caller's text. The other factories read templates from
 * PelneRexExceptions.WorkflowInteraction, fill any placeholders, overwrite the tags and, when that
 * class's culture is not invariant, add an invariant-culture copy before returning through
 * AddMetadata.
 */
namespace PelneRex.Shared.Exceptions
{
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Exceptions.Globalization;
    using System;
    
    
    /// <summary>
    /// An instance built through any of the three constructors carries code
    /// Shared-WorkflowInteraction-0000000 and key DynamicMessage until a factory initializer
    /// replaces them.
    /// </summary>
    public class WorkflowInteractionException : PelneRexException
    {
        public WorkflowInteractionException() : 
                base()
        {
            // These assignments run after the base constructor, so they decide the tags whatever
            // the base sets.
            this.ResourceFileName = "WorkflowInteraction";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-WorkflowInteraction-0000000";
        }
        
        public WorkflowInteractionException(string message) : 
                base(message)
        {
            this.ResourceFileName = "WorkflowInteraction";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-WorkflowInteraction-0000000";
        }
        
        /// <summary>
        /// The inner exception goes to the base unchanged. The two-argument WithMessage relies on
        /// this overload.
        /// </summary>
        public WorkflowInteractionException(string message, System.Exception inner) : 
                base(message, inner)
        {
            this.ResourceFileName = "WorkflowInteraction";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-WorkflowInteraction-0000000";
        }

        [ExceptionDisplay("Shared-WorkflowInteraction-0000000", "0000000", "Shared", "WorkflowInteraction", "WithMessage", "WorkflowInteractionException")]
        public static WorkflowInteractionException WithMessage(string message)
        {
            // The text goes in verbatim with the default code and key, and InvariantMessage is
            // left untouched.
            return new WorkflowInteractionException(message)
                .AddMetadata<WorkflowInteractionException>();
        }
        
        /// <summary>
        /// Like its counterpart in the other exception type, this overload has no ExceptionDisplay
        /// attribute.
        /// </summary>
        public static WorkflowInteractionException WithMessage(string message, System.Exception exception)
        {
            return new WorkflowInteractionException(message, exception)
                .AddMetadata<WorkflowInteractionException>();
        }

        [ExceptionDisplay("Shared-WorkflowInteraction-DCD5AA1D", "DCD5AA1D", "Shared", "WorkflowInteraction", "DataWorkflowNotFoundInTable", "WorkflowInteractionException")]
        public static WorkflowInteractionException DataWorkflowNotFoundInTable()
        {
            var message = PelneRexExceptions.WorkflowInteraction.DataWorkflowNotFoundInTable;
            // The initializer runs after the constructor and replaces the defaults with this
            // entry's code and key, which match the attribute above.
            var exception = new WorkflowInteractionException(message) { ExceptionCode = "Shared-WorkflowInteraction-DCD5AA1D", ResourceKey = "DataWorkflowNotFoundInTable", ResourceFileName = "WorkflowInteraction", ResourceGroupName = "Shared" };
            // The invariant copy is fetched only when the resource culture is not invariant.
            // Otherwise the localized text already is the invariant text.
            if (!( PelneRexExceptions.WorkflowInteraction.Culture.IsInvariantUICulture() )) { exception.InvariantMessage = PelneRexExceptions.WorkflowInteraction.ResourceManager.GetString("DataWorkflowNotFoundInTable", System.Globalization.CultureInfo.InvariantCulture); }
            return exception.AddMetadata<WorkflowInteractionException>();
        }

        [ExceptionDisplay("Shared-WorkflowInteraction-2274A15A", "2274A15A", "Shared", "WorkflowInteraction", "InitialiseDataWorkflowActivityName", "WorkflowInteractionException")]
        public static WorkflowInteractionException InitialiseDataWorkflowActivityName(object arg0)
        {
            // arg0 fills {0} of the template, and a null arg0 renders as empty text. A null
            // template from a missing resource makes string.Format throw.
            var message = string.Format(PelneRexExceptions.WorkflowInteraction.InitialiseDataWorkflowActivityName, arg0);
            var exception = new WorkflowInteractionException(message) { ExceptionCode = "Shared-WorkflowInteraction-2274A15A", ResourceKey = "InitialiseDataWorkflowActivityName", ResourceFileName = "WorkflowInteraction", ResourceGroupName = "Shared" };
            // The same arg0 goes into the invariant template so both texts agree.
            if (!( PelneRexExceptions.WorkflowInteraction.Culture.IsInvariantUICulture() )) { exception.InvariantMessage = string.Format(PelneRexExceptions.WorkflowInteraction.ResourceManager.GetString("InitialiseDataWorkflowActivityName", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<WorkflowInteractionException>();
        }

        [ExceptionDisplay("Shared-WorkflowInteraction-6F7A8A3E", "6F7A8A3E", "Shared", "WorkflowInteraction", "InterimResultsReturnedAsNull", "WorkflowInteractionException")]
        public static WorkflowInteractionException InterimResultsReturnedAsNull()
        {
            var message = PelneRexExceptions.WorkflowInteraction.InterimResultsReturnedAsNull;
            // There are no arguments, so the template is taken as it is.
            var exception = new WorkflowInteractionException(message) { ExceptionCode = "Shared-WorkflowInteraction-6F7A8A3E", ResourceKey = "InterimResultsReturnedAsNull", ResourceFileName = "WorkflowInteraction", ResourceGroupName = "Shared" };
            if (!( PelneRexExceptions.WorkflowInteraction.Culture.IsInvariantUICulture() )) { exception.InvariantMessage = PelneRexExceptions.WorkflowInteraction.ResourceManager.GetString("InterimResultsReturnedAsNull", System.Globalization.CultureInfo.InvariantCulture); }
            return exception.AddMetadata<WorkflowInteractionException>();
        }

        [ExceptionDisplay("Shared-WorkflowInteraction-95B7C23", "95B7C23", "Shared", "WorkflowInteraction", "NoReportingMetricsProvided", "WorkflowInteractionException")]
        public static WorkflowInteractionException NoReportingMetricsProvided()
        {
            var message = PelneRexExceptions.WorkflowInteraction.NoReportingMetricsProvided;
            // The code string here matches the attribute's first argument character for character,
            // and an edit must keep them equal.
            var exception = new WorkflowInteractionException(message) { ExceptionCode = "Shared-WorkflowInteraction-95B7C23", ResourceKey = "NoReportingMetricsProvided", ResourceFileName = "WorkflowInteraction", ResourceGroupName = "Shared" };
            if (!( PelneRexExceptions.WorkflowInteraction.Culture.IsInvariantUICulture() )) { exception.InvariantMessage = PelneRexExceptions.WorkflowInteraction.ResourceManager.GetString("NoReportingMetricsProvided", System.Globalization.CultureInfo.InvariantCulture); }
            return exception.AddMetadata<WorkflowInteractionException>();
        }

        [ExceptionDisplay("Shared-WorkflowInteraction-65AC451", "65AC451", "Shared", "WorkflowInteraction", "WorkflowHostIDNotFound", "WorkflowInteractionException")]
        public static WorkflowInteractionException WorkflowHostIDNotFound(object arg0)
        {
            // arg0 is rendered through string.Format into the localized template, and again below
            // into the invariant one.
            var message = string.Format(PelneRexExceptions.WorkflowInteraction.WorkflowHostIDNotFound, arg0);
            var exception = new WorkflowInteractionException(message) { ExceptionCode = "Shared-WorkflowInteraction-65AC451", ResourceKey = "WorkflowHostIDNotFound", ResourceFileName = "WorkflowInteraction", ResourceGroupName = "Shared" };
            if (!( PelneRexExceptions.WorkflowInteraction.Culture.IsInvariantUICulture() )) { exception.InvariantMessage = string.Format(PelneRexExceptions.WorkflowInteraction.ResourceManager.GetString("WorkflowHostIDNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            // AddMetadata is called last, after every tag and the optional invariant text are set,
            // and its result is what callers receive.
            return exception.AddMetadata<WorkflowInteractionException>();
        }
    }
}
