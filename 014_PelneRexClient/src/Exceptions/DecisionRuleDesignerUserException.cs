/*
 * Builds the decision rule designer's user-facing exceptions. The constructors set
 * ResourceFileName "DecisionRuleDesigner", group "Client", key "DynamicMessage" and the 0000000
 * code, and the WithMessage overloads keep these for caller text. Each keyed factory reads its
 * message from UserExceptions.DecisionRuleDesigner and overrides the code and key in an object
 * initializer. It adds an invariant-culture copy when the resource culture is not invariant, then
 * returns the result of AddMetadata. Four factories wrap a caught exception as inner, and
 * SelectedItemCannotBeAddedWithMessage is the only one that formats an argument into its message.
 */
namespace PelneRex.Client.Exceptions;

using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

/// <summary>
/// User exception raised by the decision rule designer.
/// </summary>
public class DecisionRuleDesignerUserException : UserException
{
    /// <summary>
    /// Creates a new instance of the DecisionRuleDesignerUserException class.
    /// </summary>
    public DecisionRuleDesignerUserException()
    {
        // These are the defaults that every factory with its own resource key overrides. Only the
        // WithMessage overloads keep them unchanged.
        ResourceFileName = "DecisionRuleDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-DecisionRuleDesigner-0000000";
    }

    /// <summary>
    /// Creates a new instance of the DecisionRuleDesignerUserException class.
    /// </summary>
    public DecisionRuleDesignerUserException(string message)
        : base(message)
    {
        // The defaults are applied after base(message) stores the caller's text, which is used as
        // given without any resource lookup.
        ResourceFileName = "DecisionRuleDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-DecisionRuleDesigner-0000000";
    }

    /// <summary>
    /// Creates a new instance of the DecisionRuleDesignerUserException class.
    /// </summary>
    public DecisionRuleDesignerUserException(string message, Exception inner)
        : base(message, inner)
    {
        // This keeps inner as the cause through the base constructor and applies the same defaults
        // as the other two constructors.
        ResourceFileName = "DecisionRuleDesigner";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-DecisionRuleDesigner-0000000";
    }

    /// <summary>
    /// [Client-DecisionRuleDesigner-0000000] WithMessage
    /// </summary>
    [ExceptionDisplay("Client-DecisionRuleDesigner-0000000", "0000000", "Client", "DecisionRuleDesigner", "WithMessage", "DecisionRuleDesignerUserException")]
    public static DecisionRuleDesignerUserException WithMessage(string message)
    {
        // The caller's text is the whole message, and no invariant copy is made. The exception
        // carries the generic 0000000 code.
        return new DecisionRuleDesignerUserException(message).AddMetadata();
    }

    /// <summary>
    /// [Client-DecisionRuleDesigner-0000000] WithMessage
    /// </summary>
    public static DecisionRuleDesignerUserException WithMessage(string message, Exception exception)
    {
        // This differs from the one-argument overload only in attaching exception as the inner
        // exception. It has no ExceptionDisplay attribute.
        return new DecisionRuleDesignerUserException(message, exception).AddMetadata();
    }

    /// <summary>
    /// [Client-DecisionRuleDesigner-526626D9] FailedToAddANewCriteriaGroupToTheCurrentRule
    /// </summary>
    [ExceptionDisplay("Client-DecisionRuleDesigner-526626D9", "526626D9", "Client", "DecisionRuleDesigner", "FailedToAddANewCriteriaGroupToTheCurrentRule", "DecisionRuleDesignerUserException")]
    public static DecisionRuleDesignerUserException FailedToAddANewCriteriaGroupToTheCurrentRule(Exception exception)
    {
        // The initializer runs after the constructor body, so this method's code and key replace
        // the DynamicMessage defaults the constructor just set, while the caught exception stays
        // as inner.
        var result = new DecisionRuleDesignerUserException(UserExceptions.DecisionRuleDesigner.FailedToAddANewCriteriaGroupToTheCurrentRule, exception)
        {
            ExceptionCode = "Client-DecisionRuleDesigner-526626D9",
            ResourceKey = "FailedToAddANewCriteriaGroupToTheCurrentRule",
            ResourceFileName = "DecisionRuleDesigner",
            ResourceGroupName = "Client",
        };
        // InvariantMessage is filled only when IsInvariantUICulture reports that the resource
        // class's Culture is not invariant. Otherwise this method leaves it unset.
        if (!UserExceptions.DecisionRuleDesigner.Culture.IsInvariantUICulture())
        {
            // CultureInfo is fully qualified because this file has no using directive for
            // System.Globalization.
            result.InvariantMessage = UserExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToAddANewCriteriaGroupToTheCurrentRule", System.Globalization.CultureInfo.InvariantCulture);
        }

        // AddMetadata runs last, after the code, key and invariant text are in place.
        return result.AddMetadata();
    }

