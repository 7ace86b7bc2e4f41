namespace PelneRex.Client.Exceptions.Globalization.UserExceptions {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.Designer", typeof(Designer).Assembly);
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
        ///   Looks up a localized string similar to Connection Between Two Elements Could Not Be Made.
        /// </summary>
        internal static string ConnectionBetweenTwoElementsCouldNotBeMade {
            get {
                return ResourceManager.GetString("ConnectionBetweenTwoElementsCouldNotBeMade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection Between Two Elements Is Not Valid.
        /// </summary>
        internal static string ConnectionBetweenTwoElementsIsNotValid {
            get {
                return ResourceManager.GetString("ConnectionBetweenTwoElementsIsNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add Designed Element Using Content Provided {0}.
        /// </summary>
        internal static string FailedToAddDesignedElementUsingContentProvided {
            get {
                return ResourceManager.GetString("FailedToAddDesignedElementUsingContentProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Build Up Designerdiagram Object From Canvas {0}.
        /// </summary>
        internal static string FailedToBuildUpDesignerdiagramObjectFromCanvas {
            get {
                return ResourceManager.GetString("FailedToBuildUpDesignerdiagramObjectFromCanvas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Cascade All Elements In Designer {0}.
        /// </summary>
        internal static string FailedToCascadeAllElementsInDesigner {
            get {
                return ResourceManager.GetString("FailedToCascadeAllElementsInDesigner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Clear Canvas {0}.
        /// </summary>
        internal static string FailedToClearCanvas {
            get {
                return ResourceManager.GetString("FailedToClearCanvas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Clear Selected Elements On Canvas {0}.
        /// </summary>
        internal static string FailedToClearSelectedElementsOnCanvas {
            get {
                return ResourceManager.GetString("FailedToClearSelectedElementsOnCanvas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Construct Designerconnection {0}.
        /// </summary>
        internal static string FailedToConstructDesignerconnection {
            get {
                return ResourceManager.GetString("FailedToConstructDesignerconnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Construct Designerconnection With Parent And Child Provided {0}.
        /// </summary>
        internal static string FailedToConstructDesignerconnectionWithParentAndChildProvided {
            get {
                return ResourceManager.GetString("FailedToConstructDesignerconnectionWithParentAndChildProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Copy Designer Canvas To Clipboard As Image {0}.
        /// </summary>
        internal static string FailedToCopyDesignerCanvasToClipboardAsImage {
            get {
                return ResourceManager.GetString("FailedToCopyDesignerCanvasToClipboardAsImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Copy Selected Block To Clipboard {0}.
        /// </summary>
        internal static string FailedToCopySelectedBlockToClipboard {
            get {
                return ResourceManager.GetString("FailedToCopySelectedBlockToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Determine If Object Is On Designer Canvas Provided {0}.
        /// </summary>
        internal static string FailedToDetermineIfObjectIsOnDesignerCanvasProvided {
            get {
                return ResourceManager.GetString("FailedToDetermineIfObjectIsOnDesignerCanvasProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Determine Whether Connection Is Valid {0}.
        /// </summary>
        internal static string FailedToDetermineWhetherConnectionIsValid {
            get {
                return ResourceManager.GetString("FailedToDetermineWhetherConnectionIsValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Determine Whether This Element Is Connected To Sink Element Provided {0}.
        /// </summary>
        internal static string FailedToDetermineWhetherThisElementIsConnectedToSinkElementProvided {
            get {
                return ResourceManager.GetString("FailedToDetermineWhetherThisElementIsConnectedToSinkElementProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Find Designer Canvas For This Connector {0}.
        /// </summary>
        internal static string FailedToFindDesignerCanvasForThisConnector {
            get {
                return ResourceManager.GetString("FailedToFindDesignerCanvasForThisConnector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Find Element That Is Within Distance Provided {0}.
        /// </summary>
        internal static string FailedToFindElementThatIsWithinDistanceProvided {
            get {
                return ResourceManager.GetString("FailedToFindElementThatIsWithinDistanceProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Force Connection Between Two Connectors {0}.
        /// </summary>
        internal static string FailedToForceConnectionBetweenTwoConnectors {
            get {
                return ResourceManager.GetString("FailedToForceConnectionBetweenTwoConnectors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Get Element From Object Provided {0}.
        /// </summary>
        internal static string FailedToGetElementFromObjectProvided {
            get {
                return ResourceManager.GetString("FailedToGetElementFromObjectProvided", resourceCulture);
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
        ///   Looks up a localized string similar to Failed To Get Nearest Element To Location Provided {0}.
        /// </summary>
        internal static string FailedToGetNearestElementToLocationProvided {
            get {
                return ResourceManager.GetString("FailedToGetNearestElementToLocationProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle Onafterconnectionadded For Sink Provided {0}.
        /// </summary>
        internal static string FailedToHandleOnafterconnectionaddedForSinkProvided {
            get {
                return ResourceManager.GetString("FailedToHandleOnafterconnectionaddedForSinkProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle Onbeforeconnectionadded For Sink Provided {0}.
        /// </summary>
        internal static string FailedToHandleOnbeforeconnectionaddedForSinkProvided {
            get {
                return ResourceManager.GetString("FailedToHandleOnbeforeconnectionaddedForSinkProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle Onvisualdragover Event On Designer Canvas {0}.
        /// </summary>
        internal static string FailedToHandleOnvisualdragoverEventOnDesignerCanvas {
            get {
                return ResourceManager.GetString("FailedToHandleOnvisualdragoverEventOnDesignerCanvas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle Onvisualdrop Event On Designer Canvas {0}.
        /// </summary>
        internal static string FailedToHandleOnvisualdropEventOnDesignerCanvas {
            get {
                return ResourceManager.GetString("FailedToHandleOnvisualdropEventOnDesignerCanvas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Link Parent And Child Elements {0}.
        /// </summary>
        internal static string FailedToLinkParentAndChildElements {
            get {
                return ResourceManager.GetString("FailedToLinkParentAndChildElements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Paste Items From Clipboard {0}.
        /// </summary>
        internal static string FailedToPasteItemsFromClipboard {
            get {
                return ResourceManager.GetString("FailedToPasteItemsFromClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove Designer Connection {0}.
        /// </summary>
        internal static string FailedToRemoveDesignerConnection {
            get {
                return ResourceManager.GetString("FailedToRemoveDesignerConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove Designer Element From Canvas {0}.
        /// </summary>
        internal static string FailedToRemoveDesignerElementFromCanvas {
            get {
                return ResourceManager.GetString("FailedToRemoveDesignerElementFromCanvas", resourceCulture);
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
        ///   Looks up a localized string similar to Failed To Update Anchor Positions For Designer Connection {0}.
        /// </summary>
        internal static string FailedToUpdateAnchorPositionsForDesignerConnection {
            get {
                return ResourceManager.GetString("FailedToUpdateAnchorPositionsForDesignerConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Canvas Using Designer Diagram Object Provided {0}.
        /// </summary>
        internal static string FailedToUpdateCanvasUsingDesignerDiagramObjectProvided {
            get {
                return ResourceManager.GetString("FailedToUpdateCanvasUsingDesignerDiagramObjectProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Selection Based On Rubberbands Bounds {0}.
        /// </summary>
        internal static string FailedToUpdateSelectionBasedOnRubberbandsBounds {
            get {
                return ResourceManager.GetString("FailedToUpdateSelectionBasedOnRubberbandsBounds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Content Was Provided To Create New Designer Element Out Of {0}.
        /// </summary>
        internal static string NoContentWasProvidedToCreateNewDesignerElementOutOf {
            get {
                return ResourceManager.GetString("NoContentWasProvidedToCreateNewDesignerElementOutOf", resourceCulture);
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
        ///   Looks up a localized string similar to Only Designer Elements With Content That Supports Idesignerconent Can Have Attached Object {0}.
        /// </summary>
        internal static string OnlyDesignerElementsWithContentThatSupportsIdesignerconentCanHaveAttachedObject {
            get {
                return ResourceManager.GetString("OnlyDesignerElementsWithContentThatSupportsIdesignerconentCanHaveAttachedObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Connection Is Not Valid.
        /// </summary>
        internal static string ThisConnectionIsNotValid {
            get {
                return ResourceManager.GetString("ThisConnectionIsNotValid", resourceCulture);
            }
        }
    }
}
