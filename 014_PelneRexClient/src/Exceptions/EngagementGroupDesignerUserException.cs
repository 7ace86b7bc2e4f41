/*
 * Defines a user-facing exception for the engagement group designer that carries a code and
 * resource location alongside its message. The constructors fill in a generic "DynamicMessage"
 * resource key and the code suffix 0000000. The static factories build instances and overwrite
 * those defaults with a specific code and key. Keyed factories take their text from the generated
 * resource class and may also store an invariant-culture copy. Every factory ends by calling
 * AddMetadata and returns its result.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization;

namespace PelneRex.Client.Exceptions;

/// <summary>
/// Every constructor assigns all four resource fields, so an instance created without a factory
/// still has a complete code and resource location.
/// </summary>
public class EngagementGroupDesignerUserException : UserException
{
    /// <summary>
    /// The message comes from the base default; these four assignments are repeated in each
    /// constructor and must be kept identical.
    /// </summary>
    public EngagementGroupDesignerUserException() : base()
    {
        ResourceFileName = "EngagementGroupDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-EngagementGroupDesigner-0000000";
    }

    /// <summary>
    /// The caller's text is used as given and is never looked up, which is why ResourceKey is the
    /// generic "DynamicMessage".
    /// </summary>
    public EngagementGroupDesignerUserException(string message) : base(message)
    {
        ResourceFileName = "EngagementGroupDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-EngagementGroupDesigner-0000000";
    }

    /// <summary>
    /// Same defaults as the other constructors, while keeping the causing exception as the inner
    /// exception.
    /// </summary>
    public EngagementGroupDesignerUserException(string message, Exception inner) : base(message, inner)
    {
        ResourceFileName = "EngagementGroupDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-EngagementGroupDesigner-0000000";
    }

    /// <summary>
    /// The attribute arguments are the full code, its suffix "0000000", the group "Client", the
    /// file "EngagementGroupDesigner", the factory name and the type name; they must match the
    /// ExceptionCode this method produces.
    /// </summary>
    [ExceptionDisplay("Client-EngagementGroupDesigner-0000000", "0000000", "Client", "EngagementGroupDesigner", "WithMessage", "EngagementGroupDesignerUserException")]
    public static EngagementGroupDesignerUserException WithMessage(string message)
    {
        // No InvariantMessage is set here because free-form text has no resource entry to look up
        // in another culture.
        return new EngagementGroupDesignerUserException(message)
            .AddMetadata<EngagementGroupDesignerUserException>();
    }

    /// <summary>
    /// This overload has no ExceptionDisplay attribute but produces the same code as the overload
    /// above.
    /// </summary>
    public static EngagementGroupDesignerUserException WithMessage(string message, Exception exception)
    {
        return new EngagementGroupDesignerUserException(message, exception)
            .AddMetadata<EngagementGroupDesignerUserException>();
    }

    /// <summary>
    /// The code is group, file and suffix joined by hyphens: "Client" + "EngagementGroupDesigner" +
    /// "935347D3" gives "Client-EngagementGroupDesigner-935347D3".
    /// </summary>
    [ExceptionDisplay("Client-EngagementGroupDesigner-935347D3", "935347D3", "Client", "EngagementGroupDesigner", "FailedToRemoveSelectedContactFilter", "EngagementGroupDesignerUserException")]
    public static EngagementGroupDesignerUserException FailedToRemoveSelectedContactFilter(
        Exception exception)
    {
        // The object initializer runs after the constructor, so it replaces the constructor's
        // "DynamicMessage" key and 0000000 code; the message is the resource text for the resource
        // class's current culture.
        var ex = new EngagementGroupDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.EngagementGroupDesigner.FailedToRemoveSelectedContactFilter, exception)
        {
            ExceptionCode = "Client-EngagementGroupDesigner-935347D3",
            ResourceKey = "FailedToRemoveSelectedContactFilter",
            ResourceFileName = "EngagementGroupDesigner",
            ResourceGroupName = "Client",
        };
        // When the resource culture is not invariant, the localized Message is kept and the same
        // key is also looked up through ResourceManager.GetString with the invariant culture,
        // which reads the neutral resources; this fills InvariantMessage only
        // in that case, so it stays unset for invariant-culture runs.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.EngagementGroupDesigner.Culture))
        {
            ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.EngagementGroupDesigner.ResourceManager.GetString("FailedToRemoveSelectedContactFilter", System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata runs only after the code, resource fields and InvariantMessage are set, and
        // its return value is what the caller receives.
        return ex.AddMetadata<EngagementGroupDesignerUserException>();
    }

    [ExceptionDisplay("Client-EngagementGroupDesigner-BB090B40", "BB090B40", "Client", "EngagementGroupDesigner", "FailedToShowAddContactFilterDialog", "EngagementGroupDesignerUserException")]
    public static EngagementGroupDesignerUserException FailedToShowAddContactFilterDialog(
        Exception exception)
    {
        var ex = new EngagementGroupDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.EngagementGroupDesigner.FailedToShowAddContactFilterDialog, exception)
        {
            ExceptionCode = "Client-EngagementGroupDesigner-BB090B40",
            ResourceKey = "FailedToShowAddContactFilterDialog",
            ResourceFileName = "EngagementGroupDesigner",
            ResourceGroupName = "Client",
        };
        // Uses the same culture check as the factory above; the key passed to GetString must equal
        // ResourceKey, or the invariant text would describe a different message.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.EngagementGroupDesigner.Culture))
        {
            ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.EngagementGroupDesigner.ResourceManager.GetString("FailedToShowAddContactFilterDialog", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<EngagementGroupDesignerUserException>();
    }

    /// <summary>
    /// This factory has no exception parameter, so the instance has no inner exception and its
    /// message comes entirely from the resource entry.
    /// </summary>
    [ExceptionDisplay("Client-EngagementGroupDesigner-82A360FB", "82A360FB", "Client", "EngagementGroupDesigner", "OnlySelectionRulesDataflowsOffersAndInteractionsCanBeUsedToCreateNewContactRules", "EngagementGroupDesignerUserException")]
    public static EngagementGroupDesignerUserException OnlySelectionRulesDataflowsOffersAndInteractionsCanBeUsedToCreateNewContactRules()
    {
        var ex = new EngagementGroupDesignerUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.EngagementGroupDesigner.OnlySelectionRulesDataflowsOffersAndInteractionsCanBeUsedToCreateNewContactRules)
        {
            ExceptionCode = "Client-EngagementGroupDesigner-82A360FB",
            ResourceKey = "OnlySelectionRulesDataflowsOffersAndInteractionsCanBeUsedToCreateNewContactRules",
            ResourceFileName = "EngagementGroupDesigner",
            ResourceGroupName = "Client",
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.EngagementGroupDesigner.Culture))
        {
            // The key string appears literally in the attribute, in ResourceKey and here, and a
            // rename must update all three together.
            ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.EngagementGroupDesigner.ResourceManager.GetString("OnlySelectionRulesDataflowsOffersAndInteractionsCanBeUsedToCreateNewContactRules", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata<EngagementGroupDesignerUserException>();
    }

}
