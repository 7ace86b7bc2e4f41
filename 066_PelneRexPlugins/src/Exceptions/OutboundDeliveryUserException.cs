/*
 * Builds the exceptions raised by the outbound delivery plugin, each carrying a message plus four
 * identifying fields: an exception code, a resource key, a resource file name and a resource
 * group. Callers get instances from the static factory methods, not the constructors. Each named
 * factory reads its text from the generated UserExceptions.OutboundDelivery resource class and
 * overwrites the constructor defaults with its own code and key. When the resource culture is not
 * invariant, it also stores the invariant-culture text in InvariantMessage. Every factory passes
 * the instance through AddMetadata and returns that result. The ExceptionDisplay attribute on a
 * factory repeats the code, suffix, group, file and key that its body sets, so the attribute and
 * the body must be edited together.
 */
using System;
using System.Globalization;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// The four resource fields assigned throughout this class are inherited from UserException.
    /// All three constructors give them the same default values, and the named factories replace
    /// those defaults afterwards.
    /// </summary>
    public class OutboundDeliveryUserException : UserException
    {
        /// <summary>
        /// Construct a new OutboundDeliveryUserException exception.
        /// </summary>
        public OutboundDeliveryUserException()
            : base()
        {
            // WithMessage relies on these defaults. It passes caller text straight to a
            // constructor and sets no other field, so the key "DynamicMessage" and the suffix
            // "0000000" are what such an exception ends up with.
            this.ResourceFileName = "OutboundDelivery";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-OutboundDelivery-0000000";
        }

        /// <summary>
        /// Construct a new OutboundDeliveryUserException exception with the specified message.
        /// </summary>
        public OutboundDeliveryUserException(string message)
            : base(message)
        {
            // The message goes to the base constructor first and the fields are assigned after it,
            // so any value the base constructor placed in them is replaced by these defaults.
            this.ResourceFileName = "OutboundDelivery";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-OutboundDelivery-0000000";
        }

        /// <summary>
        /// Construct a new OutboundDeliveryUserException exception with the specified message and an inner exception.
        /// </summary>
        public OutboundDeliveryUserException(string message, Exception inner)
            : base(message, inner)
        {
            // The inner exception is passed on through the base constructor. The resource fields
            // get the same defaults as in the other two constructors, so a change to one
            // constructor's defaults has to be made in all three.
            this.ResourceFileName = "OutboundDelivery";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-OutboundDelivery-0000000";
        }

        /// <summary>
        /// The attribute's first argument equals the ExceptionCode the constructors set, and its
        /// fifth argument names this method. The new modifier marks it as hiding an inherited
        /// member of the same name, so this call returns the subclass type.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-0000000", "0000000", "Plugins", "OutboundDelivery", "WithMessage", "OutboundDeliveryUserException")]
        public static new OutboundDeliveryUserException WithMessage(string message)
        {
            // The caller's text becomes the message unchanged and InvariantMessage is not assigned
            // here. The value returned by AddMetadata is handed back, so callers should throw that
            // value.
            return new OutboundDeliveryUserException(message).AddMetadata<OutboundDeliveryUserException>();
        }

        /// <summary>
        /// Construct a new OutboundDeliveryUserException exception with a specified inner exception.
        /// </summary>
        public static OutboundDeliveryUserException WithMessage(string message, Exception exception)
        {
            // This overload wraps the given exception as the inner exception. Otherwise it matches
            // the one-argument WithMessage and keeps the constructor defaults for code and key.
            return new OutboundDeliveryUserException(message, exception).AddMetadata<OutboundDeliveryUserException>();
        }

        /// <summary>
        /// Each factory attribute lists the code, the code suffix, the group, the file, the
        /// resource key and the class name. For example, "Plugins-OutboundDelivery-64D36AE0" is
        /// "Plugins", a dash, "OutboundDelivery", a dash, then the suffix "64D36AE0" given as the
        /// second argument.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-64D36AE0", "64D36AE0", "Plugins", "OutboundDelivery", "AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported", "OutboundDeliveryUserException")]
        public static OutboundDeliveryUserException AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported()
        {
            // Reading the generated property returns the entry in the resource class's current
            // culture. That localized text becomes the exception's message.
            var message = UserExceptions.OutboundDelivery.AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported;
            // The object initializer runs after the constructor body, so these values replace the
            // DynamicMessage defaults. Dropping one of these lines would leave that field at its
            // constructor default.
            var e = new OutboundDeliveryUserException(message)
            {
                ExceptionCode = "Plugins-OutboundDelivery-64D36AE0",
                ResourceKey = "AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            // When the resource culture is invariant, the message read above already is the
            // invariant text, so InvariantMessage is not assigned on that path.
            if (!UserExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
            {
                // GetString is called with the invariant culture. This key must be the same string
                // as the ResourceKey above and the generated property read at the start of the
                // method.
                e.InvariantMessage = UserExceptions.OutboundDelivery.ResourceManager.GetString("AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported", CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, once the code, key, file, group and messages are all set, so
            // it operates on the fully populated instance.
            return e.AddMetadata<OutboundDeliveryUserException>();
        }

        /// <summary>
        /// This parameterless factory follows the same steps as the one above. Its message is the
        /// resource text as stored, with no format arguments.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-87EE05E0", "87EE05E0", "Plugins", "OutboundDelivery", "ExternalFolderMustBeSelected", "OutboundDeliveryUserException")]
        public static OutboundDeliveryUserException ExternalFolderMustBeSelected()
        {
            var message = UserExceptions.OutboundDelivery.ExternalFolderMustBeSelected;
            var e = new OutboundDeliveryUserException(message)
            {
                ExceptionCode = "Plugins-OutboundDelivery-87EE05E0",
                ResourceKey = "ExternalFolderMustBeSelected",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
            {
                // The name passed here must match the ResourceKey set above. If it doesn't,
                // InvariantMessage holds another entry's text, or null when ResourceManager finds
                // no entry with that name.
                e.InvariantMessage = UserExceptions.OutboundDelivery.ResourceManager.GetString("ExternalFolderMustBeSelected", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<OutboundDeliveryUserException>();
        }

        /// <summary>
        /// The caused-by failure is required here. It is stored as the inner exception so its
        /// message and stack trace stay reachable through InnerException.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-38EB8251", "38EB8251", "Plugins", "OutboundDelivery", "FailedToReTagAllCustomFormattingFunctions", "OutboundDeliveryUserException")]
        public static OutboundDeliveryUserException FailedToReTagAllCustomFormattingFunctions(Exception exception)
        {
            var message = UserExceptions.OutboundDelivery.FailedToReTagAllCustomFormattingFunctions;
            // The two-argument constructor is used. The caller's exception is kept only as the
            // inner exception and contributes nothing to the message text.
            var e = new OutboundDeliveryUserException(message, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-38EB8251",
                ResourceKey = "FailedToReTagAllCustomFormattingFunctions",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.OutboundDelivery.ResourceManager.GetString("FailedToReTagAllCustomFormattingFunctions", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<OutboundDeliveryUserException>();
        }

        /// <summary>
        /// This factory mirrors FailedToReTagAllCustomFormattingFunctions: it takes the triggering
        /// exception, wraps it, and reads a fixed resource message.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-AC4E0F57", "AC4E0F57", "Plugins", "OutboundDelivery", "FailedToSearchCustomFormattingFunctions", "OutboundDeliveryUserException")]
        public static OutboundDeliveryUserException FailedToSearchCustomFormattingFunctions(Exception exception)
        {
            var message = UserExceptions.OutboundDelivery.FailedToSearchCustomFormattingFunctions;
            var e = new OutboundDeliveryUserException(message, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-AC4E0F57",
                ResourceKey = "FailedToSearchCustomFormattingFunctions",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.OutboundDelivery.ResourceManager.GetString("FailedToSearchCustomFormattingFunctions", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<OutboundDeliveryUserException>();
        }

        /// <summary>
        /// The message is fixed resource text, so it does not say which FTP setting is unset; any
        /// such detail would need a separate argument and a format call.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-5D5BCF2E", "5D5BCF2E", "Plugins", "OutboundDelivery", "FTPSettingsHaveNotBeenSet", "OutboundDeliveryUserException")]
        public static OutboundDeliveryUserException FTPSettingsHaveNotBeenSet()
        {
            var message = UserExceptions.OutboundDelivery.FTPSettingsHaveNotBeenSet;
            var e = new OutboundDeliveryUserException(message)
            {
                ExceptionCode = "Plugins-OutboundDelivery-5D5BCF2E",
                ResourceKey = "FTPSettingsHaveNotBeenSet",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.OutboundDelivery.ResourceManager.GetString("FTPSettingsHaveNotBeenSet", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<OutboundDeliveryUserException>();
        }

        /// <summary>
        /// The same long string appears five times: in the attribute, the property name,
        /// ResourceKey, the GetString call and the method name. Renaming it means updating every
        /// one of them.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-84B76F06", "84B76F06", "Plugins", "OutboundDelivery", "JoinCardinalityAttributesUsedPartThisChannelActivityResultedMoreRowsBeingExportedThanExpected", "OutboundDeliveryUserException")]
        public static OutboundDeliveryUserException JoinCardinalityAttributesUsedPartThisChannelActivityResultedMoreRowsBeingExportedThanExpected()
        {
            var message = UserExceptions.OutboundDelivery.JoinCardinalityAttributesUsedPartThisChannelActivityResultedMoreRowsBeingExportedThanExpected;
            var e = new OutboundDeliveryUserException(message)
            {
                ExceptionCode = "Plugins-OutboundDelivery-84B76F06",
                ResourceKey = "JoinCardinalityAttributesUsedPartThisChannelActivityResultedMoreRowsBeingExportedThanExpected",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.OutboundDelivery.ResourceManager.GetString("JoinCardinalityAttributesUsedPartThisChannelActivityResultedMoreRowsBeingExportedThanExpected", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<OutboundDeliveryUserException>();
        }

        /// <summary>
        /// This factory is parameterless and builds the same way as the others; only the code
        /// suffix and key differ.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-65E9E81A", "65E9E81A", "Plugins", "OutboundDelivery", "NoDefaultContentLocationHasBeenConfigured", "OutboundDeliveryUserException")]
        public static OutboundDeliveryUserException NoDefaultContentLocationHasBeenConfigured()
        {
            var message = UserExceptions.OutboundDelivery.NoDefaultContentLocationHasBeenConfigured;
            var e = new OutboundDeliveryUserException(message)
            {
                ExceptionCode = "Plugins-OutboundDelivery-65E9E81A",
                ResourceKey = "NoDefaultContentLocationHasBeenConfigured",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.OutboundDelivery.ResourceManager.GetString("NoDefaultContentLocationHasBeenConfigured", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<OutboundDeliveryUserException>();
        }

        /// <summary>
        /// This is one of three SFTP configuration factories (host, password, user name). Each has
        /// its own code, so ExceptionCode alone tells which setting is missing.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-8024E2C8", "8024E2C8", "Plugins", "OutboundDelivery", "NoSFTPHostHasBeenConfigured", "OutboundDeliveryUserException")]
        public static OutboundDeliveryUserException NoSFTPHostHasBeenConfigured()
        {
            var message = UserExceptions.OutboundDelivery.NoSFTPHostHasBeenConfigured;
            var e = new OutboundDeliveryUserException(message)
            {
                ExceptionCode = "Plugins-OutboundDelivery-8024E2C8",
                ResourceKey = "NoSFTPHostHasBeenConfigured",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.OutboundDelivery.ResourceManager.GetString("NoSFTPHostHasBeenConfigured", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<OutboundDeliveryUserException>();
        }

        /// <summary>
        /// This factory follows the same steps as the host check above but has its own suffix and
        /// key for the password case.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-296668D5", "296668D5", "Plugins", "OutboundDelivery", "NoSFTPPasswordHasBeenConfigured", "OutboundDeliveryUserException")]
        public static OutboundDeliveryUserException NoSFTPPasswordHasBeenConfigured()
        {
            var message = UserExceptions.OutboundDelivery.NoSFTPPasswordHasBeenConfigured;
            var e = new OutboundDeliveryUserException(message)
            {
                ExceptionCode = "Plugins-OutboundDelivery-296668D5",
                ResourceKey = "NoSFTPPasswordHasBeenConfigured",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.OutboundDelivery.ResourceManager.GetString("NoSFTPPasswordHasBeenConfigured", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<OutboundDeliveryUserException>();
        }

        /// <summary>
        /// This is the user-name case of the SFTP group. It is built the same way as the host and
        /// password factories.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-B2DCB22E", "B2DCB22E", "Plugins", "OutboundDelivery", "NoSFTPUserNameHasBeenConfigured", "OutboundDeliveryUserException")]
        public static OutboundDeliveryUserException NoSFTPUserNameHasBeenConfigured()
        {
            var message = UserExceptions.OutboundDelivery.NoSFTPUserNameHasBeenConfigured;
            var e = new OutboundDeliveryUserException(message)
            {
                ExceptionCode = "Plugins-OutboundDelivery-B2DCB22E",
                ResourceKey = "NoSFTPUserNameHasBeenConfigured",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.OutboundDelivery.ResourceManager.GetString("NoSFTPUserNameHasBeenConfigured", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<OutboundDeliveryUserException>();
        }

        /// <summary>
        /// This suffix is seven characters long while the others in this class are eight, so the
        /// suffix width is not fixed across codes.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-D1D6DC2", "D1D6DC2", "Plugins", "OutboundDelivery", "OnlyExternalFoldersCanBeUsed", "OutboundDeliveryUserException")]
        public static OutboundDeliveryUserException OnlyExternalFoldersCanBeUsed()
        {
            var message = UserExceptions.OutboundDelivery.OnlyExternalFoldersCanBeUsed;
            var e = new OutboundDeliveryUserException(message)
            {
                ExceptionCode = "Plugins-OutboundDelivery-D1D6DC2",
                ResourceKey = "OnlyExternalFoldersCanBeUsed",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.OutboundDelivery.ResourceManager.GetString("OnlyExternalFoldersCanBeUsed", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<OutboundDeliveryUserException>();
        }

        /// <summary>
        /// The last named factory has the same shape: a fixed resource message, its own code and
        /// key, and the invariant text added only for a non-invariant culture.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-DC9E5A76", "DC9E5A76", "Plugins", "OutboundDelivery", "TheExportTemplateHasNoAttributesAssociatedWithIt", "OutboundDeliveryUserException")]
        public static OutboundDeliveryUserException TheExportTemplateHasNoAttributesAssociatedWithIt()
        {
            var message = UserExceptions.OutboundDelivery.TheExportTemplateHasNoAttributesAssociatedWithIt;
            var e = new OutboundDeliveryUserException(message)
            {
                ExceptionCode = "Plugins-OutboundDelivery-DC9E5A76",
                ResourceKey = "TheExportTemplateHasNoAttributesAssociatedWithIt",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.OutboundDelivery.ResourceManager.GetString("TheExportTemplateHasNoAttributesAssociatedWithIt", CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<OutboundDeliveryUserException>();
        }

    }
}
