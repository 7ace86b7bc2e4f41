/*
 * Builds localized user exceptions for data intake problems, with one static factory per message.
 * Each factory reads its text from the DataIntake resource class and formats any arguments into
 * it. It then stamps the exception with a code, resource key, resource file and resource group
 * through an object initializer that replaces the constructor defaults. When the resource culture
 * is not the invariant UI culture, it also stores the same message, read from the invariant
 * resources, in InvariantMessage. Every factory ends with AddMetadata<DataIntakeUserException>(),
 * and each ExceptionDisplay attribute repeats the values its method sets.
 */
using UserExceptions = PelneRex.Shared.Exceptions.Globalization.UserExceptions;
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Every constructor assigns the same four inherited properties: the DataIntake file, the
    /// Shared group, the DynamicMessage key and the 0000000 code suffix, which are the values the
    /// WithMessage attribute records. An exception built from caller text therefore still carries a
    /// complete code, key, file and group.
    /// </summary>
    public class DataIntakeUserException : UserException
    {
        /// <summary>
        /// Message stays at the base default, and only the four resource properties are assigned.
        /// </summary>
        public DataIntakeUserException()
        {
            this.ResourceFileName = "DataIntake";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-DataIntake-0000000";
        }
    
        /// <summary>
        /// The caller's text becomes the message without any resource lookup, and this constructor
        /// does not assign InvariantMessage.
        /// </summary>
        public DataIntakeUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "DataIntake";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-DataIntake-0000000";
        }
    
        /// <summary>
        /// Same defaults as above; inner is handed to the base constructor together with the
        /// message.
        /// </summary>
        public DataIntakeUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "DataIntake";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-DataIntake-0000000";
        }
        #region T3 Constructors
    
        /// <summary>
        /// The six attribute arguments are, in order: the full code (group, file and suffix joined
        /// by hyphens), the suffix, the group, the resource file, the factory method name and the
        /// class name.
        /// </summary>
        [ExceptionDisplay("Shared-DataIntake-0000000", "0000000", "Shared", "DataIntake", "WithMessage", "DataIntakeUserException")]
        public static DataIntakeUserException WithMessage(string message)
        {
            // AddMetadata is generic, so the call returns a DataIntakeUserException rather than a
            // base type, and the result can be thrown directly.
            return new DataIntakeUserException(message).AddMetadata<DataIntakeUserException>();
        }
    
        /// <summary>
        /// Wraps a caught exception with caller text, so the code and key stay at the constructor
        /// defaults.
        /// </summary>
        public static DataIntakeUserException WithMessage(string message, Exception exception)
        {
            return new DataIntakeUserException(message, exception).AddMetadata<DataIntakeUserException>();
        }
        /// <summary>
        /// Each attribute in this region repeats the code, suffix, key and file that the decorated
        /// method sets in its object initializer. Changing one without the other leaves the two out
        /// of step.
        /// </summary>
        [ExceptionDisplay("Shared-DataIntake-F6F5F25E", "F6F5F25E", "Shared", "DataIntake", "CannotAddDivisionsUnlessFileIsFixedWidth", "DataIntakeUserException")]
    
        public static DataIntakeUserException CannotAddDivisionsUnlessFileIsFixedWidth()
        {
            // The object initializer runs after the constructor body, so its code and key replace
            // the 0000000 code and DynamicMessage key that the constructor has just assigned.
            DataIntakeUserException exception = new DataIntakeUserException(UserExceptions.DataIntake.CannotAddDivisionsUnlessFileIsFixedWidth){ExceptionCode = "Shared-DataIntake-F6F5F25E", ResourceKey = "CannotAddDivisionsUnlessFileIsFixedWidth", ResourceFileName = "DataIntake", ResourceGroupName = "Shared"};
            // The invariant text is looked up under the same key only when the resource class's
            // Culture is not the invariant UI culture. Otherwise this method leaves
            // InvariantMessage unassigned.
            if(!ExceptionExtensions.IsInvariantUICulture(UserExceptions.DataIntake.Culture))
                exception.InvariantMessage = UserExceptions.DataIntake.ResourceManager.GetString("CannotAddDivisionsUnlessFileIsFixedWidth", System.Globalization.CultureInfo.InvariantCulture);
            // The exception is returned rather than thrown, so the caller decides where to throw
            // it.
            return exception.AddMetadata<DataIntakeUserException>();
        }
        [ExceptionDisplay("Shared-DataIntake-4A114C55", "4A114C55", "Shared", "DataIntake", "CannotAnalyzeACompressedFileContainingMoreThanOneFile", "DataIntakeUserException")]
    
        public static DataIntakeUserException CannotAnalyzeACompressedFileContainingMoreThanOneFile()
        {
            // Same shape as above with no format arguments: the resource text is used unchanged
            // for both Message and InvariantMessage.
            DataIntakeUserException exception = new DataIntakeUserException(UserExceptions.DataIntake.CannotAnalyzeACompressedFileContainingMoreThanOneFile){ExceptionCode = "Shared-DataIntake-4A114C55", ResourceKey = "CannotAnalyzeACompressedFileContainingMoreThanOneFile", ResourceFileName = "DataIntake", ResourceGroupName = "Shared"};
            if(!ExceptionExtensions.IsInvariantUICulture(UserExceptions.DataIntake.Culture))
                exception.InvariantMessage = UserExceptions.DataIntake.ResourceManager.GetString("CannotAnalyzeACompressedFileContainingMoreThanOneFile", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<DataIntakeUserException>();
        }
        /// <summary>
        /// Like its neighbours, this factory takes no arguments, so its message cannot name the
        /// column involved.
        /// </summary>
        [ExceptionDisplay("Shared-DataIntake-67D61A87", "67D61A87", "Shared", "DataIntake", "CannotRemoveFirstColumn", "DataIntakeUserException")]
    
        public static DataIntakeUserException CannotRemoveFirstColumn()
        {
            DataIntakeUserException exception = new DataIntakeUserException(UserExceptions.DataIntake.CannotRemoveFirstColumn){ExceptionCode = "Shared-DataIntake-67D61A87", ResourceKey = "CannotRemoveFirstColumn", ResourceFileName = "DataIntake", ResourceGroupName = "Shared"};
            if(!ExceptionExtensions.IsInvariantUICulture(UserExceptions.DataIntake.Culture))
                exception.InvariantMessage = UserExceptions.DataIntake.ResourceManager.GetString("CannotRemoveFirstColumn", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<DataIntakeUserException>();
        }
        [ExceptionDisplay("Shared-DataIntake-F8C2F71F", "F8C2F71F", "Shared", "DataIntake", "ErrorsWereFoundAfterAnalyzingRecords", "DataIntakeUserException")]
    
        public static DataIntakeUserException ErrorsWereFoundAfterAnalyzingRecords(object arg0, object arg1)
        {
            // Both arguments are placed into the localized text. For a resource text of the form
            // "A {0} B {1}", arg0 = 3 and arg1 = 500 give "A 3 B 500". string.Format writes a null
            // argument as an empty string and throws FormatException if the text names an index
            // above 1.
            DataIntakeUserException exception = new DataIntakeUserException(string.Format(UserExceptions.DataIntake.ErrorsWereFoundAfterAnalyzingRecords, arg0, arg1)){ExceptionCode = "Shared-DataIntake-F8C2F71F", ResourceKey = "ErrorsWereFoundAfterAnalyzingRecords", ResourceFileName = "DataIntake", ResourceGroupName = "Shared"};
            // The invariant copy formats the same two arguments into the invariant resource text,
            // so both messages carry the same values. The arguments themselves are formatted with
            // the current culture in both calls.
            if(!ExceptionExtensions.IsInvariantUICulture(UserExceptions.DataIntake.Culture))
                exception.InvariantMessage = string.Format(UserExceptions.DataIntake.ResourceManager.GetString("ErrorsWereFoundAfterAnalyzingRecords", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            return exception.AddMetadata<DataIntakeUserException>();
        }
        [ExceptionDisplay("Shared-DataIntake-C4753FA0", "C4753FA0", "Shared", "DataIntake", "FailedToCreateSimpleJoin", "DataIntakeUserException")]
    
        public static DataIntakeUserException FailedToCreateSimpleJoin(System.Exception exception)
        {
            // The local is named exception1 because the parameter already uses the name exception.
            // The parameter becomes the inner exception, while both messages hold only the
            // resource text with no detail taken from it.
            DataIntakeUserException exception1 = new DataIntakeUserException(UserExceptions.DataIntake.FailedToCreateSimpleJoin, exception){ExceptionCode = "Shared-DataIntake-C4753FA0", ResourceKey = "FailedToCreateSimpleJoin", ResourceFileName = "DataIntake", ResourceGroupName = "Shared"};
            if(!ExceptionExtensions.IsInvariantUICulture(UserExceptions.DataIntake.Culture))
                exception1.InvariantMessage = UserExceptions.DataIntake.ResourceManager.GetString("FailedToCreateSimpleJoin", System.Globalization.CultureInfo.InvariantCulture);
            return exception1.AddMetadata<DataIntakeUserException>();
        }
        [ExceptionDisplay("Shared-DataIntake-40632071", "40632071", "Shared", "DataIntake", "File0DoesNotExist", "DataIntakeUserException")]
    
        public static DataIntakeUserException File0DoesNotExist(object arg0)
        {
            // The single argument fills the {0} placeholder in both the localized and the
            // invariant text.
            DataIntakeUserException exception = new DataIntakeUserException(string.Format(UserExceptions.DataIntake.File0DoesNotExist, arg0)){ExceptionCode = "Shared-DataIntake-40632071", ResourceKey = "File0DoesNotExist", ResourceFileName = "DataIntake", ResourceGroupName = "Shared"};
            if(!ExceptionExtensions.IsInvariantUICulture(UserExceptions.DataIntake.Culture))
                exception.InvariantMessage = string.Format(UserExceptions.DataIntake.ResourceManager.GetString("File0DoesNotExist", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return exception.AddMetadata<DataIntakeUserException>();
        }
        [ExceptionDisplay("Shared-DataIntake-E2E0DA59", "E2E0DA59", "Shared", "DataIntake", "FileIsNotParseableWithOptionsSelected", "DataIntakeUserException")]
    
        public static DataIntakeUserException FileIsNotParseableWithOptionsSelected()
        {
            // The text is chosen by key alone; which parsing options were in effect is not part of
            // the message.
            DataIntakeUserException exception = new DataIntakeUserException(UserExceptions.DataIntake.FileIsNotParseableWithOptionsSelected){ExceptionCode = "Shared-DataIntake-E2E0DA59", ResourceKey = "FileIsNotParseableWithOptionsSelected", ResourceFileName = "DataIntake", ResourceGroupName = "Shared"};
            if(!ExceptionExtensions.IsInvariantUICulture(UserExceptions.DataIntake.Culture))
                exception.InvariantMessage = UserExceptions.DataIntake.ResourceManager.GetString("FileIsNotParseableWithOptionsSelected", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<DataIntakeUserException>();
        }
        [ExceptionDisplay("Shared-DataIntake-F10E76FC", "F10E76FC", "Shared", "DataIntake", "FirstLineOfThisFileIsNotParseableWithOptionsSelected", "DataIntakeUserException")]
    
        public static DataIntakeUserException FirstLineOfThisFileIsNotParseableWithOptionsSelected()
        {
            DataIntakeUserException exception = new DataIntakeUserException(UserExceptions.DataIntake.FirstLineOfThisFileIsNotParseableWithOptionsSelected){ExceptionCode = "Shared-DataIntake-F10E76FC", ResourceKey = "FirstLineOfThisFileIsNotParseableWithOptionsSelected", ResourceFileName = "DataIntake", ResourceGroupName = "Shared"};
            if(!ExceptionExtensions.IsInvariantUICulture(UserExceptions.DataIntake.Culture))
                exception.InvariantMessage = UserExceptions.DataIntake.ResourceManager.GetString("FirstLineOfThisFileIsNotParseableWithOptionsSelected", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<DataIntakeUserException>();
        }
        [ExceptionDisplay("Shared-DataIntake-A3E83820", "A3E83820", "Shared", "DataIntake", "NoColumnToRemoveAtThisPosition", "DataIntakeUserException")]
    
        public static DataIntakeUserException NoColumnToRemoveAtThisPosition()
        {
            // No position is passed in, so the message cannot say which column index was rejected.
            DataIntakeUserException exception = new DataIntakeUserException(UserExceptions.DataIntake.NoColumnToRemoveAtThisPosition){ExceptionCode = "Shared-DataIntake-A3E83820", ResourceKey = "NoColumnToRemoveAtThisPosition", ResourceFileName = "DataIntake", ResourceGroupName = "Shared"};
            if(!ExceptionExtensions.IsInvariantUICulture(UserExceptions.DataIntake.Culture))
                exception.InvariantMessage = UserExceptions.DataIntake.ResourceManager.GetString("NoColumnToRemoveAtThisPosition", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<DataIntakeUserException>();
        }
        [ExceptionDisplay("Shared-DataIntake-F9F62854", "F9F62854", "Shared", "DataIntake", "NoColumnToSplitAtThisPosition", "DataIntakeUserException")]
    
        public static DataIntakeUserException NoColumnToSplitAtThisPosition()
        {
            // Same pattern as the removal case above, under its own key and code.
            DataIntakeUserException exception = new DataIntakeUserException(UserExceptions.DataIntake.NoColumnToSplitAtThisPosition){ExceptionCode = "Shared-DataIntake-F9F62854", ResourceKey = "NoColumnToSplitAtThisPosition", ResourceFileName = "DataIntake", ResourceGroupName = "Shared"};
            if(!ExceptionExtensions.IsInvariantUICulture(UserExceptions.DataIntake.Culture))
                exception.InvariantMessage = UserExceptions.DataIntake.ResourceManager.GetString("NoColumnToSplitAtThisPosition", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<DataIntakeUserException>();
        }
        [ExceptionDisplay("Shared-DataIntake-BEA75FF3", "BEA75FF3", "Shared", "DataIntake", "NoDelimiterHasBeenProvided", "DataIntakeUserException")]
    
        public static DataIntakeUserException NoDelimiterHasBeenProvided()
        {
            // Takes no arguments; the fixed resource text is the whole message.
            DataIntakeUserException exception = new DataIntakeUserException(UserExceptions.DataIntake.NoDelimiterHasBeenProvided){ExceptionCode = "Shared-DataIntake-BEA75FF3", ResourceKey = "NoDelimiterHasBeenProvided", ResourceFileName = "DataIntake", ResourceGroupName = "Shared"};
            if(!ExceptionExtensions.IsInvariantUICulture(UserExceptions.DataIntake.Culture))
                exception.InvariantMessage = UserExceptions.DataIntake.ResourceManager.GetString("NoDelimiterHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<DataIntakeUserException>();
        }
        /// <summary>
        /// This suffix, like 0000000, has seven characters while the other factories use eight, so
        /// the suffix width is not fixed.
        /// </summary>
        [ExceptionDisplay("Shared-DataIntake-6BD586D", "6BD586D", "Shared", "DataIntake", "YouMayNotRemoveLastColumnFromFile", "DataIntakeUserException")]
    
        public static DataIntakeUserException YouMayNotRemoveLastColumnFromFile()
        {
            // The key matches the method name, as it does in every factory here, so the attribute,
            // the initializer and the resource entry all use one string.
            DataIntakeUserException exception = new DataIntakeUserException(UserExceptions.DataIntake.YouMayNotRemoveLastColumnFromFile){ExceptionCode = "Shared-DataIntake-6BD586D", ResourceKey = "YouMayNotRemoveLastColumnFromFile", ResourceFileName = "DataIntake", ResourceGroupName = "Shared"};
            if(!ExceptionExtensions.IsInvariantUICulture(UserExceptions.DataIntake.Culture))
                exception.InvariantMessage = UserExceptions.DataIntake.ResourceManager.GetString("YouMayNotRemoveLastColumnFromFile", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata<DataIntakeUserException>();
        }
        #endregion
    }
}
