using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// ContentfulPelneRexException class, derived from PelneRexException
    /// </summary>
    public class ContentfulPelneRexException : PelneRexException
    {
        /// <summary>
        ///     Default constructor with 0 parameters
        /// </summary>
        public ContentfulPelneRexException() : base()
        {
            // Defaults for an exception with no fixed message: the code ends in 0000000 and the
            // key is DynamicMessage, so display and lookup treat the text as free-form.
            ResourceFileName = "Contentful";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Contentful-0000000";
        }

        /// <summary>
        ///     Default constructor with message as a parameter
        /// </summary>
        /// <param name="message"></param>
        public ContentfulPelneRexException(string message) : base(message)
        {
            // The message is stored as passed, so no resource lookup applies and no invariant copy
            // is kept; code and key stay on the generic 0000000 and DynamicMessage pair.
            ResourceFileName = "Contentful";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Contentful-0000000";
        }

        /// <summary>
        ///     Default constructor with message and inner exception as parameters
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public ContentfulPelneRexException(string message, Exception inner) : base(message, inner)
        {
            // Keeps the generic code while wrapping the inner exception; factory methods then
            // overwrite these four values in their object initializers.
            ResourceFileName = "Contentful";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Contentful-0000000";
        }

        #region Methods

        /// <summary>
        /// WithMessage - default static method WithMessage
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-Contentful-0000000", "0000000", "Plugins", "Contentful", "WithMessage", "ContentfulPelneRexException")]
        public static ContentfulPelneRexException WithMessage(string message)
        {
            // AddMetadata runs after construction so it sees the final code and resource fields;
            // the chained call returns the same type for direct throwing.
            return new ContentfulPelneRexException(message)
                        .AddMetadata();
        }

        /// <summary>
        /// WithMessage - default static method WithMessage
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static ContentfulPelneRexException WithMessage(string message, Exception exception)
        {
            // This overload has no ExceptionDisplayAttribute, so only the one-argument WithMessage
            // is listed under the 0000000 code.
            return new ContentfulPelneRexException(message, exception)
                        .AddMetadata();
        }

        /// <summary>
        ///     This method will be called OneOrMoreAssetsHaveNoLocaleAssignedToThem
        ///     Message = One or more Assets have no locale assigned to them!
        ///     Message Id = FDA4F3AF
        /// </summary>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-Contentful-FDA4F3AF", "FDA4F3AF", "Plugins", "Contentful", "OneOrMoreAssetsHaveNoLocaleAssignedToThem", "ContentfulPelneRexException")]
        public static ContentfulPelneRexException OneOrMoreAssetsHaveNoLocaleAssignedToThem()
        {
            // The localized text comes from the resource class for the current culture; the code,
            // key and file set below must match the attribute above or display lookup will
            // disagree.
            string localMessage = PelneRexExceptions.Contentful.OneOrMoreAssetsHaveNoLocaleAssignedToThem;
            ContentfulPelneRexException newException = new ContentfulPelneRexException(localMessage)
            {
                ExceptionCode = "Plugins-Contentful-FDA4F3AF",
                ResourceKey   = "OneOrMoreAssetsHaveNoLocaleAssignedToThem",
                ResourceFileName = "Contentful",
                ResourceGroupName = "Plugins"
            };
            // The untranslated text is added only when the resource culture is not the invariant
            // UI culture; otherwise InvariantMessage is left unset because it would repeat
            // Message.
            if (!PelneRexExceptions.Contentful.Culture.IsInvariantUICulture())
            {
                // The resource key passed here must equal ResourceKey above, or the invariant text
                // will come from a different entry.
                newException.InvariantMessage = PelneRexExceptions.Contentful.ResourceManager.GetString("OneOrMoreAssetsHaveNoLocaleAssignedToThem", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is attached last, after InvariantMessage, so it sees every field already
            // set.
            return newException.AddMetadata();
        }

        /// <summary>
        ///     This method will be called PleaseCheckTheProvidedContentfulCredentials
        ///     Message = Please Check The Provided Contentful Credentials!
        ///     Message Id = 94574A4E
        /// </summary>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-Contentful-94574A4E", "94574A4E", "Plugins", "Contentful", "PleaseCheckTheProvidedContentfulCredentials", "ContentfulPelneRexException")]
        public static ContentfulPelneRexException PleaseCheckTheProvidedContentfulCredentials()
        {
            // Same pattern as above with its own code and key; a rename must change the key
            // string, the attribute and the initializer together.
            string localMessage = PelneRexExceptions.Contentful.PleaseCheckTheProvidedContentfulCredentials;
            ContentfulPelneRexException newException = new ContentfulPelneRexException(localMessage)
            {
                ExceptionCode = "Plugins-Contentful-94574A4E",
                ResourceKey   = "PleaseCheckTheProvidedContentfulCredentials",
                ResourceFileName = "Contentful",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Contentful.Culture.IsInvariantUICulture())
            {
                // Looks up the same key through the ResourceManager to get the untranslated
                // counterpart of the localized message.
                newException.InvariantMessage = PelneRexExceptions.Contentful.ResourceManager.GetString("PleaseCheckTheProvidedContentfulCredentials", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the configured exception; callers throw it themselves.
            return newException.AddMetadata();
        }

        #endregion
    }
}
