namespace PelneRex.Client.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Wizard {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Wizard() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.Wizard", typeof(Wizard).Assembly);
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
        ///   Looks up a localized string similar to Activity Panel Xaml Name Must Be Absolute Uri To Be Loaded {0}.
        /// </summary>
        internal static string ActivityPanelXamlNameMustBeAbsoluteUriToBeLoaded {
            get {
                return ResourceManager.GetString("ActivityPanelXamlNameMustBeAbsoluteUriToBeLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Add Wizard Activity Provided {0}.
        /// </summary>
        internal static string FailedToAddWizardActivityProvided {
            get {
                return ResourceManager.GetString("FailedToAddWizardActivityProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Continue To Next Activity In Wizard {0}.
        /// </summary>
        internal static string FailedToContinueToNextActivityInWizard {
            get {
                return ResourceManager.GetString("FailedToContinueToNextActivityInWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Determine If Wizard Chooser Activity Can Complete {0}.
        /// </summary>
        internal static string FailedToDetermineIfWizardChooserActivityCanComplete {
            get {
                return ResourceManager.GetString("FailedToDetermineIfWizardChooserActivityCanComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Go Back To Previous Activity In Workflow {0}.
        /// </summary>
        internal static string FailedToGoBackToPreviousActivityInWorkflow {
            get {
                return ResourceManager.GetString("FailedToGoBackToPreviousActivityInWorkflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Initialize Workflow Panel {0}.
        /// </summary>
        internal static string FailedToInitializeWorkflowPanel {
            get {
                return ResourceManager.GetString("FailedToInitializeWorkflowPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Wizard Activity Panel Could Be Loaded From Xaml Uri {0}.
        /// </summary>
        internal static string NoWizardActivityPanelCouldBeLoadedFromXamlUri {
            get {
                return ResourceManager.GetString("NoWizardActivityPanelCouldBeLoadedFromXamlUri", resourceCulture);
            }
        }
    }
}
