namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UrbanAirship {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UrbanAirship() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.UrbanAirship", typeof(UrbanAirship).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AirshipRootFolderCannotBeRetrieved {
            get {
                return ResourceManager.GetString("AirshipRootFolderCannotBeRetrieved", resourceCulture);
            }
        }
        
        internal static string ErrorBuildingAirshipNotificationUsers {
            get {
                return ResourceManager.GetString("ErrorBuildingAirshipNotificationUsers", resourceCulture);
            }
        }
        
        internal static string FailedToDeleteFileDeleteItManually {
            get {
                return ResourceManager.GetString("FailedToDeleteFileDeleteItManually", resourceCulture);
            }
        }
        
        internal static string FailedToDeserializeJSONPayload {
            get {
                return ResourceManager.GetString("FailedToDeserializeJSONPayload", resourceCulture);
            }
        }
        
        internal static string FailedToGetTrackingTable {
            get {
                return ResourceManager.GetString("FailedToGetTrackingTable", resourceCulture);
            }
        }
        
        internal static string JSONPayloadIsMissingTheNotificationObject {
            get {
                return ResourceManager.GetString("JSONPayloadIsMissingTheNotificationObject", resourceCulture);
            }
        }
        
        internal static string NoMailMergeHasBeenGeneratedSendingWillBeTerminated {
            get {
                return ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", resourceCulture);
            }
        }
        
        internal static string NoPushNotificationHasBeenSent {
            get {
                return ResourceManager.GetString("NoPushNotificationHasBeenSent", resourceCulture);
            }
        }
        
        internal static string OfferContentIDIsMissing {
            get {
                return ResourceManager.GetString("OfferContentIDIsMissing", resourceCulture);
            }
        }
        
        internal static string UrbanAirshipRootFolderCannotBeRetrieved {
            get {
                return ResourceManager.GetString("UrbanAirshipRootFolderCannotBeRetrieved", resourceCulture);
            }
        }
        
        internal static string FailedToCreateNewAirshipChannelObject {
            get {
                return ResourceManager.GetString("FailedToCreateNewAirshipChannelObject", resourceCulture);
            }
        }
    }
}
}
