/*
 * Builds the user-facing exceptions for the Client.Designer category. Each static factory reads a
 * localized message from the Designer resources and passes it to a constructor. It then stamps the
 * exception with its code and resource coordinates, and, when the UI culture is not invariant,
 * also stores the invariant-culture text for the same key. The three constructors set generic
 * defaults (key DynamicMessage, code ending 0000000), which the named factories overwrite through
 * object initializers, because initializers run after the constructor body. Every factory calls
 * AddMetadata only after these properties hold their final values, then returns the exception
 * without throwing it, so the caller writes the throw.
 */
namespace PelneRex.Client.Exceptions
{
using System;
using System.Resources;
using PelneRex.Client.Exceptions.Globalization;
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

/// <summary>
/// Used to present exceptions thrown back to the user in the Client.Designer category.
/// </summary>
public class DesignerUserException : UserException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DesignerUserException" /> class.
    /// </summary>
    public DesignerUserException()
    {
        // Defaults shared by all three constructors. A factory that leaves them alone, as
        // WithMessage does, reports the generic code Client-Designer-0000000 and the
        // DynamicMessage key, because its text comes from the caller rather than from a named
        // resource entry.
        ResourceFileName = "Designer";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-Designer-0000000";
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DesignerUserException" /> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public DesignerUserException(string message)
        : base(message)
    {
        // These assignments run after the base constructor has finished with the message, so they
        // take precedence over anything the base sets for these four properties. They repeat the
        // parameterless constructor's values and must stay identical to it.
        ResourceFileName = "Designer";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-Designer-0000000";
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DesignerUserException"/> class.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <param name="inner">The inner exception.</param>
    public DesignerUserException(string message, Exception inner)
        : base(message, inner)
    {
        // The inner exception goes to the base together with the message, so the original failure
        // stays reachable beneath this wrapper. Nothing here checks either argument for null. The
        // four defaults are repeated a third time and have to change together with the other two
        // constructors.
        ResourceFileName = "Designer";
        ResourceGroupName = "Client";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Client-Designer-0000000";
    }

    /// <summary>
    /// Create an exception with a dynamic message defined separately.
    /// </summary>
    [ExceptionDisplay(
        "Client-Designer-0000000",
        "0000000",
        "Client",
        "Designer",
        "WithMessage",
        "DesignerUserException")]
    public static DesignerUserException WithMessage(string message)
    {
        // The caller's text is used exactly as given. No resource lookup and no string.Format
        // happen, so braces in the message are not treated as placeholders, and this factory never
        // assigns InvariantMessage.
        var ex = new DesignerUserException(message);
        // AddMetadata runs last, once the properties are final. Here they are still the
        // constructor defaults, for example ExceptionCode "Client-Designer-0000000" and
        // ResourceKey "DynamicMessage".
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Create an exception with a dynamic message defined separately.
    /// </summary>
    public static DesignerUserException WithMessage(
        string message,
        System.Exception exception)
    {
        // Same as the one-argument overload, but the supplied exception is wrapped as the inner
        // exception. Note the argument order: message first, exception second. The named factories
        // below take the exception first or alone.
        var ex = new DesignerUserException(message, exception);
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Connection between two elements could not be made.
    /// </summary>
    [ExceptionDisplay(
        "Client-Designer-E74B3EE3",
        "E74B3EE3",
        "Client",
        "Designer",
        "ConnectionBetweenTwoElementsCouldNotBeMade",
        "DesignerUserException")]
    public static DesignerUserException ConnectionBetweenTwoElementsCouldNotBeMade()
    {
        // The localized text comes from the generated resource property. This factory takes
        // neither an inner exception nor format arguments, so the text becomes the exception's
        // message verbatim.
        var format = UserExceptions.Designer.ConnectionBetweenTwoElementsCouldNotBeMade;
        // The initializer runs after the message constructor and replaces its defaults.
        // ResourceKey changes from "DynamicMessage" to
        // "ConnectionBetweenTwoElementsCouldNotBeMade", and ExceptionCode changes from
        // "Client-Designer-0000000" to "Client-Designer-E74B3EE3", the same code that is the first
        // argument of the ExceptionDisplay attribute above.
        var ex = new DesignerUserException(
            format)
        {
            ExceptionCode = "Client-Designer-E74B3EE3",
            ResourceKey = "ConnectionBetweenTwoElementsCouldNotBeMade",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        // Culture is read on every call, so changing it affects only exceptions created
        // afterwards. A message already built keeps the text it was given. When the Designer
        // resources are set to the invariant UI culture, the second lookup is skipped and
        // InvariantMessage is left as the constructor chain set it.
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            // GetString with the invariant culture resolves against the invariant resources, not
            // against UserExceptions.Designer.Culture. It returns null when the key is absent.
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "ConnectionBetweenTwoElementsCouldNotBeMade", System.Globalization.CultureInfo.InvariantCulture);
        }
        // Called after the optional InvariantMessage assignment, so every property this factory
        // sets already holds its final value when AddMetadata runs.
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Connection between two elements is not valid.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-CAE466F0",
        "CAE466F0",
        "Client",
        "Designer",
        "ConnectionBetweenTwoElementsIsNotValid",
        "DesignerUserException")]
    public static DesignerUserException ConnectionBetweenTwoElementsIsNotValid()
    {
        // Like the factory above, this one takes no inner exception. The resource key, the
        // property read here and the GetString key below must all name the same entry,
        // ConnectionBetweenTwoElementsIsNotValid; otherwise the localized and invariant texts
        // would come from different entries.
        var format = UserExceptions.Designer.ConnectionBetweenTwoElementsIsNotValid;
        // ExceptionCode "Client-Designer-CAE466F0" repeats the attribute's first argument, and its
        // last segment equals the attribute's second argument. Both places must be edited
        // together.
        var ex = new DesignerUserException(
            format)
        {
            ExceptionCode = "Client-Designer-CAE466F0",
            ResourceKey = "ConnectionBetweenTwoElementsIsNotValid",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            // The invariant text is looked up by a string key, not through the generated property.
            // A renamed resource entry therefore shows up only at run time, when GetString returns
            // null and InvariantMessage receives null.
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "ConnectionBetweenTwoElementsIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to add designed element using content provided.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-B3599C88",
        "B3599C88",
        "Client",
        "Designer",
        "FailedToAddDesignedElementUsingContentProvided",
        "DesignerUserException")]
    public static DesignerUserException FailedToAddDesignedElementUsingContentProvided(
        Exception exception)
    {
        // From this factory on, each named factory takes the exception that caused the failure and
        // passes it on as the inner exception, so its type and stack trace stay available beneath
        // the localized message.
        var format = UserExceptions.Designer.FailedToAddDesignedElementUsingContentProvided;
        // The constructor receives the localized text and the caller's exception. The initializer
        // then sets ExceptionCode to Client-Designer-B3599C88 and ResourceKey to
        // FailedToAddDesignedElementUsingContentProvided, overwriting the DynamicMessage defaults.
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-B3599C88",
            ResourceKey = "FailedToAddDesignedElementUsingContentProvided",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        // Under a non-invariant UI culture, the exception ends up holding two texts for one key:
        // Message in the resources' culture and InvariantMessage from the invariant entry. Under
        // the invariant culture it holds only the first.
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToAddDesignedElementUsingContentProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        // Only after this call is the exception complete. The factory returns it unthrown, so a
        // caller typically writes throw
        // DesignerUserException.FailedToAddDesignedElementUsingContentProvided(ex).
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to build up designerdiagram object from canvas.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-CDC67200",
        "CDC67200",
        "Client",
        "Designer",
        "FailedToBuildUpDesignerdiagramObjectFromCanvas",
        "DesignerUserException")]
    public static DesignerUserException FailedToBuildUpDesignerdiagramObjectFromCanvas(
        Exception exception)
    {
        // The key keeps the lower-case spelling Designerdiagram. ResourceManager lookups are
        // case-sensitive unless IgnoreCase is set, so the entry name, this property and the key
        // strings below must match character for character.
        var format = UserExceptions.Designer.FailedToBuildUpDesignerdiagramObjectFromCanvas;
        // ResourceFileName and ResourceGroupName are reassigned to the same values the constructor
        // already set. Each factory therefore lists all four coordinates together with its code in
        // one place.
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-CDC67200",
            ResourceKey = "FailedToBuildUpDesignerdiagramObjectFromCanvas",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            // This is the same key string as ResourceKey above, passed with
            // CultureInfo.InvariantCulture. Editing one without the other would pair this code
            // with a different invariant text.
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToBuildUpDesignerdiagramObjectFromCanvas", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to cascade all elements in designer.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-125A3560",
        "125A3560",
        "Client",
        "Designer",
        "FailedToCascadeAllElementsInDesigner",
        "DesignerUserException")]
    public static DesignerUserException FailedToCascadeAllElementsInDesigner(
        Exception exception)
    {
        // Each call creates a new instance and shares no state with other calls apart from the
        // static Designer resources, so factories can be called repeatedly and independently.
        var format = UserExceptions.Designer.FailedToCascadeAllElementsInDesigner;
        // Code Client-Designer-125A3560 and key FailedToCascadeAllElementsInDesigner replace the
        // defaults. The attribute above lists the same code, its last segment, the group, the file
        // name, this method's name and the class name, in that order.
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-125A3560",
            ResourceKey = "FailedToCascadeAllElementsInDesigner",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToCascadeAllElementsInDesigner", System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata comes after both the initializer and the invariant lookup; moving it earlier
        // would let it run while the properties still hold the constructor defaults.
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to clear canvas.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-E1B956D5",
        "E1B956D5",
        "Client",
        "Designer",
        "FailedToClearCanvas",
        "DesignerUserException")]
    public static DesignerUserException FailedToClearCanvas(
        Exception exception)
    {
        // The property is evaluated once per call, so the message reflects the Designer resource
        // culture at the moment this factory runs, not when the exception is later displayed.
        var format = UserExceptions.Designer.FailedToClearCanvas;
        // A null exception argument is not rejected here; it is handed straight to the constructor
        // and then to the base.
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-E1B956D5",
            ResourceKey = "FailedToClearCanvas",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToClearCanvas", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to clear selected elements on canvas.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-75D51442",
        "75D51442",
        "Client",
        "Designer",
        "FailedToClearSelectedElementsOnCanvas",
        "DesignerUserException")]
    public static DesignerUserException FailedToClearSelectedElementsOnCanvas(
        Exception exception)
    {
        // The factory pattern is identical to the one above: localized text, wrapped inner
        // exception, code Client-Designer-75D51442, key FailedToClearSelectedElementsOnCanvas.
        // Only these three strings and the method name differ between factories.
        var format = UserExceptions.Designer.FailedToClearSelectedElementsOnCanvas;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-75D51442",
            ResourceKey = "FailedToClearSelectedElementsOnCanvas",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        // The check uses the Designer resources' own culture rather than the thread culture, so
        // the invariant copy follows whatever culture those resources are set to.
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToClearSelectedElementsOnCanvas", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to construct designerconnection.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-D061CD5E",
        "D061CD5E",
        "Client",
        "Designer",
        "FailedToConstructDesignerconnection",
        "DesignerUserException")]
    public static DesignerUserException FailedToConstructDesignerconnection(
        Exception exception)
    {
        // The key keeps the spelling Designerconnection. The near-identical factory below adds
        // WithParentAndChildProvided and has its own code, so the two must not be swapped when
        // editing.
        var format = UserExceptions.Designer.FailedToConstructDesignerconnection;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-D061CD5E",
            ResourceKey = "FailedToConstructDesignerconnection",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToConstructDesignerconnection", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to construct designerconnection with parent and child provided.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-A20214C",
        "A20214C",
        "Client",
        "Designer",
        "FailedToConstructDesignerconnectionWithParentAndChildProvided",
        "DesignerUserException")]
    public static DesignerUserException FailedToConstructDesignerconnectionWithParentAndChildProvided(
        Exception exception)
    {
        // The last segment of this code, A20214C, has seven characters. It is copied exactly as
        // written into the attribute and the initializer, and both copies must stay equal.
        var format = UserExceptions.Designer.FailedToConstructDesignerconnectionWithParentAndChildProvided;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-A20214C",
            ResourceKey = "FailedToConstructDesignerconnectionWithParentAndChildProvided",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToConstructDesignerconnectionWithParentAndChildProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to copy designer canvas to clipboard as image.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-A41F3600",
        "A41F3600",
        "Client",
        "Designer",
        "FailedToCopyDesignerCanvasToClipboardAsImage",
        "DesignerUserException")]
    public static DesignerUserException FailedToCopyDesignerCanvasToClipboardAsImage(
        Exception exception)
    {
        // The text describes a clipboard image copy. The factory itself only builds the exception
        // around the caller's failure and does no clipboard work.
        var format = UserExceptions.Designer.FailedToCopyDesignerCanvasToClipboardAsImage;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-A41F3600",
            ResourceKey = "FailedToCopyDesignerCanvasToClipboardAsImage",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        // When the resource culture is invariant, InvariantMessage is not assigned by this
        // factory, because Message already came from that culture.
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToCopyDesignerCanvasToClipboardAsImage", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to copy selected block to clipboard.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-29BBDE98",
        "29BBDE98",
        "Client",
        "Designer",
        "FailedToCopySelectedBlockToClipboard",
        "DesignerUserException")]
    public static DesignerUserException FailedToCopySelectedBlockToClipboard(
        Exception exception)
    {
        // Code Client-Designer-29BBDE98 pairs with key FailedToCopySelectedBlockToClipboard. Any
        // new factory copied from this one needs a fresh code in both the attribute and the
        // initializer.
        var format = UserExceptions.Designer.FailedToCopySelectedBlockToClipboard;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-29BBDE98",
            ResourceKey = "FailedToCopySelectedBlockToClipboard",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToCopySelectedBlockToClipboard", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to determine if object is on designer canvas provided.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-8CC32F5C",
        "8CC32F5C",
        "Client",
        "Designer",
        "FailedToDetermineIfObjectIsOnDesignerCanvasProvided",
        "DesignerUserException")]
    public static DesignerUserException FailedToDetermineIfObjectIsOnDesignerCanvasProvided(
        Exception exception)
    {
        // The message is fixed text with no placeholders, so nothing about the object or canvas
        // the caller checked is carried in it. Such details survive only in the inner exception.
        var format = UserExceptions.Designer.FailedToDetermineIfObjectIsOnDesignerCanvasProvided;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-8CC32F5C",
            ResourceKey = "FailedToDetermineIfObjectIsOnDesignerCanvasProvided",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToDetermineIfObjectIsOnDesignerCanvasProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to determine whether connection is valid.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-526BB4B6",
        "526BB4B6",
        "Client",
        "Designer",
        "FailedToDetermineWhetherConnectionIsValid",
        "DesignerUserException")]
    public static DesignerUserException FailedToDetermineWhetherConnectionIsValid(
        Exception exception)
    {
        // The resource property, ResourceKey and the GetString key all spell
        // FailedToDetermineWhetherConnectionIsValid. This keeps the localized and invariant
        // messages tied to one entry.
        var format = UserExceptions.Designer.FailedToDetermineWhetherConnectionIsValid;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-526BB4B6",
            ResourceKey = "FailedToDetermineWhetherConnectionIsValid",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToDetermineWhetherConnectionIsValid", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to determine whether this element is connected to sink element provided.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-3232BA74",
        "3232BA74",
        "Client",
        "Designer",
        "FailedToDetermineWhetherThisElementIsConnectedToSinkElementProvided",
        "DesignerUserException")]
    public static DesignerUserException FailedToDetermineWhetherThisElementIsConnectedToSinkElementProvided(
        Exception exception)
    {
        // The long key FailedToDetermineWhetherThisElementIsConnectedToSinkElementProvided appears
        // four times in this factory (attribute, property, initializer, GetString), and every
        // occurrence has to change together.
        var format = UserExceptions.Designer.FailedToDetermineWhetherThisElementIsConnectedToSinkElementProvided;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-3232BA74",
            ResourceKey = "FailedToDetermineWhetherThisElementIsConnectedToSinkElementProvided",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToDetermineWhetherThisElementIsConnectedToSinkElementProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to find designer canvas for this connector.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-17EECC46",
        "17EECC46",
        "Client",
        "Designer",
        "FailedToFindDesignerCanvasForThisConnector",
        "DesignerUserException")]
    public static DesignerUserException FailedToFindDesignerCanvasForThisConnector(
        Exception exception)
    {
        // Code Client-Designer-17EECC46. As in every named factory, the group "Client" and file
        // "Designer" are repeated in the initializer and the attribute.
        var format = UserExceptions.Designer.FailedToFindDesignerCanvasForThisConnector;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-17EECC46",
            ResourceKey = "FailedToFindDesignerCanvasForThisConnector",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToFindDesignerCanvasForThisConnector", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to find element that is within distance provided.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-EF299AA5",
        "EF299AA5",
        "Client",
        "Designer",
        "FailedToFindElementThatIsWithinDistanceProvided",
        "DesignerUserException")]
    public static DesignerUserException FailedToFindElementThatIsWithinDistanceProvided(
        Exception exception)
    {
        // Despite the wording about a provided distance, this factory takes no distance argument,
        // and the text is used unformatted.
        var format = UserExceptions.Designer.FailedToFindElementThatIsWithinDistanceProvided;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-EF299AA5",
            ResourceKey = "FailedToFindElementThatIsWithinDistanceProvided",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToFindElementThatIsWithinDistanceProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to force connection between two connectors.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-9057E595",
        "9057E595",
        "Client",
        "Designer",
        "FailedToForceConnectionBetweenTwoConnectors",
        "DesignerUserException")]
    public static DesignerUserException FailedToForceConnectionBetweenTwoConnectors(
        Exception exception)
    {
        // The inner exception is the caller's failure; this wrapper adds the localized text, code
        // Client-Designer-9057E595 and key FailedToForceConnectionBetweenTwoConnectors.
        var format = UserExceptions.Designer.FailedToForceConnectionBetweenTwoConnectors;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-9057E595",
            ResourceKey = "FailedToForceConnectionBetweenTwoConnectors",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToForceConnectionBetweenTwoConnectors", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to get element from object provided.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-DDB33416",
        "DDB33416",
        "Client",
        "Designer",
        "FailedToGetElementFromObjectProvided",
        "DesignerUserException")]
    public static DesignerUserException FailedToGetElementFromObjectProvided(
        Exception exception)
    {
        // The object mentioned in the message is not passed in. Only the causing exception reaches
        // the wrapper.
        var format = UserExceptions.Designer.FailedToGetElementFromObjectProvided;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-DDB33416",
            ResourceKey = "FailedToGetElementFromObjectProvided",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToGetElementFromObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to get extended information about this connector.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-46096FDD",
        "46096FDD",
        "Client",
        "Designer",
        "FailedToGetExtendedInformationAboutThisConnector",
        "DesignerUserException")]
    public static DesignerUserException FailedToGetExtendedInformationAboutThisConnector(
        Exception exception)
    {
        // The invariant lookup below uses the same key. If the invariant resources lack the entry,
        // InvariantMessage becomes null while Message still holds the localized text.
        var format = UserExceptions.Designer.FailedToGetExtendedInformationAboutThisConnector;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-46096FDD",
            ResourceKey = "FailedToGetExtendedInformationAboutThisConnector",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToGetExtendedInformationAboutThisConnector", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to get nearest element to location provided.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-D015D6F3",
        "D015D6F3",
        "Client",
        "Designer",
        "FailedToGetNearestElementToLocationProvided",
        "DesignerUserException")]
    public static DesignerUserException FailedToGetNearestElementToLocationProvided(
        Exception exception)
    {
        // Code Client-Designer-D015D6F3 and key FailedToGetNearestElementToLocationProvided. The
        // location in the wording is not a parameter here.
        var format = UserExceptions.Designer.FailedToGetNearestElementToLocationProvided;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-D015D6F3",
            ResourceKey = "FailedToGetNearestElementToLocationProvided",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToGetNearestElementToLocationProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to handle onafterconnectionadded for sink provided.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-BA3E0C40",
        "BA3E0C40",
        "Client",
        "Designer",
        "FailedToHandleOnafterconnectionaddedForSinkProvided",
        "DesignerUserException")]
    public static DesignerUserException FailedToHandleOnafterconnectionaddedForSinkProvided(
        Exception exception)
    {
        // The keys keep the lower-case Onafterconnectionadded spelling, and the next factory uses
        // Onbeforeconnectionadded. The two differ only in that word and in their codes, BA3E0C40
        // and 15BE34BF.
        var format = UserExceptions.Designer.FailedToHandleOnafterconnectionaddedForSinkProvided;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-BA3E0C40",
            ResourceKey = "FailedToHandleOnafterconnectionaddedForSinkProvided",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToHandleOnafterconnectionaddedForSinkProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to handle onbeforeconnectionadded for sink provided.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-15BE34BF",
        "15BE34BF",
        "Client",
        "Designer",
        "FailedToHandleOnbeforeconnectionaddedForSinkProvided",
        "DesignerUserException")]
    public static DesignerUserException FailedToHandleOnbeforeconnectionaddedForSinkProvided(
        Exception exception)
    {
        // This is the before-added counterpart of the factory above. Swapping the two keys would
        // show the other event's text under this code.
        var format = UserExceptions.Designer.FailedToHandleOnbeforeconnectionaddedForSinkProvided;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-15BE34BF",
            ResourceKey = "FailedToHandleOnbeforeconnectionaddedForSinkProvided",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToHandleOnbeforeconnectionaddedForSinkProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to handle onvisualdragover event on designer canvas.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-61876745",
        "61876745",
        "Client",
        "Designer",
        "FailedToHandleOnvisualdragoverEventOnDesignerCanvas",
        "DesignerUserException")]
    public static DesignerUserException FailedToHandleOnvisualdragoverEventOnDesignerCanvas(
        Exception exception)
    {
        // The Onvisualdragover factory and the Onvisualdrop factory below share their structure.
        // Their codes, 61876745 and B454FB94, are what distinguish them for anyone reading the
        // code or resource key.
        var format = UserExceptions.Designer.FailedToHandleOnvisualdragoverEventOnDesignerCanvas;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-61876745",
            ResourceKey = "FailedToHandleOnvisualdragoverEventOnDesignerCanvas",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToHandleOnvisualdragoverEventOnDesignerCanvas", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to handle onvisualdrop event on designer canvas.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-B454FB94",
        "B454FB94",
        "Client",
        "Designer",
        "FailedToHandleOnvisualdropEventOnDesignerCanvas",
        "DesignerUserException")]
    public static DesignerUserException FailedToHandleOnvisualdropEventOnDesignerCanvas(
        Exception exception)
    {
        // The localized text is taken whole. An exception raised by the drop handler travels only
        // as the inner exception.
        var format = UserExceptions.Designer.FailedToHandleOnvisualdropEventOnDesignerCanvas;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-B454FB94",
            ResourceKey = "FailedToHandleOnvisualdropEventOnDesignerCanvas",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToHandleOnvisualdropEventOnDesignerCanvas", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to link parent and child elements.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-AA5F9A06",
        "AA5F9A06",
        "Client",
        "Designer",
        "FailedToLinkParentAndChildElements",
        "DesignerUserException")]
    public static DesignerUserException FailedToLinkParentAndChildElements(
        Exception exception)
    {
        // Code Client-Designer-AA5F9A06 and key FailedToLinkParentAndChildElements; as elsewhere,
        // the initializer overrides the constructor's DynamicMessage key.
        var format = UserExceptions.Designer.FailedToLinkParentAndChildElements;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-AA5F9A06",
            ResourceKey = "FailedToLinkParentAndChildElements",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToLinkParentAndChildElements", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to paste items from clipboard.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-4BAB15F3",
        "4BAB15F3",
        "Client",
        "Designer",
        "FailedToPasteItemsFromClipboard",
        "DesignerUserException")]
    public static DesignerUserException FailedToPasteItemsFromClipboard(
        Exception exception)
    {
        // Returns a new exception wrapping the paste failure. Reading from the clipboard itself
        // happens elsewhere, in the caller.
        var format = UserExceptions.Designer.FailedToPasteItemsFromClipboard;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-4BAB15F3",
            ResourceKey = "FailedToPasteItemsFromClipboard",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToPasteItemsFromClipboard", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to remove designer connection.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-AE3752D1",
        "AE3752D1",
        "Client",
        "Designer",
        "FailedToRemoveDesignerConnection",
        "DesignerUserException")]
    public static DesignerUserException FailedToRemoveDesignerConnection(
        Exception exception)
    {
        // The invariant message for this key is fetched only under a non-invariant resource
        // culture, so under the invariant culture it is not assigned here.
        var format = UserExceptions.Designer.FailedToRemoveDesignerConnection;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-AE3752D1",
            ResourceKey = "FailedToRemoveDesignerConnection",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToRemoveDesignerConnection", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to remove designer element from canvas.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-60626BBB",
        "60626BBB",
        "Client",
        "Designer",
        "FailedToRemoveDesignerElementFromCanvas",
        "DesignerUserException")]
    public static DesignerUserException FailedToRemoveDesignerElementFromCanvas(
        Exception exception)
    {
        // Code Client-Designer-60626BBB. Removing a connection has its own factory above with code
        // AE3752D1.
        var format = UserExceptions.Designer.FailedToRemoveDesignerElementFromCanvas;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-60626BBB",
            ResourceKey = "FailedToRemoveDesignerElementFromCanvas",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToRemoveDesignerElementFromCanvas", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to search for designer element on canvas that has idesignercontent that supports iserializor with id of.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-A56ACC0D",
        "A56ACC0D",
        "Client",
        "Designer",
        "FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf",
        "DesignerUserException")]
    public static DesignerUserException FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf(
        Exception exception,
        object arg0)
    {
        // This is the only factory here with a format argument. The resource text is a composite
        // format string, and arg0 fills its placeholder, for example {0} becomes the id passed by
        // the caller.
        var format = UserExceptions.Designer.FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf;
        // string.Format with one object argument formats arg0 using the current culture. A null
        // arg0 yields an empty placeholder, and a placeholder index above 0 in the resource text
        // would make string.Format throw FormatException.
        var ex = new DesignerUserException(
            string.Format(format, arg0),
            exception)
        {
            ExceptionCode = "Client-Designer-A56ACC0D",
            ResourceKey = "FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        // The same formatting is repeated for the invariant text so both messages carry the id.
        // Only the format string differs between them.
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            // If GetString returns null because the invariant entry is missing, string.Format
            // receives a null format and throws ArgumentNullException from inside this factory.
            // arg0 is still formatted with the current culture, not the invariant one.
            ex.InvariantMessage = string.Format(UserExceptions.Designer.ResourceManager.GetString(
                "FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        // AddMetadata runs once both formatted texts are in place.
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to update anchor positions for designer connection.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-2A5B3A20",
        "2A5B3A20",
        "Client",
        "Designer",
        "FailedToUpdateAnchorPositionsForDesignerConnection",
        "DesignerUserException")]
    public static DesignerUserException FailedToUpdateAnchorPositionsForDesignerConnection(
        Exception exception)
    {
        // Code Client-Designer-2A5B3A20 and key
        // FailedToUpdateAnchorPositionsForDesignerConnection; the text is used without formatting.
        var format = UserExceptions.Designer.FailedToUpdateAnchorPositionsForDesignerConnection;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-2A5B3A20",
            ResourceKey = "FailedToUpdateAnchorPositionsForDesignerConnection",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToUpdateAnchorPositionsForDesignerConnection", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to update canvas using designer diagram object provided.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-960FF731",
        "960FF731",
        "Client",
        "Designer",
        "FailedToUpdateCanvasUsingDesignerDiagramObjectProvided",
        "DesignerUserException")]
    public static DesignerUserException FailedToUpdateCanvasUsingDesignerDiagramObjectProvided(
        Exception exception)
    {
        // The diagram object in the wording is not a parameter. Only the causing exception is
        // kept.
        var format = UserExceptions.Designer.FailedToUpdateCanvasUsingDesignerDiagramObjectProvided;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-960FF731",
            ResourceKey = "FailedToUpdateCanvasUsingDesignerDiagramObjectProvided",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToUpdateCanvasUsingDesignerDiagramObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Failed to update selection based on rubberbands bounds.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-640EE80A",
        "640EE80A",
        "Client",
        "Designer",
        "FailedToUpdateSelectionBasedOnRubberbandsBounds",
        "DesignerUserException")]
    public static DesignerUserException FailedToUpdateSelectionBasedOnRubberbandsBounds(
        Exception exception)
    {
        // The key spells Rubberbands as one word; it must match the resource entry name exactly
        // for both lookups.
        var format = UserExceptions.Designer.FailedToUpdateSelectionBasedOnRubberbandsBounds;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-640EE80A",
            ResourceKey = "FailedToUpdateSelectionBasedOnRubberbandsBounds",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "FailedToUpdateSelectionBasedOnRubberbandsBounds", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// No content was provided to create new designer element out of.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-8A8697A9",
        "8A8697A9",
        "Client",
        "Designer",
        "NoContentWasProvidedToCreateNewDesignerElementOutOf",
        "DesignerUserException")]
    public static DesignerUserException NoContentWasProvidedToCreateNewDesignerElementOutOf(
        Exception exception)
    {
        // Although the text reports missing content, this factory still requires a causing
        // exception and wraps it. It does not check for null.
        var format = UserExceptions.Designer.NoContentWasProvidedToCreateNewDesignerElementOutOf;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-8A8697A9",
            ResourceKey = "NoContentWasProvidedToCreateNewDesignerElementOutOf",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "NoContentWasProvidedToCreateNewDesignerElementOutOf", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// No neighour corners found.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-7A8D976C",
        "7A8D976C",
        "Client",
        "Designer",
        "NoNeighourCornersFound",
        "DesignerUserException")]
    public static DesignerUserException NoNeighourCornersFound(
        Exception exception)
    {
        // The key keeps the spelling NoNeighourCornersFound, and renaming it means renaming the
        // resource entry as well, since both lookups use this exact string.
        var format = UserExceptions.Designer.NoNeighourCornersFound;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-7A8D976C",
            ResourceKey = "NoNeighourCornersFound",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "NoNeighourCornersFound", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// Only designer elements with content that supports idesignerconent can have attached object.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-727F1C2",
        "727F1C2",
        "Client",
        "Designer",
        "OnlyDesignerElementsWithContentThatSupportsIdesignerconentCanHaveAttachedObject",
        "DesignerUserException")]
    public static DesignerUserException OnlyDesignerElementsWithContentThatSupportsIdesignerconentCanHaveAttachedObject(
        Exception exception)
    {
        // The code's last segment, 727F1C2, has seven characters and is used exactly as written in
        // both the attribute and the initializer. The key keeps the spelling Idesignerconent.
        var format = UserExceptions.Designer.OnlyDesignerElementsWithContentThatSupportsIdesignerconentCanHaveAttachedObject;
        var ex = new DesignerUserException(
            format,
            exception)
        {
            ExceptionCode = "Client-Designer-727F1C2",
            ResourceKey = "OnlyDesignerElementsWithContentThatSupportsIdesignerconentCanHaveAttachedObject",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "OnlyDesignerElementsWithContentThatSupportsIdesignerconentCanHaveAttachedObject", System.Globalization.CultureInfo.InvariantCulture);
        }
        ex.AddMetadata();
        return ex;
    }

    /// <summary>
    /// This connection is not valid.
    /// </summary>
    [ExceptionDisplayAttribute(
        "Client-Designer-58B1BEED",
        "58B1BEED",
        "Client",
        "Designer",
        "ThisConnectionIsNotValid",
        "DesignerUserException")]
    public static DesignerUserException ThisConnectionIsNotValid()
    {
        // Like the first two named factories, this one takes no arguments, so the exception has no
        // inner exception and carries only the localized text and code Client-Designer-58B1BEED.
        var format = UserExceptions.Designer.ThisConnectionIsNotValid;
        // The initializer replaces the constructor's DynamicMessage key and 0000000 code with
        // ThisConnectionIsNotValid and 58B1BEED. The key is distinct from
        // ConnectionBetweenTwoElementsIsNotValid despite the similar wording.
        var ex = new DesignerUserException(
            format)
        {
            ExceptionCode = "Client-Designer-58B1BEED",
            ResourceKey = "ThisConnectionIsNotValid",
            ResourceFileName = "Designer",
            ResourceGroupName = "Client",
        };
        if (!UserExceptions.Designer.Culture.IsInvariantUICulture())
        {
            // This fetches the invariant entry for the same key; it returns null if the invariant
            // resources lack it.
            ex.InvariantMessage = UserExceptions.Designer.ResourceManager.GetString(
                "ThisConnectionIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
        }
        // As in every factory, AddMetadata is the last step before the unthrown exception is
        // returned to the caller.
        ex.AddMetadata();
        return ex;
    }
}
}
