/*
 * Builds the exceptions that report failed data intake (file analysis) requests to the user. Each
 * one carries a message plus an exception code and a resource group, file and key that identify
 * the message. The three constructors set the class defaults: the "DynamicMessage" key and a code
 * ending in "0000000". The WithMessage factories keep those defaults with caller-supplied text.
 * Every other factory reads a localized text from the DataIntake resource class, overrides the
 * code and key, records an invariant-culture copy of the text when needed, and returns the result
 * of AddMetadata.
 */
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// <para>This exception is used by the IDataIntakeManager interface and its implementations to communicate</para>
    /// <para>to the user why a file analysis request has failed.</para>
    /// </summary>
    public class DataIntakeUserException : global::PelneRex.Shared.Exceptions.UserException
    {
        /// <summary>
        /// <para>Constructs a DataIntakeUserException with the message that will be displayed defaulted to the value</para>
        /// <para>of the resource file's DynamicMessage key.</para>
        /// </summary>
        public DataIntakeUserException()
        : base()
        {
            // These four defaults are what WithMessage instances keep. The named factories replace
            // all four afterwards through object initializers, so changing a default here affects
            // only the generic path.
            ResourceFileName = @"DataIntake";
            ResourceGroupName = @"Shared";
            ResourceKey = @"DynamicMessage";
            ExceptionCode = @"Shared-DataIntake-0000000";
        }

        /// <summary>
        /// <para>Constructs a DataIntakeUserException given a message</para>
        /// </summary>
        public DataIntakeUserException(string message)
        : base(message)
        {
            // The same four defaults as the parameterless constructor, so an instance carries the
            // generic code and key however it was built, until a factory overrides them.
            ResourceFileName = @"DataIntake";
            ResourceGroupName = @"Shared";
            ResourceKey = @"DynamicMessage";
            ExceptionCode = @"Shared-DataIntake-0000000";
        }

        /// <summary>
        /// <para>Constructs a DataIntakeUserException given a message and an inner exception</para>
        /// </summary>
        public DataIntakeUserException(string message, Exception inner)
        : base(message, inner)
        {
            // The inner exception goes to the base constructor, so the original cause stays
            // attached to the user-facing error while code and key keep their defaults.
            ResourceFileName = @"DataIntake";
            ResourceGroupName = @"Shared";
            ResourceKey = @"DynamicMessage";
            ExceptionCode = @"Shared-DataIntake-0000000";
        }

        /// <summary>
        /// <para>Constructs a DataIntakeUserException given a message.</para>
        /// </summary>
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay(@"Shared-DataIntake-0000000", @"0000000", @"Shared", @"DataIntake", @"WithMessage", @"DataIntakeUserException")]
        public static global::PelneRex.Shared.Exceptions.DataIntakeUserException WithMessage(string message)
        {
            // Passes the caller's text straight through with no resource lookup and no
            // InvariantMessage, so the generic code and "DynamicMessage" key stay on it. Callers
            // get whatever AddMetadata returns, not the bare instance.
            return new global::PelneRex.Shared.Exceptions.DataIntakeUserException(message).AddMetadata();
        }

        /// <summary>
        /// <para>Constructs a DataIntakeUserException given a message and an inner exception.</para>
        /// </summary>
        public static global::PelneRex.Shared.Exceptions.DataIntakeUserException WithMessage(string message, Exception exception)
        {
            // The overload with an inner exception follows the same path as the one-argument
            // WithMessage, keeping the cause in InnerException.
            return new global::PelneRex.Shared.Exceptions.DataIntakeUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The attribute repeats the code, its suffix, the group, the resource file and the method
        /// name that the body sets. In every factory the fifth argument matches the method name,
        /// and the first four must stay in step with the initializer below.
        /// </summary>
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay(@"Shared-DataIntake-F6F5F25E", @"F6F5F25E", @"Shared", @"DataIntake", @"CannotAddDivisionsUnlessFileIsFixedWidth", @"DataIntakeUserException")]
        public static global::PelneRex.Shared.Exceptions.DataIntakeUserException CannotAddDivisionsUnlessFileIsFixedWidth()
        {
            // The resource property returns the text for the resource class's current Culture, so
            // this is the localized wording the user sees.
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.CannotAddDivisionsUnlessFileIsFixedWidth;
            // Object initializers run after the constructor body, so these values overwrite the
            // defaults just assigned in the constructor.
            var ex = new global::PelneRex.Shared.Exceptions.DataIntakeUserException(message) { ExceptionCode = @"Shared-DataIntake-F6F5F25E", ResourceKey = @"CannotAddDivisionsUnlessFileIsFixedWidth", ResourceFileName = @"DataIntake", ResourceGroupName = @"Shared" };
            // The invariant copy is fetched only when the resource culture is not reported as
            // invariant. When it is invariant, the message read above already comes from that same
            // culture.
            if (!(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.Culture.IsInvariantUICulture()))
            {
                // ResourceManager.GetString with the invariant culture argument resolves against
                // that culture, so it yields the invariant text.
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.ResourceManager.GetString(@"CannotAddDivisionsUnlessFileIsFixedWidth", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is attached last, after the code, key and invariant text are all set, so
            // AddMetadata sees the final values.
            return ex.AddMetadata();
        }

        [global::PelneRex.Shared.Exceptions.ExceptionDisplay(@"Shared-DataIntake-4A114C55", @"4A114C55", @"Shared", @"DataIntake", @"CannotAnalyzeACompressedFileContainingMoreThanOneFile", @"DataIntakeUserException")]
        public static global::PelneRex.Shared.Exceptions.DataIntakeUserException CannotAnalyzeACompressedFileContainingMoreThanOneFile()
        {
            // There is no string.Format here, so the resource text is used verbatim and any braces
            // in it are not treated as placeholders.
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.CannotAnalyzeACompressedFileContainingMoreThanOneFile;
            var ex = new global::PelneRex.Shared.Exceptions.DataIntakeUserException(message) { ExceptionCode = @"Shared-DataIntake-4A114C55", ResourceKey = @"CannotAnalyzeACompressedFileContainingMoreThanOneFile", ResourceFileName = @"DataIntake", ResourceGroupName = @"Shared" };
            if (!(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.Culture.IsInvariantUICulture()))
            {
                // The key string must name an existing resource entry; ResourceManager.GetString
                // returns null for an unknown key, which would leave InvariantMessage null.
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.ResourceManager.GetString(@"CannotAnalyzeACompressedFileContainingMoreThanOneFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [global::PelneRex.Shared.Exceptions.ExceptionDisplay(@"Shared-DataIntake-67D61A87", @"67D61A87", @"Shared", @"DataIntake", @"CannotRemoveFirstColumn", @"DataIntakeUserException")]
        public static global::PelneRex.Shared.Exceptions.DataIntakeUserException CannotRemoveFirstColumn()
        {
            // This takes no parameters, so every instance from this factory has the same message
            // for a given culture.
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.CannotRemoveFirstColumn;
            var ex = new global::PelneRex.Shared.Exceptions.DataIntakeUserException(message) { ExceptionCode = @"Shared-DataIntake-67D61A87", ResourceKey = @"CannotRemoveFirstColumn", ResourceFileName = @"DataIntake", ResourceGroupName = @"Shared" };
            if (!(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.Culture.IsInvariantUICulture()))
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.ResourceManager.GetString(@"CannotRemoveFirstColumn", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The attribute does not list the two format arguments. Only the identifying strings are
        /// recorded there.
        /// </summary>
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay(@"Shared-DataIntake-F8C2F71F", @"F8C2F71F", @"Shared", @"DataIntake", @"ErrorsWereFoundAfterAnalyzingRecords", @"DataIntakeUserException")]
        public static global::PelneRex.Shared.Exceptions.DataIntakeUserException ErrorsWereFoundAfterAnalyzingRecords(global::System.Object arg0, global::System.Object arg1)
        {
            // Both arguments are formatted into the localized text. For a resource text containing
            // {0} and {1}, arg0 = 3 and arg1 = 120 produce "3" and "120" at those spots. A null
            // argument formats as an empty string, and a placeholder above {1} would make
            // string.Format throw FormatException.
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.ErrorsWereFoundAfterAnalyzingRecords, arg0, arg1);
            var ex = new global::PelneRex.Shared.Exceptions.DataIntakeUserException(message) { ExceptionCode = @"Shared-DataIntake-F8C2F71F", ResourceKey = @"ErrorsWereFoundAfterAnalyzingRecords", ResourceFileName = @"DataIntake", ResourceGroupName = @"Shared" };
            if (!(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.Culture.IsInvariantUICulture()))
            {
                // The same two arguments are formatted into the invariant text, so both messages
                // describe the same values. If GetString returned null here, string.Format would
                // throw ArgumentNullException.
                ex.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.ResourceManager.GetString(@"ErrorsWereFoundAfterAnalyzingRecords", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// This is the only DataIntake factory that takes an exception. It is passed as the inner
        /// exception, so the underlying failure travels with the user message.
        /// </summary>
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay(@"Shared-DataIntake-C4753FA0", @"C4753FA0", @"Shared", @"DataIntake", @"FailedToCreateSimpleJoin", @"DataIntakeUserException")]
        public static global::PelneRex.Shared.Exceptions.DataIntakeUserException FailedToCreateSimpleJoin(global::System.Exception exception)
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.FailedToCreateSimpleJoin;
            // This uses the two-argument constructor, so InnerException is set before the
            // initializer overrides code and key.
            var ex = new global::PelneRex.Shared.Exceptions.DataIntakeUserException(message, exception) { ExceptionCode = @"Shared-DataIntake-C4753FA0", ResourceKey = @"FailedToCreateSimpleJoin", ResourceFileName = @"DataIntake", ResourceGroupName = @"Shared" };
            if (!(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.Culture.IsInvariantUICulture()))
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.ResourceManager.GetString(@"FailedToCreateSimpleJoin", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// There is one placeholder argument. The attribute's suffix "40632071" is the tail of the
        /// code "Shared-DataIntake-40632071".
        /// </summary>
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay(@"Shared-DataIntake-40632071", @"40632071", @"Shared", @"DataIntake", @"File0DoesNotExist", @"DataIntakeUserException")]
        public static global::PelneRex.Shared.Exceptions.DataIntakeUserException File0DoesNotExist(global::System.Object arg0)
        {
            // arg0 is inserted at {0}. Extra placeholders in the resource text would throw, but
            // unused arguments are not an issue with a single argument.
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.File0DoesNotExist, arg0);
            var ex = new global::PelneRex.Shared.Exceptions.DataIntakeUserException(message) { ExceptionCode = @"Shared-DataIntake-40632071", ResourceKey = @"File0DoesNotExist", ResourceFileName = @"DataIntake", ResourceGroupName = @"Shared" };
            if (!(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.Culture.IsInvariantUICulture()))
            {
                // This formats with the same arg0 so the invariant copy matches the localized
                // message value for value.
                ex.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.ResourceManager.GetString(@"File0DoesNotExist", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata();
        }

        [global::PelneRex.Shared.Exceptions.ExceptionDisplay(@"Shared-DataIntake-E2E0DA59", @"E2E0DA59", @"Shared", @"DataIntake", @"FileIsNotParseableWithOptionsSelected", @"DataIntakeUserException")]
        public static global::PelneRex.Shared.Exceptions.DataIntakeUserException FileIsNotParseableWithOptionsSelected()
        {
            // A fixed text with no arguments, read for the current resource culture.
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.FileIsNotParseableWithOptionsSelected;
            var ex = new global::PelneRex.Shared.Exceptions.DataIntakeUserException(message) { ExceptionCode = @"Shared-DataIntake-E2E0DA59", ResourceKey = @"FileIsNotParseableWithOptionsSelected", ResourceFileName = @"DataIntake", ResourceGroupName = @"Shared" };
            if (!(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.Culture.IsInvariantUICulture()))
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.ResourceManager.GetString(@"FileIsNotParseableWithOptionsSelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [global::PelneRex.Shared.Exceptions.ExceptionDisplay(@"Shared-DataIntake-F10E76FC", @"F10E76FC", @"Shared", @"DataIntake", @"FirstLineOfThisFileIsNotParseableWithOptionsSelected", @"DataIntakeUserException")]
        public static global::PelneRex.Shared.Exceptions.DataIntakeUserException FirstLineOfThisFileIsNotParseableWithOptionsSelected()
        {
            // As with the other argument-free factories, the text comes only from the resource
            // entry named by the key set on the next line.
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.FirstLineOfThisFileIsNotParseableWithOptionsSelected;
            var ex = new global::PelneRex.Shared.Exceptions.DataIntakeUserException(message) { ExceptionCode = @"Shared-DataIntake-F10E76FC", ResourceKey = @"FirstLineOfThisFileIsNotParseableWithOptionsSelected", ResourceFileName = @"DataIntake", ResourceGroupName = @"Shared" };
            if (!(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.Culture.IsInvariantUICulture()))
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.ResourceManager.GetString(@"FirstLineOfThisFileIsNotParseableWithOptionsSelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [global::PelneRex.Shared.Exceptions.ExceptionDisplay(@"Shared-DataIntake-A3E83820", @"A3E83820", @"Shared", @"DataIntake", @"NoColumnToRemoveAtThisPosition", @"DataIntakeUserException")]
        public static global::PelneRex.Shared.Exceptions.DataIntakeUserException NoColumnToRemoveAtThisPosition()
        {
            // The message takes no position value, so the text cannot say which position had no
            // column.
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.NoColumnToRemoveAtThisPosition;
            var ex = new global::PelneRex.Shared.Exceptions.DataIntakeUserException(message) { ExceptionCode = @"Shared-DataIntake-A3E83820", ResourceKey = @"NoColumnToRemoveAtThisPosition", ResourceFileName = @"DataIntake", ResourceGroupName = @"Shared" };
            if (!(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.Culture.IsInvariantUICulture()))
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.ResourceManager.GetString(@"NoColumnToRemoveAtThisPosition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [global::PelneRex.Shared.Exceptions.ExceptionDisplay(@"Shared-DataIntake-F9F62854", @"F9F62854", @"Shared", @"DataIntake", @"NoColumnToSplitAtThisPosition", @"DataIntakeUserException")]
        public static global::PelneRex.Shared.Exceptions.DataIntakeUserException NoColumnToSplitAtThisPosition()
        {
            // This is the same no-argument pattern; the key "NoColumnToSplitAtThisPosition" must
            // exist in both the localized and invariant resources.
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.NoColumnToSplitAtThisPosition;
            var ex = new global::PelneRex.Shared.Exceptions.DataIntakeUserException(message) { ExceptionCode = @"Shared-DataIntake-F9F62854", ResourceKey = @"NoColumnToSplitAtThisPosition", ResourceFileName = @"DataIntake", ResourceGroupName = @"Shared" };
            if (!(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.Culture.IsInvariantUICulture()))
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.ResourceManager.GetString(@"NoColumnToSplitAtThisPosition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        [global::PelneRex.Shared.Exceptions.ExceptionDisplay(@"Shared-DataIntake-BEA75FF3", @"BEA75FF3", @"Shared", @"DataIntake", @"NoDelimiterHasBeenProvided", @"DataIntakeUserException")]
        public static global::PelneRex.Shared.Exceptions.DataIntakeUserException NoDelimiterHasBeenProvided()
        {
            // Another fixed resource text. Nothing from the caller ends up in the message.
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.NoDelimiterHasBeenProvided;
            var ex = new global::PelneRex.Shared.Exceptions.DataIntakeUserException(message) { ExceptionCode = @"Shared-DataIntake-BEA75FF3", ResourceKey = @"NoDelimiterHasBeenProvided", ResourceFileName = @"DataIntake", ResourceGroupName = @"Shared" };
            if (!(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.Culture.IsInvariantUICulture()))
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.ResourceManager.GetString(@"NoDelimiterHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The suffix here has seven characters, and the attribute's second argument must equal the
        /// part of the code after "Shared-DataIntake-", whatever its length.
        /// </summary>
        [global::PelneRex.Shared.Exceptions.ExceptionDisplay(@"Shared-DataIntake-6BD586D", @"6BD586D", @"Shared", @"DataIntake", @"YouMayNotRemoveLastColumnFromFile", @"DataIntakeUserException")]
        public static global::PelneRex.Shared.Exceptions.DataIntakeUserException YouMayNotRemoveLastColumnFromFile()
        {
            var message = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.YouMayNotRemoveLastColumnFromFile;
            // ResourceFileName and ResourceGroupName repeat the constructor defaults. Only
            // ExceptionCode and ResourceKey actually change here.
            var ex = new global::PelneRex.Shared.Exceptions.DataIntakeUserException(message) { ExceptionCode = @"Shared-DataIntake-6BD586D", ResourceKey = @"YouMayNotRemoveLastColumnFromFile", ResourceFileName = @"DataIntake", ResourceGroupName = @"Shared" };
            if (!(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.Culture.IsInvariantUICulture()))
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DataIntake.ResourceManager.GetString(@"YouMayNotRemoveLastColumnFromFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every named factory, AddMetadata is the final step and its return value is
            // what callers throw or inspect.
            return ex.AddMetadata();
        }
    } // DataIntakeUserException
} // PelneRex.Shared.Exceptions
