/*
 * Builds the user-facing exceptions raised for file, folder, permission and execution problems,
 * each carrying a localized message plus the resource coordinates and code that identify it. Each
 * resource-backed factory runs the same sequence: construct with text from the generated
 * UserExceptions.ProcessHelper resources, overwrite the constructor defaults through an object
 * initializer, store an invariant-culture copy in InvariantMessage when the resource culture is
 * not reported as invariant, and finish with AddMetadata. The two WithMessage factories skip
 * resource lookups and keep the DynamicMessage key with the default code. The ExceptionDisplay
 * attribute on each factory repeats the code, group, file and key that its body assigns, so both
 * places must change together.
 */
using System;

namespace PelneRex.Shared.Exceptions
{
    using PelneRex.Shared.Exceptions.Globalization;
    
    /// <summary>
    /// Every instance, whether built by a constructor or a factory here, has ResourceFileName
    /// ProcessHelper and ResourceGroupName Shared; only ResourceKey, ExceptionCode, the message and
    /// InvariantMessage vary. The properties come from UserException and need accessible setters,
    /// since both the constructors and the object initializers write them.
    /// </summary>
    public class ProcessHelperUserException : UserException
    {
        /// <summary>
        /// Sets the defaults shared by all three constructors. When a factory adds an object
        /// initializer, C# runs those assignments after this body, so the specific key and code
        /// replace DynamicMessage and the default code rather than the other way round.
        /// </summary>
        public ProcessHelperUserException()
        {
            ResourceFileName = "ProcessHelper";
            ResourceGroupName = "Shared";
            // DynamicMessage survives only on instances built without an initializer, which here
            // means the WithMessage factories or direct constructor calls.
            ResourceKey = "DynamicMessage";
            // Every code in this class has the form Shared-ProcessHelper- followed by one segment;
            // the factories keep this prefix and swap only the last segment, which is also the
            // second argument of their ExceptionDisplay attribute.
            ExceptionCode = "Shared-ProcessHelper-0000000";
        }
        /// <summary>
        /// The caller's text goes to UserException unchanged and nothing is read from resources, so
        /// the message stays in whatever language the caller wrote it and no invariant copy is
        /// produced.
        /// </summary>
        public ProcessHelperUserException(string message):base(message)
        {
            ResourceFileName = "ProcessHelper";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ProcessHelper-0000000";
        }
        /// <summary>
        /// Same defaults, with inner handed to the base constructor as the wrapped cause, so a
        /// lower-level failure can be reported under the DynamicMessage key while its original
        /// exception stays attached.
        /// </summary>
        public ProcessHelperUserException(string message, Exception inner):base(message,inner)
        {
            ResourceFileName = "ProcessHelper";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ProcessHelper-0000000";
        }

        /// <summary>
        /// Dynamic exception message.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-0000000", "0000000", "Shared", "ProcessHelper", "WithMessage", "ProcessHelperUserException")]
        public static ProcessHelperUserException WithMessage(string message)
        {
            // No initializer follows the constructor, so the result keeps key DynamicMessage and
            // the default code, and InvariantMessage is not assigned here.
            // AddMetadata<ProcessHelperUserException>() yields a value of this class's type, which
            // is why the factory can return it without a cast.
            return new ProcessHelperUserException(message).AddMetadata<ProcessHelperUserException>(); 
        }
        
        /// <summary>
        /// Carries no ExceptionDisplay attribute, so of the two WithMessage overloads only the
        /// single-argument one is marked. Apart from that it matches the other overload, with the
        /// causing exception passed on to the base constructor.
        /// </summary>
        public static ProcessHelperUserException WithMessage(string message, Exception exception)
        {
            return new ProcessHelperUserException(message, exception).AddMetadata<ProcessHelperUserException>(); 
        }

