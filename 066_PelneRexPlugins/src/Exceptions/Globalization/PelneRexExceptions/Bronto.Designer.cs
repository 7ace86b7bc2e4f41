namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Bronto {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Bronto() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Bronto", typeof(Bronto).Assembly);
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
            ///   Looks up a localized string similar to Error Adding Bronto Fields {0}.
            /// </summary>
            internal static string ErrorAddingBrontoFields {
                get {
                    return ResourceManager.GetString("ErrorAddingBrontoFields", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Error Adding New Contacts {0}.
            /// </summary>
            internal static string ErrorAddingNewContacts {
                get {
                    return ResourceManager.GetString("ErrorAddingNewContacts", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Error Adding New Deliveries {0}.
            /// </summary>
            internal static string ErrorAddingNewDeliveries {
                get {
                    return ResourceManager.GetString("ErrorAddingNewDeliveries", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Error Adding New Message {0}.
            /// </summary>
            internal static string ErrorAddingNewMessage {
                get {
                    return ResourceManager.GetString("ErrorAddingNewMessage", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create A New Bronto Channel Object.
            /// </summary>
            internal static string FailedToCreateANewBrontoChannelObject {
                get {
                    return ResourceManager.GetString("FailedToCreateANewBrontoChannelObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Get Campaigns {0}.
            /// </summary>
            internal static string FailedToGetCampaigns {
                get {
                    return ResourceManager.GetString("FailedToGetCampaigns", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Offer Content Missing.
            /// </summary>
            internal static string OfferContentMissing {
                get {
                    return ResourceManager.GetString("OfferContentMissing", resourceCulture);
                }
            }
        }
    }
}
