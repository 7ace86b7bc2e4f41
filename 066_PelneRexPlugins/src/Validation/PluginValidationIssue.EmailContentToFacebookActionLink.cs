/*
 * Builds ValidationIssue objects for the Plugins resource group, with one static factory per
 * issue. Each factory pairs a fixed validation code with message text read from the
 * Validation.Globalization.ValidationIssue resource class, then returns a new ValidationIssue
 * carrying that text, the code, the resource key, the file name and the group name. When the
 * resource class's Culture is not the invariant UI culture, the factory also fetches the
 * invariant-culture text through ResourceManager and stores it as InvariantMessage. This gives a
 * caller both a display message and a culture-neutral one. Factories that take arguments run both
 * texts through string.Format with the same arguments. The ValidationIssueDisplayAttribute on each
 * method repeats the code, group, file and key used in its body.
 */
using PelneRex.Shared;
using PelneRex.Shared.Validation;


namespace PelneRex.Plugins.Validation
{
	public static partial class PluginValidationIssue
	{
		/// <summary>
		/// The attribute arguments mirror the object built below: the full code, its trailing short
		/// code, the group name, the file name and the resource key. Code that finds issues by
		/// reading this attribute agrees with code that reads ValidationCode from a returned issue
		/// only while both copies of the string are kept identical. Nothing here checks that at run
		/// time.
		/// </summary>
		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-5EED0BFE", "5EED0BFE", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.EmailContentWithMoreThan30AttributesIsNotSupported))]
		public static ValidationIssue EmailContentWithMoreThan30AttributesIsNotSupported()
		{
		    // No string.Format call is made for parameterless factories, so brace sequences in the
		    // resource text reach Message unchanged and no format error can arise on this path.
		    var message = Validation.Globalization.ValidationIssue.EmailContentWithMoreThan30AttributesIsNotSupported;
		    // ResourceKey is a string literal, while the attribute and the invariant lookup use
		    // nameof. Renaming the resource entry therefore updates those two at compile time but
		    // leaves this literal to be changed by hand.
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-5EED0BFE", ResourceKey = "EmailContentWithMoreThan30AttributesIsNotSupported", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			// The second lookup runs only when this check reports that Culture is not the
			// invariant UI culture. Otherwise it is skipped, and this method never assigns
			// InvariantMessage.
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// ResourceManager.GetString returns null when no entry matches the key for the
				// requested culture. In that case InvariantMessage ends up null while Message may
				// still hold localized text.
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.EmailContentWithMoreThan30AttributesIsNotSupported), System.Globalization.CultureInfo.InvariantCulture);
			}
			// Each call returns a fresh instance, so a caller can change fields on the result
			// without affecting issues returned by other calls.
			return result;
		}

		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-4C1A42CF", "4C1A42CF", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.EmailUnsubscribeSubjectRequiresAValidEmailUnsubscribeAddress))]
		public static ValidationIssue EmailUnsubscribeSubjectRequiresAValidEmailUnsubscribeAddress()
		{
		    var message = Validation.Globalization.ValidationIssue.EmailUnsubscribeSubjectRequiresAValidEmailUnsubscribeAddress;
		    // ValidationCode is always ResourceGroupName, a hyphen, ResourceFileName, a hyphen and
		    // then the short code. Here that gives Plugins, ValidationIssue and 4C1A42CF joined
		    // into one string, the same construction every factory in this class uses.
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-4C1A42CF", ResourceKey = "EmailUnsubscribeSubjectRequiresAValidEmailUnsubscribeAddress", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.EmailUnsubscribeSubjectRequiresAValidEmailUnsubscribeAddress), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-CAC41BAF", "CAC41BAF", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.EmptyAccountName))]
		public static ValidationIssue EmptyAccountName()
		{
		    var message = Validation.Globalization.ValidationIssue.EmptyAccountName;
		    // Each factory's method name equals its ResourceKey, so a key seen in logs or stored
		    // data can be traced straight to the method that produces it.
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-CAC41BAF", ResourceKey = "EmptyAccountName", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.EmptyAccountName), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-461EDB16", "461EDB16", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.EmptyConnectionString))]
		public static ValidationIssue EmptyConnectionString()
		{
		    var message = Validation.Globalization.ValidationIssue.EmptyConnectionString;
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-461EDB16", ResourceKey = "EmptyConnectionString", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			// The culture check is repeated on every call and not cached. Changing Culture between
			// calls therefore changes whether issues returned afterwards carry an
			// InvariantMessage.
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.EmptyConnectionString), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-580AEB45", "580AEB45", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.EmptyContainerName))]
		public static ValidationIssue EmptyContainerName()
		{
		    var message = Validation.Globalization.ValidationIssue.EmptyContainerName;
		    // ResourceFileName and ResourceGroupName are the same literals in every factory shown
		    // here, so grouping issues by these fields puts all of them together under Plugins.
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-580AEB45", ResourceKey = "EmptyContainerName", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.EmptyContainerName), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-87919315", "87919315", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.EmptyEventHubName))]
		public static ValidationIssue EmptyEventHubName()
		{
		    var message = Validation.Globalization.ValidationIssue.EmptyEventHubName;
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-87919315", ResourceKey = "EmptyEventHubName", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// nameof yields the property's own name at compile time, so this lookup asks
				// ResourceManager for the entry whose name matches the property read above.
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.EmptyEventHubName), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-91B1461B", "91B1461B", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.EmptyStorageConnectionString))]
		public static ValidationIssue EmptyStorageConnectionString()
		{
		    var message = Validation.Globalization.ValidationIssue.EmptyStorageConnectionString;
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-91B1461B", ResourceKey = "EmptyStorageConnectionString", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// GetString is given an explicit culture argument, so the result does not depend
				// on the thread's UI culture or on the Culture property that the check above
				// tested.
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.EmptyStorageConnectionString), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		/// <summary>
		/// Takes one argument, which fills the {0} placeholder of the resource text in both Message
		/// and InvariantMessage. The argument is typed object, so any value is accepted and
		/// rendered through its formatting.
		/// </summary>
		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-CD41E342", "CD41E342", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.EndDateMustBeAtLeastOneDayAfterToday))]
		public static ValidationIssue EndDateMustBeAtLeastOneDayAfterToday(object arg0)
		{
		    // string.Format without a provider formats arg0 with the current thread culture, not
		    // the resource class's Culture. For example, a DateTime arg0 is rendered with the
		    // thread's date pattern both here and in InvariantMessage. A null arg0 becomes an
		    // empty string, and a template that refers to {1} or higher throws FormatException.
		    var message = string.Format(Validation.Globalization.ValidationIssue.EndDateMustBeAtLeastOneDayAfterToday, arg0);
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-CD41E342", ResourceKey = "EndDateMustBeAtLeastOneDayAfterToday", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// This lookup passes the invariant culture rather than the Culture property that
				// the check above tests. The format text can therefore differ from the one used for
				// Message, while arg0 is the same in both.
				result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.EndDateMustBeAtLeastOneDayAfterToday), System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			// Only the formatted text is kept on the returned issue. The template itself is not
			// stored, just its key, so code that needs the raw text has to look it up again by
			// ResourceKey.
			return result;
		}

		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-72118DC0", "72118DC0", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.EndTagMustBe10CharactersOrLess))]
		public static ValidationIssue EndTagMustBe10CharactersOrLess()
		{
		    // The issue carries static text only. No value from the item being checked is passed
		    // in, so the message cannot say which item or what length triggered it.
		    var message = Validation.Globalization.ValidationIssue.EndTagMustBe10CharactersOrLess;
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-72118DC0", ResourceKey = "EndTagMustBe10CharactersOrLess", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.EndTagMustBe10CharactersOrLess), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-BFB1FD29", "BFB1FD29", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.EnsureEachPermissionNameIsPopulated))]
		public static ValidationIssue EnsureEachPermissionNameIsPopulated()
		{
		    var message = Validation.Globalization.ValidationIssue.EnsureEachPermissionNameIsPopulated;
		    // Like every parameterless factory here, this builds Message and InvariantMessage from
		    // the same key and differs from the others only in that key and in its code.
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-BFB1FD29", ResourceKey = "EnsureEachPermissionNameIsPopulated", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.EnsureEachPermissionNameIsPopulated), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-49595AC8", "49595AC8", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.EnsureThereIsContentInAtLeastOneOfSlots))]
		public static ValidationIssue EnsureThereIsContentInAtLeastOneOfSlots()
		{
		    var message = Validation.Globalization.ValidationIssue.EnsureThereIsContentInAtLeastOneOfSlots;
		    // The code string here and the short code in the attribute above must match character
		    // for character; editing one without the other splits the two ways of identifying this
		    // issue.
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-49595AC8", ResourceKey = "EnsureThereIsContentInAtLeastOneOfSlots", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.EnsureThereIsContentInAtLeastOneOfSlots), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		/// <summary>
		/// This short code has seven characters and the next one has six, so codes are not fixed
		/// width. Matching on the whole string is needed rather than on length or character
		/// position.
		/// </summary>
		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-5E38BAD", "5E38BAD", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.EventImportBatchSizeMustBeBetween500020000))]
		public static ValidationIssue EventImportBatchSizeMustBeBetween500020000()
		{
		    var message = Validation.Globalization.ValidationIssue.EventImportBatchSizeMustBeBetween500020000;
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-5E38BAD", ResourceKey = "EventImportBatchSizeMustBeBetween500020000", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.EventImportBatchSizeMustBeBetween500020000), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		/// <summary>
		/// Even with a six-character short code, ValidationCode is still built from group, file and
		/// short code in the same order, so a prefix match on Plugins-ValidationIssue- still
		/// selects it.
		/// </summary>
		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-15E42C", "15E42C", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.EveryoneGroupCannotBeApprovals))]
		public static ValidationIssue EveryoneGroupCannotBeApprovals()
		{
		    var message = Validation.Globalization.ValidationIssue.EveryoneGroupCannotBeApprovals;
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-15E42C", ResourceKey = "EveryoneGroupCannotBeApprovals", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.EveryoneGroupCannotBeApprovals), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-74DDB29A", "74DDB29A", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.ExceedContainerName))]
		public static ValidationIssue ExceedContainerName()
		{
		    var message = Validation.Globalization.ValidationIssue.ExceedContainerName;
		    // The two factories ending here and below differ only in key and code. Keeping each
		    // literal in step with its own nameof key avoids one issue reporting the other's text.
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-74DDB29A", ResourceKey = "ExceedContainerName", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.ExceedContainerName), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-FC42BBF6", "FC42BBF6", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.ExceedEventHubName))]
		public static ValidationIssue ExceedEventHubName()
		{
		    var message = Validation.Globalization.ValidationIssue.ExceedEventHubName;
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-FC42BBF6", ResourceKey = "ExceedEventHubName", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.ExceedEventHubName), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		/// <summary>
		/// This long key appears through nameof in the attribute and both lookups, and as a literal
		/// in ResourceKey. All four spellings must stay identical.
		/// </summary>
		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-E8415F63", "E8415F63", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.ExecutionMightNotBehavingProperlyIfMessageContainsAttributesOrTextAssetsThatExceed2000Characters))]
		public static ValidationIssue ExecutionMightNotBehavingProperlyIfMessageContainsAttributesOrTextAssetsThatExceed2000Characters()
		{
		    var message = Validation.Globalization.ValidationIssue.ExecutionMightNotBehavingProperlyIfMessageContainsAttributesOrTextAssetsThatExceed2000Characters;
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-E8415F63", ResourceKey = "ExecutionMightNotBehavingProperlyIfMessageContainsAttributesOrTextAssetsThatExceed2000Characters", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.ExecutionMightNotBehavingProperlyIfMessageContainsAttributesOrTextAssetsThatExceed2000Characters), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		/// <summary>
		/// One-argument factory built like the end-date one above. arg0 reaches both texts
		/// unchanged, and the text determines where it appears.
		/// </summary>
		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-645F0E53", "645F0E53", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.ExpirationDateMustNotBeMoreThanOneYear))]
		public static ValidationIssue ExpirationDateMustNotBeMoreThanOneYear(object arg0)
		{
		    var message = string.Format(Validation.Globalization.ValidationIssue.ExpirationDateMustNotBeMoreThanOneYear, arg0);
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-645F0E53", ResourceKey = "ExpirationDateMustNotBeMoreThanOneYear", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// Formatting is applied to the invariant template as well. An invariant text
				// without {0} silently drops arg0, while one containing {1} throws FormatException
				// before any issue is returned.
				result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.ExpirationDateMustNotBeMoreThanOneYear), System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return result;
		}

		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-507CA525", "507CA525", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.ExpiredAuthorizationPleaseAuthorizeTheAccount))]
		public static ValidationIssue ExpiredAuthorizationPleaseAuthorizeTheAccount()
		{
		    var message = Validation.Globalization.ValidationIssue.ExpiredAuthorizationPleaseAuthorizeTheAccount;
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-507CA525", ResourceKey = "ExpiredAuthorizationPleaseAuthorizeTheAccount", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// The invariant text is stored as returned by GetString, with no trimming or
				// fallback, so an empty resource entry gives an empty InvariantMessage.
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.ExpiredAuthorizationPleaseAuthorizeTheAccount), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-70DC382C", "70DC382C", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.ExpiresAtCannotBeLessThanEffectiveAtDateAndTimeValue))]
		public static ValidationIssue ExpiresAtCannotBeLessThanEffectiveAtDateAndTimeValue()
		{
		    var message = Validation.Globalization.ValidationIssue.ExpiresAtCannotBeLessThanEffectiveAtDateAndTimeValue;
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-70DC382C", ResourceKey = "ExpiresAtCannotBeLessThanEffectiveAtDateAndTimeValue", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.ExpiresAtCannotBeLessThanEffectiveAtDateAndTimeValue), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		/// <summary>
		/// Two-argument factory: arg0 and arg1 fill {0} and {1} in that order, in both the
		/// localized and the invariant text.
		/// </summary>
		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-8422951E", "8422951E", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.ExportTemplateAssociatedWithTheChannel0HasAValidationWarning))]
		public static ValidationIssue ExportTemplateAssociatedWithTheChannel0HasAValidationWarning(object arg0, object arg1)
		{
		    // Both arguments are always passed to Format. A template that uses only {0} ignores
		    // arg1, and swapping the arguments at a call site swaps their places in the text
		    // without any error.
		    var message = string.Format(Validation.Globalization.ValidationIssue.ExportTemplateAssociatedWithTheChannel0HasAValidationWarning, arg0, arg1);
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-8422951E", ResourceKey = "ExportTemplateAssociatedWithTheChannel0HasAValidationWarning", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// If GetString returns null here, string.Format throws ArgumentNullException. A
				// missing invariant entry therefore surfaces as an exception from this factory
				// rather than as a null InvariantMessage, unlike the parameterless factories.
				result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.ExportTemplateAssociatedWithTheChannel0HasAValidationWarning), System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
			}
			return result;
		}

		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-12164644", "12164644", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.ExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel))]
		public static ValidationIssue ExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel()
		{
		    var message = Validation.Globalization.ValidationIssue.ExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel;
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-12164644", ResourceKey = "ExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.ExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-17DB674A", "17DB674A", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.ExportTemplateCanOnlyUseCommaTabPipeOrTildeDelimiters))]
		public static ValidationIssue ExportTemplateCanOnlyUseCommaTabPipeOrTildeDelimiters()
		{
		    var message = Validation.Globalization.ValidationIssue.ExportTemplateCanOnlyUseCommaTabPipeOrTildeDelimiters;
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-17DB674A", ResourceKey = "ExportTemplateCanOnlyUseCommaTabPipeOrTildeDelimiters", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// Parameterless path again: the invariant text is assigned directly, with no
				// Format call that could throw.
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.ExportTemplateCanOnlyUseCommaTabPipeOrTildeDelimiters), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-EB494744", "EB494744", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.ExportTemplateMustContainHeaderRow))]
		public static ValidationIssue ExportTemplateMustContainHeaderRow()
		{
		    var message = Validation.Globalization.ValidationIssue.ExportTemplateMustContainHeaderRow;
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-EB494744", ResourceKey = "ExportTemplateMustContainHeaderRow", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.ExportTemplateMustContainHeaderRow), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-64A3A853", "64A3A853", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.ExportTemplateSHeaderRowValuesMustContainTheValue0))]
		public static ValidationIssue ExportTemplateSHeaderRowValuesMustContainTheValue0(object arg0)
		{
		    // For example, with arg0 set to the string Id and a template holding {0}, Message gets
		    // Id at that spot, and InvariantMessage gets the same value in the invariant
		    // template's position.
		    var message = string.Format(Validation.Globalization.ValidationIssue.ExportTemplateSHeaderRowValuesMustContainTheValue0, arg0);
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-64A3A853", ResourceKey = "ExportTemplateSHeaderRowValuesMustContainTheValue0", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.ExportTemplateSHeaderRowValuesMustContainTheValue0), System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return result;
		}

		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-4AD1BE6D", "4AD1BE6D", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.FacebookActionForChannelAndOfferDoesntMatch))]
		public static ValidationIssue FacebookActionForChannelAndOfferDoesntMatch()
		{
		    var message = Validation.Globalization.ValidationIssue.FacebookActionForChannelAndOfferDoesntMatch;
		    // This follows the same steps as every other parameterless factory, so a caller may
		    // compare ValidationCode or ResourceKey to identify the issue instead of comparing
		    // message text, which varies with culture.
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-4AD1BE6D", ResourceKey = "FacebookActionForChannelAndOfferDoesntMatch", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.FacebookActionForChannelAndOfferDoesntMatch), System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		[ValidationIssueDisplayAttribute("Plugins-ValidationIssue-FB854592", "FB854592", "Plugins", "ValidationIssue", nameof(Validation.Globalization.ValidationIssue.FacebookActionLinkIsNotWellFormed))]
		public static ValidationIssue FacebookActionLinkIsNotWellFormed(object arg0)
		{
		    // The localized template is read and formatted in one expression, so any
		    // FormatException from a mismatched placeholder is thrown before the ValidationIssue
		    // object exists.
		    var message = string.Format(Validation.Globalization.ValidationIssue.FacebookActionLinkIsNotWellFormed, arg0);
		    var result = new ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-FB854592", ResourceKey = "FacebookActionLinkIsNotWellFormed", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// Formatting happens only on this non-invariant path. On the invariant path
				// InvariantMessage is not assigned, even for factories that take arguments.
				result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString(nameof(Validation.Globalization.ValidationIssue.FacebookActionLinkIsNotWellFormed), System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			// The returned issue holds Message already formatted with arg0, and InvariantMessage
			// formatted with the same arg0 whenever the culture check above passed.
			return result;
		}
	}
}
