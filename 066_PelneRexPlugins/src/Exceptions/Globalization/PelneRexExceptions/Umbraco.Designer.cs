namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Umbraco {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Umbraco() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Umbraco", typeof(Umbraco).Assembly);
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
        
        internal static string ContentTypeApplicationJsonWasNotDefineInTheRequestHeader {
            get {
                return ResourceManager.GetString("ContentTypeApplicationJsonWasNotDefineInTheRequestHeader", resourceCulture);
            }
        }
        
        internal static string ContentTypeMustBeApplicationJsonInTheRequestHeader {
            get {
                return ResourceManager.GetString("ContentTypeMustBeApplicationJsonInTheRequestHeader", resourceCulture);
            }
        }
        
        internal static string FailedToCreateNewUmbracoConnectorObject {
            get {
                return ResourceManager.GetString("FailedToCreateNewUmbracoConnectorObject", resourceCulture);
            }
        }
        
        internal static string FileIsEmpty {
            get {
                return ResourceManager.GetString("FileIsEmpty", resourceCulture);
            }
        }
        
        internal static string TheFileDoesNotExists {
            get {
                return ResourceManager.GetString("TheFileDoesNotExists", resourceCulture);
            }
        }
        
        internal static string ThePasswordIsNotProvidedInTheHeaderAsXRPIPassword {
            get {
                return ResourceManager.GetString("ThePasswordIsNotProvidedInTheHeaderAsXRPIPassword", resourceCulture);
            }
        }
        
        internal static string UnauthorizedAccess {
            get {
                return ResourceManager.GetString("UnauthorizedAccess", resourceCulture);
            }
        }
        
        internal static string UsersMembershipProviderEntryWasNotFound {
            get {
                return ResourceManager.GetString("UsersMembershipProviderEntryWasNotFound", resourceCulture);
            }
        }
    }
}
}
