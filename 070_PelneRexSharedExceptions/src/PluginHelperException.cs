/*
 * Creates PluginHelperException instances tagged with codes and keys from the PluginHelper
 * resource set of the Shared group. The constructors and WithMessage keep the DynamicMessage key
 * and the code ending in 0000000. The named factories read their own entries, retag the instance,
 * and add invariant-culture text when the resource culture is not invariant, then return the
 * result of AddMetadata. One of them also wraps a caller-supplied exception as the cause.
 */
using PelneRex.Shared.Exceptions.Globalization;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Shared.Exceptions
{
    public class PluginHelperException : PelneRexException
    {
        /// <summary>
        /// All three constructors set the same identifiers, so the file name, group and default
        /// code must be kept identical across them.
        /// </summary>
        public PluginHelperException()
        {
            this.ResourceFileName = "PluginHelper";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-PluginHelper-0000000";
        }
        public PluginHelperException(string message) : base(message)
        {
            this.ResourceFileName = "PluginHelper";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-PluginHelper-0000000";
        }
        public PluginHelperException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "PluginHelper";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-PluginHelper-0000000";
        }
        [ExceptionDisplay("Shared-PluginHelper-0000000", "0000000", "Shared", "PluginHelper", "WithMessage", "PluginHelperException")]
        public static PluginHelperException WithMessage(string message)
        {
            return new PluginHelperException(message).AddMetadata();
        }
        /// <summary>
        /// The wrapped cause is passed through the base constructor. The resource key stays
        /// DynamicMessage because the text is free-form.
        /// </summary>
        public static PluginHelperException WithMessage(string message, Exception exception)
        {
            return new PluginHelperException(message, exception).AddMetadata();
        }
        /// <summary>
        /// The attribute's code and method name repeat the body's literals, so a rename has to
        /// touch both.
        /// </summary>
        [ExceptionDisplay("Shared-PluginHelper-F12E722D", "F12E722D", "Shared", "PluginHelper", "FailedToLoadPluginFrom", "PluginHelperException")]
        public static PluginHelperException FailedToLoadPluginFrom(Exception exception, object arg0, object arg1)
        {
            // Example: calling FailedToLoadPluginFrom(ex, "A.dll", "Loader") puts "A.dll" at {0}
            // and "Loader" at {1}. Both values are formatted with the current culture.
            var message = string.Format(PelneRexExceptions.PluginHelper.FailedToLoadPluginFrom, arg0, arg1);
            // The parameter name exception is already taken by the cause, so the new instance is
            // exception2. The cause is attached through the two-argument constructor and becomes
            // the inner exception.
            var exception2 = new PluginHelperException(message, exception);
            exception2.ExceptionCode = "Shared-PluginHelper-F12E722D";
            exception2.ResourceKey = "FailedToLoadPluginFrom";
            exception2.ResourceFileName = "PluginHelper";
            exception2.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.PluginHelper.Culture.IsInvariantUICulture())
            {
                // The invariant text uses the same two arguments. A pattern with fewer
                // placeholders simply ignores the extra ones, while one that refers to a missing
                // index throws FormatException.
                exception2.InvariantMessage = string.Format(PelneRexExceptions.PluginHelper.ResourceManager.GetString("FailedToLoadPluginFrom", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            // The inner exception set at construction is still attached when AddMetadata runs.
            return exception2.AddMetadata();
        }
        [ExceptionDisplay("Shared-PluginHelper-401CC70E", "401CC70E", "Shared", "PluginHelper", "PluginRequestedDoesNotExistInAssemblyProvided", "PluginHelperException")]
        public static PluginHelperException PluginRequestedDoesNotExistInAssemblyProvided()
        {
            // This factory takes no arguments, so the message names neither the plugin nor the
            // assembly.
            var message = PelneRexExceptions.PluginHelper.PluginRequestedDoesNotExistInAssemblyProvided;
            var exception = new PluginHelperException(message);
            exception.ExceptionCode = "Shared-PluginHelper-401CC70E";
            exception.ResourceKey = "PluginRequestedDoesNotExistInAssemblyProvided";
            exception.ResourceFileName = "PluginHelper";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.PluginHelper.Culture.IsInvariantUICulture())
            {
                // If the key is missing from the invariant resources, InvariantMessage ends up
                // null rather than throwing.
                exception.InvariantMessage = PelneRexExceptions.PluginHelper.ResourceManager.GetString("PluginRequestedDoesNotExistInAssemblyProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Shared-PluginHelper-2366578D", "2366578D", "Shared", "PluginHelper", "PluginRequestedDoesNotMatchTypeProvided", "PluginHelperException")]
        public static PluginHelperException PluginRequestedDoesNotMatchTypeProvided()
        {
            // This is fixed text with no format call. Any type names the caller wants reported
            // have to go through WithMessage instead.
            var message = PelneRexExceptions.PluginHelper.PluginRequestedDoesNotMatchTypeProvided;
            var exception = new PluginHelperException(message);
            exception.ExceptionCode = "Shared-PluginHelper-2366578D";
            exception.ResourceKey = "PluginRequestedDoesNotMatchTypeProvided";
            exception.ResourceFileName = "PluginHelper";
            exception.ResourceGroupName = "Shared";
            if (!PelneRexExceptions.PluginHelper.Culture.IsInvariantUICulture())
            {
                // The key literal here has to match the typed property read above, because both
                // look up the same entry.
                exception.InvariantMessage = PelneRexExceptions.PluginHelper.ResourceManager.GetString("PluginRequestedDoesNotMatchTypeProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
    }
}
