/*
 * Builds user-facing errors for the SQLServerPDW plugin. Each instance carries four fields used by
 * the shared UserException type: ResourceFileName, ResourceGroupName, ResourceKey and
 * ExceptionCode. The constructors fill these fields with defaults, and the named factory
 * overwrites them to match one resource entry. That factory reads its text from the generated
 * resource class, may store a culture-independent copy, and returns what AddMetadata gives back.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class SQLServerPDWUserException : UserException
    {
        /// <summary>
        /// These defaults mark the instance as free text: key DynamicMessage with the 0000000 code
        /// suffix, which is the pair the WithMessage attribute lists.
        /// </summary>
        public SQLServerPDWUserException()
            : base()
        {
            ResourceFileName = "SQLServerPDW";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SQLServerPDW-0000000";
        }

        public SQLServerPDWUserException(string message)
            : base(message)
        {
            ResourceFileName = "SQLServerPDW";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SQLServerPDW-0000000";
        }

        public SQLServerPDWUserException(string message, System.Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "SQLServerPDW";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SQLServerPDW-0000000";
        }

        [ExceptionDisplay("Plugins-SQLServerPDW-0000000", "0000000", "Plugins", "SQLServerPDW", "WithMessage", "SQLServerPDWUserException")]
        public static SQLServerPDWUserException WithMessage(string message)
        {
            return (new SQLServerPDWUserException(message)).AddMetadata<SQLServerPDWUserException>();
        }

        public static SQLServerPDWUserException WithMessage(string message, System.Exception exception)
        {
            return (new SQLServerPDWUserException(message, exception)).AddMetadata<SQLServerPDWUserException>();
        }

        [ExceptionDisplay("Plugins-SQLServerPDW-F8ACB44", "F8ACB44", "Plugins", "SQLServerPDW", "CannotOutputDataSampleToSameTableAsTheResolutionTable", "SQLServerPDWUserException")]
        public static SQLServerPDWUserException CannotOutputDataSampleToSameTableAsTheResolutionTable()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SQLServerPDW.CannotOutputDataSampleToSameTableAsTheResolutionTable;
            // The object initializer runs after the constructor body, so these values replace the
            // DynamicMessage defaults. The code here must stay equal to the one in the
            // ExceptionDisplay attribute above.
            var exception = new SQLServerPDWUserException(message)
            {
                ExceptionCode = "Plugins-SQLServerPDW-F8ACB44",
                ResourceKey = "CannotOutputDataSampleToSameTableAsTheResolutionTable",
                ResourceFileName = "SQLServerPDW",
                ResourceGroupName = "Plugins"
            };
            // When the resource class's Culture is judged invariant, this branch is skipped and
            // InvariantMessage stays unset.
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SQLServerPDW.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SQLServerPDW.ResourceManager.GetString("CannotOutputDataSampleToSameTableAsTheResolutionTable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SQLServerPDWUserException>();
        }
    }
}
