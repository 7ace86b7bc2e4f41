/*
 * Builds the typed errors raised by the client's user-interface controls: one static factory per
 * failure, each returning a ControlPelneRexException. Each factory follows the same path. It reads
 * the localized text from the generated Control resource class and passes that text, plus any
 * caught exception, to a constructor. An object initializer then replaces the constructor's
 * generic code and resource key. When the resource culture is not invariant, the factory adds an
 * invariant-culture copy of the text, and it finishes with AddMetadata. The static Culture of the
 * resource class is the shared state: it decides both the language of Message and whether the
 * invariant copy is fetched. The values in each ExceptionDisplay attribute repeat the ones written
 * into the exception, so the two are kept equal by hand.
 */
namespace PelneRex.Client.Exceptions
{
    using System.Diagnostics.CodeAnalysis;
    using global::PelneRex.Client.Exceptions.Globalization;
    using System;

    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared;
    using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;

    /// <summary>
    /// Holds an error raised by a client control, together with its code, resource key, resource
    /// file and resource group. Those four values and InvariantMessage are not declared here, so
    /// they come from PelneRexException or its bases. Instances are made in two ways. The
    /// constructors apply a generic identity, and the static factories apply a per-error identity.
    /// </summary>
    public class ControlPelneRexException : PelneRexException
    {
        /// <summary>
        /// With no message, System.Exception supplies its own default text. The body then writes
        /// the generic identity, which the other two constructors repeat word for word.
        /// </summary>
        public ControlPelneRexException()
        {
            // Object initializers in the factories run after this body, which is why they can
            // replace the code and key set here. Code that calls new directly keeps these generic
            // values.
            ResourceFileName = "Control";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Control-0000000";
        }

        /// <summary>
        /// Used by the factories that have no caught exception to wrap, so InnerException stays
        /// null. The message must be complete on arrival, because System.Exception gives Message no
        /// setter.
        /// </summary>
        public ControlPelneRexException(string message)
            : base(message)
        {
            // Same generic identity as the parameterless constructor. A bare new
            // ControlPelneRexException(text) therefore still reports Client-Control-0000000 with
            // the DynamicMessage key.
            ResourceFileName = "Control";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Control-0000000";
        }

        /// <summary>
        /// Passes the caught exception to the base, where it becomes InnerException and its stack
        /// trace stays reachable. A null inner is accepted by System.Exception and simply leaves
        /// InnerException empty.
        /// </summary>
        public ControlPelneRexException(string message, global::System.Exception inner)
            : base(message, inner)
        {
            // The generic identity is written in this constructor as well, so none of the three
            // constructors leaves the code, key, file or group unassigned.
            ResourceFileName = "Control";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Control-0000000";
        }

        /// <summary>Generic PelneRex exception with a explicit message.</summary>
        [ExceptionDisplay("Client-Control-0000000", "0000000", "Client", "Control", "WithMessage", "ControlPelneRexException")]
        public static ControlPelneRexException WithMessage(string message) => new ControlPelneRexException(message).AddMetadata();
        /// <summary>
        /// Wraps a caught exception around a caller-supplied message. Like the one-argument
        /// WithMessage, it keeps the generic code and DynamicMessage key and does no resource
        /// lookup or InvariantMessage assignment. Unlike it, this overload carries no
        /// ExceptionDisplay attribute of its own.
        /// </summary>
        public static ControlPelneRexException WithMessage(string message, global::System.Exception exception) => new ControlPelneRexException(message, exception).AddMetadata();

