/*
 * Builds user-facing exceptions for the journey designer. The WithMessage factories keep the
 * DynamicMessage key and the default code. Each named factory instead wraps a caught exception in
 * localized text from the JourneyDesigner resource class and overrides the code and key. It also
 * stores an invariant-culture copy of the text when the resource culture is not invariant, and
 * returns AddMetadata's result.
 */
namespace PelneRex.Client.Exceptions;

using PelneRex.Client.Exceptions.Globalization;
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public class JourneyDesignerUserException : UserException
{
    /// <summary>
    /// The constructors set defaults. An instance made without a factory still has a code, a
    /// resource file and the DynamicMessage key.
    /// </summary>
    public JourneyDesignerUserException()
    {
        ResourceFileName = "JourneyDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-JourneyDesigner-0000000";
    }

    public JourneyDesignerUserException(string message)
        : base(message)
    {
        ResourceFileName = "JourneyDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-JourneyDesigner-0000000";
    }
    
    public JourneyDesignerUserException(string message, Exception inner)
        : base(message, inner)
    {
        ResourceFileName = "JourneyDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-JourneyDesigner-0000000";
    }

    [ExceptionDisplay("Client-JourneyDesigner-0000000", "0000000", "Client", "JourneyDesigner", "WithMessage", nameof(JourneyDesignerUserException))]
    public static JourneyDesignerUserException WithMessage(string message)
        => new JourneyDesignerUserException(message).AddMetadata();
    public static JourneyDesignerUserException WithMessage(string message, Exception exception)
        => new JourneyDesignerUserException(message, exception).AddMetadata();

    /// <summary>
    /// The first argument is the group, the file and the suffix joined by hyphens, and it matches
    /// the ExceptionCode in the initializer below. The last text argument matches both the factory
    /// name and the resource key.
    /// </summary>
    [ExceptionDisplay("Client-JourneyDesigner-94CB79AF", "94CB79AF", "Client", "JourneyDesigner", "FailedToBuildNewEngagementActivityToAddToThisEngagementGroup", nameof(JourneyDesignerUserException))]
    public static JourneyDesignerUserException FailedToBuildNewEngagementActivityToAddToThisEngagementGroup(Exception exception)
    {
        // The object initializer runs after the constructor body, so it replaces the
        // DynamicMessage key and the default code. The message is the resource property's text in
        // the resource class's current culture. The caught exception goes to the base as the inner
        // exception.
        var userException = new JourneyDesignerUserException(UserExceptions.JourneyDesigner.FailedToBuildNewEngagementActivityToAddToThisEngagementGroup, exception) { ExceptionCode = "Client-JourneyDesigner-94CB79AF", ResourceKey = "FailedToBuildNewEngagementActivityToAddToThisEngagementGroup", ResourceFileName = "JourneyDesigner", ResourceGroupName = "Client" };
        // When the culture is not invariant, the same key is read again under InvariantCulture, so
        // the exception keeps a culture-neutral copy next to the localized message. Otherwise the
        // property is not assigned here.
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.JourneyDesigner.Culture))
            userException.InvariantMessage = UserExceptions.JourneyDesigner.ResourceManager.GetString("FailedToBuildNewEngagementActivityToAddToThisEngagementGroup", System.Globalization.CultureInfo.InvariantCulture);
        return userException.AddMetadata();
    }

    [ExceptionDisplay("Client-JourneyDesigner-C5A4652B", "C5A4652B", "Client", "JourneyDesigner", "FailedToRemoveSelectedEngagementActivity", nameof(JourneyDesignerUserException))]
    public static JourneyDesignerUserException FailedToRemoveSelectedEngagementActivity(Exception exception)
    {
        // This follows the same pattern with its own code and key. The key string must name the
        // same resource entry as the property being read.
        var userException = new JourneyDesignerUserException(UserExceptions.JourneyDesigner.FailedToRemoveSelectedEngagementActivity, exception) { ExceptionCode = "Client-JourneyDesigner-C5A4652B", ResourceKey = "FailedToRemoveSelectedEngagementActivity", ResourceFileName = "JourneyDesigner", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.JourneyDesigner.Culture))
            userException.InvariantMessage = UserExceptions.JourneyDesigner.ResourceManager.GetString("FailedToRemoveSelectedEngagementActivity", System.Globalization.CultureInfo.InvariantCulture);
        return userException.AddMetadata();
    }

    [ExceptionDisplay("Client-JourneyDesigner-4BD4DDF3", "4BD4DDF3", "Client", "JourneyDesigner", "FailedToStartBackgroundStatusUpdate", nameof(JourneyDesignerUserException))]
    public static JourneyDesignerUserException FailedToStartBackgroundStatusUpdate(Exception exception)
    {
        var userException = new JourneyDesignerUserException(UserExceptions.JourneyDesigner.FailedToStartBackgroundStatusUpdate, exception) { ExceptionCode = "Client-JourneyDesigner-4BD4DDF3", ResourceKey = "FailedToStartBackgroundStatusUpdate", ResourceFileName = "JourneyDesigner", ResourceGroupName = "Client" };
        if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.JourneyDesigner.Culture))
            userException.InvariantMessage = UserExceptions.JourneyDesigner.ResourceManager.GetString("FailedToStartBackgroundStatusUpdate", System.Globalization.CultureInfo.InvariantCulture);
        return userException.AddMetadata();
    }
}
