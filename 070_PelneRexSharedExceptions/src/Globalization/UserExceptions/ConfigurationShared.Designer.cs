namespace PelneRex.Shared.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ConfigurationShared {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ConfigurationShared() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.UserExceptions.ConfigurationShared", typeof(ConfigurationShared).Assembly);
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
        ///   Looks up a localized string similar to Server Could Be Contacted But Pelne Rex Interaction Is Either Not Installed Or Configured Correctly As Unexpected Data Is Being Returned Please Check Whether The SQL Server Instance Running The Operational Databases Is Running And Contactable.
        /// </summary>
        internal static string ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable {
            get {
                return ResourceManager.GetString("ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Authenticate The User.
        /// </summary>
        internal static string UnableToAuthenticateTheUser {
            get {
                return ResourceManager.GetString("UnableToAuthenticateTheUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username Or Password Is Incorrect Or You Have Logged In To This Server Using The Same Username On Another Instance Of The Server Workbench Application.
        /// </summary>
        internal static string UsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication {
            get {
                return ResourceManager.GetString("UsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your Account Has Not Been Approved To Login Please Contact Your System Administrator To Gain Access.
        /// </summary>
        internal static string YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess {
            get {
                return ResourceManager.GetString("YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your Account Is Currently Locked Out Please Wait Before Trying Again.
        /// </summary>
        internal static string YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain {
            get {
                return ResourceManager.GetString("YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain", resourceCulture);
            }
        }
    }
}
