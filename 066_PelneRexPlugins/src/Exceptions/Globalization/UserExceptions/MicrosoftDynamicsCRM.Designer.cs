namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class UserExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class MicrosoftDynamicsCRM {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal MicrosoftDynamicsCRM() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.UserExceptions.MicrosoftDynamicsCRM", typeof(MicrosoftDynamicsCRM).Assembly);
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
            ///   Looks up a localized string similar to Campaign Statuses Were Not Retrieved Successfully Due To Following Reason {0}.
            /// </summary>
            internal static string CampaignStatusesWereNotRetrievedSuccessfullyDueToFollowingReason {
                get {
                    return ResourceManager.GetString("CampaignStatusesWereNotRetrievedSuccessfullyDueToFollowingReason", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Campaign Statuses Were Not Retrieved Successfully Please See Error Log For More Details Of Error.
            /// </summary>
            internal static string CampaignStatusesWereNotRetrievedSuccessfullyPleaseSeeErrorLogForMoreDetailsOfError {
                get {
                    return ResourceManager.GetString("CampaignStatusesWereNotRetrievedSuccessfullyPleaseSeeErrorLogForMoreDetailsOfError", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Data Fields Were Not Successfully Retrieved Due To Following Reason {0}.
            /// </summary>
            internal static string DataFieldsWereNotSuccessfullyRetrievedDueToFollowingReason {
                get {
                    return ResourceManager.GetString("DataFieldsWereNotSuccessfullyRetrievedDueToFollowingReason", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Data Fields Were Not Successfully Retrieved Please See Error Log For More Details Of Error.
            /// </summary>
            internal static string DataFieldsWereNotSuccessfullyRetrievedPleaseSeeErrorLogForMoreDetailsOfError {
                get {
                    return ResourceManager.GetString("DataFieldsWereNotSuccessfullyRetrievedPleaseSeeErrorLogForMoreDetailsOfError", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Selected Campaign Status.
            /// </summary>
            internal static string NoSelectedCampaignStatus {
                get {
                    return ResourceManager.GetString("NoSelectedCampaignStatus", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Selected Channel For This Offer Is Either Invalid Or Deleted.
            /// </summary>
            internal static string SelectedChannelForThisOfferIsEitherInvalidOrDeleted {
                get {
                    return ResourceManager.GetString("SelectedChannelForThisOfferIsEitherInvalidOrDeleted", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Synchronizing With Microsoft Dynamics CRM Has Failed Due To Following Reason {0}.
            /// </summary>
            internal static string SynchronizingWithMicrosoftDynamicsCRMHasFailedDueToFollowingReason {
                get {
                    return ResourceManager.GetString("SynchronizingWithMicrosoftDynamicsCRMHasFailedDueToFollowingReason", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Table Asset S Are Not Supported For Microsoft Dynamics CRM Offer.
            /// </summary>
            internal static string TableAssetSAreNotSupportedForMicrosoftDynamicsCRMOffer {
                get {
                    return ResourceManager.GetString("TableAssetSAreNotSupportedForMicrosoftDynamicsCRMOffer", resourceCulture);
                }
            }
        }
    }
}
