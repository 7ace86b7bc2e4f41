/*
 * Builds user-facing exceptions for the content connectors admin page, each carrying a display
 * message plus resource metadata (file, group, key, code). Every constructor stamps the same
 * defaults: key DynamicMessage and the code ending in 0000000. The named factories then read
 * localized text from a generated resource class and overwrite the code and key through an object
 * initializer. When that resource class's culture is not the invariant UI culture, they also store
 * the invariant-culture text in InvariantMessage. Each factory finishes with AddMetadata and
 * returns its result, so callers should go through the factories rather than the constructors.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;

    /// <summary>
    /// The defaults set in each constructor make every instance identify itself with this page's
    /// resource file and the Client group, even one built directly with a free-form message.
    /// </summary>
    public class ContentConnectorsAdminPageUserException : UserException
    {
        /// <summary>
        /// The message comes from the base class default, while the metadata points at the generic
        /// DynamicMessage entry.
        /// </summary>
        public ContentConnectorsAdminPageUserException() 
        {
            this.ResourceFileName = "ContentConnectorsAdminPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-ContentConnectorsAdminPage-0000000";
        }
        
        /// <summary>
        /// The caller's text becomes the message unchanged, with no lookup. The key stays
        /// DynamicMessage because no named resource entry backs this text.
        /// </summary>
        public ContentConnectorsAdminPageUserException(string message) : base(message)
        {
            this.ResourceFileName = "ContentConnectorsAdminPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-ContentConnectorsAdminPage-0000000";
        }

        /// <summary>
        /// The inner exception is passed to the base class so the original failure is kept with
        /// this one.
        /// </summary>
        public ContentConnectorsAdminPageUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "ContentConnectorsAdminPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-ContentConnectorsAdminPage-0000000";
        }

        /// <summary>
        /// The attribute's first argument joins the group, the file and the suffix: "Client" +
        /// "ContentConnectorsAdminPage" + "0000000" gives the ExceptionCode set by the
        /// constructors.
        /// </summary>
        [ExceptionDisplay("Client-ContentConnectorsAdminPage-0000000", "0000000", "Client", "ContentConnectorsAdminPage", "WithMessage", "ContentConnectorsAdminPageUserException")]
        public static ContentConnectorsAdminPageUserException WithMessage(string message)
        {
            // The text is not localized, so InvariantMessage is not set here as it is in the named
            // factories.
            return new ContentConnectorsAdminPageUserException(message).AddMetadata<ContentConnectorsAdminPageUserException>();
        }

        /// <summary>
        /// This overload has no ExceptionDisplay attribute, but it runs the same AddMetadata step
        /// while keeping the wrapped exception as the inner one.
        /// </summary>
        public static ContentConnectorsAdminPageUserException WithMessage(string message, Exception exception)
        {
            return new ContentConnectorsAdminPageUserException(message, exception).AddMetadata<ContentConnectorsAdminPageUserException>();
        }

        [ExceptionDisplay("Client-ContentConnectorsAdminPage-32B723A4", "32B723A4", "Client", "ContentConnectorsAdminPage", "FailedToStartConnectivityTestForSelectedProvider", "ContentConnectorsAdminPageUserException")]
        public static ContentConnectorsAdminPageUserException FailedToStartConnectivityTestForSelectedProvider()
        {
            // The generated property resolves the text for the resource class's Culture, which
            // decides the language the user sees.
            var localized = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.ContentConnectorsAdminPage.FailedToStartConnectivityTestForSelectedProvider;
            // The object initializer runs after the constructor, so it replaces the default code
            // and key. The file and group are set again to the same values.
            var exception = new ContentConnectorsAdminPageUserException(localized) { ExceptionCode = "Client-ContentConnectorsAdminPage-32B723A4", ResourceKey = "FailedToStartConnectivityTestForSelectedProvider", ResourceFileName = "ContentConnectorsAdminPage", ResourceGroupName = "Client" };
            // If the culture is already invariant, the localized text is the invariant one, so the
            // second lookup is skipped.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.ContentConnectorsAdminPage.Culture.IsInvariantUICulture())
            {
                // Looking the same key up with InvariantCulture gives a culture-neutral copy of
                // the message next to the localized one.
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.ContentConnectorsAdminPage.ResourceManager.GetString("FailedToStartConnectivityTestForSelectedProvider", System.Globalization.CultureInfo.InvariantCulture);
            }

            // AddMetadata is generic over this type, so the caller gets this type back and can
            // throw it directly.
            return exception.AddMetadata<ContentConnectorsAdminPageUserException>();
        }

        [ExceptionDisplay("Client-ContentConnectorsAdminPage-104AFDA8", "104AFDA8", "Client", "ContentConnectorsAdminPage", "NoDesignerCouldBeFoundForChosenProviderTypeCreated", "ContentConnectorsAdminPageUserException")]
        public static ContentConnectorsAdminPageUserException NoDesignerCouldBeFoundForChosenProviderTypeCreated()
        {
            // Same pattern as the connectivity-test factory, with suffix 104AFDA8 in both the
            // attribute and the ExceptionCode.
            var localized = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.ContentConnectorsAdminPage.NoDesignerCouldBeFoundForChosenProviderTypeCreated;
            var exception = new ContentConnectorsAdminPageUserException(localized) { ExceptionCode = "Client-ContentConnectorsAdminPage-104AFDA8", ResourceKey = "NoDesignerCouldBeFoundForChosenProviderTypeCreated", ResourceFileName = "ContentConnectorsAdminPage", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.ContentConnectorsAdminPage.Culture.IsInvariantUICulture())
            {
                // The key passed to GetString must match both the property read above and the
                // ResourceKey, or the two messages would describe different entries.
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.ContentConnectorsAdminPage.ResourceManager.GetString("NoDesignerCouldBeFoundForChosenProviderTypeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<ContentConnectorsAdminPageUserException>();
        }

        [ExceptionDisplay("Client-ContentConnectorsAdminPage-CF23E459", "CF23E459", "Client", "ContentConnectorsAdminPage", "ProviderDoesNotSupportTestingConnectivity", "ContentConnectorsAdminPageUserException")]
        public static ContentConnectorsAdminPageUserException ProviderDoesNotSupportTestingConnectivity()
        {
            // Same pattern again, with the code ending in CF23E459.
            var localized = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.ContentConnectorsAdminPage.ProviderDoesNotSupportTestingConnectivity;
            var exception = new ContentConnectorsAdminPageUserException(localized) { ExceptionCode = "Client-ContentConnectorsAdminPage-CF23E459", ResourceKey = "ProviderDoesNotSupportTestingConnectivity", ResourceFileName = "ContentConnectorsAdminPage", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.ContentConnectorsAdminPage.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.ContentConnectorsAdminPage.ResourceManager.GetString("ProviderDoesNotSupportTestingConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<ContentConnectorsAdminPageUserException>();
        }

        [ExceptionDisplay("Client-ContentConnectorsAdminPage-97F7344", "97F7344", "Client", "ContentConnectorsAdminPage", "ProviderTypeIsNotCurrentlySupported", "ContentConnectorsAdminPageUserException")]
        public static ContentConnectorsAdminPageUserException ProviderTypeIsNotCurrentlySupported()
        {
            // The code here ends in 97F7344, and the attribute repeats that exact string.
            var localized = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.ContentConnectorsAdminPage.ProviderTypeIsNotCurrentlySupported;
            var exception = new ContentConnectorsAdminPageUserException(localized) { ExceptionCode = "Client-ContentConnectorsAdminPage-97F7344", ResourceKey = "ProviderTypeIsNotCurrentlySupported", ResourceFileName = "ContentConnectorsAdminPage", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.ContentConnectorsAdminPage.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.ContentConnectorsAdminPage.ResourceManager.GetString("ProviderTypeIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<ContentConnectorsAdminPageUserException>();
        }

        [ExceptionDisplay("Client-ContentConnectorsAdminPage-1526FB37", "1526FB37", "Client", "ContentConnectorsAdminPage", "SelectedProviderTypeCouldNotBeCreated", "ContentConnectorsAdminPageUserException")]
        public static ContentConnectorsAdminPageUserException SelectedProviderTypeCouldNotBeCreated()
        {
            // Same pattern as the other factories, with the code ending in 1526FB37.
            var localized = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.ContentConnectorsAdminPage.SelectedProviderTypeCouldNotBeCreated;
            var exception = new ContentConnectorsAdminPageUserException(localized) { ExceptionCode = "Client-ContentConnectorsAdminPage-1526FB37", ResourceKey = "SelectedProviderTypeCouldNotBeCreated", ResourceFileName = "ContentConnectorsAdminPage", ResourceGroupName = "Client" };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.ContentConnectorsAdminPage.Culture.IsInvariantUICulture())
            {
                // Invariant lookup of the same entry, done only for a non-invariant culture.
                exception.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.ContentConnectorsAdminPage.ResourceManager.GetString("SelectedProviderTypeCouldNotBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Ends with AddMetadata like every other factory.
            return exception.AddMetadata<ContentConnectorsAdminPageUserException>();
        }
    }
}