    /// <summary>
    /// [Client-DecisionRuleDesigner-5430EB39] FailedToConvertTheBasicSelectionRuleToAStandardSelectionRule
    /// </summary>
    [ExceptionDisplay("Client-DecisionRuleDesigner-5430EB39", "5430EB39", "Client", "DecisionRuleDesigner", "FailedToConvertTheBasicSelectionRuleToAStandardSelectionRule", "DecisionRuleDesignerUserException")]
    public static DecisionRuleDesignerUserException FailedToConvertTheBasicSelectionRuleToAStandardSelectionRule(Exception exception)
    {
        // This follows the same pattern as FailedToAddANewCriteriaGroupToTheCurrentRule, with its
        // own key, code and the caught exception as inner.
        var result = new DecisionRuleDesignerUserException(UserExceptions.DecisionRuleDesigner.FailedToConvertTheBasicSelectionRuleToAStandardSelectionRule, exception)
        {
            ExceptionCode = "Client-DecisionRuleDesigner-5430EB39",
            ResourceKey = "FailedToConvertTheBasicSelectionRuleToAStandardSelectionRule",
            ResourceFileName = "DecisionRuleDesigner",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.DecisionRuleDesigner.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = UserExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToConvertTheBasicSelectionRuleToAStandardSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// [Client-DecisionRuleDesigner-1AFE48A0] FailedToRemoveSelectedItem
    /// </summary>
    [ExceptionDisplay("Client-DecisionRuleDesigner-1AFE48A0", "1AFE48A0", "Client", "DecisionRuleDesigner", "FailedToRemoveSelectedItem", "DecisionRuleDesignerUserException")]
    public static DecisionRuleDesignerUserException FailedToRemoveSelectedItem(Exception exception)
    {
        // The caught exception is wrapped here too. The code distinguishes removal of an item from
        // removal of a weight, which uses a separate factory below.
        var result = new DecisionRuleDesignerUserException(UserExceptions.DecisionRuleDesigner.FailedToRemoveSelectedItem, exception)
        {
            ExceptionCode = "Client-DecisionRuleDesigner-1AFE48A0",
            ResourceKey = "FailedToRemoveSelectedItem",
            ResourceFileName = "DecisionRuleDesigner",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.DecisionRuleDesigner.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = UserExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToRemoveSelectedItem", System.Globalization.CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// [Client-DecisionRuleDesigner-CA1B5D2F] FailedToRemoveSelectedWeight
    /// </summary>
    [ExceptionDisplay("Client-DecisionRuleDesigner-CA1B5D2F", "CA1B5D2F", "Client", "DecisionRuleDesigner", "FailedToRemoveSelectedWeight", "DecisionRuleDesignerUserException")]
    public static DecisionRuleDesignerUserException FailedToRemoveSelectedWeight(Exception exception)
    {
        // Apart from its resource key and code, this is the same as FailedToRemoveSelectedItem.
        var result = new DecisionRuleDesignerUserException(UserExceptions.DecisionRuleDesigner.FailedToRemoveSelectedWeight, exception)
        {
            ExceptionCode = "Client-DecisionRuleDesigner-CA1B5D2F",
            ResourceKey = "FailedToRemoveSelectedWeight",
            ResourceFileName = "DecisionRuleDesigner",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.DecisionRuleDesigner.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = UserExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToRemoveSelectedWeight", System.Globalization.CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// [Client-DecisionRuleDesigner-97DB0270] SelectedItemCannotBeAdded
    /// </summary>
    [ExceptionDisplay("Client-DecisionRuleDesigner-97DB0270", "97DB0270", "Client", "DecisionRuleDesigner", "SelectedItemCannotBeAdded", "DecisionRuleDesignerUserException")]
    public static DecisionRuleDesignerUserException SelectedItemCannotBeAdded()
    {
        // This factory is parameterless and takes no inner exception. The variant that carries
        // extra text is SelectedItemCannotBeAddedWithMessage below.
        var result = new DecisionRuleDesignerUserException(UserExceptions.DecisionRuleDesigner.SelectedItemCannotBeAdded)
        {
            ExceptionCode = "Client-DecisionRuleDesigner-97DB0270",
            ResourceKey = "SelectedItemCannotBeAdded",
            ResourceFileName = "DecisionRuleDesigner",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.DecisionRuleDesigner.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = UserExceptions.DecisionRuleDesigner.ResourceManager.GetString("SelectedItemCannotBeAdded", System.Globalization.CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// [Client-DecisionRuleDesigner-E866FFD3] {0}
    /// </summary>
    [ExceptionDisplay("Client-DecisionRuleDesigner-E866FFD3", "E866FFD3", "Client", "DecisionRuleDesigner", "SelectedItemCannotBeAddedWithMessage", "DecisionRuleDesignerUserException")]
    public static DecisionRuleDesignerUserException SelectedItemCannotBeAddedWithMessage(object? arg0)
    {
        // string.Format fills the {0} placeholder with arg0, and a null arg0 becomes an empty
        // string. With no format provider, arg0 is rendered in the current culture: 3.5 under a
        // culture with a comma decimal separator becomes "3,5".
        var result = new DecisionRuleDesignerUserException(string.Format(UserExceptions.DecisionRuleDesigner.SelectedItemCannotBeAddedWithMessage, arg0))
        {
            ExceptionCode = "Client-DecisionRuleDesigner-E866FFD3",
            ResourceKey = "SelectedItemCannotBeAddedWithMessage",
            ResourceFileName = "DecisionRuleDesigner",
            ResourceGroupName = "Client",
        };
        // The same culture test as the other factories decides whether an invariant copy is built.
        if (!UserExceptions.DecisionRuleDesigner.Culture.IsInvariantUICulture())
        {
            // Only the template comes from the invariant culture here. arg0 is formatted again
            // with the current culture, so 3.5 still reads "3,5" in both messages under a
            // comma-decimal culture. string.Format throws ArgumentNullException if GetString
            // returns null.
            result.InvariantMessage = string.Format(UserExceptions.DecisionRuleDesigner.ResourceManager.GetString("SelectedItemCannotBeAddedWithMessage", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// [Client-DecisionRuleDesigner-BE4B7D81] ThisBasicSelectionRuleCannotBeConvertedToAStandardSelectionRule
    /// </summary>
    [ExceptionDisplay("Client-DecisionRuleDesigner-BE4B7D81", "BE4B7D81", "Client", "DecisionRuleDesigner", "ThisBasicSelectionRuleCannotBeConvertedToAStandardSelectionRule", "DecisionRuleDesignerUserException")]
    public static DecisionRuleDesignerUserException ThisBasicSelectionRuleCannotBeConvertedToAStandardSelectionRule()
    {
        // This is parameterless and has no inner exception. It has a separate code from
        // FailedToConvertTheBasicSelectionRuleToAStandardSelectionRule, which wraps a caught
        // failure.
        var result = new DecisionRuleDesignerUserException(UserExceptions.DecisionRuleDesigner.ThisBasicSelectionRuleCannotBeConvertedToAStandardSelectionRule)
        {
            ExceptionCode = "Client-DecisionRuleDesigner-BE4B7D81",
            ResourceKey = "ThisBasicSelectionRuleCannotBeConvertedToAStandardSelectionRule",
            ResourceFileName = "DecisionRuleDesigner",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.DecisionRuleDesigner.Culture.IsInvariantUICulture())
        {
            // The key must match the property read in the constructor call above, so both messages
            // come from the same resource entry.
            result.InvariantMessage = UserExceptions.DecisionRuleDesigner.ResourceManager.GetString("ThisBasicSelectionRuleCannotBeConvertedToAStandardSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }
}
