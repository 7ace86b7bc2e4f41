/*
 * Defines five exception types: Decisions, Deployment, Execution, FileSystem and HealthCheck. Each
 * derives from PelneRexException and is built through static factory methods. Every constructor
 * sets a resource file name matching its type, the group "Shared", the key "DynamicMessage" and a
 * code ending in "0000000". The WithMessage factories keep those defaults, while each named
 * factory takes its message from a culture-bound resource entry and then replaces the code and key
 * with its own. When the resource culture is not invariant, a named factory also stores the same
 * entry, read in the invariant culture, as InvariantMessage. Every factory calls AddMetadata last
 * and returns its result.
 */
using System;
using System.Text;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Exceptions.Globalization;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Errors whose resource file is "Decisions". All of its named factories take no arguments, so
    /// their resource text is used as the message directly, without string.Format. Each factory's
    /// code is "Shared-Decisions-" followed by the suffix that its ExceptionDisplay attribute also
    /// lists, and the attribute and the assignment inside the method must be kept equal by hand.
    /// </summary>
    public class DecisionsException : PelneRexException
    {
        /// <summary>
        /// Constructor for serialization (default constructor)
        /// </summary>
        public DecisionsException() : base()
        {
            // These assignments run in the constructor body, after base() has returned, so they
            // replace whatever the base constructor left in these properties. A named factory
            // later overwrites ExceptionCode and ResourceKey again, so these values survive only
            // on the WithMessage paths and on direct construction.
            this.ResourceFileName = @"Decisions";
            this.ResourceGroupName = @"Shared";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Shared-Decisions-0000000";
        }

        /// <summary>
        /// The message is passed to the base constructor unchanged. WithMessage(string) comes
        /// through here, so its result keeps the default code and the "DynamicMessage" key, and a
        /// null or empty message is not checked here.
        /// </summary>
        public DecisionsException(string message) : base(message) 
        {
            this.ResourceFileName = @"Decisions";
            this.ResourceGroupName = @"Shared";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Shared-Decisions-0000000";
        }

        /// <summary>
        /// The inner exception is handed to base together with the message. In this class, only the
        /// two-argument WithMessage overload uses this constructor; the named factories use the
        /// single-argument one.
        /// </summary>
        public DecisionsException(string message, Exception inner) : base(message, inner) 
        {
            this.ResourceFileName = @"Decisions";
            this.ResourceGroupName = @"Shared";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Shared-Decisions-0000000";
        }

        /// <summary>
        /// Represents an error in The user interface decisions defined within the toolkit are defined incorrectly or do not cover all use cases..
        /// </summary>
        /// <returns>DecisionsException</returns>
        [ExceptionDisplay("Shared-Decisions-0000000", "0000000", "Shared", "Decisions", "WithMessage", "DecisionsException")]
        public static DecisionsException WithMessage(string message)
        {
            // No InvariantMessage is set on this path. The text comes from the caller, so there is
            // no resource entry to read again in the invariant culture; InvariantMessage stays as
            // the base class leaves it.
            return new DecisionsException(message).AddMetadata<DecisionsException>();
        }

        /// <summary>
        /// Represents an error in The user interface decisions defined within the toolkit are defined incorrectly or do not cover all use cases..
        /// </summary>
        public static DecisionsException WithMessage(string message, Exception exception)
        {
            // Same as the single-argument overload except that the given exception becomes
            // InnerException. The result still carries the code "Shared-Decisions-0000000".
            return new DecisionsException(message, exception).AddMetadata<DecisionsException>();
        }
        /// <summary>
        /// A CALLookup with a table must have an associated database column for the unique key, which must be decorated with a DatabaseColumnAttribute on the specified unique key property..
        /// Code: Shared-Decisions-B1293441 (B1293441)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Decisions.CALLookupKeyShouldBeAnDatabaseColumnAttribute" />
        /// </summary>
        [ExceptionDisplay("Shared-Decisions-B1293441", "B1293441", "Shared", "Decisions", "CALLookupKeyShouldBeAnDatabaseColumnAttribute", "DecisionsException")]
        public static DecisionsException CALLookupKeyShouldBeAnDatabaseColumnAttribute()
        {
            // The message comes from the Culture-bound resource property, so it is in whatever
            // culture PelneRexExceptions.Decisions.Culture selects at the moment of the call.
            var exception = new DecisionsException(PelneRexExceptions.Decisions.CALLookupKeyShouldBeAnDatabaseColumnAttribute);
            // Only the code and the key really change here; the file name and group are the same
            // values the constructor already set. All four must be in place before AddMetadata
            // runs at the end of the method.
            exception.ExceptionCode = @"Shared-Decisions-B1293441";
            exception.ResourceKey = @"CALLookupKeyShouldBeAnDatabaseColumnAttribute";
            exception.ResourceFileName = @"Decisions";
            exception.ResourceGroupName = @"Shared";
            // The invariant copy is taken only when the resource class's Culture is not the
            // invariant UI culture, as judged by IsInvariantUICulture. Otherwise the message was
            // already read in invariant form, and InvariantMessage is left untouched.
            if (!PelneRexExceptions.Decisions.Culture.IsInvariantUICulture())
            {
                // GetString with InvariantCulture reads the neutral entry for the same key. The
                // literal must match the property used to build the message, or the two texts
                // would describe different entries. ResourceManager.GetString returns null for a
                // key it cannot find.
                exception.InvariantMessage = PelneRexExceptions.Decisions.ResourceManager.GetString(@"CALLookupKeyShouldBeAnDatabaseColumnAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is the last step, so it sees the final code, key, file and group. Its
            // generic argument makes the static return type DecisionsException, which lets callers
            // throw the returned value directly.
            return exception.AddMetadata<DecisionsException>();
        }
        /// <summary>
        /// A CALLookup with a table must have an associated document database column for the unique key, which must be decorated with a DocumentDatabaseColumnAttribute on the specified unique key property..
        /// Code: Shared-Decisions-DF4F3AE2 (DF4F3AE2)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Decisions.CALLookupKeyShouldBeAnDocumentDatabaseAttribute" />
        /// </summary>
        [ExceptionDisplay("Shared-Decisions-DF4F3AE2", "DF4F3AE2", "Shared", "Decisions", "CALLookupKeyShouldBeAnDocumentDatabaseAttribute", "DecisionsException")]
        public static DecisionsException CALLookupKeyShouldBeAnDocumentDatabaseAttribute()
        {
            // Same sequence as the database-column factory, differing only in the resource key and
            // the code suffix. There are no arguments, so the resource property's text becomes
            // Message as it is.
            var exception = new DecisionsException(PelneRexExceptions.Decisions.CALLookupKeyShouldBeAnDocumentDatabaseAttribute);
            exception.ExceptionCode = @"Shared-Decisions-DF4F3AE2";
            exception.ResourceKey = @"CALLookupKeyShouldBeAnDocumentDatabaseAttribute";
            exception.ResourceFileName = @"Decisions";
            exception.ResourceGroupName = @"Shared";
            // The same culture test as in the other Decisions factories. In an invariant culture,
            // only Message carries text and InvariantMessage is not assigned by this method.
            if (!PelneRexExceptions.Decisions.Culture.IsInvariantUICulture())
            {
                // The key literal here repeats the ResourceKey assigned just above; the two are
                // written separately, and renaming one without the other would point them at
                // different entries.
                exception.InvariantMessage = PelneRexExceptions.Decisions.ResourceManager.GetString(@"CALLookupKeyShouldBeAnDocumentDatabaseAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<DecisionsException>();
        }
        /// <summary>
        /// A CALLookup with a table must have an associated NoSQL database column for the unique key, which must be decorated with a NoSQLDatabaseColumnAttribute on the specified unique key property..
        /// Code: Shared-Decisions-5AFF9792 (5AFF9792)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Decisions.CALLookupKeyShouldBeAnNoSQLDatabaseAttribute" />
        /// </summary>
        [ExceptionDisplay("Shared-Decisions-5AFF9792", "5AFF9792", "Shared", "Decisions", "CALLookupKeyShouldBeAnNoSQLDatabaseAttribute", "DecisionsException")]
        public static DecisionsException CALLookupKeyShouldBeAnNoSQLDatabaseAttribute()
        {
            // The code is built from three parts, "Shared" + "Decisions" + "5AFF9792", the same
            // three values given as separate arguments to the ExceptionDisplay attribute on this
            // method.
            var exception = new DecisionsException(PelneRexExceptions.Decisions.CALLookupKeyShouldBeAnNoSQLDatabaseAttribute);
            exception.ExceptionCode = @"Shared-Decisions-5AFF9792";
            exception.ResourceKey = @"CALLookupKeyShouldBeAnNoSQLDatabaseAttribute";
            exception.ResourceFileName = @"Decisions";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.Decisions.Culture.IsInvariantUICulture())
            {
                // Reads the invariant text with no formatting step, since this entry takes no
                // parameters.
                exception.InvariantMessage = PelneRexExceptions.Decisions.ResourceManager.GetString(@"CALLookupKeyShouldBeAnNoSQLDatabaseAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<DecisionsException>();
        }
        /// <summary>
        /// The execution context does not currently have a NoSQL database available..
        /// Code: Shared-Decisions-1097C98D (1097C98D)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Decisions.NoSQLDatabaseExecutionContextIsNotAvailable" />
        /// </summary>
        [ExceptionDisplay("Shared-Decisions-1097C98D", "1097C98D", "Shared", "Decisions", "NoSQLDatabaseExecutionContextIsNotAvailable", "DecisionsException")]
        public static DecisionsException NoSQLDatabaseExecutionContextIsNotAvailable()
        {
            // Like the other Decisions factories, this takes no input, so every call yields the
            // same Message for a given Culture; only the culture in force at the call changes the
            // text.
            var exception = new DecisionsException(PelneRexExceptions.Decisions.NoSQLDatabaseExecutionContextIsNotAvailable);
            exception.ExceptionCode = @"Shared-Decisions-1097C98D";
            exception.ResourceKey = @"NoSQLDatabaseExecutionContextIsNotAvailable";
            exception.ResourceFileName = @"Decisions";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.Decisions.Culture.IsInvariantUICulture())
            {
                // Reads the invariant version of the NoSQL-context entry only when the localized
                // culture differs from invariant.
                exception.InvariantMessage = PelneRexExceptions.Decisions.ResourceManager.GetString(@"NoSQLDatabaseExecutionContextIsNotAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after the invariant message is set, so both message fields are
            // filled before it is called.
            return exception.AddMetadata<DecisionsException>();
        }
    }
    /// <summary>
    /// Errors whose resource file is "Deployment". Unlike the Decisions factories, its named
    /// factories take object arguments and substitute them into the resource text with
    /// string.Format, once for the localized message and once for the invariant one.
    /// </summary>
    public class DeploymentException : PelneRexException
    {
        /// <summary>
        /// Constructor for serialization (default constructor)
        /// </summary>
        public DeploymentException() : base()
        {
            // Default metadata for a DeploymentException made directly or through WithMessage;
            // named factories overwrite the code and key after the constructor returns.
            this.ResourceFileName = @"Deployment";
            this.ResourceGroupName = @"Shared";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Shared-Deployment-0000000";
        }

        /// <summary>
        /// Passes the message to the base constructor unchanged and then applies the same
        /// Deployment defaults as the parameterless constructor.
        /// </summary>
        public DeploymentException(string message) : base(message) 
        {
            this.ResourceFileName = @"Deployment";
            this.ResourceGroupName = @"Shared";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Shared-Deployment-0000000";
        }

        /// <summary>
        /// Keeps inner as InnerException. The named Deployment factories never call this overload;
        /// they all pass a single formatted string.
        /// </summary>
        public DeploymentException(string message, Exception inner) : base(message, inner) 
        {
            this.ResourceFileName = @"Deployment";
            this.ResourceGroupName = @"Shared";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Shared-Deployment-0000000";
        }

        /// <summary>
        /// Represents an error in This code represents an error in DataBridge deployment..
        /// </summary>
        /// <returns>DeploymentException</returns>
        [ExceptionDisplay("Shared-Deployment-0000000", "0000000", "Shared", "Deployment", "WithMessage", "DeploymentException")]
        public static DeploymentException WithMessage(string message)
        {
            // Returns a DeploymentException carrying the code "Shared-Deployment-0000000" and the
            // key "DynamicMessage", with no InvariantMessage, since there is no resource entry to
            // read.
            return new DeploymentException(message).AddMetadata<DeploymentException>();
        }

        /// <summary>
        /// Represents an error in This code represents an error in DataBridge deployment..
        /// </summary>
        public static DeploymentException WithMessage(string message, Exception exception)
        {
            // Wraps exception as the inner exception under the same default Deployment code.
            return new DeploymentException(message, exception).AddMetadata<DeploymentException>();
        }
        /// <summary>
        /// DataBridge deployment XML file does not exist at the path '{0}'.
        /// Code: Shared-Deployment-9C7AA955 (9C7AA955)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Deployment.DeploymentXmlFileNotFound" />
        /// </summary>
        [ExceptionDisplay("Shared-Deployment-9C7AA955", "9C7AA955", "Shared", "Deployment", "DeploymentXmlFileNotFound", "DeploymentException")]
        public static DeploymentException DeploymentXmlFileNotFound(object arg0)
        {
            // string.Format fills {0} from arg0, formatting it with the current culture, and a
            // null arg0 becomes an empty string. For example, with a template ending "at the path
            // '{0}'." and arg0 "/opt/deploy/d.xml", the message ends "at the path
            // '/opt/deploy/d.xml'.".
            var exception = new DeploymentException(string.Format(PelneRexExceptions.Deployment.DeploymentXmlFileNotFound, arg0));
            exception.ExceptionCode = @"Shared-Deployment-9C7AA955";
            exception.ResourceKey = @"DeploymentXmlFileNotFound";
            exception.ResourceFileName = @"Deployment";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.Deployment.Culture.IsInvariantUICulture())
            {
                // The invariant template is filled with the same arg0, so both messages name the
                // same path. Only the template changes: string.Format still formats arg0 with the
                // current culture, not the invariant one.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Deployment.ResourceManager.GetString(@"DeploymentXmlFileNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<DeploymentException>();
        }
        /// <summary>
        /// There must be a processor in the deployment file called '{0}' on security domain '{1}', which must host a job called '{2}'.
        /// Code: Shared-Deployment-D7C2E6A8 (D7C2E6A8)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Deployment.JobWithNameNotFoundInProcessorInDeploymentFile" />
        /// </summary>
        [ExceptionDisplay("Shared-Deployment-D7C2E6A8", "D7C2E6A8", "Shared", "Deployment", "JobWithNameNotFoundInProcessorInDeploymentFile", "DeploymentException")]
        public static DeploymentException JobWithNameNotFoundInProcessorInDeploymentFile(object arg0, object arg1, object arg2)
        {
            // The three arguments fill {0}, {1} and {2} in that order. For example, arg0 "P1",
            // arg1 "D1" and arg2 "J1" put P1 in the first placeholder, D1 in the second and J1 in
            // the third. Swapping the arguments at a call site silently swaps them in the text.
            var exception = new DeploymentException(string.Format(PelneRexExceptions.Deployment.JobWithNameNotFoundInProcessorInDeploymentFile, arg0, arg1, arg2));
            exception.ExceptionCode = @"Shared-Deployment-D7C2E6A8";
            exception.ResourceKey = @"JobWithNameNotFoundInProcessorInDeploymentFile";
            exception.ResourceFileName = @"Deployment";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.Deployment.Culture.IsInvariantUICulture())
            {
                // The arguments are passed in the same order as for the localized message, so each
                // placeholder means the same thing in both texts.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Deployment.ResourceManager.GetString(@"JobWithNameNotFoundInProcessorInDeploymentFile", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return exception.AddMetadata<DeploymentException>();
        }
        /// <summary>
        /// There must be at least one processor in deployment file called '{0}' on security domain '{1}', hosting a job type '{2}'.
        /// Code: Shared-Deployment-B5C20658 (B5C20658)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Deployment.ProcessorJobTypeNotFoundInDeploymentFile" />
        /// </summary>
        [ExceptionDisplay("Shared-Deployment-B5C20658", "B5C20658", "Shared", "Deployment", "ProcessorJobTypeNotFoundInDeploymentFile", "DeploymentException")]
        public static DeploymentException ProcessorJobTypeNotFoundInDeploymentFile(object arg0, object arg1)
        {
            // arg0 and arg1 are substituted into the localized template in that order.
            // string.Format throws FormatException if a template refers to an index for which no
            // argument is supplied.
            var exception = new DeploymentException(string.Format(PelneRexExceptions.Deployment.ProcessorJobTypeNotFoundInDeploymentFile, arg0, arg1));
            exception.ExceptionCode = @"Shared-Deployment-B5C20658";
            exception.ResourceKey = @"ProcessorJobTypeNotFoundInDeploymentFile";
            exception.ResourceFileName = @"Deployment";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.Deployment.Culture.IsInvariantUICulture())
            {
                // The invariant copy reuses arg0 and arg1 exactly as the localized message does.
                exception.InvariantMessage = string.Format(PelneRexExceptions.Deployment.ResourceManager.GetString(@"ProcessorJobTypeNotFoundInDeploymentFile", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata<DeploymentException>();
        }
    }
    /// <summary>
    /// Errors whose resource file is "Execution". Besides the WithMessage pair, it has a single
    /// named factory, which takes no arguments.
    /// </summary>
    public class ExecutionException : PelneRexException
    {
        /// <summary>
        /// Constructor for serialization (default constructor)
        /// </summary>
        public ExecutionException() : base()
        {
            // Default metadata: the "Execution" file, the "Shared" group, the "DynamicMessage" key
            // and a code ending in "0000000".
            this.ResourceFileName = @"Execution";
            this.ResourceGroupName = @"Shared";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Shared-Execution-0000000";
        }

        /// <summary>
        /// Passes the message through to the base constructor and applies the Execution defaults.
        /// </summary>
        public ExecutionException(string message) : base(message) 
        {
            this.ResourceFileName = @"Execution";
            this.ResourceGroupName = @"Shared";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Shared-Execution-0000000";
        }

        /// <summary>
        /// Passes inner through to the base constructor as the inner exception and applies the same
        /// Execution defaults.
        /// </summary>
        public ExecutionException(string message, Exception inner) : base(message, inner) 
        {
            this.ResourceFileName = @"Execution";
            this.ResourceGroupName = @"Shared";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Shared-Execution-0000000";
        }

        /// <summary>
        /// Represents an error in The execution engine..
        /// </summary>
        /// <returns>ExecutionException</returns>
        [ExceptionDisplay("Shared-Execution-0000000", "0000000", "Shared", "Execution", "WithMessage", "ExecutionException")]
        public static ExecutionException WithMessage(string message)
        {
            // The message is used as given; the default code and key remain on the result.
            return new ExecutionException(message).AddMetadata<ExecutionException>();
        }

        /// <summary>
        /// Represents an error in The execution engine..
        /// </summary>
        public static ExecutionException WithMessage(string message, Exception exception)
        {
            // The message is used as given, and exception is kept as the inner exception.
            return new ExecutionException(message, exception).AddMetadata<ExecutionException>();
        }
        /// <summary>
        /// When executing a workflow with no handler specified, the execution engine must have at least one IWorkflowCommandHandler registered..
        /// Code: Shared-Execution-8BB10777 (8BB10777)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Execution.NoWorkflowCommandHandlerHasBeenRegistered" />
        /// </summary>
        [ExceptionDisplay("Shared-Execution-8BB10777", "8BB10777", "Shared", "Execution", "NoWorkflowCommandHandlerHasBeenRegistered", "ExecutionException")]
        public static ExecutionException NoWorkflowCommandHandlerHasBeenRegistered()
        {
            // The message is the Execution resource entry in the culture selected by
            // PelneRexExceptions.Execution.Culture at this call, with no placeholders filled.
            var exception = new ExecutionException(PelneRexExceptions.Execution.NoWorkflowCommandHandlerHasBeenRegistered);
            exception.ExceptionCode = @"Shared-Execution-8BB10777";
            exception.ResourceKey = @"NoWorkflowCommandHandlerHasBeenRegistered";
            exception.ResourceFileName = @"Execution";
            exception.ResourceGroupName = @"Shared";
            // The culture test uses the Execution resource class, not the Decisions one, so each
            // resource class can be set to its own culture independently.
            if (!PelneRexExceptions.Execution.Culture.IsInvariantUICulture())
            {
                // Stores the invariant text of the same entry when the localized culture differs.
                exception.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString(@"NoWorkflowCommandHandlerHasBeenRegistered", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ExecutionException>();
        }
    }
    /// <summary>
    /// Errors whose resource file is "FileSystem". Some of its factories take an Exception as their
    /// first parameter and pass it on as the inner exception. In those factories, the local
    /// variable is named fileSystemException so that the name exception stays free for the
    /// parameter.
    /// </summary>
    public class FileSystemException : PelneRexException
    {
        /// <summary>
        /// Constructor for serialization (default constructor)
        /// </summary>
        public FileSystemException() : base()
        {
            // Default FileSystem metadata, applied before any named factory replaces the code and
            // key.
            this.ResourceFileName = @"FileSystem";
            this.ResourceGroupName = @"Shared";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Shared-FileSystem-0000000";
        }

        /// <summary>
        /// Passes the message through and sets the FileSystem defaults; every named factory without
        /// an inner exception starts from this constructor.
        /// </summary>
        public FileSystemException(string message) : base(message) 
        {
            this.ResourceFileName = @"FileSystem";
            this.ResourceGroupName = @"Shared";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Shared-FileSystem-0000000";
        }

        /// <summary>
        /// The named factories that receive an exception pass it here as inner, after formatting
        /// their message.
        /// </summary>
        public FileSystemException(string message, Exception inner) : base(message, inner) 
        {
            this.ResourceFileName = @"FileSystem";
            this.ResourceGroupName = @"Shared";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Shared-FileSystem-0000000";
        }

        /// <summary>
        /// Represents an error in Problem related to access of the file system..
        /// </summary>
        /// <returns>FileSystemException</returns>
        [ExceptionDisplay("Shared-FileSystem-0000000", "0000000", "Shared", "FileSystem", "WithMessage", "FileSystemException")]
        public static FileSystemException WithMessage(string message)
        {
            // Keeps the caller's text and the default code "Shared-FileSystem-0000000".
            return new FileSystemException(message).AddMetadata<FileSystemException>();
        }

        /// <summary>
        /// Represents an error in Problem related to access of the file system..
        /// </summary>
        public static FileSystemException WithMessage(string message, Exception exception)
        {
            // Keeps the caller's text and the default code, and wraps exception as the inner
            // exception.
            return new FileSystemException(message, exception).AddMetadata<FileSystemException>();
        }
        /// <summary>
        /// Error occurred while attempting to calling NetShareAdd to create a share for the path {0} called {1}..
        /// Code: Shared-FileSystem-8BE3AAF7 (8BE3AAF7)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.FileSystem.AnErrorOccurredWhileCreatingCreatingShareForFolder" />
        /// </summary>
        [ExceptionDisplay("Shared-FileSystem-8BE3AAF7", "8BE3AAF7", "Shared", "FileSystem", "AnErrorOccurredWhileCreatingCreatingShareForFolder", "FileSystemException")]
        public static FileSystemException AnErrorOccurredWhileCreatingCreatingShareForFolder(Exception exception, object arg0, object arg1)
        {
            // The exception passed in becomes InnerException, while the message comes only from
            // the template filled with arg0 and arg1. The inner exception's own message is not
            // merged into Message or InvariantMessage.
            var fileSystemException = new FileSystemException(string.Format(PelneRexExceptions.FileSystem.AnErrorOccurredWhileCreatingCreatingShareForFolder, arg0, arg1), exception);
            fileSystemException.ExceptionCode = @"Shared-FileSystem-8BE3AAF7";
            fileSystemException.ResourceKey = @"AnErrorOccurredWhileCreatingCreatingShareForFolder";
            fileSystemException.ResourceFileName = @"FileSystem";
            fileSystemException.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted from the same two arguments. The inner exception
                // was attached when the object was constructed and is not affected by this
                // assignment.
                fileSystemException.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString(@"AnErrorOccurredWhileCreatingCreatingShareForFolder", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return fileSystemException.AddMetadata<FileSystemException>();
        }
        /// <summary>
        /// Could not find the domain/computer hosting User {0} on Domain/Computer {1} during permissions setup..
        /// Code: Shared-FileSystem-6BF8652 (6BF8652)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.FileSystem.CouldNotFindDomainAccount" />
        /// </summary>
        [ExceptionDisplay("Shared-FileSystem-6BF8652", "6BF8652", "Shared", "FileSystem", "CouldNotFindDomainAccount", "FileSystemException")]
        public static FileSystemException CouldNotFindDomainAccount(object arg0, object arg1)
        {
            // arg0 fills {0} and arg1 fills {1}. There is no inner exception here, so the
            // single-argument constructor is used.
            var exception = new FileSystemException(string.Format(PelneRexExceptions.FileSystem.CouldNotFindDomainAccount, arg0, arg1));
            exception.ExceptionCode = @"Shared-FileSystem-6BF8652";
            exception.ResourceKey = @"CouldNotFindDomainAccount";
            exception.ResourceFileName = @"FileSystem";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                // Rebuilds the same two-argument message from the invariant template.
                exception.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString(@"CouldNotFindDomainAccount", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata<FileSystemException>();
        }
        /// <summary>
        /// Error extracting security descriptor of shared path {0} with unkonwn error code..
        /// Code: Shared-FileSystem-C7FBA089 (C7FBA089)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.FileSystem.ErrorExtractingSecurityDescriptorOfSharedPath" />
        /// </summary>
        [ExceptionDisplay("Shared-FileSystem-C7FBA089", "C7FBA089", "Shared", "FileSystem", "ErrorExtractingSecurityDescriptorOfSharedPath", "FileSystemException")]
        public static FileSystemException ErrorExtractingSecurityDescriptorOfSharedPath(object arg0)
        {
            // The variant without an error code. Its companion below takes the code as arg1, and
            // callers choose between them according to whether they have a code to report.
            var exception = new FileSystemException(string.Format(PelneRexExceptions.FileSystem.ErrorExtractingSecurityDescriptorOfSharedPath, arg0));
            exception.ExceptionCode = @"Shared-FileSystem-C7FBA089";
            exception.ResourceKey = @"ErrorExtractingSecurityDescriptorOfSharedPath";
            exception.ResourceFileName = @"FileSystem";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                // Formats the invariant template with the same path argument.
                exception.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString(@"ErrorExtractingSecurityDescriptorOfSharedPath", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<FileSystemException>();
        }
        /// <summary>
        /// Error extracting security descriptor of shared path {0} with code {1}..
        /// Code: Shared-FileSystem-BE0F2A6 (BE0F2A6)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.FileSystem.ErrorExtractingSecurityDescriptorOfSharedPathErrorCode" />
        /// </summary>
        [ExceptionDisplay("Shared-FileSystem-BE0F2A6", "BE0F2A6", "Shared", "FileSystem", "ErrorExtractingSecurityDescriptorOfSharedPathErrorCode", "FileSystemException")]
        public static FileSystemException ErrorExtractingSecurityDescriptorOfSharedPathErrorCode(object arg0, object arg1)
        {
            // arg1 is formatted with the current culture in both messages; an integer code such as
            // 87 appears as "87" in each.
            var exception = new FileSystemException(string.Format(PelneRexExceptions.FileSystem.ErrorExtractingSecurityDescriptorOfSharedPathErrorCode, arg0, arg1));
            exception.ExceptionCode = @"Shared-FileSystem-BE0F2A6";
            exception.ResourceKey = @"ErrorExtractingSecurityDescriptorOfSharedPathErrorCode";
            exception.ResourceFileName = @"FileSystem";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                // The same two arguments, in the same order, as in the localized message.
                exception.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString(@"ErrorExtractingSecurityDescriptorOfSharedPathErrorCode", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata<FileSystemException>();
        }
        /// <summary>
        /// Failed to apply read/write/delete permissions to folder at path {0}.
        /// Code: Shared-FileSystem-5E48CDA3 (5E48CDA3)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.FileSystem.FailedToApplyReadWriteDeletePermissionsToFolder" />
        /// </summary>
        [ExceptionDisplay("Shared-FileSystem-5E48CDA3", "5E48CDA3", "Shared", "FileSystem", "FailedToApplyReadWriteDeletePermissionsToFolder", "FileSystemException")]
        public static FileSystemException FailedToApplyReadWriteDeletePermissionsToFolder(Exception exception, object arg0)
        {
            // The inner exception is passed last to the constructor, although it is the first
            // parameter of this method; arg0 alone fills the template.
            var fileSystemException = new FileSystemException(string.Format(PelneRexExceptions.FileSystem.FailedToApplyReadWriteDeletePermissionsToFolder, arg0), exception);
            fileSystemException.ExceptionCode = @"Shared-FileSystem-5E48CDA3";
            fileSystemException.ResourceKey = @"FailedToApplyReadWriteDeletePermissionsToFolder";
            fileSystemException.ResourceFileName = @"FileSystem";
            fileSystemException.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                // The invariant message is formatted from arg0 only; the inner exception appears
                // in neither text.
                fileSystemException.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString(@"FailedToApplyReadWriteDeletePermissionsToFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return fileSystemException.AddMetadata<FileSystemException>();
        }
        /// <summary>
        /// Failed to create share for path {0} called {1} with returncode {2}..
        /// Code: Shared-FileSystem-6666C8DB (6666C8DB)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.FileSystem.FailedToCreateShareForFolderReturnCode" />
        /// </summary>
        [ExceptionDisplay("Shared-FileSystem-6666C8DB", "6666C8DB", "Shared", "FileSystem", "FailedToCreateShareForFolderReturnCode", "FileSystemException")]
        public static FileSystemException FailedToCreateShareForFolderReturnCode(object arg0, object arg1, object arg2)
        {
            // Three arguments with no inner exception. arg2 is the third placeholder value and is
            // formatted like the others, with the current culture.
            var exception = new FileSystemException(string.Format(PelneRexExceptions.FileSystem.FailedToCreateShareForFolderReturnCode, arg0, arg1, arg2));
            exception.ExceptionCode = @"Shared-FileSystem-6666C8DB";
            exception.ResourceKey = @"FailedToCreateShareForFolderReturnCode";
            exception.ResourceFileName = @"FileSystem";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                // Fills the invariant template with arg0, arg1 and arg2 in the same order.
                exception.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString(@"FailedToCreateShareForFolderReturnCode", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return exception.AddMetadata<FileSystemException>();
        }
        /// <summary>
        /// Failed to overwrite connection string {0} with value {1} and new provider {2}; Is the connection.config file in the process folder?.
        /// Code: Shared-FileSystem-ADF80088 (ADF80088)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.FileSystem.FailedToOverwriteConnectionStringDetailsNameNewValueNewProviderName" />
        /// </summary>
        [ExceptionDisplay("Shared-FileSystem-ADF80088", "ADF80088", "Shared", "FileSystem", "FailedToOverwriteConnectionStringDetailsNameNewValueNewProviderName", "FileSystemException")]
        public static FileSystemException FailedToOverwriteConnectionStringDetailsNameNewValueNewProviderName(Exception exception, object arg0, object arg1, object arg2)
        {
            // The method takes the inner exception first and then three values, and those three
            // fill placeholders {0} to {2}. For example, arg0 "Main", arg1 "Server=x" and arg2
            // "ProviderA" fill them in that order.
            var fileSystemException = new FileSystemException(string.Format(PelneRexExceptions.FileSystem.FailedToOverwriteConnectionStringDetailsNameNewValueNewProviderName, arg0, arg1, arg2), exception);
            fileSystemException.ExceptionCode = @"Shared-FileSystem-ADF80088";
            fileSystemException.ResourceKey = @"FailedToOverwriteConnectionStringDetailsNameNewValueNewProviderName";
            fileSystemException.ResourceFileName = @"FileSystem";
            fileSystemException.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                // Rebuilds the same three-value message from the invariant template, keeping the
                // argument order.
                fileSystemException.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString(@"FailedToOverwriteConnectionStringDetailsNameNewValueNewProviderName", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return fileSystemException.AddMetadata<FileSystemException>();
        }
        /// <summary>
        /// No shared folder with that name exists..
        /// Code: Shared-FileSystem-614CB55A (614CB55A)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.FileSystem.SharedFolderWithGivenNameDoesNotExist" />
        /// </summary>
        [ExceptionDisplay("Shared-FileSystem-614CB55A", "614CB55A", "Shared", "FileSystem", "SharedFolderWithGivenNameDoesNotExist", "FileSystemException")]
        public static FileSystemException SharedFolderWithGivenNameDoesNotExist()
        {
            // Takes no arguments, so the message does not say which shared folder name was looked
            // up; the resource text is used as it is.
            var exception = new FileSystemException(PelneRexExceptions.FileSystem.SharedFolderWithGivenNameDoesNotExist);
            exception.ExceptionCode = @"Shared-FileSystem-614CB55A";
            exception.ResourceKey = @"SharedFolderWithGivenNameDoesNotExist";
            exception.ResourceFileName = @"FileSystem";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                // Invariant text is read directly, with no formatting step.
                exception.InvariantMessage = PelneRexExceptions.FileSystem.ResourceManager.GetString(@"SharedFolderWithGivenNameDoesNotExist", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<FileSystemException>();
        }
        /// <summary>
        /// Specified fileName {0} is not a disk based file, stream access is unsupported..
        /// Code: Shared-FileSystem-7AB4ED1C (7AB4ED1C)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.FileSystem.SpecifiedFileNameIsNotDiskBasedFile" />
        /// </summary>
        [ExceptionDisplay("Shared-FileSystem-7AB4ED1C", "7AB4ED1C", "Shared", "FileSystem", "SpecifiedFileNameIsNotDiskBasedFile", "FileSystemException")]
        public static FileSystemException SpecifiedFileNameIsNotDiskBasedFile(object arg0)
        {
            // The single argument fills {0} of the template; a null argument leaves that spot
            // empty rather than throwing.
            var exception = new FileSystemException(string.Format(PelneRexExceptions.FileSystem.SpecifiedFileNameIsNotDiskBasedFile, arg0));
            exception.ExceptionCode = @"Shared-FileSystem-7AB4ED1C";
            exception.ResourceKey = @"SpecifiedFileNameIsNotDiskBasedFile";
            exception.ResourceFileName = @"FileSystem";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the invariant template.
                exception.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString(@"SpecifiedFileNameIsNotDiskBasedFile", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<FileSystemException>();
        }
        /// <summary>
        /// Specified file mode {0} is not supported on stream access..
        /// Code: Shared-FileSystem-312392CE (312392CE)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.FileSystem.SpecifiedModeIsNotSupported" />
        /// </summary>
        [ExceptionDisplay("Shared-FileSystem-312392CE", "312392CE", "Shared", "FileSystem", "SpecifiedModeIsNotSupported", "FileSystemException")]
        public static FileSystemException SpecifiedModeIsNotSupported(object arg0)
        {
            // arg0 is formatted with the current culture, so passing an enum value puts its name
            // into the message through ToString.
            var exception = new FileSystemException(string.Format(PelneRexExceptions.FileSystem.SpecifiedModeIsNotSupported, arg0));
            exception.ExceptionCode = @"Shared-FileSystem-312392CE";
            exception.ResourceKey = @"SpecifiedModeIsNotSupported";
            exception.ResourceFileName = @"FileSystem";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                // The invariant template is filled with the same arg0 value.
                exception.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString(@"SpecifiedModeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<FileSystemException>();
        }
        /// <summary>
        /// Specified stream name {0} contains invalid characters..
        /// Code: Shared-FileSystem-A72B0D89 (A72B0D89)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.FileSystem.SpecifiedStreamNameContainsInvalidCharacters" />
        /// </summary>
        [ExceptionDisplay("Shared-FileSystem-A72B0D89", "A72B0D89", "Shared", "FileSystem", "SpecifiedStreamNameContainsInvalidCharacters", "FileSystemException")]
        public static FileSystemException SpecifiedStreamNameContainsInvalidCharacters(object arg0)
        {
            // The text given in arg0 is placed into the message as it is, without escaping, so any
            // characters it contains show up in Message and InvariantMessage as they were.
            var exception = new FileSystemException(string.Format(PelneRexExceptions.FileSystem.SpecifiedStreamNameContainsInvalidCharacters, arg0));
            exception.ExceptionCode = @"Shared-FileSystem-A72B0D89";
            exception.ResourceKey = @"SpecifiedStreamNameContainsInvalidCharacters";
            exception.ResourceFileName = @"FileSystem";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.FileSystem.Culture.IsInvariantUICulture())
            {
                // Invariant counterpart, formatted from the same arg0.
                exception.InvariantMessage = string.Format(PelneRexExceptions.FileSystem.ResourceManager.GetString(@"SpecifiedStreamNameContainsInvalidCharacters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The last FileSystem factory; like the others, it returns the AddMetadata result
            // typed as FileSystemException.
            return exception.AddMetadata<FileSystemException>();
        }
    }
    /// <summary>
    /// Errors whose resource file is "HealthCheck". It has one named factory, which takes no
    /// arguments.
    /// </summary>
    public class HealthCheckException : PelneRexException
    {
        /// <summary>
        /// Constructor for serialization (default constructor)
        /// </summary>
        public HealthCheckException() : base()
        {
            // Default HealthCheck metadata: the "HealthCheck" file, the "Shared" group, the
            // "DynamicMessage" key and a code ending in "0000000".
            this.ResourceFileName = @"HealthCheck";
            this.ResourceGroupName = @"Shared";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Shared-HealthCheck-0000000";
        }

        /// <summary>
        /// Passes the message through and sets the HealthCheck defaults.
        /// </summary>
        public HealthCheckException(string message) : base(message) 
        {
            this.ResourceFileName = @"HealthCheck";
            this.ResourceGroupName = @"Shared";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Shared-HealthCheck-0000000";
        }

        /// <summary>
        /// Keeps inner as the inner exception and sets the HealthCheck defaults.
        /// </summary>
        public HealthCheckException(string message, Exception inner) : base(message, inner) 
        {
            this.ResourceFileName = @"HealthCheck";
            this.ResourceGroupName = @"Shared";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Shared-HealthCheck-0000000";
        }

        /// <summary>
        /// Represents an error in An unexpected error during health check with a specific message..
        /// </summary>
        /// <returns>HealthCheckException</returns>
        [ExceptionDisplay("Shared-HealthCheck-0000000", "0000000", "Shared", "HealthCheck", "WithMessage", "HealthCheckException")]
        public static HealthCheckException WithMessage(string message)
        {
            // The caller's text is used as it is, under the default HealthCheck code.
            return new HealthCheckException(message).AddMetadata<HealthCheckException>();
        }

        /// <summary>
        /// Represents an error in An unexpected error during health check with a specific message..
        /// </summary>
        public static HealthCheckException WithMessage(string message, Exception exception)
        {
            // The caller's text is used as it is, with exception kept as the inner exception.
            return new HealthCheckException(message, exception).AddMetadata<HealthCheckException>();
        }
        /// <summary>
        /// When performing a health check, the workflow call must a DAL_Command to specify the name of the database within the web.config file to connect to..
        /// Code: Shared-HealthCheck-8BB10777 (8BB10777)
        /// Param #0 - <see cref="PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.HealthCheck.NoWorkflowCommandHandlerHasBeenRegistered" />
        /// </summary>
        [ExceptionDisplay("Shared-HealthCheck-8BB10777", "8BB10777", "Shared", "HealthCheck", "NoWorkflowCommandHandlerHasBeenRegistered", "HealthCheckException")]
        public static HealthCheckException NoWorkflowCommandHandlerHasBeenRegistered()
        {
            // The code suffix 8BB10777 and the key match those of
            // ExecutionException.NoWorkflowCommandHandlerHasBeenRegistered, but the full codes
            // differ in their group segment, and this text comes from the HealthCheck resource
            // class rather than the Execution one.
            var exception = new HealthCheckException(PelneRexExceptions.HealthCheck.NoWorkflowCommandHandlerHasBeenRegistered);
            exception.ExceptionCode = @"Shared-HealthCheck-8BB10777";
            exception.ResourceKey = @"NoWorkflowCommandHandlerHasBeenRegistered";
            exception.ResourceFileName = @"HealthCheck";
            exception.ResourceGroupName = @"Shared";
            // Tests the HealthCheck resource class's own Culture, separately from the other
            // resource classes.
            if (!PelneRexExceptions.HealthCheck.Culture.IsInvariantUICulture())
            {
                // Reads the HealthCheck entry for the same key in the invariant culture.
                exception.InvariantMessage = PelneRexExceptions.HealthCheck.ResourceManager.GetString(@"NoWorkflowCommandHandlerHasBeenRegistered", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last here as well, and its result is returned typed as
            // HealthCheckException.
            return exception.AddMetadata<HealthCheckException>();
        }
    }
}
