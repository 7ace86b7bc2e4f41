namespace PelneRex.Client.Exceptions.Globalization.PelneRexExceptions {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Wiki", typeof(Wiki).Assembly);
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
        ///   Looks up a localized string similar to Failed To Clear Linked Files {0}.
        /// </summary>
        internal static string FailedToClearLinkedFiles {
            get {
                return ResourceManager.GetString("FailedToClearLinkedFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Clear Wiki Browser {0}.
        /// </summary>
        internal static string FailedToClearWikiBrowser {
            get {
                return ResourceManager.GetString("FailedToClearWikiBrowser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Navigate To Page Provided {0}.
        /// </summary>
        internal static string FailedToNavigateToPageProvided {
            get {
                return ResourceManager.GetString("FailedToNavigateToPageProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Refresh Wiki Browser {0}.
        /// </summary>
        internal static string FailedToRefreshWikiBrowser {
            get {
                return ResourceManager.GetString("FailedToRefreshWikiBrowser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Is Viewing Default Wiki Page {0}.
        /// </summary>
        internal static string FailedToUpdateIsViewingDefaultWikiPage {
            get {
                return ResourceManager.GetString("FailedToUpdateIsViewingDefaultWikiPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Update Linked Files For Current Wiki Page Being Viewed In Browser {0}.
        /// </summary>
        internal static string FailedToUpdateLinkedFilesForCurrentWikiPageBeingViewedInBrowser {
            get {
                return ResourceManager.GetString("FailedToUpdateLinkedFilesForCurrentWikiPageBeingViewedInBrowser", resourceCulture);
            }
        }
    }
}
