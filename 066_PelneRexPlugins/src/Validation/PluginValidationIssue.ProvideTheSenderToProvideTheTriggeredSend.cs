/*
 * Builds a ValidationIssue for each plugin setting whose resource key asks for a missing value,
 * with one static factory per setting. Each factory reads the localized text from the
 * Globalization resource class and records a fixed code plus the resource key, file and group
 * names. When that class's culture is not the invariant UI culture, it looks the same key up again
 * in the invariant culture to fill InvariantMessage. The factories take no arguments and share no
 * state besides the resource class's Culture and ResourceManager, so they can be called in any
 * order. The using of PelneRex.Shared brings the IsInvariantUICulture extension into scope, and
 * PelneRex.Shared.Validation supplies ValidationIssue and its display attribute.
 */
namespace PelneRex.Plugins.Validation
{
    using System.Text;
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;

    public static partial class PluginValidationIssue
    {
                /// <summary>
                /// Each factory below builds the issue for one missing connector setting. The
                /// attribute repeats the issue's identity. Its first argument must equal
                /// ValidationCode, and the second is that code without the
                /// "Plugins-ValidationIssue-" prefix. The third and fourth must equal
                /// ResourceGroupName and ResourceFileName, and the last must equal ResourceKey. If
                /// one copy changes and the others don't, the attribute describes a different issue
                /// than the method returns.
                /// </summary>
                [ValidationIssueDisplay("Plugins-ValidationIssue-E85AE000", "E85AE000", "Plugins", "ValidationIssue", "PleaseProvideTheSenderID")]
        public static ValidationIssue PleaseProvideTheSenderID()
        {
			// The text is read on every call, so it follows the culture the resource class holds
			// at that moment. The full namespace keeps the resource class apart from the
			// ValidationIssue type being returned.
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheSenderID;
			// ResourceKey, the property read above and the GetString key below all name the same
			// resource entry. Rename all three together, or the stored key points at different
			// text than Message holds.
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-E85AE000", ResourceKey = "PleaseProvideTheSenderID", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			// When the culture counts as invariant, Message is taken to be the invariant text
			// already. No second lookup is made, and InvariantMessage keeps whatever value a new
			// ValidationIssue starts with.
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				// GetString returns null rather than throwing when the key is absent, so a
				// misspelled key here yields an issue with no InvariantMessage instead of an
				// error. Keys are matched with case sensitivity.
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSenderID", System.Globalization.CultureInfo.InvariantCulture);
			}
			// A new object is returned on every call, so a caller can change the issue it gets
			// without affecting later ones.
			return result;
        }
        
        /// <summary>
        /// Worked through for this issue: the first argument is the 24-character prefix
        /// "Plugins-ValidationIssue-" followed by "C972AE23", so the second argument is its last
        /// eight characters. Both must stay identical to the ValidationCode set on the initializer
        /// below.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C972AE23", "C972AE23", "Plugins", "ValidationIssue", "PleaseProvideTheSenderSPhoneNumber")]
        public static ValidationIssue PleaseProvideTheSenderSPhoneNumber()
        {
			// The key keeps the capital S after "Sender" exactly as written. The property name
			// here, ResourceKey and the GetString key all carry that spelling, and all three must
			// change together.
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheSenderSPhoneNumber;
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-C972AE23", ResourceKey = "PleaseProvideTheSenderSPhoneNumber", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			// The culture test runs on every call rather than once. If Culture is changed between
			// two calls, the first issue can carry an InvariantMessage and the second not, or the
			// other way round.
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSenderSPhoneNumber", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The caller owns the returned issue; nothing here keeps a reference to it.
			return result;
        }
        