        /// <summary>
        /// The attribute's arguments are the full code, its last segment, the group, the resource
        /// file, the key and method name, and the class name; here Shared, ProcessHelper and
        /// CBD9E3D5 joined by hyphens give Shared-ProcessHelper-CBD9E3D5, which must equal the
        /// ExceptionCode set in the body.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-CBD9E3D5", "CBD9E3D5", "Shared", "ProcessHelper", "CurrentLoggedInUserAccountDetailsNoLongerExist", "ProcessHelperUserException")]
        public static ProcessHelperUserException CurrentLoggedInUserAccountDetailsNoLongerExist()
        {
            // The property on UserExceptions.ProcessHelper supplies the text for that resource
            // class's Culture. The initializer then sets ExceptionCode to
            // Shared-ProcessHelper-CBD9E3D5 and ResourceKey to the method's own name, replacing
            // DynamicMessage; file and group are restated with the values the constructor already
            // gave.
            var exception = new ProcessHelperUserException(UserExceptions.ProcessHelper.CurrentLoggedInUserAccountDetailsNoLongerExist) {ExceptionCode = "Shared-ProcessHelper-CBD9E3D5", ResourceKey = "CurrentLoggedInUserAccountDetailsNoLongerExist", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            // When IsInvariantUICulture reports false, a second GetString call with
            // CultureInfo.InvariantCulture reads the same key's neutral text into
            // InvariantMessage, so the exception carries both a localized and a
            // culture-independent wording. When it reports true the step is skipped and
            // InvariantMessage keeps whatever the base class holds. GetString returns null for an
            // absent key.
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("CurrentLoggedInUserAccountDetailsNoLongerExist", System.Globalization.CultureInfo.InvariantCulture); }
            // AddMetadata runs last, after the code, key and invariant text are already set on the
            // instance.
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// The file cannot overwrite itself.&nbsp;Please try again with a different file path.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-F6638A09", "F6638A09", "Shared", "ProcessHelper", "FileCannotOverwriteItself", "ProcessHelperUserException")]
        public static ProcessHelperUserException FileCannotOverwriteItself(object arg0)
        {
            // arg0 fills {0} in the localized template. string.Format ignores arguments a template
            // never references, so if the resource matches the summary, which has no placeholder,
            // arg0 does not appear in the message. A null arg0 is formatted as an empty string.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.FileCannotOverwriteItself, arg0)) {ExceptionCode = "Shared-ProcessHelper-F6638A09", ResourceKey = "FileCannotOverwriteItself", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            // The invariant copy uses the same arg0 but no format provider, so string.Format still
            // formats arg0 with the current culture; only the template text is invariant. If the
            // invariant lookup returned null, string.Format would throw ArgumentNullException and
            // no exception object would be returned.
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("FileCannotOverwriteItself", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// The file &quot;{0}&quot; has been deleted.&nbsp; Please restore the file to the workspace before saving changes or use Save As... 
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-AC0B678D", "AC0B678D", "Shared", "ProcessHelper", "FileHasBeenDeletedPleaseRestoreFileBeforeSavingOrUseSaveAs", "ProcessHelperUserException")]
        public static ProcessHelperUserException FileHasBeenDeletedPleaseRestoreFileBeforeSavingOrUseSaveAs(object arg0)
        {
            // With arg0 = "Plan.txt" and a template worded like the summary, the message names
            // "Plan.txt" inside the quotation marks before the restore advice; ExceptionCode
            // becomes Shared-ProcessHelper-AC0B678D.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.FileHasBeenDeletedPleaseRestoreFileBeforeSavingOrUseSaveAs, arg0)) {ExceptionCode = "Shared-ProcessHelper-AC0B678D", ResourceKey = "FileHasBeenDeletedPleaseRestoreFileBeforeSavingOrUseSaveAs", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            // arg0 is converted to text once per template, so its ToString or IFormattable
            // implementation runs twice whenever the culture is not reported as invariant.
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("FileHasBeenDeletedPleaseRestoreFileBeforeSavingOrUseSaveAs", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// File cannot be saved because it is being edited by another user.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-597E4F6A", "597E4F6A", "Shared", "ProcessHelper", "FileIsCheckedOutByAnotherUser", "ProcessHelperUserException")]
        public static ProcessHelperUserException FileIsCheckedOutByAnotherUser()
        {
            // No arguments and no string.Format call: the resource text is used exactly as stored,
            // so braces in it would be shown literally rather than read as placeholders.
            var exception = new ProcessHelperUserException(UserExceptions.ProcessHelper.FileIsCheckedOutByAnotherUser) {ExceptionCode = "Shared-ProcessHelper-597E4F6A", ResourceKey = "FileIsCheckedOutByAnotherUser", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            // Because nothing is formatted, a missing invariant entry leaves InvariantMessage null
            // instead of throwing, unlike the factories that take arguments.
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("FileIsCheckedOutByAnotherUser", System.Globalization.CultureInfo.InvariantCulture); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// The file no longer exist
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-A6C4A329", "A6C4A329", "Shared", "ProcessHelper", "FileNotFound", "ProcessHelperUserException")]
        public static ProcessHelperUserException FileNotFound()
        {
            // No argument is passed, so the message cannot name the file; the code
            // Shared-ProcessHelper-A6C4A329 is what marks this case.
            var exception = new ProcessHelperUserException(UserExceptions.ProcessHelper.FileNotFound) {ExceptionCode = "Shared-ProcessHelper-A6C4A329", ResourceKey = "FileNotFound", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("FileNotFound", System.Globalization.CultureInfo.InvariantCulture); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// File &quot;{0}&quot; is not marked for deleted and cannot be undeleted. 
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-8A15B0A6", "8A15B0A6", "Shared", "ProcessHelper", "FileNotMarkedAsDeleted", "ProcessHelperUserException")]
        public static ProcessHelperUserException FileNotMarkedAsDeleted(object arg0)
        {
            // arg0 = "Plan.txt" replaces {0} between the quotation marks; ExceptionCode becomes
            // Shared-ProcessHelper-8A15B0A6 and ResourceKey FileNotMarkedAsDeleted.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.FileNotMarkedAsDeleted, arg0)) {ExceptionCode = "Shared-ProcessHelper-8A15B0A6", ResourceKey = "FileNotMarkedAsDeleted", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("FileNotMarkedAsDeleted", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// A file of this type with the same name already exists in this folder
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-74995B14", "74995B14", "Shared", "ProcessHelper", "FileOfThisTypeWithTheSameNameAlreadyExistsInThisFolder", "ProcessHelperUserException")]
        public static ProcessHelperUserException FileOfThisTypeWithTheSameNameAlreadyExistsInThisFolder()
        {
            // Takes no argument, so neither the name nor the type reaches the message;
            // FileOfTypeNamedAlreadyExistsInDestinationFolder formats both into its text under a
            // different code.
            var exception = new ProcessHelperUserException(UserExceptions.ProcessHelper.FileOfThisTypeWithTheSameNameAlreadyExistsInThisFolder) {ExceptionCode = "Shared-ProcessHelper-74995B14", ResourceKey = "FileOfThisTypeWithTheSameNameAlreadyExistsInThisFolder", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("FileOfThisTypeWithTheSameNameAlreadyExistsInThisFolder", System.Globalization.CultureInfo.InvariantCulture); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// A {1} named &quot;{0}&quot; already exists in the destination folder.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-773BA663", "773BA663", "Shared", "ProcessHelper", "FileOfTypeNamedAlreadyExistsInDestinationFolder", "ProcessHelperUserException")]
        public static ProcessHelperUserException FileOfTypeNamedAlreadyExistsInDestinationFolder(object arg0, object arg1)
        {
            // In the summary wording slot {1} comes before {0}, so with arg0 = "Report" and arg1 =
            // "form" the text reads: A form named "Report" already exists in the destination
            // folder. Passing the arguments in the other order swaps the name and the type.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.FileOfTypeNamedAlreadyExistsInDestinationFolder, arg0, arg1)) {ExceptionCode = "Shared-ProcessHelper-773BA663", ResourceKey = "FileOfTypeNamedAlreadyExistsInDestinationFolder", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            // Both templates receive arg0 and arg1 in the same positions, so a translation may
            // place {0} and {1} in any order within its own sentence without changing the call.
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("FileOfTypeNamedAlreadyExistsInDestinationFolder", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// File named &quot;{0}&quot; cannot overwrite one named &quot;{1}&quot; because it is a subtype of that file.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-59F781FA", "59F781FA", "Shared", "ProcessHelper", "FileWithSubTypeOfCannotOverwriteOneWithSubTypeOf", "ProcessHelperUserException")]
        public static ProcessHelperUserException FileWithSubTypeOfCannotOverwriteOneWithSubTypeOf(object arg0, object arg1)
        {
            // In the summary wording {0} names the file doing the overwrite and {1} the file being
            // overwritten; with arg0 = "Child" and arg1 = "Parent" the message says "Child" cannot
            // overwrite "Parent".
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.FileWithSubTypeOfCannotOverwriteOneWithSubTypeOf, arg0, arg1)) {ExceptionCode = "Shared-ProcessHelper-59F781FA", ResourceKey = "FileWithSubTypeOfCannotOverwriteOneWithSubTypeOf", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("FileWithSubTypeOfCannotOverwriteOneWithSubTypeOf", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// A folder already exists with name: {0}
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-5205630E", "5205630E", "Shared", "ProcessHelper", "FolderAlreadyExistsWithTheName", "ProcessHelperUserException")]
        public static ProcessHelperUserException FolderAlreadyExistsWithTheName(object arg0)
        {
            // With arg0 = "Reports" the text ends with: with name: Reports. The summary wording
            // does not quote the name, and the code here is Shared-ProcessHelper-5205630E.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.FolderAlreadyExistsWithTheName, arg0)) {ExceptionCode = "Shared-ProcessHelper-5205630E", ResourceKey = "FolderAlreadyExistsWithTheName", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("FolderAlreadyExistsWithTheName", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Folder, {0}, is a system folder and cannot be moved.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-8DF1983B", "8DF1983B", "Shared", "ProcessHelper", "FolderIsSystemFolderAndCannotBeMoved", "ProcessHelperUserException")]
        public static ProcessHelperUserException FolderIsSystemFolderAndCannotBeMoved(object arg0)
        {
            // arg0 sits between commas in the summary wording; with arg0 = "Archive" the text
            // reads: Folder, Archive, is a system folder and cannot be moved.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.FolderIsSystemFolderAndCannotBeMoved, arg0)) {ExceptionCode = "Shared-ProcessHelper-8DF1983B", ResourceKey = "FolderIsSystemFolderAndCannotBeMoved", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("FolderIsSystemFolderAndCannotBeMoved", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// A folder name cannot contain in a forward slash &quot;/&quot;. Please use a different character or remove the forward slash and try again.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-B68BC25A", "B68BC25A", "Shared", "ProcessHelper", "FolderNameContainsAnIllegalCharacter", "ProcessHelperUserException")]
        public static ProcessHelperUserException FolderNameContainsAnIllegalCharacter()
        {
            // The offending character is not passed in, so the message can only describe the
            // forward slash mentioned in the resource text itself.
            var exception = new ProcessHelperUserException(UserExceptions.ProcessHelper.FolderNameContainsAnIllegalCharacter) {ExceptionCode = "Shared-ProcessHelper-B68BC25A", ResourceKey = "FolderNameContainsAnIllegalCharacter", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("FolderNameContainsAnIllegalCharacter", System.Globalization.CultureInfo.InvariantCulture); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// A folder named &quot;{0}&quot; already exists in the destination folder.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-110F29F6", "110F29F6", "Shared", "ProcessHelper", "FolderNamedAlreadyExistsInDestinationFolder", "ProcessHelperUserException")]
        public static ProcessHelperUserException FolderNamedAlreadyExistsInDestinationFolder(object arg0)
        {
            // Close in wording to FolderAlreadyExistsWithTheName but with its own key
            // FolderNamedAlreadyExistsInDestinationFolder and code Shared-ProcessHelper-110F29F6,
            // which tell the two apart.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.FolderNamedAlreadyExistsInDestinationFolder, arg0)) {ExceptionCode = "Shared-ProcessHelper-110F29F6", ResourceKey = "FolderNamedAlreadyExistsInDestinationFolder", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("FolderNamedAlreadyExistsInDestinationFolder", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Interaction is a template and cannot be executed in production mode.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-C6C46C27", "C6C46C27", "Shared", "ProcessHelper", "InteractionIsATemplateAndCannotBeExecutedInProduction", "ProcessHelperUserException")]
        public static ProcessHelperUserException InteractionIsATemplateAndCannotBeExecutedInProduction()
        {
            // No argument identifies the interaction, so every caller gets the same text; only the
            // code Shared-ProcessHelper-C6C46C27 distinguishes this case.
            var exception = new ProcessHelperUserException(UserExceptions.ProcessHelper.InteractionIsATemplateAndCannotBeExecutedInProduction) {ExceptionCode = "Shared-ProcessHelper-C6C46C27", ResourceKey = "InteractionIsATemplateAndCannotBeExecutedInProduction", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("InteractionIsATemplateAndCannotBeExecutedInProduction", System.Globalization.CultureInfo.InvariantCulture); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Action is not recognized.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-5769B233", "5769B233", "Shared", "ProcessHelper", "InvalidAction", "ProcessHelperUserException")]
        public static ProcessHelperUserException InvalidAction()
        {
            // The unrecognized action is not passed, so the message stays generic and the code
            // Shared-ProcessHelper-5769B233 is what identifies this case.
            var exception = new ProcessHelperUserException(UserExceptions.ProcessHelper.InvalidAction) {ExceptionCode = "Shared-ProcessHelper-5769B233", ResourceKey = "InvalidAction", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("InvalidAction", System.Globalization.CultureInfo.InvariantCulture); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// {0} is not approved to execute in production mode.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-A05AE347", "A05AE347", "Shared", "ProcessHelper", "IsNotApprovedToExecuteInProductionMode", "ProcessHelperUserException")]
        public static ProcessHelperUserException IsNotApprovedToExecuteInProductionMode(object arg0)
        {
            // {0} starts the sentence, so with arg0 = "Import" the text is: Import is not approved
            // to execute in production mode. A null arg0 formats as an empty string and leaves the
            // sentence starting with a space.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.IsNotApprovedToExecuteInProductionMode, arg0)) {ExceptionCode = "Shared-ProcessHelper-A05AE347", ResourceKey = "IsNotApprovedToExecuteInProductionMode", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("IsNotApprovedToExecuteInProductionMode", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// The specified item could not be found.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-F9F45D46", "F9F45D46", "Shared", "ProcessHelper", "ItemNotFound", "ProcessHelperUserException")]
        public static ProcessHelperUserException ItemNotFound()
        {
            // ItemNotFound and FileNotFound both take no arguments and differ only in key and
            // code: Shared-ProcessHelper-F9F45D46 here against Shared-ProcessHelper-A6C4A329
            // there.
            var exception = new ProcessHelperUserException(UserExceptions.ProcessHelper.ItemNotFound) {ExceptionCode = "Shared-ProcessHelper-F9F45D46", ResourceKey = "ItemNotFound", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("ItemNotFound", System.Globalization.CultureInfo.InvariantCulture); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Could not find checked out file.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-86E294A4", "86E294A4", "Shared", "ProcessHelper", "NoCheckedOutFileFound", "ProcessHelperUserException")]
        public static ProcessHelperUserException NoCheckedOutFileFound()
        {
            // Shares a subject with FileIsCheckedOutByAnotherUser and likewise takes no argument,
            // but the codes differ: 86E294A4 here, 597E4F6A there.
            var exception = new ProcessHelperUserException(UserExceptions.ProcessHelper.NoCheckedOutFileFound) {ExceptionCode = "Shared-ProcessHelper-86E294A4", ResourceKey = "NoCheckedOutFileFound", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("NoCheckedOutFileFound", System.Globalization.CultureInfo.InvariantCulture); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Parent folder is no longer available in the system.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-33D237B4", "33D237B4", "Shared", "ProcessHelper", "ParentFolderIsNotAvailableInSystem", "ProcessHelperUserException")]
        public static ProcessHelperUserException ParentFolderIsNotAvailableInSystem()
        {
            // The parent folder is not named. The invariant GetString call looks the key up by
            // this exact string, so ParentFolderIsNotAvailableInSystem must match a resource entry
            // of the same name.
            var exception = new ProcessHelperUserException(UserExceptions.ProcessHelper.ParentFolderIsNotAvailableInSystem) {ExceptionCode = "Shared-ProcessHelper-33D237B4", ResourceKey = "ParentFolderIsNotAvailableInSystem", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("ParentFolderIsNotAvailableInSystem", System.Globalization.CultureInfo.InvariantCulture); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Saving the file would result in a circular file dependency. Save was cancelled.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-8D1C30B8", "8D1C30B8", "Shared", "ProcessHelper", "SavingTheFileWillResultInCircularFileDependencySaveWasCancelled", "ProcessHelperUserException")]
        public static ProcessHelperUserException SavingTheFileWillResultInCircularFileDependencySaveWasCancelled()
        {
            // Long names have to agree in four places: the method name, the ResourceKey literal,
            // the GetString literal and the attribute's fifth argument. Renaming the method with a
            // refactoring tool leaves the string literals unchanged, and a GetString key with no
            // matching entry returns null.
            var exception = new ProcessHelperUserException(UserExceptions.ProcessHelper.SavingTheFileWillResultInCircularFileDependencySaveWasCancelled) {ExceptionCode = "Shared-ProcessHelper-8D1C30B8", ResourceKey = "SavingTheFileWillResultInCircularFileDependencySaveWasCancelled", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("SavingTheFileWillResultInCircularFileDependencySaveWasCancelled", System.Globalization.CultureInfo.InvariantCulture); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Unable to copy file attachment for shared file: {0}
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-642736CD", "642736CD", "Shared", "ProcessHelper", "UnableToCopyFileAttachmentForFile", "ProcessHelperUserException")]
        public static ProcessHelperUserException UnableToCopyFileAttachmentForFile(object arg0)
        {
            // With arg0 = "Plan.txt" the text ends with: for shared file: Plan.txt. The code is
            // Shared-ProcessHelper-642736CD.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.UnableToCopyFileAttachmentForFile, arg0)) {ExceptionCode = "Shared-ProcessHelper-642736CD", ResourceKey = "UnableToCopyFileAttachmentForFile", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("UnableToCopyFileAttachmentForFile", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Unable to delete &quot;{0}&quot; as it contains one or more production Workflows.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-BC898E10", "BC898E10", "Shared", "ProcessHelper", "UnableToDeleteAsItContainsOneOrMoreProductionWorkflows", "ProcessHelperUserException")]
        public static ProcessHelperUserException UnableToDeleteAsItContainsOneOrMoreProductionWorkflows(object arg0)
        {
            // arg0 = "Sales" puts Sales inside the quotation marks and ExceptionCode becomes
            // Shared-ProcessHelper-BC898E10; the overwrite factory below uses the same sentence
            // shape with its own key and code.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.UnableToDeleteAsItContainsOneOrMoreProductionWorkflows, arg0)) {ExceptionCode = "Shared-ProcessHelper-BC898E10", ResourceKey = "UnableToDeleteAsItContainsOneOrMoreProductionWorkflows", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("UnableToDeleteAsItContainsOneOrMoreProductionWorkflows", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Unable to overwrite &quot;{0}&quot; as it contains one or more production Workflows.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-57960630", "57960630", "Shared", "ProcessHelper", "UnableToOverwrite0AsItContainsOneOrMoreProductionWorkflows", "ProcessHelperUserException")]
        public static ProcessHelperUserException UnableToOverwrite0AsItContainsOneOrMoreProductionWorkflows(object arg0)
        {
            // The key string spells the name exactly as the method does, digit included, so the
            // resource entry must carry that same name for the invariant lookup to find it.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.UnableToOverwrite0AsItContainsOneOrMoreProductionWorkflows, arg0)) {ExceptionCode = "Shared-ProcessHelper-57960630", ResourceKey = "UnableToOverwrite0AsItContainsOneOrMoreProductionWorkflows", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("UnableToOverwrite0AsItContainsOneOrMoreProductionWorkflows", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Unable to overwrite &quot;{0}&quot; as it contains historical results.&nbsp; Please export a copy of the file prior to making any changes.&nbsp; 
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-16242467", "16242467", "Shared", "ProcessHelper", "UnableToOverwriteAsItContainsHistoricalResults", "ProcessHelperUserException")]
        public static ProcessHelperUserException UnableToOverwriteAsItContainsHistoricalResults(object arg0)
        {
            // With arg0 = "Forecast" the text names "Forecast" as the target and adds the export
            // advice; the code is Shared-ProcessHelper-16242467.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.UnableToOverwriteAsItContainsHistoricalResults, arg0)) {ExceptionCode = "Shared-ProcessHelper-16242467", ResourceKey = "UnableToOverwriteAsItContainsHistoricalResults", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("UnableToOverwriteAsItContainsHistoricalResults", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// Unable to overwrite &quot;{0}&quot; as it will cause a circular reference.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-F55846A8", "F55846A8", "Shared", "ProcessHelper", "UnableToOverwriteAsItWillCauseACircularReference", "ProcessHelperUserException")]
        public static ProcessHelperUserException UnableToOverwriteAsItWillCauseACircularReference(object arg0)
        {
            // Kept apart from SavingTheFileWillResultInCircularFileDependencySaveWasCancelled:
            // this one names the target through arg0 and uses code Shared-ProcessHelper-F55846A8.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.UnableToOverwriteAsItWillCauseACircularReference, arg0)) {ExceptionCode = "Shared-ProcessHelper-F55846A8", ResourceKey = "UnableToOverwriteAsItWillCauseACircularReference", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("UnableToOverwriteAsItWillCauseACircularReference", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// You cannot copy &quot;{0}&quot; into one of its descendant folders.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-714A69CE", "714A69CE", "Shared", "ProcessHelper", "YouCannotCopyFolderIntoDescendantFolder", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouCannotCopyFolderIntoDescendantFolder(object arg0)
        {
            // arg0 = "Projects" gives: You cannot copy "Projects" into one of its descendant
            // folders. The code is Shared-ProcessHelper-714A69CE.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.YouCannotCopyFolderIntoDescendantFolder, arg0)) {ExceptionCode = "Shared-ProcessHelper-714A69CE", ResourceKey = "YouCannotCopyFolderIntoDescendantFolder", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("YouCannotCopyFolderIntoDescendantFolder", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// You cannot copy &quot;{0}&quot; into itself.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-36C1B326", "36C1B326", "Shared", "ProcessHelper", "YouCannotCopyFolderIntoItself", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouCannotCopyFolderIntoItself(object arg0)
        {
            // Copy and move each have their own into-itself and into-descendant factories with
            // separate keys and codes; this one uses Shared-ProcessHelper-36C1B326.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.YouCannotCopyFolderIntoItself, arg0)) {ExceptionCode = "Shared-ProcessHelper-36C1B326", ResourceKey = "YouCannotCopyFolderIntoItself", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("YouCannotCopyFolderIntoItself", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// You cannot move a file to the root folder in the workspace as it is a special folder that is used to logically group files.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-C6325AD4", "C6325AD4", "Shared", "ProcessHelper", "YouCannotMoveFileToRootFolder", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouCannotMoveFileToRootFolder()
        {
            // Takes no argument, so the file being moved is not part of the message; the code is
            // Shared-ProcessHelper-C6325AD4.
            var exception = new ProcessHelperUserException(UserExceptions.ProcessHelper.YouCannotMoveFileToRootFolder) {ExceptionCode = "Shared-ProcessHelper-C6325AD4", ResourceKey = "YouCannotMoveFileToRootFolder", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("YouCannotMoveFileToRootFolder", System.Globalization.CultureInfo.InvariantCulture); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// You cannot move &quot;{0}&quot; into one of its descendant folders.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-7B8A2D52", "7B8A2D52", "Shared", "ProcessHelper", "YouCannotMoveFolderIntoDescendantFolder", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouCannotMoveFolderIntoDescendantFolder(object arg0)
        {
            // Move counterpart of YouCannotCopyFolderIntoDescendantFolder, with the same sentence
            // shape and its own code Shared-ProcessHelper-7B8A2D52.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.YouCannotMoveFolderIntoDescendantFolder, arg0)) {ExceptionCode = "Shared-ProcessHelper-7B8A2D52", ResourceKey = "YouCannotMoveFolderIntoDescendantFolder", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("YouCannotMoveFolderIntoDescendantFolder", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// You cannot move &quot;{0}&quot; into itself.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-D2E1B8CA", "D2E1B8CA", "Shared", "ProcessHelper", "YouCannotMoveFolderIntoItself", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouCannotMoveFolderIntoItself(object arg0)
        {
            // arg0 = "Projects" gives: You cannot move "Projects" into itself. The code is
            // Shared-ProcessHelper-D2E1B8CA.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.YouCannotMoveFolderIntoItself, arg0)) {ExceptionCode = "Shared-ProcessHelper-D2E1B8CA", ResourceKey = "YouCannotMoveFolderIntoItself", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("YouCannotMoveFolderIntoItself", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// You cannot move a folder to the folder in which it currently exists.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-39D1BA80", "39D1BA80", "Shared", "ProcessHelper", "YouCannotMoveFolderToTheFolderInWhichItCurrentlyExists", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouCannotMoveFolderToTheFolderInWhichItCurrentlyExists()
        {
            // Unlike the into-itself and into-descendant move factories it takes no argument, so
            // the folder is not named.
            var exception = new ProcessHelperUserException(UserExceptions.ProcessHelper.YouCannotMoveFolderToTheFolderInWhichItCurrentlyExists) {ExceptionCode = "Shared-ProcessHelper-39D1BA80", ResourceKey = "YouCannotMoveFolderToTheFolderInWhichItCurrentlyExists", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("YouCannotMoveFolderToTheFolderInWhichItCurrentlyExists", System.Globalization.CultureInfo.InvariantCulture); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// You do not have permission to move {0} from its current location.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-F3D39DCE", "F3D39DCE", "Shared", "ProcessHelper", "YouDoNotHavePermissionToMoveFileFromItsCurrentLocation", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouDoNotHavePermissionToMoveFileFromItsCurrentLocation(object arg0)
        {
            // The summary wording does not quote {0}, while the folder variant below does; arg0 =
            // "Plan.txt" gives: You do not have permission to move Plan.txt from its current
            // location.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.YouDoNotHavePermissionToMoveFileFromItsCurrentLocation, arg0)) {ExceptionCode = "Shared-ProcessHelper-F3D39DCE", ResourceKey = "YouDoNotHavePermissionToMoveFileFromItsCurrentLocation", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("YouDoNotHavePermissionToMoveFileFromItsCurrentLocation", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// You do not have permission to move folder &quot;{0}&quot; from its current location.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-E8715788", "E8715788", "Shared", "ProcessHelper", "YouDoNotHavePermissionToMoveFolderFromItsCurrentLocation", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouDoNotHavePermissionToMoveFolderFromItsCurrentLocation(object arg0)
        {
            // Folder counterpart of the factory above, with code Shared-ProcessHelper-E8715788 and
            // arg0 placed inside quotation marks.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.YouDoNotHavePermissionToMoveFolderFromItsCurrentLocation, arg0)) {ExceptionCode = "Shared-ProcessHelper-E8715788", ResourceKey = "YouDoNotHavePermissionToMoveFolderFromItsCurrentLocation", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("YouDoNotHavePermissionToMoveFolderFromItsCurrentLocation", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// You do not have permission to move folder &quot;{0}&quot; from the root folder.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-1DF761BC", "1DF761BC", "Shared", "ProcessHelper", "YouDoNotHavePermissionToMoveFolderFromRootFolder", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouDoNotHavePermissionToMoveFolderFromRootFolder(object arg0)
        {
            // Covers a folder moved out of the root folder, under its own key and code
            // Shared-ProcessHelper-1DF761BC.
            var exception = new ProcessHelperUserException(string.Format(UserExceptions.ProcessHelper.YouDoNotHavePermissionToMoveFolderFromRootFolder, arg0)) {ExceptionCode = "Shared-ProcessHelper-1DF761BC", ResourceKey = "YouDoNotHavePermissionToMoveFolderFromRootFolder", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = string.Format(UserExceptions.ProcessHelper.ResourceManager.GetString("YouDoNotHavePermissionToMoveFolderFromRootFolder", System.Globalization.CultureInfo.InvariantCulture), arg0); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }

        /// <summary>
        /// You do not have permission to perform this task.
        /// </summary>
        [ExceptionDisplay("Shared-ProcessHelper-76261C8D", "76261C8D", "Shared", "ProcessHelper", "YouDoNotHavePermissionToPerformThisTask", "ProcessHelperUserException")]
        public static ProcessHelperUserException YouDoNotHavePermissionToPerformThisTask()
        {
            // Takes no argument, so neither the task nor the item is named; the code
            // Shared-ProcessHelper-76261C8D identifies the case.
            var exception = new ProcessHelperUserException(UserExceptions.ProcessHelper.YouDoNotHavePermissionToPerformThisTask) {ExceptionCode = "Shared-ProcessHelper-76261C8D", ResourceKey = "YouDoNotHavePermissionToPerformThisTask", ResourceFileName = "ProcessHelper", ResourceGroupName = "Shared" };
            if (!UserExceptions.ProcessHelper.Culture.IsInvariantUICulture()) { exception.InvariantMessage = UserExceptions.ProcessHelper.ResourceManager.GetString("YouDoNotHavePermissionToPerformThisTask", System.Globalization.CultureInfo.InvariantCulture); }
            return exception.AddMetadata<ProcessHelperUserException>();
        }
    }
}
