/*
 * Builds the file-approval user exceptions: a generic one that carries caller text, and three
 * factories with fixed, localized messages. Each fixed factory reads its message from the
 * FileApproval resource class, which looks the string up by key in Culture, or in the thread's
 * current UI culture while Culture is null. It then overrides the constructor's default code and
 * key. When the culture check fails, it also stores a second copy read with the invariant culture,
 * and it returns the instance through AddMetadata.
 */
using System;
using System.Globalization;
using System.Text;

using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;

namespace PelneRex.Client.Exceptions
{
    public class FileApprovalUserException : UserException
    {
        /// <summary>
        /// The constructors give the generic identity, key DynamicMessage and code
        /// Client-FileApproval-0000000, so the message is whatever text the caller passed.
        /// </summary>
        public FileApprovalUserException() : base()
        {
            ResourceFileName = "FileApproval";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-FileApproval-0000000";
        }

        public FileApprovalUserException(string message) : base(message)
        {
            ResourceFileName = "FileApproval";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-FileApproval-0000000";
        }

        public FileApprovalUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "FileApproval";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-FileApproval-0000000";
        }

        /// <summary>
        /// The attribute repeats the full code, short code, group, file, factory name and class
        /// name, so these strings must change together with the values set in the code.
        /// </summary>
        [ExceptionDisplay("Client-FileApproval-0000000", "0000000", "Client", "FileApproval", "WithMessage", "FileApprovalUserException")]
        public static FileApprovalUserException WithMessage(string message)
        {
            return (new FileApprovalUserException(message)).AddMetadata();
        }

        public static FileApprovalUserException WithMessage(string message, Exception exception)
        {
            return (new FileApprovalUserException(message, exception)).AddMetadata();
        }



        /// <summary>
        /// Failed to manage approval for file.
        /// 
        /// (Code: 52C25BDF)
        /// </summary>
        [ExceptionDisplay("Client-FileApproval-52C25BDF", "52C25BDF", "Client", "FileApproval", "FailedToManageApprovalForFile", "FileApprovalUserException")]
        public static FileApprovalUserException FailedToManageApprovalForFile(Exception exception)
        {
            // The object initializer runs after the constructor body, so it replaces the
            // DynamicMessage key and 0000000 code set there. The code is built from group, file
            // and short code: Client + FileApproval + 52C25BDF gives Client-FileApproval-52C25BDF,
            // which matches the attribute's first argument.
            var result = new FileApprovalUserException(
                Globalization.UserExceptions.FileApproval.FailedToManageApprovalForFile,
                exception)
            {
                ExceptionCode = "Client-FileApproval-52C25BDF",
                ResourceKey = "FailedToManageApprovalForFile",
                ResourceFileName = "FileApproval",
                ResourceGroupName = "Client"
            };
            // When the display culture is not the invariant one, the lookup below passes the
            // invariant culture and so reads the culture-neutral string. A message from a Culture that
            // differs from the thread's also sets this copy.
            if (!Globalization.UserExceptions.FileApproval.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.UserExceptions.FileApproval.ResourceManager.GetString("FailedToManageApprovalForFile", CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Failed to update approver configuration panel.
        /// 
        /// (Code: 87CC228A)
        /// </summary>
        [ExceptionDisplay("Client-FileApproval-87CC228A", "87CC228A", "Client", "FileApproval", "FailedToUpdateApproverConfigurationPanel", "FileApprovalUserException")]
        public static FileApprovalUserException FailedToUpdateApproverConfigurationPanel(Exception exception)
        {
            // Same steps as the factory above. The ResourceKey string must match the FileApproval
            // property read here, because the invariant copy is fetched again by that key, and
            // ResourceManager.GetString returns null for an unknown key.
            var result = new FileApprovalUserException(
                Globalization.UserExceptions.FileApproval.FailedToUpdateApproverConfigurationPanel,
                exception)
            {
                ExceptionCode = "Client-FileApproval-87CC228A",
                ResourceKey = "FailedToUpdateApproverConfigurationPanel",
                ResourceFileName = "FileApproval",
                ResourceGroupName = "Client"
            };
            // Both lookups use the same key and differ only in culture, so in a non-invariant
            // culture Message and InvariantMessage can hold different translations of one entry.
            if (!Globalization.UserExceptions.FileApproval.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.UserExceptions.FileApproval.ResourceManager.GetString("FailedToUpdateApproverConfigurationPanel", CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// No file was provided to manage approval.
        /// 
        /// (Code: 1457B11A)
        /// </summary>
        [ExceptionDisplay("Client-FileApproval-1457B11A", "1457B11A", "Client", "FileApproval", "NoFileWasProvidedToManageApproval", "FileApprovalUserException")]
        public static FileApprovalUserException NoFileWasProvidedToManageApproval()
        {
            // This case has no underlying cause, so the one-argument constructor is used and no
            // inner exception is passed on.
            var result = new FileApprovalUserException(
                Globalization.UserExceptions.FileApproval.NoFileWasProvidedToManageApproval)
            {
                ExceptionCode = "Client-FileApproval-1457B11A",
                ResourceKey = "NoFileWasProvidedToManageApproval",
                ResourceFileName = "FileApproval",
                ResourceGroupName = "Client"
            };
            if (!Globalization.UserExceptions.FileApproval.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.UserExceptions.FileApproval.ResourceManager.GetString("NoFileWasProvidedToManageApproval", CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
    }
}
