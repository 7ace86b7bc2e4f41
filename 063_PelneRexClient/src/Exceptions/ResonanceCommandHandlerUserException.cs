/*
 * Builds the user-facing exceptions for the resonance command handler in the client. Each named
 * static factory creates an instance, then stamps it with an exception code and with the resource
 * key, file and group that name its localized text. The message is read from the resource class
 * UserExceptions.ResonanceCommandHandler in that class's current culture and formatted with any
 * arguments. When that class's Culture is not the invariant UI culture, a second copy of the same
 * text, read with the invariant culture, is stored in InvariantMessage. The result is passed
 * through AddMetadata before it is returned, while the ExceptionDisplay attribute on a factory
 * repeats its code, key and names as literals.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Derives from UserException, and writes the ResourceFileName, ResourceGroupName, ResourceKey,
    /// ExceptionCode and InvariantMessage members it inherits. Nothing in this class reads those
    /// values back; they are only set here and left for the base class and AddMetadata to use.
    /// </summary>
    public class ResonanceCommandHandlerUserException : UserException
    {
        /// <summary>
        /// Seeds the generic identity: resource key DynamicMessage, the code ending in 0000000,
        /// file ResonanceCommandHandler and group Client. An instance keeps these four values
        /// unless a factory's object initializer replaces them, and its message is whatever the
        /// base parameterless constructor leaves.
        /// </summary>
        public ResonanceCommandHandlerUserException() : base()
        {
            ResourceFileName = "ResonanceCommandHandler";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-ResonanceCommandHandler-0000000";
        }

        /// <summary>
        /// The message goes to the base constructor as given, with no resource lookup, so the text
        /// is not localized and InvariantMessage is not filled. The four defaults are repeated in
        /// each of the three constructors because each one chains to a different base constructor
        /// rather than to this(...), so a changed default has to be edited in all three.
        /// </summary>
        public ResonanceCommandHandlerUserException(string message) : base(message)
        {
            ResourceFileName = "ResonanceCommandHandler";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-ResonanceCommandHandler-0000000";
        }

        /// <summary>
        /// The factories that receive an Exception use this constructor. The inner exception is
        /// handed to the base constructor together with the message, and the body then sets the
        /// same four defaults as the other two constructors before any initializer runs.
        /// </summary>
        public ResonanceCommandHandlerUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "ResonanceCommandHandler";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-ResonanceCommandHandler-0000000";
        }

        /// <summary>
        /// The generic entry point: the caller supplies the finished text, so there is no resource
        /// lookup and no InvariantMessage. The code stays at 0000000 with the DynamicMessage key
        /// from the constructor, so exceptions made here share one code and cannot be told apart by
        /// code alone. The string goes to the base constructor unchanged, whether it is null, empty
        /// or otherwise.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-0000000", "0000000", "Client", "ResonanceCommandHandler", "WithMessage", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException WithMessage(string message)
        {
            return new ResonanceCommandHandlerUserException(message).AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Same as the one-argument overload, with an inner exception added through the
        /// three-argument constructor. This overload has no ExceptionDisplay attribute of its own,
        /// and like the other overload it leaves InvariantMessage unset and the generic code in
        /// place.
        /// </summary>
        public static ResonanceCommandHandlerUserException WithMessage(string message, Exception exception)
        {
            return new ResonanceCommandHandlerUserException(message, exception).AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// The attribute literals are, in order: the full code, the code's suffix, the group name,
        /// the resource file, the key (which is also the method name) and the class name. They
        /// match what the body assigns by hand, so renaming the method or changing its code means
        /// editing the attribute and the initializer together.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-B42748A6", "B42748A6", "Client", "ResonanceCommandHandler", "ApprovalsCanOnlyBeRequestedForValid", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ApprovalsCanOnlyBeRequestedForValid(object arg0)
        {
            // The object initializer runs after the constructor body, so the defaults set there
            // are overwritten. For example, ResourceKey goes from DynamicMessage to
            // ApprovalsCanOnlyBeRequestedForValid, and ExceptionCode goes from the 0000000 code to
            // the B42748A6 one. The message is the resource text in the current resource culture,
            // with arg0 filling its {0} slot; string.Format writes a null arg0 as an empty string.
            var exception = new ResonanceCommandHandlerUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ApprovalsCanOnlyBeRequestedForValid, arg0))
            {
                ExceptionCode = "Client-ResonanceCommandHandler-B42748A6",
                ResourceKey = "ApprovalsCanOnlyBeRequestedForValid",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            // The invariant copy is built only when the resource culture differs from the
            // invariant UI culture. When the culture is the invariant one, the localized message
            // already is the invariant text, and InvariantMessage keeps whatever value the base
            // class gives it.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                // The same key is read again with CultureInfo.InvariantCulture and formatted with
                // the same arg0, so both texts carry the same value. string.Format throws
                // ArgumentNullException if this lookup yields null, and FormatException if the
                // template names an index beyond {0}. Either way the caller gets that exception
                // instead of this one.
                exception.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ApprovalsCanOnlyBeRequestedForValid", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata is called only after the code, key, file, group and invariant text are
            // all set, so it receives the exception in its final state. Its return value, typed as
            // this class, is what the caller gets back and throws.
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// This is the parameterless counterpart of the factory above, with its own key and the
        /// 36B84527 code. The resource string is used directly as the message with no string.Format
        /// call, so braces in the text stay literal and cannot raise a FormatException.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-36B84527", "36B84527", "Client", "ResonanceCommandHandler", "ApprovalsCanOnlyBeRequestedForValidFiles", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ApprovalsCanOnlyBeRequestedForValidFiles()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ApprovalsCanOnlyBeRequestedForValidFiles)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-36B84527",
                ResourceKey = "ApprovalsCanOnlyBeRequestedForValidFiles",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            // The check is on the resource class's Culture property, not on the thread's UI
            // culture directly. Whatever that property holds at the moment of the call decides
            // whether the invariant copy is made.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                // With no formatting step, a key missing from the invariant resources makes
                // ResourceManager.GetString return null, and that null is stored as
                // InvariantMessage as it is.
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ApprovalsCanOnlyBeRequestedForValidFiles", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key ChosenFileCannotBeTemplateFile and code D2083528. It
        /// takes no arguments, so the message and its invariant copy differ only by culture.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-D2083528", "D2083528", "Client", "ResonanceCommandHandler", "ChosenFileCannotBeTemplateFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ChosenFileCannotBeTemplateFile()
        {
            // The message is read from the resource property at construction time, so a change to
            // the resource culture after this line affects later exceptions but not this one.
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ChosenFileCannotBeTemplateFile)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-D2083528",
                ResourceKey = "ChosenFileCannotBeTemplateFile",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ChosenFileCannotBeTemplateFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Has a single {0} slot filled by arg0. Because arg0 is declared as object,
        /// string.Format(string, object) is chosen even if an array is passed. In that case the
        /// array's ToString text appears rather than its elements, so a caller wanting a list of
        /// types has to join them into one string first.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-D877D9BE", "D877D9BE", "Client", "ResonanceCommandHandler", "ChosenFileMustHaveOneOfTheTypes", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ChosenFileMustHaveOneOfTheTypes(object arg0)
        {
            // Each call reads the current-culture template and the invariant template separately,
            // so a template with more slots than the one argument fails here, before any property
            // is set.
            var exception = new ResonanceCommandHandlerUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ChosenFileMustHaveOneOfTheTypes, arg0))
            {
                ExceptionCode = "Client-ResonanceCommandHandler-D877D9BE",
                ResourceKey = "ChosenFileMustHaveOneOfTheTypes",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                // arg0 is formatted again with the invariant template. For a value whose string
                // form depends on culture, such as a number or date, string.Format without a
                // provider uses the current culture in both calls, so only the surrounding words
                // differ.
                exception.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ChosenFileMustHaveOneOfTheTypes", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// The only two-slot factory apart from ChosenFileMustHaveTypeWithFormats. arg0 fills {0}
        /// and arg1 fills {1}; for example, with the template "{0} / {1}", arg0 "a" and arg1 "b",
        /// the result is "a / b". Swapping the arguments swaps their places in both texts.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-910E5534", "910E5534", "Client", "ResonanceCommandHandler", "ChosenFileMustHaveTheType", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ChosenFileMustHaveTheType(object arg0, object arg1)
        {
            // The code here is 910E5534, kept distinct from ChosenFileMustHaveOneOfTheTypes
            // (D877D9BE). The single-argument and two-argument file-type cases therefore have
            // different codes.
            var exception = new ResonanceCommandHandlerUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ChosenFileMustHaveTheType, arg0, arg1))
            {
                ExceptionCode = "Client-ResonanceCommandHandler-910E5534",
                ResourceKey = "ChosenFileMustHaveTheType",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                // The invariant text gets arg0 and arg1 in the same order as the localized one. A
                // template that omits one of the slots simply drops that value rather than
                // failing.
                exception.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ChosenFileMustHaveTheType", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Another two-argument factory, under key ChosenFileMustHaveTypeWithFormats and code
        /// 8EBA9F01. Its arguments pass straight to string.Format with no checks, so a null in
        /// either position becomes an empty string in both texts.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-8EBA9F01", "8EBA9F01", "Client", "ResonanceCommandHandler", "ChosenFileMustHaveTypeWithFormats", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ChosenFileMustHaveTypeWithFormats(object arg0, object arg1)
        {
            var exception = new ResonanceCommandHandlerUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ChosenFileMustHaveTypeWithFormats, arg0, arg1))
            {
                ExceptionCode = "Client-ResonanceCommandHandler-8EBA9F01",
                ResourceKey = "ChosenFileMustHaveTypeWithFormats",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            // This is the same culture test as above. If the resource culture is invariant, only
            // the localized message exists and it already holds the formatted invariant text.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ChosenFileMustHaveTypeWithFormats", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory with no inner exception. Any underlying cause has to be reported
        /// separately by the caller, because this method has no way to attach one.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-B1297BCA", "B1297BCA", "Client", "ResonanceCommandHandler", "CouldNotCreateNewFolder", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException CouldNotCreateNewFolder()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.CouldNotCreateNewFolder)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-B1297BCA",
                ResourceKey = "CouldNotCreateNewFolder",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("CouldNotCreateNewFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key CouldNotLoadFileRequired and code 33381861. Like the
        /// other no-argument factories, it uses the resource text word for word.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-33381861", "33381861", "Client", "ResonanceCommandHandler", "CouldNotLoadFileRequired", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException CouldNotLoadFileRequired()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.CouldNotLoadFileRequired)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-33381861",
                ResourceKey = "CouldNotLoadFileRequired",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("CouldNotLoadFileRequired", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key CouldNotLoadFileToViewRelatedPulses and code F38E7F3D. It
        /// takes no arguments, so the file that failed to load is not named in the message.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-F38E7F3D", "F38E7F3D", "Client", "ResonanceCommandHandler", "CouldNotLoadFileToViewRelatedPulses", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException CouldNotLoadFileToViewRelatedPulses()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.CouldNotLoadFileToViewRelatedPulses)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-F38E7F3D",
                ResourceKey = "CouldNotLoadFileToViewRelatedPulses",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("CouldNotLoadFileToViewRelatedPulses", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// The code suffix 35BDFF is six characters, unlike the eight-character suffixes of most
        /// factories here. The attribute's second literal and the tail of ExceptionCode both use it
        /// exactly as written, and nothing pads or checks it.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-35BDFF", "35BDFF", "Client", "ResonanceCommandHandler", "CouldNotLoadVersionOfTheFileRequired", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException CouldNotLoadVersionOfTheFileRequired()
        {
            // The resource key and the method name are the same string,
            // CouldNotLoadVersionOfTheFileRequired. This is the convention the rest of the file
            // follows, and the invariant lookup below uses that same key.
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.CouldNotLoadVersionOfTheFileRequired)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-35BDFF",
                ResourceKey = "CouldNotLoadVersionOfTheFileRequired",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("CouldNotLoadVersionOfTheFileRequired", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// This is the first factory that takes a cause. The caught exception becomes the inner
        /// exception through the three-argument constructor, and the message itself is not
        /// formatted. The cause's own text therefore appears in neither the localized message nor
        /// InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-AC0EC494", "AC0EC494", "Client", "ResonanceCommandHandler", "FailedToApproveTheFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToApproveTheFile(Exception exception)
        {
            // The local is named exceptionObj because the parameter already uses the name
            // exception, and C# does not allow a local to reuse a parameter's name in the same
            // method.
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToApproveTheFile, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-AC0EC494",
                ResourceKey = "FailedToApproveTheFile",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                // Only the outer text gets an invariant copy. The inner exception keeps whatever
                // message it had in whatever culture produced it.
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToApproveTheFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Wraps a cause under key FailedToChooseAnAttribute and code A7396AA4. A null exception
        /// argument is passed through to the base constructor unchanged.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-A7396AA4", "A7396AA4", "Client", "ResonanceCommandHandler", "FailedToChooseAnAttribute", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToChooseAnAttribute(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToChooseAnAttribute, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-A7396AA4",
                ResourceKey = "FailedToChooseAnAttribute",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToChooseAnAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Wraps a cause under key FailedToCopySelectedFilesToSelectedClient and code C1F6D92A. The
        /// message does not name the files or the target; those details survive only in the inner
        /// exception, if it holds them.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-C1F6D92A", "C1F6D92A", "Client", "ResonanceCommandHandler", "FailedToCopySelectedFilesToSelectedClient", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToCopySelectedFilesToSelectedClient(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToCopySelectedFilesToSelectedClient, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-C1F6D92A",
                ResourceKey = "FailedToCopySelectedFilesToSelectedClient",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToCopySelectedFilesToSelectedClient", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Wraps a cause under the longest key in the file. The key, the attribute's fifth literal
        /// and the method name are all the same string, so a spelling change has to be made in four
        /// places in this method: the attribute, the method name, the ResourceKey value and the
        /// GetString key.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-BA453D02", "BA453D02", "Client", "ResonanceCommandHandler", "FailedToCreateAndScheduleJobToExportAndDownloadSelectedFilesFolders", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToCreateAndScheduleJobToExportAndDownloadSelectedFilesFolders(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToCreateAndScheduleJobToExportAndDownloadSelectedFilesFolders, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-BA453D02",
                ResourceKey = "FailedToCreateAndScheduleJobToExportAndDownloadSelectedFilesFolders",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToCreateAndScheduleJobToExportAndDownloadSelectedFilesFolders", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// The download case for the external content provider. Its counterpart for uploads follows
        /// with a separate code, 2FEAC97C against E82B9510, so the direction of a failed job can be
        /// read from the code.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-2FEAC97C", "2FEAC97C", "Client", "ResonanceCommandHandler", "FailedToCreateJobToDownloadSelectedFileFromExternalContentProvider", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToCreateJobToDownloadSelectedFileFromExternalContentProvider(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToCreateJobToDownloadSelectedFileFromExternalContentProvider, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-2FEAC97C",
                ResourceKey = "FailedToCreateJobToDownloadSelectedFileFromExternalContentProvider",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToCreateJobToDownloadSelectedFileFromExternalContentProvider", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// The upload case for the external content provider, with the same shape as the download
        /// case above: the cause goes in as the inner exception and the text is fixed.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-E82B9510", "E82B9510", "Client", "ResonanceCommandHandler", "FailedToCreateJobToUploadSelectedFileToExternalContentProvider", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToCreateJobToUploadSelectedFileToExternalContentProvider(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToCreateJobToUploadSelectedFileToExternalContentProvider, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-E82B9510",
                ResourceKey = "FailedToCreateJobToUploadSelectedFileToExternalContentProvider",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToCreateJobToUploadSelectedFileToExternalContentProvider", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Despite the failure in its name, this factory takes no inner exception. It builds a
        /// fixed-text exception like the validation factories, under code 6B1E6399.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-6B1E6399", "6B1E6399", "Client", "ResonanceCommandHandler", "FailedToDeleteSpecifiedFolderFoldersCannotBeDeletedIfTheyContainFiles", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToDeleteSpecifiedFolderFoldersCannotBeDeletedIfTheyContainFiles()
        {
            // Here the local is called exception because there is no parameter of that name to
            // clash with, unlike in the factories that take an Exception.
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToDeleteSpecifiedFolderFoldersCannotBeDeletedIfTheyContainFiles)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-6B1E6399",
                ResourceKey = "FailedToDeleteSpecifiedFolderFoldersCannotBeDeletedIfTheyContainFiles",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToDeleteSpecifiedFolderFoldersCannotBeDeletedIfTheyContainFiles", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Wraps a cause under key FailedToDenyApprovalOfThisFile. The related factory
        /// YouCannotCurrentlyDenyApprovalOfThisFile further down takes no cause and uses a
        /// different code, ECED92CE against EDAA6084.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-EDAA6084", "EDAA6084", "Client", "ResonanceCommandHandler", "FailedToDenyApprovalOfThisFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToDenyApprovalOfThisFile(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToDenyApprovalOfThisFile, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-EDAA6084",
                ResourceKey = "FailedToDenyApprovalOfThisFile",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToDenyApprovalOfThisFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Wraps a cause under key FailedToDetermineIfRecentItemExists and code AA26AC50. The cause
        /// is kept only as the inner exception; the message text is fixed.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-AA26AC50", "AA26AC50", "Client", "ResonanceCommandHandler", "FailedToDetermineIfRecentItemExists", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToDetermineIfRecentItemExists(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToDetermineIfRecentItemExists, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-AA26AC50",
                ResourceKey = "FailedToDetermineIfRecentItemExists",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToDetermineIfRecentItemExists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Has one {0} slot filled by arg0, in both the localized text and the invariant text. This
        /// is the only factory in this file whose message is formatted and that concerns the
        /// metadata editor; FailedToShowTheMetadataEditor below instead wraps a cause and leaves
        /// its text unformatted.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-1A421F91", "1A421F91", "Client", "ResonanceCommandHandler", "FailedToFindLoadFormatFromTheFileSystemToShowTheMetadataEditor", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToFindLoadFormatFromTheFileSystemToShowTheMetadataEditor(object arg0)
        {
            var exception = new ResonanceCommandHandlerUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToFindLoadFormatFromTheFileSystemToShowTheMetadataEditor, arg0))
            {
                ExceptionCode = "Client-ResonanceCommandHandler-1A421F91",
                ResourceKey = "FailedToFindLoadFormatFromTheFileSystemToShowTheMetadataEditor",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                // The invariant copy is formatted separately from the localized one. If one
                // culture's template has a slot and the other does not, only that one shows the
                // value, and neither call fails.
                exception.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToFindLoadFormatFromTheFileSystemToShowTheMetadataEditor", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Wraps a cause for the hide case. The matching show case, FailedToShowMyJobsWindow, has
        /// its own key and code (258513C3 against 90C918D4).
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-90C918D4", "90C918D4", "Client", "ResonanceCommandHandler", "FailedToHideMyJobsWindow", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToHideMyJobsWindow(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToHideMyJobsWindow, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-90C918D4",
                ResourceKey = "FailedToHideMyJobsWindow",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToHideMyJobsWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Wraps a cause under key FailedToImportSelectedFilesIntoFileSystem and code 93A44A64. No
        /// file names or counts are included in either text.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-93A44A64", "93A44A64", "Client", "ResonanceCommandHandler", "FailedToImportSelectedFilesIntoFileSystem", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToImportSelectedFilesIntoFileSystem(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToImportSelectedFilesIntoFileSystem, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-93A44A64",
                ResourceKey = "FailedToImportSelectedFilesIntoFileSystem",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToImportSelectedFilesIntoFileSystem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Wraps a cause under key FailedToManageApprovalOfThisFile and code F1A8C7A3. It is
        /// distinct from the request, resend, revoke, approve and deny approval factories, each of
        /// which has its own code.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-F1A8C7A3", "F1A8C7A3", "Client", "ResonanceCommandHandler", "FailedToManageApprovalOfThisFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToManageApprovalOfThisFile(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToManageApprovalOfThisFile, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-F1A8C7A3",
                ResourceKey = "FailedToManageApprovalOfThisFile",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToManageApprovalOfThisFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// This search failure takes no cause. When an underlying exception is available,
        /// FailedToPerformTheSearchWithError below is the variant that keeps it as the inner
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-382B6793", "382B6793", "Client", "ResonanceCommandHandler", "FailedToPerformSearch", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToPerformSearch()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToPerformSearch)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-382B6793",
                ResourceKey = "FailedToPerformSearch",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToPerformSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Despite WithError in the name, the error is not written into the text. It only becomes
        /// the inner exception, and the message and its invariant copy come unformatted from the
        /// resources.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-35A20964", "35A20964", "Client", "ResonanceCommandHandler", "FailedToPerformTheSearchWithError", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToPerformTheSearchWithError(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToPerformTheSearchWithError, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-35A20964",
                ResourceKey = "FailedToPerformTheSearchWithError",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToPerformTheSearchWithError", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Wraps a cause under key FailedToRequestFileApproval and code FF74E366. It pairs with
        /// YouCannotCurrentlyRequestApprovalOnThisFile, which has no cause.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-FF74E366", "FF74E366", "Client", "ResonanceCommandHandler", "FailedToRequestFileApproval", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToRequestFileApproval(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToRequestFileApproval, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-FF74E366",
                ResourceKey = "FailedToRequestFileApproval",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToRequestFileApproval", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// The code suffix 74F0942 has seven characters. The attribute and the ExceptionCode value
        /// use it exactly as written, so anything matching on these codes has to allow suffixes of
        /// different lengths.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-74F0942", "74F0942", "Client", "ResonanceCommandHandler", "FailedToResendFileApprovalRequests", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToResendFileApprovalRequests(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToResendFileApprovalRequests, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-74F0942",
                ResourceKey = "FailedToResendFileApprovalRequests",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToResendFileApprovalRequests", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Wraps a cause under key FailedToRevokeFileApprovalRequest and code 6A2B3E1A, using the
        /// same inner-exception constructor as the other cause-taking factories.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-6A2B3E1A", "6A2B3E1A", "Client", "ResonanceCommandHandler", "FailedToRevokeFileApprovalRequest", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToRevokeFileApprovalRequest(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToRevokeFileApprovalRequest, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-6A2B3E1A",
                ResourceKey = "FailedToRevokeFileApprovalRequest",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToRevokeFileApprovalRequest", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Wraps a cause for saving a digital asset as a file on an external content provider. The
        /// reverse direction, FailedToSaveSelectedFileAsADigitalAsset, follows with code A1032D83
        /// against 83625EE3.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-83625EE3", "83625EE3", "Client", "ResonanceCommandHandler", "FailedToSaveSelectedDigitalAssetAsFileOnSelectedExternalContentProvider", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToSaveSelectedDigitalAssetAsFileOnSelectedExternalContentProvider(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToSaveSelectedDigitalAssetAsFileOnSelectedExternalContentProvider, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-83625EE3",
                ResourceKey = "FailedToSaveSelectedDigitalAssetAsFileOnSelectedExternalContentProvider",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToSaveSelectedDigitalAssetAsFileOnSelectedExternalContentProvider", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Wraps a cause under key FailedToSaveSelectedFileAsADigitalAsset. The resource key and
        /// the method name are identical, as in the rest of the file.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-A1032D83", "A1032D83", "Client", "ResonanceCommandHandler", "FailedToSaveSelectedFileAsADigitalAsset", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToSaveSelectedFileAsADigitalAsset(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToSaveSelectedFileAsADigitalAsset, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-A1032D83",
                ResourceKey = "FailedToSaveSelectedFileAsADigitalAsset",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToSaveSelectedFileAsADigitalAsset", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Wraps a cause for the show case of the jobs window. This is the counterpart of
        /// FailedToHideMyJobsWindow, and the two codes are different.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-258513C3", "258513C3", "Client", "ResonanceCommandHandler", "FailedToShowMyJobsWindow", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToShowMyJobsWindow(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToShowMyJobsWindow, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-258513C3",
                ResourceKey = "FailedToShowMyJobsWindow",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToShowMyJobsWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Wraps a cause under key FailedToShowTheMetadataEditor and code 48E4DD06. It takes no
        /// argument for the format that could not be loaded; that case is reported by the formatted
        /// factory above.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-48E4DD06", "48E4DD06", "Client", "ResonanceCommandHandler", "FailedToShowTheMetadataEditor", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToShowTheMetadataEditor(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToShowTheMetadataEditor, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-48E4DD06",
                ResourceKey = "FailedToShowTheMetadataEditor",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToShowTheMetadataEditor", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Wraps a cause under key FailedToShowTheParameterEditor and code 42CF1770. The body is
        /// the same as FailedToShowTheMetadataEditor except for the key and code.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-42CF1770", "42CF1770", "Client", "ResonanceCommandHandler", "FailedToShowTheParameterEditor", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToShowTheParameterEditor(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToShowTheParameterEditor, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-42CF1770",
                ResourceKey = "FailedToShowTheParameterEditor",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToShowTheParameterEditor", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Wraps a cause under key FailedToViewConfigurationForSpecifiedAudienceBlock. Although the
        /// name mentions a specified block, no identifier for it is taken or put into the text.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-63DBD921", "63DBD921", "Client", "ResonanceCommandHandler", "FailedToViewConfigurationForSpecifiedAudienceBlock", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToViewConfigurationForSpecifiedAudienceBlock(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToViewConfigurationForSpecifiedAudienceBlock, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-63DBD921",
                ResourceKey = "FailedToViewConfigurationForSpecifiedAudienceBlock",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToViewConfigurationForSpecifiedAudienceBlock", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Wraps a cause under key FailedToViewSampleOfDataLoadedForTheSelectedItem and code
        /// EF8D3857. The selected item is not passed in, so the message cannot name it.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-EF8D3857", "EF8D3857", "Client", "ResonanceCommandHandler", "FailedToViewSampleOfDataLoadedForTheSelectedItem", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FailedToViewSampleOfDataLoadedForTheSelectedItem(Exception exception)
        {
            var exceptionObj = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FailedToViewSampleOfDataLoadedForTheSelectedItem, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-EF8D3857",
                ResourceKey = "FailedToViewSampleOfDataLoadedForTheSelectedItem",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exceptionObj.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToViewSampleOfDataLoadedForTheSelectedItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key FileNameCannotBeBlank. The method does no check of its
        /// own; the caller decides when a name counts as blank and then throws what this method
        /// returns.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-44D89039", "44D89039", "Client", "ResonanceCommandHandler", "FileNameCannotBeBlank", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FileNameCannotBeBlank()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FileNameCannotBeBlank)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-44D89039",
                ResourceKey = "FileNameCannotBeBlank",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FileNameCannotBeBlank", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key FileWasSavedSuccessfullyButCouldNotBeOpened and code
        /// 91D00842. It takes no cause, so the reason the file could not be opened is not attached.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-91D00842", "91D00842", "Client", "ResonanceCommandHandler", "FileWasSavedSuccessfullyButCouldNotBeOpened", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FileWasSavedSuccessfullyButCouldNotBeOpened()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FileWasSavedSuccessfullyButCouldNotBeOpened)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-91D00842",
                ResourceKey = "FileWasSavedSuccessfullyButCouldNotBeOpened",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FileWasSavedSuccessfullyButCouldNotBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key FolderNameCannotBeBlank, the folder counterpart of
        /// FileNameCannotBeBlank with its own code, 53A15A55.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-53A15A55", "53A15A55", "Client", "ResonanceCommandHandler", "FolderNameCannotBeBlank", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException FolderNameCannotBeBlank()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.FolderNameCannotBeBlank)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-53A15A55",
                ResourceKey = "FolderNameCannotBeBlank",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("FolderNameCannotBeBlank", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key HelpHomePageHasNotBeenConfigured. The separate case of a
        /// configured but unusable help page has its own factory and code further down.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-E61C4C82", "E61C4C82", "Client", "ResonanceCommandHandler", "HelpHomePageHasNotBeenConfigured", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException HelpHomePageHasNotBeenConfigured()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.HelpHomePageHasNotBeenConfigured)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-E61C4C82",
                ResourceKey = "HelpHomePageHasNotBeenConfigured",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("HelpHomePageHasNotBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Has one {0} slot filled by arg0. Both the localized text and the invariant text are
        /// formatted with the same value, so the item whose previous versions failed appears in
        /// each.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-783B6448", "783B6448", "Client", "ResonanceCommandHandler", "PreviousVersionsOfCannotBeLoaded", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException PreviousVersionsOfCannotBeLoaded(object arg0)
        {
            // The localized template is formatted before the initializer runs. An exception thrown
            // by string.Format here means no ResonanceCommandHandlerUserException is created at
            // all.
            var exception = new ResonanceCommandHandlerUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.PreviousVersionsOfCannotBeLoaded, arg0))
            {
                ExceptionCode = "Client-ResonanceCommandHandler-783B6448",
                ResourceKey = "PreviousVersionsOfCannotBeLoaded",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("PreviousVersionsOfCannotBeLoaded", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key SelectedFileCouldNotBeFound and code 8EF26E92. It is kept
        /// apart from SpecifiedFileCouldNotBeFound, whose code is 7DAFC259.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-8EF26E92", "8EF26E92", "Client", "ResonanceCommandHandler", "SelectedFileCouldNotBeFound", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException SelectedFileCouldNotBeFound()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.SelectedFileCouldNotBeFound)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-8EF26E92",
                ResourceKey = "SelectedFileCouldNotBeFound",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("SelectedFileCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key SelectedFileCouldNotBeLoaded and code 4FF78A73. The
        /// variant that adds ToShowInformation to the name follows with its own key and code.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-4FF78A73", "4FF78A73", "Client", "ResonanceCommandHandler", "SelectedFileCouldNotBeLoaded", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException SelectedFileCouldNotBeLoaded()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.SelectedFileCouldNotBeLoaded)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-4FF78A73",
                ResourceKey = "SelectedFileCouldNotBeLoaded",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("SelectedFileCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key SelectedFileCouldNotBeLoadedToShowInformation and code
        /// 9FAC7053, separate from the shorter SelectedFileCouldNotBeLoaded.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-9FAC7053", "9FAC7053", "Client", "ResonanceCommandHandler", "SelectedFileCouldNotBeLoadedToShowInformation", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException SelectedFileCouldNotBeLoadedToShowInformation()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.SelectedFileCouldNotBeLoadedToShowInformation)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-9FAC7053",
                ResourceKey = "SelectedFileCouldNotBeLoadedToShowInformation",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("SelectedFileCouldNotBeLoadedToShowInformation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key SpecifiedFileCouldNotBeFound. The file is not passed in,
        /// so the text cannot name it.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-7DAFC259", "7DAFC259", "Client", "ResonanceCommandHandler", "SpecifiedFileCouldNotBeFound", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException SpecifiedFileCouldNotBeFound()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.SpecifiedFileCouldNotBeFound)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-7DAFC259",
                ResourceKey = "SpecifiedFileCouldNotBeFound",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("SpecifiedFileCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory for a help start page setting that is configured but not valid. The
        /// setting's value is not passed in, so neither text shows what was configured.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-DCF3B6C4", "DCF3B6C4", "Client", "ResonanceCommandHandler", "TheConfiguredURLForTheOnlineHelpConfigurationSettingHelpStartPageURLIsNotValid", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException TheConfiguredURLForTheOnlineHelpConfigurationSettingHelpStartPageURLIsNotValid()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.TheConfiguredURLForTheOnlineHelpConfigurationSettingHelpStartPageURLIsNotValid)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-DCF3B6C4",
                ResourceKey = "TheConfiguredURLForTheOnlineHelpConfigurationSettingHelpStartPageURLIsNotValid",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("TheConfiguredURLForTheOnlineHelpConfigurationSettingHelpStartPageURLIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key
        /// TheLocationOfThisFileCannotBeOpenedAsItIsStoredWithinTheHiddenSystemFolder and code
        /// 45DA5D2D. No path is taken or formatted into the text.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-45DA5D2D", "45DA5D2D", "Client", "ResonanceCommandHandler", "TheLocationOfThisFileCannotBeOpenedAsItIsStoredWithinTheHiddenSystemFolder", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException TheLocationOfThisFileCannotBeOpenedAsItIsStoredWithinTheHiddenSystemFolder()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.TheLocationOfThisFileCannotBeOpenedAsItIsStoredWithinTheHiddenSystemFolder)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-45DA5D2D",
                ResourceKey = "TheLocationOfThisFileCannotBeOpenedAsItIsStoredWithinTheHiddenSystemFolder",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("TheLocationOfThisFileCannotBeOpenedAsItIsStoredWithinTheHiddenSystemFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key TheObjectLoadedToManageValuesIsNotAnAttribute. It begins
        /// a group of value-management factories that differ only in key and code.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-B032A019", "B032A019", "Client", "ResonanceCommandHandler", "TheObjectLoadedToManageValuesIsNotAnAttribute", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException TheObjectLoadedToManageValuesIsNotAnAttribute()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.TheObjectLoadedToManageValuesIsNotAnAttribute)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-B032A019",
                ResourceKey = "TheObjectLoadedToManageValuesIsNotAnAttribute",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("TheObjectLoadedToManageValuesIsNotAnAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key ValuesCannotBeManagedForAnExistsAttribute and code
        /// 56CFC057. It is one of several per-kind value-management factories.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-56CFC057", "56CFC057", "Client", "ResonanceCommandHandler", "ValuesCannotBeManagedForAnExistsAttribute", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ValuesCannotBeManagedForAnExistsAttribute()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ValuesCannotBeManagedForAnExistsAttribute)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-56CFC057",
                ResourceKey = "ValuesCannotBeManagedForAnExistsAttribute",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ValuesCannotBeManagedForAnExistsAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key ValuesCannotBeManagedForAParameterAttribute and code
        /// 20E90BDC, with the same body as its neighbours apart from those two strings.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-20E90BDC", "20E90BDC", "Client", "ResonanceCommandHandler", "ValuesCannotBeManagedForAParameterAttribute", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ValuesCannotBeManagedForAParameterAttribute()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ValuesCannotBeManagedForAParameterAttribute)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-20E90BDC",
                ResourceKey = "ValuesCannotBeManagedForAParameterAttribute",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ValuesCannotBeManagedForAParameterAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key ValuesCannotBeManagedForDateAttributes. This key is
        /// plural, unlike the singular Exists and Parameter keys above, and each key is used
        /// exactly as written.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-820A22FB", "820A22FB", "Client", "ResonanceCommandHandler", "ValuesCannotBeManagedForDateAttributes", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ValuesCannotBeManagedForDateAttributes()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ValuesCannotBeManagedForDateAttributes)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-820A22FB",
                ResourceKey = "ValuesCannotBeManagedForDateAttributes",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ValuesCannotBeManagedForDateAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key ValuesCannotBeManagedForDecimalAttributes and code
        /// 7CC02F0C.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-7CC02F0C", "7CC02F0C", "Client", "ResonanceCommandHandler", "ValuesCannotBeManagedForDecimalAttributes", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ValuesCannotBeManagedForDecimalAttributes()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ValuesCannotBeManagedForDecimalAttributes)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-7CC02F0C",
                ResourceKey = "ValuesCannotBeManagedForDecimalAttributes",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ValuesCannotBeManagedForDecimalAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key ValuesCannotBeManagedForMoneyAttributes and code
        /// BC8BF5A3.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-BC8BF5A3", "BC8BF5A3", "Client", "ResonanceCommandHandler", "ValuesCannotBeManagedForMoneyAttributes", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ValuesCannotBeManagedForMoneyAttributes()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ValuesCannotBeManagedForMoneyAttributes)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-BC8BF5A3",
                ResourceKey = "ValuesCannotBeManagedForMoneyAttributes",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ValuesCannotBeManagedForMoneyAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key ValuesCannotBeManagedForThisAttribute. It takes no
        /// argument naming the attribute or its kind, unlike the kind-specific keys above.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-16B74022", "16B74022", "Client", "ResonanceCommandHandler", "ValuesCannotBeManagedForThisAttribute", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ValuesCannotBeManagedForThisAttribute()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ValuesCannotBeManagedForThisAttribute)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-16B74022",
                ResourceKey = "ValuesCannotBeManagedForThisAttribute",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ValuesCannotBeManagedForThisAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key ValuesCanOnlyBeManagedForAttributes and code 13A6245C. It
        /// is the last of the value-management group.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-13A6245C", "13A6245C", "Client", "ResonanceCommandHandler", "ValuesCanOnlyBeManagedForAttributes", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException ValuesCanOnlyBeManagedForAttributes()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ValuesCanOnlyBeManagedForAttributes)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-13A6245C",
                ResourceKey = "ValuesCanOnlyBeManagedForAttributes",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("ValuesCanOnlyBeManagedForAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// The code suffix CA3255 has six characters, like 35BDFF above. The attribute and the
        /// ExceptionCode value repeat it exactly as written.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-CA3255", "CA3255", "Client", "ResonanceCommandHandler", "YouCannotCurrentlyApproveThisFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouCannotCurrentlyApproveThisFile()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.YouCannotCurrentlyApproveThisFile)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-CA3255",
                ResourceKey = "YouCannotCurrentlyApproveThisFile",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouCannotCurrentlyApproveThisFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key YouCannotCurrentlyCancelFileApprovalRequestOnThisFile. It
        /// pairs with FailedToRevokeFileApprovalRequest, which carries a cause instead.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-ADA55031", "ADA55031", "Client", "ResonanceCommandHandler", "YouCannotCurrentlyCancelFileApprovalRequestOnThisFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouCannotCurrentlyCancelFileApprovalRequestOnThisFile()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.YouCannotCurrentlyCancelFileApprovalRequestOnThisFile)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-ADA55031",
                ResourceKey = "YouCannotCurrentlyCancelFileApprovalRequestOnThisFile",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouCannotCurrentlyCancelFileApprovalRequestOnThisFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key YouCannotCurrentlyDenyApprovalOfThisFile and code
        /// ECED92CE. It takes no cause, unlike FailedToDenyApprovalOfThisFile.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-ECED92CE", "ECED92CE", "Client", "ResonanceCommandHandler", "YouCannotCurrentlyDenyApprovalOfThisFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouCannotCurrentlyDenyApprovalOfThisFile()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.YouCannotCurrentlyDenyApprovalOfThisFile)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-ECED92CE",
                ResourceKey = "YouCannotCurrentlyDenyApprovalOfThisFile",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouCannotCurrentlyDenyApprovalOfThisFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key YouCannotCurrentlyRequestApprovalOnThisFile and code
        /// 62C46AED. This is the no-cause counterpart of FailedToRequestFileApproval.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-62C46AED", "62C46AED", "Client", "ResonanceCommandHandler", "YouCannotCurrentlyRequestApprovalOnThisFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouCannotCurrentlyRequestApprovalOnThisFile()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.YouCannotCurrentlyRequestApprovalOnThisFile)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-62C46AED",
                ResourceKey = "YouCannotCurrentlyRequestApprovalOnThisFile",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouCannotCurrentlyRequestApprovalOnThisFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key YouCannotCurrentlyResendFileApprovalRequestsForThisFile
        /// and code F9BCE209. It pairs with FailedToResendFileApprovalRequests.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-F9BCE209", "F9BCE209", "Client", "ResonanceCommandHandler", "YouCannotCurrentlyResendFileApprovalRequestsForThisFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouCannotCurrentlyResendFileApprovalRequestsForThisFile()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.YouCannotCurrentlyResendFileApprovalRequestsForThisFile)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-F9BCE209",
                ResourceKey = "YouCannotCurrentlyResendFileApprovalRequestsForThisFile",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouCannotCurrentlyResendFileApprovalRequestsForThisFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key YouCannotNavigateDirectlyToThisFile and code 30CA1124.
        /// The file is not identified in the text.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-30CA1124", "30CA1124", "Client", "ResonanceCommandHandler", "YouCannotNavigateDirectlyToThisFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouCannotNavigateDirectlyToThisFile()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.YouCannotNavigateDirectlyToThisFile)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-30CA1124",
                ResourceKey = "YouCannotNavigateDirectlyToThisFile",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouCannotNavigateDirectlyToThisFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key YouDoNotHavePermissionToViewThisFile and code CD315AE2.
        /// No user or file detail is attached.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-CD315AE2", "CD315AE2", "Client", "ResonanceCommandHandler", "YouDoNotHavePermissionToViewThisFile", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouDoNotHavePermissionToViewThisFile()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.YouDoNotHavePermissionToViewThisFile)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-CD315AE2",
                ResourceKey = "YouDoNotHavePermissionToViewThisFile",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouDoNotHavePermissionToViewThisFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// A fixed-text factory under key YouDoNotHaveSufficientPermissionToCreateRootFolder and
        /// code 87AAEB3D.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-87AAEB3D", "87AAEB3D", "Client", "ResonanceCommandHandler", "YouDoNotHaveSufficientPermissionToCreateRootFolder", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouDoNotHaveSufficientPermissionToCreateRootFolder()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.YouDoNotHaveSufficientPermissionToCreateRootFolder)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-87AAEB3D",
                ResourceKey = "YouDoNotHaveSufficientPermissionToCreateRootFolder",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouDoNotHaveSufficientPermissionToCreateRootFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// Despite the NoParam variant that follows, this factory also takes no parameter and
        /// applies no string.Format. Any placeholder in its resource text would therefore appear
        /// literally in both the localized and the invariant message.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-9B35FB96", "9B35FB96", "Client", "ResonanceCommandHandler", "YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTime", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTime()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTime)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-9B35FB96",
                ResourceKey = "YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTime",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTime", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }

        /// <summary>
        /// The NoParam factory has its own key and code (863EA48A against 9B35FB96). Callers pick
        /// between the two by method, not by argument, and each reads its own resource entry.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-863EA48A", "863EA48A", "Client", "ResonanceCommandHandler", "YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTimeNoParam", "ResonanceCommandHandlerUserException")]
        public static ResonanceCommandHandlerUserException YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTimeNoParam()
        {
            var exception = new ResonanceCommandHandlerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTimeNoParam)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-863EA48A",
                ResourceKey = "YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTimeNoParam",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.ResonanceCommandHandler.ResourceManager.GetString("YouVeReachedTheMaximumAmountOfVisualizeWindowsThatCanBeOpenedAtOneTimeNoParam", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in the other factories, the value returned is the one from AddMetadata, not the
            // bare local.
            return exception.AddMetadata<ResonanceCommandHandlerUserException>();
        }
    }
}
