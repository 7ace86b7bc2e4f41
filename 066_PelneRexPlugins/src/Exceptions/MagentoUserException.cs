/*
 * Defines the Magento UserException and its factories. The constructors apply the generic tags for
 * group Plugins and file Magento. Each of the three named factories takes the exception that
 * caused the failure and wraps it with a fixed resource message. It retags the instance with its
 * own key and code and adds an invariant-culture copy of the text when the resource culture is not
 * invariant. Finally, it returns the AddMetadata result.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Resources;

namespace PelneRex.Plugins.Exceptions
{
    public class MagentoUserException : UserException
    {
        /// <summary>
        /// Plugins-Magento-0000000 with key DynamicMessage is the tagging any instance keeps unless
        /// a factory replaces it.
        /// </summary>
        public MagentoUserException()
            : base()
        {
            this.ResourceFileName = "Magento";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Magento-0000000";
        }

        public MagentoUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "Magento";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Magento-0000000";
        }

        public MagentoUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Magento";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Magento-0000000";
        }

        [ExceptionDisplay("Plugins-Magento-0000000", "0000000", "Plugins", "Magento", "WithMessage", "MagentoUserException")]
        public static MagentoUserException WithMessage(string message)
        {
            return new MagentoUserException(message).AddMetadata();
        }

        public static MagentoUserException WithMessage(string message, Exception exception)
        {
            return new MagentoUserException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Plugins-Magento-EC4418F3", "EC4418F3", "Plugins", "Magento", "AccessDenied", "MagentoUserException")]
        public static MagentoUserException AccessDenied(Exception exception)
        {
            // The message has no placeholders, so the detail of the failure travels only through
            // the exception argument.
            var invariantMessage = UserExceptions.Magento.AccessDenied;

            // The two-argument constructor keeps the passed exception alongside the fixed message.
            // The initializer then swaps the generic tags for key AccessDenied and code
            // Plugins-Magento-EC4418F3.
            var ex = new MagentoUserException(invariantMessage, exception)
            {
                ExceptionCode = "Plugins-Magento-EC4418F3",
                ResourceKey = "AccessDenied",
                ResourceFileName = "Magento",
                ResourceGroupName = "Plugins",
            };

            // The invariant text is looked up by the literal key AccessDenied, which must stay in
            // step with both the accessor above and ResourceKey.
            if (!UserExceptions.Magento.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Magento.ResourceManager.GetString("AccessDenied", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-Magento-D3A61A2D", "D3A61A2D", "Plugins", "Magento", "AccessDeniedInvalidSessionId", "MagentoUserException")]
        public static MagentoUserException AccessDeniedInvalidSessionId(Exception exception)
        {
            // This follows the same pattern as AccessDenied with a separate resource entry, so
            // code Plugins-Magento-D3A61A2D tells this case apart from AccessDenied.
            var invariantMessage = UserExceptions.Magento.AccessDeniedInvalidSessionId;

            var ex = new MagentoUserException(invariantMessage, exception)
            {
                ExceptionCode = "Plugins-Magento-D3A61A2D",
                ResourceKey = "AccessDeniedInvalidSessionId",
                ResourceFileName = "Magento",
                ResourceGroupName = "Plugins",
            };

            if (!UserExceptions.Magento.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Magento.ResourceManager.GetString("AccessDeniedInvalidSessionId", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [ExceptionDisplay("Plugins-Magento-BD6C3A28", "BD6C3A28", "Plugins", "Magento", "FailedToDownloadFile", "MagentoUserException")]
        public static MagentoUserException FailedToDownloadFile(Exception exception)
        {
            var invariantMessage = UserExceptions.Magento.FailedToDownloadFile;

            // The exception argument is kept as before, while the tags change to key
            // FailedToDownloadFile and code Plugins-Magento-BD6C3A28.
            var ex = new MagentoUserException(invariantMessage, exception)
            {
                ExceptionCode = "Plugins-Magento-BD6C3A28",
                ResourceKey = "FailedToDownloadFile",
                ResourceFileName = "Magento",
                ResourceGroupName = "Plugins",
            };

            if (!UserExceptions.Magento.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.Magento.ResourceManager.GetString("FailedToDownloadFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
