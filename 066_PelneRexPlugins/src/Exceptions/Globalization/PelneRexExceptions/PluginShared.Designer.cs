namespace PelneRex.Plugins.Exceptions.Globalization {
    partial class PelneRexExceptions {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        internal class PluginShared {
        
            private static global::System.Resources.ResourceManager resourceMan;
        
            private static global::System.Globalization.CultureInfo resourceCulture;
        
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal PluginShared() {
            }
        
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager {
                get {
                    if (object.ReferenceEquals(resourceMan, null)) {
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.PluginShared", typeof(PluginShared).Assembly);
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
            ///   Looks up a localized string similar to Buffer Size Too Small.
            /// </summary>
            internal static string BufferSizeTooSmall {
                get {
                    return ResourceManager.GetString("BufferSizeTooSmall", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Campaign List Name Used To Send Listrak Email Campaign.
            /// </summary>
            internal static string CampaignListNameUsedToSendListrakEmailCampaign {
                get {
                    return ResourceManager.GetString("CampaignListNameUsedToSendListrakEmailCampaign", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Cannot Access Disposed Object {0}.
            /// </summary>
            internal static string CannotAccessDisposedObject {
                get {
                    return ResourceManager.GetString("CannotAccessDisposedObject", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Cannot Read Record At Index {0}.
            /// </summary>
            internal static string CannotReadRecordAtIndex {
                get {
                    return ResourceManager.GetString("CannotReadRecordAtIndex", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Enumeration Version Check Failed.
            /// </summary>
            internal static string EnumerationVersionCheckFailed {
                get {
                    return ResourceManager.GetString("EnumerationVersionCheckFailed", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Failed To Set Encoding Original Encoding String Original Exception Message {0} {1} {2}.
            /// </summary>
            internal static string FailedToSetEncodingOriginalEncodingStringOriginalExceptionMessage {
                get {
                    return ResourceManager.GetString("FailedToSetEncodingOriginalEncodingStringOriginalExceptionMessage", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Fast Hash Is Full And Can T Add More Keys.
            /// </summary>
            internal static string FastHashIsFullAndCanTAddMoreKeys {
                get {
                    return ResourceManager.GetString("FastHashIsFullAndCanTAddMoreKeys", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Field Header Not Found {0}.
            /// </summary>
            internal static string FieldHeaderNotFound {
                get {
                    return ResourceManager.GetString("FieldHeaderNotFound", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Field Index Out Of Range {0}.
            /// </summary>
            internal static string FieldIndexOutOfRange {
                get {
                    return ResourceManager.GetString("FieldIndexOutOfRange", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Malformed Csv Exception {0} {1} {2} {3}.
            /// </summary>
            internal static string MalformedCsvException {
                get {
                    return ResourceManager.GetString("MalformedCsvException", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Missing Field Action Not Supported {0}.
            /// </summary>
            internal static string MissingFieldActionNotSupported {
                get {
                    return ResourceManager.GetString("MissingFieldActionNotSupported", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Current Record.
            /// </summary>
            internal static string NoCurrentRecord {
                get {
                    return ResourceManager.GetString("NoCurrentRecord", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to No Headers.
            /// </summary>
            internal static string NoHeaders {
                get {
                    return ResourceManager.GetString("NoHeaders", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Not Enough Space In Array.
            /// </summary>
            internal static string NotEnoughSpaceInArray {
                get {
                    return ResourceManager.GetString("NotEnoughSpaceInArray", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Number Of Bytes Read Is Less Than Expected Number Of Bytes In A File.
            /// </summary>
            internal static string NumberOfBytesReadIsLessThanExpectedNumberOfBytesInAFile {
                get {
                    return ResourceManager.GetString("NumberOfBytesReadIsLessThanExpectedNumberOfBytesInAFile", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Parse Error Action Invalid Inside Parse Error Event {0}.
            /// </summary>
            internal static string ParseErrorActionInvalidInsideParseErrorEvent {
                get {
                    return ResourceManager.GetString("ParseErrorActionInvalidInsideParseErrorEvent", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Parse Error Action Not Supported {0}.
            /// </summary>
            internal static string ParseErrorActionNotSupported {
                get {
                    return ResourceManager.GetString("ParseErrorActionNotSupported", resourceCulture);
                }
            }
        
            /// <summary>
            ///   Looks up a localized string similar to Reader Closed.
            /// </summary>
            internal static string ReaderClosed {
                get {
                    return ResourceManager.GetString("ReaderClosed", resourceCulture);
                }
            }
        }
    }
}
