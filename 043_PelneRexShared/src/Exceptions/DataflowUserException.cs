/*
 * Builds DataflowUserException instances that carry a localized message together with the
 * identifiers needed to look that message up again: an exception code, a resource key, a resource
 * file name and a resource group name. The three constructors stamp a generic default identity.
 * Each factory other than WithMessage then replaces those four values through an object
 * initializer, which runs after the constructor body. Those factories read their text from the
 * Dataflow resource class in its current culture and, when that culture is not the invariant one,
 * also store the invariant-culture text in InvariantMessage. Every factory ends by passing the
 * instance through AddMetadata and returning what that call gives back.
 */
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// The four identity properties and InvariantMessage are not declared in this non-partial
    /// class, so they come from UserException or a type above it. This class only assigns them,
    /// once in each constructor and again in each resource-backed factory.
    /// </summary>
    public class DataflowUserException : UserException
    {
        /// <summary>
        /// Parameterless form with the generic identity: the DynamicMessage key and the code ending
        /// in seven zeros. The message stays whatever the base parameterless constructor supplies,
        /// because nothing is passed up to it.
        /// </summary>
        public DataflowUserException()
        {
            ResourceFileName = "Dataflow";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Dataflow-0000000";
        }

        /// <summary>
        /// Gives the caller's message to the base and sets the same default identity as the
        /// parameterless form. Every resource-backed factory below calls this overload and then
        /// overwrites the identity, so these defaults survive only through direct use or the
        /// one-argument WithMessage.
        /// </summary>
        public DataflowUserException(string message)
            : base(message)
        {
            ResourceFileName = "Dataflow";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Dataflow-0000000";
        }

        /// <summary>
        /// Keeps the inner exception as the cause under the default identity. In the code shown,
        /// only the two-argument WithMessage reaches this overload, and it does not change the
        /// identity afterwards.
        /// </summary>
        public DataflowUserException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "Dataflow";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Dataflow-0000000";
        }

/// <summary>
/// Wraps arbitrary caller text under the default code and the DynamicMessage key. No resource
/// lookup happens, so InvariantMessage is not assigned and the text is used exactly as given, in
/// whatever language the caller wrote it.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-0000000", "0000000", "Shared", "Dataflow", "WithMessage", "DataflowUserException")]
public static DataflowUserException WithMessage(string message)
{
    var ex = new DataflowUserException(message);
    // The concrete type is given as the type argument, and the method's declared return type means
    // AddMetadata must yield something convertible to DataflowUserException, so callers can throw
    // the result directly.
    return ex.AddMetadata<DataflowUserException>();
}

/// <summary>
/// Overload that also records a cause. Unlike the one-argument form it carries no ExceptionDisplay
/// attribute, and like that form it keeps the constructor's default code and key and sets no
/// InvariantMessage.
/// </summary>
public static DataflowUserException WithMessage(string message, Exception exception)
{
    var ex = new DataflowUserException(message, exception);
    return ex.AddMetadata<DataflowUserException>();
}

