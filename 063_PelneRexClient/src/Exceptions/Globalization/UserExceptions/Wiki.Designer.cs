namespace PelneRex.Client.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Wiki {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Wiki() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.Wiki", typeof(Wiki).Assembly);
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
        ///   Looks up a localized string similar to Failed To Link File To This Wiki Page {0}.
        /// </summary>
        internal static string FailedToLinkFileToThisWikiPage {
            get {
                return ResourceManager.GetString("FailedToLinkFileToThisWikiPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Navigate To Wiki Page {0}.
        /// </summary>
        internal static string FailedToNavigateToWikiPage {
            get {
                return ResourceManager.GetString("FailedToNavigateToWikiPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Remove Link Between Selected File And This Wiki Page {0}.
        /// </summary>
        internal static string FailedToRemoveLinkBetweenSelectedFileAndThisWikiPage {
            get {
                return ResourceManager.GetString("FailedToRemoveLinkBetweenSelectedFileAndThisWikiPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve Files For Wiki Page {0}.
        /// </summary>
        internal static string FailedToRetrieveFilesForWikiPage {
            get {
                return ResourceManager.GetString("FailedToRetrieveFilesForWikiPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Retrieve Linked Files For This Wiki Page {0}.
        /// </summary>
        internal static string FailedToRetrieveLinkedFilesForThisWikiPage {
            get {
                return ResourceManager.GetString("FailedToRetrieveLinkedFilesForThisWikiPage", resourceCulture);
            }
        }
    }
}
