/*
 * Creates typed exceptions for the client's builder screens, each carrying an error code, a
 * resource key and a message read from the Builder resource set. The named factories all follow
 * one sequence. They construct with the localized text, passing any caught exception as inner.
 * They then overwrite the four identity properties that the constructors default and add an
 * invariant-culture copy of the text when the resource culture check fails. Last, they pass the
 * object through AddMetadata. The two WithMessage overloads instead keep the constructor defaults
 * and use the caller's text. The ExceptionDisplay attribute on each factory repeats its code,
 * suffix, group, file and key as literals, so the attribute and the body must be edited together.
 */
namespace PelneRex.Client.Exceptions;

using global::PelneRex.Client.Exceptions.Globalization;
using global::PelneRex.Shared;
using global::PelneRex.Shared.Exceptions;
using System;

/// <summary>
/// Every constructor here assigns the same four defaults. An instance built directly rather than
/// through a named factory therefore reports the generic code Client-Builder-0000000 under the
/// DynamicMessage key, whatever its message says.
/// </summary>
public class BuilderPelneRexException : PelneRexException
{
    /// <summary>
    /// The base parameterless constructor runs first and these assignments follow it, so they win
    /// over anything the base may set for the same properties.
    /// </summary>
    public BuilderPelneRexException()
    {
        ResourceFileName = "Builder";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-Builder-0000000";
    }

    /// <summary>
    /// The message goes to the base exactly as given and is not looked up in any resource. The key
    /// stays DynamicMessage, which every caller-supplied text shares, so the key alone cannot tell
    /// two such messages apart.
    /// </summary>
    public BuilderPelneRexException(string message)
        : base(message)
    {
        ResourceFileName = "Builder";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-Builder-0000000";
    }

    /// <summary>
    /// Same defaults as the other constructors. The caught exception is handed to the base together
    /// with the message, and the four assignments run only after the base constructor returns.
    /// </summary>
    public BuilderPelneRexException(string message, Exception inner)
        : base(message, inner)
    {
        ResourceFileName = "Builder";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-Builder-0000000";
    }

    /// <summary>
    /// Free-text factory: it keeps the constructor defaults for code, key, file and group and never
    /// assigns InvariantMessage. The attribute's first argument matches the default ExceptionCode
    /// written by the constructors.
    /// </summary>
    [ExceptionDisplay("Client-Builder-0000000", "0000000", "Client", "Builder", "WithMessage", "BuilderPelneRexException")]
    public static BuilderPelneRexException WithMessage(
        string message
        )
    {
        // AddMetadata runs after construction has already written every default, so anything it
        // reads sees Client-Builder-0000000 and DynamicMessage.
        return new BuilderPelneRexException(message)
            .AddMetadata();
    }

    /// <summary>
    /// Overload that also keeps a caught exception as inner. Identity stays at the defaults, so
    /// every call through either WithMessage overload shares one code, whatever text or inner
    /// exception is passed.
    /// </summary>
    public static BuilderPelneRexException WithMessage(
        string message,
        Exception exception
        )
    {
        // Message and inner exception are fixed at construction, before AddMetadata sees the
        // object along with the default code and key.
        return new BuilderPelneRexException(message, exception)
            .AddMetadata();
    }

