namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class UserExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class WebEventsClient {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal WebEventsClient() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.UserExceptions.WebEventsClient", typeof(WebEventsClient).Assembly);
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
            ///   Looks up a localized string similar to Failed To Add New Child State To Web Events Adapter.
            /// </summary>
            internal static string FailedToAddNewChildStateToWebEventsAdapter {
                get {
                    return ResourceManager.GetString("FailedToAddNewChildStateToWebEventsAdapter", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Add New State To Web Events Adapter.
            /// </summary>
            internal static string FailedToAddNewStateToWebEventsAdapter {
                get {
                    return ResourceManager.GetString("FailedToAddNewStateToWebEventsAdapter", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Remove Selected State From Web Events Adapter.
            /// </summary>
            internal static string FailedToRemoveSelectedStateFromWebEventsAdapter {
                get {
                    return ResourceManager.GetString("FailedToRemoveSelectedStateFromWebEventsAdapter", resourceCulture);
                }
            }
        }
    }
}
