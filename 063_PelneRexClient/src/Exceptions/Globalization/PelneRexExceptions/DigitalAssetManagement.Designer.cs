namespace PelneRex.Client.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DigitalAssetManagement {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DigitalAssetManagement() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DigitalAssetManagement", typeof(DigitalAssetManagement).Assembly);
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
        ///   Looks up a localized string similar to Failed To Determine If Image Size Has Been Overidden {0}.
        /// </summary>
        internal static string FailedToDetermineIfImageSizeHasBeenOveridden {
            get {
                return ResourceManager.GetString("FailedToDetermineIfImageSizeHasBeenOveridden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Handle Current Item Changing In Html Digital Asset Designer Page {0}.
        /// </summary>
        internal static string FailedToHandleCurrentItemChangingInHtmlDigitalAssetDesignerPage {
            get {
                return ResourceManager.GetString("FailedToHandleCurrentItemChangingInHtmlDigitalAssetDesignerPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Load Root Folders.
        /// </summary>
        internal static string FailedToLoadRootFolders {
            get {
                return ResourceManager.GetString("FailedToLoadRootFolders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Modify Values For Selected Dyanmic Content Item {0}.
        /// </summary>
        internal static string FailedToModifyValuesForSelectedDyanmicContentItem {
            get {
                return ResourceManager.GetString("FailedToModifyValuesForSelectedDyanmicContentItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Revert Image Size To Original Size {0}.
        /// </summary>
        internal static string FailedToRevertImageSizeToOriginalSize {
            get {
                return ResourceManager.GetString("FailedToRevertImageSizeToOriginalSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Start Delayed Preview {0}.
        /// </summary>
        internal static string FailedToStartDelayedPreview {
            get {
                return ResourceManager.GetString("FailedToStartDelayedPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Default Content Publish Folder {0}.
        /// </summary>
        internal static string FailedToUpdateDefaultContentPublishFolder {
            get {
                return ResourceManager.GetString("FailedToUpdateDefaultContentPublishFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Html Preview {0}.
        /// </summary>
        internal static string FailedToUpdateHtmlPreview {
            get {
                return ResourceManager.GetString("FailedToUpdateHtmlPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update List Of Attribute Bands Based On Model Project Provided {0}.
        /// </summary>
        internal static string FailedToUpdateListOfAttributeBandsBasedOnModelProjectProvided {
            get {
                return ResourceManager.GetString("FailedToUpdateListOfAttributeBandsBasedOnModelProjectProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update List Of Audience Segments {0}.
        /// </summary>
        internal static string FailedToUpdateListOfAudienceSegments {
            get {
                return ResourceManager.GetString("FailedToUpdateListOfAudienceSegments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Text Preview {0}.
        /// </summary>
        internal static string FailedToUpdateTextPreview {
            get {
                return ResourceManager.GetString("FailedToUpdateTextPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Updte Image Size Text {0}.
        /// </summary>
        internal static string FailedToUpdteImageSizeText {
            get {
                return ResourceManager.GetString("FailedToUpdteImageSizeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Updte Image Zoom Percentage Text {0}.
        /// </summary>
        internal static string FailedToUpdteImageZoomPercentageText {
            get {
                return ResourceManager.GetString("FailedToUpdteImageZoomPercentageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image Content File Has No Bitmap Image Source To Get Original Width And Height.
        /// </summary>
        internal static string ImageContentFileHasNoBitmapImageSourceToGetOriginalWidthAndHeight {
            get {
                return ResourceManager.GetString("ImageContentFileHasNoBitmapImageSourceToGetOriginalWidthAndHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Content Insert Information Was Provided To Be Embedded Into Current Itextcontent Or Current Item Is Not Itextcontent.
        /// </summary>
        internal static string NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent {
            get {
                return ResourceManager.GetString("NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent", resourceCulture);
            }
        }
    }
}
