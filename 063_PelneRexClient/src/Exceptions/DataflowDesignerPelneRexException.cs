/*
 * Builds the exceptions raised by the dataflow designer on the client, each tagged with an
 * exception code and with resource coordinates that locate its message text: file
 * "DataflowDesigner", group "Client", and a key. Every constructor first sets default coordinates.
 * The static factories build on those constructors. Each resource-backed factory reads its text
 * from the PelneRexExceptions.DataflowDesigner resource class, then overrides the code and key in
 * an object initializer. It adds invariant-culture text when the resource culture is not
 * invariant, and returns what AddMetadata gives back. The two WithMessage factories instead keep
 * the caller's text under the generic "DynamicMessage" key and the 0000000 code. Each
 * ExceptionDisplay attribute repeats a factory's code, code suffix, group, file, factory name and
 * class name, so these must change together with the matching initializer.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Localization;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Adds no state of its own. It only fills the code and resource properties inherited from the
    /// base class, so all behaviour comes from which constructor or factory is used.
    /// </summary>
    public class DataflowDesignerPelneRexException : PelneRexException
    {
        /// <summary>
        /// Sets the defaults shared by every instance of this class. The key is "DynamicMessage"
        /// and the code ends in 0000000, which marks an exception whose text is not drawn from a
        /// specific resource entry. The resource factories below replace the code and key right
        /// after this runs.
        /// </summary>
        public DataflowDesignerPelneRexException()
        {
            ResourceFileName = "DataflowDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataflowDesigner-0000000";
        }

        /// <summary>
        /// Passes the given text to the base constructor unchanged. The coordinates are the same
        /// defaults as in the parameterless constructor, so the code alone does not reveal where
        /// the text came from.
        /// </summary>
        public DataflowDesignerPelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "DataflowDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataflowDesigner-0000000";
        }

        /// <summary>
        /// Forwards both the text and the caught exception to the base constructor. Every resource
        /// factory that takes an exception goes through this overload, so its cause is handed on in
        /// the same way.
        /// </summary>
        public DataflowDesignerPelneRexException(string message, System.Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "DataflowDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataflowDesigner-0000000";
        }

        /// <summary>
        /// The first attribute argument is the third, fourth and second arguments joined by hyphens
        /// ("Client" + "DataflowDesigner" + "0000000"), and it equals the ExceptionCode the
        /// constructor sets. Keep that equality when editing any of these attributes.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-0000000", "0000000", "Client", "DataflowDesigner", "WithMessage", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException WithMessage(string message)
        {
            // The factory returns what AddMetadata returns, not the bare new instance. Every
            // factory in this class ends this way, so any step AddMetadata performs applies
            // uniformly.
            return new DataflowDesignerPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Does the same as the single-argument WithMessage and also forwards the caught exception.
        /// It keeps the generic key and the 0000000 code, since no initializer overrides them.
        /// </summary>
        public static DataflowDesignerPelneRexException WithMessage(string message, System.Exception exception)
        {
            return new DataflowDesignerPelneRexException(message, exception).AddMetadata();
        }
    
        /// <summary>
        /// This is the only resource-backed factory that takes no exception. It reports a condition
        /// found by a check rather than a failure that was caught, so the one-argument constructor
        /// is used and no inner exception is passed.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-8DEB8AA6", "8DEB8AA6", "Client", "DataflowDesigner", "CurrentBlockIsNotOfSupportedType", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException CurrentBlockIsNotOfSupportedType()
        {
            // The property returns the text for the resource class's current culture at the moment
            // of the call. The exception message therefore follows whatever culture is in effect
            // when the factory runs, not when the exception is later shown.
            var str = PelneRexExceptions.DataflowDesigner.CurrentBlockIsNotOfSupportedType;
            // The object initializer runs after the constructor body. Trace: the constructor sets
            // the key to "DynamicMessage" and the code to "Client-DataflowDesigner-0000000". The
            // initializer then replaces them with "CurrentBlockIsNotOfSupportedType" and
            // "Client-DataflowDesigner-8DEB8AA6". The file and group assignments only repeat the
            // constructor's values.
            var e = new DataflowDesignerPelneRexException(str)
            {
                ExceptionCode = "Client-DataflowDesigner-8DEB8AA6",
                ResourceKey = "CurrentBlockIsNotOfSupportedType",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            // The invariant text is fetched only when it can differ from str. When the resource
            // culture is invariant, the branch is skipped and InvariantMessage keeps whatever
            // value the base class gives it.
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture looks up the neutral
                // resources under this exact key string. The literal must match the resource
                // property read at the top of the method; a key that is not found yields null
                // here.
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("CurrentBlockIsNotOfSupportedType", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The code, key, coordinates and optional invariant text are all set before
            // AddMetadata is called, so whatever it records sees the final values.
            return e.AddMetadata();
        }
    
        /// <summary>
        /// Wraps an exception caught while accepting a dropped object. The message comes from the
        /// resource entry and the caught exception goes to the two-argument constructor. Result:
        /// code Client-DataflowDesigner-81FE8A15, key FailedToAcceptDroppedObject.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-81FE8A15", "81FE8A15", "Client", "DataflowDesigner", "FailedToAcceptDroppedObject", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToAcceptDroppedObject(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToAcceptDroppedObject;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-81FE8A15",
                ResourceKey = "FailedToAcceptDroppedObject",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToAcceptDroppedObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// Reports a failed attempt to add a connection from a process block to a sink block. The
        /// suffix C4898BC6 appears in the attribute's second argument, inside its first argument
        /// and in the initializer's code. Changing one copy without the others makes the display
        /// entry disagree with the code actually thrown.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-C4898BC6", "C4898BC6", "Client", "DataflowDesigner", "FailedToAddConnectionFromThisProcessBlockToSinkBlock", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToAddConnectionFromThisProcessBlockToSinkBlock(System.Exception exception)
        {
            // The resource property and the GetString key below are the same identifier,
            // FailedToAddConnectionFromThisProcessBlockToSinkBlock. This ties the localized and
            // invariant texts to one resource entry.
            var str = PelneRexExceptions.DataflowDesigner.FailedToAddConnectionFromThisProcessBlockToSinkBlock;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-C4898BC6",
                ResourceKey = "FailedToAddConnectionFromThisProcessBlockToSinkBlock",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToAddConnectionFromThisProcessBlockToSinkBlock", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// This factory is paired with the next one, which differs only in the dropped item: a
        /// realtime decision here, a selection rule there. Each has its own code (44B93A24 versus
        /// 1F3C37C9) and key, so the two check failures can be told apart.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-44B93A24", "44B93A24", "Client", "DataflowDesigner", "FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedRealtimeDecision", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedRealtimeDecision(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedRealtimeDecision;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-44B93A24",
                ResourceKey = "FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedRealtimeDecision",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedRealtimeDecision", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// Same shape as the realtime-decision variant, but its key is
        /// FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedSelectionRule. Passing the wrong
        /// one of the pair would report the other failure's code.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-1F3C37C9", "1F3C37C9", "Client", "DataflowDesigner", "FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedSelectionRule", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedSelectionRule(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedSelectionRule;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-1F3C37C9",
                ResourceKey = "FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedSelectionRule",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToCheckWhetherSuppressionsPanelCanAcceptDroppedSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// Wraps a failure to clear the metadata editor under code 8F06E49D. The caught exception
        /// is forwarded unchanged, and only the message and coordinates are supplied here.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-8F06E49D", "8F06E49D", "Client", "DataflowDesigner", "FailedToClearMetadataEditor", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToClearMetadataEditor(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToClearMetadataEditor;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-8F06E49D",
                ResourceKey = "FailedToClearMetadataEditor",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            // Example: if the resource class's culture is fr-FR, str holds the fr-FR lookup result
            // and InvariantMessage receives the neutral text for FailedToClearMetadataEditor. With
            // the invariant culture, this branch does nothing.
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToClearMetadataEditor", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// Wraps a failure while editing the selected data process bands. The result carries code
        /// Client-DataflowDesigner-BE5C16C8 and key FailedToEditSelectedDataProcessBands, and its
        /// message is read before construction, as in every resource factory here.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-BE5C16C8", "BE5C16C8", "Client", "DataflowDesigner", "FailedToEditSelectedDataProcessBands", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToEditSelectedDataProcessBands(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToEditSelectedDataProcessBands;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-BE5C16C8",
                ResourceKey = "FailedToEditSelectedDataProcessBands",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToEditSelectedDataProcessBands", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// Wraps a failure to initialize the audience block builder for the block provided. The
        /// attribute's fifth argument, the factory name, equals the ResourceKey set below, and that
        /// equality holds for every resource factory in this class.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-FCA44801", "FCA44801", "Client", "DataflowDesigner", "FailedToInitializeAudienceBlockBuilderToConfigureBlockProvided", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToInitializeAudienceBlockBuilderToConfigureBlockProvided(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToInitializeAudienceBlockBuilderToConfigureBlockProvided;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-FCA44801",
                ResourceKey = "FailedToInitializeAudienceBlockBuilderToConfigureBlockProvided",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToInitializeAudienceBlockBuilderToConfigureBlockProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// Wraps a failure to populate the list of available data process projects, with code
        /// suffix B678940D. Only the caught exception varies between calls; code, key and resource
        /// coordinates are fixed literals.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-B678940D", "B678940D", "Client", "DataflowDesigner", "FailedToPopulateListOfAvailableDataProcessProjects", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToPopulateListOfAvailableDataProcessProjects(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToPopulateListOfAvailableDataProcessProjects;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-B678940D",
                ResourceKey = "FailedToPopulateListOfAvailableDataProcessProjects",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToPopulateListOfAvailableDataProcessProjects", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// Counterpart of the add-connection factory, for removing a connection from a process
        /// block to a sink block. Its separate code, 28767653, keeps a failed removal distinct from
        /// a failed add (C4898BC6).
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-28767653", "28767653", "Client", "DataflowDesigner", "FailedToRemoveConnectionFromThisProcessBlockToSinkBlock", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToRemoveConnectionFromThisProcessBlockToSinkBlock(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToRemoveConnectionFromThisProcessBlockToSinkBlock;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-28767653",
                ResourceKey = "FailedToRemoveConnectionFromThisProcessBlockToSinkBlock",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToRemoveConnectionFromThisProcessBlockToSinkBlock", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// Wraps a failure to remove a process block, under code F3A0CF3C. This is a different
        /// failure from the connection-removal factory just above, with its own resource entry
        /// FailedToRemoveProcessBlock.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-F3A0CF3C", "F3A0CF3C", "Client", "DataflowDesigner", "FailedToRemoveProcessBlock", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToRemoveProcessBlock(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToRemoveProcessBlock;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-F3A0CF3C",
                ResourceKey = "FailedToRemoveProcessBlock",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToRemoveProcessBlock", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// Wraps a failure while running the creation animation on a process block panel. It yields
        /// code Client-DataflowDesigner-155D2FA7, and the caught exception is forwarded, not
        /// replaced.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-155D2FA7", "155D2FA7", "Client", "DataflowDesigner", "FailedToRunCreationAnimationOnProcessBlockPanel", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToRunCreationAnimationOnProcessBlockPanel(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToRunCreationAnimationOnProcessBlockPanel;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-155D2FA7",
                ResourceKey = "FailedToRunCreationAnimationOnProcessBlockPanel",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToRunCreationAnimationOnProcessBlockPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// This is the first of three metadata-editor factories. The configured target differs
        /// between them: placeholder attributes for a dataflow activity here (645A0407),
        /// placeholder attributes for an audience next (BDA44835), and provided metadata after that
        /// (3169B48C).
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-645A0407", "645A0407", "Client", "DataflowDesigner", "FailedToShowMetadataEditorToConfigurePlaceholderAttributesForDataflowActivityProvided", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToShowMetadataEditorToConfigurePlaceholderAttributesForDataflowActivityProvided(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToShowMetadataEditorToConfigurePlaceholderAttributesForDataflowActivityProvided;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-645A0407",
                ResourceKey = "FailedToShowMetadataEditorToConfigurePlaceholderAttributesForDataflowActivityProvided",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToShowMetadataEditorToConfigurePlaceholderAttributesForDataflowActivityProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// Its key ends in ForTheAudienceProvided while the previous one ends in
        /// ForDataflowActivityProvided. Both key strings are long and nearly identical, so the
        /// GetString literal must be copied exactly from the resource property.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-BDA44835", "BDA44835", "Client", "DataflowDesigner", "FailedToShowMetadataEditorToConfigurePlaceholderAttributesForTheAudienceProvided", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToShowMetadataEditorToConfigurePlaceholderAttributesForTheAudienceProvided(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToShowMetadataEditorToConfigurePlaceholderAttributesForTheAudienceProvided;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-BDA44835",
                ResourceKey = "FailedToShowMetadataEditorToConfigurePlaceholderAttributesForTheAudienceProvided",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToShowMetadataEditorToConfigurePlaceholderAttributesForTheAudienceProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// The third metadata-editor factory, with key
        /// FailedToShowMetadataEditorToConfigureProvidedMetadata and code suffix 3169B48C. Unlike
        /// the two before it, it names no placeholder attributes.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-3169B48C", "3169B48C", "Client", "DataflowDesigner", "FailedToShowMetadataEditorToConfigureProvidedMetadata", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToShowMetadataEditorToConfigureProvidedMetadata(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToShowMetadataEditorToConfigureProvidedMetadata;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-3169B48C",
                ResourceKey = "FailedToShowMetadataEditorToConfigureProvidedMetadata",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToShowMetadataEditorToConfigureProvidedMetadata", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// Wraps a failure to update the header title, giving code
        /// Client-DataflowDesigner-9467C67C. The same four assignments as every other factory
        /// follow, and only the code and key differ from the constructor defaults.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-9467C67C", "9467C67C", "Client", "DataflowDesigner", "FailedToUpdateHeaderTitle", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToUpdateHeaderTitle(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToUpdateHeaderTitle;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-9467C67C",
                ResourceKey = "FailedToUpdateHeaderTitle",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToUpdateHeaderTitle", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// Wraps a failure updating the input tab for the current block, under code FE6781EB. Two
        /// later factories cover output tabs with different codes.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-FE6781EB", "FE6781EB", "Client", "DataflowDesigner", "FailedToUpdateInputTabForCurrentBlock", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToUpdateInputTabForCurrentBlock(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToUpdateInputTabForCurrentBlock;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-FE6781EB",
                ResourceKey = "FailedToUpdateInputTabForCurrentBlock",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToUpdateInputTabForCurrentBlock", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// Wraps a failure updating the metadata edit list, giving code CD940FDA and key
        /// FailedToUpdateMetadataEditList.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-CD940FDA", "CD940FDA", "Client", "DataflowDesigner", "FailedToUpdateMetadataEditList", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToUpdateMetadataEditList(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToUpdateMetadataEditList;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-CD940FDA",
                ResourceKey = "FailedToUpdateMetadataEditList",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToUpdateMetadataEditList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// Note the plural "Outputs". This factory and the next differ by one letter in name and
        /// key but carry different codes (DBCF1329 here, 17050052 next), so picking the wrong one
        /// reports the other code.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-DBCF1329", "DBCF1329", "Client", "DataflowDesigner", "FailedToUpdateOutputsTabForCurrentBlock", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToUpdateOutputsTabForCurrentBlock(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToUpdateOutputsTabForCurrentBlock;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-DBCF1329",
                ResourceKey = "FailedToUpdateOutputsTabForCurrentBlock",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToUpdateOutputsTabForCurrentBlock", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// The singular "Output" variant, code Client-DataflowDesigner-17050052. Its resource
        /// property, ResourceKey and GetString literal all use the singular spelling.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-17050052", "17050052", "Client", "DataflowDesigner", "FailedToUpdateOutputTabForCurrentBlock", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToUpdateOutputTabForCurrentBlock(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToUpdateOutputTabForCurrentBlock;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-17050052",
                ResourceKey = "FailedToUpdateOutputTabForCurrentBlock",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToUpdateOutputTabForCurrentBlock", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// Wraps a failure to update the sink label after a connection has been added to the
        /// designer element, under code DE493348. The next factory covers a sink label update on a
        /// process block panel with its own code.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-DE493348", "DE493348", "Client", "DataflowDesigner", "FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-DE493348",
                ResourceKey = "FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// Wraps a failure to update the sink label for a process block panel, giving code
        /// Client-DataflowDesigner-482F119D and key
        /// FailedToUpdateSinkLabelForThisProcessBlockPanel.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-482F119D", "482F119D", "Client", "DataflowDesigner", "FailedToUpdateSinkLabelForThisProcessBlockPanel", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToUpdateSinkLabelForThisProcessBlockPanel(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToUpdateSinkLabelForThisProcessBlockPanel;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-482F119D",
                ResourceKey = "FailedToUpdateSinkLabelForThisProcessBlockPanel",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToUpdateSinkLabelForThisProcessBlockPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    
        /// <summary>
        /// Wraps a failure to update the tabs on the process block builder, under code 7D435071.
        /// The factory name, resource property, ResourceKey and GetString literal repeat the same
        /// identifier letter for letter, and the lookup matches that exact string.
        /// </summary>
        [ExceptionDisplay("Client-DataflowDesigner-7D435071", "7D435071", "Client", "DataflowDesigner", "FailedToUpdateTabsOnProcessBlockBuilderForDataProcesBlock", "DataflowDesignerPelneRexException")]
        public static DataflowDesignerPelneRexException FailedToUpdateTabsOnProcessBlockBuilderForDataProcesBlock(System.Exception exception)
        {
            var str = PelneRexExceptions.DataflowDesigner.FailedToUpdateTabsOnProcessBlockBuilderForDataProcesBlock;
            var e = new DataflowDesignerPelneRexException(str, exception)
            {
                ExceptionCode = "Client-DataflowDesigner-7D435071",
                ResourceKey = "FailedToUpdateTabsOnProcessBlockBuilderForDataProcesBlock",
                ResourceFileName = "DataflowDesigner",
                ResourceGroupName = "Client",
            };
            if (!PelneRexExceptions.DataflowDesigner.Culture.IsInvariantUICulture())
            {
                // As in every factory here, the invariant lookup uses the same key as the
                // localized property. This keeps InvariantMessage and the exception's message as
                // two cultures of one resource entry.
                e.InvariantMessage = PelneRexExceptions.DataflowDesigner.ResourceManager.GetString("FailedToUpdateTabsOnProcessBlockBuilderForDataProcesBlock", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }
    }
}
