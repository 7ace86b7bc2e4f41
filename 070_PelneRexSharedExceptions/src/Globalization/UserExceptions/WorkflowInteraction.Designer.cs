namespace PelneRex.Shared.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class WorkflowInteraction {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal WorkflowInteraction() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.UserExceptions.WorkflowInteraction", typeof(WorkflowInteraction).Assembly);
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
        ///   Looks up a localized string similar to Another Request Already Been Made.
        /// </summary>
        internal static string AnotherRequestAlreadyBeenMade {
            get {
                return ResourceManager.GetString("AnotherRequestAlreadyBeenMade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ticket Insert Into Found Longer Active {0}.
        /// </summary>
        internal static string TicketInsertIntoFoundLongerActive {
            get {
                return ResourceManager.GetString("TicketInsertIntoFoundLongerActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ticket Queue Empty Task {0}.
        /// </summary>
        internal static string TicketQueueEmptyTask {
            get {
                return ResourceManager.GetString("TicketQueueEmptyTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ticket Task Expired Before {0}.
        /// </summary>
        internal static string TicketTaskExpiredBefore {
            get {
                return ResourceManager.GetString("TicketTaskExpiredBefore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ticket Task Found {0}.
        /// </summary>
        internal static string TicketTaskFound {
            get {
                return ResourceManager.GetString("TicketTaskFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ticket Task Longer Available {0}.
        /// </summary>
        internal static string TicketTaskLongerAvailable {
            get {
                return ResourceManager.GetString("TicketTaskLongerAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trigger Cannot Found.
        /// </summary>
        internal static string TriggerCannotFound {
            get {
                return ResourceManager.GetString("TriggerCannotFound", resourceCulture);
            }
        }
    }
}
