/*
 * Defines the exception thrown by the Razuna plugin. Constructors set the Razuna resource file,
 * the Plugins group, the key DynamicMessage and the code Plugins-Razuna-0000000. Three keyed
 * factories override those values in object initializers, which run after the constructor body.
 * One of them wraps a caught exception as the inner exception; the other two take no arguments.
 * Each keyed factory reads its message for the current resource culture and, unless that culture
 * counts as invariant, also stores the invariant-culture text. All factories return the result of
 * AddMetadata.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class RazunaPelneRexException : PelneRexException
    {
        public RazunaPelneRexException()
        {
            this.ResourceFileName = "Razuna";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Razuna-0000000";
        }

        public RazunaPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "Razuna";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Razuna-0000000";
        }

        public RazunaPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Razuna";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Razuna-0000000";
        }

        /// <summary>
        /// The caller's text is used as the message, with the constructor defaults left unchanged.
        /// </summary>
        [ExceptionDisplay("Plugins-Razuna-0000000", "0000000", "Plugins", "Razuna", "WithMessage", "RazunaPelneRexException")]
        public static RazunaPelneRexException WithMessage(string message)
        {
            return new RazunaPelneRexException(message).AddMetadata();
        }

        public static RazunaPelneRexException WithMessage(string message, Exception exception)
        {
            return new RazunaPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The exception argument is passed to the two-argument constructor, so it becomes
        /// InnerException. The attribute code must match the ExceptionCode assigned below.
        /// </summary>
        [ExceptionDisplay("Plugins-Razuna-AD92190", "AD92190", "Plugins", "Razuna", "FailedToCreateANewRazunaConnectorObject", "RazunaPelneRexException")]
        public static RazunaPelneRexException FailedToCreateANewRazunaConnectorObject(Exception exception)
        {
            var message = PelneRexExceptions.Razuna.FailedToCreateANewRazunaConnectorObject;
            // InvariantMessage stays null when IsInvariantUICulture is true. Otherwise the same
            // key is fetched with CultureInfo.InvariantCulture.
            return new RazunaPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Razuna-AD92190",
                ResourceKey = "FailedToCreateANewRazunaConnectorObject",
                ResourceFileName = "Razuna",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.Razuna.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Razuna.ResourceManager.GetString("FailedToCreateANewRazunaConnectorObject", System.Globalization.CultureInfo.InvariantCulture),
            }.AddMetadata();
        }

        /// <summary>
        /// Takes no arguments, so the resource text is used as it stands and no inner exception is
        /// attached.
        /// </summary>
        [ExceptionDisplay("Plugins-Razuna-FA8F9989", "FA8F9989", "Plugins", "Razuna", "FailedToLoadRootFolders", "RazunaPelneRexException")]
        public static RazunaPelneRexException FailedToLoadRootFolders()
        {
            var message = PelneRexExceptions.Razuna.FailedToLoadRootFolders;
            // The ResourceKey here must name an entry in the Razuna resources, because the
            // invariant lookup uses it by name.
            return new RazunaPelneRexException(message)
            {
                ExceptionCode = "Plugins-Razuna-FA8F9989",
                ResourceKey = "FailedToLoadRootFolders",
                ResourceFileName = "Razuna",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.Razuna.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Razuna.ResourceManager.GetString("FailedToLoadRootFolders", System.Globalization.CultureInfo.InvariantCulture),
            }.AddMetadata();
        }

        /// <summary>
        /// Same shape as FailedToLoadRootFolders. Keep the attribute's code and suffix equal to the
        /// ExceptionCode set in the initializer.
        /// </summary>
        [ExceptionDisplay("Plugins-Razuna-5DEF3947", "5DEF3947", "Plugins", "Razuna", "RootFolderNotFound", "RazunaPelneRexException")]
        public static RazunaPelneRexException RootFolderNotFound()
        {
            var message = PelneRexExceptions.Razuna.RootFolderNotFound;
            return new RazunaPelneRexException(message)
            {
                ExceptionCode = "Plugins-Razuna-5DEF3947",
                ResourceKey = "RootFolderNotFound",
                ResourceFileName = "Razuna",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRexExceptions.Razuna.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.Razuna.ResourceManager.GetString("RootFolderNotFound", System.Globalization.CultureInfo.InvariantCulture),
            }.AddMetadata();
        }
    }
}
