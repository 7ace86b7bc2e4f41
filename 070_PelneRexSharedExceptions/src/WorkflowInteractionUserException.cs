/*
 * Creates user-facing exceptions for workflow interactions, each tagged with an exception code,
 * resource key, resource file name and resource group. The constructors apply a generic
 * DynamicMessage tag to whatever text the caller supplies. The static factories instead read text
 * from the WorkflowInteraction resource class, optionally fill in one argument, and overwrite the
 * tags through object initializers. They also add an invariant-culture copy of the text when that
 * class's Culture is not judged invariant. Every factory passes its exception through AddMetadata
 * before returning it, and each ExceptionDisplay attribute repeats the code and names the factory
 * it describes.
 */
using PelneRex.Shared.Exceptions.Globalization.UserExceptions;
using System;
using System.Text;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Inherits its message and tag properties from UserException; the four tags set in each
    /// constructor are plain assignments that run after the base constructor.
    /// </summary>
    public class WorkflowInteractionUserException : UserException
    {
        public WorkflowInteractionUserException()
        {
            // These four values are duplicated in all three constructors and in the WithMessage
            // attribute, so a change to one must be made in all of them to keep the code
            // consistent.
            this.ResourceFileName  = "WorkflowInteraction";
            this.ResourceGroupName = "Shared";
            this.ResourceKey       = "DynamicMessage";
            this.ExceptionCode     = "Shared-WorkflowInteraction-0000000";
        }

        /// <summary>
        /// Passes the text to the base constructor unchanged; no resource lookup or formatting
        /// happens, so braces in the message are not treated as placeholders.
        /// </summary>
        public WorkflowInteractionUserException(string message) : base(message)
        {
            this.ResourceFileName  = "WorkflowInteraction";
            this.ResourceGroupName = "Shared";
            this.ResourceKey       = "DynamicMessage";
            this.ExceptionCode     = "Shared-WorkflowInteraction-0000000";
        }

        /// <summary>
        /// Like the single-text constructor, but also forwards the inner exception to the base
        /// constructor.
        /// </summary>
        public WorkflowInteractionUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName  = "WorkflowInteraction";
            this.ResourceGroupName = "Shared";
            this.ResourceKey       = "DynamicMessage";
            this.ExceptionCode     = "Shared-WorkflowInteraction-0000000";
        }

        /// <summary>
        /// The attribute's arguments, in order: the full code, its suffix, the group, the resource
        /// file, the method name and the type name; the full code is group, file and suffix joined
        /// by hyphens.
        /// </summary>
        [ExceptionDisplay("Shared-WorkflowInteraction-0000000", "0000000", "Shared", "WorkflowInteraction", nameof(WithMessage), nameof(WorkflowInteractionUserException))]
        public static WorkflowInteractionUserException WithMessage(string message)
        {
            return new WorkflowInteractionUserException(message).AddMetadata();
        }

        /// <summary>
        /// Carries no ExceptionDisplay attribute, unlike the single-argument overload, though it
        /// yields the same code and tags.
        /// </summary>
        public static WorkflowInteractionUserException WithMessage(string message, Exception exception)
        {
            return new WorkflowInteractionUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Takes no arguments, so the resource text is used as-is for both messages.
        /// </summary>
        [ExceptionDisplay("Shared-WorkflowInteraction-C4BCA94D", "C4BCA94D", "Shared", "WorkflowInteraction", nameof(AnotherRequestAlreadyBeenMade), nameof(WorkflowInteractionUserException))]
        public static  WorkflowInteractionUserException AnotherRequestAlreadyBeenMade()
        {
             var message0 = PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.AnotherRequestAlreadyBeenMade;
             // Object initializers run after the constructor, so these values replace the
             // DynamicMessage defaults; ResourceKey is nameof the method, so the method name must
             // stay equal to the resource entry name for the key to point at the right text.
             var finalExceptionUsingResource = new WorkflowInteractionUserException(message0){ ExceptionCode = "Shared-WorkflowInteraction-C4BCA94D", ResourceKey = nameof(AnotherRequestAlreadyBeenMade), ResourceFileName = "WorkflowInteraction", ResourceGroupName = "Shared"};
             // The invariant copy is fetched only when the resource class's Culture is not
             // reported as invariant; otherwise InvariantMessage keeps whatever value the base
             // class gives it.
             if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.Culture.IsInvariantUICulture())
             {     finalExceptionUsingResource.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.ResourceManager.GetString(nameof(AnotherRequestAlreadyBeenMade), System.Globalization.CultureInfo.InvariantCulture); }       
 // AddMetadata is called only after code, tags and both messages are set, and its result is what
 // the caller receives.
 return finalExceptionUsingResource.AddMetadata();
        }

        [ExceptionDisplay("Shared-WorkflowInteraction-689C6788", "689C6788", "Shared", "WorkflowInteraction", nameof(TicketInsertIntoFoundLongerActive), nameof(WorkflowInteractionUserException))]
        public static  WorkflowInteractionUserException TicketInsertIntoFoundLongerActive(object arg0)
        {
             // string.Format swaps {0} for arg0's text: arg0 = 42 puts "42" in its place, and a
             // null arg0 becomes an empty string; a resource text with {1} or higher throws
             // FormatException.
             var message0 = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.TicketInsertIntoFoundLongerActive, arg0);
             var finalExceptionUsingResource = new WorkflowInteractionUserException(message0){ ExceptionCode = "Shared-WorkflowInteraction-689C6788", ResourceKey = nameof(TicketInsertIntoFoundLongerActive), ResourceFileName = "WorkflowInteraction", ResourceGroupName = "Shared"};
             // The same arg0 is formatted into the invariant text, so both messages carry the same
             // value; if GetString returns null for this key, string.Format throws
             // ArgumentNullException.
             if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.Culture.IsInvariantUICulture())
             {     finalExceptionUsingResource.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.ResourceManager.GetString(nameof(TicketInsertIntoFoundLongerActive), System.Globalization.CultureInfo.InvariantCulture), arg0); }       
 return finalExceptionUsingResource.AddMetadata();
        }

        /// <summary>
        /// Same shape as TicketInsertIntoFoundLongerActive, differing only in the resource entry
        /// and the code suffix 8DDE8BE1.
        /// </summary>
        [ExceptionDisplay("Shared-WorkflowInteraction-8DDE8BE1", "8DDE8BE1", "Shared", "WorkflowInteraction", nameof(TicketQueueEmptyTask), nameof(WorkflowInteractionUserException))]
        public static  WorkflowInteractionUserException TicketQueueEmptyTask(object arg0)
        {
             var message0 = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.TicketQueueEmptyTask, arg0);
             var finalExceptionUsingResource = new WorkflowInteractionUserException(message0){ ExceptionCode = "Shared-WorkflowInteraction-8DDE8BE1", ResourceKey = nameof(TicketQueueEmptyTask), ResourceFileName = "WorkflowInteraction", ResourceGroupName = "Shared"};
             if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.Culture.IsInvariantUICulture())
             {     finalExceptionUsingResource.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.ResourceManager.GetString(nameof(TicketQueueEmptyTask), System.Globalization.CultureInfo.InvariantCulture), arg0); }       
 return finalExceptionUsingResource.AddMetadata();
        }

        /// <summary>
        /// Same one-argument pattern; its code suffix 41E8CAC3 must stay paired with the
        /// TicketTaskExpiredBefore resource entry in both the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Shared-WorkflowInteraction-41E8CAC3", "41E8CAC3", "Shared", "WorkflowInteraction", nameof(TicketTaskExpiredBefore), nameof(WorkflowInteractionUserException))]
        public static  WorkflowInteractionUserException TicketTaskExpiredBefore(object arg0)
        {
             var message0 = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.TicketTaskExpiredBefore, arg0);
             var finalExceptionUsingResource = new WorkflowInteractionUserException(message0){ ExceptionCode = "Shared-WorkflowInteraction-41E8CAC3", ResourceKey = nameof(TicketTaskExpiredBefore), ResourceFileName = "WorkflowInteraction", ResourceGroupName = "Shared"};
             if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.Culture.IsInvariantUICulture())
             {     finalExceptionUsingResource.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.ResourceManager.GetString(nameof(TicketTaskExpiredBefore), System.Globalization.CultureInfo.InvariantCulture), arg0); }       
 return finalExceptionUsingResource.AddMetadata();
        }

        /// <summary>
        /// Same one-argument pattern with suffix 2DDE7F9F; the attribute and the initializer each
        /// hold the code, so both need changing together.
        /// </summary>
        [ExceptionDisplay("Shared-WorkflowInteraction-2DDE7F9F", "2DDE7F9F", "Shared", "WorkflowInteraction", nameof(TicketTaskFound), nameof(WorkflowInteractionUserException))]
        public static  WorkflowInteractionUserException TicketTaskFound(object arg0)
        {
             var message0 = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.TicketTaskFound, arg0);
             var finalExceptionUsingResource = new WorkflowInteractionUserException(message0){ ExceptionCode = "Shared-WorkflowInteraction-2DDE7F9F", ResourceKey = nameof(TicketTaskFound), ResourceFileName = "WorkflowInteraction", ResourceGroupName = "Shared"};
             if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.Culture.IsInvariantUICulture())
             {     finalExceptionUsingResource.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.ResourceManager.GetString(nameof(TicketTaskFound), System.Globalization.CultureInfo.InvariantCulture), arg0); }       
 return finalExceptionUsingResource.AddMetadata();
        }

        /// <summary>
        /// Same one-argument pattern with suffix 190CF2B1, formatting arg0 into both the localized
        /// and the invariant text.
        /// </summary>
        [ExceptionDisplay("Shared-WorkflowInteraction-190CF2B1", "190CF2B1", "Shared", "WorkflowInteraction", nameof(TicketTaskLongerAvailable), nameof(WorkflowInteractionUserException))]
        public static  WorkflowInteractionUserException TicketTaskLongerAvailable(object arg0)
        {
             var message0 = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.TicketTaskLongerAvailable, arg0);
             var finalExceptionUsingResource = new WorkflowInteractionUserException(message0){ ExceptionCode = "Shared-WorkflowInteraction-190CF2B1", ResourceKey = nameof(TicketTaskLongerAvailable), ResourceFileName = "WorkflowInteraction", ResourceGroupName = "Shared"};
             if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.Culture.IsInvariantUICulture())
             {     finalExceptionUsingResource.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.ResourceManager.GetString(nameof(TicketTaskLongerAvailable), System.Globalization.CultureInfo.InvariantCulture), arg0); }       
 return finalExceptionUsingResource.AddMetadata();
        }

        [ExceptionDisplay("Shared-WorkflowInteraction-506481B7", "506481B7", "Shared", "WorkflowInteraction", nameof(TriggerCannotFound), nameof(WorkflowInteractionUserException))]
        public static  WorkflowInteractionUserException TriggerCannotFound()
        {
             // Taken without string.Format, so any braces in the resource text stay literal, as in
             // AnotherRequestAlreadyBeenMade.
             var message0 = PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.TriggerCannotFound;
             var finalExceptionUsingResource = new WorkflowInteractionUserException(message0){ ExceptionCode = "Shared-WorkflowInteraction-506481B7", ResourceKey = nameof(TriggerCannotFound), ResourceFileName = "WorkflowInteraction", ResourceGroupName = "Shared"};
             if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.Culture.IsInvariantUICulture())
             {     finalExceptionUsingResource.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction.ResourceManager.GetString(nameof(TriggerCannotFound), System.Globalization.CultureInfo.InvariantCulture); }       
 return finalExceptionUsingResource.AddMetadata();
        }
    }
}
