/*
 * Builds the validation issues that report missing plugin settings, with one static factory per
 * setting, and each call returns a fresh ValidationIssue. Every factory reads the localized text
 * from the Globalization.ValidationIssue resource class. It fills in a fixed validation code and
 * the resource coordinates (key, file name, group). When that resource class is not on the
 * invariant UI culture, it also looks up the same key in the invariant culture to fill
 * InvariantMessage. The factories keep no state of their own and read only the resource class, so
 * they can be called in any order. Only PleaseProvideEndDate takes an argument, and it formats
 * that argument into both texts.
 */
namespace PelneRex.Plugins.Validation
{
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;
    
    
    public static partial class PluginValidationIssue
    {
        
        /// <summary>
        /// The attribute carries the same identifiers that the method writes into the issue. Its
        /// first argument equals ValidationCode, its second is the part of that code after the last
        /// hyphen, and the last three are group, file name and key. The two copies are separate
        /// literals, so they must be edited together whenever a code or key changes, or the
        /// attribute and the issue will disagree.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-56640E0", "56640E0", "Plugins", "ValidationIssue", "PleaseProvideConsumerKey")]
        public static ValidationIssue PleaseProvideConsumerKey()
        {
            // This text, in whatever culture the resource class is currently set to, becomes
            // Message. InvariantMessage is filled separately below from the same key, so the two
            // can differ.
            string message = Globalization.ValidationIssue.PleaseProvideConsumerKey;
            // A new object is built on every call, so callers may change the returned issue
            // without affecting later calls. ResourceKey, ResourceFileName and ResourceGroupName
            // identify the resource entry behind Message independently of its translated wording.
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-56640E0", ResourceKey="PleaseProvideConsumerKey", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            // The invariant text is fetched only when the resource class is on a non-invariant
            // culture. When it is on the invariant culture, Message already is the invariant text,
            // so a second lookup would return the same string, and InvariantMessage is left
            // unassigned by this method.
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                // GetString resolves against the invariant culture and returns null when the name
                // is absent. This literal must match the resource name exactly, or
                // InvariantMessage silently ends up null.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideConsumerKey", System.Globalization.CultureInfo.InvariantCulture);
                // Returning here or falling through to the final return yields the same object.
                // This branch differs only in having set InvariantMessage first.
                return result;
            }
            // Reached on the invariant culture, where the issue carries only Message and the
            // resource coordinates.
            return result;
        }
        
