/*
 * Builds NodeManagerException instances whose Message is read from the NodeManager entries of the
 * PelneRexExceptions resource accessor, each tagged with the key, code, resource file name and
 * group name of its entry. Every named factory follows one path: read the text through the
 * accessor, pass any arguments through string.Format, chain the identifying values onto the new
 * exception, add an untranslated InvariantMessage when the accessor's Culture is not invariant,
 * and finish with AddMetadata. The constructors share Init, which supplies the generic
 * DynamicMessage key and code that WithMessage uses for free-form text. All named factories read
 * the same Culture property of the accessor, so its value at the moment of the call decides the
 * language of Message.
 */
namespace PelneRex.Shared.Exceptions;

using System;
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;

/// <summary>
/// Only the static factories call AddMetadata; an exception made with new alone keeps Init's
/// defaults and skips that step.
/// </summary>
public class NodeManagerException : PelneRexException
{
    /// <summary>
    /// C# runs the base constructor before this body, so Init's assignments come after, and
    /// override, anything the base constructor set on these members.
    /// </summary>
    public NodeManagerException()
        : base()
    {
        this.Init();
    }

    /// <summary>
    /// The caller's text becomes Message as given, with no resource lookup, which is why Init tags
    /// it with the DynamicMessage key instead of a named entry.
    /// </summary>
    public NodeManagerException(string message)
        : base(message)
    {
        this.Init();
    }

    /// <summary>
    /// Also keeps inner as InnerException, so the original failure and its stack trace stay
    /// reachable from this one.
    /// </summary>
    public NodeManagerException(string message, Exception inner)
        : base(message, inner)
    {
        this.Init();
    }

    /// <summary>
    /// Gives all three constructors the same defaults; named factories then pass their own key and
    /// code through the With calls, while WithMessage leaves these values in place.
    /// </summary>
    void Init()
    {
        this.ResourceFileName = "NodeManager";
        this.ResourceGroupName = "Shared";
        this.ResourceKey = "DynamicMessage";
        // This string matches the code in the ExceptionDisplay attribute on WithMessage, so the
        // two are changed together.
        this.ExceptionCode = "Shared-NodeManager-0000000";
    }
    
    /// <summary>
    /// The attribute lists the full code, its suffix, the group, the resource file, the factory
    /// name and the exception type, mirroring what Init sets for a message-only exception.
    /// </summary>
    [ExceptionDisplay("Shared-NodeManager-0000000", "0000000", "Shared", "NodeManager", "WithMessage", "NodeManagerException")]
    public static NodeManagerException WithMessage(string message)
        => new NodeManagerException(message).AddMetadata();
    
    /// <summary>
    /// Builds the same generic code as the overload above but keeps exception as InnerException; it
    /// carries no ExceptionDisplay attribute of its own.
    /// </summary>
    public static NodeManagerException WithMessage(string message, Exception exception)
        => new NodeManagerException(message, exception).AddMetadata();

