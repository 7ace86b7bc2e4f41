namespace PelneRex.Shared.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FileConflict {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FileConflict() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict", typeof(FileConflict).Assembly);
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
        ///   Looks up a localized string similar to File Has Been Checked Out By Another User {0} {1}.
        /// </summary>
        internal static string FileHasBeenCheckedOutByAnotherUser {
            get {
                return ResourceManager.GetString("FileHasBeenCheckedOutByAnotherUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Has Been Modified By Another User {0} {1}.
        /// </summary>
        internal static string FileHasBeenModifiedByAnotherUser {
            get {
                return ResourceManager.GetString("FileHasBeenModifiedByAnotherUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Of This Type With Same Name Already Exists In This Folder.
        /// </summary>
        internal static string FileOfThisTypeWithSameNameAlreadyExistsInThisFolder {
            get {
                return ResourceManager.GetString("FileOfThisTypeWithSameNameAlreadyExistsInThisFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Have Already Made Changes To Another Version Of This File.
        /// </summary>
        internal static string YouHaveAlreadyMadeChangesToAnotherVersionOfThisFile {
            get {
                return ResourceManager.GetString("YouHaveAlreadyMadeChangesToAnotherVersionOfThisFile", resourceCulture);
            }
        }
    }
}
