/*
 * Builds TaskManagerException instances tagged with the TaskManager file, the Shared group, a
 * resource key and an exception code. The constructors set the generic DynamicMessage key and
 * code, and WithMessage wraps caller text under those tags.
 * NoWorkflowCommandHandlerHasBeenRegistered reads a fixed text from the
 * PelneRexExceptions.TaskManager resource class and swaps in its own code and key. It adds the
 * invariant-culture text when IsInvariantUICulture returns false for that class's Culture, then
 * returns the result of AddMetadata.
 */
namespace PelneRex.Shared.Exceptions {
    using System;
    using PelneRex.Shared.Exceptions;

    public class TaskManagerException : PelneRexException {

        /// <summary>
        /// The three constructors repeat the same four tags after the base constructor runs, so a
        /// change to one value must be made in all three.
        /// </summary>
        public TaskManagerException() {
            this.ResourceFileName = "TaskManager";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-TaskManager-0000000";
        }
        
        public TaskManagerException(string message) 
            : base(message) {
            this.ResourceFileName = "TaskManager";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-TaskManager-0000000";
        }
        
        public TaskManagerException(string message, System.Exception inner) 
            : base(message, inner) {
            this.ResourceFileName = "TaskManager";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-TaskManager-0000000";
        }

        /// <summary>
        /// The attribute code is "Shared" + "-" + "TaskManager" + "-" + "0000000", the same string
        /// the constructors assign.
        /// </summary>
        [ExceptionDisplay("Shared-TaskManager-0000000", "0000000", "Shared", "TaskManager", "WithMessage", "TaskManagerException")]
        public static TaskManagerException WithMessage(string message) {
            return new TaskManagerException(message).AddMetadata<TaskManagerException>();
        }

        public static TaskManagerException WithMessage(string message, System.Exception exception) {
            return new TaskManagerException(message, exception).AddMetadata<TaskManagerException>();
        }

        [ExceptionDisplay("Shared-TaskManager-8BB10777", "8BB10777", "Shared", "TaskManager", "NoWorkflowCommandHandlerHasBeenRegistered", "TaskManagerException")]
        public static TaskManagerException NoWorkflowCommandHandlerHasBeenRegistered() {
            string message = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.TaskManager.NoWorkflowCommandHandlerHasBeenRegistered;
            // The initializer runs after the constructor, replacing the generic code and key with
            // this entry's.
            TaskManagerException exception = new TaskManagerException(message) {
                ExceptionCode = "Shared-TaskManager-8BB10777",
                ResourceKey = "NoWorkflowCommandHandlerHasBeenRegistered",
                ResourceFileName = "TaskManager",
                ResourceGroupName = "Shared",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.TaskManager.Culture)){
                // A missing invariant entry makes GetString return null, which leaves
                // InvariantMessage null.
                exception.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.TaskManager.ResourceManager.GetString("NoWorkflowCommandHandlerHasBeenRegistered", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<TaskManagerException>();
        }
    }
}
