/*
 * Builds user-facing exceptions for missing connection settings, data extension lookups, key-file
 * and folder-loading failures, message-length rejections and reported send errors. Each instance
 * uses the resource file "ExactTarget" and the group "Plugins", and its key and code select the
 * message. The constructors set the generic "DynamicMessage" identity. The named factories read a
 * localized template from UserExceptions.ExactTarget, override the key and code in an object
 * initializer, and add an invariant-culture copy when the resource culture is not invariant. They
 * return the result of AddMetadata. Factories that take an exception keep it as the inner
 * exception instead of writing its text into the message.
 */
namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    /// <summary>
    /// Declares no members beyond constructors and static factories. All identity lives in the four
    /// inherited properties, and the constructors never look a message up in resources.
    /// </summary>
    public class ExactTargetUserException : UserException
    {
        /// <summary>
        /// Even with no message, the generic identity is stamped, giving the key "DynamicMessage"
        /// and the code ending in 0000000.
        /// </summary>
        public ExactTargetUserException() : base()
        {
            this.ResourceFileName = "ExactTarget";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ExactTarget-0000000";
        }
        public ExactTargetUserException(string message) : base(message)
        {
            this.ResourceFileName = "ExactTarget";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ExactTarget-0000000";
        }
        /// <summary>
        /// Used by the two-argument WithMessage to wrap a lower-level failure under the generic
        /// code while keeping it as the cause.
        /// </summary>
        public ExactTargetUserException(string message, System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "ExactTarget";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ExactTarget-0000000";
        }

        /// <summary>
        /// Serves text that has no resource entry. The attribute names "WithMessage" as the key,
        /// but the instance itself keeps "DynamicMessage".
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTarget-0000000", "0000000", "Plugins", "ExactTarget", "WithMessage", "ExactTargetUserException")]
        public static ExactTargetUserException WithMessage(string message)
        {
            return new ExactTargetUserException(message).AddMetadata<ExactTargetUserException>();
        }

        /// <summary>
        /// Behaves like the one-argument form but attaches the given exception as InnerException.
        /// </summary>
        public static ExactTargetUserException WithMessage(string message, System.Exception exception)
        {
            return new ExactTargetUserException(message, exception).AddMetadata<ExactTargetUserException>();
        }

        [ExceptionDisplay("Plugins-ExactTarget-2ED99B90", "2ED99B90", "Plugins", "ExactTarget", "DataExtensionNotFound", "ExactTargetUserException")]
        public static ExactTargetUserException DataExtensionNotFound(object arg0)
        {
            // arg0 fills the template in the current resource culture. A null arg0 becomes empty
            // text, and a template placeholder above index 0 makes string.Format throw
            // FormatException.
            string message = string.Format(
                UserExceptions.ExactTarget.DataExtensionNotFound,
                arg0);
            // The initializer runs after the constructor, so this key and code replace
            // "DynamicMessage" and the generic code. They match the attribute arguments above.
            var ex = new ExactTargetUserException(message)
            {
                ExceptionCode = "Plugins-ExactTarget-2ED99B90",
                ResourceKey = "DataExtensionNotFound",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
            };
            // Only for a non-invariant resource culture is the invariant template fetched, by the
            // literal key "DataExtensionNotFound", and formatted with the same arg0.
            if (!UserExceptions.ExactTarget.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(
                    UserExceptions.ExactTarget.ResourceManager.GetString("DataExtensionNotFound", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }
            // AddMetadata is called last, so it receives the exception with its final code, key
            // and both messages set.
            return ex.AddMetadata<ExactTargetUserException>();
        }

        [ExceptionDisplay("Plugins-ExactTarget-6DB57D35", "6DB57D35", "Plugins", "ExactTarget", "FailedToAddPublicKeyFile", "ExactTargetUserException")]
        public static ExactTargetUserException FailedToAddPublicKeyFile(System.Exception exception)
        {
            // The caught exception is not formatted into the text. The message is the fixed
            // resource sentence, and the cause travels only as InnerException.
            string message = UserExceptions.ExactTarget.FailedToAddPublicKeyFile;
            var ex = new ExactTargetUserException(message, exception)
            {
                ExceptionCode = "Plugins-ExactTarget-6DB57D35",
                ResourceKey = "FailedToAddPublicKeyFile",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.ExactTarget.Culture.IsInvariantUICulture())
            {
                // No Format call is made here, so a missing invariant entry leaves
                // InvariantMessage null rather than throwing.
                ex.InvariantMessage = UserExceptions.ExactTarget.ResourceManager.GetString("FailedToAddPublicKeyFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<ExactTargetUserException>();
        }

        [ExceptionDisplay("Plugins-ExactTarget-E4070125", "E4070125", "Plugins", "ExactTarget", "FailedToLoadDataExtensionFolder", "ExactTargetUserException")]
        public static ExactTargetUserException FailedToLoadDataExtensionFolder(System.Exception exception)
        {
            // Uses the same wrapping pattern as FailedToAddPublicKeyFile, with a distinct key and
            // code so the two failures can be told apart.
            string message = UserExceptions.ExactTarget.FailedToLoadDataExtensionFolder;
            var ex = new ExactTargetUserException(message, exception)
            {
                ExceptionCode = "Plugins-ExactTarget-E4070125",
                ResourceKey = "FailedToLoadDataExtensionFolder",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.ExactTarget.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ExactTarget.ResourceManager.GetString("FailedToLoadDataExtensionFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<ExactTargetUserException>();
        }

        [ExceptionDisplay("Plugins-ExactTarget-316BF74D", "316BF74D", "Plugins", "ExactTarget", "MessageLengthExceeded160Characters", "ExactTargetUserException")]
        public static ExactTargetUserException MessageLengthExceeded160Characters()
        {
            // Only builds the exception. No length is measured here, so the caller decides when
            // the limit counts as exceeded.
            string message = UserExceptions.ExactTarget.MessageLengthExceeded160Characters;
            var ex = new ExactTargetUserException(message)
            {
                ExceptionCode = "Plugins-ExactTarget-316BF74D",
                ResourceKey = "MessageLengthExceeded160Characters",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.ExactTarget.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ExactTarget.ResourceManager.GetString("MessageLengthExceeded160Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<ExactTargetUserException>();
        }

        [ExceptionDisplay("Plugins-ExactTarget-A67C9126", "A67C9126", "Plugins", "ExactTarget", "PleaseProvideAPIServiceAddress", "ExactTargetUserException")]
        public static ExactTargetUserException PleaseProvideAPIServiceAddress()
        {
            // The string key in the invariant lookup below must equal this resource property's
            // name, because GetString finds the entry by that name.
            string message = UserExceptions.ExactTarget.PleaseProvideAPIServiceAddress;
            var ex = new ExactTargetUserException(message)
            {
                ExceptionCode = "Plugins-ExactTarget-A67C9126",
                ResourceKey = "PleaseProvideAPIServiceAddress",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.ExactTarget.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ExactTarget.ResourceManager.GetString("PleaseProvideAPIServiceAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<ExactTargetUserException>();
        }

        [ExceptionDisplay("Plugins-ExactTarget-EED4372C", "EED4372C", "Plugins", "ExactTarget", "PleaseProvideServiceUsername", "ExactTargetUserException")]
        public static ExactTargetUserException PleaseProvideServiceUsername()
        {
            // Same shape as PleaseProvideAPIServiceAddress: a fixed sentence, no argument and a
            // distinct code.
            string message = UserExceptions.ExactTarget.PleaseProvideServiceUsername;
            var ex = new ExactTargetUserException(message)
            {
                ExceptionCode = "Plugins-ExactTarget-EED4372C",
                ResourceKey = "PleaseProvideServiceUsername",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.ExactTarget.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ExactTarget.ResourceManager.GetString("PleaseProvideServiceUsername", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<ExactTargetUserException>();
        }

        [ExceptionDisplay("Plugins-ExactTarget-4D877DE", "4D877DE", "Plugins", "ExactTarget", "PleaseProvideTheServicePassword", "ExactTargetUserException")]
        public static ExactTargetUserException PleaseProvideTheServicePassword()
        {
            // Same shape again. Its code string is one character shorter than the other named
            // codes in this class.
            string message = UserExceptions.ExactTarget.PleaseProvideTheServicePassword;
            var ex = new ExactTargetUserException(message)
            {
                ExceptionCode = "Plugins-ExactTarget-4D877DE",
                ResourceKey = "PleaseProvideTheServicePassword",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.ExactTarget.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ExactTarget.ResourceManager.GetString("PleaseProvideTheServicePassword", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<ExactTargetUserException>();
        }

        [ExceptionDisplay("Plugins-ExactTarget-6471DEBD", "6471DEBD", "Plugins", "ExactTarget", "PleaseSelectDataExtensionSubfolder", "ExactTargetUserException")]
        public static ExactTargetUserException PleaseSelectDataExtensionSubfolder()
        {
            // A fixed sentence with no folder name in it, unlike DataExtensionNotFound, which
            // formats its argument into the text.
            string message = UserExceptions.ExactTarget.PleaseSelectDataExtensionSubfolder;
            var ex = new ExactTargetUserException(message)
            {
                ExceptionCode = "Plugins-ExactTarget-6471DEBD",
                ResourceKey = "PleaseSelectDataExtensionSubfolder",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.ExactTarget.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ExactTarget.ResourceManager.GetString("PleaseSelectDataExtensionSubfolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<ExactTargetUserException>();
        }

        [ExceptionDisplay("Plugins-ExactTarget-6A9BE1B1", "6A9BE1B1", "Plugins", "ExactTarget", "ReceivedNotificationOfAnErrorDuringSendFromSalesforceMarketingCloud", "ExactTargetUserException")]
        public static ExactTargetUserException ReceivedNotificationOfAnErrorDuringSendFromSalesforceMarketingCloud(object arg0)
        {
            // string.Format with no provider formats arg0 with the current culture, even for the
            // invariant copy below. For example, 1234.5 under a de-DE current culture appears as
            // "1234,5" in both messages.
            string message = string.Format(
                UserExceptions.ExactTarget.ReceivedNotificationOfAnErrorDuringSendFromSalesforceMarketingCloud,
                arg0);
            // The key here is the full method name, which must equal the resource entry name for
            // the invariant lookup below to find it.
            var ex = new ExactTargetUserException(message)
            {
                ExceptionCode = "Plugins-ExactTarget-6A9BE1B1",
                ResourceKey = "ReceivedNotificationOfAnErrorDuringSendFromSalesforceMarketingCloud",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.ExactTarget.Culture.IsInvariantUICulture())
            {
                // The invariant template and the localized one receive the same arg0 object, so
                // any ToString it defines runs twice.
                ex.InvariantMessage = string.Format(
                    UserExceptions.ExactTarget.ResourceManager.GetString("ReceivedNotificationOfAnErrorDuringSendFromSalesforceMarketingCloud", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }
            return ex.AddMetadata<ExactTargetUserException>();
        }

        [ExceptionDisplay("Plugins-ExactTarget-9D5A10BD", "9D5A10BD", "Plugins", "ExactTarget", "SMSMessageFailedValidationTheLengthExceeded160Characters", "ExactTargetUserException")]
        public static ExactTargetUserException SMSMessageFailedValidationTheLengthExceeded160Characters()
        {
            // Shares its shape with MessageLengthExceeded160Characters but has its own key and
            // code, so a displayed code distinguishes the two texts.
            string message = UserExceptions.ExactTarget.SMSMessageFailedValidationTheLengthExceeded160Characters;
            var ex = new ExactTargetUserException(message)
            {
                ExceptionCode = "Plugins-ExactTarget-9D5A10BD",
                ResourceKey = "SMSMessageFailedValidationTheLengthExceeded160Characters",
                ResourceFileName = "ExactTarget",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.ExactTarget.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ExactTarget.ResourceManager.GetString("SMSMessageFailedValidationTheLengthExceeded160Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller gets the instance back from AddMetadata rather than having it thrown
            // here.
            return ex.AddMetadata<ExactTargetUserException>();
        }
    }
}
