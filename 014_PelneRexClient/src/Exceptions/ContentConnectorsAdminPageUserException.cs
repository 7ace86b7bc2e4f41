/*
 * Builds user-facing exceptions for the content connectors admin page, each tagged with an
 * exception code and the resource file, group and key its message belongs to. Every constructor
 * gives an instance the generic "DynamicMessage" key and the "0000000" code. Each static factory
 * then overwrites those four fields with values for one specific error. The factory reads its
 * message from the UserExceptions.ContentConnectorsAdminPage resources, adds an invariant-culture
 * copy when needed, and calls AddMetadata before returning, so the factories yield fully tagged
 * instances.
 */
using System;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// The resource and code properties assigned here are inherited from UserException; all three
    /// constructors assign the same defaults, so every instance leaves construction with them set.
    /// </summary>
    public class ContentConnectorsAdminPageUserException : UserException
    {
        /// <summary>
        /// The code "Client-ContentConnectorsAdminPage-0000000" joins the group, the resource file
        /// and the id with hyphens, the same pattern each factory uses with its own id.
        /// </summary>
        public ContentConnectorsAdminPageUserException() : base()
        {
            this.ResourceFileName = "ContentConnectorsAdminPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-ContentConnectorsAdminPage-0000000";
        }

        /// <summary>
        /// The caller's text goes straight to the base constructor, while the resource key is still
        /// set to DynamicMessage rather than to a specific entry.
        /// </summary>
        public ContentConnectorsAdminPageUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "ContentConnectorsAdminPage";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-ContentConnectorsAdminPage-0000000";
        }

        /// <summary>
        /// Forwards the inner exception to the base so the original failure stays attached, and
        /// applies the same defaults as the other constructors.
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
        /// The attribute repeats the code, id, group, resource file, method name and class name;
        /// these must stay in step with the strings the constructors assign if either side changes.
        /// </summary>
        [ExceptionDisplay("Client-ContentConnectorsAdminPage-0000000", "0000000", "Client", "ContentConnectorsAdminPage", "WithMessage", "ContentConnectorsAdminPageUserException")]
        public static ContentConnectorsAdminPageUserException WithMessage(string message)
        {
            // Wraps the caller's text in an instance with the default code and passes it through
            // AddMetadata before returning it.
            return new ContentConnectorsAdminPageUserException(message).AddMetadata();
        }

        /// <summary>
        /// Also forwards an inner exception, using the same default code and metadata step as the
        /// single-argument form.
        /// </summary>
        public static ContentConnectorsAdminPageUserException WithMessage(string message, Exception exception)
        {
            return new ContentConnectorsAdminPageUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Each factory's attribute lists the same code and id that its body assigns; for example,
        /// "32B723A4" appears both here and in ExceptionCode below.
        /// </summary>
        [ExceptionDisplay("Client-ContentConnectorsAdminPage-32B723A4", "32B723A4", "Client", "ContentConnectorsAdminPage", "FailedToStartConnectivityTestForSelectedProvider", "ContentConnectorsAdminPageUserException")]
        public static ContentConnectorsAdminPageUserException FailedToStartConnectivityTestForSelectedProvider()
        {
            // The message is the resource class property named like this method, read before any
            // field is changed.
            var ex = new ContentConnectorsAdminPageUserException(UserExceptions.ContentConnectorsAdminPage.FailedToStartConnectivityTestForSelectedProvider);
            // These four assignments replace the constructor defaults, so the code and key
            // identify this error instead of DynamicMessage.
            ex.ExceptionCode = "Client-ContentConnectorsAdminPage-32B723A4";
            ex.ResourceKey = "FailedToStartConnectivityTestForSelectedProvider";
            ex.ResourceFileName = "ContentConnectorsAdminPage";
            ex.ResourceGroupName = "Client";
            // When the resource class's Culture counts as the invariant UI culture, the second
            // lookup is skipped and InvariantMessage is left as the base class sets it.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ContentConnectorsAdminPage.Culture))
            {
                // Looks up the same key with CultureInfo.InvariantCulture, storing a
                // culture-neutral copy beside the localized message; ResourceManager.GetString
                // returns null if the key is absent.
                ex.InvariantMessage = UserExceptions.ContentConnectorsAdminPage.ResourceManager.GetString("FailedToStartConnectivityTestForSelectedProvider", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after every field is set, and its result is what the caller
            // receives.
            return ex.AddMetadata<ContentConnectorsAdminPageUserException>();
        }

        /// <summary>
        /// Same steps as the factory above, with the code and key for a provider type that has no
        /// designer.
        /// </summary>
        [ExceptionDisplay("Client-ContentConnectorsAdminPage-104AFDA8", "104AFDA8", "Client", "ContentConnectorsAdminPage", "NoDesignerCouldBeFoundForChosenProviderTypeCreated", "ContentConnectorsAdminPageUserException")]
        public static ContentConnectorsAdminPageUserException NoDesignerCouldBeFoundForChosenProviderTypeCreated()
        {
            var ex = new ContentConnectorsAdminPageUserException(UserExceptions.ContentConnectorsAdminPage.NoDesignerCouldBeFoundForChosenProviderTypeCreated);
            ex.ExceptionCode = "Client-ContentConnectorsAdminPage-104AFDA8";
            ex.ResourceKey = "NoDesignerCouldBeFoundForChosenProviderTypeCreated";
            ex.ResourceFileName = "ContentConnectorsAdminPage";
            ex.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ContentConnectorsAdminPage.Culture))
            {
                ex.InvariantMessage = UserExceptions.ContentConnectorsAdminPage.ResourceManager.GetString("NoDesignerCouldBeFoundForChosenProviderTypeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<ContentConnectorsAdminPageUserException>();
        }

        /// <summary>
        /// Same steps, with its own code and key for a provider that does not support a
        /// connectivity test.
        /// </summary>
        [ExceptionDisplay("Client-ContentConnectorsAdminPage-CF23E459", "CF23E459", "Client", "ContentConnectorsAdminPage", "ProviderDoesNotSupportTestingConnectivity", "ContentConnectorsAdminPageUserException")]
        public static ContentConnectorsAdminPageUserException ProviderDoesNotSupportTestingConnectivity()
        {
            var ex = new ContentConnectorsAdminPageUserException(UserExceptions.ContentConnectorsAdminPage.ProviderDoesNotSupportTestingConnectivity);
            ex.ExceptionCode = "Client-ContentConnectorsAdminPage-CF23E459";
            ex.ResourceKey = "ProviderDoesNotSupportTestingConnectivity";
            ex.ResourceFileName = "ContentConnectorsAdminPage";
            ex.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ContentConnectorsAdminPage.Culture))
            {
                ex.InvariantMessage = UserExceptions.ContentConnectorsAdminPage.ResourceManager.GetString("ProviderDoesNotSupportTestingConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<ContentConnectorsAdminPageUserException>();
        }

        /// <summary>
        /// Same steps with its own id; the code in the attribute and the one assigned below must
        /// stay identical character for character.
        /// </summary>
        [ExceptionDisplay("Client-ContentConnectorsAdminPage-97F7344", "97F7344", "Client", "ContentConnectorsAdminPage", "ProviderTypeIsNotCurrentlySupported", "ContentConnectorsAdminPageUserException")]
        public static ContentConnectorsAdminPageUserException ProviderTypeIsNotCurrentlySupported()
        {
            var ex = new ContentConnectorsAdminPageUserException(UserExceptions.ContentConnectorsAdminPage.ProviderTypeIsNotCurrentlySupported);
            ex.ExceptionCode = "Client-ContentConnectorsAdminPage-97F7344";
            ex.ResourceKey = "ProviderTypeIsNotCurrentlySupported";
            ex.ResourceFileName = "ContentConnectorsAdminPage";
            ex.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ContentConnectorsAdminPage.Culture))
            {
                ex.InvariantMessage = UserExceptions.ContentConnectorsAdminPage.ResourceManager.GetString("ProviderTypeIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<ContentConnectorsAdminPageUserException>();
        }

        /// <summary>
        /// Same steps, with the code and key for a selected provider type that could not be
        /// created.
        /// </summary>
        [ExceptionDisplay("Client-ContentConnectorsAdminPage-1526FB37", "1526FB37", "Client", "ContentConnectorsAdminPage", "SelectedProviderTypeCouldNotBeCreated", "ContentConnectorsAdminPageUserException")]
        public static ContentConnectorsAdminPageUserException SelectedProviderTypeCouldNotBeCreated()
        {
            var ex = new ContentConnectorsAdminPageUserException(UserExceptions.ContentConnectorsAdminPage.SelectedProviderTypeCouldNotBeCreated);
            ex.ExceptionCode = "Client-ContentConnectorsAdminPage-1526FB37";
            ex.ResourceKey = "SelectedProviderTypeCouldNotBeCreated";
            ex.ResourceFileName = "ContentConnectorsAdminPage";
            ex.ResourceGroupName = "Client";
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.ContentConnectorsAdminPage.Culture))
            {
                ex.InvariantMessage = UserExceptions.ContentConnectorsAdminPage.ResourceManager.GetString("SelectedProviderTypeCouldNotBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the tagged instance; none of the factories throw it themselves, so callers
            // must throw what they receive.
            return ex.AddMetadata<ContentConnectorsAdminPageUserException>();
        }
    }
}
