namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class Twilio {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Twilio() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Twilio", typeof(Twilio).Assembly);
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
            ///   Looks up a localized string similar to Failed To Create A New Twilio Inbound SMS Call Channel Object.
            /// </summary>
            internal static string FailedToCreateANewTwilioInboundSMSCallChannelObject {
                get {
                    return ResourceManager.GetString("FailedToCreateANewTwilioInboundSMSCallChannelObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create A New Twilio Notify Call Channel Object.
            /// </summary>
            internal static string FailedToCreateANewTwilioNotifyCallChannelObject {
                get {
                    return ResourceManager.GetString("FailedToCreateANewTwilioNotifyCallChannelObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create A New Twilio Notify Direct Call Channel Object.
            /// </summary>
            internal static string FailedToCreateANewTwilioNotifyDirectCallChannelObject {
                get {
                    return ResourceManager.GetString("FailedToCreateANewTwilioNotifyDirectCallChannelObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create A New Twilio SMS Channel Object.
            /// </summary>
            internal static string FailedToCreateANewTwilioSMSChannelObject {
                get {
                    return ResourceManager.GetString("FailedToCreateANewTwilioSMSChannelObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Handle The Change In Offer Template Within The Twilio Notify Direct Offer Designer.
            /// </summary>
            internal static string FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyDirectOfferDesigner {
                get {
                    return ResourceManager.GetString("FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyDirectOfferDesigner", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Handle The Change In Offer Template Within The Twilio Notify Offer Designer.
            /// </summary>
            internal static string FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyOfferDesigner {
                get {
                    return ResourceManager.GetString("FailedToHandleTheChangeInOfferTemplateWithinTheTwilioNotifyOfferDesigner", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Initialize The Twilio Notify Direct Offer Designer.
            /// </summary>
            internal static string FailedToInitializeTheTwilioNotifyDirectOfferDesigner {
                get {
                    return ResourceManager.GetString("FailedToInitializeTheTwilioNotifyDirectOfferDesigner", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Initialize The Twilio Notify Offer Designer.
            /// </summary>
            internal static string FailedToInitializeTheTwilioNotifyOfferDesigner {
                get {
                    return ResourceManager.GetString("FailedToInitializeTheTwilioNotifyOfferDesigner", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Mail Merge Has Been Generated Sending Will Be Terminated.
            /// </summary>
            internal static string NoMailMergeHasBeenGeneratedSendingWillBeTerminated {
                get {
                    return ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Phone Numbers Must Begin With A Sign.
            /// </summary>
            internal static string PhoneNumbersMustBeginWithASign {
                get {
                    return ResourceManager.GetString("PhoneNumbersMustBeginWithASign", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to The Document Database Is Not Supported.
            /// </summary>
            internal static string TheDocumentDatabaseIsNotSupported {
                get {
                    return ResourceManager.GetString("TheDocumentDatabaseIsNotSupported", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to The Timeout Has Expired For Sending SMS.
            /// </summary>
            internal static string TheTimeoutHasExpiredForSendingSMS {
                get {
                    return ResourceManager.GetString("TheTimeoutHasExpiredForSendingSMS", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Twilio Notify Template Is Not Of The Correct Type.
            /// </summary>
            internal static string TwilioNotifyTemplateIsNotOfTheCorrectType {
                get {
                    return ResourceManager.GetString("TwilioNotifyTemplateIsNotOfTheCorrectType", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Users Tag.
            /// </summary>
            internal static string UsersTag {
                get {
                    return ResourceManager.GetString("UsersTag", resourceCulture);
                }
            }
        }
    }
}
