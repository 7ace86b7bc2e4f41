/*
 * Builds PlanningException instances whose Message comes from the Planning entries of the resource
 * accessor, tagged with the matching key, code, resource file name and group name. Named factories
 * read the localized text, format any argument, chain the identifying values, add an untranslated
 * InvariantMessage when the accessor's Culture is not invariant, and end with AddMetadata; the
 * constructors and Init supply a generic key and code for WithMessage.
 */
namespace PelneRex.Shared.Exceptions;

using System;
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;

/// <summary>
/// Shares the constructors, Init defaults and factory steps of the other PelneRexException
/// subclasses here, differing only in the "Planning" resource file name and the codes.
/// </summary>
public class PlanningException : PelneRexException
{
    public PlanningException()
        : base()
    {
        this.Init();
    }

    public PlanningException(string message)
        : base(message)
    {
        this.Init();
    }

    public PlanningException(string message, Exception inner)
        : base(message, inner)
    {
        this.Init();
    }

    void Init()
    {
        this.ResourceFileName = "Planning";
        this.ResourceGroupName = "Shared";
        this.ResourceKey = "DynamicMessage";
        // Matches the code in the attribute on WithMessage below, so the two change together.
        this.ExceptionCode = "Shared-Planning-0000000";
    }
    
    [ExceptionDisplay("Shared-Planning-0000000", "0000000", "Shared", "Planning", "WithMessage", "PlanningException")]
    public static PlanningException WithMessage(string message)
        => new PlanningException(message).AddMetadata();
    
    public static PlanningException WithMessage(string message, Exception exception)
        => new PlanningException(message, exception).AddMetadata();

    [ExceptionDisplay("Shared-Planning-54609640", "54609640", "Shared", "Planning", "CollectingStateDataIsNotValidWhenOHCollectionModeIsToFalse", "PlanningException")]   
    public static PlanningException CollectingStateDataIsNotValidWhenOHCollectionModeIsToFalse(object arg0)
    {
        // The key is used as it stands in all four places; arg0 fills {0} in both the localized
        // and invariant texts, and a null arg0 formats as an empty string.
        var result = new PlanningException(string.Format(PelneRexExceptions.Planning.CollectingStateDataIsNotValidWhenOHCollectionModeIsToFalse, arg0))
            .WithResourceKey("CollectingStateDataIsNotValidWhenOHCollectionModeIsToFalse")
            .WithCode("Shared-Planning-54609640")
            .WithResourceFileName("Planning")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Planning.Culture))
        {
            result.InvariantMessage = string.Format(PelneRexExceptions.Planning.ResourceManager.GetString("CollectingStateDataIsNotValidWhenOHCollectionModeIsToFalse", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-Planning-32210157", "32210157", "Shared", "Planning", "GetLinkedEndNodesDoesNotFilterFromWithinSameDefinition", "PlanningException")]   
    public static PlanningException GetLinkedEndNodesDoesNotFilterFromWithinSameDefinition()
    {
        // Takes no arguments, so the resource text becomes Message unformatted and any braces in
        // it stay literal.
        var result = new PlanningException(PelneRexExceptions.Planning.GetLinkedEndNodesDoesNotFilterFromWithinSameDefinition)
            .WithResourceKey("GetLinkedEndNodesDoesNotFilterFromWithinSameDefinition")
            .WithCode("Shared-Planning-32210157")
            .WithResourceFileName("Planning")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Planning.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.Planning.ResourceManager.GetString("GetLinkedEndNodesDoesNotFilterFromWithinSameDefinition", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }
}
