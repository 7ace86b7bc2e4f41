/*
 * Creates ProcessHelperException instances tagged with the group Shared and the resource file
 * ProcessHelper, each carrying an exception code and a resource key. The constructors set the
 * default DynamicMessage key and 0000000 code used for caller-supplied text. Every parameterless
 * named factory builds through the single-message constructor and then replaces code and key with
 * its own pair. These factories take their text from the PelneRexExceptions.ProcessHelper resource
 * class and fill InvariantMessage only when that class's Culture is not the invariant UI culture.
 * They return the result of ExceptionExtensions.AddMetadata, which is called after all fields are
 * set.
 */
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;
using System;
using System.Linq.Expressions;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Follows the same pattern as ProcessException; only the resource file name, the resource
    /// class that is read and the code prefix differ.
    /// </summary>
    public class ProcessHelperException : PelneRexException
    {
        public ProcessHelperException()
        {
            // ResourceFileName, ResourceGroupName and ResourceKey together name a resource entry;
            // the key here is the generic DynamicMessage because the text comes from the caller.
            ResourceFileName = "ProcessHelper";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ProcessHelper-0000000";
        }

        public ProcessHelperException( string message ) : base( message )
        {
            ResourceFileName = "ProcessHelper";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ProcessHelper-0000000";
        }

        /// <summary>
        /// Keeps the inner exception through the base constructor and applies the same defaults as
        /// the other constructors.
        /// </summary>
        public ProcessHelperException( string message, Exception inner ) : base( message, inner )
        {
            ResourceFileName = "ProcessHelper";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ProcessHelper-0000000";
        }

        /// <summary>
        /// The attribute's code and suffix repeat the constructor default, so an exception built
        /// here carries the same code as one made with new.
        /// </summary>
        [ExceptionDisplay( "Shared-ProcessHelper-0000000", "0000000", "Shared", "ProcessHelper", "WithMessage", "ProcessHelperException" )]
        public static ProcessHelperException WithMessage( string message )
        {
            var e = new ProcessHelperException( message );
            return ExceptionExtensions.AddMetadata( e );
        }

        /// <summary>
        /// Overload for wrapping a caught exception; the result has the same default code as the
        /// single-argument version.
        /// </summary>
        public static ProcessHelperException WithMessage( string message, Exception exception )
        {
            var e = new ProcessHelperException( message, exception );
            return ExceptionExtensions.AddMetadata( e );
        }

        /// <summary>
        /// The attribute arguments are the full code, its eight-character suffix, the group, the
        /// file, the resource key and the class name; the code and key here match the values the
        /// method assigns below.
        /// </summary>
        [ExceptionDisplay( "Shared-ProcessHelper-15BF97C5", "15BF97C5", "Shared", "ProcessHelper", "DestinationFolderNotFound", "ProcessHelperException" )]
        public static ProcessHelperException DestinationFolderNotFound()
        {
            var format = PelneRexExceptions.ProcessHelper.DestinationFolderNotFound;
            // No string.Format is applied, so any braces in the resource text reach Message
            // unchanged.
            var message = format;

            // The single-argument constructor first stamps the DynamicMessage defaults, and the
            // assignments that follow replace them.
            var exception = new ProcessHelperException( message );
            exception.ExceptionCode = "Shared-ProcessHelper-15BF97C5";
            exception.ResourceKey = "DestinationFolderNotFound";
            exception.ResourceFileName = "ProcessHelper";
            exception.ResourceGroupName = "Shared";
            // Message was read in the resource class's Culture, so when that culture is not the
            // invariant UI culture a second lookup supplies the invariant text.
            if ( !ExceptionExtensions.IsInvariantUICulture( PelneRexExceptions.ProcessHelper.Culture ) )
            {
                // GetString in the invariant culture reads through the ResourceManager; it returns
                // null for a missing key, which would leave InvariantMessage null.
                exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString( "DestinationFolderNotFound", System.Globalization.CultureInfo.InvariantCulture );
            }

            // AddMetadata runs last, so anything it reads from the exception reflects the final
            // code and key rather than the constructor defaults.
            return ExceptionExtensions.AddMetadata( exception );
        }

        [ExceptionDisplay( "Shared-ProcessHelper-EDC545D2", "EDC545D2", "Shared", "ProcessHelper", "ExecutionRecordNotFound", "ProcessHelperException" )]
        public static ProcessHelperException ExecutionRecordNotFound()
        {
            // Reading the strongly typed resource property looks the key up in the class's
            // Culture, or in the current UI culture when Culture is null.
            var format = PelneRexExceptions.ProcessHelper.ExecutionRecordNotFound;
            var message = format;

            var exception = new ProcessHelperException( message );
            // The code Shared-ProcessHelper-EDC545D2 and the key ExecutionRecordNotFound belong
            // together and must stay in step with the ExceptionDisplay attribute above.
            exception.ExceptionCode = "Shared-ProcessHelper-EDC545D2";
            exception.ResourceKey = "ExecutionRecordNotFound";
            exception.ResourceFileName = "ProcessHelper";
            exception.ResourceGroupName = "Shared";
            if ( !ExceptionExtensions.IsInvariantUICulture( PelneRexExceptions.ProcessHelper.Culture ) )
            {
                exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString( "ExecutionRecordNotFound", System.Globalization.CultureInfo.InvariantCulture );
            }

            return ExceptionExtensions.AddMetadata( exception );
        }

        [ExceptionDisplay( "Shared-ProcessHelper-811B1EA0", "811B1EA0", "Shared", "ProcessHelper", "FileIDDoesNotRelateToAnOffer", "ProcessHelperException" )]
        public static ProcessHelperException FileIDDoesNotRelateToAnOffer()
        {
            // Like the other named factories here, this one takes no arguments, so the message is
            // fixed resource text with no caller values in it.
            var format = PelneRexExceptions.ProcessHelper.FileIDDoesNotRelateToAnOffer;
            var message = format;

            var exception = new ProcessHelperException( message );
            exception.ExceptionCode = "Shared-ProcessHelper-811B1EA0";
            exception.ResourceKey = "FileIDDoesNotRelateToAnOffer";
            exception.ResourceFileName = "ProcessHelper";
            exception.ResourceGroupName = "Shared";
            if ( !ExceptionExtensions.IsInvariantUICulture( PelneRexExceptions.ProcessHelper.Culture ) )
            {
                exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString( "FileIDDoesNotRelateToAnOffer", System.Globalization.CultureInfo.InvariantCulture );
            }

            return ExceptionExtensions.AddMetadata( exception );
        }

        [ExceptionDisplay( "Shared-ProcessHelper-9D29B6D5", "9D29B6D5", "Shared", "ProcessHelper", "FileIDDoesNotRelateToPreviewableFile", "ProcessHelperException" )]
        public static ProcessHelperException FileIDDoesNotRelateToPreviewableFile()
        {
            var format = PelneRexExceptions.ProcessHelper.FileIDDoesNotRelateToPreviewableFile;
            var message = format;

            // Each call builds a new instance; no state is shared between factory calls.
            var exception = new ProcessHelperException( message );
            exception.ExceptionCode = "Shared-ProcessHelper-9D29B6D5";
            exception.ResourceKey = "FileIDDoesNotRelateToPreviewableFile";
            exception.ResourceFileName = "ProcessHelper";
            exception.ResourceGroupName = "Shared";
            if ( !ExceptionExtensions.IsInvariantUICulture( PelneRexExceptions.ProcessHelper.Culture ) )
            {
                exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString( "FileIDDoesNotRelateToPreviewableFile", System.Globalization.CultureInfo.InvariantCulture );
            }

            return ExceptionExtensions.AddMetadata( exception );
        }

        [ExceptionDisplay( "Shared-ProcessHelper-5769B233", "5769B233", "Shared", "ProcessHelper", "InvalidAction", "ProcessHelperException" )]
        public static ProcessHelperException InvalidAction()
        {
            // The factory returns the exception rather than throwing it, so the caller decides
            // when and where to throw.
            var format = PelneRexExceptions.ProcessHelper.InvalidAction;
            var message = format;

            var exception = new ProcessHelperException( message );
            exception.ExceptionCode = "Shared-ProcessHelper-5769B233";
            exception.ResourceKey = "InvalidAction";
            exception.ResourceFileName = "ProcessHelper";
            exception.ResourceGroupName = "Shared";
            if ( !ExceptionExtensions.IsInvariantUICulture( PelneRexExceptions.ProcessHelper.Culture ) )
            {
                exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString( "InvalidAction", System.Globalization.CultureInfo.InvariantCulture );
            }

            return ExceptionExtensions.AddMetadata( exception );
        }

        [ExceptionDisplay( "Shared-ProcessHelper-6973E0DA", "6973E0DA", "Shared", "ProcessHelper", "OfferContentNotFound", "ProcessHelperException" )]
        public static ProcessHelperException OfferContentNotFound()
        {
            var format = PelneRexExceptions.ProcessHelper.OfferContentNotFound;
            var message = format;

            var exception = new ProcessHelperException( message );
            exception.ExceptionCode = "Shared-ProcessHelper-6973E0DA";
            exception.ResourceKey = "OfferContentNotFound";
            exception.ResourceFileName = "ProcessHelper";
            exception.ResourceGroupName = "Shared";
            if ( !ExceptionExtensions.IsInvariantUICulture( PelneRexExceptions.ProcessHelper.Culture ) )
            {
                exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString( "OfferContentNotFound", System.Globalization.CultureInfo.InvariantCulture );
            }

            return ExceptionExtensions.AddMetadata( exception );
        }

        [ExceptionDisplay( "Shared-ProcessHelper-19E50EC3", "19E50EC3", "Shared", "ProcessHelper", "OfferTemplateNotFound", "ProcessHelperException" )]
        public static ProcessHelperException OfferTemplateNotFound()
        {
            var format = PelneRexExceptions.ProcessHelper.OfferTemplateNotFound;
            var message = format;

            var exception = new ProcessHelperException( message );
            exception.ExceptionCode = "Shared-ProcessHelper-19E50EC3";
            exception.ResourceKey = "OfferTemplateNotFound";
            // ResourceFileName and ResourceGroupName repeat what the constructor already set; only
            // the code and the key actually change value.
            exception.ResourceFileName = "ProcessHelper";
            exception.ResourceGroupName = "Shared";
            if ( !ExceptionExtensions.IsInvariantUICulture( PelneRexExceptions.ProcessHelper.Culture ) )
            {
                exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString( "OfferTemplateNotFound", System.Globalization.CultureInfo.InvariantCulture );
            }

            return ExceptionExtensions.AddMetadata( exception );
        }

        [ExceptionDisplay( "Shared-ProcessHelper-609FA7CB", "609FA7CB", "Shared", "ProcessHelper", "OfferTypeNotCurrentlySupported", "ProcessHelperException" )]
        public static ProcessHelperException OfferTypeNotCurrentlySupported()
        {
            var format = PelneRexExceptions.ProcessHelper.OfferTypeNotCurrentlySupported;
            var message = format;

            var exception = new ProcessHelperException( message );
            exception.ExceptionCode = "Shared-ProcessHelper-609FA7CB";
            exception.ResourceKey = "OfferTypeNotCurrentlySupported";
            exception.ResourceFileName = "ProcessHelper";
            exception.ResourceGroupName = "Shared";
            // Example: with ProcessHelper.Culture set to a non-invariant culture, Message holds
            // the text in that culture and InvariantMessage gets the invariant text for
            // OfferTypeNotCurrentlySupported; when Culture is invariant, InvariantMessage is not
            // assigned here.
            if ( !ExceptionExtensions.IsInvariantUICulture( PelneRexExceptions.ProcessHelper.Culture ) )
            {
                exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString( "OfferTypeNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture );
            }

            return ExceptionExtensions.AddMetadata( exception );
        }

        [ExceptionDisplay( "Shared-ProcessHelper-869FD17C", "869FD17C", "Shared", "ProcessHelper", "UnableToRollBackWorkflowAssociationInstanceNotFound", "ProcessHelperException" )]
        public static ProcessHelperException UnableToRollBackWorkflowAssociationInstanceNotFound()
        {
            var format = PelneRexExceptions.ProcessHelper.UnableToRollBackWorkflowAssociationInstanceNotFound;
            var message = format;

            var exception = new ProcessHelperException( message );
            exception.ExceptionCode = "Shared-ProcessHelper-869FD17C";
            exception.ResourceKey = "UnableToRollBackWorkflowAssociationInstanceNotFound";
            exception.ResourceFileName = "ProcessHelper";
            exception.ResourceGroupName = "Shared";
            if ( !ExceptionExtensions.IsInvariantUICulture( PelneRexExceptions.ProcessHelper.Culture ) )
            {
                // The key string passed to GetString must equal the name of the resource property
                // read above, or Message and InvariantMessage would come from different entries.
                exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString( "UnableToRollBackWorkflowAssociationInstanceNotFound", System.Globalization.CultureInfo.InvariantCulture );
            }

            return ExceptionExtensions.AddMetadata( exception );
        }

        [ExceptionDisplay( "Shared-ProcessHelper-BC08042E", "BC08042E", "Shared", "ProcessHelper", "WorkflowTypeNotSupported", "ProcessHelperException" )]
        public static ProcessHelperException WorkflowTypeNotSupported()
        {
            // Same sequence as the other factories: read the text, construct, set code and key, do
            // the optional invariant lookup, then call AddMetadata.
            var format = PelneRexExceptions.ProcessHelper.WorkflowTypeNotSupported;
            var message = format;

            var exception = new ProcessHelperException( message );
            exception.ExceptionCode = "Shared-ProcessHelper-BC08042E";
            exception.ResourceKey = "WorkflowTypeNotSupported";
            exception.ResourceFileName = "ProcessHelper";
            exception.ResourceGroupName = "Shared";
            if ( !ExceptionExtensions.IsInvariantUICulture( PelneRexExceptions.ProcessHelper.Culture ) )
            {
                exception.InvariantMessage = PelneRexExceptions.ProcessHelper.ResourceManager.GetString( "WorkflowTypeNotSupported", System.Globalization.CultureInfo.InvariantCulture );
            }

            return ExceptionExtensions.AddMetadata( exception );
        }
    }
}
