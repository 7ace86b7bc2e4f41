/*
 * Builds WindowsServicesException instances that carry a code, a resource group, a resource file
 * and a resource key naming where their message text comes from. The constructors stamp fallback
 * values for those four tags. The static factories either take the caller's text as it is, or read
 * a template from the PelneRexExceptions.WindowsServices resource class and fill its placeholders
 * with the given arguments. They then replace the tags with their own values and, when the
 * resource culture is not invariant, also store an invariant-culture copy of the text. Every
 * factory returns the result of passing the new exception through AddMetadata.
 */
namespace PelneRex.Shared.Exceptions
{
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Exceptions.Globalization;
    using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
    using System;
    
    
    public class WindowsServicesException : PelneRexException
    {
        public WindowsServicesException() : 
                base()
        {
            // These four values are the defaults for an exception built directly or through
            // WithMessage. The factories replace them in an object initializer, which runs after
            // this body, so the factory values win.
            this.ResourceFileName = "WindowsServices";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-WindowsServices-0000000";
        }
        
        public WindowsServicesException(string message) : 
                base(message)
        {
            this.ResourceFileName = "WindowsServices";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-WindowsServices-0000000";
        }
        
        /// <summary>
        /// The inner exception goes to the base unchanged and the same default tags apply. The
        /// two-argument WithMessage uses this overload, and so does the factory that wraps a caught
        /// exception.
        /// </summary>
        public WindowsServicesException(string message, System.Exception inner) : 
                base(message, inner)
        {
            this.ResourceFileName = "WindowsServices";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-WindowsServices-0000000";
        }

        /// <summary>
        /// The attribute repeats the full code, its suffix, the group, the file, the key and the
        /// class name. Its first argument equals the ExceptionCode this method produces, which here
        /// is the constructor default, so a change to one must be matched in the other.
        /// </summary>
        [ExceptionDisplay("Shared-WindowsServices-0000000", "0000000", "Shared", "WindowsServices", "WithMessage", "WindowsServicesException")]
        public static WindowsServicesException WithMessage(string message)
        {
            // No resource lookup happens and InvariantMessage is not set: WithMessage("disk full")
            // keeps the text "disk full" with code Shared-WindowsServices-0000000 and key
            // DynamicMessage.
            return new WindowsServicesException(message)
                .AddMetadata<WindowsServicesException>();
        }
        
        /// <summary>
        /// Unlike the one-argument overload this has no ExceptionDisplay attribute, yet it yields
        /// the same default code and key, with the given exception attached as the inner exception.
        /// </summary>
        public static WindowsServicesException WithMessage(string message, System.Exception exception)
        {
            return new WindowsServicesException(message, exception)
                .AddMetadata<WindowsServicesException>();
        }

        [ExceptionDisplay("Shared-WindowsServices-4756C666", "4756C666", "Shared", "WindowsServices", "CouldNotConnectToServiceControlManager", "WindowsServicesException")]
        public static WindowsServicesException CouldNotConnectToServiceControlManager()
        {
            // With no arguments the template is used as it is, without string.Format, so any
            // braces in the resource text stay literal.
            var message = PelneRexExceptions.WindowsServices.CouldNotConnectToServiceControlManager;
            // The initializer runs after the constructor body and overwrites the DynamicMessage
            // defaults. The code set here is the same string as the attribute's first argument.
            var exception = new WindowsServicesException(message) { ExceptionCode = "Shared-WindowsServices-4756C666", ResourceKey = "CouldNotConnectToServiceControlManager", ResourceFileName = "WindowsServices", ResourceGroupName = "Shared" };
            // When the resource culture is not invariant, the message above is in that culture, so
            // the invariant-culture text for the same key is kept apart in InvariantMessage. When
            // the culture is invariant the two texts would match, so the second lookup is skipped.
            if (!( PelneRexExceptions.WindowsServices.Culture.IsInvariantUICulture() )) { exception.InvariantMessage = PelneRexExceptions.WindowsServices.ResourceManager.GetString("CouldNotConnectToServiceControlManager", System.Globalization.CultureInfo.InvariantCulture); }
            return exception.AddMetadata<WindowsServicesException>();
        }

