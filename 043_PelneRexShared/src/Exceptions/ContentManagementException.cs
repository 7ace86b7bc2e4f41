/*
 * Builds exceptions for content-management errors as PelneRexException subclasses. Four resource
 * properties (file name, group, key, exception code) locate the text for each error. Every
 * constructor sets them to the generic DynamicMessage key and the zero-suffixed code. The static
 * factories build an instance, optionally record invariant-culture text, and all return through
 * AddMetadata, so an instance made directly with a constructor skips that step.
 */
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
using System;
#nullable enable
namespace PelneRex.Shared.Exceptions
{
    public class ContentManagementException : PelneRexException
    {
        public ContentManagementException()
        {
            // The same four defaults are repeated in all three constructors. A changed value must
            // be changed in each of them, and in the attribute on WithMessage, to stay consistent.
            ResourceFileName = "ContentManagement";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ContentManagement-0000000";
        }

        public ContentManagementException(string message) : base(message)
        {
            ResourceFileName = "ContentManagement";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ContentManagement-0000000";
        }

        public ContentManagementException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "ContentManagement";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ContentManagement-0000000";
        }

        [ExceptionDisplay("Shared-ContentManagement-0000000", "0000000", "Shared", "ContentManagement", "WithMessage", "ContentManagementException")]
        public static ContentManagementException WithMessage(string message)
        {
            var ret = new ContentManagementException(message);
            return ret.AddMetadata();
        }

        public static ContentManagementException WithMessage(string message, System.Exception exception)
        {
            var ret = new ContentManagementException(message, exception);
            return ret.AddMetadata();
        }

        [ExceptionDisplay("Shared-ContentManagement-8BB10777", "8BB10777", "Shared", "ContentManagement", "NoWorkflowCommandHandlerHasBeenRegistered", "ContentManagementException")]
        public static ContentManagementException NoWorkflowCommandHandlerHasBeenRegistered()
        {
            // The object initializer runs after the constructor body, so its code and key replace
            // the DynamicMessage defaults. The message itself comes from the resource class in its
            // current culture.
            var ret = new ContentManagementException(PelneRexExceptions.ContentManagement.NoWorkflowCommandHandlerHasBeenRegistered)
            {
                ExceptionCode = "Shared-ContentManagement-8BB10777",
                ResourceKey = "NoWorkflowCommandHandlerHasBeenRegistered",
                ResourceFileName = "ContentManagement",
                ResourceGroupName = "Shared"
            };
            // Only when that culture is not treated as invariant is a second, invariant-culture
            // copy of the text looked up and stored; otherwise InvariantMessage is left as the
            // base class sets it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ContentManagement.Culture))
            {
                ret.InvariantMessage = PelneRexExceptions.ContentManagement.ResourceManager.GetString("NoWorkflowCommandHandlerHasBeenRegistered", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ret.AddMetadata();
        }
    }
}
