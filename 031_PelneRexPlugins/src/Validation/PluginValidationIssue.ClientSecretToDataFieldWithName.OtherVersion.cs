/*
 * Creates plugin validation issues: each public static factory reads a text from the Globalization
 * resource class, formats it with any arguments it takes, and returns a new ValidationIssue. Each
 * issue is stamped with a fixed code plus the group, file and key that locate that text. When the
 * resource class's Culture does not pass IsInvariantUICulture, a factory also looks up the same
 * key in CultureInfo.InvariantCulture and stores the result as InvariantMessage, so the issue
 * carries a localized copy and a culture-neutral copy; otherwise that property is not assigned
 * here. The factories share only the resource class's Culture and ResourceManager, so they may be
 * called in any order. The ValidationIssueDisplay attribute on each factory repeats its code and
 * key and must be kept in step with the body.
 */
using PelneRex.Plugins.Validation.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using ValidationIssue = PelneRex.Shared.Validation.ValidationIssue;

namespace PelneRex.Plugins.Validation
{
	/// <summary>
	/// Declares no fields of its own, so every result depends only on the arguments and the
	/// resource class's state at call time. All factories repeat one pattern. A new one must spell
	/// its resource key identically in the attribute, the property it reads, ResourceKey and the
	/// GetString call, and its code identically in the attribute and ValidationCode; otherwise the
	/// attribute and the returned issue would describe different messages.
	/// </summary>
	public static class PluginValidationIssue
	{
		/// <summary>
		/// The five attribute arguments mirror the object built below: full code, short code, group
		/// name, resource file name and resource key. The short code is the text after the last
		/// hyphen of the full code; across this class it is seven or eight characters long, so no
		/// fixed width can be assumed.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-4AF59A3E", "4AF59A3E", "Plugins", "ValidationIssue", "ClientSecretShouldBeNoMoreThan100InLength")]
		public static ValidationIssue ClientSecretShouldBeNoMoreThan100InLength()
		{
			// The simple name ValidationIssue resolves to the Shared type through the alias
			// directive at the top, so the resource class with the same simple name has to be
			// written with its full namespace. With no arguments, Message is exactly the resource
			// value for the resource class's current Culture.
			string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ClientSecretShouldBeNoMoreThan100InLength;

			// A new object is built on every call, so a caller that edits the returned issue
			// cannot affect later calls. ResourceFileName and ResourceGroupName are the same
			// constants in every factory here; only the code and key change.
			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-4AF59A3E",
				ResourceKey = "ClientSecretShouldBeNoMoreThan100InLength",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			// The check is made on the resource class's Culture property, so changing that
			// property changes whether the second lookup runs. When the check holds, the lookup is
			// skipped and InvariantMessage keeps the value it had on construction.
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// ResourceManager is asked for the same key in CultureInfo.InvariantCulture, which
				// resolves to the neutral resources. If the key were absent, GetString would
				// return null, and that null would be stored as is, since nothing formats it.
				validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ClientSecretShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-52F475BF", "52F475BF", "Plugins", "ValidationIssue", "ClientSecretShouldNotBeMoreThan4096Characters")]
		public static ValidationIssue ClientSecretShouldNotBeMoreThan4096Characters()
		{
			// The numbers and wording in the method name do not reach the text: the message comes
			// entirely from the resource entry, so changing the resource changes what users see
			// without any change here.
			string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ClientSecretShouldNotBeMoreThan4096Characters;

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-52F475BF",
				ResourceKey = "ClientSecretShouldNotBeMoreThan4096Characters",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// The invariant text is stored exactly as GetString returns it; since no
				// string.Format call is involved, any braces in that entry stay literal instead of
				// being treated as placeholders.
				validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ClientSecretShouldNotBeMoreThan4096Characters", System.Globalization.CultureInfo.InvariantCulture);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-908928EE", "908928EE", "Plugins", "ValidationIssue", "ColorSchemeIsMissing")]
		public static ValidationIssue ColorSchemeIsMissing()
		{
			// The compiler checks only that this generated property exists. The ResourceKey and
			// GetString literals below are plain strings, so a mismatch between them and the
			// property name compiles cleanly and only shows at runtime.
			string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ColorSchemeIsMissing;

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-908928EE",
				ResourceKey = "ColorSchemeIsMissing",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ColorSchemeIsMissing", System.Globalization.CultureInfo.InvariantCulture);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-8FD26703", "8FD26703", "Plugins", "ValidationIssue", "ColumnAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition")]
		public static ValidationIssue ColumnAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition()
		{
			// ResourceManager matches keys case-sensitively unless its IgnoreCase is set, so the
			// long key below must match the resource entry exactly, letter case included, for
			// InvariantMessage to be found.
			string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ColumnAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition;

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-8FD26703",
				ResourceKey = "ColumnAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ColumnAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
			}

