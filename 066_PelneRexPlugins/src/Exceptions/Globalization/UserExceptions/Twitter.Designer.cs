namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class UserExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Twitter {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Twitter() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Twitter", typeof(Twitter).Assembly);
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
            ///   Looks up a localized string similar to Failed To Shorten The UR Ls.
            /// </summary>
            internal static string FailedToShortenTheURLs {
                get {
                    return ResourceManager.GetString("FailedToShortenTheURLs", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Shorten URL In Message.
            /// </summary>
            internal static string FailedToShortenURLInMessage {
                get {
                    return ResourceManager.GetString("FailedToShortenURLInMessage", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Please Enter The Pin.
            /// </summary>
            internal static string PleaseEnterThePin {
                get {
                    return ResourceManager.GetString("PleaseEnterThePin", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Twitter Template Is Not Provided.
            /// </summary>
            internal static string TwitterTemplateIsNotProvided {
                get {
                    return ResourceManager.GetString("TwitterTemplateIsNotProvided", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to UI Policy.
            /// </summary>
            internal static string UIPolicy {
                get {
                    return ResourceManager.GetString("UIPolicy", resourceCulture);
                }
            }
        }
    }
}
