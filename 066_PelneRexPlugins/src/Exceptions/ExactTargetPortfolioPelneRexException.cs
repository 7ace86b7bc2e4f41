/*
 * Defines the plugin's exception type and factory methods that build each known failure with a
 * fixed code and resource coordinates. Each factory reads its localized message from the generated
 * resource class. It then builds the exception with an object initializer that overrides the
 * constructor defaults, adds the invariant-culture text when needed, and passes the result through
 * AddMetadata. The factories return the exception and leave throwing to the caller.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Every constructor sets the same four defaults, so an instance built directly carries the
    /// generic code ending in 0000000 and the DynamicMessage resource key.
    /// </summary>
    public class ExactTargetPortfolioPelneRexException : PelneRexException
    {
        //Constructor *********************************************************

        #region Constructors
        public ExactTargetPortfolioPelneRexException()
        {
            // The resource file and group here must match those used by the factories below, so
            // all instances of this type point at the same resource set.
            ResourceFileName = "ExactTargetPortfolio";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ExactTargetPortfolio-0000000";
        }

        /// <summary>
        /// The message goes to the base first, and then the defaults are assigned in the body; a
        /// factory's object initializer runs after this body, so its values win.
        /// </summary>
        public ExactTargetPortfolioPelneRexException(string message) : base(message)
        {
            ResourceFileName = "ExactTargetPortfolio";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ExactTargetPortfolio-0000000";
        }

        /// <summary>
        /// Keeps the inner exception as the cause, so the original failure and its stack stay
        /// reachable from the wrapped error.
        /// </summary>
        public ExactTargetPortfolioPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "ExactTargetPortfolio";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-ExactTargetPortfolio-0000000";
        }
        #endregion

        //Static **************************************************************

        #region Statics
        [ExceptionDisplay("Plugins-ExactTargetPortfolio-0000000", "0000000",
        "Plugins", "ExactTargetPortfolio", "WithMessage",
        "ExactTargetPortfolioPelneRexException")]
        public static ExactTargetPortfolioPelneRexException WithMessage(string message)
        {
            // Free-text variant that keeps the constructor defaults (code 0000000, key
            // DynamicMessage), then applies AddMetadata typed as this class so the call still
            // returns this type.
            return new ExactTargetPortfolioPelneRexException(message).AddMetadata<ExactTargetPortfolioPelneRexException>();
        }

        /// <summary>
        /// Same as the single-argument overload but keeps the cause. It has no ExceptionDisplay
        /// attribute, unlike the overload above.
        /// </summary>
        public static ExactTargetPortfolioPelneRexException WithMessage(string message, Exception exception)
        {
            return new ExactTargetPortfolioPelneRexException(message, exception).AddMetadata<ExactTargetPortfolioPelneRexException>();
        }

        /// <summary>
        /// Failed to create a new Salesforce Marketing Cloud Portfolio Connector object.
        /// </summary>
		[ExceptionDisplay("Plugins-ExactTargetPortfolio-6BEAE1D1", "6BEAE1D1",
        "Plugins", "ExactTargetPortfolio", "FailedToCreateANewSalesforceMarketingCloudPortfolioConnectorObject",
        "ExactTargetPortfolioPelneRexException")]
        public static ExactTargetPortfolioPelneRexException FailedToCreateANewSalesforceMarketingCloudPortfolioConnectorObject(Exception exception)
        {
			// Reads the message through the generated resource property, so the text follows that
			// resource class's current Culture.
			var message = Globalization.PelneRexExceptions.ExactTargetPortfolio.FailedToCreateANewSalesforceMarketingCloudPortfolioConnectorObject;
			// The initializer replaces the defaults set in the constructor; the code string
			// matches the one in the ExceptionDisplay attribute above, so change both together.
			var ex = new ExactTargetPortfolioPelneRexException(message, exception) { ExceptionCode = "Plugins-ExactTargetPortfolio-6BEAE1D1",
				ResourceKey = "FailedToCreateANewSalesforceMarketingCloudPortfolioConnectorObject", ResourceFileName = "ExactTargetPortfolio", ResourceGroupName = "Plugins" };
            // When the resource culture is not invariant, the invariant text is looked up by key
            // as well, so the exception holds both the localized and the invariant wording. When
            // it is invariant, the lookup is skipped.
            if (!Globalization.PelneRexExceptions.ExactTargetPortfolio.Culture.IsInvariantUICulture())
            {
                // The key string passed here must equal the resource property name read above, or
                // GetString finds no matching entry.
                ex.InvariantMessage = Globalization.PelneRexExceptions.ExactTargetPortfolio.ResourceManager.GetString(
                    "FailedToCreateANewSalesforceMarketingCloudPortfolioConnectorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
			// Returned rather than thrown, so the caller decides where to throw, for example after
			// catching the failure that is passed in as the cause.
			return ex.AddMetadata();
        }

        /// <summary>
        /// Failed to retrieve folder.
        /// </summary>
		[ExceptionDisplay("Plugins-ExactTargetPortfolio-42C1248E", "42C1248E",
        "Plugins", "ExactTargetPortfolio", "FailedToRetrieveFolder",
        "ExactTargetPortfolioPelneRexException")]
        public static ExactTargetPortfolioPelneRexException FailedToRetrieveFolder()
        {
			// Unlike the connector factory, this takes no inner exception, so the result has no
			// cause attached.
			var message = Globalization.PelneRexExceptions.ExactTargetPortfolio.FailedToRetrieveFolder;
			var ex = new ExactTargetPortfolioPelneRexException(message) { ExceptionCode = "Plugins-ExactTargetPortfolio-42C1248E",
				ResourceKey = "FailedToRetrieveFolder", ResourceFileName = "ExactTargetPortfolio", ResourceGroupName = "Plugins" };
            if (!Globalization.PelneRexExceptions.ExactTargetPortfolio.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.PelneRexExceptions.ExactTargetPortfolio.ResourceManager.GetString(
                    "FailedToRetrieveFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
			return ex.AddMetadata();
        }

        /// <summary>
        /// Folder not found.
        /// </summary>
		[ExceptionDisplay("Plugins-ExactTargetPortfolio-2042F725", "2042F725",
        "Plugins", "ExactTargetPortfolio", "FolderNotFound",
        "ExactTargetPortfolioPelneRexException")]
        public static ExactTargetPortfolioPelneRexException FolderNotFound()
        {
			// Follows the same build steps as the folder-retrieval factory, with its own code and
			// resource key.
			var message = Globalization.PelneRexExceptions.ExactTargetPortfolio.FolderNotFound;
			var ex = new ExactTargetPortfolioPelneRexException(message) { ExceptionCode = "Plugins-ExactTargetPortfolio-2042F725",
				ResourceKey = "FolderNotFound", ResourceFileName = "ExactTargetPortfolio", ResourceGroupName = "Plugins" };
            if (!Globalization.PelneRexExceptions.ExactTargetPortfolio.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.PelneRexExceptions.ExactTargetPortfolio.ResourceManager.GetString(
                    "FolderNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
			return ex.AddMetadata();
        }

        /// <summary>
        /// Root folder not found.
        /// </summary>
		[ExceptionDisplay("Plugins-ExactTargetPortfolio-5DEF3947", "5DEF3947",
        "Plugins", "ExactTargetPortfolio", "RootFolderNotFound",
        "ExactTargetPortfolioPelneRexException")]
        public static ExactTargetPortfolioPelneRexException RootFolderNotFound()
        {
			// Kept separate from FolderNotFound so callers can tell the two cases apart by code
			// and resource key.
			var message = Globalization.PelneRexExceptions.ExactTargetPortfolio.RootFolderNotFound;
			var ex = new ExactTargetPortfolioPelneRexException(message) { ExceptionCode = "Plugins-ExactTargetPortfolio-5DEF3947",
				ResourceKey = "RootFolderNotFound", ResourceFileName = "ExactTargetPortfolio", ResourceGroupName = "Plugins" };
            if (!Globalization.PelneRexExceptions.ExactTargetPortfolio.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = Globalization.PelneRexExceptions.ExactTargetPortfolio.ResourceManager.GetString(
                    "RootFolderNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
			return ex.AddMetadata();
        }

        /// <summary>
        /// Timed out waiting for images to upload.
        /// </summary>
		[ExceptionDisplay("Plugins-ExactTargetPortfolio-7669ED63", "7669ED63",
        "Plugins", "ExactTargetPortfolio", "TimedoutWaitingForImagesToUpload",
        "ExactTargetPortfolioPelneRexException")]
        public static ExactTargetPortfolioPelneRexException TimedoutWaitingForImagesToUpload()
        {
			// The resource key keeps the exact casing "Timedout", matching the property name;
			// renaming one without the other breaks the invariant lookup below.
			var message = Globalization.PelneRexExceptions.ExactTargetPortfolio.TimedoutWaitingForImagesToUpload;
			var ex = new ExactTargetPortfolioPelneRexException(message) { ExceptionCode = "Plugins-ExactTargetPortfolio-7669ED63",
				ResourceKey = "TimedoutWaitingForImagesToUpload", ResourceFileName = "ExactTargetPortfolio", ResourceGroupName = "Plugins" };
            if (!Globalization.PelneRexExceptions.ExactTargetPortfolio.Culture.IsInvariantUICulture())
            {
                // The lookup uses the same key as ResourceKey in the initializer, so the stored
                // key and the invariant text refer to one entry.
                ex.InvariantMessage = Globalization.PelneRexExceptions.ExactTargetPortfolio.ResourceManager.GetString(
                    "TimedoutWaitingForImagesToUpload", System.Globalization.CultureInfo.InvariantCulture);
            }
			return ex.AddMetadata();
        }
        #endregion

    }
}
