namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.Messages", typeof(Messages).Assembly);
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
        ///   Looks up a localized string similar to Current List Is Null.
        /// </summary>
        internal static string CurrentListIsNull {
            get {
                return ResourceManager.GetString("CurrentListIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List Storage Item Is Missing.
        /// </summary>
        internal static string ListStorageItemIsMissing {
            get {
                return ResourceManager.GetString("ListStorageItemIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message List Is Null.
        /// </summary>
        internal static string MessageListIsNull {
            get {
                return ResourceManager.GetString("MessageListIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Command Listener Has Been Registered.
        /// </summary>
        internal static string NoCommandListenerHasBeenRegistered {
            get {
                return ResourceManager.GetString("NoCommandListenerHasBeenRegistered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Add Message Limit Surplus For Message ID {0} {1}.
        /// </summary>
        internal static string UnableToAddMessageLimitSurplusForMessageID {
            get {
                return ResourceManager.GetString("UnableToAddMessageLimitSurplusForMessageID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Get Message Limit For Message ID {0} {1}.
        /// </summary>
        internal static string UnableToGetMessageLimitForMessageID {
            get {
                return ResourceManager.GetString("UnableToGetMessageLimitForMessageID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Set Message Limits For Message List {0}.
        /// </summary>
        internal static string UnableToSetMessageLimitsForMessageList {
            get {
                return ResourceManager.GetString("UnableToSetMessageLimitsForMessageList", resourceCulture);
            }
        }
    }
}
