namespace PelneRex.Shared.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class License {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal License() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.UserExceptions.License", typeof(License).Assembly);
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
        ///   Looks up a localized string similar to Current License Is Invalid {0}.
        /// </summary>
        internal static string CurrentLicenseIsInvalid {
            get {
                return ResourceManager.GetString("CurrentLicenseIsInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Validating The License Remotely.
        /// </summary>
        internal static string ErrorValidatingTheLicenseRemotely {
            get {
                return ResourceManager.GetString("ErrorValidatingTheLicenseRemotely", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Remote License.
        /// </summary>
        internal static string InvalidRemoteLicense {
            get {
                return ResourceManager.GetString("InvalidRemoteLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Does Not Contain Any Serial Numbers.
        /// </summary>
        internal static string LicenseDoesNotContainAnySerialNumbers {
            get {
                return ResourceManager.GetString("LicenseDoesNotContainAnySerialNumbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Does Permit Cloud Nodes.
        /// </summary>
        internal static string LicenseDoesPermitCloudNodes {
            get {
                return ResourceManager.GetString("LicenseDoesPermitCloudNodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Expiry Date Not Found.
        /// </summary>
        internal static string LicenseExpiryDateNotFound {
            get {
                return ResourceManager.GetString("LicenseExpiryDateNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Is Not Valid For The Current Version Of The Software.
        /// </summary>
        internal static string LicenseIsNotValidForTheCurrentVersionOfTheSoftware {
            get {
                return ResourceManager.GetString("LicenseIsNotValidForTheCurrentVersionOfTheSoftware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Serial Number Are Not Valid For This Server.
        /// </summary>
        internal static string LicenseSerialNumberAreNotValidForThisServer {
            get {
                return ResourceManager.GetString("LicenseSerialNumberAreNotValidForThisServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Serial Number Is Invalid For This Server.
        /// </summary>
        internal static string LicenseSerialNumberIsInvalidForThisServer {
            get {
                return ResourceManager.GetString("LicenseSerialNumberIsInvalidForThisServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Validation Details Are Invalid {0}.
        /// </summary>
        internal static string LicenseValidationDetailsAreInvalid {
            get {
                return ResourceManager.GetString("LicenseValidationDetailsAreInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Validation Details Cannot Be Found Please Upload Valid License.
        /// </summary>
        internal static string LicenseValidationDetailsCannotBeFoundPleaseUploadValidLicense {
            get {
                return ResourceManager.GetString("LicenseValidationDetailsCannotBeFoundPleaseUploadValidLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Verification Failed {0}.
        /// </summary>
        internal static string LicenseVerificationFailed {
            get {
                return ResourceManager.GetString("LicenseVerificationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Time Limit Has Passed Since The License Activation Was Last Validated.
        /// </summary>
        internal static string MaximumTimeLimitHasPassedSinceTheLicenseActivationWasLastValidated {
            get {
                return ResourceManager.GetString("MaximumTimeLimitHasPassedSinceTheLicenseActivationWasLastValidated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No License Found.
        /// </summary>
        internal static string NoLicenseFound {
            get {
                return ResourceManager.GetString("NoLicenseFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number Of Installed Clients Exceeds Premitted Licensed Value.
        /// </summary>
        internal static string NumberOfInstalledClientsExceedsPremittedLicensedValue {
            get {
                return ResourceManager.GetString("NumberOfInstalledClientsExceedsPremittedLicensedValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number Of Installed Server Nodes Exceeds Premitted Licensed Value.
        /// </summary>
        internal static string NumberOfInstalledServerNodesExceedsPremittedLicensedValue {
            get {
                return ResourceManager.GetString("NumberOfInstalledServerNodesExceedsPremittedLicensedValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operational Database Has Server Suffix No Server Suffix Is Specified License {0}.
        /// </summary>
        internal static string OperationalDatabaseHasServerSuffixNoServerSuffixIsSpecifiedLicense {
            get {
                return ResourceManager.GetString("OperationalDatabaseHasServerSuffixNoServerSuffixIsSpecifiedLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operational Database Name Is Missing Licensed Server Suffix.
        /// </summary>
        internal static string OperationalDatabaseNameIsMissingLicensedServerSuffix {
            get {
                return ResourceManager.GetString("OperationalDatabaseNameIsMissingLicensedServerSuffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operational Database Server Name Does Not Match Licensed Database Server Name {0}.
        /// </summary>
        internal static string OperationalDatabaseServerNameDoesNotMatchLicensedDatabaseServerName {
            get {
                return ResourceManager.GetString("OperationalDatabaseServerNameDoesNotMatchLicensedDatabaseServerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operational Database Server Suffix Does Not Match Licensed Server Suffix {0}.
        /// </summary>
        internal static string OperationalDatabaseServerSuffixDoesNotMatchLicensedServerSuffix {
            get {
                return ResourceManager.GetString("OperationalDatabaseServerSuffixDoesNotMatchLicensedServerSuffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote License Validation Failed {0}.
        /// </summary>
        internal static string RemoteLicenseValidationFailed {
            get {
                return ResourceManager.GetString("RemoteLicenseValidationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote Validation URL Has Not Been Provided.
        /// </summary>
        internal static string RemoteValidationURLHasNotBeenProvided {
            get {
                return ResourceManager.GetString("RemoteValidationURLHasNotBeenProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signature Verification Failed {0}.
        /// </summary>
        internal static string SignatureVerificationFailed {
            get {
                return ResourceManager.GetString("SignatureVerificationFailed", resourceCulture);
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
        ///   Looks up a localized string similar to Unable To Parse The Validation Response.
        /// </summary>
        internal static string UnableToParseTheValidationResponse {
            get {
                return ResourceManager.GetString("UnableToParseTheValidationResponse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Read The License File {0}.
        /// </summary>
        internal static string UnableToReadTheLicenseFile {
            get {
                return ResourceManager.GetString("UnableToReadTheLicenseFile", resourceCulture);
            }
        }
    }
}