        [ExceptionDisplay("Shared-WindowsServices-59D8AD03", "59D8AD03", "Shared", "WindowsServices", "CouldNotOpenServiceToStartIt", "WindowsServicesException")]
        public static WindowsServicesException CouldNotOpenServiceToStartIt(object arg0)
        {
            // string.Format puts arg0 at {0}, and a null arg0 becomes empty text. It throws
            // FormatException if the template refers to {1} or higher, and ArgumentNullException
            // if the template is null.
            var message = string.Format(PelneRexExceptions.WindowsServices.CouldNotOpenServiceToStartIt, arg0);
            var exception = new WindowsServicesException(message) { ExceptionCode = "Shared-WindowsServices-59D8AD03", ResourceKey = "CouldNotOpenServiceToStartIt", ResourceFileName = "WindowsServices", ResourceGroupName = "Shared" };
            // The same arg0 is formatted into the invariant template so both texts name the same
            // thing. If GetString finds no entry it returns null, and string.Format then throws,
            // so this key must exist in the neutral resources.
            if (!( PelneRexExceptions.WindowsServices.Culture.IsInvariantUICulture() )) { exception.InvariantMessage = string.Format(PelneRexExceptions.WindowsServices.ResourceManager.GetString("CouldNotOpenServiceToStartIt", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<WindowsServicesException>();
        }

        [ExceptionDisplay("Shared-WindowsServices-9245769F", "9245769F", "Shared", "WindowsServices", "CouldNotOpenServiceToStopIt", "WindowsServicesException")]
        public static WindowsServicesException CouldNotOpenServiceToStopIt(object arg0)
        {
            var message = string.Format(PelneRexExceptions.WindowsServices.CouldNotOpenServiceToStopIt, arg0);
            // Only the code, the key and the template differ from the start factory above. The
            // flow of format, tag, optional invariant copy and AddMetadata is the same.
            var exception = new WindowsServicesException(message) { ExceptionCode = "Shared-WindowsServices-9245769F", ResourceKey = "CouldNotOpenServiceToStopIt", ResourceFileName = "WindowsServices", ResourceGroupName = "Shared" };
            if (!( PelneRexExceptions.WindowsServices.Culture.IsInvariantUICulture() )) { exception.InvariantMessage = string.Format(PelneRexExceptions.WindowsServices.ResourceManager.GetString("CouldNotOpenServiceToStopIt", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<WindowsServicesException>();
        }

        [ExceptionDisplay("Shared-WindowsServices-159A3D2F", "159A3D2F", "Shared", "WindowsServices", "FailedCallToChangeServiceConfig", "WindowsServicesException")]
        public static WindowsServicesException FailedCallToChangeServiceConfig(object arg0)
        {
            // arg0 is typed as object and shows up in the text as string.Format renders it,
            // through its ToString.
            var message = string.Format(PelneRexExceptions.WindowsServices.FailedCallToChangeServiceConfig, arg0);
            var exception = new WindowsServicesException(message) { ExceptionCode = "Shared-WindowsServices-159A3D2F", ResourceKey = "FailedCallToChangeServiceConfig", ResourceFileName = "WindowsServices", ResourceGroupName = "Shared" };
            if (!( PelneRexExceptions.WindowsServices.Culture.IsInvariantUICulture() )) { exception.InvariantMessage = string.Format(PelneRexExceptions.WindowsServices.ResourceManager.GetString("FailedCallToChangeServiceConfig", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<WindowsServicesException>();
        }

        [ExceptionDisplay("Shared-WindowsServices-9B7E86D3", "9B7E86D3", "Shared", "WindowsServices", "FailedToGatherSuffixesFromAllInstalledServicesOnThisMachine", "WindowsServicesException")]
        public static WindowsServicesException FailedToGatherSuffixesFromAllInstalledServicesOnThisMachine(System.Exception exception, object arg0)
        {
            // This factory takes the caught exception first and the format argument second, and it
            // is the only one here that attaches an inner exception. The local is named exception2
            // because the parameter already uses the name exception.
            var message = string.Format(PelneRexExceptions.WindowsServices.FailedToGatherSuffixesFromAllInstalledServicesOnThisMachine, arg0);
            // The two-argument constructor keeps the caught exception as InnerException, so its
            // stack and message stay reachable from the wrapper.
            var exception2 = new WindowsServicesException(message, exception) { ExceptionCode = "Shared-WindowsServices-9B7E86D3", ResourceKey = "FailedToGatherSuffixesFromAllInstalledServicesOnThisMachine", ResourceFileName = "WindowsServices", ResourceGroupName = "Shared" };
            if (!( PelneRexExceptions.WindowsServices.Culture.IsInvariantUICulture() )) { exception2.InvariantMessage = string.Format(PelneRexExceptions.WindowsServices.ResourceManager.GetString("FailedToGatherSuffixesFromAllInstalledServicesOnThisMachine", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception2.AddMetadata<WindowsServicesException>();
        }

        [ExceptionDisplay("Shared-WindowsServices-F971A650", "F971A650", "Shared", "WindowsServices", "FailedToQueryConfigOfServiceUsingProvidedServiceHandle", "WindowsServicesException")]
        public static WindowsServicesException FailedToQueryConfigOfServiceUsingProvidedServiceHandle(object arg0)
        {
            // arg0 is used as the only placeholder value in both the localized and the invariant
            // text.
            var message = string.Format(PelneRexExceptions.WindowsServices.FailedToQueryConfigOfServiceUsingProvidedServiceHandle, arg0);
            var exception = new WindowsServicesException(message) { ExceptionCode = "Shared-WindowsServices-F971A650", ResourceKey = "FailedToQueryConfigOfServiceUsingProvidedServiceHandle", ResourceFileName = "WindowsServices", ResourceGroupName = "Shared" };
            if (!( PelneRexExceptions.WindowsServices.Culture.IsInvariantUICulture() )) { exception.InvariantMessage = string.Format(PelneRexExceptions.WindowsServices.ResourceManager.GetString("FailedToQueryConfigOfServiceUsingProvidedServiceHandle", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<WindowsServicesException>();
        }

        [ExceptionDisplay("Shared-WindowsServices-3F847400", "3F847400", "Shared", "WindowsServices", "FailedToQueryStatusOfServiceUsingProvidedServiceHandle", "WindowsServicesException")]
        public static WindowsServicesException FailedToQueryStatusOfServiceUsingProvidedServiceHandle()
        {
            // This takes no arguments, so, as in the connection factory, the template goes in as
            // it is with no formatting step.
            var message = PelneRexExceptions.WindowsServices.FailedToQueryStatusOfServiceUsingProvidedServiceHandle;
            var exception = new WindowsServicesException(message) { ExceptionCode = "Shared-WindowsServices-3F847400", ResourceKey = "FailedToQueryStatusOfServiceUsingProvidedServiceHandle", ResourceFileName = "WindowsServices", ResourceGroupName = "Shared" };
            if (!( PelneRexExceptions.WindowsServices.Culture.IsInvariantUICulture() )) { exception.InvariantMessage = PelneRexExceptions.WindowsServices.ResourceManager.GetString("FailedToQueryStatusOfServiceUsingProvidedServiceHandle", System.Globalization.CultureInfo.InvariantCulture); }
            return exception.AddMetadata<WindowsServicesException>();
        }

        [ExceptionDisplay("Shared-WindowsServices-CC5290F4", "CC5290F4", "Shared", "WindowsServices", "InvalidSuffixHasBeenAddedToService", "WindowsServicesException")]
        public static WindowsServicesException InvalidSuffixHasBeenAddedToService(object arg0, object arg1)
        {
            // Argument order matters: if the template holds {0} and {1}, the first argument fills
            // {0} and the second fills {1}, so swapping them swaps their places in the text. A
            // template with only {0} silently ignores arg1.
            var message = string.Format(PelneRexExceptions.WindowsServices.InvalidSuffixHasBeenAddedToService, arg0, arg1);
            var exception = new WindowsServicesException(message) { ExceptionCode = "Shared-WindowsServices-CC5290F4", ResourceKey = "InvalidSuffixHasBeenAddedToService", ResourceFileName = "WindowsServices", ResourceGroupName = "Shared" };
            // Both arguments are passed again in the same order, so the invariant text matches the
            // localized one.
            if (!( PelneRexExceptions.WindowsServices.Culture.IsInvariantUICulture() )) { exception.InvariantMessage = string.Format(PelneRexExceptions.WindowsServices.ResourceManager.GetString("InvalidSuffixHasBeenAddedToService", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1); }
            return exception.AddMetadata<WindowsServicesException>();
        }

        [ExceptionDisplay("Shared-WindowsServices-9FF26A91", "9FF26A91", "Shared", "WindowsServices", "ServiceIsNotInstalledToGetUsername", "WindowsServicesException")]
        public static WindowsServicesException ServiceIsNotInstalledToGetUsername(object arg0)
        {
            var message = string.Format(PelneRexExceptions.WindowsServices.ServiceIsNotInstalledToGetUsername, arg0);
            // The code suffix 9FF26A91 appears both here and in the attribute above and has to
            // stay identical in both places.
            var exception = new WindowsServicesException(message) { ExceptionCode = "Shared-WindowsServices-9FF26A91", ResourceKey = "ServiceIsNotInstalledToGetUsername", ResourceFileName = "WindowsServices", ResourceGroupName = "Shared" };
            if (!( PelneRexExceptions.WindowsServices.Culture.IsInvariantUICulture() )) { exception.InvariantMessage = string.Format(PelneRexExceptions.WindowsServices.ResourceManager.GetString("ServiceIsNotInstalledToGetUsername", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<WindowsServicesException>();
        }

        [ExceptionDisplay("Shared-WindowsServices-28DB8B5F", "28DB8B5F", "Shared", "WindowsServices", "ServiceStatusForCannotBeReturnedAsItIsNotInstalled", "WindowsServicesException")]
        public static WindowsServicesException ServiceStatusForCannotBeReturnedAsItIsNotInstalled(object arg0)
        {
            var message = string.Format(PelneRexExceptions.WindowsServices.ServiceStatusForCannotBeReturnedAsItIsNotInstalled, arg0);
            // arg0 is formatted the same way as in the other one-argument factories.
            var exception = new WindowsServicesException(message) { ExceptionCode = "Shared-WindowsServices-28DB8B5F", ResourceKey = "ServiceStatusForCannotBeReturnedAsItIsNotInstalled", ResourceFileName = "WindowsServices", ResourceGroupName = "Shared" };
            if (!( PelneRexExceptions.WindowsServices.Culture.IsInvariantUICulture() )) { exception.InvariantMessage = string.Format(PelneRexExceptions.WindowsServices.ResourceManager.GetString("ServiceStatusForCannotBeReturnedAsItIsNotInstalled", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<WindowsServicesException>();
        }

        [ExceptionDisplay("Shared-WindowsServices-419478AE", "419478AE", "Shared", "WindowsServices", "UnableToAllocateServiceDescriptionBuffer", "WindowsServicesException")]
        public static WindowsServicesException UnableToAllocateServiceDescriptionBuffer()
        {
            var message = PelneRexExceptions.WindowsServices.UnableToAllocateServiceDescriptionBuffer;
            // There is no formatting step, so the resource text is stored as it is in both the
            // message and the invariant copy.
            var exception = new WindowsServicesException(message) { ExceptionCode = "Shared-WindowsServices-419478AE", ResourceKey = "UnableToAllocateServiceDescriptionBuffer", ResourceFileName = "WindowsServices", ResourceGroupName = "Shared" };
            if (!( PelneRexExceptions.WindowsServices.Culture.IsInvariantUICulture() )) { exception.InvariantMessage = PelneRexExceptions.WindowsServices.ResourceManager.GetString("UnableToAllocateServiceDescriptionBuffer", System.Globalization.CultureInfo.InvariantCulture); }
            return exception.AddMetadata<WindowsServicesException>();
        }
    }
}
