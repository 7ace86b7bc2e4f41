namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class LiveRamp {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal LiveRamp() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.LiveRamp", typeof(LiveRamp).Assembly);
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
            ///   Looks up a localized string similar to Distribute Segment To Destination Account Was Requested But Returned An Error {0}.
            /// </summary>
            internal static string DistributeSegmentToDestinationAccountWasRequestedButReturnedAnError {
                get {
                    return ResourceManager.GetString("DistributeSegmentToDestinationAccountWasRequestedButReturnedAnError", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Distribute Segment To Destination Account Was Requested But Returned Zero Value.
            /// </summary>
            internal static string DistributeSegmentToDestinationAccountWasRequestedButReturnedZeroValue {
                get {
                    return ResourceManager.GetString("DistributeSegmentToDestinationAccountWasRequestedButReturnedZeroValue", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Add Segment To Destination Account.
            /// </summary>
            internal static string FailedToAddSegmentToDestinationAccount {
                get {
                    return ResourceManager.GetString("FailedToAddSegmentToDestinationAccount", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Create A New Channel Live Ramp Channel Object.
            /// </summary>
            internal static string FailedToCreateANewChannelLiveRampChannelObject {
                get {
                    return ResourceManager.GetString("FailedToCreateANewChannelLiveRampChannelObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Fetch Destination Accounts.
            /// </summary>
            internal static string FailedToFetchDestinationAccounts {
                get {
                    return ResourceManager.GetString("FailedToFetchDestinationAccounts", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Perform Live Ramp Pre Execution Initialization.
            /// </summary>
            internal static string FailedToPerformLiveRampPreExecutionInitialization {
                get {
                    return ResourceManager.GetString("FailedToPerformLiveRampPreExecutionInitialization", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Perform Segment Lookup.
            /// </summary>
            internal static string FailedToPerformSegmentLookup {
                get {
                    return ResourceManager.GetString("FailedToPerformSegmentLookup", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Remove The Attributes.
            /// </summary>
            internal static string FailedToRemoveTheAttributes {
                get {
                    return ResourceManager.GetString("FailedToRemoveTheAttributes", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Live Ramp Subscription Group Has Been Provided.
            /// </summary>
            internal static string NoLiveRampSubscriptionGroupHasBeenProvided {
                get {
                    return ResourceManager.GetString("NoLiveRampSubscriptionGroupHasBeenProvided", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to The Configured Live Ramp Identity Link Subscription Group Channel Not Match To The Current Executing Channel.
            /// </summary>
            internal static string TheConfiguredLiveRampIdentityLinkSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel {
                get {
                    return ResourceManager.GetString("TheConfiguredLiveRampIdentityLinkSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel", resourceCulture);
                }
            }
        }
    }
}