        /// <summary>An error occurred whilst attempting to apply the contents of the specified string as a HTML layout.</summary>
        [ExceptionDisplay("Client-Control-DF2573CE", "DF2573CE", "Client", "Control", "FailedApplyHTMLLayout", "ControlPelneRexException")]
        public static ControlPelneRexException FailedApplyHTMLLayout(global::System.Exception exception)
        {
            // Reads the localized text through the generated resource property, which gives the
            // message in the culture held by PelneRexExceptions.Control.Culture.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedApplyHTMLLayout;
            // The initializer runs after the two-argument constructor, so ExceptionCode and
            // ResourceKey here replace the generic Client-Control-0000000 and DynamicMessage
            // values. ResourceFileName and ResourceGroupName receive the same values the
            // constructor already gave them.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-DF2573CE",
                ResourceKey = "FailedApplyHTMLLayout",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // This factory reaches the resource class through the PelneRexExceptions alias
            // declared in the usings, while the later factories spell out the full namespace; both
            // resolve to the same Globalization class. When the check reports the culture as
            // invariant, InvariantMessage is left as the base class has it.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Control.Culture))
            {
                // GetString asks the ResourceManager for the same key with
                // CultureInfo.InvariantCulture, so the text comes from the neutral resources. A
                // key missing there yields null rather than an exception.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedApplyHTMLLayout", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called only after code, key and invariant text are all assigned. Its
            // return value, not ex itself, is what the factory hands back.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to accept the input from the dialog to insert an inbound message asset.</summary>
        [ExceptionDisplay("Client-Control-D274A4BF", "D274A4BF", "Client", "Control", "FailedToAcceptTheInboundMessageAssetDialog", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToAcceptTheInboundMessageAssetDialog(global::System.Exception exception)
        {
            // The localized text is read before the exception exists because it has to reach the
            // base constructor. The property name matches both the ResourceKey set below and the
            // key passed to GetString.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToAcceptTheInboundMessageAssetDialog;
            // Code Client-Control-D274A4BF matches the first ExceptionDisplay argument, and its
            // suffix D274A4BF matches the second. Changing one without the others leaves the
            // attribute describing a code this factory never sets.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-D274A4BF",
                ResourceKey = "FailedToAcceptTheInboundMessageAssetDialog",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: if Culture holds a non-invariant culture, Message carries the text in that
            // culture and InvariantMessage receives the neutral text for
            // FailedToAcceptTheInboundMessageAssetDialog. If the check reports invariant, only
            // Message is filled here.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToAcceptTheInboundMessageAssetDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Every field is final by this point, so AddMetadata receives the exception with its
            // per-error identity rather than the constructor defaults.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to accept the input from the dialog to insert a parameter attribute asset.</summary>
        [ExceptionDisplay("Client-Control-9A4F671C", "9A4F671C", "Client", "Control", "FailedToAcceptTheParameterAttributeAssetDialog", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToAcceptTheParameterAttributeAssetDialog(global::System.Exception exception)
        {
            // Localized text for FailedToAcceptTheParameterAttributeAssetDialog, read through the
            // same static Culture that the invariant check below consults.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToAcceptTheParameterAttributeAssetDialog;
            // The caught exception becomes InnerException. The initializer then replaces the
            // generic identity with code Client-Control-9A4F671C and the key named after this
            // factory.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-9A4F671C",
                ResourceKey = "FailedToAcceptTheParameterAttributeAssetDialog",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Both this check and the message lookup above read the same static Culture property.
            // If another caller changes it between the two reads, Message and the decision about
            // InvariantMessage can disagree.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                // The key string here must stay identical to ResourceKey. Otherwise
                // InvariantMessage would describe a different entry than the one the exception
                // names.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToAcceptTheParameterAttributeAssetDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to add a new metadata item.</summary>
        [ExceptionDisplay("Client-Control-CC422C08", "CC422C08", "Client", "Control", "FailedToAddANewMetaItem", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToAddANewMetaItem(global::System.Exception exception)
        {
            // Reads the FailedToAddANewMetaItem entry; the property and the GetString key below
            // name the same resource.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToAddANewMetaItem;
            // Code Client-Control-CC422C08 and key FailedToAddANewMetaItem override the
            // constructor's defaults. File Control and group Client are restated with the values
            // the constructor already wrote.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-CC422C08",
                ResourceKey = "FailedToAddANewMetaItem",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Only a non-invariant culture triggers the second lookup; with an invariant culture
            // the single localized read above is the only resource access.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToAddANewMetaItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned through AddMetadata so the caller receives the result of that call with
            // code CC422C08 already in place.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to apply the pre-built HTML layout provided.</summary>
        [ExceptionDisplay("Client-Control-B6945ED5", "B6945ED5", "Client", "Control", "FailedToApplyThePreBuiltLayoutProvided", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToApplyThePreBuiltLayoutProvided(global::System.Exception exception)
        {
            // Text for FailedToApplyThePreBuiltLayoutProvided, fixed at construction because
            // Message cannot be changed on a built exception.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToApplyThePreBuiltLayoutProvided;
            // The identity set here, Client-Control-B6945ED5 with key
            // FailedToApplyThePreBuiltLayoutProvided, is what the ExceptionDisplay attribute above
            // also declares.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-B6945ED5",
                ResourceKey = "FailedToApplyThePreBuiltLayoutProvided",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to an invariant culture the block is skipped, and
            // InvariantMessage keeps whatever PelneRexException gives it by default.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                // Looks up the same key in the neutral resources; a null result is stored as is,
                // with no fallback to the localized text.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToApplyThePreBuiltLayoutProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>An exception occurred whilst attempting to call up the dialog to choose an item from a chooser.</summary>
        [ExceptionDisplay("Client-Control-239083DC", "239083DC", "Client", "Control", "FailedToCallUpChooserDialog", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToCallUpChooserDialog(global::System.Exception exception)
        {
            // Localized text for FailedToCallUpChooserDialog. Its language follows the resource
            // class's Culture rather than any argument, since the factory takes only the caught
            // exception.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToCallUpChooserDialog;
            // Passing exception to the constructor keeps the original failure attached. The code
            // Client-Control-239083DC set afterwards is what distinguishes this error from the
            // generic one.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-239083DC",
                ResourceKey = "FailedToCallUpChooserDialog",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // The invariant copy is needed only when Message is in some other culture, so the
            // lookup is guarded by this check.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToCallUpChooserDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Last step, after the invariant text is assigned, so the metadata call sees a
            // complete exception.
            return ex.AddMetadata();
        }
        /// <summary>An exception occurred whilst attempting to cancel the ongoing delayed search sequence.</summary>
        [ExceptionDisplay("Client-Control-E4D60E3D", "E4D60E3D", "Client", "Control", "FailedToCancelTheDelayedSearch", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToCancelTheDelayedSearch(global::System.Exception exception)
        {
            // Reads FailedToCancelTheDelayedSearch; renaming this resource requires changing the
            // property access, the ResourceKey and the GetString key together.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToCancelTheDelayedSearch;
            // Initializer order matters: because it runs after the constructor body,
            // Client-Control-E4D60E3D wins over Client-Control-0000000.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-E4D60E3D",
                ResourceKey = "FailedToCancelTheDelayedSearch",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: under a non-invariant UI culture, Message holds the localized sentence and
            // InvariantMessage the neutral one for the same key, giving two language versions of
            // one error.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToCancelTheDelayedSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The value returned is AddMetadata's result, typed as ControlPelneRexException.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to change the editor to use rich text mode.</summary>
        [ExceptionDisplay("Client-Control-97824D0E", "97824D0E", "Client", "Control", "FailedToChangeTheEditorToUseRichTextMode", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToChangeTheEditorToUseRichTextMode(global::System.Exception exception)
        {
            // Text for FailedToChangeTheEditorToUseRichTextMode, taken from the generated property
            // rather than from the ResourceManager directly.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToChangeTheEditorToUseRichTextMode;
            // The caught exception rides along as InnerException, and code 97824D0E, prefixed with
            // Client-Control-, identifies the failure.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-97824D0E",
                ResourceKey = "FailedToChangeTheEditorToUseRichTextMode",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // The same check and key pattern as every other factory. Only the key string and code
            // differ from one factory to the next.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                // Uses the invariant culture explicitly, so the result does not depend on the
                // thread's UI culture.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToChangeTheEditorToUseRichTextMode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to check if the current file is dirty before closing the browser tab.</summary>
        [ExceptionDisplay("Client-Control-6C3E6CE3", "6C3E6CE3", "Client", "Control", "FailedToCheckIfTheCurrentFileIsDirty", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToCheckIfTheCurrentFileIsDirty(global::System.Exception exception)
        {
            // Localized text for FailedToCheckIfTheCurrentFileIsDirty, read before construction
            // because it is the constructor's message argument.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToCheckIfTheCurrentFileIsDirty;
            // Code Client-Control-6C3E6CE3 and its suffix in the attribute must stay in step; the
            // resource file and group stay Control and Client.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-6C3E6CE3",
                ResourceKey = "FailedToCheckIfTheCurrentFileIsDirty",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Skipped when the culture is invariant, so a run in the invariant culture never
            // performs the second ResourceManager lookup.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToCheckIfTheCurrentFileIsDirty", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata receives the exception carrying the 6C3E6CE3 code and any invariant
            // text.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to check whether a new child node can be added to the current parent.</summary>
        [ExceptionDisplay("Client-Control-B3FE3283", "B3FE3283", "Client", "Control", "FailedToCheckWhetherANewChildNodeCanBeAdded", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToCheckWhetherANewChildNodeCanBeAdded(global::System.Exception exception)
        {
            // Reads FailedToCheckWhetherANewChildNodeCanBeAdded; its language is decided by the
            // static Culture shared by all factories here.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToCheckWhetherANewChildNodeCanBeAdded;
            // Overrides the generic identity with Client-Control-B3FE3283 while keeping the caught
            // exception as InnerException.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-B3FE3283",
                ResourceKey = "FailedToCheckWhetherANewChildNodeCanBeAdded",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // When this check reports a non-invariant culture, InvariantMessage gets the neutral
            // text for the same key as ResourceKey.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToCheckWhetherANewChildNodeCanBeAdded", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Called after all assignments, so no field changes after AddMetadata runs.
            return ex.AddMetadata();
        }
        /// <summary>An exception occurred whilst attempting to clear the current organisation hierarchy for the control.</summary>
        [ExceptionDisplay("Client-Control-9EBCD96F", "9EBCD96F", "Client", "Control", "FailedToClearTheCurrentOrganisationHierarchyTreeviewSelection", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToClearTheCurrentOrganisationHierarchyTreeviewSelection(global::System.Exception exception)
        {
            // The property, ResourceKey and GetString key all spell
            // FailedToClearTheCurrentOrganisationHierarchyTreeviewSelection, the same name the
            // attribute gives in its fifth argument.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToClearTheCurrentOrganisationHierarchyTreeviewSelection;
            // Code Client-Control-9EBCD96F replaces the constructor default; file and group are
            // restated unchanged.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-9EBCD96F",
                ResourceKey = "FailedToClearTheCurrentOrganisationHierarchyTreeviewSelection",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to a non-invariant culture, two lookups happen, the
            // localized one above and the invariant one inside this block.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToClearTheCurrentOrganisationHierarchyTreeviewSelection", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Hands back AddMetadata's result, carrying code 9EBCD96F.
            return ex.AddMetadata();
        }
        /// <summary>An exception occurred whilst attempting to clear the RSS reader.</summary>
        [ExceptionDisplay("Client-Control-CA859AD7", "CA859AD7", "Client", "Control", "FailedToClearTheRSSReader", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToClearTheRSSReader(global::System.Exception exception)
        {
            // Localized text for FailedToClearTheRSSReader, passed to the two-argument constructor
            // together with the caught exception.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToClearTheRSSReader;
            // Client-Control-CA859AD7 must equal the first ExceptionDisplay argument; the resource
            // key matches the method name.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-CA859AD7",
                ResourceKey = "FailedToClearTheRSSReader",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // The guard keeps InvariantMessage untouched when the culture is invariant.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                // A key missing from the neutral resources gives null here, which is then stored
                // as InvariantMessage.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToClearTheRSSReader", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        /// <summary>An exception occurred whilst attempting to close the popup dialogs open on the page.</summary>
        [ExceptionDisplay("Client-Control-D6188DFE", "D6188DFE", "Client", "Control", "FailedToCloseThePopups", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToCloseThePopups(global::System.Exception exception)
        {
            // Reads FailedToCloseThePopups through the same static Culture that the guard below
            // checks.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToCloseThePopups;
            // The initializer writes code Client-Control-D6188DFE after the constructor has set
            // the generic one, so the per-error code is what remains.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-D6188DFE",
                ResourceKey = "FailedToCloseThePopups",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to an invariant culture, only Message holds text from this
            // factory and InvariantMessage is not assigned.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToCloseThePopups", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The final call returns the exception as processed by AddMetadata.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to query if the embedded item provided can be edited.</summary>
        [ExceptionDisplay("Client-Control-9E85DE61", "9E85DE61", "Client", "Control", "FailedToDetermineIfTheEmbeddedItemProvidedCanBeEdited", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToDetermineIfTheEmbeddedItemProvidedCanBeEdited(global::System.Exception exception)
        {
            // Text for FailedToDetermineIfTheEmbeddedItemProvidedCanBeEdited. Message is fixed
            // from here on, since the base exposes no setter.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToDetermineIfTheEmbeddedItemProvidedCanBeEdited;
            // Carries code Client-Control-9E85DE61 and keeps the caught exception as
            // InnerException.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-9E85DE61",
                ResourceKey = "FailedToDetermineIfTheEmbeddedItemProvidedCanBeEdited",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // When the check reports a non-invariant culture, the neutral text for this key is
            // fetched as well.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToDetermineIfTheEmbeddedItemProvidedCanBeEdited", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs only after code 9E85DE61 and the invariant text are set.
            return ex.AddMetadata();
        }
        /// <summary>An unexpected exception occurred when attempting to edit the currently selected embedded object in the editor.</summary>
        [ExceptionDisplay("Client-Control-9D9616A4", "9D9616A4", "Client", "Control", "FailedToEditTheEmbeddedObject", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToEditTheEmbeddedObject(global::System.Exception exception)
        {
            // Reads FailedToEditTheEmbeddedObject; the ResourceKey below must stay the same string
            // as this property name.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToEditTheEmbeddedObject;
            // Client-Control-9D9616A4 replaces Client-Control-0000000 because initializers run
            // after the constructor.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-9D9616A4",
                ResourceKey = "FailedToEditTheEmbeddedObject",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: if Culture holds a non-invariant culture, InvariantMessage receives the
            // FailedToEditTheEmbeddedObject text from the neutral resources.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToEditTheEmbeddedObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result with the 9D9616A4 identity.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to execute the request search event for the control.</summary>
        [ExceptionDisplay("Client-Control-C3B81A5D", "C3B81A5D", "Client", "Control", "FailedToExecuteTheRequestSearchEvent", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToExecuteTheRequestSearchEvent(global::System.Exception exception)
        {
            // Localized text for FailedToExecuteTheRequestSearchEvent, handed to the constructor
            // along with the caught exception.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToExecuteTheRequestSearchEvent;
            // Code Client-Control-C3B81A5D and its suffix C3B81A5D in the attribute identify this
            // failure; file and group stay Control and Client.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-C3B81A5D",
                ResourceKey = "FailedToExecuteTheRequestSearchEvent",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Skips the second lookup when the culture is invariant, so InvariantMessage is then
            // left unassigned by this factory.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToExecuteTheRequestSearchEvent", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is the last step, applied to the fully assigned exception.
            return ex.AddMetadata();
        }
        /// <summary>An unexpected exception occurred when attempting to get the viewmodel of the item specified.</summary>
        [ExceptionDisplay("Client-Control-9ECAE37B", "9ECAE37B", "Client", "Control", "FailedToFindTheViewmodelForTheSpecifiedItem", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToFindTheViewmodelForTheSpecifiedItem(global::System.Exception exception)
        {
            // Reads FailedToFindTheViewmodelForTheSpecifiedItem through the generated property
            // tied to the shared Culture.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToFindTheViewmodelForTheSpecifiedItem;
            // Sets code Client-Control-9ECAE37B over the constructor's default and keeps the inner
            // exception.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-9ECAE37B",
                ResourceKey = "FailedToFindTheViewmodelForTheSpecifiedItem",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to a non-invariant culture, two texts end up on the
            // exception, one localized and one neutral, both for the key
            // FailedToFindTheViewmodelForTheSpecifiedItem.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToFindTheViewmodelForTheSpecifiedItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Hands back the result of AddMetadata.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to force the refresh of the file approval status for the offer.</summary>
        [ExceptionDisplay("Client-Control-C28F49C6", "C28F49C6", "Client", "Control", "FailedToForceRefreshOfFileApprovalStatus", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToForceRefreshOfFileApprovalStatus(global::System.Exception exception)
        {
            // Text for FailedToForceRefreshOfFileApprovalStatus; the property name, ResourceKey
            // and GetString key all match.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToForceRefreshOfFileApprovalStatus;
            // Code Client-Control-C28F49C6 must match the ExceptionDisplay attribute's first
            // argument.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-C28F49C6",
                ResourceKey = "FailedToForceRefreshOfFileApprovalStatus",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // The invariant copy is filled only on the non-invariant branch; otherwise the base
            // value of InvariantMessage stays.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToForceRefreshOfFileApprovalStatus", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees the C28F49C6 code, not the generic one.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to get a unique URL parameter name.</summary>
        [ExceptionDisplay("Client-Control-F5EC2EC5", "F5EC2EC5", "Client", "Control", "FailedToGetAUniqueURLParameterName", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToGetAUniqueURLParameterName(global::System.Exception exception)
        {
            // Reads FailedToGetAUniqueURLParameterName; this factory takes no arguments beyond the
            // caught exception, so the text is used unformatted.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToGetAUniqueURLParameterName;
            // Overrides the generic identity with Client-Control-F5EC2EC5 and keeps the caught
            // exception as InnerException.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-F5EC2EC5",
                ResourceKey = "FailedToGetAUniqueURLParameterName",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: when the check reports an invariant culture, only one resource read
            // happens, the localized one above.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToGetAUniqueURLParameterName", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the processed exception with code F5EC2EC5.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to handle a changed event on the current database item.</summary>
        [ExceptionDisplay("Client-Control-E8D9F592", "E8D9F592", "Client", "Control", "FailedToHandleChangeInCurrentDatabaseItem", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToHandleChangeInCurrentDatabaseItem(global::System.Exception exception)
        {
            // Localized text for FailedToHandleChangeInCurrentDatabaseItem, fixed at construction.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToHandleChangeInCurrentDatabaseItem;
            // Code Client-Control-E8D9F592 replaces the default because initializers run after the
            // constructor.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-E8D9F592",
                ResourceKey = "FailedToHandleChangeInCurrentDatabaseItem",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Fetches the neutral text only when the check reports a non-invariant culture.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToHandleChangeInCurrentDatabaseItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is applied after every field is set.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to handle a changed event on the current file storage item.</summary>
        [ExceptionDisplay("Client-Control-86E85793", "86E85793", "Client", "Control", "FailedToHandleChangeOfFileStorageItem", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToHandleChangeOfFileStorageItem(global::System.Exception exception)
        {
            // Reads FailedToHandleChangeOfFileStorageItem through the same static Culture used by
            // the guard below.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToHandleChangeOfFileStorageItem;
            // Client-Control-86E85793 and key FailedToHandleChangeOfFileStorageItem are the
            // per-error identity; file and group are restated unchanged.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-86E85793",
                ResourceKey = "FailedToHandleChangeOfFileStorageItem",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to a non-invariant culture, InvariantMessage gets the
            // neutral FailedToHandleChangeOfFileStorageItem text.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToHandleChangeOfFileStorageItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Hands back AddMetadata's result carrying code 86E85793.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to handle a changed event on the selected serializor object on the dialog.</summary>
        [ExceptionDisplay("Client-Control-AD3DAAAC", "AD3DAAAC", "Client", "Control", "FailedToHandleChangeOfSerializorObject", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToHandleChangeOfSerializorObject(global::System.Exception exception)
        {
            // Text for FailedToHandleChangeOfSerializorObject; the spelling of the property must
            // match the ResourceKey and GetString key exactly.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToHandleChangeOfSerializorObject;
            // Code Client-Control-AD3DAAAC overrides the default; the caught exception stays as
            // InnerException.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-AD3DAAAC",
                ResourceKey = "FailedToHandleChangeOfSerializorObject",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // The guard keeps the invariant lookup off when the culture is already invariant.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToHandleChangeOfSerializorObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after the AD3DAAAC code is in place.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to handle the change in the attribute property.</summary>
        [ExceptionDisplay("Client-Control-530FA8E8", "530FA8E8", "Client", "Control", "FailedToHandleTheChangeInTheAttributeProperty", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToHandleTheChangeInTheAttributeProperty(global::System.Exception exception)
        {
            // Reads FailedToHandleTheChangeInTheAttributeProperty before construction, since
            // Message is set only through the constructor.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToHandleTheChangeInTheAttributeProperty;
            // Sets code Client-Control-530FA8E8, which the attribute repeats as its first
            // argument.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-530FA8E8",
                ResourceKey = "FailedToHandleTheChangeInTheAttributeProperty",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: if the check reports a non-invariant culture, the neutral text for
            // FailedToHandleTheChangeInTheAttributeProperty is added as InvariantMessage.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToHandleTheChangeInTheAttributeProperty", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The exception is returned through AddMetadata.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to handle the change in the current file property.</summary>
        [ExceptionDisplay("Client-Control-6EA26527", "6EA26527", "Client", "Control", "FailedToHandleTheChangeInTheCurrentFileProperty", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToHandleTheChangeInTheCurrentFileProperty(global::System.Exception exception)
        {
            // Localized text for FailedToHandleTheChangeInTheCurrentFileProperty, taken in the
            // culture held by the shared resource setting.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToHandleTheChangeInTheCurrentFileProperty;
            // Code Client-Control-6EA26527 replaces Client-Control-0000000; file and group stay
            // Control and Client.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-6EA26527",
                ResourceKey = "FailedToHandleTheChangeInTheCurrentFileProperty",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Only the non-invariant branch does the second lookup.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToHandleTheChangeInTheCurrentFileProperty", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata receives the exception with its final code and key.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to initialize the automatic refresh for the file approval panel.</summary>
        [ExceptionDisplay("Client-Control-243AA43E", "243AA43E", "Client", "Control", "FailedToInitializeAutomaticRefreshForFileApprovalPanel", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToInitializeAutomaticRefreshForFileApprovalPanel(global::System.Exception exception)
        {
            // Reads FailedToInitializeAutomaticRefreshForFileApprovalPanel; the property,
            // ResourceKey and GetString key name the same entry.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToInitializeAutomaticRefreshForFileApprovalPanel;
            // Code Client-Control-243AA43E and the caught exception are attached here.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-243AA43E",
                ResourceKey = "FailedToInitializeAutomaticRefreshForFileApprovalPanel",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to an invariant culture the block is skipped, and
            // InvariantMessage is not touched by this factory.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToInitializeAutomaticRefreshForFileApprovalPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the exception as processed by AddMetadata.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to initialize the content insert plugins which can be chosen.</summary>
        [ExceptionDisplay("Client-Control-29970999", "29970999", "Client", "Control", "FailedToInitializeTheContentInsertPlugins", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToInitializeTheContentInsertPlugins(global::System.Exception exception)
        {
            // Text for FailedToInitializeTheContentInsertPlugins, passed to the constructor with
            // the caught exception.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToInitializeTheContentInsertPlugins;
            // Client-Control-29970999 must equal the attribute's first argument, and 29970999 its
            // second.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-29970999",
                ResourceKey = "FailedToInitializeTheContentInsertPlugins",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Guarded so InvariantMessage is filled only on the non-invariant branch.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToInitializeTheContentInsertPlugins", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is applied last.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to initialize the database objects tree in the browser.</summary>
        [ExceptionDisplay("Client-Control-79511F91", "79511F91", "Client", "Control", "FailedToInitializeTheDatabaseExplorerTree", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToInitializeTheDatabaseExplorerTree(global::System.Exception exception)
        {
            // Reads FailedToInitializeTheDatabaseExplorerTree through the generated property bound
            // to the shared Culture.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToInitializeTheDatabaseExplorerTree;
            // Sets code Client-Control-79511F91 over the constructor default while keeping
            // InnerException.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-79511F91",
                ResourceKey = "FailedToInitializeTheDatabaseExplorerTree",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to a non-invariant culture, InvariantMessage holds the
            // neutral text for FailedToInitializeTheDatabaseExplorerTree.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToInitializeTheDatabaseExplorerTree", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The AddMetadata result, carrying code 79511F91, is returned.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to insert the dropped object provided.</summary>
        [ExceptionDisplay("Client-Control-864FC4BC", "864FC4BC", "Client", "Control", "FailedToInsertTheDroppedObjectProvided", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToInsertTheDroppedObjectProvided(global::System.Exception exception)
        {
            // Localized text for FailedToInsertTheDroppedObjectProvided, fixed at construction.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToInsertTheDroppedObjectProvided;
            // Code Client-Control-864FC4BC replaces the generic value; the resource key matches
            // the method name.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-864FC4BC",
                ResourceKey = "FailedToInsertTheDroppedObjectProvided",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Skips the invariant lookup when the culture is invariant.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToInsertTheDroppedObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees the 864FC4BC identity.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to insert the hyperlink provided into the textbox.</summary>
        [ExceptionDisplay("Client-Control-A999A1C0", "A999A1C0", "Client", "Control", "FailedToInsertTheHyperlinkProvidedIntoTheTextbox", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToInsertTheHyperlinkProvidedIntoTheTextbox(global::System.Exception exception)
        {
            // Reads FailedToInsertTheHyperlinkProvidedIntoTheTextbox; this name appears in four
            // places here and must be changed in all of them together.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToInsertTheHyperlinkProvidedIntoTheTextbox;
            // Client-Control-A999A1C0 replaces the constructor default, and the caught exception
            // becomes InnerException.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-A999A1C0",
                ResourceKey = "FailedToInsertTheHyperlinkProvidedIntoTheTextbox",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: when the check reports a non-invariant culture, two resource reads occur
            // for this key, one per culture.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToInsertTheHyperlinkProvidedIntoTheTextbox", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the processed exception.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to insert the text provided into the textbox.</summary>
        [ExceptionDisplay("Client-Control-9F6A3FE5", "9F6A3FE5", "Client", "Control", "FailedToInsertTheTextProvidedIntoTheTextbox", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToInsertTheTextProvidedIntoTheTextbox(global::System.Exception exception)
        {
            // Text for FailedToInsertTheTextProvidedIntoTheTextbox, taken in the culture set on
            // the resource class.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToInsertTheTextProvidedIntoTheTextbox;
            // Code Client-Control-9F6A3FE5 and key FailedToInsertTheTextProvidedIntoTheTextbox
            // form the per-error identity.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-9F6A3FE5",
                ResourceKey = "FailedToInsertTheTextProvidedIntoTheTextbox",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // The invariant copy is added only when the check reports a non-invariant culture.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToInsertTheTextProvidedIntoTheTextbox", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called after all fields are assigned.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to load the property news feed.</summary>
        [ExceptionDisplay("Client-Control-5F6D2512", "5F6D2512", "Client", "Control", "FailedToLoadTheNewsFeed", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToLoadTheNewsFeed(global::System.Exception exception)
        {
            // Reads FailedToLoadTheNewsFeed; unlike the feed-URL factories further down, the text
            // is used without formatting.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToLoadTheNewsFeed;
            // Sets code Client-Control-5F6D2512 and keeps the caught exception.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-5F6D2512",
                ResourceKey = "FailedToLoadTheNewsFeed",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to an invariant culture, InvariantMessage stays as the
            // base has it and only Message holds the FailedToLoadTheNewsFeed text.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToLoadTheNewsFeed", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns AddMetadata's result.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to load the serializor object provided from the given file.</summary>
        [ExceptionDisplay("Client-Control-694D4C85", "694D4C85", "Client", "Control", "FailedToLoadTheSerializorObjectFromTheFile", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToLoadTheSerializorObjectFromTheFile(global::System.Exception exception)
        {
            // Localized text for FailedToLoadTheSerializorObjectFromTheFile, passed straight to
            // the constructor.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToLoadTheSerializorObjectFromTheFile;
            // Code Client-Control-694D4C85 overrides the default; file and group are restated
            // unchanged.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-694D4C85",
                ResourceKey = "FailedToLoadTheSerializorObjectFromTheFile",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // The neutral lookup happens only on the non-invariant branch.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToLoadTheSerializorObjectFromTheFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata receives the exception with code 694D4C85.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to load the storage item from the ID provided.</summary>
        [ExceptionDisplay("Client-Control-A406EF11", "A406EF11", "Client", "Control", "FailedToLoadTheStorageItemFromTheID", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToLoadTheStorageItemFromTheID(global::System.Exception exception)
        {
            // Reads FailedToLoadTheStorageItemFromTheID through the shared Culture.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToLoadTheStorageItemFromTheID;
            // Client-Control-A406EF11 replaces the generic code; the key matches the property
            // name.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-A406EF11",
                ResourceKey = "FailedToLoadTheStorageItemFromTheID",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to a non-invariant culture, InvariantMessage gets the
            // neutral FailedToLoadTheStorageItemFromTheID text.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToLoadTheStorageItemFromTheID", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned through AddMetadata.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to parse the news feed at the URL provided.</summary>
        [ExceptionDisplay("Client-Control-64B96FAF", "64B96FAF", "Client", "Control", "FailedToParseFeedForUrl", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToParseFeedForUrl(global::System.Exception exception, object arg0)
        {
            // string.Format fills placeholder {0} of the localized text with arg0, using the
            // current culture's formatting because no provider is passed. A null arg0 becomes an
            // empty string, while a text holding {1} or higher would throw FormatException.
            // Example: arg0 = 42 with a text containing {0} yields that text with 42 in place of
            // the placeholder.
            var message = string.Format(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToParseFeedForUrl, arg0);
            // Receives the already formatted text, so the exception's Message includes arg0. Code
            // Client-Control-64B96FAF then replaces the generic code.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-64B96FAF",
                ResourceKey = "FailedToParseFeedForUrl",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // When the check reports a non-invariant culture, the neutral text is formatted with
            // the same arg0, so both messages name the same value.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                // If GetString returns null because the key is missing, string.Format throws
                // ArgumentNullException instead of this exception being returned. The formatting
                // here also uses the current culture, not the invariant one, to render arg0.
                ex.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToParseFeedForUrl", System.Globalization.CultureInfo.InvariantCulture),
                    arg0
                );
            }
            // Returns the exception with both formatted texts, as processed by AddMetadata.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to refresh the HTML template cells under the unique identifier provided.</summary>
        [ExceptionDisplay("Client-Control-35661500", "35661500", "Client", "Control", "FailedToRefreshTheHTMLTemplateCells", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToRefreshTheHTMLTemplateCells(global::System.Exception exception)
        {
            // Localized text for FailedToRefreshTheHTMLTemplateCells. This factory takes no format
            // argument, so the text is used as stored.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToRefreshTheHTMLTemplateCells;
            // Code Client-Control-35661500 replaces the constructor default; the caught exception
            // is kept.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-35661500",
                ResourceKey = "FailedToRefreshTheHTMLTemplateCells",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Fetches the neutral copy only when the check reports a non-invariant culture.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToRefreshTheHTMLTemplateCells", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is applied last.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to refresh the list of HTML layouts available.</summary>
        [ExceptionDisplay("Client-Control-1101A881", "1101A881", "Client", "Control", "FailedToRefreshTheListOfHTMLTemplates", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToRefreshTheListOfHTMLTemplates(global::System.Exception exception)
        {
            // Reads FailedToRefreshTheListOfHTMLTemplates through the generated property.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToRefreshTheListOfHTMLTemplates;
            // Sets code Client-Control-1101A881, which must match the attribute's first argument.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-1101A881",
                ResourceKey = "FailedToRefreshTheListOfHTMLTemplates",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to an invariant culture the block is skipped, leaving one
            // resource read in total.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToRefreshTheListOfHTMLTemplates", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the processed exception.
            return ex.AddMetadata();
        }
        /// <summary>An exception occurred whilst attempting to reloading the search result groups.</summary>
        [ExceptionDisplay("Client-Control-9B0A2B3F", "9B0A2B3F", "Client", "Control", "FailedToReloadTheSearchResultGroups", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToReloadTheSearchResultGroups(global::System.Exception exception)
        {
            // Text for FailedToReloadTheSearchResultGroups, read before construction because
            // Message cannot be set later.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToReloadTheSearchResultGroups;
            // Client-Control-9B0A2B3F replaces the default code, and the caught exception becomes
            // InnerException.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-9B0A2B3F",
                ResourceKey = "FailedToReloadTheSearchResultGroups",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Only the non-invariant branch assigns InvariantMessage.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToReloadTheSearchResultGroups", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees code 9B0A2B3F.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to remove the selected meta items.</summary>
        [ExceptionDisplay("Client-Control-D97134D5", "D97134D5", "Client", "Control", "FailedToRemoveTheSelectedMetaItems", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToRemoveTheSelectedMetaItems(global::System.Exception exception)
        {
            // Reads FailedToRemoveTheSelectedMetaItems in the culture set on the resource class.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToRemoveTheSelectedMetaItems;
            // The per-error identity is code Client-Control-D97134D5 with key
            // FailedToRemoveTheSelectedMetaItems.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-D97134D5",
                ResourceKey = "FailedToRemoveTheSelectedMetaItems",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to a non-invariant culture, InvariantMessage receives the
            // neutral FailedToRemoveTheSelectedMetaItems text.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToRemoveTheSelectedMetaItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned through AddMetadata.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to retrieve the chosen serializor object from the chosen storage item.</summary>
        [ExceptionDisplay("Client-Control-FC0A204B", "FC0A204B", "Client", "Control", "FailedToRetrieveTheChosenSerializorObjectFromTheChosenStorageItem", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToRetrieveTheChosenSerializorObjectFromTheChosenStorageItem(global::System.Exception exception)
        {
            // Localized text for
            // FailedToRetrieveTheChosenSerializorObjectFromTheChosenStorageItem; this long name
            // must match in the property, the ResourceKey and the GetString key.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToRetrieveTheChosenSerializorObjectFromTheChosenStorageItem;
            // Code Client-Control-FC0A204B overrides the default while keeping the inner
            // exception.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-FC0A204B",
                ResourceKey = "FailedToRetrieveTheChosenSerializorObjectFromTheChosenStorageItem",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Skips the invariant lookup when the culture is invariant.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToRetrieveTheChosenSerializorObjectFromTheChosenStorageItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after every field is set.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to retrieve the possible values for the attribute provided.</summary>
        [ExceptionDisplay("Client-Control-3D5E6E59", "3D5E6E59", "Client", "Control", "FailedToRetrieveTheValuesForTheAttribute", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToRetrieveTheValuesForTheAttribute(global::System.Exception exception)
        {
            // Reads FailedToRetrieveTheValuesForTheAttribute through the shared static Culture.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToRetrieveTheValuesForTheAttribute;
            // Sets code Client-Control-3D5E6E59; file Control and group Client are restated.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-3D5E6E59",
                ResourceKey = "FailedToRetrieveTheValuesForTheAttribute",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // The neutral text is fetched only when the check reports a non-invariant culture.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToRetrieveTheValuesForTheAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns AddMetadata's result.
            return ex.AddMetadata();
        }
        /// <summary>An exception occurred whilst attempting to scroll the news feed to the top.</summary>
        [ExceptionDisplay("Client-Control-1FC3D33A", "1FC3D33A", "Client", "Control", "FailedToScrollTheNewsFeedToTheTop", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToScrollTheNewsFeedToTheTop(global::System.Exception exception)
        {
            // Text for FailedToScrollTheNewsFeedToTheTop, passed to the constructor together with
            // the caught exception.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToScrollTheNewsFeedToTheTop;
            // Client-Control-1FC3D33A replaces the generic code because the initializer runs after
            // the constructor.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-1FC3D33A",
                ResourceKey = "FailedToScrollTheNewsFeedToTheTop",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to an invariant culture, only Message holds text set by
            // this factory.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToScrollTheNewsFeedToTheTop", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata receives the 1FC3D33A identity.
            return ex.AddMetadata();
        }
        /// <summary>An unexpected exception occurred when attempting to select the text specified in the texbox.</summary>
        [ExceptionDisplay("Client-Control-829F66E3", "829F66E3", "Client", "Control", "FailedToSelectTheTextProvided", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToSelectTheTextProvided(global::System.Exception exception)
        {
            // Reads FailedToSelectTheTextProvided; the ResourceKey below repeats this name
            // exactly.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToSelectTheTextProvided;
            // Code Client-Control-829F66E3 and the caught exception are attached.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-829F66E3",
                ResourceKey = "FailedToSelectTheTextProvided",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Guards the second lookup so it runs only for a non-invariant culture.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToSelectTheTextProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the processed exception.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to set the chosen attribute on the attribute chooser.</summary>
        [ExceptionDisplay("Client-Control-6634C3A8", "6634C3A8", "Client", "Control", "FailedToSetChosenAttributeOnAttributeChooser", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToSetChosenAttributeOnAttributeChooser(global::System.Exception exception)
        {
            // Localized text for FailedToSetChosenAttributeOnAttributeChooser.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToSetChosenAttributeOnAttributeChooser;
            // Sets Client-Control-6634C3A8, which the attribute repeats as its first argument,
            // with suffix 6634C3A8 as its second.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-6634C3A8",
                ResourceKey = "FailedToSetChosenAttributeOnAttributeChooser",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to a non-invariant culture, InvariantMessage gets the
            // neutral text for FailedToSetChosenAttributeOnAttributeChooser.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToSetChosenAttributeOnAttributeChooser", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to set the checked nodes to sync with the visually selected nodes.</summary>
        [ExceptionDisplay("Client-Control-A6D218A2", "A6D218A2", "Client", "Control", "FailedToSetTheCheckedNodesToSyncWithTheSelectedNodes", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToSetTheCheckedNodesToSyncWithTheSelectedNodes(global::System.Exception exception)
        {
            // Reads FailedToSetTheCheckedNodesToSyncWithTheSelectedNodes in the culture held by
            // the resource class.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToSetTheCheckedNodesToSyncWithTheSelectedNodes;
            // Code Client-Control-A6D218A2 overrides the default; the inner exception is kept.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-A6D218A2",
                ResourceKey = "FailedToSetTheCheckedNodesToSyncWithTheSelectedNodes",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // InvariantMessage is assigned only on the non-invariant branch.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToSetTheCheckedNodesToSyncWithTheSelectedNodes", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned through AddMetadata.
            return ex.AddMetadata();
        }
        /// <summary>An exception occurred whilst attempting to set the preview parameter values on the preview parameters editor control.</summary>
        [ExceptionDisplay("Client-Control-50A3BC49", "50A3BC49", "Client", "Control", "FailedToSetThePreviewParameterValuesOnThePreviewParametersEditor", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToSetThePreviewParameterValuesOnThePreviewParametersEditor(global::System.Exception exception)
        {
            // Text for FailedToSetThePreviewParameterValuesOnThePreviewParametersEditor, fixed at
            // construction.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToSetThePreviewParameterValuesOnThePreviewParametersEditor;
            // The per-error code Client-Control-50A3BC49 replaces Client-Control-0000000.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-50A3BC49",
                ResourceKey = "FailedToSetThePreviewParameterValuesOnThePreviewParametersEditor",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to an invariant culture, the block is skipped and one
            // resource read suffices.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToSetThePreviewParameterValuesOnThePreviewParametersEditor", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees the final 50A3BC49 identity.
            return ex.AddMetadata();
        }
        /// <summary>An exception occurred whilst attempting to set whether overrides are to be shown in this organisation hierarchy treeview control.</summary>
        [ExceptionDisplay("Client-Control-DFE46A78", "DFE46A78", "Client", "Control", "FailedToSetWhetherOverridesAreToBeShownInThisOrgTreeViewControl", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToSetWhetherOverridesAreToBeShownInThisOrgTreeViewControl(global::System.Exception exception)
        {
            // Reads FailedToSetWhetherOverridesAreToBeShownInThisOrgTreeViewControl through the
            // generated property.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToSetWhetherOverridesAreToBeShownInThisOrgTreeViewControl;
            // Sets code Client-Control-DFE46A78 and keeps the caught exception as InnerException.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-DFE46A78",
                ResourceKey = "FailedToSetWhetherOverridesAreToBeShownInThisOrgTreeViewControl",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Only the non-invariant branch adds the neutral text.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToSetWhetherOverridesAreToBeShownInThisOrgTreeViewControl", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns AddMetadata's result.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to show the news feed at the URL provided.</summary>
        [ExceptionDisplay("Client-Control-3E9D4B99", "3E9D4B99", "Client", "Control", "FailedToShowFeedForUrl", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToShowFeedForUrl(global::System.Exception exception, object arg0)
        {
            // Formats the localized FailedToShowFeedForUrl text with arg0. As with
            // FailedToParseFeedForUrl, a null arg0 renders as empty, and current-culture
            // formatting applies because no provider is given.
            var message = string.Format(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToShowFeedForUrl, arg0);
            // The formatted text becomes Message, and code Client-Control-3E9D4B99 replaces the
            // generic code. The caught exception is kept as InnerException.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-3E9D4B99",
                ResourceKey = "FailedToShowFeedForUrl",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: arg0 = 7 with Culture set to a non-invariant culture gives a localized
            // Message and an invariant InvariantMessage, both with 7 in place of {0}.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                // The neutral text is formatted with the same arg0. A null result from GetString
                // makes string.Format throw ArgumentNullException before the exception is
                // returned.
                ex.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToShowFeedForUrl", System.Globalization.CultureInfo.InvariantCulture),
                    arg0
                );
            }
            // Returns the exception with both formatted texts after AddMetadata.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to show the pre-approval popup on submit.</summary>
        [ExceptionDisplay("Client-Control-92465F95", "92465F95", "Client", "Control", "FailedToShowPreApprovalPopup", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToShowPreApprovalPopup(global::System.Exception exception)
        {
            // Localized text for FailedToShowPreApprovalPopup, used without formatting.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToShowPreApprovalPopup;
            // Code Client-Control-92465F95 overrides the constructor default.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-92465F95",
                ResourceKey = "FailedToShowPreApprovalPopup",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Skips the invariant lookup when the culture is invariant.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToShowPreApprovalPopup", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is applied once all fields are set.
            return ex.AddMetadata();
        }
        /// <summary>An unexpected exception occurred when attempting to start loading values using the new search text</summary>
        [ExceptionDisplay("Client-Control-91E9552C", "91E9552C", "Client", "Control", "FailedToStartLoadingValuesUsingTheNewSearchText", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToStartLoadingValuesUsingTheNewSearchText(global::System.Exception exception)
        {
            // Reads FailedToStartLoadingValuesUsingTheNewSearchText in the culture set on the
            // resource class.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToStartLoadingValuesUsingTheNewSearchText;
            // Sets Client-Control-91E9552C and keeps the inner exception.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-91E9552C",
                ResourceKey = "FailedToStartLoadingValuesUsingTheNewSearchText",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to a non-invariant culture, the neutral
            // FailedToStartLoadingValuesUsingTheNewSearchText text becomes InvariantMessage.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToStartLoadingValuesUsingTheNewSearchText", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned through AddMetadata.
            return ex.AddMetadata();
        }
        /// <summary>An exception occurred whilst attempting to start the delayed refresh of the preview for the current file.</summary>
        [ExceptionDisplay("Client-Control-E4D3CF97", "E4D3CF97", "Client", "Control", "FailedToStartTheDelayedPreview", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToStartTheDelayedPreview(global::System.Exception exception)
        {
            // Text for FailedToStartTheDelayedPreview, read before the exception is built.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToStartTheDelayedPreview;
            // Code Client-Control-E4D3CF97 replaces the default; file and group are restated.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-E4D3CF97",
                ResourceKey = "FailedToStartTheDelayedPreview",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Only a non-invariant culture leads to the second lookup.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToStartTheDelayedPreview", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees code E4D3CF97.
            return ex.AddMetadata();
        }
        /// <summary>An exception occurred whilst attempting to start the delayed search sequence using the wait timer.</summary>
        [ExceptionDisplay("Client-Control-C55ED874", "C55ED874", "Client", "Control", "FailedToStartTheDelayedSearchUsingTheWaitTimer", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToStartTheDelayedSearchUsingTheWaitTimer(global::System.Exception exception)
        {
            // Reads FailedToStartTheDelayedSearchUsingTheWaitTimer through the shared static
            // Culture.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToStartTheDelayedSearchUsingTheWaitTimer;
            // Sets code Client-Control-C55ED874, matching the attribute's first argument.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-C55ED874",
                ResourceKey = "FailedToStartTheDelayedSearchUsingTheWaitTimer",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to an invariant culture, InvariantMessage is not assigned
            // here.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToStartTheDelayedSearchUsingTheWaitTimer", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the processed exception.
            return ex.AddMetadata();
        }
        /// <summary>An exception occurred whilst attempting to start the value list asynchronous operation.</summary>
        [ExceptionDisplay("Client-Control-5BB5EACD", "5BB5EACD", "Client", "Control", "FailedToStartTheValueListAsynchronousOperation", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToStartTheValueListAsynchronousOperation(global::System.Exception exception)
        {
            // Localized text for FailedToStartTheValueListAsynchronousOperation.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToStartTheValueListAsynchronousOperation;
            // Code Client-Control-5BB5EACD overrides the default, and the caught exception becomes
            // InnerException.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-5BB5EACD",
                ResourceKey = "FailedToStartTheValueListAsynchronousOperation",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // The neutral copy is added only on the non-invariant branch.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToStartTheValueListAsynchronousOperation", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last.
            return ex.AddMetadata();
        }
        /// <summary>An unexpected exception occurred when attempting to update the chart for the selected attribute.</summary>
        [ExceptionDisplay("Client-Control-B7D6BE8", "B7D6BE8", "Client", "Control", "FailedToUpdateTheChartForTheAttribute", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToUpdateTheChartForTheAttribute(global::System.Exception exception)
        {
            // Reads FailedToUpdateTheChartForTheAttribute through the generated property.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToUpdateTheChartForTheAttribute;
            // Sets Client-Control-B7D6BE8. The attribute repeats this code exactly as written, so
            // the two strings must be compared character for character when either is edited.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-B7D6BE8",
                ResourceKey = "FailedToUpdateTheChartForTheAttribute",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to a non-invariant culture, InvariantMessage gets the
            // neutral FailedToUpdateTheChartForTheAttribute text.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToUpdateTheChartForTheAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned through AddMetadata.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to update the content preview.</summary>
        [ExceptionDisplay("Client-Control-2B8D299B", "2B8D299B", "Client", "Control", "FailedToUpdateTheContentPreview", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToUpdateTheContentPreview(global::System.Exception exception)
        {
            // Text for FailedToUpdateTheContentPreview, fixed at construction.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToUpdateTheContentPreview;
            // Code Client-Control-2B8D299B replaces the generic one; the inner exception is kept.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-2B8D299B",
                ResourceKey = "FailedToUpdateTheContentPreview",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Skips the neutral lookup when the culture is invariant.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToUpdateTheContentPreview", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees the final identity.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to update the history tab.</summary>
        [ExceptionDisplay("Client-Control-44E8C335", "44E8C335", "Client", "Control", "FailedToUpdateTheHistoryTab", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToUpdateTheHistoryTab(global::System.Exception exception)
        {
            // Reads FailedToUpdateTheHistoryTab in the culture held by the resource class.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToUpdateTheHistoryTab;
            // Code Client-Control-44E8C335 and key FailedToUpdateTheHistoryTab override the
            // constructor's values.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-44E8C335",
                ResourceKey = "FailedToUpdateTheHistoryTab",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to an invariant culture, only one resource read happens
            // for this key.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToUpdateTheHistoryTab", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns AddMetadata's result.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to update the list of the checked nodes.</summary>
        [ExceptionDisplay("Client-Control-BD041D3F", "BD041D3F", "Client", "Control", "FailedToUpdateTheListOfCheckedNodes", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToUpdateTheListOfCheckedNodes(global::System.Exception exception)
        {
            // Localized text for FailedToUpdateTheListOfCheckedNodes.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToUpdateTheListOfCheckedNodes;
            // Sets Client-Control-BD041D3F and keeps the caught exception.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-BD041D3F",
                ResourceKey = "FailedToUpdateTheListOfCheckedNodes",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // InvariantMessage is filled only on the non-invariant branch.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToUpdateTheListOfCheckedNodes", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to update the list of options available under the create new button.</summary>
        [ExceptionDisplay("Client-Control-E6A0ABC4", "E6A0ABC4", "Client", "Control", "FailedToUpdateTheListOfOptionsUnderTheCreateNewButton", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToUpdateTheListOfOptionsUnderTheCreateNewButton(global::System.Exception exception)
        {
            // Reads FailedToUpdateTheListOfOptionsUnderTheCreateNewButton through the shared
            // Culture.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToUpdateTheListOfOptionsUnderTheCreateNewButton;
            // Code Client-Control-E6A0ABC4 replaces the default; file and group stay Control and
            // Client.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-E6A0ABC4",
                ResourceKey = "FailedToUpdateTheListOfOptionsUnderTheCreateNewButton",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to a non-invariant culture, both language versions of this
            // entry end up on the exception.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToUpdateTheListOfOptionsUnderTheCreateNewButton", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned through AddMetadata.
            return ex.AddMetadata();
        }
        /// <summary>An unexpected exception occurred while attempting to update the list of visible tables for the currently selected database.</summary>
        [ExceptionDisplay("Client-Control-6EB4996A", "6EB4996A", "Client", "Control", "FailedToUpdateTheListOfVisibleTables", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToUpdateTheListOfVisibleTables(global::System.Exception exception)
        {
            // Text for FailedToUpdateTheListOfVisibleTables, passed to the constructor with the
            // caught exception.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToUpdateTheListOfVisibleTables;
            // Sets Client-Control-6EB4996A, which must match the attribute's first argument.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-6EB4996A",
                ResourceKey = "FailedToUpdateTheListOfVisibleTables",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Only the non-invariant branch performs the second lookup.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToUpdateTheListOfVisibleTables", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata receives code 6EB4996A.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to update the preview, or to preview the current file, using the offer and template ID provided.</summary>
        [ExceptionDisplay("Client-Control-88723B12", "88723B12", "Client", "Control", "FailedToUpdateThePreview", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToUpdateThePreview(global::System.Exception exception)
        {
            // Reads FailedToUpdateThePreview. This key differs from
            // FailedToUpdateThePreviewForTheCurrentFile below, and the two must not be swapped.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToUpdateThePreview;
            // Code Client-Control-88723B12 overrides the default and keeps the inner exception.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-88723B12",
                ResourceKey = "FailedToUpdateThePreview",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to an invariant culture the block is skipped and
            // InvariantMessage is not set here.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToUpdateThePreview", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the processed exception.
            return ex.AddMetadata();
        }
        /// <summary>An error occurred whilst attempting to update the preview for the current file.</summary>
        [ExceptionDisplay("Client-Control-640A01CB", "640A01CB", "Client", "Control", "FailedToUpdateThePreviewForTheCurrentFile", "ControlPelneRexException")]
        public static ControlPelneRexException FailedToUpdateThePreviewForTheCurrentFile(global::System.Exception exception)
        {
            // Localized text for FailedToUpdateThePreviewForTheCurrentFile, distinct from the
            // FailedToUpdateThePreview entry above.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.FailedToUpdateThePreviewForTheCurrentFile;
            // Sets Client-Control-640A01CB; the caught exception stays as InnerException.
            var ex = new ControlPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Control-640A01CB",
                ResourceKey = "FailedToUpdateThePreviewForTheCurrentFile",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // The neutral text is added only when the check reports a non-invariant culture.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("FailedToUpdateThePreviewForTheCurrentFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after all assignments.
            return ex.AddMetadata();
        }
        /// <summary>No parent embedded objects collection was returned from the before copy text content event to attempt to copy content to the clipboard.</summary>
        [ExceptionDisplay("Client-Control-4FD7E241", "4FD7E241", "Client", "Control", "NoParentEmbeddedObjectsCollectionWasReturnedFromTheBeforeCopyTextContentEventToAttemptToCopyContentToTheClipboard", "ControlPelneRexException")]
        public static ControlPelneRexException NoParentEmbeddedObjectsCollectionWasReturnedFromTheBeforeCopyTextContentEventToAttemptToCopyContentToTheClipboard()
        {
            // Reads the localized text for this condition. The factory takes no parameters, so
            // nothing is formatted and no exception is wrapped.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.NoParentEmbeddedObjectsCollectionWasReturnedFromTheBeforeCopyTextContentEventToAttemptToCopyContentToTheClipboard;
            // Uses the one-argument constructor, so InnerException is null. The initializer still
            // replaces the generic identity with Client-Control-4FD7E241.
            var ex = new ControlPelneRexException(message)
            {
                ExceptionCode = "Client-Control-4FD7E241",
                ResourceKey = "NoParentEmbeddedObjectsCollectionWasReturnedFromTheBeforeCopyTextContentEventToAttemptToCopyContentToTheClipboard",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Same invariant-culture guard as the wrapping factories; having no inner exception
            // does not change this step.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                // The long key string must stay identical to the ResourceKey above and to the
                // property name.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("NoParentEmbeddedObjectsCollectionWasReturnedFromTheBeforeCopyTextContentEventToAttemptToCopyContentToTheClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned through AddMetadata with code 4FD7E241.
            return ex.AddMetadata();
        }
        /// <summary>No text content was returned from before paste text content event to paste content into the rich text editor.</summary>
        [ExceptionDisplay("Client-Control-1E5B4947", "1E5B4947", "Client", "Control", "NoTextContentWasReturnedFromBeforePasteTextContentEventToPasteContentIntoTheRichTextEditor", "ControlPelneRexException")]
        public static ControlPelneRexException NoTextContentWasReturnedFromBeforePasteTextContentEventToPasteContentIntoTheRichTextEditor()
        {
            // Text for
            // NoTextContentWasReturnedFromBeforePasteTextContentEventToPasteContentIntoTheRichTextEditor,
            // read with no arguments to format.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.NoTextContentWasReturnedFromBeforePasteTextContentEventToPasteContentIntoTheRichTextEditor;
            // Built without an inner exception. Code Client-Control-1E5B4947 replaces the
            // constructor default.
            var ex = new ControlPelneRexException(message)
            {
                ExceptionCode = "Client-Control-1E5B4947",
                ResourceKey = "NoTextContentWasReturnedFromBeforePasteTextContentEventToPasteContentIntoTheRichTextEditor",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to a non-invariant culture, InvariantMessage gets the
            // neutral text for this key, and InnerException remains null either way.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("NoTextContentWasReturnedFromBeforePasteTextContentEventToPasteContentIntoTheRichTextEditor", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees the final identity.
            return ex.AddMetadata();
        }
        /// <summary>An offer or template with the ID provided could not be found.</summary>
        [ExceptionDisplay("Client-Control-159ABA3", "159ABA3", "Client", "Control", "OfferOrTemplateIDNotFound", "ControlPelneRexException")]
        public static ControlPelneRexException OfferOrTemplateIDNotFound()
        {
            // Reads OfferOrTemplateIDNotFound. No ID is passed in, so the text cannot name the
            // missing one.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.OfferOrTemplateIDNotFound;
            // One-argument constructor, so InnerException is null. Code Client-Control-159ABA3 is
            // the per-error value the attribute repeats exactly.
            var ex = new ControlPelneRexException(message)
            {
                ExceptionCode = "Client-Control-159ABA3",
                ResourceKey = "OfferOrTemplateIDNotFound",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Only a non-invariant culture triggers the neutral lookup.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("OfferOrTemplateIDNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns AddMetadata's result.
            return ex.AddMetadata();
        }
        /// <summary>Only DatabaseTable and DatabaseColumn database items can have their usage list refreshed.</summary>
        [ExceptionDisplay("Client-Control-CA9D9E3B", "CA9D9E3B", "Client", "Control", "OnlyDatabaseTableAndDatabaseColumnDatabaseItemsCanHaveTheirUsageListRefreshed", "ControlPelneRexException")]
        public static ControlPelneRexException OnlyDatabaseTableAndDatabaseColumnDatabaseItemsCanHaveTheirUsageListRefreshed()
        {
            // Localized text for
            // OnlyDatabaseTableAndDatabaseColumnDatabaseItemsCanHaveTheirUsageListRefreshed, used
            // without formatting.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.OnlyDatabaseTableAndDatabaseColumnDatabaseItemsCanHaveTheirUsageListRefreshed;
            // Built with no inner exception. Code Client-Control-CA9D9E3B overrides the default.
            var ex = new ControlPelneRexException(message)
            {
                ExceptionCode = "Client-Control-CA9D9E3B",
                ResourceKey = "OnlyDatabaseTableAndDatabaseColumnDatabaseItemsCanHaveTheirUsageListRefreshed",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to an invariant culture the block is skipped, and the
            // exception carries only Message from this factory.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("OnlyDatabaseTableAndDatabaseColumnDatabaseItemsCanHaveTheirUsageListRefreshed", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last.
            return ex.AddMetadata();
        }
        /// <summary>Plugin designer for type provided could not be found.</summary>
        [ExceptionDisplay("Client-Control-79619C4D", "79619C4D", "Client", "Control", "PluginDesignerForTypeProvidedCouldNotBeFound", "ControlPelneRexException")]
        public static ControlPelneRexException PluginDesignerForTypeProvidedCouldNotBeFound(object arg0)
        {
            // Formats the localized text with arg0 through its ToString. Example: passing
            // typeof(int) renders as System.Int32 in place of {0}, while a null arg0 leaves the
            // placeholder empty.
            var message = string.Format(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.PluginDesignerForTypeProvidedCouldNotBeFound, arg0);
            // No inner exception is wrapped. The formatted text becomes Message, and code
            // Client-Control-79619C4D replaces the generic code.
            var ex = new ControlPelneRexException(message)
            {
                ExceptionCode = "Client-Control-79619C4D",
                ResourceKey = "PluginDesignerForTypeProvidedCouldNotBeFound",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // On the non-invariant branch the neutral text is formatted with the same arg0, so
            // both messages name the same type.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                // A missing neutral entry makes GetString return null, and string.Format then
                // throws ArgumentNullException from inside this factory.
                ex.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("PluginDesignerForTypeProvidedCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture),
                    arg0
                );
            }
            // Returns the exception after AddMetadata.
            return ex.AddMetadata();
        }
        /// <summary>Plugin designer found for type provided does not create IContentInsert instance.</summary>
        [ExceptionDisplay("Client-Control-6C8EAC9C", "6C8EAC9C", "Client", "Control", "PluginDesignerFoundForTypeProvidedDoesNotCreateIcontentinsertInstance", "ControlPelneRexException")]
        public static ControlPelneRexException PluginDesignerFoundForTypeProvidedDoesNotCreateIcontentinsertInstance(object arg0)
        {
            // Same formatting rule as the previous factory: arg0 fills {0} using current-culture
            // formatting, and a text expecting more placeholders would throw FormatException.
            var message = string.Format(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.PluginDesignerFoundForTypeProvidedDoesNotCreateIcontentinsertInstance, arg0);
            // Message already contains arg0. Code Client-Control-6C8EAC9C and the matching key
            // replace the constructor defaults.
            var ex = new ControlPelneRexException(message)
            {
                ExceptionCode = "Client-Control-6C8EAC9C",
                ResourceKey = "PluginDesignerFoundForTypeProvidedDoesNotCreateIcontentinsertInstance",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: arg0 = typeof(string) with Culture set to a non-invariant culture gives two
            // texts, both naming System.String.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                // Formats the neutral text with the same argument; GetString's key must stay equal
                // to ResourceKey.
                ex.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("PluginDesignerFoundForTypeProvidedDoesNotCreateIcontentinsertInstance", System.Globalization.CultureInfo.InvariantCulture),
                    arg0
                );
            }
            // AddMetadata receives the exception with both formatted texts.
            return ex.AddMetadata();
        }
        /// <summary>Template with ID "{0}" could not be found in the offer being previewed.</summary>
        [ExceptionDisplay("Client-Control-B8EDC25", "B8EDC25", "Client", "Control", "TemplateWithIdCouldNotBeFoundInOfferBeingPreviewed", "ControlPelneRexException")]
        public static ControlPelneRexException TemplateWithIdCouldNotBeFoundInOfferBeingPreviewed(object arg0)
        {
            // Formats the localized text with arg0. Example: if the resource text matches the
            // summary, arg0 = 17 gives Template with ID "17" could not be found in the offer being
            // previewed.
            var message = string.Format(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.TemplateWithIdCouldNotBeFoundInOfferBeingPreviewed, arg0);
            // No inner exception. Code Client-Control-B8EDC25 replaces the generic code, and the
            // attribute repeats it exactly.
            var ex = new ControlPelneRexException(message)
            {
                ExceptionCode = "Client-Control-B8EDC25",
                ResourceKey = "TemplateWithIdCouldNotBeFoundInOfferBeingPreviewed",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // On the non-invariant branch the ID is placed into the neutral text too, so both
            // messages carry the same value.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                // Uses current-culture formatting for arg0 even though the text comes from the
                // invariant resources; a null text from GetString leads string.Format to throw.
                ex.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("TemplateWithIdCouldNotBeFoundInOfferBeingPreviewed", System.Globalization.CultureInfo.InvariantCulture),
                    arg0
                );
            }
            // Returned through AddMetadata.
            return ex.AddMetadata();
        }
        /// <summary>The dependent files worker completed but no error information was provided.</summary>
        [ExceptionDisplay("Client-Control-257E3BD8", "257E3BD8", "Client", "Control", "TheDependentFilesWorkerCompletedButNoErrorInformationWasProvided", "ControlPelneRexException")]
        public static ControlPelneRexException TheDependentFilesWorkerCompletedButNoErrorInformationWasProvided()
        {
            // Reads TheDependentFilesWorkerCompletedButNoErrorInformationWasProvided. With no
            // parameters and no inner exception, the text is all the exception carries from this
            // factory.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.TheDependentFilesWorkerCompletedButNoErrorInformationWasProvided;
            // One-argument constructor, so InnerException is null. Code Client-Control-257E3BD8
            // overrides the default.
            var ex = new ControlPelneRexException(message)
            {
                ExceptionCode = "Client-Control-257E3BD8",
                ResourceKey = "TheDependentFilesWorkerCompletedButNoErrorInformationWasProvided",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Only a non-invariant culture leads to the neutral lookup.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("TheDependentFilesWorkerCompletedButNoErrorInformationWasProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is applied last.
            return ex.AddMetadata();
        }
        /// <summary>The load content worker completed but no string or error was returned.</summary>
        [ExceptionDisplay("Client-Control-304681D9", "304681D9", "Client", "Control", "TheLoadContentWorkerCompletedButNoStringOrErrorWasReturned", "ControlPelneRexException")]
        public static ControlPelneRexException TheLoadContentWorkerCompletedButNoStringOrErrorWasReturned()
        {
            // Localized text for TheLoadContentWorkerCompletedButNoStringOrErrorWasReturned, read
            // with nothing to format.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.TheLoadContentWorkerCompletedButNoStringOrErrorWasReturned;
            // Built without an inner exception, with code Client-Control-304681D9 replacing the
            // generic one.
            var ex = new ControlPelneRexException(message)
            {
                ExceptionCode = "Client-Control-304681D9",
                ResourceKey = "TheLoadContentWorkerCompletedButNoStringOrErrorWasReturned",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to a non-invariant culture, InvariantMessage gets the
            // neutral text for this key while InnerException stays null.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("TheLoadContentWorkerCompletedButNoStringOrErrorWasReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns AddMetadata's result.
            return ex.AddMetadata();
        }
        /// <summary>The search worker completed but no paged search result or error was returned.</summary>
        [ExceptionDisplay("Client-Control-F6173E75", "F6173E75", "Client", "Control", "TheSearchWorkerCompletedButNoPagedSearchResultOrErrorWasReturned", "ControlPelneRexException")]
        public static ControlPelneRexException TheSearchWorkerCompletedButNoPagedSearchResultOrErrorWasReturned()
        {
            // Reads TheSearchWorkerCompletedButNoPagedSearchResultOrErrorWasReturned through the
            // generated property bound to the shared Culture.
            var message = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.TheSearchWorkerCompletedButNoPagedSearchResultOrErrorWasReturned;
            // No inner exception. Code Client-Control-F6173E75 and the matching key replace the
            // constructor defaults.
            var ex = new ControlPelneRexException(message)
            {
                ExceptionCode = "Client-Control-F6173E75",
                ResourceKey = "TheSearchWorkerCompletedButNoPagedSearchResultOrErrorWasReturned",
                ResourceFileName = "Control",
                ResourceGroupName = "Client",
            };
            // The neutral copy is fetched only on the non-invariant branch, as in every other
            // factory here.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.Culture))
            {
                // The key string must stay identical to the ResourceKey set above.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Control.ResourceManager.GetString("TheSearchWorkerCompletedButNoPagedSearchResultOrErrorWasReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata sees the final F6173E75 identity, and its result is returned.
            return ex.AddMetadata();
        }
    }
}