    /// <summary>
    /// Each named factory repeats its code in this attribute and in WithCode, and its key in the
    /// attribute, WithResourceKey, the accessor property and GetString, so renaming or adding an
    /// entry means keeping all of these in step by hand.
    /// </summary>
    [ExceptionDisplay("Shared-NodeManager-64E21E7C", "64E21E7C", "Shared", "NodeManager", "ClientToInstallNotFound", "NodeManagerException")]   
    public static NodeManagerException ClientToInstallNotFound()
    {
        // The message is read through the generated resource accessor, so it follows the culture
        // set on PelneRexExceptions.NodeManager.
        var result = new NodeManagerException(PelneRexExceptions.NodeManager.ClientToInstallNotFound)
            .WithResourceKey("ClientToInstallNotFound")
            .WithCode("Shared-NodeManager-64E21E7C")
            .WithResourceFileName("NodeManager")
            .WithResourceGroupName("Shared");
        // When IsInvariantUICulture reports the accessor's Culture as invariant, the second lookup
        // is skipped and InvariantMessage is left as the base class holds it.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.NodeManager.Culture))
        {
            // GetString is called with the invariant culture, not the accessor's Culture property.
            // That gives the untranslated text used for matching across languages.
            result.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("ClientToInstallNotFound", System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata runs last, after the key, code, names and InvariantMessage have all been set
        // on result.
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-NodeManager-882FD8EA", "882FD8EA", "Shared", "NodeManager", "ClusterNodeNotFoundForServerAndPortWithFormat", "NodeManagerException")]   
    public static NodeManagerException ClusterNodeNotFoundForServerAndPortWithFormat(object arg0, object arg1)
    {
        // With a resource text such as "{0}:{1}" and arguments "db01" and 1433, Message would read
        // "db01:1433"; a null argument formats as an empty string, and a placeholder above {1} in
        // the text makes string.Format throw FormatException.
        var result = new NodeManagerException(string.Format(PelneRexExceptions.NodeManager.ClusterNodeNotFoundForServerAndPortWithFormat, arg0, arg1))
            .WithResourceKey("ClusterNodeNotFoundForServerAndPortWithFormat")
            .WithCode("Shared-NodeManager-882FD8EA")
            .WithResourceFileName("NodeManager")
            .WithResourceGroupName("Shared");
        // Each factory repeats this check against the same shared accessor, so changing its
        // Culture between calls changes which exceptions get an InvariantMessage.
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.NodeManager.Culture))
        {
            // The same arg0 and arg1 fill both texts, so the localized and invariant messages
            // differ only in wording; if the invariant lookup returned null, string.Format would
            // throw ArgumentNullException rather than return the exception.
            result.InvariantMessage = string.Format(PelneRexExceptions.NodeManager.ResourceManager.GetString("ClusterNodeNotFoundForServerAndPortWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-NodeManager-DEDE7796", "DEDE7796", "Shared", "NodeManager", "ClusterNodeNotFoundForServerWithFormat", "NodeManagerException")]   
    public static NodeManagerException ClusterNodeNotFoundForServerWithFormat(object arg0)
    {
        // One-argument entries may use only {0}; arg0 is formatted twice, once for Message and
        // once below for InvariantMessage.
        var result = new NodeManagerException(string.Format(PelneRexExceptions.NodeManager.ClusterNodeNotFoundForServerWithFormat, arg0))
            .WithResourceKey("ClusterNodeNotFoundForServerWithFormat")
            .WithCode("Shared-NodeManager-DEDE7796")
            .WithResourceFileName("NodeManager")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.NodeManager.Culture))
        {
            result.InvariantMessage = string.Format(PelneRexExceptions.NodeManager.ResourceManager.GetString("ClusterNodeNotFoundForServerWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-NodeManager-EA1F1018", "EA1F1018", "Shared", "NodeManager", "DeploymentFileShareCannotBeFound", "NodeManagerException")]   
    public static NodeManagerException DeploymentFileShareCannotBeFound(object arg0)
    {
        // arg0 is typed object, so a value of any type is accepted and formatted through its
        // ToString; a string argument appears in the message unchanged.
        var result = new NodeManagerException(string.Format(PelneRexExceptions.NodeManager.DeploymentFileShareCannotBeFound, arg0))
            .WithResourceKey("DeploymentFileShareCannotBeFound")
            .WithCode("Shared-NodeManager-EA1F1018")
            .WithResourceFileName("NodeManager")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.NodeManager.Culture))
        {
            result.InvariantMessage = string.Format(PelneRexExceptions.NodeManager.ResourceManager.GetString("DeploymentFileShareCannotBeFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-NodeManager-38D2F7B1", "38D2F7B1", "Shared", "NodeManager", "DeploymentFileShareHasNotBeenConfigured", "NodeManagerException")]   
    public static NodeManagerException DeploymentFileShareHasNotBeenConfigured()
    {
        // Entries without arguments use the resource text as Message directly, with no
        // string.Format call, so any braces in that text appear literally.
        var result = new NodeManagerException(PelneRexExceptions.NodeManager.DeploymentFileShareHasNotBeenConfigured)
            .WithResourceKey("DeploymentFileShareHasNotBeenConfigured")
            .WithCode("Shared-NodeManager-38D2F7B1")
            .WithResourceFileName("NodeManager")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.NodeManager.Culture))
        {
            // With no string.Format here, a null from GetString just leaves InvariantMessage null
            // instead of throwing.
            result.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("DeploymentFileShareHasNotBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-NodeManager-D7CE5151", "D7CE5151", "Shared", "NodeManager", "DeploymentInstanceIsNotCurrentlyPaused", "NodeManagerException")]   
    public static NodeManagerException DeploymentInstanceIsNotCurrentlyPaused()
    {
        var result = new NodeManagerException(PelneRexExceptions.NodeManager.DeploymentInstanceIsNotCurrentlyPaused)
            .WithResourceKey("DeploymentInstanceIsNotCurrentlyPaused")
            .WithCode("Shared-NodeManager-D7CE5151")
            .WithResourceFileName("NodeManager")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.NodeManager.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("DeploymentInstanceIsNotCurrentlyPaused", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }
    
    /// <summary>
    /// Nothing here checks that codes are unique or that the attribute's code matches the one
    /// passed to WithCode; both rely on the values being copied correctly.
    /// </summary>
    [ExceptionDisplay("Shared-NodeManager-E6D2C36D", "E6D2C36D", "Shared", "NodeManager", "DeploymentInstanceIsNotFound", "NodeManagerException")]   
    public static NodeManagerException DeploymentInstanceIsNotFound()
    {
        var result = new NodeManagerException(PelneRexExceptions.NodeManager.DeploymentInstanceIsNotFound)
            .WithResourceKey("DeploymentInstanceIsNotFound")
            .WithCode("Shared-NodeManager-E6D2C36D")
            .WithResourceFileName("NodeManager")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.NodeManager.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("DeploymentInstanceIsNotFound", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-NodeManager-36A3C36A", "36A3C36A", "Shared", "NodeManager", "DeploymentWorkerIsCurrentlyBusy", "NodeManagerException")]   
    public static NodeManagerException DeploymentWorkerIsCurrentlyBusy()
    {
        // Every call creates a new exception, so nothing is cached or shared between callers, and
        // the caller throws the returned object itself.
        var result = new NodeManagerException(PelneRexExceptions.NodeManager.DeploymentWorkerIsCurrentlyBusy)
            .WithResourceKey("DeploymentWorkerIsCurrentlyBusy")
            .WithCode("Shared-NodeManager-36A3C36A")
            .WithResourceFileName("NodeManager")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.NodeManager.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("DeploymentWorkerIsCurrentlyBusy", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-NodeManager-48854E31", "48854E31", "Shared", "NodeManager", "DeploymentXMLFileFormatCannotBeFound", "NodeManagerException")]   
    public static NodeManagerException DeploymentXMLFileFormatCannotBeFound(object arg0)
    {
        // The key string passed to WithResourceKey and to GetString must match the accessor
        // property; a mismatch would give Message and InvariantMessage from two different entries.
        var result = new NodeManagerException(string.Format(PelneRexExceptions.NodeManager.DeploymentXMLFileFormatCannotBeFound, arg0))
            .WithResourceKey("DeploymentXMLFileFormatCannotBeFound")
            .WithCode("Shared-NodeManager-48854E31")
            .WithResourceFileName("NodeManager")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.NodeManager.Culture))
        {
            result.InvariantMessage = string.Format(PelneRexExceptions.NodeManager.ResourceManager.GetString("DeploymentXMLFileFormatCannotBeFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-NodeManager-FDF079E9", "FDF079E9", "Shared", "NodeManager", "ElementCannotBeFoundInTheDeploymentXMLWithFormat", "NodeManagerException")]   
    public static NodeManagerException ElementCannotBeFoundInTheDeploymentXMLWithFormat(object arg0)
    {
        var result = new NodeManagerException(string.Format(PelneRexExceptions.NodeManager.ElementCannotBeFoundInTheDeploymentXMLWithFormat, arg0))
            .WithResourceKey("ElementCannotBeFoundInTheDeploymentXMLWithFormat")
            .WithCode("Shared-NodeManager-FDF079E9")
            .WithResourceFileName("NodeManager")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.NodeManager.Culture))
        {
            result.InvariantMessage = string.Format(PelneRexExceptions.NodeManager.ResourceManager.GetString("ElementCannotBeFoundInTheDeploymentXMLWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-NodeManager-6FCF3477", "6FCF3477", "Shared", "NodeManager", "FailedToFindWorkflowAssociationForInteractionWithFormat", "NodeManagerException")]   
    public static NodeManagerException FailedToFindWorkflowAssociationForInteractionWithFormat(object arg0, object arg1)
    {
        // arg0 fills {0} and arg1 fills {1} in both texts, so a translation may move the
        // placeholders without any change to callers.
        var result = new NodeManagerException(string.Format(PelneRexExceptions.NodeManager.FailedToFindWorkflowAssociationForInteractionWithFormat, arg0, arg1))
            .WithResourceKey("FailedToFindWorkflowAssociationForInteractionWithFormat")
            .WithCode("Shared-NodeManager-6FCF3477")
            .WithResourceFileName("NodeManager")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.NodeManager.Culture))
        {
            result.InvariantMessage = string.Format(PelneRexExceptions.NodeManager.ResourceManager.GetString("FailedToFindWorkflowAssociationForInteractionWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-NodeManager-6AF64C19", "6AF64C19", "Shared", "NodeManager", "InstallerIsCurrentlyBusy", "NodeManagerException")]   
    public static NodeManagerException InstallerIsCurrentlyBusy()
    {
        // Parameterless factories give callers no way to add details to Message; extra context has
        // to be logged separately or supplied through WithMessage with the caller's own text.
        var result = new NodeManagerException(PelneRexExceptions.NodeManager.InstallerIsCurrentlyBusy)
            .WithResourceKey("InstallerIsCurrentlyBusy")
            .WithCode("Shared-NodeManager-6AF64C19")
            .WithResourceFileName("NodeManager")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.NodeManager.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("InstallerIsCurrentlyBusy", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-NodeManager-CBD45007", "CBD45007", "Shared", "NodeManager", "NodeEntryNotFound", "NodeManagerException")]   
    public static NodeManagerException NodeEntryNotFound()
    {
        // Init has already set ResourceFileName and ResourceGroupName to these same values, so
        // only the key and code in this chain differ from the defaults.
        var result = new NodeManagerException(PelneRexExceptions.NodeManager.NodeEntryNotFound)
            .WithResourceKey("NodeEntryNotFound")
            .WithCode("Shared-NodeManager-CBD45007")
            .WithResourceFileName("NodeManager")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.NodeManager.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("NodeEntryNotFound", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-NodeManager-EF220A1F", "EF220A1F", "Shared", "NodeManager", "NodeManagerInstanceIsNull", "NodeManagerException")]   
    public static NodeManagerException NodeManagerInstanceIsNull()
    {
        var result = new NodeManagerException(PelneRexExceptions.NodeManager.NodeManagerInstanceIsNull)
            .WithResourceKey("NodeManagerInstanceIsNull")
            .WithCode("Shared-NodeManager-EF220A1F")
            .WithResourceFileName("NodeManager")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.NodeManager.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("NodeManagerInstanceIsNull", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-NodeManager-B1DCF157", "B1DCF157", "Shared", "NodeManager", "OperationalDatabaseTypeFormatIsNotValid", "NodeManagerException")]   
    public static NodeManagerException OperationalDatabaseTypeFormatIsNotValid(object arg0)
    {
        // Whatever is passed as arg0 appears in both Message and InvariantMessage, so it reaches
        // any log that records either.
        var result = new NodeManagerException(string.Format(PelneRexExceptions.NodeManager.OperationalDatabaseTypeFormatIsNotValid, arg0))
            .WithResourceKey("OperationalDatabaseTypeFormatIsNotValid")
            .WithCode("Shared-NodeManager-B1DCF157")
            .WithResourceFileName("NodeManager")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.NodeManager.Culture))
        {
            result.InvariantMessage = string.Format(PelneRexExceptions.NodeManager.ResourceManager.GetString("OperationalDatabaseTypeFormatIsNotValid", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-NodeManager-F879AFB0", "F879AFB0", "Shared", "NodeManager", "OperationalDatabaseTypeHasNotBeenConfigured", "NodeManagerException")]   
    public static NodeManagerException OperationalDatabaseTypeHasNotBeenConfigured()
    {
        // Message is fixed when the exception is created; changing the accessor's Culture
        // afterwards does not change the text of an exception already built.
        var result = new NodeManagerException(PelneRexExceptions.NodeManager.OperationalDatabaseTypeHasNotBeenConfigured)
            .WithResourceKey("OperationalDatabaseTypeHasNotBeenConfigured")
            .WithCode("Shared-NodeManager-F879AFB0")
            .WithResourceFileName("NodeManager")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.NodeManager.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("OperationalDatabaseTypeHasNotBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-NodeManager-61796716", "61796716", "Shared", "NodeManager", "UnableToInstallTheClientAsTheStatusIsNotNotInstalled", "NodeManagerException")]   
    public static NodeManagerException UnableToInstallTheClientAsTheStatusIsNotNotInstalled()
    {
        // The key is used as it stands, including its repeated "Not", in the attribute,
        // WithResourceKey, the accessor and GetString alike.
        var result = new NodeManagerException(PelneRexExceptions.NodeManager.UnableToInstallTheClientAsTheStatusIsNotNotInstalled)
            .WithResourceKey("UnableToInstallTheClientAsTheStatusIsNotNotInstalled")
            .WithCode("Shared-NodeManager-61796716")
            .WithResourceFileName("NodeManager")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.NodeManager.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("UnableToInstallTheClientAsTheStatusIsNotNotInstalled", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-NodeManager-CE32662C", "CE32662C", "Shared", "NodeManager", "UnableToParseTheClusterVersion", "NodeManagerException")]   
    public static NodeManagerException UnableToParseTheClusterVersion()
    {
        var result = new NodeManagerException(PelneRexExceptions.NodeManager.UnableToParseTheClusterVersion)
            .WithResourceKey("UnableToParseTheClusterVersion")
            .WithCode("Shared-NodeManager-CE32662C")
            .WithResourceFileName("NodeManager")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.NodeManager.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("UnableToParseTheClusterVersion", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }
    
    [ExceptionDisplay("Shared-NodeManager-915F64E0", "915F64E0", "Shared", "NodeManager", "UnknownDeploymentOperation", "NodeManagerException")]   
    public static NodeManagerException UnknownDeploymentOperation()
    {
        // Factories appear in alphabetical order of their keys, with this one last.
        var result = new NodeManagerException(PelneRexExceptions.NodeManager.UnknownDeploymentOperation)
            .WithResourceKey("UnknownDeploymentOperation")
            .WithCode("Shared-NodeManager-915F64E0")
            .WithResourceFileName("NodeManager")
            .WithResourceGroupName("Shared");
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.NodeManager.Culture))
        {
            result.InvariantMessage = PelneRexExceptions.NodeManager.ResourceManager.GetString("UnknownDeploymentOperation", System.Globalization.CultureInfo.InvariantCulture);
        }
        return result.AddMetadata();
    }
}
