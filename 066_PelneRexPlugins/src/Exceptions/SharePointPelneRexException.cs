/*
 * Builds the exceptions raised by the SharePoint plugin code: a PelneRexException subclass whose
 * constructors stamp a file name, group, resource key and code, plus static factories that callers
 * use instead of new. Each named factory reads its text from PelneRexExceptions.SharePoint,
 * replaces the code and key on the new object, adds an invariant-culture copy of the text when the
 * culture check calls for it, and passes the object through AddMetadata. The code literal in each
 * ExceptionDisplay attribute repeats the one the factory assigns, so the two must change together.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class SharePointPelneRexException : PelneRexException
    {
        /// <summary>
        /// The base constructor runs first, so these four assignments replace whatever it set; an
        /// instance made this way reports the generic code ending in 0000000.
        /// </summary>
        public SharePointPelneRexException()
        {
            ResourceFileName = "SharePoint";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SharePoint-0000000";
        }

        /// <summary>
        /// Caller text is paired with the DynamicMessage key here; named factories reuse this
        /// constructor and overwrite the key afterwards.
        /// </summary>
        public SharePointPelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "SharePoint";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SharePoint-0000000";
        }

        /// <summary>
        /// Passes the inner exception to the base; the connector factories build on this overload
        /// before replacing the key and code.
        /// </summary>
        public SharePointPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "SharePoint";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SharePoint-0000000";
        }

        /// <summary>
        /// The attribute's second argument is the last hyphen-separated segment of the code; the
        /// result keeps the constructor defaults, so its code is Plugins-SharePoint-0000000.
        /// </summary>
        [ExceptionDisplay("Plugins-SharePoint-0000000", "0000000", "Plugins", "SharePoint", "WithMessage", "SharePointPelneRexException")]
        public static SharePointPelneRexException WithMessage(string message)
        {
            return new SharePointPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Same result as the one-argument form with the cause attached; only the one-argument
        /// overload carries the attribute.
        /// </summary>
        public static SharePointPelneRexException WithMessage(string message, Exception exception)
        {
            return new SharePointPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Wraps a caught exception; the message is fixed resource text, so the cause's details sit
        /// in InnerException rather than in Message.
        /// </summary>
        [ExceptionDisplay("Plugins-SharePoint-DB6ABA56", "DB6ABA56", "Plugins", "SharePoint", "FailedToCreateANewSharePointConnectorObject", "SharePointPelneRexException")]
        public static SharePointPelneRexException FailedToCreateANewSharePointConnectorObject(Exception exception)
        {
            string message = PelneRexExceptions.SharePoint.FailedToCreateANewSharePointConnectorObject;
            var exceptionObject = new SharePointPelneRexException(message, exception);
            // Overrides the constructor's generic code and DynamicMessage key; the file and group
            // assignments repeat the values already set.
            exceptionObject.ExceptionCode = "Plugins-SharePoint-DB6ABA56";
            exceptionObject.ResourceKey = "FailedToCreateANewSharePointConnectorObject";
            exceptionObject.ResourceFileName = "SharePoint";
            exceptionObject.ResourceGroupName = "Plugins";
            // When the check reports an invariant culture the block is skipped and
            // InvariantMessage keeps whatever value the base type holds.
            if (!PelneRexExceptions.SharePoint.Culture.IsInvariantUICulture())
            {
                // The lookup uses the key in the invariant culture. The key string must match the
                // property read for the message.
                exceptionObject.InvariantMessage = PelneRexExceptions.SharePoint.ResourceManager.GetString("FailedToCreateANewSharePointConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // All properties are set before AddMetadata is called, so it receives the object with
            // its final code and key.
            return exceptionObject.AddMetadata();
        }

        [ExceptionDisplay("Plugins-SharePoint-159EFE65", "159EFE65", "Plugins", "SharePoint", "FailedToCreateANewSharePointOnlineConnectorObject", "SharePointPelneRexException")]
        public static SharePointPelneRexException FailedToCreateANewSharePointOnlineConnectorObject(Exception exception)
        {
            string message = PelneRexExceptions.SharePoint.FailedToCreateANewSharePointOnlineConnectorObject;
            var exceptionObject = new SharePointPelneRexException(message, exception);
            exceptionObject.ExceptionCode = "Plugins-SharePoint-159EFE65";
            exceptionObject.ResourceKey = "FailedToCreateANewSharePointOnlineConnectorObject";
            exceptionObject.ResourceFileName = "SharePoint";
            exceptionObject.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.SharePoint.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.SharePoint.ResourceManager.GetString("FailedToCreateANewSharePointOnlineConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObject.AddMetadata();
        }

        /// <summary>
        /// Takes no cause: the single-argument constructor is used, so no inner exception is
        /// passed.
        /// </summary>
        [ExceptionDisplay("Plugins-SharePoint-EF7A8B21", "EF7A8B21", "Plugins", "SharePoint", "ListNotFound", "SharePointPelneRexException")]
        public static SharePointPelneRexException ListNotFound()
        {
            string message = PelneRexExceptions.SharePoint.ListNotFound;
            var exceptionObject = new SharePointPelneRexException(message);
            exceptionObject.ExceptionCode = "Plugins-SharePoint-EF7A8B21";
            exceptionObject.ResourceKey = "ListNotFound";
            exceptionObject.ResourceFileName = "SharePoint";
            exceptionObject.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.SharePoint.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.SharePoint.ResourceManager.GetString("ListNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObject.AddMetadata();
        }

        /// <summary>
        /// Mirrors ListNotFound with its own code and key; a new factory of this shape needs a
        /// matching resource entry, since the property read fails to compile without it.
        /// </summary>
        [ExceptionDisplay("Plugins-SharePoint-5DEF3947", "5DEF3947", "Plugins", "SharePoint", "RootFolderNotFound", "SharePointPelneRexException")]
        public static SharePointPelneRexException RootFolderNotFound()
        {
            string message = PelneRexExceptions.SharePoint.RootFolderNotFound;
            var exceptionObject = new SharePointPelneRexException(message);
            exceptionObject.ExceptionCode = "Plugins-SharePoint-5DEF3947";
            exceptionObject.ResourceKey = "RootFolderNotFound";
            exceptionObject.ResourceFileName = "SharePoint";
            exceptionObject.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.SharePoint.Culture.IsInvariantUICulture())
            {
                exceptionObject.InvariantMessage = PelneRexExceptions.SharePoint.ResourceManager.GetString("RootFolderNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObject.AddMetadata();
        }
    }
}
