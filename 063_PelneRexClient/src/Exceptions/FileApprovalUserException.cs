/*
 * Defines the user-facing exception for file approval, plus factories that each produce an
 * instance tagged with its own exception code and resource key. The constructors stamp the generic
 * DynamicMessage key and the 0000000 code. The named factories then replace both through an object
 * initializer, which runs after the constructor body. Each named factory reads its message from
 * the FileApproval resource class. When that class's Culture is not invariant, the factory also
 * stores the neutral text in InvariantMessage. Every factory returns the result of AddMetadata,
 * not the bare instance.
 */
using PelneRex.Client.Exceptions.Globalization;
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Diagnostics.CodeAnalysis;

namespace PelneRex.Client.Exceptions
{
    public class FileApprovalUserException : UserException
    {
        public FileApprovalUserException()
        {
            this.ResourceFileName = "FileApproval";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-FileApproval-0000000";
        }

        public FileApprovalUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "FileApproval";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-FileApproval-0000000";
        }

        public FileApprovalUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "FileApproval";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-FileApproval-0000000";
        }

        /// <summary>
        /// WithMessage carries caller-supplied text, so it keeps the generic 0000000 code and the
        /// DynamicMessage key rather than a resource-backed code.
        /// </summary>
        [ExceptionDisplay("Client-FileApproval-0000000", "0000000", "Client", "FileApproval", "WithMessage", "FileApprovalUserException")]
        public static FileApprovalUserException WithMessage(string message)
        {
            return new FileApprovalUserException(message).AddMetadata<FileApprovalUserException>();
        }

        public static FileApprovalUserException WithMessage(string message, Exception exception)
        {
            return new FileApprovalUserException(message, exception).AddMetadata<FileApprovalUserException>();
        }

        [ExceptionDisplay("Client-FileApproval-52C25BDF", "52C25BDF", "Client", "FileApproval", "FailedToManageApprovalForFile", "FileApprovalUserException")]
        public static FileApprovalUserException FailedToManageApprovalForFile(Exception exception)
        {
#pragma warning disable CA2201 // Do not raise reserved exception types
            // The text comes from the FileApproval resource property. The same name is used as the
            // ResourceKey and as the key for the invariant lookup, so all three must stay in step.
            string message = UserExceptions.FileApproval.FailedToManageApprovalForFile;
                // The initializer runs after the two-argument constructor, so its code and key
                // overwrite the 0000000 code and DynamicMessage key set there.
                FileApprovalUserException exceptionObj = new FileApprovalUserException(message, exception) { ExceptionCode = "Client-FileApproval-52C25BDF", ResourceKey = "FailedToManageApprovalForFile", ResourceFileName = "FileApproval", ResourceGroupName = "Client" };
                if (!UserExceptions.FileApproval.Culture.IsInvariantUICulture())
                {
                // GetString with the invariant culture reads the neutral text, not the thread's
                // CurrentUICulture nor the Culture property checked above.
                exceptionObj.InvariantMessage = UserExceptions.FileApproval.ResourceManager.GetString("FailedToManageApprovalForFile", System.Globalization.CultureInfo.InvariantCulture);
                }
                // AddMetadata is called after both the initializer and the InvariantMessage step,
                // so it receives the object with its final code, key and invariant text.
                return exceptionObj.AddMetadata<FileApprovalUserException>();
#pragma warning restore CA2201 // Do not raise reserved exception types
        }

        [ExceptionDisplay("Client-FileApproval-87CC228A", "87CC228A", "Client", "FileApproval", "FailedToUpdateApproverConfigurationPanel", "FileApprovalUserException")]
        public static FileApprovalUserException FailedToUpdateApproverConfigurationPanel(Exception exception)
        {
#pragma warning disable CA2201 // Do not raise reserved exception types
            string message = UserExceptions.FileApproval.FailedToUpdateApproverConfigurationPanel;
                FileApprovalUserException exceptionObj = new FileApprovalUserException(message, exception) { ExceptionCode = "Client-FileApproval-87CC228A", ResourceKey = "FailedToUpdateApproverConfigurationPanel", ResourceFileName = "FileApproval", ResourceGroupName = "Client" };
                // When the resource culture is invariant, InvariantMessage is never assigned in
                // this class.
                if (!UserExceptions.FileApproval.Culture.IsInvariantUICulture())
                {
                exceptionObj.InvariantMessage = UserExceptions.FileApproval.ResourceManager.GetString("FailedToUpdateApproverConfigurationPanel", System.Globalization.CultureInfo.InvariantCulture);
                }
                return exceptionObj.AddMetadata<FileApprovalUserException>();
#pragma warning restore CA2201 // Do not raise reserved exception types
        }

        [ExceptionDisplay("Client-FileApproval-1457B11A", "1457B11A", "Client", "FileApproval", "NoFileWasProvidedToManageApproval", "FileApprovalUserException")]
        public static FileApprovalUserException NoFileWasProvidedToManageApproval()
        {
#pragma warning disable CA2201 // Do not raise reserved exception types
            string message = UserExceptions.FileApproval.NoFileWasProvidedToManageApproval;
                // There is no inner exception to wrap, so the single-argument constructor is used;
                // the initializer still overrides the generic code and key.
                FileApprovalUserException exceptionObj = new FileApprovalUserException(message) { ExceptionCode = "Client-FileApproval-1457B11A", ResourceKey = "NoFileWasProvidedToManageApproval", ResourceFileName = "FileApproval", ResourceGroupName = "Client" };
                if (!UserExceptions.FileApproval.Culture.IsInvariantUICulture())
                {
                exceptionObj.InvariantMessage = UserExceptions.FileApproval.ResourceManager.GetString("NoFileWasProvidedToManageApproval", System.Globalization.CultureInfo.InvariantCulture);
                }
                return exceptionObj.AddMetadata<FileApprovalUserException>();
#pragma warning restore CA2201 // Do not raise reserved exception types
        }
    }
}