/// <summary>
/// Template for every resource-backed factory below. The attribute repeats the code, its suffix,
/// the group, the file, the key and the type name, and the body must repeat the same code and key,
/// so adding or renaming a factory means changing all these strings together. The message comes
/// from the AttributeAlreadyExists resource property, read in the resource class's current culture.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-73095A5A", "73095A5A", "Shared", "Dataflow", "AttributeAlreadyExists", "DataflowUserException")]
public static DataflowUserException AttributeAlreadyExists()
{
    // The object initializer runs after the constructor, so these assignments replace the
    // constructor's defaults. The file and group names repeat values the constructor already set,
    // and the code and key are the ones that actually change.
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.AttributeAlreadyExists)
    {
        ExceptionCode = "Shared-Dataflow-73095A5A",
        ResourceKey = "AttributeAlreadyExists",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    // The invariant text is fetched only when IsInvariantUICulture reports that the resource
    // culture is not the invariant one. When it does report invariant, this code leaves
    // InvariantMessage unassigned.
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        // GetString takes the same key as ResourceKey and an explicit InvariantCulture, so the
        // stored text does not depend on the thread's UI culture. ResourceManager.GetString
        // returns null for an absent key, so a key typo here leaves InvariantMessage null instead
        // of failing.
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AttributeAlreadyExists", System.Globalization.CultureInfo.InvariantCulture);
    }
    // The return value is whatever AddMetadata produces, so anything it attaches is present on
    // every exception built here.
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Same template for the ZeroRowsBeingExported key. There are no format arguments, so the resource
/// text is used verbatim both as the message and as the invariant text.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-64D36AE0", "64D36AE0", "Shared", "Dataflow", "AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported", "DataflowUserException")]
public static DataflowUserException AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported)
    {
        ExceptionCode = "Shared-Dataflow-64D36AE0",
        ResourceKey = "AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// First of a pair whose keys differ only in Channel versus Event. Each member has its own code, so
/// the two conditions can be told apart by code as well as by key.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-39EF9D3", "39EF9D3", "Shared", "Dataflow", "AudienceDefinitionChannelTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", "DataflowUserException")]
public static DataflowUserException AudienceDefinitionChannelTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.AudienceDefinitionChannelTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse)
    {
        ExceptionCode = "Shared-Dataflow-39EF9D3",
        ResourceKey = "AudienceDefinitionChannelTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceDefinitionChannelTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Event counterpart of the factory above. Renaming the key here without renaming the resource
/// entry and the attribute argument would make the invariant lookup miss while the message still
/// compiles.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-EFA6A024", "EFA6A024", "Shared", "Dataflow", "AudienceDefinitionEventTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", "DataflowUserException")]
public static DataflowUserException AudienceDefinitionEventTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.AudienceDefinitionEventTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse)
    {
        ExceptionCode = "Shared-Dataflow-EFA6A024",
        ResourceKey = "AudienceDefinitionEventTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceDefinitionEventTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// First of four AudienceDefinitionIsMissing factories that share the template and differ only in
/// key and code. This one uses the MetaTableReference key.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-8B96F473", "8B96F473", "Shared", "Dataflow", "AudienceDefinitionIsMissingMetaTableReference", "DataflowUserException")]
public static DataflowUserException AudienceDefinitionIsMissingMetaTableReference()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.AudienceDefinitionIsMissingMetaTableReference)
    {
        ExceptionCode = "Shared-Dataflow-8B96F473",
        ResourceKey = "AudienceDefinitionIsMissingMetaTableReference",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceDefinitionIsMissingMetaTableReference", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Missing-reference factory for the OfferHistoryTableReference key. It has no arguments, so the
/// message cannot name the particular definition involved.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-EF452CF4", "EF452CF4", "Shared", "Dataflow", "AudienceDefinitionIsMissingOfferHistoryTableReference", "DataflowUserException")]
public static DataflowUserException AudienceDefinitionIsMissingOfferHistoryTableReference()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.AudienceDefinitionIsMissingOfferHistoryTableReference)
    {
        ExceptionCode = "Shared-Dataflow-EF452CF4",
        ResourceKey = "AudienceDefinitionIsMissingOfferHistoryTableReference",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceDefinitionIsMissingOfferHistoryTableReference", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Missing-reference factory for the ResolutionKeyReference key. A separate factory further down,
/// ResolutionKeyWasNotFoundInAudienceDefinition, takes two arguments and uses a different key and
/// code.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-E4F146E1", "E4F146E1", "Shared", "Dataflow", "AudienceDefinitionIsMissingResolutionKeyReference", "DataflowUserException")]
public static DataflowUserException AudienceDefinitionIsMissingResolutionKeyReference()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.AudienceDefinitionIsMissingResolutionKeyReference)
    {
        ExceptionCode = "Shared-Dataflow-E4F146E1",
        ResourceKey = "AudienceDefinitionIsMissingResolutionKeyReference",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceDefinitionIsMissingResolutionKeyReference", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Last of the four missing-reference factories, for the ResolutionLevelReference key. It follows
/// the same create, fetch invariant text, AddMetadata sequence.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-B8675812", "B8675812", "Shared", "Dataflow", "AudienceDefinitionIsMissingResolutionLevelReference", "DataflowUserException")]
public static DataflowUserException AudienceDefinitionIsMissingResolutionLevelReference()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.AudienceDefinitionIsMissingResolutionLevelReference)
    {
        ExceptionCode = "Shared-Dataflow-B8675812",
        ResourceKey = "AudienceDefinitionIsMissingResolutionLevelReference",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceDefinitionIsMissingResolutionLevelReference", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Generic invalid-definition factory. Its key and code are independent of the more specific
/// AudienceDefinition factories, so callers choose between them explicitly.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-1F007DC4", "1F007DC4", "Shared", "Dataflow", "AudienceDefinitionIsNotValid", "DataflowUserException")]
public static DataflowUserException AudienceDefinitionIsNotValid()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.AudienceDefinitionIsNotValid)
    {
        ExceptionCode = "Shared-Dataflow-1F007DC4",
        ResourceKey = "AudienceDefinitionIsNotValid",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceDefinitionIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Pairs with the next factory; the keys differ only by the word Meta. Keep each code with its own
/// key when editing, because the attribute and the initializer each repeat it.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-23DA1E7F", "23DA1E7F", "Shared", "Dataflow", "AudienceDefinitionOfferHistoryMetaTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", "DataflowUserException")]
public static DataflowUserException AudienceDefinitionOfferHistoryMetaTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.AudienceDefinitionOfferHistoryMetaTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse)
    {
        ExceptionCode = "Shared-Dataflow-23DA1E7F",
        ResourceKey = "AudienceDefinitionOfferHistoryMetaTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceDefinitionOfferHistoryMetaTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Counterpart without Meta in the key. Like the rest of the template, it reads the resource
/// property first and the invariant string second.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-9A5D3AFC", "9A5D3AFC", "Shared", "Dataflow", "AudienceDefinitionOfferHistoryTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", "DataflowUserException")]
public static DataflowUserException AudienceDefinitionOfferHistoryTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.AudienceDefinitionOfferHistoryTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse)
    {
        ExceptionCode = "Shared-Dataflow-9A5D3AFC",
        ResourceKey = "AudienceDefinitionOfferHistoryTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceDefinitionOfferHistoryTableFoundMakeSureServicesRunningWithSufficientPermissionCreateTablesDataWarehouse", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Parameterless factory for the AudienceMustSavedBeforeExecuting key; the message is the resource
/// text alone.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-A5C9E379", "A5C9E379", "Shared", "Dataflow", "AudienceMustSavedBeforeExecuting", "DataflowUserException")]
public static DataflowUserException AudienceMustSavedBeforeExecuting()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.AudienceMustSavedBeforeExecuting)
    {
        ExceptionCode = "Shared-Dataflow-A5C9E379",
        ResourceKey = "AudienceMustSavedBeforeExecuting",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceMustSavedBeforeExecuting", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Parameterless factory for the AudienceSegmentDimensionAlreadyExists key. It is separate from
/// AttributeAlreadyExists, with its own code and resource entry.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-F6702A25", "F6702A25", "Shared", "Dataflow", "AudienceSegmentDimensionAlreadyExists", "DataflowUserException")]
public static DataflowUserException AudienceSegmentDimensionAlreadyExists()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.AudienceSegmentDimensionAlreadyExists)
    {
        ExceptionCode = "Shared-Dataflow-F6702A25",
        ResourceKey = "AudienceSegmentDimensionAlreadyExists",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceSegmentDimensionAlreadyExists", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Parameterless factory for the AudienceSnapshotCannotBeFound key. Callers get no way to name the
/// snapshot in the message.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-8CDE1DCA", "8CDE1DCA", "Shared", "Dataflow", "AudienceSnapshotCannotBeFound", "DataflowUserException")]
public static DataflowUserException AudienceSnapshotCannotBeFound()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.AudienceSnapshotCannotBeFound)
    {
        ExceptionCode = "Shared-Dataflow-8CDE1DCA",
        ResourceKey = "AudienceSnapshotCannotBeFound",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("AudienceSnapshotCannotBeFound", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Parameterless factory for the ChannelAvailabilityTest key. The text comes only from the
/// resource, with no detail from the caller.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-9D837E72", "9D837E72", "Shared", "Dataflow", "ChannelAvailabilityTestDetectedAnIssuePleaseResolveBeforeReExecuting", "DataflowUserException")]
public static DataflowUserException ChannelAvailabilityTestDetectedAnIssuePleaseResolveBeforeReExecuting()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.ChannelAvailabilityTestDetectedAnIssuePleaseResolveBeforeReExecuting)
    {
        ExceptionCode = "Shared-Dataflow-9D837E72",
        ResourceKey = "ChannelAvailabilityTestDetectedAnIssuePleaseResolveBeforeReExecuting",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("ChannelAvailabilityTestDetectedAnIssuePleaseResolveBeforeReExecuting", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// First of two circular-reference factories that differ only in Audience versus CellList in the
/// key. A third, ThisInputAudienceWillCauseCircularReference, appears at the end with its own code.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-5A79C7EA", "5A79C7EA", "Shared", "Dataflow", "EmbeddingThisAudienceWillCauseCircularReference", "DataflowUserException")]
public static DataflowUserException EmbeddingThisAudienceWillCauseCircularReference()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.EmbeddingThisAudienceWillCauseCircularReference)
    {
        ExceptionCode = "Shared-Dataflow-5A79C7EA",
        ResourceKey = "EmbeddingThisAudienceWillCauseCircularReference",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("EmbeddingThisAudienceWillCauseCircularReference", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// CellList variant of the circular-reference factory. It has a distinct code, so handlers matching
/// on code must list each variant they care about.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-74E2C3E8", "74E2C3E8", "Shared", "Dataflow", "EmbeddingThisCellListWillCauseCircularReference", "DataflowUserException")]
public static DataflowUserException EmbeddingThisCellListWillCauseCircularReference()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.EmbeddingThisCellListWillCauseCircularReference)
    {
        ExceptionCode = "Shared-Dataflow-74E2C3E8",
        ResourceKey = "EmbeddingThisCellListWillCauseCircularReference",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("EmbeddingThisCellListWillCauseCircularReference", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Parameterless factory for the FTPSettingsHaveNotBeenSet key. The three SFTP factories further
/// down use separate keys and codes.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-5D5BCF2E", "5D5BCF2E", "Shared", "Dataflow", "FTPSettingsHaveNotBeenSet", "DataflowUserException")]
public static DataflowUserException FTPSettingsHaveNotBeenSet()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.FTPSettingsHaveNotBeenSet)
    {
        ExceptionCode = "Shared-Dataflow-5D5BCF2E",
        ResourceKey = "FTPSettingsHaveNotBeenSet",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("FTPSettingsHaveNotBeenSet", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Parameterless factory for the InputSampleNotFound key. It follows the template unchanged.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-E0736C57", "E0736C57", "Shared", "Dataflow", "InputSampleNotFound", "DataflowUserException")]
public static DataflowUserException InputSampleNotFound()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.InputSampleNotFound)
    {
        ExceptionCode = "Shared-Dataflow-E0736C57",
        ResourceKey = "InputSampleNotFound",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("InputSampleNotFound", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Parameterless factory for the JoinCardinality key. The resource text is the whole message, so no
/// row counts appear unless the resource itself holds them.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-84B76F06", "84B76F06", "Shared", "Dataflow", "JoinCardinalityAttributesUsedPartThisChannelActivityResultedMoreRowsBeingExportedThanExpected", "DataflowUserException")]
public static DataflowUserException JoinCardinalityAttributesUsedPartThisChannelActivityResultedMoreRowsBeingExportedThanExpected()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.JoinCardinalityAttributesUsedPartThisChannelActivityResultedMoreRowsBeingExportedThanExpected)
    {
        ExceptionCode = "Shared-Dataflow-84B76F06",
        ResourceKey = "JoinCardinalityAttributesUsedPartThisChannelActivityResultedMoreRowsBeingExportedThanExpected",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("JoinCardinalityAttributesUsedPartThisChannelActivityResultedMoreRowsBeingExportedThanExpected", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// First factory whose resource text is a composite format. arg0 and arg1 fill {0} and {1}, and a
/// null argument renders as an empty string. string.Format throws FormatException if the resource
/// refers to an index above {1}, so the resource entry and the argument count must stay in step.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-C6EA5137", "C6EA5137", "Shared", "Dataflow", "JoinNotFoundBetween", "DataflowUserException")]
public static DataflowUserException JoinNotFoundBetween(object arg0, object arg1)
{
    // Example: JoinNotFoundBetween("A", "B") places A at {0} and B at {1} of the current-culture
    // text. Only the two objects are passed, so the localized and invariant texts receive the same
    // values.
    var ex = new DataflowUserException(string.Format(Globalization.UserExceptions.Dataflow.JoinNotFoundBetween, arg0, arg1))
    {
        ExceptionCode = "Shared-Dataflow-C6EA5137",
        ResourceKey = "JoinNotFoundBetween",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        // The same two arguments are applied to the invariant format. This string.Format overload
        // formats them with the current culture, so a double 1.5 under a comma-decimal culture
        // appears as 1,5 even inside InvariantMessage.
        ex.InvariantMessage = string.Format(Globalization.UserExceptions.Dataflow.ResourceManager.GetString("JoinNotFoundBetween", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Three-argument variant. arg0, arg1 and arg2 map to {0}, {1} and {2} in both the localized and
/// the invariant format, and both calls must receive them in the same order.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-4913282B", "4913282B", "Shared", "Dataflow", "KeyDoesNotExistInTableAndNoOtherJoinIsSpecifiedBetween", "DataflowUserException")]
public static DataflowUserException KeyDoesNotExistInTableAndNoOtherJoinIsSpecifiedBetween(object arg0, object arg1, object arg2)
{
    var ex = new DataflowUserException(string.Format(Globalization.UserExceptions.Dataflow.KeyDoesNotExistInTableAndNoOtherJoinIsSpecifiedBetween, arg0, arg1, arg2))
    {
        ExceptionCode = "Shared-Dataflow-4913282B",
        ResourceKey = "KeyDoesNotExistInTableAndNoOtherJoinIsSpecifiedBetween",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = string.Format(Globalization.UserExceptions.Dataflow.ResourceManager.GetString("KeyDoesNotExistInTableAndNoOtherJoinIsSpecifiedBetween", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// One-argument factory: arg0 fills {0}, the placeholder the key's name also mentions. Compare the
/// parameterless LandingPageReferencedInLinkHasNotBeenPublished just below, which has its own code.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-B16FAA17", "B16FAA17", "Shared", "Dataflow", "LandingPage0IsNotCurrentlyPublishedLinkWillValid", "DataflowUserException")]
public static DataflowUserException LandingPage0IsNotCurrentlyPublishedLinkWillValid(object arg0)
{
    var ex = new DataflowUserException(string.Format(Globalization.UserExceptions.Dataflow.LandingPage0IsNotCurrentlyPublishedLinkWillValid, arg0))
    {
        ExceptionCode = "Shared-Dataflow-B16FAA17",
        ResourceKey = "LandingPage0IsNotCurrentlyPublishedLinkWillValid",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = string.Format(Globalization.UserExceptions.Dataflow.ResourceManager.GetString("LandingPage0IsNotCurrentlyPublishedLinkWillValid", System.Globalization.CultureInfo.InvariantCulture), arg0);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Parameterless landing-page factory. It uses its own key and code, separate from the one-argument
/// factory above, and its message cannot name the page.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-F8158883", "F8158883", "Shared", "Dataflow", "LandingPageReferencedInLinkHasNotBeenPublished", "DataflowUserException")]
public static DataflowUserException LandingPageReferencedInLinkHasNotBeenPublished()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.LandingPageReferencedInLinkHasNotBeenPublished)
    {
        ExceptionCode = "Shared-Dataflow-F8158883",
        ResourceKey = "LandingPageReferencedInLinkHasNotBeenPublished",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("LandingPageReferencedInLinkHasNotBeenPublished", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Parameterless factory for the MessageListDetailsAreMissing key. It follows the template
/// unchanged.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-AF00BE9", "AF00BE9", "Shared", "Dataflow", "MessageListDetailsAreMissing", "DataflowUserException")]
public static DataflowUserException MessageListDetailsAreMissing()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.MessageListDetailsAreMissing)
    {
        ExceptionCode = "Shared-Dataflow-AF00BE9",
        ResourceKey = "MessageListDetailsAreMissing",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("MessageListDetailsAreMissing", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Parameterless factory for the MessageListHasBeenDisabled key, which is distinct from the
/// not-enabled key in the next factory.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-171E2D2A", "171E2D2A", "Shared", "Dataflow", "MessageListHasBeenDisabledToUseLatestVersionMustBeReActivatedInMessageListTracker", "DataflowUserException")]
public static DataflowUserException MessageListHasBeenDisabledToUseLatestVersionMustBeReActivatedInMessageListTracker()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.MessageListHasBeenDisabledToUseLatestVersionMustBeReActivatedInMessageListTracker)
    {
        ExceptionCode = "Shared-Dataflow-171E2D2A",
        ResourceKey = "MessageListHasBeenDisabledToUseLatestVersionMustBeReActivatedInMessageListTracker",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("MessageListHasBeenDisabledToUseLatestVersionMustBeReActivatedInMessageListTracker", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Parameterless factory for the MessageListHasNotBeenEnabled key. It has its own code separate
/// from the disabled case above.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-FCC3561F", "FCC3561F", "Shared", "Dataflow", "MessageListHasNotBeenEnabled", "DataflowUserException")]
public static DataflowUserException MessageListHasNotBeenEnabled()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.MessageListHasNotBeenEnabled)
    {
        ExceptionCode = "Shared-Dataflow-FCC3561F",
        ResourceKey = "MessageListHasNotBeenEnabled",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("MessageListHasNotBeenEnabled", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Parameterless factory for the NoApprovedVersionOfMessageListCouldBeFound key. The offer
/// counterpart follows with its own code.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-1E7EFD3E", "1E7EFD3E", "Shared", "Dataflow", "NoApprovedVersionOfMessageListCouldBeFound", "DataflowUserException")]
public static DataflowUserException NoApprovedVersionOfMessageListCouldBeFound()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.NoApprovedVersionOfMessageListCouldBeFound)
    {
        ExceptionCode = "Shared-Dataflow-1E7EFD3E",
        ResourceKey = "NoApprovedVersionOfMessageListCouldBeFound",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("NoApprovedVersionOfMessageListCouldBeFound", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Offer counterpart of the factory above, with a different code and key but the same sequence of
/// steps.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-F6A51A85", "F6A51A85", "Shared", "Dataflow", "NoApprovedVersionOfOfferHasBeenFound", "DataflowUserException")]
public static DataflowUserException NoApprovedVersionOfOfferHasBeenFound()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.NoApprovedVersionOfOfferHasBeenFound)
    {
        ExceptionCode = "Shared-Dataflow-F6A51A85",
        ResourceKey = "NoApprovedVersionOfOfferHasBeenFound",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("NoApprovedVersionOfOfferHasBeenFound", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Two-argument format factory like JoinNotFoundBetween. arg0 and arg1 fill {0} and {1}, and
/// arguments are formatted with the current culture in both the message and the invariant text.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-7CB4703A", "7CB4703A", "Shared", "Dataflow", "NoCrossDatabaseJoinFoundBetween", "DataflowUserException")]
public static DataflowUserException NoCrossDatabaseJoinFoundBetween(object arg0, object arg1)
{
    var ex = new DataflowUserException(string.Format(Globalization.UserExceptions.Dataflow.NoCrossDatabaseJoinFoundBetween, arg0, arg1))
    {
        ExceptionCode = "Shared-Dataflow-7CB4703A",
        ResourceKey = "NoCrossDatabaseJoinFoundBetween",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = string.Format(Globalization.UserExceptions.Dataflow.ResourceManager.GetString("NoCrossDatabaseJoinFoundBetween", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Parameterless factory for the NoDefaultContentLocationHasBeenConfigured key. It follows the
/// template unchanged.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-65E9E81A", "65E9E81A", "Shared", "Dataflow", "NoDefaultContentLocationHasBeenConfigured", "DataflowUserException")]
public static DataflowUserException NoDefaultContentLocationHasBeenConfigured()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.NoDefaultContentLocationHasBeenConfigured)
    {
        ExceptionCode = "Shared-Dataflow-65E9E81A",
        ResourceKey = "NoDefaultContentLocationHasBeenConfigured",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("NoDefaultContentLocationHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Two arguments again. The key NoJoinFoundBetween is distinct from JoinNotFoundBetween and
/// NoCrossDatabaseJoinFoundBetween, and each has its own resource entry and code, so callers pick
/// among them by method.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-BB2102DB", "BB2102DB", "Shared", "Dataflow", "NoJoinFoundBetween", "DataflowUserException")]
public static DataflowUserException NoJoinFoundBetween(object arg0, object arg1)
{
    var ex = new DataflowUserException(string.Format(Globalization.UserExceptions.Dataflow.NoJoinFoundBetween, arg0, arg1))
    {
        ExceptionCode = "Shared-Dataflow-BB2102DB",
        ResourceKey = "NoJoinFoundBetween",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = string.Format(Globalization.UserExceptions.Dataflow.ResourceManager.GetString("NoJoinFoundBetween", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Parameterless factory for the NoSeedsExistInSelectedSeedGroup key; the group is not named in the
/// message.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-A5E42872", "A5E42872", "Shared", "Dataflow", "NoSeedsExistInSelectedSeedGroup", "DataflowUserException")]
public static DataflowUserException NoSeedsExistInSelectedSeedGroup()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.NoSeedsExistInSelectedSeedGroup)
    {
        ExceptionCode = "Shared-Dataflow-A5E42872",
        ResourceKey = "NoSeedsExistInSelectedSeedGroup",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("NoSeedsExistInSelectedSeedGroup", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// First of three SFTP configuration factories (host, password, user name), each with a separate
/// code so a handler can tell which setting was reported.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-8024E2C8", "8024E2C8", "Shared", "Dataflow", "NoSFTPHostHasBeenConfigured", "DataflowUserException")]
public static DataflowUserException NoSFTPHostHasBeenConfigured()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.NoSFTPHostHasBeenConfigured)
    {
        ExceptionCode = "Shared-Dataflow-8024E2C8",
        ResourceKey = "NoSFTPHostHasBeenConfigured",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("NoSFTPHostHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Password variant of the SFTP trio. Only the resource text is used, so no configured value is
/// copied into the message.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-296668D5", "296668D5", "Shared", "Dataflow", "NoSFTPPasswordHasBeenConfigured", "DataflowUserException")]
public static DataflowUserException NoSFTPPasswordHasBeenConfigured()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.NoSFTPPasswordHasBeenConfigured)
    {
        ExceptionCode = "Shared-Dataflow-296668D5",
        ResourceKey = "NoSFTPPasswordHasBeenConfigured",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("NoSFTPPasswordHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// User-name variant of the SFTP trio. It follows the same template as the host and password
/// factories.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-B2DCB22E", "B2DCB22E", "Shared", "Dataflow", "NoSFTPUserNameHasBeenConfigured", "DataflowUserException")]
public static DataflowUserException NoSFTPUserNameHasBeenConfigured()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.NoSFTPUserNameHasBeenConfigured)
    {
        ExceptionCode = "Shared-Dataflow-B2DCB22E",
        ResourceKey = "NoSFTPUserNameHasBeenConfigured",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("NoSFTPUserNameHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Parameterless factory for the OutboundMessageLists key; the message is the resource text alone.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-AED990C3", "AED990C3", "Shared", "Dataflow", "OutboundMessageListsAreOnlySupportedOnRelationDatabaseAudiences", "DataflowUserException")]
public static DataflowUserException OutboundMessageListsAreOnlySupportedOnRelationDatabaseAudiences()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.OutboundMessageListsAreOnlySupportedOnRelationDatabaseAudiences)
    {
        ExceptionCode = "Shared-Dataflow-AED990C3",
        ResourceKey = "OutboundMessageListsAreOnlySupportedOnRelationDatabaseAudiences",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("OutboundMessageListsAreOnlySupportedOnRelationDatabaseAudiences", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Parameterless factory for the ResolutionCannotBeFoundInCampaignTable key. It follows the
/// template unchanged.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-D00ACE1", "D00ACE1", "Shared", "Dataflow", "ResolutionCannotBeFoundInCampaignTable", "DataflowUserException")]
public static DataflowUserException ResolutionCannotBeFoundInCampaignTable()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.ResolutionCannotBeFoundInCampaignTable)
    {
        ExceptionCode = "Shared-Dataflow-D00ACE1",
        ResourceKey = "ResolutionCannotBeFoundInCampaignTable",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("ResolutionCannotBeFoundInCampaignTable", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Two-argument format factory. arg0 and arg1 fill {0} and {1} in the same order in both lookups,
/// which keeps the localized and invariant texts consistent.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-ACCD3C01", "ACCD3C01", "Shared", "Dataflow", "ResolutionKeyWasNotFoundInAudienceDefinition", "DataflowUserException")]
public static DataflowUserException ResolutionKeyWasNotFoundInAudienceDefinition(object arg0, object arg1)
{
    var ex = new DataflowUserException(string.Format(Globalization.UserExceptions.Dataflow.ResolutionKeyWasNotFoundInAudienceDefinition, arg0, arg1))
    {
        ExceptionCode = "Shared-Dataflow-ACCD3C01",
        ResourceKey = "ResolutionKeyWasNotFoundInAudienceDefinition",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = string.Format(Globalization.UserExceptions.Dataflow.ResourceManager.GetString("ResolutionKeyWasNotFoundInAudienceDefinition", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Parameterless factory for the ResolutionTableDatabaseKey key. The primary-key counterpart
/// appears two factories below with its own code.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-52E6822F", "52E6822F", "Shared", "Dataflow", "ResolutionTableDatabaseKeyIsMissingFromAudienceDefinition", "DataflowUserException")]
public static DataflowUserException ResolutionTableDatabaseKeyIsMissingFromAudienceDefinition()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.ResolutionTableDatabaseKeyIsMissingFromAudienceDefinition)
    {
        ExceptionCode = "Shared-Dataflow-52E6822F",
        ResourceKey = "ResolutionTableDatabaseKeyIsMissingFromAudienceDefinition",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("ResolutionTableDatabaseKeyIsMissingFromAudienceDefinition", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// One-argument factory: arg0 fills {0} in both texts. Passing null gives an empty substitution
/// rather than an exception.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-9C0F96D2", "9C0F96D2", "Shared", "Dataflow", "ResolutionTableNoLongerExists", "DataflowUserException")]
public static DataflowUserException ResolutionTableNoLongerExists(object arg0)
{
    var ex = new DataflowUserException(string.Format(Globalization.UserExceptions.Dataflow.ResolutionTableNoLongerExists, arg0))
    {
        ExceptionCode = "Shared-Dataflow-9C0F96D2",
        ResourceKey = "ResolutionTableNoLongerExists",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = string.Format(Globalization.UserExceptions.Dataflow.ResourceManager.GetString("ResolutionTableNoLongerExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Primary-key counterpart of the DatabaseKey factory above. It has the same structure with a
/// different key and code.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-2472B908", "2472B908", "Shared", "Dataflow", "ResolutionTablePrimaryKeyIsMissingFromAudienceDefinition", "DataflowUserException")]
public static DataflowUserException ResolutionTablePrimaryKeyIsMissingFromAudienceDefinition()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.ResolutionTablePrimaryKeyIsMissingFromAudienceDefinition)
    {
        ExceptionCode = "Shared-Dataflow-2472B908",
        ResourceKey = "ResolutionTablePrimaryKeyIsMissingFromAudienceDefinition",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("ResolutionTablePrimaryKeyIsMissingFromAudienceDefinition", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}


/// <summary>
/// Third circular-reference factory, for the ThisInputAudience key. Its code is separate from the
/// two Embedding variants, so matching on any one code misses the other two.
/// </summary>
[ExceptionDisplay("Shared-Dataflow-E93E6189", "E93E6189", "Shared", "Dataflow", "ThisInputAudienceWillCauseCircularReference", "DataflowUserException")]
public static DataflowUserException ThisInputAudienceWillCauseCircularReference()
{
    var ex = new DataflowUserException(Globalization.UserExceptions.Dataflow.ThisInputAudienceWillCauseCircularReference)
    {
        ExceptionCode = "Shared-Dataflow-E93E6189",
        ResourceKey = "ThisInputAudienceWillCauseCircularReference",
        ResourceFileName = "Dataflow",
        ResourceGroupName = "Shared"
    };
    if (!ExceptionExtensions.IsInvariantUICulture(Globalization.UserExceptions.Dataflow.Culture))
    {
        ex.InvariantMessage = Globalization.UserExceptions.Dataflow.ResourceManager.GetString("ThisInputAudienceWillCauseCircularReference", System.Globalization.CultureInfo.InvariantCulture);
    }
    return ex.AddMetadata<DataflowUserException>();
}
    }
}