        /// <summary>
        /// The service name, password and username issues below have three unrelated codes. A
        /// caller that checks for a missing service setting by code must list each of them.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1CBB27DC", "1CBB27DC", "Plugins", "ValidationIssue", "PleaseProvideTheServiceName")]
        public static ValidationIssue PleaseProvideTheServiceName()
        {
			// These factories take no argument and never call string.Format. If a placeholder such
			// as {0} were added to this resource text, it would reach Message literally instead of
			// being filled in.
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheServiceName;
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-1CBB27DC", ResourceKey = "PleaseProvideTheServiceName", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				// The invariant lookup reads the same resource entry as the property above, only
				// for the invariant culture. If the entry exists solely in a culture-specific
				// resource, this returns null.
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheServiceName", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// This code has seven hex digits where most have eight. The attribute and ValidationCode
        /// must still match it character for character.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4D877DE", "4D877DE", "Plugins", "ValidationIssue", "PleaseProvideTheServicePassword")]
        public static ValidationIssue PleaseProvideTheServicePassword()
        {
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheServicePassword;
			// Here ValidationCode is 31 characters long: 24 for the prefix and 7 for "4D877DE",
			// one fewer than the 32 characters of the eight-digit codes around it.
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-4D877DE", ResourceKey = "PleaseProvideTheServicePassword", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				// The key passed here must match the property read two lines up character for
				// character. GetString does not fall back to a near match, so a slip leaves
				// InvariantMessage null while Message is still filled.
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheServicePassword", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-79875BAB", "79875BAB", "Plugins", "ValidationIssue", "PleaseProvideTheServiceUsername")]
        public static ValidationIssue PleaseProvideTheServiceUsername()
        {
			// ResourceFileName and ResourceGroupName hold the same two literals in every factory.
			// They must match the third and fourth attribute arguments, which are also constant
			// across the class.
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheServiceUsername;
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-79875BAB", ResourceKey = "PleaseProvideTheServiceUsername", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheServiceUsername", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The issue is returned whether or not the invariant lookup found text, so callers
			// should be ready for a null InvariantMessage.
			return result;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-207B2616", "207B2616", "Plugins", "ValidationIssue", "PleaseProvideTheSFTPFolderPath")]
        public static ValidationIssue PleaseProvideTheSFTPFolderPath()
        {
			// Message takes the text for the resource class's Culture at the moment of the call.
			// Two calls made under different cultures return issues whose Message values differ
			// while their codes stay the same.
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheSFTPFolderPath;
			// Only the code literal and the key change from one factory to the next. A factory
			// copied from this one must replace both the code in the initializer and the code in
			// the attribute, or two issues will share a code.
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-207B2616", ResourceKey = "PleaseProvideTheSFTPFolderPath", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSFTPFolderPath", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-13DCCDB9", "13DCCDB9", "Plugins", "ValidationIssue", "PleaseProvideTheSFTPHost")]
        public static ValidationIssue PleaseProvideTheSFTPHost()
        {
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheSFTPHost;
			// The SFTP host, folder path, password and username issues each have their own code.
			// None is derived from another, so they can be reported side by side for one
			// connector.
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-13DCCDB9", ResourceKey = "PleaseProvideTheSFTPHost", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSFTPHost", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-825B6398", "825B6398", "Plugins", "ValidationIssue", "PleaseProvideTheSFTPPassword")]
        public static ValidationIssue PleaseProvideTheSFTPPassword()
        {
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheSFTPPassword;
			// ValidationCode, not ResourceKey, is the identifier that carries the
			// "Plugins-ValidationIssue-" prefix. The key is the bare resource name and is also the
			// property name read on the line above.
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-825B6398", ResourceKey = "PleaseProvideTheSFTPPassword", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSFTPPassword", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// SFTPUsernameShouldBeNoMoreThan100InLength, in the other part of this partial class,
        /// covers a username that is present but too long. This factory covers one that is absent,
        /// and the two carry different codes.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BFD41E77", "BFD41E77", "Plugins", "ValidationIssue", "PleaseProvideTheSFTPUsername")]
        public static ValidationIssue PleaseProvideTheSFTPUsername()
        {
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheSFTPUsername;
			// The attribute above and this initializer both spell out
			// "Plugins-ValidationIssue-BFD41E77". Nothing ties the two literals together at
			// compile time, so an edit to one must be copied to the other by hand.
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-BFD41E77", ResourceKey = "PleaseProvideTheSFTPUsername", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSFTPUsername", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// The short code also has four rule issues in the other part of this partial class:
        /// negative, over 6 characters, non-numeric digits and over 100 in length. This is the only
        /// one for a missing value, and it has its own code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2549D45F", "2549D45F", "Plugins", "ValidationIssue", "PleaseProvideTheShortCode")]
        public static ValidationIssue PleaseProvideTheShortCode()
        {
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheShortCode;
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-2549D45F", ResourceKey = "PleaseProvideTheShortCode", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			// Unlike the formatted factories elsewhere in this class, the invariant text is stored
			// as returned, with no string.Format pass, so it matches the resource entry exactly.
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheShortCode", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// SiteIDShouldBeGreaterThanZero covers a site ID that is present but out of range. This
        /// factory covers the missing case, so the two can be told apart by ValidationCode alone.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3CDEDA9A", "3CDEDA9A", "Plugins", "ValidationIssue", "PleaseProvideTheSiteID")]
        public static ValidationIssue PleaseProvideTheSiteID()
        {
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheSiteID;
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-3CDEDA9A", ResourceKey = "PleaseProvideTheSiteID", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSiteID", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// The plain SMTP password and the SMTP relay password below are separate keys and codes.
        /// Reporting one says nothing about the other.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4A706B71", "4A706B71", "Plugins", "ValidationIssue", "PleaseProvideTheSMTPPassword")]
        public static ValidationIssue PleaseProvideTheSMTPPassword()
        {
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheSMTPPassword;
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-4A706B71", ResourceKey = "PleaseProvideTheSMTPPassword", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSMTPPassword", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// This key writes "Smtp" in mixed case where its neighbours use "SMTP". Keys match with
        /// case sensitivity, so it must keep this exact spelling to stay in step with the resource
        /// property read below.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E96F02B0", "E96F02B0", "Plugins", "ValidationIssue", "PleaseProvideTheSmtpRelayPassword")]
        public static ValidationIssue PleaseProvideTheSmtpRelayPassword()
        {
			// The property read here is spelled "Smtp", so the resource entry's name must use the
			// same mixed case.
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheSmtpRelayPassword;
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-E96F02B0", ResourceKey = "PleaseProvideTheSmtpRelayPassword", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				// The mixed-case key appears three times in this method: the property, ResourceKey
				// and this GetString argument. A later change to "SMTP" casing has to touch all
				// three and the attribute.
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSmtpRelayPassword", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// This relay username issue and the relay password issue above are separate entries with
        /// separate codes. Changing the casing of one key does not carry over to the other.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-21143F6B", "21143F6B", "Plugins", "ValidationIssue", "PleaseProvideTheSMTPRelayUsername")]
        public static ValidationIssue PleaseProvideTheSMTPRelayUsername()
        {
			// Here the resource key uses upper-case "SMTP" while the relay password key above uses
			// "Smtp". Each spelling must match its own resource entry exactly.
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheSMTPRelayUsername;
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-21143F6B", ResourceKey = "PleaseProvideTheSMTPRelayUsername", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSMTPRelayUsername", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// SmtpServerShouldBeNoMoreThan100InLength, in the other part of this partial class, covers
        /// a server value that is too long. It also spells "Smtp" in mixed case, unlike this key.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-80D5E501", "80D5E501", "Plugins", "ValidationIssue", "PleaseProvideTheSMTPServerAddress")]
        public static ValidationIssue PleaseProvideTheSMTPServerAddress()
        {
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheSMTPServerAddress;
			// ResourceFileName and ResourceGroupName name the resource set this key belongs to.
			// They are stored as text only and are not used here to pick the resource class that
			// is read.
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-80D5E501", ResourceKey = "PleaseProvideTheSMTPServerAddress", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSMTPServerAddress", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// The username and password issues for SMTP have separate codes, so a form missing both
        /// settings can receive two issues.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F7E00B80", "F7E00B80", "Plugins", "ValidationIssue", "PleaseProvideTheSMTPUsername")]
        public static ValidationIssue PleaseProvideTheSMTPUsername()
        {
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheSMTPUsername;
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-F7E00B80", ResourceKey = "PleaseProvideTheSMTPUsername", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSMTPUsername", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// This issue carries its code, key and message but no reference to the setting or object
        /// it concerns. Any such link has to be made by the caller that reports it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-FBB69869", "FBB69869", "Plugins", "ValidationIssue", "PleaseProvideTheSpaceID")]
        public static ValidationIssue PleaseProvideTheSpaceID()
        {
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheSpaceID;
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-FBB69869", ResourceKey = "PleaseProvideTheSpaceID", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSpaceID", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// StartTagMustBe10CharactersOrLess covers a start tag that is present but over 10
        /// characters. This factory covers one that is absent.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-90D7A3AC", "90D7A3AC", "Plugins", "ValidationIssue", "PleaseProvideTheStartTag")]
        public static ValidationIssue PleaseProvideTheStartTag()
        {
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheStartTag;
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-90D7A3AC", ResourceKey = "PleaseProvideTheStartTag", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheStartTag", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// The import table name has three further rules in the other part of this partial class:
        /// illegal characters, over 30 characters and a leading numeric value. This factory handles
        /// only the missing value.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9A07E6F7", "9A07E6F7", "Plugins", "ValidationIssue", "PleaseProvideTheStateImportTableName")]
        public static ValidationIssue PleaseProvideTheStateImportTableName()
        {
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheStateImportTableName;
			// The code literal here and in the attribute, "Plugins-ValidationIssue-9A07E6F7", is
			// 32 characters: the 24-character prefix plus eight hex digits.
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-9A07E6F7", ResourceKey = "PleaseProvideTheStateImportTableName", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheStateImportTableName", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// SubscriberKeyDataExtensionFieldNameShouldBeNoMoreThan100InLength covers the same field
        /// when it is too long, with a different code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-367EA835", "367EA835", "Plugins", "ValidationIssue", "PleaseProvideTheSubscriberKeyDataExtensionFieldName")]
        public static ValidationIssue PleaseProvideTheSubscriberKeyDataExtensionFieldName()
        {
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheSubscriberKeyDataExtensionFieldName;
			// A long key changes nothing in how it is used. It is passed whole to GetString and
			// stored whole in ResourceKey, with no shortening.
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-367EA835", ResourceKey = "PleaseProvideTheSubscriberKeyDataExtensionFieldName", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSubscriberKeyDataExtensionFieldName", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// No other factory shares this key, so it stands alone among the tailored audience issues
        /// built here.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5FBA930B", "5FBA930B", "Plugins", "ValidationIssue", "PleaseProvideTheTailoredAudienceCustomNameFormat")]
        public static ValidationIssue PleaseProvideTheTailoredAudienceCustomNameFormat()
        {
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheTailoredAudienceCustomNameFormat;
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-5FBA930B", ResourceKey = "PleaseProvideTheTailoredAudienceCustomNameFormat", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheTailoredAudienceCustomNameFormat", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// The temp states table name and the state import table name are separate settings with
        /// separate codes and resource entries.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-69D6B825", "69D6B825", "Plugins", "ValidationIssue", "PleaseProvideTheTempStatesTableName")]
        public static ValidationIssue PleaseProvideTheTempStatesTableName()
        {
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheTempStatesTableName;
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-69D6B825", ResourceKey = "PleaseProvideTheTempStatesTableName", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheTempStatesTableName", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// This key is a prefix of the one used by the next factory. GetString matches whole keys
        /// only, so each method reads its own entry.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-FA509BDA", "FA509BDA", "Plugins", "ValidationIssue", "PleaseProvideTheThirdPartyId")]
        public static ValidationIssue PleaseProvideTheThirdPartyId()
        {
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheThirdPartyId;
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-FA509BDA", ResourceKey = "PleaseProvideTheThirdPartyId", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheThirdPartyId", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// The "Attribute" suffix is part of the key, the property name and the method name.
        /// Dropping it from any of them would point this issue at the previous factory's text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-68BC82BE", "68BC82BE", "Plugins", "ValidationIssue", "PleaseProvideTheThirdPartyIdAttribute")]
        public static ValidationIssue PleaseProvideTheThirdPartyIdAttribute()
        {
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheThirdPartyIdAttribute;
			// The code "68BC82BE" is unrelated to the neighbouring "FA509BDA", even though the
			// keys differ only by a suffix.
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-68BC82BE", ResourceKey = "PleaseProvideTheThirdPartyIdAttribute", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheThirdPartyIdAttribute", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// Like every factory here, this one takes no input and returns an issue whose text depends
        /// only on the resource class's current Culture.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-99419CA1", "99419CA1", "Plugins", "ValidationIssue", "PleaseProvideTheTopic")]
        public static ValidationIssue PleaseProvideTheTopic()
        {
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheTopic;
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-99419CA1", ResourceKey = "PleaseProvideTheTopic", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheTopic", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// The batch and single send keys are separate issues with their own codes and resource
        /// entries, so either can be reported without the other.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7EE8762B", "7EE8762B", "Plugins", "ValidationIssue", "PleaseProvideTheTriggeredSendDefinitionKeyBatch")]
        public static ValidationIssue PleaseProvideTheTriggeredSendDefinitionKeyBatch()
        {
			// Only the Batch and Single suffixes tell the keys apart. Each method must keep its
			// own suffix in the property, ResourceKey, GetString key and attribute.
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheTriggeredSendDefinitionKeyBatch;
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-7EE8762B", ResourceKey = "PleaseProvideTheTriggeredSendDefinitionKeyBatch", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheTriggeredSendDefinitionKeyBatch", System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
        }
        
        /// <summary>
        /// Like the service password code, this one has seven hex digits. Keep the attribute and
        /// ValidationCode identical to it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F5692A5", "F5692A5", "Plugins", "ValidationIssue", "PleaseProvideTheTriggeredSendDefinitionKeySingle")]
        public static ValidationIssue PleaseProvideTheTriggeredSendDefinitionKeySingle()
        {
			string primaryMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheTriggeredSendDefinitionKeySingle;
			// This ValidationCode is 31 characters long: the 24-character prefix plus the seven
			// digits of "F5692A5".
			var result = new ValidationIssue { Message = primaryMessage, ValidationCode = "Plugins-ValidationIssue-F5692A5", ResourceKey = "PleaseProvideTheTriggeredSendDefinitionKeySingle", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if(!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
				result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheTriggeredSendDefinitionKeySingle", System.Globalization.CultureInfo.InvariantCulture);
			}
			// This is the last factory in this part of the partial class. The other part declares
			// further factories on the same PluginValidationIssue class, so each method name must
			// be unique across both parts.
			return result;
        }
    }
}
