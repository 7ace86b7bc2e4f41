/*
 * Builds the user-facing exceptions raised for file, folder, checkout, permission and
 * production-execution failures, each tagged with an error code and the group, file and key of its
 * message resource. Instances made through the constructors carry a generic fallback identity. The
 * static factories instead read a localized template from the shared static
 * UserExceptions.ProcessHelper resource class, format it with their arguments, and overwrite the
 * code and key in an object initializer that runs after the constructor. When that resource
 * class's Culture is not reported as invariant, the factories also read the same entry under the
 * invariant culture and store it as InvariantMessage. The factories return the exception after
 * AddMetadata and do not throw it, so callers write the throw themselves.
 */
using PelneRex.Shared.Exceptions;
using UserExceptions = PelneRex.Shared.Exceptions.Globalization.UserExceptions;
using System;
using System.Text;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Exceptions thrown by ProcessHelper.
    /// </summary>
    public class ProcessHelperUserException : UserException
    {
        /// <summary>
        /// The parameterless form gives the base its default Message and the generic fallback
        /// identity. It neither sets InvariantMessage nor calls AddMetadata, so the instance lacks
        /// whatever the factories attach.
        /// </summary>
        public ProcessHelperUserException()
        {
            // The same four assignments appear in all three constructors, so a change to the
            // fallback identity must be made in each of them, or instances will differ depending
            // on which constructor built them.
            this.ResourceFileName = "ProcessHelper";
            this.ResourceGroupName = "Shared";
            // DynamicMessage is the fallback key for text supplied by the caller rather than read
            // from a resource entry; the named factories replace it with their own key.
            this.ResourceKey = "DynamicMessage";
            // The zero suffix marks the generic code. Named factories swap in an eight-character
            // suffix that also appears as the second argument of their ExceptionDisplay attribute.
            this.ExceptionCode = "Shared-ProcessHelper-0000000";
        }

        /// <summary>
        /// Caller text becomes Message unchanged, with no resource lookup or formatting, so the
        /// language and wording are whatever the caller passed.
        /// </summary>
        public ProcessHelperUserException(string message)
            : base(message)
        {
            // These values are assigned after the base constructor has run, so they replace
            // anything the base set for these four properties.
            this.ResourceFileName = "ProcessHelper";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-ProcessHelper-0000000";
        }


        /// <summary>
        /// Keeps the original failure as InnerException while still presenting caller text under
        /// the fallback code; the two-argument WithMessage below builds its instance through this
        /// constructor.
        /// </summary>
        public ProcessHelperUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "ProcessHelper";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            // The code is the same as in the other constructors, so wrapped and unwrapped
            // free-text exceptions cannot be told apart by code alone.
            this.ExceptionCode = "Shared-ProcessHelper-0000000";
        }


        /// <summary>
        /// The new modifier hides the base type's static WithMessage, so calls made through this
        /// type return this subtype. The attribute lists the code, suffix, group and file the
        /// constructor sets, with the method name WithMessage in the key position, where the
        /// instance itself carries DynamicMessage.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-0000000", "0000000", "Shared", "ProcessHelper", "WithMessage", "ProcessHelperUserException")]
        public static new ProcessHelperUserException WithMessage(string message)
        {
            // No string.Format is applied, so braces in caller text appear literally; only the
            // resource-based factories treat {0} as a placeholder.
            return new ProcessHelperUserException(message).AddMetadata<ProcessHelperUserException>();
        }


        /// <summary>
        /// This overload has no ExceptionDisplay attribute and no new modifier. It adds an inner
        /// exception while keeping the 0000000 code and the DynamicMessage key.
        /// </summary>
        public static ProcessHelperUserException WithMessage(string message, Exception exception)
        {
            // Metadata is added to the outer instance; the inner exception goes to the constructor
            // as given.
            return new ProcessHelperUserException(message, exception).AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Parameterless factories read their entry without string.Format, so braces stored in the
        /// entry are shown literally and nothing from the caller reaches either message.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-CBD9E3D5", "CBD9E3D5", "Shared", "ProcessHelper", "CurrentLoggedInUserAccountDetailsNoLongerExist", "ProcessHelperUserException")]
        public static ProcessHelperUserException CurrentLoggedInUserAccountDetailsNoLongerExist()
        {
            // The resource property supplies the entry for the resource class's Culture setting.
            // The initializer then replaces the fallback 0000000 code and DynamicMessage key that
            // the constructor set.
            var result = new ProcessHelperUserException(UserExceptions.ProcessHelper.CurrentLoggedInUserAccountDetailsNoLongerExist)
            {
                ExceptionCode = "Shared-ProcessHelper-CBD9E3D5",
                ResourceKey = "CurrentLoggedInUserAccountDetailsNoLongerExist",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            // Culture is a static property of the resource class, so every factory here shares it.
            // When it reports invariant, Message already holds invariant text, the second lookup
            // is skipped, and this method does not set InvariantMessage.
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                // The key is a string literal that must match the resource property name. Renaming
                // the entry without updating this literal keeps Message working but breaks the
                // invariant lookup.
                result.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("CurrentLoggedInUserAccountDetailsNoLongerExist", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after every property is final, so it sees the code, the key and
            // both messages; its type argument makes the result come back as this type without a
            // cast.
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// One argument fills {0}. string.Format renders a null arg0 as an empty string, and a
        /// template containing a {1} placeholder would throw FormatException as soon as the factory
        /// is called.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-F6638A09", "F6638A09", "Shared", "ProcessHelper", "FileCannotOverwriteItself", "ProcessHelperUserException")]
        public static ProcessHelperUserException FileCannotOverwriteItself(object arg0)
        {
            // arg0 is formatted with the current culture even for the invariant copy further down,
            // so a value such as 1.5 renders as 1,5 in both messages under a culture with a comma
            // decimal separator.
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.FileCannotOverwriteItself, arg0))
            {
                ExceptionCode = "Shared-ProcessHelper-F6638A09",
                ResourceKey = "FileCannotOverwriteItself",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                // A null from GetString would make string.Format throw ArgumentNullException, so
                // this key must resolve in the invariant resource set whenever Culture is not
                // invariant.
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("FileCannotOverwriteItself", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Same single-argument shape; arg0 is placed wherever {0} sits in the localized and the
        /// invariant template, so both strings name the same value.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-AC0B678D", "AC0B678D", "Shared", "ProcessHelper", "FileHasBeenDeletedPleaseRestoreFileBeforeSavingOrUseSaveAs", "ProcessHelperUserException")]
        public static ProcessHelperUserException FileHasBeenDeletedPleaseRestoreFileBeforeSavingOrUseSaveAs(object arg0)
        {
            // The initializer repeats the file and group the constructor already set, so both
            // places must change together if the resource location moves.
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.FileHasBeenDeletedPleaseRestoreFileBeforeSavingOrUseSaveAs, arg0))
            {
                ExceptionCode = "Shared-ProcessHelper-AC0B678D",
                ResourceKey = "FileHasBeenDeletedPleaseRestoreFileBeforeSavingOrUseSaveAs",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("FileHasBeenDeletedPleaseRestoreFileBeforeSavingOrUseSaveAs", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The exception is returned, not thrown; a call site needs throw in front of the
            // factory call for it to propagate.
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// No arguments are accepted, so neither message can carry any caller detail about the file
        /// or the checkout involved.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-597E4F6A", "597E4F6A", "Shared", "ProcessHelper", "FileIsCheckedOutByAnotherUser", "ProcessHelperUserException")]
        public static ProcessHelperUserException FileIsCheckedOutByAnotherUser()
        {
            var result = new ProcessHelperUserException(UserExceptions.ProcessHelper.FileIsCheckedOutByAnotherUser)
            {
                ExceptionCode = "Shared-ProcessHelper-597E4F6A",
                ResourceKey = "FileIsCheckedOutByAnotherUser",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            // The invariant check runs on every call, so a Culture change applies to instances
            // built afterwards and leaves exceptions already created untouched.
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                // Reading under InvariantCulture targets the neutral resource set, so the stored
                // InvariantMessage does not depend on which translation Message came from.
                result.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("FileIsCheckedOutByAnotherUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Parameterless like ItemNotFound and NoCheckedOutFileFound further down; each of the
        /// three has its own code and key, so callers and displays can tell them apart.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-A6C4A329", "A6C4A329", "Shared", "ProcessHelper", "FileNotFound", "ProcessHelperUserException")]
        public static ProcessHelperUserException FileNotFound()
        {
            var result = new ProcessHelperUserException(UserExceptions.ProcessHelper.FileNotFound)
            {
                ExceptionCode = "Shared-ProcessHelper-A6C4A329",
                ResourceKey = "FileNotFound",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("FileNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// arg0 is typed object, so strings, numbers or other values are accepted and shown through
        /// their string form; for example, the integer 42 appears as 42.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-8A15B0A6", "8A15B0A6", "Shared", "ProcessHelper", "FileNotMarkedAsDeleted", "ProcessHelperUserException")]
        public static ProcessHelperUserException FileNotMarkedAsDeleted(object arg0)
        {
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.FileNotMarkedAsDeleted, arg0))
            {
                ExceptionCode = "Shared-ProcessHelper-8A15B0A6",
                ResourceKey = "FileNotMarkedAsDeleted",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                // Both format calls receive the same arg0 object, so its string form is produced
                // twice, once for each message.
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("FileNotMarkedAsDeleted", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Takes no arguments, unlike the destination-folder variant below, which takes two; the
        /// two same-name conflicts carry different codes.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-74995B14", "74995B14", "Shared", "ProcessHelper", "FileOfThisTypeWithTheSameNameAlreadyExistsInThisFolder", "ProcessHelperUserException")]
        public static ProcessHelperUserException FileOfThisTypeWithTheSameNameAlreadyExistsInThisFolder()
        {
            // The ExceptionCode here equals the attribute's first argument, and the attribute's
            // second argument is its suffix; keep all three aligned when editing.
            var result = new ProcessHelperUserException(UserExceptions.ProcessHelper.FileOfThisTypeWithTheSameNameAlreadyExistsInThisFolder)
            {
                ExceptionCode = "Shared-ProcessHelper-74995B14",
                ResourceKey = "FileOfThisTypeWithTheSameNameAlreadyExistsInThisFolder",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("FileOfThisTypeWithTheSameNameAlreadyExistsInThisFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Two arguments fill {0} and then {1} by position. Swapping them at a call site swaps them
        /// in both messages, and a template reaching {2} would throw FormatException.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-773BA663", "773BA663", "Shared", "ProcessHelper", "FileOfTypeNamedAlreadyExistsInDestinationFolder", "ProcessHelperUserException")]
        public static ProcessHelperUserException FileOfTypeNamedAlreadyExistsInDestinationFolder(object arg0, object arg1)
        {
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.FileOfTypeNamedAlreadyExistsInDestinationFolder, arg0, arg1))
            {
                ExceptionCode = "Shared-ProcessHelper-773BA663",
                ResourceKey = "FileOfTypeNamedAlreadyExistsInDestinationFolder",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                // The arguments go to the invariant template in the same order as to the localized
                // one, so a translation that moves its placeholders still receives arg0 as {0}.
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("FileOfTypeNamedAlreadyExistsInDestinationFolder", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// With arg0 "A" and arg1 "B", a template of the form "{0} ... {1}" yields A before B in
        /// both messages; callers must pass the values in template order.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-59F781FA", "59F781FA", "Shared", "ProcessHelper", "FileWithSubTypeOfCannotOverwriteOneWithSubTypeOf", "ProcessHelperUserException")]
        public static ProcessHelperUserException FileWithSubTypeOfCannotOverwriteOneWithSubTypeOf(object arg0, object arg1)
        {
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.FileWithSubTypeOfCannotOverwriteOneWithSubTypeOf, arg0, arg1))
            {
                ExceptionCode = "Shared-ProcessHelper-59F781FA",
                ResourceKey = "FileWithSubTypeOfCannotOverwriteOneWithSubTypeOf",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                // The argument order must stay identical to the localized call above, or Message
                // and InvariantMessage would place the two values differently.
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("FileWithSubTypeOfCannotOverwriteOneWithSubTypeOf", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// One argument fills {0}. FolderNamedAlreadyExistsInDestinationFolder below has the same
        /// shape but its own code and key.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-5205630E", "5205630E", "Shared", "ProcessHelper", "FolderAlreadyExistsWithTheName", "ProcessHelperUserException")]
        public static ProcessHelperUserException FolderAlreadyExistsWithTheName(object arg0)
        {
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.FolderAlreadyExistsWithTheName, arg0))
            {
                ExceptionCode = "Shared-ProcessHelper-5205630E",
                ResourceKey = "FolderAlreadyExistsWithTheName",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("FolderAlreadyExistsWithTheName", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// The single argument fills {0}. The factory only builds the report and inspects no folder
        /// itself.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-8DF1983B", "8DF1983B", "Shared", "ProcessHelper", "FolderIsSystemFolderAndCannotBeMoved", "ProcessHelperUserException")]
        public static ProcessHelperUserException FolderIsSystemFolderAndCannotBeMoved(object arg0)
        {
            // The formatted text reaches Message through the base constructor before the
            // initializer runs, so Message is already final when ExceptionCode is assigned.
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.FolderIsSystemFolderAndCannotBeMoved, arg0))
            {
                ExceptionCode = "Shared-ProcessHelper-8DF1983B",
                ResourceKey = "FolderIsSystemFolderAndCannotBeMoved",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("FolderIsSystemFolderAndCannotBeMoved", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// No argument is taken, so nothing identifying the rejected name can appear in either
        /// message.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-B68BC25A", "B68BC25A", "Shared", "ProcessHelper", "FolderNameContainsAnIllegalCharacter", "ProcessHelperUserException")]
        public static ProcessHelperUserException FolderNameContainsAnIllegalCharacter()
        {
            var result = new ProcessHelperUserException(UserExceptions.ProcessHelper.FolderNameContainsAnIllegalCharacter)
            {
                ExceptionCode = "Shared-ProcessHelper-B68BC25A",
                ResourceKey = "FolderNameContainsAnIllegalCharacter",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("FolderNameContainsAnIllegalCharacter", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Shares its one-argument shape with FolderAlreadyExistsWithTheName but keeps a separate
        /// code and key, so the two conditions stay distinct in codes and resources.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-110F29F6", "110F29F6", "Shared", "ProcessHelper", "FolderNamedAlreadyExistsInDestinationFolder", "ProcessHelperUserException")]
        public static ProcessHelperUserException FolderNamedAlreadyExistsInDestinationFolder(object arg0)
        {
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.FolderNamedAlreadyExistsInDestinationFolder, arg0))
            {
                ExceptionCode = "Shared-ProcessHelper-110F29F6",
                ResourceKey = "FolderNamedAlreadyExistsInDestinationFolder",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("FolderNamedAlreadyExistsInDestinationFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// With no arguments there is no format step, so the entry may contain literal braces
        /// without raising FormatException.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-C6C46C27", "C6C46C27", "Shared", "ProcessHelper", "InteractionIsATemplateAndCannotBeExecutedInProduction", "ProcessHelperUserException")]
        public static ProcessHelperUserException InteractionIsATemplateAndCannotBeExecutedInProduction()
        {
            var result = new ProcessHelperUserException(UserExceptions.ProcessHelper.InteractionIsATemplateAndCannotBeExecutedInProduction)
            {
                ExceptionCode = "Shared-ProcessHelper-C6C46C27",
                ResourceKey = "InteractionIsATemplateAndCannotBeExecutedInProduction",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("InteractionIsATemplateAndCannotBeExecutedInProduction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// The code and key are the only things that distinguish this parameterless exception from
        /// the others of the same shape.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-5769B233", "5769B233", "Shared", "ProcessHelper", "InvalidAction", "ProcessHelperUserException")]
        public static ProcessHelperUserException InvalidAction()
        {
            var result = new ProcessHelperUserException(UserExceptions.ProcessHelper.InvalidAction)
            {
                ExceptionCode = "Shared-ProcessHelper-5769B233",
                ResourceKey = "InvalidAction",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("InvalidAction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// arg0 fills {0}. Like the two production-workflow factories further down, it takes one
        /// argument under its own code.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-A05AE347", "A05AE347", "Shared", "ProcessHelper", "IsNotApprovedToExecuteInProductionMode", "ProcessHelperUserException")]
        public static ProcessHelperUserException IsNotApprovedToExecuteInProductionMode(object arg0)
        {
            // Message is produced here in the resource class's Culture; the invariant copy is
            // added only when that Culture is not invariant.
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.IsNotApprovedToExecuteInProductionMode, arg0))
            {
                ExceptionCode = "Shared-ProcessHelper-A05AE347",
                ResourceKey = "IsNotApprovedToExecuteInProductionMode",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("IsNotApprovedToExecuteInProductionMode", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        [ExceptionDisplay("Shared-ProcessHelper-F9F45D46", "F9F45D46", "Shared", "ProcessHelper", "ItemNotFound", "ProcessHelperUserException")]
        public static ProcessHelperUserException ItemNotFound()
        {
            var result = new ProcessHelperUserException(UserExceptions.ProcessHelper.ItemNotFound)
            {
                ExceptionCode = "Shared-ProcessHelper-F9F45D46",
                ResourceKey = "ItemNotFound",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("ItemNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Parameterless. Its code differs from FileIsCheckedOutByAnotherUser, so a missing
        /// checkout and a conflicting checkout are reported distinctly.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-86E294A4", "86E294A4", "Shared", "ProcessHelper", "NoCheckedOutFileFound", "ProcessHelperUserException")]
        public static ProcessHelperUserException NoCheckedOutFileFound()
        {
            var result = new ProcessHelperUserException(UserExceptions.ProcessHelper.NoCheckedOutFileFound)
            {
                ExceptionCode = "Shared-ProcessHelper-86E294A4",
                ResourceKey = "NoCheckedOutFileFound",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("NoCheckedOutFileFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Parameterless, so the returned exception cannot name the missing parent.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-33D237B4", "33D237B4", "Shared", "ProcessHelper", "ParentFolderIsNotAvailableInSystem", "ProcessHelperUserException")]
        public static ProcessHelperUserException ParentFolderIsNotAvailableInSystem()
        {
            var result = new ProcessHelperUserException(UserExceptions.ProcessHelper.ParentFolderIsNotAvailableInSystem)
            {
                ExceptionCode = "Shared-ProcessHelper-33D237B4",
                ResourceKey = "ParentFolderIsNotAvailableInSystem",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("ParentFolderIsNotAvailableInSystem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// For a key this long, the resource property name, the GetString literal, the attribute's
        /// key argument and ResourceKey must all be spelled the same way.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-8D1C30B8", "8D1C30B8", "Shared", "ProcessHelper", "SavingTheFileWillResultInCircularFileDependencySaveWasCancelled", "ProcessHelperUserException")]
        public static ProcessHelperUserException SavingTheFileWillResultInCircularFileDependencySaveWasCancelled()
        {
            var result = new ProcessHelperUserException(UserExceptions.ProcessHelper.SavingTheFileWillResultInCircularFileDependencySaveWasCancelled)
            {
                ExceptionCode = "Shared-ProcessHelper-8D1C30B8",
                ResourceKey = "SavingTheFileWillResultInCircularFileDependencySaveWasCancelled",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("SavingTheFileWillResultInCircularFileDependencySaveWasCancelled", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// arg0 fills {0}; a null arg0 leaves that position empty in both messages instead of
        /// failing.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-642736CD", "642736CD", "Shared", "ProcessHelper", "UnableToCopyFileAttachmentForFile", "ProcessHelperUserException")]
        public static ProcessHelperUserException UnableToCopyFileAttachmentForFile(object arg0)
        {
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.UnableToCopyFileAttachmentForFile, arg0))
            {
                ExceptionCode = "Shared-ProcessHelper-642736CD",
                ResourceKey = "UnableToCopyFileAttachmentForFile",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("UnableToCopyFileAttachmentForFile", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// One argument, formatted into both messages; this delete refusal has a code separate from
        /// the overwrite refusal that follows.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-BC898E10", "BC898E10", "Shared", "ProcessHelper", "UnableToDeleteAsItContainsOneOrMoreProductionWorkflows", "ProcessHelperUserException")]
        public static ProcessHelperUserException UnableToDeleteAsItContainsOneOrMoreProductionWorkflows(object arg0)
        {
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.UnableToDeleteAsItContainsOneOrMoreProductionWorkflows, arg0))
            {
                ExceptionCode = "Shared-ProcessHelper-BC898E10",
                ResourceKey = "UnableToDeleteAsItContainsOneOrMoreProductionWorkflows",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("UnableToDeleteAsItContainsOneOrMoreProductionWorkflows", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// The 0 inside this key is part of the resource property name, the literal and the
        /// attribute. It is not a placeholder and string.Format never reads it.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-57960630", "57960630", "Shared", "ProcessHelper", "UnableToOverwrite0AsItContainsOneOrMoreProductionWorkflows", "ProcessHelperUserException")]
        public static ProcessHelperUserException UnableToOverwrite0AsItContainsOneOrMoreProductionWorkflows(object arg0)
        {
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.UnableToOverwrite0AsItContainsOneOrMoreProductionWorkflows, arg0))
            {
                ExceptionCode = "Shared-ProcessHelper-57960630",
                ResourceKey = "UnableToOverwrite0AsItContainsOneOrMoreProductionWorkflows",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("UnableToOverwrite0AsItContainsOneOrMoreProductionWorkflows", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// The three overwrite refusals share the one-argument shape but not codes or keys, so each
        /// can be caught and displayed as a separate case.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-16242467", "16242467", "Shared", "ProcessHelper", "UnableToOverwriteAsItContainsHistoricalResults", "ProcessHelperUserException")]
        public static ProcessHelperUserException UnableToOverwriteAsItContainsHistoricalResults(object arg0)
        {
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.UnableToOverwriteAsItContainsHistoricalResults, arg0))
            {
                ExceptionCode = "Shared-ProcessHelper-16242467",
                ResourceKey = "UnableToOverwriteAsItContainsHistoricalResults",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("UnableToOverwriteAsItContainsHistoricalResults", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Like the other overwrite refusals, it reports a condition detected elsewhere and
        /// performs no reference check of its own.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-F55846A8", "F55846A8", "Shared", "ProcessHelper", "UnableToOverwriteAsItWillCauseACircularReference", "ProcessHelperUserException")]
        public static ProcessHelperUserException UnableToOverwriteAsItWillCauseACircularReference(object arg0)
        {
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.UnableToOverwriteAsItWillCauseACircularReference, arg0))
            {
                ExceptionCode = "Shared-ProcessHelper-F55846A8",
                ResourceKey = "UnableToOverwriteAsItWillCauseACircularReference",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("UnableToOverwriteAsItWillCauseACircularReference", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// The copy-into-descendant and copy-into-itself cases are separate factories with separate
        /// codes; callers pick the one that matches the case they found.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-714A69CE", "714A69CE", "Shared", "ProcessHelper", "YouCannotCopyFolderIntoDescendantFolder", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouCannotCopyFolderIntoDescendantFolder(object arg0)
        {
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.YouCannotCopyFolderIntoDescendantFolder, arg0))
            {
                ExceptionCode = "Shared-ProcessHelper-714A69CE",
                ResourceKey = "YouCannotCopyFolderIntoDescendantFolder",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("YouCannotCopyFolderIntoDescendantFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// arg0 fills {0} in both the localized and the invariant template.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-36C1B326", "36C1B326", "Shared", "ProcessHelper", "YouCannotCopyFolderIntoItself", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouCannotCopyFolderIntoItself(object arg0)
        {
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.YouCannotCopyFolderIntoItself, arg0))
            {
                ExceptionCode = "Shared-ProcessHelper-36C1B326",
                ResourceKey = "YouCannotCopyFolderIntoItself",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("YouCannotCopyFolderIntoItself", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Takes no argument, unlike the file-move permission factory further down, which takes
        /// one.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-C6325AD4", "C6325AD4", "Shared", "ProcessHelper", "YouCannotMoveFileToRootFolder", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouCannotMoveFileToRootFolder()
        {
            var result = new ProcessHelperUserException(UserExceptions.ProcessHelper.YouCannotMoveFileToRootFolder)
            {
                ExceptionCode = "Shared-ProcessHelper-C6325AD4",
                ResourceKey = "YouCannotMoveFileToRootFolder",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("YouCannotMoveFileToRootFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// The descendant and self cases for moves mirror the copy pair above under different
        /// codes, so move failures and copy failures stay distinguishable.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-7B8A2D52", "7B8A2D52", "Shared", "ProcessHelper", "YouCannotMoveFolderIntoDescendantFolder", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouCannotMoveFolderIntoDescendantFolder(object arg0)
        {
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.YouCannotMoveFolderIntoDescendantFolder, arg0))
            {
                ExceptionCode = "Shared-ProcessHelper-7B8A2D52",
                ResourceKey = "YouCannotMoveFolderIntoDescendantFolder",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("YouCannotMoveFolderIntoDescendantFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        [ExceptionDisplay("Shared-ProcessHelper-D2E1B8CA", "D2E1B8CA", "Shared", "ProcessHelper", "YouCannotMoveFolderIntoItself", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouCannotMoveFolderIntoItself(object arg0)
        {
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.YouCannotMoveFolderIntoItself, arg0))
            {
                ExceptionCode = "Shared-ProcessHelper-D2E1B8CA",
                ResourceKey = "YouCannotMoveFolderIntoItself",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("YouCannotMoveFolderIntoItself", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// No argument is taken, so the same-folder case is reported without naming the folder.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-39D1BA80", "39D1BA80", "Shared", "ProcessHelper", "YouCannotMoveFolderToTheFolderInWhichItCurrentlyExists", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouCannotMoveFolderToTheFolderInWhichItCurrentlyExists()
        {
            var result = new ProcessHelperUserException(UserExceptions.ProcessHelper.YouCannotMoveFolderToTheFolderInWhichItCurrentlyExists)
            {
                ExceptionCode = "Shared-ProcessHelper-39D1BA80",
                ResourceKey = "YouCannotMoveFolderToTheFolderInWhichItCurrentlyExists",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("YouCannotMoveFolderToTheFolderInWhichItCurrentlyExists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// The permission refusals for moving a file, a folder, or a folder from the root each take
        /// one argument; the general task refusal at the end takes none.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-F3D39DCE", "F3D39DCE", "Shared", "ProcessHelper", "YouDoNotHavePermissionToMoveFileFromItsCurrentLocation", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouDoNotHavePermissionToMoveFileFromItsCurrentLocation(object arg0)
        {
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.YouDoNotHavePermissionToMoveFileFromItsCurrentLocation, arg0))
            {
                ExceptionCode = "Shared-ProcessHelper-F3D39DCE",
                ResourceKey = "YouDoNotHavePermissionToMoveFileFromItsCurrentLocation",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("YouDoNotHavePermissionToMoveFileFromItsCurrentLocation", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        [ExceptionDisplay("Shared-ProcessHelper-E8715788", "E8715788", "Shared", "ProcessHelper", "YouDoNotHavePermissionToMoveFolderFromItsCurrentLocation", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouDoNotHavePermissionToMoveFolderFromItsCurrentLocation(object arg0)
        {
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.YouDoNotHavePermissionToMoveFolderFromItsCurrentLocation, arg0))
            {
                ExceptionCode = "Shared-ProcessHelper-E8715788",
                ResourceKey = "YouDoNotHavePermissionToMoveFolderFromItsCurrentLocation",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("YouDoNotHavePermissionToMoveFolderFromItsCurrentLocation", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        [ExceptionDisplay("Shared-ProcessHelper-1DF761BC", "1DF761BC", "Shared", "ProcessHelper", "YouDoNotHavePermissionToMoveFolderFromRootFolder", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouDoNotHavePermissionToMoveFolderFromRootFolder(object arg0)
        {
            // The root-folder variant keeps its own code even though it shares its argument shape
            // with the two move-permission factories above.
            var result = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.YouDoNotHavePermissionToMoveFolderFromRootFolder, arg0))
            {
                ExceptionCode = "Shared-ProcessHelper-1DF761BC",
                ResourceKey = "YouDoNotHavePermissionToMoveFolderFromRootFolder",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("YouDoNotHavePermissionToMoveFolderFromRootFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// The general permission refusal takes no argument, so both messages are the stored entry,
        /// unformatted.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-76261C8D", "76261C8D", "Shared", "ProcessHelper", "YouDoNotHavePermissionToPerformThisTask", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouDoNotHavePermissionToPerformThisTask()
        {
            var result = new ProcessHelperUserException(UserExceptions.ProcessHelper.YouDoNotHavePermissionToPerformThisTask)
            {
                ExceptionCode = "Shared-ProcessHelper-76261C8D",
                ResourceKey = "YouDoNotHavePermissionToPerformThisTask",
                ResourceFileName = "ProcessHelper",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("YouDoNotHavePermissionToPerformThisTask", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<ProcessHelperUserException>();
        }
    }
}
