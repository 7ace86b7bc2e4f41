/*
 * Builds user-facing exceptions for file and folder operations. Each one carries a localized
 * message plus the resource file, group, key and code that identify it. The constructors fill a
 * generic identity keyed to "DynamicMessage". The named factories then replace that identity in an
 * object initializer, format the text from UserExceptions.ExactTargetPortfolio, add an
 * invariant-culture copy when the resource culture is not invariant, and return the result of
 * AddMetadata.
 */
namespace PelneRex.Plugins.Exceptions
{
    using PelneRex.Plugins.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    /// <summary>
    /// All three constructors stamp the same four values. An instance made directly or through
    /// WithMessage therefore reports the key "DynamicMessage" and the code ending in 0000000.
    /// </summary>
    public class ExactTargetPortfolioUserException : UserException
    {
        public ExactTargetPortfolioUserException() : base()
        {
            this.ResourceFileName = "ExactTargetPortfolio";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ExactTargetPortfolio-0000000";
        }
        /// <summary>
        /// The message goes to the base exactly as given, with no resource lookup, which is why the
        /// key stays "DynamicMessage".
        /// </summary>
        public ExactTargetPortfolioUserException(string message) : base(message)
        {
            this.ResourceFileName = "ExactTargetPortfolio";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ExactTargetPortfolio-0000000";
        }
        /// <summary>
        /// The inner exception is passed to the base unchanged, so the original failure stays
        /// attached as the cause.
        /// </summary>
        public ExactTargetPortfolioUserException(string message, System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "ExactTargetPortfolio";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-ExactTargetPortfolio-0000000";
        }

        /// <summary>
        /// Wraps free-form caller text under the generic identity and returns whatever AddMetadata
        /// gives back, typed as this class.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTargetPortfolio-0000000", "0000000", "Plugins", "ExactTargetPortfolio", "WithMessage", "ExactTargetPortfolioUserException")]
        public static ExactTargetPortfolioUserException WithMessage(string message)
        {
            return new ExactTargetPortfolioUserException(message).AddMetadata<ExactTargetPortfolioUserException>();
        }

        public static ExactTargetPortfolioUserException WithMessage(string message, System.Exception exception)
        {
            return new ExactTargetPortfolioUserException(message, exception).AddMetadata<ExactTargetPortfolioUserException>();
        }

        /// <summary>
        /// The attribute's arguments repeat the code, key, group and file name that the body
        /// assigns below.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTargetPortfolio-D3D972ED", "D3D972ED", "Plugins", "ExactTargetPortfolio", "AFileWithTheNameAlreadyExists", "ExactTargetPortfolioUserException")]
        public static ExactTargetPortfolioUserException AFileWithTheNameAlreadyExists(object arg0)
        {
            // The template comes from the current resource culture. A null arg0 formats as empty
            // text, and a null template makes string.Format throw.
            string message = string.Format(
                UserExceptions.ExactTargetPortfolio.AFileWithTheNameAlreadyExists,
                arg0);
            // The object initializer runs after the constructor body, so these values overwrite
            // the "DynamicMessage" defaults.
            var ex = new ExactTargetPortfolioUserException(message)
            {
                ExceptionCode = "Plugins-ExactTargetPortfolio-D3D972ED",
                ResourceKey = "AFileWithTheNameAlreadyExists",
                ResourceFileName = "ExactTargetPortfolio",
                ResourceGroupName = "Plugins",
            };
            // The invariant template is fetched by the key string "AFileWithTheNameAlreadyExists",
            // which must match the resource name read above. The same arg0 goes into both texts,
            // so they describe the same item.
            if (!UserExceptions.ExactTargetPortfolio.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(
                    UserExceptions.ExactTargetPortfolio.ResourceManager.GetString("AFileWithTheNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }
            return ex.AddMetadata<ExactTargetPortfolioUserException>();
        }

        [ExceptionDisplay("Plugins-ExactTargetPortfolio-207ECEF1", "207ECEF1", "Plugins", "ExactTargetPortfolio", "AFolderWithTheNameAlreadyExists", "ExactTargetPortfolioUserException")]
        public static ExactTargetPortfolioUserException AFolderWithTheNameAlreadyExists(object arg0)
        {
            string message = string.Format(
                UserExceptions.ExactTargetPortfolio.AFolderWithTheNameAlreadyExists,
                arg0);
            var ex = new ExactTargetPortfolioUserException(message)
            {
                ExceptionCode = "Plugins-ExactTargetPortfolio-207ECEF1",
                ResourceKey = "AFolderWithTheNameAlreadyExists",
                ResourceFileName = "ExactTargetPortfolio",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.ExactTargetPortfolio.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(
                    UserExceptions.ExactTargetPortfolio.ResourceManager.GetString("AFolderWithTheNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }
            return ex.AddMetadata<ExactTargetPortfolioUserException>();
        }

        [ExceptionDisplay("Plugins-ExactTargetPortfolio-A6C4A329", "A6C4A329", "Plugins", "ExactTargetPortfolio", "FileNotFound", "ExactTargetPortfolioUserException")]
        public static ExactTargetPortfolioUserException FileNotFound()
        {
            string message = UserExceptions.ExactTargetPortfolio.FileNotFound;
            // Takes no argument, so the resource sentence is used as it is, with no formatting
            // step.
            var ex = new ExactTargetPortfolioUserException(message)
            {
                ExceptionCode = "Plugins-ExactTargetPortfolio-A6C4A329",
                ResourceKey = "FileNotFound",
                ResourceFileName = "ExactTargetPortfolio",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.ExactTargetPortfolio.Culture.IsInvariantUICulture())
            {
                // GetString returns null when the key has no invariant entry. With no Format call
                // here, that leaves InvariantMessage null instead of throwing.
                ex.InvariantMessage = UserExceptions.ExactTargetPortfolio.ResourceManager.GetString("FileNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<ExactTargetPortfolioUserException>();
        }

        /// <summary>
        /// Follows the same shape as FileNotFound: a fixed sentence, its own key and code, and an
        /// optional invariant copy.
        /// </summary>
        [ExceptionDisplay("Plugins-ExactTargetPortfolio-CD4167BA", "CD4167BA", "Plugins", "ExactTargetPortfolio", "OnlyEmptyFoldersCanBeDeleted", "ExactTargetPortfolioUserException")]
        public static ExactTargetPortfolioUserException OnlyEmptyFoldersCanBeDeleted()
        {
            string message = UserExceptions.ExactTargetPortfolio.OnlyEmptyFoldersCanBeDeleted;
            var ex = new ExactTargetPortfolioUserException(message)
            {
                ExceptionCode = "Plugins-ExactTargetPortfolio-CD4167BA",
                ResourceKey = "OnlyEmptyFoldersCanBeDeleted",
                ResourceFileName = "ExactTargetPortfolio",
                ResourceGroupName = "Plugins",
            };
            if (!UserExceptions.ExactTargetPortfolio.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ExactTargetPortfolio.ResourceManager.GetString("OnlyEmptyFoldersCanBeDeleted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<ExactTargetPortfolioUserException>();
        }
    }
}