			return validationIssue;
		}

		/// <summary>
		/// This is the first factory that takes an argument. arg0 is typed object, so any value can
		/// be passed, and its text form is what appears in both messages.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-A1A12F49", "A1A12F49", "Plugins", "ValidationIssue", "ColumnNotFound")]
		public static ValidationIssue ColumnNotFound(object arg0)
		{
			// string.Format places arg0 at each {0} in the localized template; for example, a
			// template "[{0}]" with arg0 = "Email" gives "[Email]". A null arg0 becomes an empty
			// string, and a template referring to {1} or above throws FormatException because only
			// one argument is supplied.
			string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ColumnNotFound, arg0);

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-A1A12F49",
				ResourceKey = "ColumnNotFound",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// The invariant template is formatted with the same arg0 and, like the line above,
				// with the current culture, since no format provider is passed. Only the template
				// differs, so a value such as 1234.5 renders the same way in both messages, for
				// example as 1234,5 under a culture that uses a comma for decimals. If GetString
				// returned null here, string.Format would throw ArgumentNullException.
				validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ColumnNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-A1A5720D", "A1A5720D", "Plugins", "ValidationIssue", "ConfirmationMessageMustBeNoMoreThan160CharactersInLength")]
		public static ValidationIssue ConfirmationMessageMustBeNoMoreThan160CharactersInLength()
		{
			string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ConfirmationMessageMustBeNoMoreThan160CharactersInLength;

			// Every factory in this class carries a distinct ValidationCode, so the code alone
			// identifies which factory produced an issue, even where two texts read alike.
			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-A1A5720D",
				ResourceKey = "ConfirmationMessageMustBeNoMoreThan160CharactersInLength",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ConfirmationMessageMustBeNoMoreThan160CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
			}

			return validationIssue;
		}

		/// <summary>
		/// Stands beside the argument-taking ConnectionStringShouldNotExceedMaxCharactersInLength
		/// below. This one has its own code and key and no parameter, so its whole text is fixed in
		/// the resource.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-A60576C5", "A60576C5", "Plugins", "ValidationIssue", "ConnectionStringShouldNotExceed1000CharactersInLength")]
		public static ValidationIssue ConnectionStringShouldNotExceed1000CharactersInLength()
		{
			string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ConnectionStringShouldNotExceed1000CharactersInLength;

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-A60576C5",
				ResourceKey = "ConnectionStringShouldNotExceed1000CharactersInLength",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ConnectionStringShouldNotExceed1000CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-75AE9006", "75AE9006", "Plugins", "ValidationIssue", "ConnectionStringShouldNotExceedMaxCharactersInLength")]
		public static ValidationIssue ConnectionStringShouldNotExceedMaxCharactersInLength(object arg0)
		{
			// Whatever arg0 the caller passes is inserted at {0}; for example, passing 2000 into a
			// template "({0})" yields "(2000)", with numbers formatted by the current culture.
			string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ConnectionStringShouldNotExceedMaxCharactersInLength, arg0);

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-75AE9006",
				ResourceKey = "ConnectionStringShouldNotExceedMaxCharactersInLength",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// Both templates receive the same arg0 object, so its ToString or
				// IFormattable.ToString runs twice per call, once for each message, whenever this
				// branch is taken.
				validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ConnectionStringShouldNotExceedMaxCharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-D964E5B3", "D964E5B3", "Plugins", "ValidationIssue", "ConsumerKeyShouldMoreThan100Length")]
		public static ValidationIssue ConsumerKeyShouldMoreThan100Length()
		{
			// This factory and the next differ only in their key and code literals. Building one
			// from the other means replacing every literal, including the short code in the
			// attribute.
			string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ConsumerKeyShouldMoreThan100Length;

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-D964E5B3",
				ResourceKey = "ConsumerKeyShouldMoreThan100Length",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ConsumerKeyShouldMoreThan100Length", System.Globalization.CultureInfo.InvariantCulture);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-FDDBD4CA", "FDDBD4CA", "Plugins", "ValidationIssue", "ConsumerSecretShouldMoreThan100Length")]
		public static ValidationIssue ConsumerSecretShouldMoreThan100Length()
		{
			string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ConsumerSecretShouldMoreThan100Length;

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-FDDBD4CA",
				ResourceKey = "ConsumerSecretShouldMoreThan100Length",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ConsumerSecretShouldMoreThan100Length", System.Globalization.CultureInfo.InvariantCulture);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-B96DC15A", "B96DC15A", "Plugins", "ValidationIssue", "ContactsNotUploadedSuccessfullyFollowingError")]
		public static ValidationIssue ContactsNotUploadedSuccessfullyFollowingError(object arg0)
		{
			// For a non-string arg0, string.Format uses its ToString result or IFormattable
			// formatting, so passing an object rather than preformatted text decides how it
			// appears in both messages.
			string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ContactsNotUploadedSuccessfullyFollowingError, arg0);

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-B96DC15A",
				ResourceKey = "ContactsNotUploadedSuccessfullyFollowingError",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// This is formatted only when the Culture check fails, so with an invariant
				// Culture this string.Format call and its argument conversion do not run at all.
				validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ContactsNotUploadedSuccessfullyFollowingError", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}

			return validationIssue;
		}

		/// <summary>
		/// This factory and the next two share one shape and differ only in key and code. None
		/// takes a parameter, so nothing from the caller is inserted into their text.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-CE6B204F", "CE6B204F", "Plugins", "ValidationIssue", "ContentProviderRequiresAuthorizationToAccessBoxAPI")]
		public static ValidationIssue ContentProviderRequiresAuthorizationToAccessBoxAPI()
		{
			string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ContentProviderRequiresAuthorizationToAccessBoxAPI;

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-CE6B204F",
				ResourceKey = "ContentProviderRequiresAuthorizationToAccessBoxAPI",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ContentProviderRequiresAuthorizationToAccessBoxAPI", System.Globalization.CultureInfo.InvariantCulture);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-8D158EF3", "8D158EF3", "Plugins", "ValidationIssue", "ContentProviderRequiresAuthorizationToAccessGoogleAPI")]
		public static ValidationIssue ContentProviderRequiresAuthorizationToAccessGoogleAPI()
		{
			string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ContentProviderRequiresAuthorizationToAccessGoogleAPI;

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-8D158EF3",
				ResourceKey = "ContentProviderRequiresAuthorizationToAccessGoogleAPI",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// Each of these three lookups uses its own key literal. Duplicating a method
				// without updating this string would give the new issue another factory's
				// invariant text while its Message stays correct.
				validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ContentProviderRequiresAuthorizationToAccessGoogleAPI", System.Globalization.CultureInfo.InvariantCulture);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-3E97B1A0", "3E97B1A0", "Plugins", "ValidationIssue", "ContentProviderRequiresAuthorizationToAccessOneDriveAPI")]
		public static ValidationIssue ContentProviderRequiresAuthorizationToAccessOneDriveAPI()
		{
			string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ContentProviderRequiresAuthorizationToAccessOneDriveAPI;

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-3E97B1A0",
				ResourceKey = "ContentProviderRequiresAuthorizationToAccessOneDriveAPI",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ContentProviderRequiresAuthorizationToAccessOneDriveAPI", System.Globalization.CultureInfo.InvariantCulture);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-40BE081E", "40BE081E", "Plugins", "ValidationIssue", "CookieDomainShouldBeNoMoreThan100Characters")]
		public static ValidationIssue CookieDomainShouldBeNoMoreThan100Characters()
		{
			string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.CookieDomainShouldBeNoMoreThan100Characters;

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-40BE081E",
				ResourceKey = "CookieDomainShouldBeNoMoreThan100Characters",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("CookieDomainShouldBeNoMoreThan100Characters", System.Globalization.CultureInfo.InvariantCulture);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-55ECCC98", "55ECCC98", "Plugins", "ValidationIssue", "CreatingExportDirectoryMayFailConsiderUsingShorterOfferActivityNames")]
		public static ValidationIssue CreatingExportDirectoryMayFailConsiderUsingShorterOfferActivityNames()
		{
			string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.CreatingExportDirectoryMayFailConsiderUsingShorterOfferActivityNames;

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-55ECCC98",
				ResourceKey = "CreatingExportDirectoryMayFailConsiderUsingShorterOfferActivityNames",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			// With an invariant Culture, the object is returned carrying only Message and the four
			// identifying strings.
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("CreatingExportDirectoryMayFailConsiderUsingShorterOfferActivityNames", System.Globalization.CultureInfo.InvariantCulture);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-BC97EBBF", "BC97EBBF", "Plugins", "ValidationIssue", "CustomAudienceListLimitMustBeBetween25And10000")]
		public static ValidationIssue CustomAudienceListLimitMustBeBetween25And10000()
		{
			// No number is checked or passed here; the method only builds the issue, and any
			// comparison that leads to it is made by the caller.
			string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.CustomAudienceListLimitMustBeBetween25And10000;

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-BC97EBBF",
				ResourceKey = "CustomAudienceListLimitMustBeBetween25And10000",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("CustomAudienceListLimitMustBeBetween25And10000", System.Globalization.CultureInfo.InvariantCulture);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-2B74B7B", "2B74B7B", "Plugins", "ValidationIssue", "CustomAudienceNameExceeds0Characters")]
		public static ValidationIssue CustomAudienceNameExceeds0Characters(object arg0)
		{
			// Unlike the list-limit factory above, this one takes arg0, which fills {0} in both
			// templates; passing null leaves that spot empty in each.
			string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.CustomAudienceNameExceeds0Characters, arg0);

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-2B74B7B",
				ResourceKey = "CustomAudienceNameExceeds0Characters",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("CustomAudienceNameExceeds0Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-CD7A516", "CD7A516", "Plugins", "ValidationIssue", "CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreated")]
		public static ValidationIssue CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreated(object arg0)
		{
			// The long key and a single arg0 go together here. If the entry has no placeholder,
			// arg0 is silently dropped; if it refers to {1} or higher, both Format calls throw.
			string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreated, arg0);

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-CD7A516",
				ResourceKey = "CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreated",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreated", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-1D025100", "1D025100", "Plugins", "ValidationIssue", "CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreatedCampaign")]
		public static ValidationIssue CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreatedCampaign()
		{
			// Shares most of its key with the factory above, but it is a separate entry with its
			// own code. It takes no argument and is read without formatting.
			string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreatedCampaign;

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-1D025100",
				ResourceKey = "CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreatedCampaign",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("CustomDataFieldWithNameChannelExecutionIDNotSuccessfullyCreatedCampaign", System.Globalization.CultureInfo.InvariantCulture);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-7467608", "7467608", "Plugins", "ValidationIssue", "CustomDataFieldWithNameChannelIDNotSuccessfullyCreatedCampaign")]
		public static ValidationIssue CustomDataFieldWithNameChannelIDNotSuccessfullyCreatedCampaign()
		{
			// Its key differs from the previous one by a single word, so the four key literals are
			// easy to confuse between these factories; each must match its own method.
			string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.CustomDataFieldWithNameChannelIDNotSuccessfullyCreatedCampaign;

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-7467608",
				ResourceKey = "CustomDataFieldWithNameChannelIDNotSuccessfullyCreatedCampaign",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("CustomDataFieldWithNameChannelIDNotSuccessfullyCreatedCampaign", System.Globalization.CultureInfo.InvariantCulture);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-4C86A779", "4C86A779", "Plugins", "ValidationIssue", "CustomGenderSelectionIsUnavailableWhenRunningAdsInThisSpecialAdCategoryUpdateYourAdSetToIncludeAllGenders")]
		public static ValidationIssue CustomGenderSelectionIsUnavailableWhenRunningAdsInThisSpecialAdCategoryUpdateYourAdSetToIncludeAllGenders(object arg0)
		{
			// Even this long-named factory follows the one-argument pattern: arg0 fills {0} in the
			// localized and invariant templates alike.
			string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.CustomGenderSelectionIsUnavailableWhenRunningAdsInThisSpecialAdCategoryUpdateYourAdSetToIncludeAllGenders, arg0);

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-4C86A779",
				ResourceKey = "CustomGenderSelectionIsUnavailableWhenRunningAdsInThisSpecialAdCategoryUpdateYourAdSetToIncludeAllGenders",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("CustomGenderSelectionIsUnavailableWhenRunningAdsInThisSpecialAdCategoryUpdateYourAdSetToIncludeAllGenders", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-C82694F9", "C82694F9", "Plugins", "ValidationIssue", "DataExtensionKeyShouldBeNoMoreThan100InLength")]
		public static ValidationIssue DataExtensionKeyShouldBeNoMoreThan100InLength()
		{
			string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.DataExtensionKeyShouldBeNoMoreThan100InLength;

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-C82694F9",
				ResourceKey = "DataExtensionKeyShouldBeNoMoreThan100InLength",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			// Parameterless; with an invariant Culture it returns after a single resource read,
			// otherwise after two.
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("DataExtensionKeyShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
			}

			return validationIssue;
		}

		[ValidationIssueDisplay("Plugins-ValidationIssue-198BA533", "198BA533", "Plugins", "ValidationIssue", "DataFieldWithNameNotSuccessfullyCreated")]
		public static ValidationIssue DataFieldWithNameNotSuccessfullyCreated(object arg0, object arg1)
		{
			// This is the only two-argument factory here: arg0 fills {0} and arg1 fills {1}. They
			// are matched by index, not by position in the text, so a translation may put {1}
			// first; with arg0 = "A", arg1 = "B" and template "{1}/{0}", the result is "B/A".
			string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.DataFieldWithNameNotSuccessfullyCreated, arg0, arg1);

			var validationIssue = new ValidationIssue
			{
				Message = message,
				ValidationCode = "Plugins-ValidationIssue-198BA533",
				ResourceKey = "DataFieldWithNameNotSuccessfullyCreated",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
			};

			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// Because both calls pass the pair in the same order, each index maps to the same
				// value in Message and InvariantMessage, even if the two templates order the
				// placeholders differently.
				validationIssue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("DataFieldWithNameNotSuccessfullyCreated", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
			}

			// The issue is only handed back; this method neither records it nor throws it, so what
			// happens to it is up to the caller.
			return validationIssue;
		}
	}
}
