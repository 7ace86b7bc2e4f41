namespace PelneRex.Client.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Designer {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Designer() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Designer", typeof(Designer).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add The Designed Element Using The Content Provided {0}.
        /// </summary>
        internal static string FailedToAddTheDesignedElementUsingTheContentProvided {
            get {
                return ResourceManager.GetString("FailedToAddTheDesignedElementUsingTheContentProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Bring The Selected Designer Elements Forward {0}.
        /// </summary>
        internal static string FailedToBringTheSelectedDesignerElementsForward {
            get {
                return ResourceManager.GetString("FailedToBringTheSelectedDesignerElementsForward", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Build Up The Designer Diagram Object From The Canvas {0}.
        /// </summary>
        internal static string FailedToBuildUpTheDesignerDiagramObjectFromTheCanvas {
            get {
                return ResourceManager.GetString("FailedToBuildUpTheDesignerDiagramObjectFromTheCanvas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Clear The Canvas {0}.
        /// </summary>
        internal static string FailedToClearTheCanvas {
            get {
                return ResourceManager.GetString("FailedToClearTheCanvas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Clear The Selected Elements On The Canvas {0}.
        /// </summary>
        internal static string FailedToClearTheSelectedElementsOnTheCanvas {
            get {
                return ResourceManager.GetString("FailedToClearTheSelectedElementsOnTheCanvas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Construct The Designer Connection {0}.
        /// </summary>
        internal static string FailedToConstructTheDesignerConnection {
            get {
                return ResourceManager.GetString("FailedToConstructTheDesignerConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Construct The Designer Connection With The Parent And Child Provided {0}.
        /// </summary>
        internal static string FailedToConstructTheDesignerConnectionWithTheParentAndChildProvided {
            get {
                return ResourceManager.GetString("FailedToConstructTheDesignerConnectionWithTheParentAndChildProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Determine If The Object Is On The Designer Canvas Provided {0}.
        /// </summary>
        internal static string FailedToDetermineIfTheObjectIsOnTheDesignerCanvasProvided {
            get {
                return ResourceManager.GetString("FailedToDetermineIfTheObjectIsOnTheDesignerCanvasProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Determine Whether The Connection Is Valid {0}.
        /// </summary>
        internal static string FailedToDetermineWhetherTheConnectionIsValid {
            get {
                return ResourceManager.GetString("FailedToDetermineWhetherTheConnectionIsValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Determine Whether This Element Is Connected To The Sink Element Provided {0}.
        /// </summary>
        internal static string FailedToDetermineWhetherThisElementIsConnectedToTheSinkElementProvided {
            get {
                return ResourceManager.GetString("FailedToDetermineWhetherThisElementIsConnectedToTheSinkElementProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Find An Element That Is Within The Distance Provided {0}.
        /// </summary>
        internal static string FailedToFindAnElementThatIsWithinTheDistanceProvided {
            get {
                return ResourceManager.GetString("FailedToFindAnElementThatIsWithinTheDistanceProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Find The Designer Canvas For This Connector {0}.
        /// </summary>
        internal static string FailedToFindTheDesignerCanvasForThisConnector {
            get {
                return ResourceManager.GetString("FailedToFindTheDesignerCanvasForThisConnector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Fire The After Element Changed Event Event On The Element Provided {0}.
        /// </summary>
        internal static string FailedToFireTheAfterElementChangedEventEventOnTheElementProvided {
            get {
                return ResourceManager.GetString("FailedToFireTheAfterElementChangedEventEventOnTheElementProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Force A Connection Between The Two Connectors {0}.
        /// </summary>
        internal static string FailedToForceAConnectionBetweenTheTwoConnectors {
            get {
                return ResourceManager.GetString("FailedToForceAConnectionBetweenTheTwoConnectors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get Extended Information About This Connector {0}.
        /// </summary>
        internal static string FailedToGetExtendedInformationAboutThisConnector {
            get {
                return ResourceManager.GetString("FailedToGetExtendedInformationAboutThisConnector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get The Element From The Object Provided {0}.
        /// </summary>
        internal static string FailedToGetTheElementFromTheObjectProvided {
            get {
                return ResourceManager.GetString("FailedToGetTheElementFromTheObjectProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get The Nearest Element To The Location Provided {0}.
        /// </summary>
        internal static string FailedToGetTheNearestElementToTheLocationProvided {
            get {
                return ResourceManager.GetString("FailedToGetTheNearestElementToTheLocationProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle On After Connection Added For The Sink Provided {0}.
        /// </summary>
        internal static string FailedToHandleOnAfterConnectionAddedForTheSinkProvided {
            get {
                return ResourceManager.GetString("FailedToHandleOnAfterConnectionAddedForTheSinkProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle On Before Connection Added For The Sink Provided {0}.
        /// </summary>
        internal static string FailedToHandleOnBeforeConnectionAddedForTheSinkProvided {
            get {
                return ResourceManager.GetString("FailedToHandleOnBeforeConnectionAddedForTheSinkProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle The On Visual Drag Over Event On The Designer Canvas {0}.
        /// </summary>
        internal static string FailedToHandleTheOnVisualDragOverEventOnTheDesignerCanvas {
            get {
                return ResourceManager.GetString("FailedToHandleTheOnVisualDragOverEventOnTheDesignerCanvas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle The On Visual Drop Event On The Designer Canvas {0}.
        /// </summary>
        internal static string FailedToHandleTheOnVisualDropEventOnTheDesignerCanvas {
            get {
                return ResourceManager.GetString("FailedToHandleTheOnVisualDropEventOnTheDesignerCanvas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Link The Parent And Child Elements {0}.
        /// </summary>
        internal static string FailedToLinkTheParentAndChildElements {
            get {
                return ResourceManager.GetString("FailedToLinkTheParentAndChildElements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove The Designer Connection {0}.
        /// </summary>
        internal static string FailedToRemoveTheDesignerConnection {
            get {
                return ResourceManager.GetString("FailedToRemoveTheDesignerConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove The Designer Element From The Canvas {0}.
        /// </summary>
        internal static string FailedToRemoveTheDesignerElementFromTheCanvas {
            get {
                return ResourceManager.GetString("FailedToRemoveTheDesignerElementFromTheCanvas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve Orientation.
        /// </summary>
        internal static string FailedToRetrieveOrientation {
            get {
                return ResourceManager.GetString("FailedToRetrieveOrientation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve The Panel From The Designer Using The Object Provided {0}.
        /// </summary>
        internal static string FailedToRetrieveThePanelFromTheDesignerUsingTheObjectProvided {
            get {
                return ResourceManager.GetString("FailedToRetrieveThePanelFromTheDesignerUsingTheObjectProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve The Panel From The Designer Using The Version Control ID Provided {0}.
        /// </summary>
        internal static string FailedToRetrieveThePanelFromTheDesignerUsingTheVersionControlIDProvided {
            get {
                return ResourceManager.GetString("FailedToRetrieveThePanelFromTheDesignerUsingTheVersionControlIDProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Search For Designer Element On Canvas That Has Idesignercontent That Supports Iserializor With Id Of {0}.
        /// </summary>
        internal static string FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf {
            get {
                return ResourceManager.GetString("FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Select All Elements {0}.
        /// </summary>
        internal static string FailedToSelectAllElements {
            get {
                return ResourceManager.GetString("FailedToSelectAllElements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Select Element By Id Provided On Canvas {0}.
        /// </summary>
        internal static string FailedToSelectElementByIdProvidedOnCanvas {
            get {
                return ResourceManager.GetString("FailedToSelectElementByIdProvidedOnCanvas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Select The Element Provided On The Canvas {0}.
        /// </summary>
        internal static string FailedToSelectTheElementProvidedOnTheCanvas {
            get {
                return ResourceManager.GetString("FailedToSelectTheElementProvidedOnTheCanvas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The Anchor Positions For The Designer Connection {0}.
        /// </summary>
        internal static string FailedToUpdateTheAnchorPositionsForTheDesignerConnection {
            get {
                return ResourceManager.GetString("FailedToUpdateTheAnchorPositionsForTheDesignerConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The Canvas Using The Designer Diagram Object Provided {0}.
        /// </summary>
        internal static string FailedToUpdateTheCanvasUsingTheDesignerDiagramObjectProvided {
            get {
                return ResourceManager.GetString("FailedToUpdateTheCanvasUsingTheDesignerDiagramObjectProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update The Selection Based On The Rubberband S Bounds {0}.
        /// </summary>
        internal static string FailedToUpdateTheSelectionBasedOnTheRubberbandSBounds {
            get {
                return ResourceManager.GetString("FailedToUpdateTheSelectionBasedOnTheRubberbandSBounds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Content Was Provided To Create A New Designer Element Out Of.
        /// </summary>
        internal static string NoContentWasProvidedToCreateANewDesignerElementOutOf {
            get {
                return ResourceManager.GetString("NoContentWasProvidedToCreateANewDesignerElementOutOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Neighour Corners Found {0}.
        /// </summary>
        internal static string NoNeighourCornersFound {
            get {
                return ResourceManager.GetString("NoNeighourCornersFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Opposite Corners Found.
        /// </summary>
        internal static string NoOppositeCornersFound {
            get {
                return ResourceManager.GetString("NoOppositeCornersFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only Designer Elements With Content That Supports I Designer Conent Can Have An Attached Object.
        /// </summary>
        internal static string OnlyDesignerElementsWithContentThatSupportsIDesignerConentCanHaveAnAttachedObject {
            get {
                return ResourceManager.GetString("OnlyDesignerElementsWithContentThatSupportsIDesignerConentCanHaveAnAttachedObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown Connector Orientation.
        /// </summary>
        internal static string UnknownConnectorOrientation {
            get {
                return ResourceManager.GetString("UnknownConnectorOrientation", resourceCulture);
            }
        }
    }
}
