/*
 * Exception type derived from UserException for the journey designer, with generic WithMessage
 * factories plus three factories for specific failures. Each specific factory follows the same
 * steps. It reads its text from the UserExceptions.JourneyDesigner resource class, creates the
 * exception with the caught exception as inner, and overrides the code and resource key. It then
 * adds the invariant-culture text when the resource culture is not invariant, and returns the
 * result of AddMetadata.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
namespace PelneRex.Client.Exceptions
{
    public class JourneyDesignerUserException : UserException
    {
        /// <summary>
        /// The generic tags set here, key DynamicMessage with code suffix 0000000, stay only for
        /// instances made through these constructors or WithMessage. The specific factories replace
        /// them.
        /// </summary>
        public JourneyDesignerUserException() { this.ResourceFileName = "JourneyDesigner"; this.ResourceGroupName = "Client"; this.ResourceKey = "DynamicMessage"; this.ExceptionCode = "Client-JourneyDesigner-0000000"; }
        public JourneyDesignerUserException(string message) : base(message) { this.ResourceFileName = "JourneyDesigner"; this.ResourceGroupName = "Client"; this.ResourceKey = "DynamicMessage"; this.ExceptionCode = "Client-JourneyDesigner-0000000"; }
        public JourneyDesignerUserException(string message, System.Exception inner) : base(message, inner) { this.ResourceFileName = "JourneyDesigner"; this.ResourceGroupName = "Client"; this.ResourceKey = "DynamicMessage"; this.ExceptionCode = "Client-JourneyDesigner-0000000"; }
        /// <summary>
        /// Marks the generic factory. Its code matches the constructors' default, unlike the
        /// per-failure codes below.
        /// </summary>
        [ExceptionDisplay("Client-JourneyDesigner-0000000", "0000000", "Client", "JourneyDesigner", "WithMessage", "JourneyDesignerUserException")]
        public static JourneyDesignerUserException WithMessage(string message) { return ExceptionExtensions.AddMetadata(new JourneyDesignerUserException(message)); }
        public static JourneyDesignerUserException WithMessage(string message, System.Exception exception) { return ExceptionExtensions.AddMetadata(new JourneyDesignerUserException(message, exception)); }

        /// <summary>
        /// The object initializer runs after the constructor, so its ExceptionCode and ResourceKey
        /// replace the constructor's DynamicMessage defaults. Trace: with a non-invariant UI
        /// culture, Message holds the resource text in that culture. InvariantMessage holds
        /// ResourceManager.GetString for the same key in InvariantCulture. With an invariant
        /// culture the second lookup is skipped, and InvariantMessage is left as it was.
        /// </summary>
        [ExceptionDisplay("Client-JourneyDesigner-94CB79AF", "94CB79AF", "Client", "JourneyDesigner", "FailedToBuildNewEngagementActivityToAddToThisEngagementGroup", "JourneyDesignerUserException")]
        public static JourneyDesignerUserException FailedToBuildNewEngagementActivityToAddToThisEngagementGroup(System.Exception exception) { string message = UserExceptions.JourneyDesigner.FailedToBuildNewEngagementActivityToAddToThisEngagementGroup; var exResult = new JourneyDesignerUserException(message, exception) { ExceptionCode = "Client-JourneyDesigner-94CB79AF", ResourceKey = "FailedToBuildNewEngagementActivityToAddToThisEngagementGroup", ResourceFileName = "JourneyDesigner", ResourceGroupName = "Client" }; if (!UserExceptions.JourneyDesigner.Culture.IsInvariantUICulture()) { exResult.InvariantMessage = UserExceptions.JourneyDesigner.ResourceManager.GetString("FailedToBuildNewEngagementActivityToAddToThisEngagementGroup", System.Globalization.CultureInfo.InvariantCulture); } return exResult.AddMetadata(); }

        /// <summary>
        /// The key appears twice, as the property name that supplies Message and as the string
        /// literal passed to GetString. Both must name the same resource. ResourceManager.GetString
        /// returns null for a name it cannot find.
        /// </summary>
        [ExceptionDisplay("Client-JourneyDesigner-C5A4652B", "C5A4652B", "Client", "JourneyDesigner", "FailedToRemoveSelectedEngagementActivity", "JourneyDesignerUserException")]
        public static JourneyDesignerUserException FailedToRemoveSelectedEngagementActivity(System.Exception exception) { string message = UserExceptions.JourneyDesigner.FailedToRemoveSelectedEngagementActivity; var exResult = new JourneyDesignerUserException(message, exception) { ExceptionCode = "Client-JourneyDesigner-C5A4652B", ResourceKey = "FailedToRemoveSelectedEngagementActivity", ResourceFileName = "JourneyDesigner", ResourceGroupName = "Client" }; if (!UserExceptions.JourneyDesigner.Culture.IsInvariantUICulture()) { exResult.InvariantMessage = UserExceptions.JourneyDesigner.ResourceManager.GetString("FailedToRemoveSelectedEngagementActivity", System.Globalization.CultureInfo.InvariantCulture); } return exResult.AddMetadata(); }

        /// <summary>
        /// Same steps as the two factories above, with its own code and key. The caller's exception
        /// becomes the inner exception, so the original failure stays reachable through
        /// InnerException.
        /// </summary>
        [ExceptionDisplay("Client-JourneyDesigner-4BD4DDF3", "4BD4DDF3", "Client", "JourneyDesigner", "FailedToStartBackgroundStatusUpdate", "JourneyDesignerUserException")]
        public static JourneyDesignerUserException FailedToStartBackgroundStatusUpdate(System.Exception exception) { string message = UserExceptions.JourneyDesigner.FailedToStartBackgroundStatusUpdate; var exResult = new JourneyDesignerUserException(message, exception) { ExceptionCode = "Client-JourneyDesigner-4BD4DDF3", ResourceKey = "FailedToStartBackgroundStatusUpdate", ResourceFileName = "JourneyDesigner", ResourceGroupName = "Client" }; if (!UserExceptions.JourneyDesigner.Culture.IsInvariantUICulture()) { exResult.InvariantMessage = UserExceptions.JourneyDesigner.ResourceManager.GetString("FailedToStartBackgroundStatusUpdate", System.Globalization.CultureInfo.InvariantCulture); } return exResult.AddMetadata(); }

    }
}