        /// <summary>
        /// Same construction as PleaseProvideConsumerKey, with its own code and key. The key
        /// literal appears in the attribute, in ResourceKey and in the GetString call, and all
        /// three must match the resource property read on the next line.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-F2DDB6A9", "F2DDB6A9", "Plugins", "ValidationIssue", "PleaseProvideConsumerSecret")]
        public static ValidationIssue PleaseProvideConsumerSecret()
        {
            // The property access is checked when the code is built, so a renamed resource entry
            // breaks the build here. The string literals for the key on the following lines would
            // keep compiling with a stale name.
            string message = Globalization.ValidationIssue.PleaseProvideConsumerSecret;
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-F2DDB6A9", ResourceKey="PleaseProvideConsumerSecret", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            // Culture is read on every call, so changing the resource class's culture between two
            // calls changes whether the second issue gets an InvariantMessage.
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                // The explicit InvariantCulture argument makes this lookup independent of both the
                // resource class's Culture and the thread's UI culture.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideConsumerSecret", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        /// <summary>
        /// This factory takes no input, so its result depends only on the resource text and the
        /// culture state at call time. Two calls under the same culture give issues with equal
        /// field values but distinct objects.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-99D9BA4E", "99D9BA4E", "Plugins", "ValidationIssue", "PleaseProvideContentAttribute")]
        public static ValidationIssue PleaseProvideContentAttribute()
        {
            string message = Globalization.ValidationIssue.PleaseProvideContentAttribute;
            // ValidationCode is a literal, so it is the same in every culture, unlike Message.
            // Comparisons on the code therefore give the same result whatever language is active.
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-99D9BA4E", ResourceKey="PleaseProvideContentAttribute", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideContentAttribute", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-A8ED1597", "A8ED1597", "Plugins", "ValidationIssue", "PleaseProvideDatabaseEntity")]
        public static ValidationIssue PleaseProvideDatabaseEntity()
        {
            string message = Globalization.ValidationIssue.PleaseProvideDatabaseEntity;
            // ResourceFileName and ResourceGroupName are the same two literals in every factory of
            // this file; only the code and the key vary between methods.
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-A8ED1597", ResourceKey="PleaseProvideDatabaseEntity", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            // Example: with the resource class on a non-invariant culture, Message holds that
            // culture's text for PleaseProvideDatabaseEntity and InvariantMessage holds the
            // invariant text. On the invariant culture both texts would be the invariant one, but
            // only Message is set.
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideDatabaseEntity", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-4700B8BF", "4700B8BF", "Plugins", "ValidationIssue", "PleaseProvideDataFieldMapping")]
        public static ValidationIssue PleaseProvideDataFieldMapping()
        {
            string message = Globalization.ValidationIssue.PleaseProvideDataFieldMapping;
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-4700B8BF", ResourceKey="PleaseProvideDataFieldMapping", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                // A missing invariant entry leaves InvariantMessage null, yet the issue is still
                // returned with Message set, because no-argument factories pass the lookup result
                // straight through. PleaseProvideEndDate differs: there the null would reach
                // string.Format.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideDataFieldMapping", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-53AC67AD", "53AC67AD", "Plugins", "ValidationIssue", "PleaseProvideDeepLink")]
        public static ValidationIssue PleaseProvideDeepLink()
        {
            string message = Globalization.ValidationIssue.PleaseProvideDeepLink;
            // ValidationCode and the attribute's first argument both begin with the group name and
            // the file name joined by hyphens, as in Plugins-ValidationIssue-, followed by the
            // per-issue suffix.
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-53AC67AD", ResourceKey="PleaseProvideDeepLink", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideDeepLink", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-994F0919", "994F0919", "Plugins", "ValidationIssue", "PleaseProvideEffectiveAt")]
        public static ValidationIssue PleaseProvideEffectiveAt()
        {
            string message = Globalization.ValidationIssue.PleaseProvideEffectiveAt;
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-994F0919", ResourceKey="PleaseProvideEffectiveAt", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideEffectiveAt", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-7A7436C", "7A7436C", "Plugins", "ValidationIssue", "PleaseProvideEitherAnIdentityOrTag")]
        public static ValidationIssue PleaseProvideEitherAnIdentityOrTag()
        {
            string message = Globalization.ValidationIssue.PleaseProvideEitherAnIdentityOrTag;
            // Any field of ValidationIssue not named in this initializer keeps whatever default
            // the type gives it; the factories set only these five plus InvariantMessage.
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-7A7436C", ResourceKey="PleaseProvideEitherAnIdentityOrTag", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideEitherAnIdentityOrTag", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-49E48B1D", "49E48B1D", "Plugins", "ValidationIssue", "PleaseProvideEmailProfileIdentifier")]
        public static ValidationIssue PleaseProvideEmailProfileIdentifier()
        {
            string message = Globalization.ValidationIssue.PleaseProvideEmailProfileIdentifier;
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-49E48B1D", ResourceKey="PleaseProvideEmailProfileIdentifier", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideEmailProfileIdentifier", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-6B50299", "6B50299", "Plugins", "ValidationIssue", "PleaseProvideEmailProfileName")]
        public static ValidationIssue PleaseProvideEmailProfileName()
        {
            string message = Globalization.ValidationIssue.PleaseProvideEmailProfileName;
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-6B50299", ResourceKey="PleaseProvideEmailProfileName", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideEmailProfileName", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-C5FEF1CE", "C5FEF1CE", "Plugins", "ValidationIssue", "PleaseProvideEncryptionPrivateKey")]
        public static ValidationIssue PleaseProvideEncryptionPrivateKey()
        {
            string message = Globalization.ValidationIssue.PleaseProvideEncryptionPrivateKey;
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-C5FEF1CE", ResourceKey="PleaseProvideEncryptionPrivateKey", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideEncryptionPrivateKey", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        /// <summary>
        /// The only factory here with a parameter. arg0 is inserted into the resource template at
        /// its placeholders, so the template in every culture may use only index 0, or formatting
        /// fails.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-2628FFF6", "2628FFF6", "Plugins", "ValidationIssue", "PleaseProvideEndDate")]
        public static ValidationIssue PleaseProvideEndDate(object arg0)
        {
            // string.Format without a provider formats arg0 with the thread's current culture.
            // Example: for a template containing {0} and arg0 = 7, the placeholder becomes "7"; a
            // null arg0 becomes an empty string; a placeholder index of 1 or higher throws
            // FormatException.
            string message = string.Format(Globalization.ValidationIssue.PleaseProvideEndDate, arg0);
            // arg0 is not stored as its own field on the issue; it survives only inside the
            // formatted texts.
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-2628FFF6", ResourceKey="PleaseProvideEndDate", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            // Same culture test as the other factories. On the invariant culture arg0 is formatted
            // once, into Message only.
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                // The invariant template is formatted with the same arg0, but still by the current
                // culture's rules because no format provider is passed, so a date or number
                // appears the same way in both texts. If GetString returns null for this name,
                // string.Format throws ArgumentNullException and no issue is returned.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideEndDate", System.Globalization.CultureInfo.InvariantCulture), arg0);
                return result;
            }
            // Reached on the invariant culture, where Message already holds the formatted
            // invariant template.
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-F0AD09DC", "F0AD09DC", "Plugins", "ValidationIssue", "PleaseProvideEventName")]
        public static ValidationIssue PleaseProvideEventName()
        {
            string message = Globalization.ValidationIssue.PleaseProvideEventName;
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-F0AD09DC", ResourceKey="PleaseProvideEventName", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideEventName", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-5C696445", "5C696445", "Plugins", "ValidationIssue", "PleaseProvideExportedEventPath")]
        public static ValidationIssue PleaseProvideExportedEventPath()
        {
            string message = Globalization.ValidationIssue.PleaseProvideExportedEventPath;
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-5C696445", ResourceKey="PleaseProvideExportedEventPath", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideExportedEventPath", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-A27B51C", "A27B51C", "Plugins", "ValidationIssue", "PleaseProvideExportFTPLocation")]
        public static ValidationIssue PleaseProvideExportFTPLocation()
        {
            string message = Globalization.ValidationIssue.PleaseProvideExportFTPLocation;
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-A27B51C", ResourceKey="PleaseProvideExportFTPLocation", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideExportFTPLocation", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-54F4240F", "54F4240F", "Plugins", "ValidationIssue", "PleaseProvideFeedPressAPIKey")]
        public static ValidationIssue PleaseProvideFeedPressAPIKey()
        {
            string message = Globalization.ValidationIssue.PleaseProvideFeedPressAPIKey;
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-54F4240F", ResourceKey="PleaseProvideFeedPressAPIKey", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideFeedPressAPIKey", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-EB2F2BD3", "EB2F2BD3", "Plugins", "ValidationIssue", "PleaseProvideFieldMapsIdentifier")]
        public static ValidationIssue PleaseProvideFieldMapsIdentifier()
        {
            string message = Globalization.ValidationIssue.PleaseProvideFieldMapsIdentifier;
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-EB2F2BD3", ResourceKey="PleaseProvideFieldMapsIdentifier", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideFieldMapsIdentifier", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-E86312BA", "E86312BA", "Plugins", "ValidationIssue", "PleaseProvideFileTransferActivityName")]
        public static ValidationIssue PleaseProvideFileTransferActivityName()
        {
            // The resource property name, the method name and the key literal are spelled
            // identically. A new factory copied from this one needs all of them changed, together
            // with both copies of the code.
            string message = Globalization.ValidationIssue.PleaseProvideFileTransferActivityName;
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-E86312BA", ResourceKey="PleaseProvideFileTransferActivityName", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideFileTransferActivityName", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-2C7483E9", "2C7483E9", "Plugins", "ValidationIssue", "PleaseProvideFolderForBatchImport")]
        public static ValidationIssue PleaseProvideFolderForBatchImport()
        {
            string message = Globalization.ValidationIssue.PleaseProvideFolderForBatchImport;
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-2C7483E9", ResourceKey="PleaseProvideFolderForBatchImport", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                // As in every no-argument factory, the resource text is stored verbatim without
                // formatting, so any braces in it are kept exactly as written.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideFolderForBatchImport", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-89E5C81C", "89E5C81C", "Plugins", "ValidationIssue", "PleaseProvideFTPServerHostAddress")]
        public static ValidationIssue PleaseProvideFTPServerHostAddress()
        {
            // Message is taken verbatim too, so this text needs no escaping. In the
            // PleaseProvideEndDate template, by contrast, literal braces must be doubled for
            // string.Format.
            string message = Globalization.ValidationIssue.PleaseProvideFTPServerHostAddress;
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-89E5C81C", ResourceKey="PleaseProvideFTPServerHostAddress", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideFTPServerHostAddress", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-F2F44B77", "F2F44B77", "Plugins", "ValidationIssue", "PleaseProvideGlobalID")]
        public static ValidationIssue PleaseProvideGlobalID()
        {
            string message = Globalization.ValidationIssue.PleaseProvideGlobalID;
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-F2F44B77", ResourceKey="PleaseProvideGlobalID", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideGlobalID", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-90E2D9C4", "90E2D9C4", "Plugins", "ValidationIssue", "PleaseProvideGoogleAnalyticsClientID")]
        public static ValidationIssue PleaseProvideGoogleAnalyticsClientID()
        {
            // Two calls in a row return separate objects with the same code, so issues can be
            // collected together without one call overwriting another's fields.
            string message = Globalization.ValidationIssue.PleaseProvideGoogleAnalyticsClientID;
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-90E2D9C4", ResourceKey="PleaseProvideGoogleAnalyticsClientID", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideGoogleAnalyticsClientID", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-6438E73D", "6438E73D", "Plugins", "ValidationIssue", "PleaseProvideGoogleAnalyticsClientSecret")]
        public static ValidationIssue PleaseProvideGoogleAnalyticsClientSecret()
        {
            string message = Globalization.ValidationIssue.PleaseProvideGoogleAnalyticsClientSecret;
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-6438E73D", ResourceKey="PleaseProvideGoogleAnalyticsClientSecret", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideGoogleAnalyticsClientSecret", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-DA8E1B58", "DA8E1B58", "Plugins", "ValidationIssue", "PleaseProvideHostname")]
        public static ValidationIssue PleaseProvideHostname()
        {
            // This factory and the host-name-or-IP one below follow the same pattern but use
            // distinct keys and codes, so each needs its own resource entry in every culture.
            string message = Globalization.ValidationIssue.PleaseProvideHostname;
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-DA8E1B58", ResourceKey="PleaseProvideHostname", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideHostname", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-53B2ADA8", "53B2ADA8", "Plugins", "ValidationIssue", "PleaseProvideHostNameOrIpAddress")]
        public static ValidationIssue PleaseProvideHostNameOrIpAddress()
        {
            string message = Globalization.ValidationIssue.PleaseProvideHostNameOrIpAddress;
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-53B2ADA8", ResourceKey="PleaseProvideHostNameOrIpAddress", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideHostNameOrIpAddress", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-DBF33E67", "DBF33E67", "Plugins", "ValidationIssue", "PleaseProvideIBMMarketingCloudFTPServerAddress")]
        public static ValidationIssue PleaseProvideIBMMarketingCloudFTPServerAddress()
        {
            string message = Globalization.ValidationIssue.PleaseProvideIBMMarketingCloudFTPServerAddress;
            // The code and key here are long literals repeated in the attribute above. A typo in
            // only one copy leaves the attribute and the issue reporting different identifiers.
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-DBF33E67", ResourceKey="PleaseProvideIBMMarketingCloudFTPServerAddress", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideIBMMarketingCloudFTPServerAddress", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            return result;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-A19F9975", "A19F9975", "Plugins", "ValidationIssue", "PleaseProvideIBMMarketingCloudWebServiceAddress")]
        public static ValidationIssue PleaseProvideIBMMarketingCloudWebServiceAddress()
        {
            string message = Globalization.ValidationIssue.PleaseProvideIBMMarketingCloudWebServiceAddress;
            // On the invariant path this method leaves InvariantMessage as the type initializes
            // it, and Message then carries the invariant text.
            ValidationIssue result = new ValidationIssue {Message=message, ValidationCode="Plugins-ValidationIssue-A19F9975", ResourceKey="PleaseProvideIBMMarketingCloudWebServiceAddress", ResourceFileName="ValidationIssue", ResourceGroupName="Plugins"};
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) == false))
            {
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideIBMMarketingCloudWebServiceAddress", System.Globalization.CultureInfo.InvariantCulture);
                return result;
            }
            // Final return shared by both outcomes: the same issue comes back whether or not
            // InvariantMessage was filled.
            return result;
        }
    }
}
