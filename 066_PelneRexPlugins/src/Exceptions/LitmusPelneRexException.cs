/*
 * Builds Litmus plugin exceptions that carry a resource file, group, key and exception code
 * alongside their message. The constructors give each instance the generic DynamicMessage key and
 * the zero code. The named factory then replaces those with its own key and code, adds an
 * invariant-culture copy of the text when needed, and calls AddMetadata before returning the
 * exception to the caller.
 */
namespace PelneRex.Plugins.Exceptions
{
    using System;
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    public class LitmusPelneRexException : PelneRexException
    {
        /// <summary>
        /// Each constructor sets the same four defaults, so an instance built without a factory
        /// reports the code Plugins-Litmus-0000000.
        /// </summary>
        public LitmusPelneRexException()
        {
            this.ResourceFileName = "Litmus";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Litmus-0000000";
        }

        public LitmusPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "Litmus";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Litmus-0000000";
        }

        public LitmusPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Litmus";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Litmus-0000000";
        }

        /// <summary>
        /// WithMessage keeps the caller's text as it is, along with the DynamicMessage key and the
        /// zero code.
        /// </summary>
        [ExceptionDisplay("Plugins-Litmus-0000000", "0000000", "Plugins", "Litmus", "WithMessage", "LitmusPelneRexException")]
        public static LitmusPelneRexException WithMessage(string message)
        {
            return new LitmusPelneRexException(message).AddMetadata();
        }

        public static LitmusPelneRexException WithMessage(string message, Exception exception)
        {
            return new LitmusPelneRexException(message, exception).AddMetadata();
        }

        /// <exceptiondoc>
        /// ## Corrective Actions
        /// Please go to Settings - [System Configurations](link to ../../admin/system-configurations.md) and setup the Litmus Email Test ID.
        /// </exceptiondoc>
        [ExceptionDisplay("Plugins-Litmus-5CE43E3C", "5CE43E3C", "Plugins", "Litmus", "LitmusEmailTestIDHasNotBeenSet", "LitmusPelneRexException")]
        public static LitmusPelneRexException LitmusEmailTestIDHasNotBeenSet()
        {
            // The text comes from the localized resource class, so its language follows that
            // class's Culture.
            var message = PelneRexExceptions.Litmus.LitmusEmailTestIDHasNotBeenSet;
            // The object initializer runs after the constructor body, so these values replace the
            // DynamicMessage defaults.
            var ex = new LitmusPelneRexException(message)
            {
                ExceptionCode = "Plugins-Litmus-5CE43E3C",
                ResourceKey = "LitmusEmailTestIDHasNotBeenSet",
                ResourceFileName = "Litmus",
                ResourceGroupName = "Plugins"
            };

            // When that culture is not invariant, InvariantMessage gets the invariant-culture text
            // for the same key. When it is invariant, the property is left unset.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Litmus.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.Litmus.ResourceManager.GetString("LitmusEmailTestIDHasNotBeenSet", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is applied only after the code, keys and InvariantMessage have all been
            // set.
            return ex.AddMetadata();
        }
    }
}