    /// <summary>
    /// First of the fixed-message factories that take no arguments. Its text comes entirely from
    /// the resource entry, so no caller data appears in Message or InvariantMessage.
    /// </summary>
    [ExceptionDisplay("Client-Builder-5DC5C6D1", "5DC5C6D1", "Client", "Builder", "AttributebuilderbandsAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributebandsInstance", "BuilderPelneRexException")]
    public static BuilderPelneRexException AttributebuilderbandsAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributebandsInstance(
    )
    {
        // The message is taken from the generated resource accessor, so it follows
        // PelneRexExceptions.Builder.Culture and not the thread culture alone. ResourceKey below
        // must match the accessor name exactly, or the invariant lookup and any display based on
        // the key point at a different entry.
        var exception = new BuilderPelneRexException(PelneRexExceptions.Builder.AttributebuilderbandsAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributebandsInstance);
        // These four assignments replace the defaults the constructor has just written. They must
        // mirror the attribute above, whose first, fifth, fourth and third arguments hold this
        // same code, key, file and group.
        exception.ExceptionCode = "Client-Builder-5DC5C6D1";
        exception.ResourceKey = "AttributebuilderbandsAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributebandsInstance";
        exception.ResourceFileName = "Builder";
        exception.ResourceGroupName = "Client";
        // The null-forgiving operator only silences the nullable warning and adds no runtime
        // check, so a null Culture is handled by whatever IsInvariantUICulture does with it. When
        // the check returns true, InvariantMessage is not assigned by this factory.
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            // ResourceManager.GetString with CultureInfo.InvariantCulture reads the neutral
            // resources directly, whatever Culture is set to. It returns null if no entry has this
            // name, and that null is stored as is rather than causing a failure here.
            exception.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("AttributebuilderbandsAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributebandsInstance", System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata comes last, so anything it reads from the exception sees the final code, key
        // and both messages rather than the constructor defaults.
        return exception.AddMetadata();
    }

    /// <summary>
    /// Parameterless factory reported as Client-Builder-68CB4896. The resource accessor, the
    /// ResourceKey literal and the GetString name all point at one entry and must stay spelled
    /// alike.
    /// </summary>
    [ExceptionDisplay("Client-Builder-68CB4896", "68CB4896", "Client", "Builder", "ComparisonAttributeTryingToBeUsedToViewConstantCriterionBuilderIsNotAttributeconstant", "BuilderPelneRexException")]
    public static BuilderPelneRexException ComparisonAttributeTryingToBeUsedToViewConstantCriterionBuilderIsNotAttributeconstant(
    )
    {
        var exception = new BuilderPelneRexException(PelneRexExceptions.Builder.ComparisonAttributeTryingToBeUsedToViewConstantCriterionBuilderIsNotAttributeconstant);
        exception.ExceptionCode = "Client-Builder-68CB4896";
        exception.ResourceKey = "ComparisonAttributeTryingToBeUsedToViewConstantCriterionBuilderIsNotAttributeconstant";
        exception.ResourceFileName = "Builder";
        exception.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("ComparisonAttributeTryingToBeUsedToViewConstantCriterionBuilderIsNotAttributeconstant", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    /// <summary>
    /// Reported as Client-Builder-D925F2A7. The text depends only on the resource entry, so throws
    /// from different call sites differ only in their stack traces.
    /// </summary>
    [ExceptionDisplay("Client-Builder-D925F2A7", "D925F2A7", "Client", "Builder", "CriterionbuilderlistBuilderOnlyWorksWithCriterionattributeinlist", "BuilderPelneRexException")]
    public static BuilderPelneRexException CriterionbuilderlistBuilderOnlyWorksWithCriterionattributeinlist(
    )
    {
        var exception = new BuilderPelneRexException(PelneRexExceptions.Builder.CriterionbuilderlistBuilderOnlyWorksWithCriterionattributeinlist);
        exception.ExceptionCode = "Client-Builder-D925F2A7";
        exception.ResourceKey = "CriterionbuilderlistBuilderOnlyWorksWithCriterionattributeinlist";
        exception.ResourceFileName = "Builder";
        exception.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("CriterionbuilderlistBuilderOnlyWorksWithCriterionattributeinlist", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    /// <summary>
    /// Parameterless factory for Client-Builder-F2108C41. Like the others, it only builds and
    /// returns the exception; the caller throws it.
    /// </summary>
    [ExceptionDisplay("Client-Builder-F2108C41", "F2108C41", "Client", "Builder", "CriterionReturnedFromGetUpdatedCriterionIsNullAndCannotBeUsed", "BuilderPelneRexException")]
    public static BuilderPelneRexException CriterionReturnedFromGetUpdatedCriterionIsNullAndCannotBeUsed(
    )
    {
        var exception = new BuilderPelneRexException(PelneRexExceptions.Builder.CriterionReturnedFromGetUpdatedCriterionIsNullAndCannotBeUsed);
        exception.ExceptionCode = "Client-Builder-F2108C41";
        exception.ResourceKey = "CriterionReturnedFromGetUpdatedCriterionIsNullAndCannotBeUsed";
        exception.ResourceFileName = "Builder";
        exception.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("CriterionReturnedFromGetUpdatedCriterionIsNullAndCannotBeUsed", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    /// <summary>
    /// First wrapping factory: the caught exception is handed to the base constructor as inner,
    /// while the text comes from the resource entry. The local is named exceptionObj because the
    /// parameter already uses the name exception.
    /// </summary>
    [ExceptionDisplay("Client-Builder-11FA2BDF", "11FA2BDF", "Client", "Builder", "FailedToBuildAttributeaggregateAttribute", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToBuildAttributeaggregateAttribute(
        Exception exception
    )
    {
        // The accessor is read before any property is set, so the text reflects Culture at the
        // moment of the call, not when the exception is later shown.
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToBuildAttributeaggregateAttribute, exception);
        exceptionObj.ExceptionCode = "Client-Builder-11FA2BDF";
        exceptionObj.ResourceKey = "FailedToBuildAttributeaggregateAttribute";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToBuildAttributeaggregateAttribute", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Same wrapping steps for Client-Builder-521CE830. This factory does not copy the inner
    /// exception's message into its own text.
    /// </summary>
    [ExceptionDisplay("Client-Builder-521CE830", "521CE830", "Client", "Builder", "FailedToBuildAttributecolumn", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToBuildAttributecolumn(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToBuildAttributecolumn, exception);
        exceptionObj.ExceptionCode = "Client-Builder-521CE830";
        exceptionObj.ResourceKey = "FailedToBuildAttributecolumn";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToBuildAttributecolumn", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-5510B2C6. The ResourceKey value, the GetString name and the
    /// attribute's fifth argument are three separate literals that must stay identical for this
    /// entry.
    /// </summary>
    [ExceptionDisplay("Client-Builder-5510B2C6", "5510B2C6", "Client", "Builder", "FailedToBuildAttributeexistsAttribute", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToBuildAttributeexistsAttribute(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToBuildAttributeexistsAttribute, exception);
        exceptionObj.ExceptionCode = "Client-Builder-5510B2C6";
        exceptionObj.ResourceKey = "FailedToBuildAttributeexistsAttribute";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToBuildAttributeexistsAttribute", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-28F8E30. The attribute's second argument is the part of the code
    /// after "Client-Builder-", and both are written out by hand.
    /// </summary>
    [ExceptionDisplay("Client-Builder-28F8E30", "28F8E30", "Client", "Builder", "FailedToBuildAttributeflagAttribute", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToBuildAttributeflagAttribute(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToBuildAttributeflagAttribute, exception);
        exceptionObj.ExceptionCode = "Client-Builder-28F8E30";
        exceptionObj.ResourceKey = "FailedToBuildAttributeflagAttribute";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToBuildAttributeflagAttribute", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-2B9CB747. When the culture check returns true, the second,
    /// invariant resource read is skipped entirely.
    /// </summary>
    [ExceptionDisplay("Client-Builder-2B9CB747", "2B9CB747", "Client", "Builder", "FailedToBuildAttributemapitem", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToBuildAttributemapitem(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToBuildAttributemapitem, exception);
        exceptionObj.ExceptionCode = "Client-Builder-2B9CB747";
        exceptionObj.ResourceKey = "FailedToBuildAttributemapitem";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToBuildAttributemapitem", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-D2CE0CDF. The ResourceFileName and ResourceGroupName assignments
    /// repeat the constructor defaults, so they change nothing as long as the constructors keep
    /// those values.
    /// </summary>
    [ExceptionDisplay("Client-Builder-D2CE0CDF", "D2CE0CDF", "Client", "Builder", "FailedToBuildAttributeparameterAttribute", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToBuildAttributeparameterAttribute(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToBuildAttributeparameterAttribute, exception);
        exceptionObj.ExceptionCode = "Client-Builder-D2CE0CDF";
        exceptionObj.ResourceKey = "FailedToBuildAttributeparameterAttribute";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToBuildAttributeparameterAttribute", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-CD1BD68E. The method name, ResourceKey and accessor property
    /// share one spelling, and the attribute also records BuilderPelneRexException as the declaring
    /// type.
    /// </summary>
    [ExceptionDisplay("Client-Builder-CD1BD68E", "CD1BD68E", "Client", "Builder", "FailedToBuildFunctionAttribute", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToBuildFunctionAttribute(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToBuildFunctionAttribute, exception);
        exceptionObj.ExceptionCode = "Client-Builder-CD1BD68E";
        exceptionObj.ResourceKey = "FailedToBuildFunctionAttribute";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToBuildFunctionAttribute", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-FD33EE19. The inner exception is handed over in the constructor
    /// call, before any identity property is assigned.
    /// </summary>
    [ExceptionDisplay("Client-Builder-FD33EE19", "FD33EE19", "Client", "Builder", "FailedToCreateAttributebuilderwindow", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToCreateAttributebuilderwindow(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToCreateAttributebuilderwindow, exception);
        exceptionObj.ExceptionCode = "Client-Builder-FD33EE19";
        exceptionObj.ResourceKey = "FailedToCreateAttributebuilderwindow";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToCreateAttributebuilderwindow", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-57F696CE. The only inputs are the caught exception and the
    /// resource set, so this failure always yields the same code and key.
    /// </summary>
    [ExceptionDisplay("Client-Builder-57F696CE", "57F696CE", "Client", "Builder", "FailedToFinishAttributeBuilder", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToFinishAttributeBuilder(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToFinishAttributeBuilder, exception);
        exceptionObj.ExceptionCode = "Client-Builder-57F696CE";
        exceptionObj.ResourceKey = "FailedToFinishAttributeBuilder";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToFinishAttributeBuilder", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-A9C35F76. Renaming the method needs no change to the resource
    /// entry, since only the literals and the accessor reference tie this factory to its text.
    /// </summary>
    [ExceptionDisplay("Client-Builder-A9C35F76", "A9C35F76", "Client", "Builder", "FailedToHandOnbackbuttonclickedEvent", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToHandOnbackbuttonclickedEvent(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToHandOnbackbuttonclickedEvent, exception);
        exceptionObj.ExceptionCode = "Client-Builder-A9C35F76";
        exceptionObj.ResourceKey = "FailedToHandOnbackbuttonclickedEvent";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToHandOnbackbuttonclickedEvent", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-FE76BEF1. Message holds the text in the resource culture, while
    /// InvariantMessage, when set, holds the invariant text, so one exception can carry both forms.
    /// </summary>
    [ExceptionDisplay("Client-Builder-FE76BEF1", "FE76BEF1", "Client", "Builder", "FailedToInitializeAttributeBuilder", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToInitializeAttributeBuilder(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToInitializeAttributeBuilder, exception);
        exceptionObj.ExceptionCode = "Client-Builder-FE76BEF1";
        exceptionObj.ResourceKey = "FailedToInitializeAttributeBuilder";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToInitializeAttributeBuilder", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-4A44FECA. Nothing here checks the exception argument, so whatever
    /// the caller passes, null included, goes straight to the base constructor.
    /// </summary>
    [ExceptionDisplay("Client-Builder-4A44FECA", "4A44FECA", "Client", "Builder", "FailedToInitializeCriterionBuilder", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToInitializeCriterionBuilder(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToInitializeCriterionBuilder, exception);
        exceptionObj.ExceptionCode = "Client-Builder-4A44FECA";
        exceptionObj.ResourceKey = "FailedToInitializeCriterionBuilder";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToInitializeCriterionBuilder", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-7D7D963F. The code literal appears twice, in the attribute and in
    /// the ExceptionCode assignment; changing one without the other makes the attribute and the
    /// thrown exception disagree.
    /// </summary>
    [ExceptionDisplay("Client-Builder-7D7D963F", "7D7D963F", "Client", "Builder", "FailedToInitializeStartPage", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToInitializeStartPage(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToInitializeStartPage, exception);
        exceptionObj.ExceptionCode = "Client-Builder-7D7D963F";
        exceptionObj.ResourceKey = "FailedToInitializeStartPage";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToInitializeStartPage", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-7CE3FDE9. Every named factory reads from the same
    /// PelneRexExceptions.Builder class, so its Culture setting governs the language of every
    /// resource-based message here.
    /// </summary>
    [ExceptionDisplay("Client-Builder-7CE3FDE9", "7CE3FDE9", "Client", "Builder", "FailedToRetrieveValuesForAttribute", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToRetrieveValuesForAttribute(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToRetrieveValuesForAttribute, exception);
        exceptionObj.ExceptionCode = "Client-Builder-7CE3FDE9";
        exceptionObj.ResourceKey = "FailedToRetrieveValuesForAttribute";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToRetrieveValuesForAttribute", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-CB71543B. The message is fixed resource text, so any detail of
    /// the failed step comes only from the inner exception.
    /// </summary>
    [ExceptionDisplay("Client-Builder-CB71543B", "CB71543B", "Client", "Builder", "FailedToSetUpBuilderToAddCustomSqlQueryToCriteria", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToSetUpBuilderToAddCustomSqlQueryToCriteria(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToSetUpBuilderToAddCustomSqlQueryToCriteria, exception);
        exceptionObj.ExceptionCode = "Client-Builder-CB71543B";
        exceptionObj.ResourceKey = "FailedToSetUpBuilderToAddCustomSqlQueryToCriteria";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToSetUpBuilderToAddCustomSqlQueryToCriteria", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-D35DA3B6. The group Client and the file Builder are also the
    /// first two parts of the code string.
    /// </summary>
    [ExceptionDisplay("Client-Builder-D35DA3B6", "D35DA3B6", "Client", "Builder", "FailedToSetUpBuilderToAddSelectionRuleToCriteriaList", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToSetUpBuilderToAddSelectionRuleToCriteriaList(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToSetUpBuilderToAddSelectionRuleToCriteriaList, exception);
        exceptionObj.ExceptionCode = "Client-Builder-D35DA3B6";
        exceptionObj.ResourceKey = "FailedToSetUpBuilderToAddSelectionRuleToCriteriaList";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToSetUpBuilderToAddSelectionRuleToCriteriaList", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-4BF651E0. If the accessor throws, for example because the
    /// resource set cannot be loaded, no exception object is created, and that error reaches the
    /// caller instead.
    /// </summary>
    [ExceptionDisplay("Client-Builder-4BF651E0", "4BF651E0", "Client", "Builder", "FailedToUpdateControlsOnDataComparisonBuilder", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToUpdateControlsOnDataComparisonBuilder(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToUpdateControlsOnDataComparisonBuilder, exception);
        exceptionObj.ExceptionCode = "Client-Builder-4BF651E0";
        exceptionObj.ResourceKey = "FailedToUpdateControlsOnDataComparisonBuilder";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToUpdateControlsOnDataComparisonBuilder", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-6A1665E1. The invariant lookup passes the entry name as a string
    /// rather than using the accessor, so it does not depend on the value of Culture.
    /// </summary>
    [ExceptionDisplay("Client-Builder-6A1665E1", "6A1665E1", "Client", "Builder", "FailedToUpdateCriterionToCreate", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToUpdateCriterionToCreate(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToUpdateCriterionToCreate, exception);
        exceptionObj.ExceptionCode = "Client-Builder-6A1665E1";
        exceptionObj.ResourceKey = "FailedToUpdateCriterionToCreate";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToUpdateCriterionToCreate", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-8B0E03AB. Each call allocates a new exception, so
    /// InvariantMessage set on one instance never affects another.
    /// </summary>
    [ExceptionDisplay("Client-Builder-8B0E03AB", "8B0E03AB", "Client", "Builder", "FailedToUpdateListOfQueryFunctionsFromCurrentDatabase", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToUpdateListOfQueryFunctionsFromCurrentDatabase(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToUpdateListOfQueryFunctionsFromCurrentDatabase, exception);
        exceptionObj.ExceptionCode = "Client-Builder-8B0E03AB";
        exceptionObj.ResourceKey = "FailedToUpdateListOfQueryFunctionsFromCurrentDatabase";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToUpdateListOfQueryFunctionsFromCurrentDatabase", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-FDF26564. The factory returns the AddMetadata result typed as
    /// BuilderPelneRexException, so callers can throw it directly and catch it by this type.
    /// </summary>
    [ExceptionDisplay("Client-Builder-FDF26564", "FDF26564", "Client", "Builder", "FailedToUpdateOrCreateNewStringSearchCriterion", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToUpdateOrCreateNewStringSearchCriterion(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToUpdateOrCreateNewStringSearchCriterion, exception);
        exceptionObj.ExceptionCode = "Client-Builder-FDF26564";
        exceptionObj.ResourceKey = "FailedToUpdateOrCreateNewStringSearchCriterion";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToUpdateOrCreateNewStringSearchCriterion", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-90AF40FE. Both lookups name the same entry: once through the
    /// accessor under Culture, and once by string under the invariant culture.
    /// </summary>
    [ExceptionDisplay("Client-Builder-90AF40FE", "90AF40FE", "Client", "Builder", "FailedToUpdateSummaryText", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToUpdateSummaryText(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToUpdateSummaryText, exception);
        exceptionObj.ExceptionCode = "Client-Builder-90AF40FE";
        exceptionObj.ResourceKey = "FailedToUpdateSummaryText";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToUpdateSummaryText", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-7BDB50B3. The long entry name is written three times in the body
    /// plus once in the attribute; a typo in one copy gives a wrong key or a null invariant text.
    /// </summary>
    [ExceptionDisplay("Client-Builder-7BDB50B3", "7BDB50B3", "Client", "Builder", "FailedToUpdateViewOfSelectedValuesToShowhideRawValue", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToUpdateViewOfSelectedValuesToShowhideRawValue(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToUpdateViewOfSelectedValuesToShowhideRawValue, exception);
        exceptionObj.ExceptionCode = "Client-Builder-7BDB50B3";
        exceptionObj.ResourceKey = "FailedToUpdateViewOfSelectedValuesToShowhideRawValue";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToUpdateViewOfSelectedValuesToShowhideRawValue", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-968128FF. No string.Format is applied, so braces in the resource
    /// text are kept literally rather than read as placeholders.
    /// </summary>
    [ExceptionDisplay("Client-Builder-968128FF", "968128FF", "Client", "Builder", "FailedToValidateAggregateAttribute", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToValidateAggregateAttribute(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToValidateAggregateAttribute, exception);
        exceptionObj.ExceptionCode = "Client-Builder-968128FF";
        exceptionObj.ResourceKey = "FailedToValidateAggregateAttribute";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToValidateAggregateAttribute", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-C521380E. The identity properties are assigned through the new
    /// object's setters after construction, so those setters must stay reachable from this class.
    /// </summary>
    [ExceptionDisplay("Client-Builder-C521380E", "C521380E", "Client", "Builder", "FailedToValidateRawSqlAttribute", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToValidateRawSqlAttribute(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToValidateRawSqlAttribute, exception);
        exceptionObj.ExceptionCode = "Client-Builder-C521380E";
        exceptionObj.ResourceKey = "FailedToValidateRawSqlAttribute";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToValidateRawSqlAttribute", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// The only factory here that takes a format argument besides the inner exception. arg0 fills
    /// the resource text's placeholder in both Message and InvariantMessage.
    /// </summary>
    [ExceptionDisplay("Client-Builder-3A713947", "3A713947", "Client", "Builder", "FailedToViewBuilderBasedOnMode", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToViewBuilderBasedOnMode(
        Exception exception,
        object arg0
        )
    {
        // string.Format with no provider formats arg0 with the current culture, in the invariant
        // message as well. A null arg0 becomes an empty string, and a placeholder index above 0 in
        // the template throws FormatException. For example, a template such as "Mode {0}" with
        // arg0 = 2 gives "Mode 2".
        var exceptionObj = new BuilderPelneRexException(string.Format(PelneRexExceptions.Builder.FailedToViewBuilderBasedOnMode, arg0), exception);
        exceptionObj.ExceptionCode = "Client-Builder-3A713947";
        exceptionObj.ResourceKey = "FailedToViewBuilderBasedOnMode";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            // GetString is read with the invariant culture, so it resolves against the invariant
            // resources and gives the invariant-language text. If the lookup
            // returns null, string.Format throws ArgumentNullException before the exception is
            // returned.
            exceptionObj.InvariantMessage = string.Format(PelneRexExceptions.Builder.ResourceManager.GetString("FailedToViewBuilderBasedOnMode", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Wraps under Client-Builder-98588C0F with no format argument, unlike the factory above it.
    /// Only the resource text and the inner exception describe the failure.
    /// </summary>
    [ExceptionDisplay("Client-Builder-98588C0F", "98588C0F", "Client", "Builder", "FailedToViewChosenFunction", "BuilderPelneRexException")]
    public static BuilderPelneRexException FailedToViewChosenFunction(
        Exception exception
    )
    {
        var exceptionObj = new BuilderPelneRexException(PelneRexExceptions.Builder.FailedToViewChosenFunction, exception);
        exceptionObj.ExceptionCode = "Client-Builder-98588C0F";
        exceptionObj.ResourceKey = "FailedToViewChosenFunction";
        exceptionObj.ResourceFileName = "Builder";
        exceptionObj.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exceptionObj.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("FailedToViewChosenFunction", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exceptionObj.AddMetadata();
    }

    /// <summary>
    /// Parameterless factory for Client-Builder-E38FDEE2. It takes no exception argument, so
    /// callers throw it for a condition they detect themselves rather than to wrap a caught error.
    /// </summary>
    [ExceptionDisplay("Client-Builder-E38FDEE2", "E38FDEE2", "Client", "Builder", "RawSqlAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributerawsqlInstance", "BuilderPelneRexException")]
    public static BuilderPelneRexException RawSqlAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributerawsqlInstance(
    )
    {
        var exception = new BuilderPelneRexException(PelneRexExceptions.Builder.RawSqlAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributerawsqlInstance);
        exception.ExceptionCode = "Client-Builder-E38FDEE2";
        exception.ResourceKey = "RawSqlAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributerawsqlInstance";
        exception.ResourceFileName = "Builder";
        exception.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("RawSqlAttributeBuilderIsBeingInitializedUsingSomethingOtherThanAttributerawsqlInstance", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    /// <summary>
    /// Last parameterless factory, code Client-Builder-B2503171. It sets the same four properties
    /// and applies the same InvariantMessage condition before AddMetadata as every named factory
    /// above.
    /// </summary>
    [ExceptionDisplay("Client-Builder-B2503171", "B2503171", "Client", "Builder", "UnknownErrorOccurredWhileCreatingNewAttribute", "BuilderPelneRexException")]
    public static BuilderPelneRexException UnknownErrorOccurredWhileCreatingNewAttribute(
    )
    {
        var exception = new BuilderPelneRexException(PelneRexExceptions.Builder.UnknownErrorOccurredWhileCreatingNewAttribute);
        exception.ExceptionCode = "Client-Builder-B2503171";
        exception.ResourceKey = "UnknownErrorOccurredWhileCreatingNewAttribute";
        exception.ResourceFileName = "Builder";
        exception.ResourceGroupName = "Client";
        if (!PelneRexExceptions.Builder.Culture!.IsInvariantUICulture())
        {
            exception.InvariantMessage = PelneRexExceptions.Builder.ResourceManager.GetString("UnknownErrorOccurredWhileCreatingNewAttribute", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }
}
