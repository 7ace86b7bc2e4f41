namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Linkedin {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Linkedin() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Linkedin", typeof(Linkedin).Assembly);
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
            ///   Looks up a localized string similar to Failed To Create A New Linked In Call Channel Object.
            /// </summary>
            internal static string FailedToCreateANewLinkedInCallChannelObject {
                get {
                    return ResourceManager.GetString("FailedToCreateANewLinkedInCallChannelObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Retrieve The Authentication URL For The Linked In Channel.
            /// </summary>
            internal static string FailedToRetrieveTheAuthenticationURLForTheLinkedInChannel {
                get {
                    return ResourceManager.GetString("FailedToRetrieveTheAuthenticationURLForTheLinkedInChannel", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Share Status In Linked In.
            /// </summary>
            internal static string FailedToShareStatusInLinkedIn {
                get {
                    return ResourceManager.GetString("FailedToShareStatusInLinkedIn", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Linked In Authentication Was Not Successful.
            /// </summary>
            internal static string LinkedInAuthenticationWasNotSuccessful {
                get {
                    return ResourceManager.GetString("LinkedInAuthenticationWasNotSuccessful", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Linked In Template Is Not Of The Correct Type.
            /// </summary>
            internal static string LinkedInTemplateIsNotOfTheCorrectType {
                get {
                    return ResourceManager.GetString("LinkedInTemplateIsNotOfTheCorrectType", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Privacy Of The Linked In Post Is Invalid.
            /// </summary>
            internal static string PrivacyOfTheLinkedInPostIsInvalid {
                get {
                    return ResourceManager.GetString("PrivacyOfTheLinkedInPostIsInvalid", resourceCulture);
                }
            }
        }
    }
}
