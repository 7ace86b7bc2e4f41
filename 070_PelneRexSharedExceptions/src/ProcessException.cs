/*
 * Builds ProcessException instances for the Shared group and the Process resource file, either
 * from a caller's text or from a named localized resource. The constructors stamp default metadata
 * (the DynamicMessage key and the code ending in 0000000), and the named factories then overwrite
 * code and key with their own pair. Named factories read their text from the
 * PelneRexExceptions.Process resource class and, when that class's Culture is not the invariant UI
 * culture, also store the invariant-culture text in InvariantMessage. Every factory returns the
 * instance through ExceptionExtensions.AddMetadata, and the code in each ExceptionDisplay
 * attribute matches the code that factory assigns.
 */
using PelneRex.Shared.Exceptions.Globalization;
using System;
using System.Linq.Expressions;

namespace PelneRex.Shared.Exceptions
{
    public class ProcessException : PelneRexException
    {
        public ProcessException()
        {
            ResourceFileName = "Process";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Process-0000000";
        }

        /// <summary>
        /// Even with a caller-supplied message, the generic code and DynamicMessage key are set,
        /// because no resource entry produced the text.
        /// </summary>
        public ProcessException( string message ) : base( message )
        {
            ResourceFileName = "Process";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Process-0000000";
        }

        public ProcessException( string message, Exception inner ) : base( message, inner )
        {
            ResourceFileName = "Process";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Process-0000000";
        }

        [ExceptionDisplay( "Shared-Process-0000000", "0000000", "Shared", "Process", "WithMessage", "ProcessException" )]
        public static ProcessException WithMessage( string message )
        {
            var e = new ProcessException( message );
            return ExceptionExtensions.AddMetadata( e );
        }

        /// <summary>
        /// Same as the single-argument WithMessage, except that the inner exception goes to the
        /// base constructor; this overload carries no ExceptionDisplay attribute.
        /// </summary>
        public static ProcessException WithMessage( string message, Exception exception )
        {
            var e = new ProcessException( message, exception );
            return ExceptionExtensions.AddMetadata( e );
        }

        [ExceptionDisplay( "Shared-Process-E4789E0F", "E4789E0F", "Shared", "Process", "DataContextIs0But1IsExpected", "ProcessException" )]
        public static ProcessException DataContextIs0But1IsExpected( object arg0, object arg1 )
        {
            var format = PelneRexExceptions.Process.DataContextIs0But1IsExpected;
            // string.Format fills {0} with arg0 and {1} with arg1; a null argument formats as an
            // empty string, and a format that names an index above 1 throws FormatException.
            var message = string.Format( format, arg0, arg1 );

            var exception = new ProcessException( message );
            // Overwrites the constructor's default code and DynamicMessage key so the exception
            // points at this resource entry.
            exception.ExceptionCode = "Shared-Process-E4789E0F";
            exception.ResourceKey = "DataContextIs0But1IsExpected";
            exception.ResourceFileName = "Process";
            exception.ResourceGroupName = "Shared";
            if ( !ExceptionExtensions.IsInvariantUICulture( PelneRexExceptions.Process.Culture ) )
            {
                // The same two arguments are formatted into the invariant-culture text, so both
                // messages carry the same values.
                exception.InvariantMessage = string.Format( PelneRexExceptions.Process.ResourceManager.GetString( "DataContextIs0But1IsExpected", System.Globalization.CultureInfo.InvariantCulture ), arg0, arg1 );
            }

            return ExceptionExtensions.AddMetadata( exception );
        }

        [ExceptionDisplay( "Shared-Process-8BB10777", "8BB10777", "Shared", "Process", "NoWorkflowCommandHandlerHasBeenRegistered", "ProcessException" )]
        public static ProcessException NoWorkflowCommandHandlerHasBeenRegistered()
        {
            var format = PelneRexExceptions.Process.NoWorkflowCommandHandlerHasBeenRegistered;
            // The resource text is used as is, without string.Format, since there are no arguments
            // to insert.
            var message = format;

            var exception = new ProcessException( message );
            exception.ExceptionCode = "Shared-Process-8BB10777";
            exception.ResourceKey = "NoWorkflowCommandHandlerHasBeenRegistered";
            exception.ResourceFileName = "Process";
            exception.ResourceGroupName = "Shared";
            if ( !ExceptionExtensions.IsInvariantUICulture( PelneRexExceptions.Process.Culture ) )
            {
                exception.InvariantMessage = PelneRexExceptions.Process.ResourceManager.GetString( "NoWorkflowCommandHandlerHasBeenRegistered", System.Globalization.CultureInfo.InvariantCulture );
            }

            return ExceptionExtensions.AddMetadata( exception );
        }
    }
}
