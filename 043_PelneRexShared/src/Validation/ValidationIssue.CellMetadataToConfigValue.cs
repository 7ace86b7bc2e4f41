/*
 * Builds ValidationIssue objects for a set of named validation failures, one static factory per
 * failure. Each factory reads a localized message template from the Globalization.ValidationIssue
 * resource class. Factories that take arguments fill the template's placeholders through
 * string.Format. The text is stored together with a fixed validation code, resource key, resource
 * file name and group name. When the resource class's Culture is not the invariant UI culture, the
 * same key is read again for the invariant culture and formatted with the same arguments into
 * InvariantMessage. The ValidationIssueDisplay attribute on each factory repeats the code, code
 * suffix, group, file and key strings that the body assigns.
 */
using System.Text;
using PelneRex.Shared.Validation.Globalization;

namespace PelneRex.Shared.Validation
{
    /// <summary>
    /// Represents a validation issue that can be returned from a an object's validation.
    /// </summary>
    public partial class ValidationIssue : IValidationIssue
    {
		/// <summary>
		/// The attribute's first argument equals the ValidationCode set below and its last equals
		/// ResourceKey, so renaming a key or code means changing both places. The second argument
		/// is the suffix after "Shared-ValidationIssue-".
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-CED7B0B0", "CED7B0B0", "Shared", "ValidationIssue", "CellMetadataWithFormat")]
		public static ValidationIssue CellMetadataWithFormat(object arg0, object arg1)
		{
			// The template receives two arguments. string.Format throws FormatException if the
			// template names an index above 1, and a null argument fills its slot with an empty
			// string.
			var message = string.Format(Globalization.ValidationIssue.CellMetadataWithFormat, arg0, arg1);
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-CED7B0B0",
				ResourceKey = "CellMetadataWithFormat",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			// When Culture is invariant, Message already holds invariant text, so the second
			// lookup is skipped and this method leaves InvariantMessage unassigned. Consumers that
			// want invariant text should fall back to Message in that case.
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// GetString with InvariantCulture reads the neutral resources by key name. If that
				// key is missing it returns null, and string.Format then throws
				// ArgumentNullException. arg0 and arg1 are passed in the same order as above, so
				// both texts describe the same values.
				returnedItem.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("CellMetadataWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
			}
			return returnedItem;
		}

		/// <summary>
		/// Takes four arguments mapped in order to placeholders {0} through {3}. For example,
		/// passing ("A", "B", "C", "D") puts "C" wherever either template uses {2}.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-608C9D93", "608C9D93", "Shared", "ValidationIssue", "ChannelAttributeMissingJoinBetween")]
		public static ValidationIssue ChannelAttributeMissingJoinBetween(object arg0, object arg1, object arg2, object arg3)
		{
			var message = string.Format(Globalization.ValidationIssue.ChannelAttributeMissingJoinBetween, arg0, arg1, arg2, arg3);
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-608C9D93",
				ResourceKey = "ChannelAttributeMissingJoinBetween",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// The invariant text reuses all four arguments in the same positions, so any
				// reordering of parameters must be made in both Format calls.
				returnedItem.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("ChannelAttributeMissingJoinBetween", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2, arg3);
			}
			return returnedItem;
		}

		/// <summary>
		/// Builds the issue for a single value, which is filled into {0} of the template.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-DB4BDCBB", "DB4BDCBB", "Shared", "ValidationIssue", "ChannelDeliveryScheduleDateOccursPast")]
		public static ValidationIssue ChannelDeliveryScheduleDateOccursPast(object arg0)
		{
			var message = string.Format(Globalization.ValidationIssue.ChannelDeliveryScheduleDateOccursPast, arg0);
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-DB4BDCBB",
				ResourceKey = "ChannelDeliveryScheduleDateOccursPast",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// string.Format is called here without a format provider, so arg0 is rendered with
				// the thread's current culture in both Message and InvariantMessage. For a
				// DateTime argument the two texts differ in template wording but show the date in
				// the same culture-specific form.
				returnedItem.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("ChannelDeliveryScheduleDateOccursPast", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return returnedItem;
		}

		/// <summary>
		/// ValidationCode joins group name, resource file name and suffix with hyphens: "Shared",
		/// "ValidationIssue" and "F42A226B" give "Shared-ValidationIssue-F42A226B". Every factory
		/// in this file uses that layout.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-F42A226B", "F42A226B", "Shared", "ValidationIssue", "ChannelHasNotBeenConfiguredFor")]
		public static ValidationIssue ChannelHasNotBeenConfiguredFor(object arg0, object arg1)
		{
			var message = string.Format(Globalization.ValidationIssue.ChannelHasNotBeenConfiguredFor, arg0, arg1);
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-F42A226B",
				ResourceKey = "ChannelHasNotBeenConfiguredFor",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("ChannelHasNotBeenConfiguredFor", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
			}
			return returnedItem;
		}

		/// <summary>
		/// Parameterless factory. The resource text is used as is rather than passed through
		/// string.Format, so any braces in it appear literally and no FormatException can arise
		/// here.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-FF27E48B", "FF27E48B", "Shared", "ValidationIssue", "ChannelMustBeConfiguredWithAnExternalContentProviderInOrderToUseImageAssetsWithinTheEmailContent")]
		public static ValidationIssue ChannelMustBeConfiguredWithAnExternalContentProviderInOrderToUseImageAssetsWithinTheEmailContent()
		{
			var message = Globalization.ValidationIssue.ChannelMustBeConfiguredWithAnExternalContentProviderInOrderToUseImageAssetsWithinTheEmailContent;
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-FF27E48B",
				ResourceKey = "ChannelMustBeConfiguredWithAnExternalContentProviderInOrderToUseImageAssetsWithinTheEmailContent",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// The invariant text is also taken raw, matching Message, so both copies handle
				// braces the same way.
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ChannelMustBeConfiguredWithAnExternalContentProviderInOrderToUseImageAssetsWithinTheEmailContent", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}

		/// <summary>
		/// Matches the email-content factory above except for its key and code. The two are
		/// separate issues, so callers matching on ValidationCode can tell which content type
		/// raised it.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-C156002E", "C156002E", "Shared", "ValidationIssue", "ChannelMustBeConfiguredWithAnExternalContentProviderInOrderToUseImageAssetsWithinTheMMSContent")]
		public static ValidationIssue ChannelMustBeConfiguredWithAnExternalContentProviderInOrderToUseImageAssetsWithinTheMMSContent()
		{
			var message = Globalization.ValidationIssue.ChannelMustBeConfiguredWithAnExternalContentProviderInOrderToUseImageAssetsWithinTheMMSContent;
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-C156002E",
				ResourceKey = "ChannelMustBeConfiguredWithAnExternalContentProviderInOrderToUseImageAssetsWithinTheMMSContent",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				// The key string passed to GetString must spell the resource name exactly, because
				// unlike the typed property used for Message it is not checked at compile time. A
				// misspelled key yields null for InvariantMessage.
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ChannelMustBeConfiguredWithAnExternalContentProviderInOrderToUseImageAssetsWithinTheMMSContent", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}

		/// <summary>
		/// The numeric limit appears only in the key. This method doesn't measure any name; it just
		/// reports the failure with arg0 filling {0}, so the caller decides when the limit is
		/// exceeded.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-A0974718", "A0974718", "Shared", "ValidationIssue", "ChannelNamesMustNotExceedAMaximumOf100Characters")]
		public static ValidationIssue ChannelNamesMustNotExceedAMaximumOf100Characters(object arg0)
		{
			var message = string.Format(Globalization.ValidationIssue.ChannelNamesMustNotExceedAMaximumOf100Characters, arg0);
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-A0974718",
				ResourceKey = "ChannelNamesMustNotExceedAMaximumOf100Characters",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("ChannelNamesMustNotExceedAMaximumOf100Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return returnedItem;
		}

		/// <summary>
		/// Similar in wording to ChannelHasNotBeenConfiguredFor but with its own code and key, so
		/// anything comparing ValidationCode treats the two as distinct issues.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-15C86D6E", "15C86D6E", "Shared", "ValidationIssue", "ChannelNotConfiguredForWithFormat")]
		public static ValidationIssue ChannelNotConfiguredForWithFormat(object arg0, object arg1)
		{
			var message = string.Format(Globalization.ValidationIssue.ChannelNotConfiguredForWithFormat, arg0, arg1);
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-15C86D6E",
				ResourceKey = "ChannelNotConfiguredForWithFormat",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("ChannelNotConfiguredForWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
			}
			return returnedItem;
		}

		/// <summary>
		/// Each call allocates a new ValidationIssue, so changing a returned issue's properties
		/// never affects another call's result.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-B437F597", "B437F597", "Shared", "ValidationIssue", "ChooseOnlyOneDefaultWebTrackerOfType")]
		public static ValidationIssue ChooseOnlyOneDefaultWebTrackerOfType(object arg0)
		{
			var message = string.Format(Globalization.ValidationIssue.ChooseOnlyOneDefaultWebTrackerOfType, arg0);
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-B437F597",
				ResourceKey = "ChooseOnlyOneDefaultWebTrackerOfType",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("ChooseOnlyOneDefaultWebTrackerOfType", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return returnedItem;
		}

		/// <summary>
		/// A value-type argument is boxed into object at the call and formatted through its own
		/// ToString, using the current culture, when it fills {0}.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-ED8CCB44", "ED8CCB44", "Shared", "ValidationIssue", "ChooseOnlyOneWebTrackerOfType")]
		public static ValidationIssue ChooseOnlyOneWebTrackerOfType(object arg0)
		{
			var message = string.Format(Globalization.ValidationIssue.ChooseOnlyOneWebTrackerOfType, arg0);
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-ED8CCB44",
				ResourceKey = "ChooseOnlyOneWebTrackerOfType",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("ChooseOnlyOneWebTrackerOfType", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return returnedItem;
		}

		[ValidationIssueDisplay("Shared-ValidationIssue-750E96ED", "750E96ED", "Shared", "ValidationIssue", "ChosenModelProjectIsCurrentlyInvalid")]
		public static ValidationIssue ChosenModelProjectIsCurrentlyInvalid()
		{
			// This is the typed resource property, looked up through the resource class's Culture.
			// It can differ from the invariant culture used by GetString below.
			var message = Globalization.ValidationIssue.ChosenModelProjectIsCurrentlyInvalid;
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-750E96ED",
				ResourceKey = "ChosenModelProjectIsCurrentlyInvalid",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			// Culture is read at call time. Switching the resource class's Culture between calls
			// changes which texts later issues carry, while issues already built keep theirs.
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ChosenModelProjectIsCurrentlyInvalid", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}

		/// <summary>
		/// If the resource class's Culture points to a satellite assembly that lacks this key,
		/// ResourceManager falls back through parent cultures to the neutral resources, so Message
		/// still gets text.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-190F535B", "190F535B", "Shared", "ValidationIssue", "ChosenRuleIsNotOfAValidType")]
		public static ValidationIssue ChosenRuleIsNotOfAValidType()
		{
			var message = Globalization.ValidationIssue.ChosenRuleIsNotOfAValidType;
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-190F535B",
				ResourceKey = "ChosenRuleIsNotOfAValidType",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ChosenRuleIsNotOfAValidType", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}

		/// <summary>
		/// No argument is taken, so the issue carries no detail about which class name failed; only
		/// the fixed resource text describes it.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-2DE575D2", "2DE575D2", "Shared", "ValidationIssue", "ClassNameCannotExceed100CharactersInLength")]
		public static ValidationIssue ClassNameCannotExceed100CharactersInLength()
		{
			var message = Globalization.ValidationIssue.ClassNameCannotExceed100CharactersInLength;
			// The object initializer sets all five properties before the culture check, so the
			// returned issue carries code, key, file and group on both branches.
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-2DE575D2",
				ResourceKey = "ClassNameCannotExceed100CharactersInLength",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ClassNameCannotExceed100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}

		/// <summary>
		/// ResourceFileName "ValidationIssue" names the Globalization.ValidationIssue resource
		/// class that both lookups read. ResourceGroupName "Shared" is the leading segment of
		/// ValidationCode.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-EA1F1B69", "EA1F1B69", "Shared", "ValidationIssue", "ClientIDHasNotBeenSet")]
		public static ValidationIssue ClientIDHasNotBeenSet()
		{
			var message = Globalization.ValidationIssue.ClientIDHasNotBeenSet;
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-EA1F1B69",
				ResourceKey = "ClientIDHasNotBeenSet",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ClientIDHasNotBeenSet", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}

		/// <summary>
		/// The returned issue holds only fixed text, so two calls under the same Culture yield
		/// issues with equal Message, code and key.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-2504E868", "2504E868", "Shared", "ValidationIssue", "ClusterAdminUsernameIsEmpty")]
		public static ValidationIssue ClusterAdminUsernameIsEmpty()
		{
			var message = Globalization.ValidationIssue.ClusterAdminUsernameIsEmpty;
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-2504E868",
				ResourceKey = "ClusterAdminUsernameIsEmpty",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ClusterAdminUsernameIsEmpty", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}

		/// <summary>
		/// Only builds the report under code "Shared-ValidationIssue-101B085A". The check of where
		/// the database lives is made by the caller.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-101B085A", "101B085A", "Shared", "ValidationIssue", "ClusterOperationalDatabaseMustResideOnTheLocalMachine")]
		public static ValidationIssue ClusterOperationalDatabaseMustResideOnTheLocalMachine()
		{
			var message = Globalization.ValidationIssue.ClusterOperationalDatabaseMustResideOnTheLocalMachine;
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-101B085A",
				ResourceKey = "ClusterOperationalDatabaseMustResideOnTheLocalMachine",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ClusterOperationalDatabaseMustResideOnTheLocalMachine", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}

		/// <summary>
		/// A companion to ClusterAdminUsernameIsEmpty for a different field. Each has its own code,
		/// so one validation pass can report both and callers can still tell them apart.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-BCCA5A52", "BCCA5A52", "Shared", "ValidationIssue", "ClusterOperationalDatabaseServerNameIsEmpty")]
		public static ValidationIssue ClusterOperationalDatabaseServerNameIsEmpty()
		{
			var message = Globalization.ValidationIssue.ClusterOperationalDatabaseServerNameIsEmpty;
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-BCCA5A52",
				ResourceKey = "ClusterOperationalDatabaseServerNameIsEmpty",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ClusterOperationalDatabaseServerNameIsEmpty", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}

		/// <summary>
		/// Comparing the column and row attributes is left to the caller; this method only builds
		/// the issue once that comparison has failed.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-B1E765FB", "B1E765FB", "Shared", "ValidationIssue", "ColumnAttributeCannotBeSameAsTheRowAttribute")]
		public static ValidationIssue ColumnAttributeCannotBeSameAsTheRowAttribute()
		{
			var message = Globalization.ValidationIssue.ColumnAttributeCannotBeSameAsTheRowAttribute;
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-B1E765FB",
				ResourceKey = "ColumnAttributeCannotBeSameAsTheRowAttribute",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ColumnAttributeCannotBeSameAsTheRowAttribute", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}

		/// <summary>
		/// Each code in this file is distinct, so this issue and the neighbouring column-attribute
		/// issues can be told apart by ValidationCode alone.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-99644E04", "99644E04", "Shared", "ValidationIssue", "ColumnAttributeHasAConstantValueAndIsNotSupported")]
		public static ValidationIssue ColumnAttributeHasAConstantValueAndIsNotSupported()
		{
			var message = Globalization.ValidationIssue.ColumnAttributeHasAConstantValueAndIsNotSupported;
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-99644E04",
				ResourceKey = "ColumnAttributeHasAConstantValueAndIsNotSupported",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ColumnAttributeHasAConstantValueAndIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}

		/// <summary>
		/// Pairs with the next factory. Both report a database mismatch for a column attribute, one
		/// against a resolution level and one against a document database definition, under
		/// separate codes.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-1FB4ECBD", "1FB4ECBD", "Shared", "ValidationIssue", "ColumnAttributeMustBelongToSameDatabaseAsTheSpecifiedResolutionLevel")]
		public static ValidationIssue ColumnAttributeMustBelongToSameDatabaseAsTheSpecifiedResolutionLevel()
		{
			var message = Globalization.ValidationIssue.ColumnAttributeMustBelongToSameDatabaseAsTheSpecifiedResolutionLevel;
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-1FB4ECBD",
				ResourceKey = "ColumnAttributeMustBelongToSameDatabaseAsTheSpecifiedResolutionLevel",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ColumnAttributeMustBelongToSameDatabaseAsTheSpecifiedResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}

		[ValidationIssueDisplay("Shared-ValidationIssue-8FD26703", "8FD26703", "Shared", "ValidationIssue", "ColumnAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition")]
		public static ValidationIssue ColumnAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition()
		{
			var message = Globalization.ValidationIssue.ColumnAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition;
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-8FD26703",
				ResourceKey = "ColumnAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ColumnAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}

		/// <summary>
		/// No type is passed in, so the message cannot name the unsupported column attribute type.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-B332B90B", "B332B90B", "Shared", "ValidationIssue", "ColumnAttributeTypeIsNotSupported")]
		public static ValidationIssue ColumnAttributeTypeIsNotSupported()
		{
			var message = Globalization.ValidationIssue.ColumnAttributeTypeIsNotSupported;
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-B332B90B",
				ResourceKey = "ColumnAttributeTypeIsNotSupported",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ColumnAttributeTypeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}

		/// <summary>
		/// The three data-type factories starting here differ only in key and code. A caller picks
		/// Map, String or StringOrMap according to which types the column may have.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-CA397437", "CA397437", "Shared", "ValidationIssue", "ColumnMustHaveADataTypeOfMap")]
		public static ValidationIssue ColumnMustHaveADataTypeOfMap()
		{
			var message = Globalization.ValidationIssue.ColumnMustHaveADataTypeOfMap;
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-CA397437",
				ResourceKey = "ColumnMustHaveADataTypeOfMap",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ColumnMustHaveADataTypeOfMap", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}

		[ValidationIssueDisplay("Shared-ValidationIssue-A2404806", "A2404806", "Shared", "ValidationIssue", "ColumnMustHaveADataTypeOfString")]
		public static ValidationIssue ColumnMustHaveADataTypeOfString()
		{
			var message = Globalization.ValidationIssue.ColumnMustHaveADataTypeOfString;
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-A2404806",
				ResourceKey = "ColumnMustHaveADataTypeOfString",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ColumnMustHaveADataTypeOfString", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}

		[ValidationIssueDisplay("Shared-ValidationIssue-827456AF", "827456AF", "Shared", "ValidationIssue", "ColumnMustHaveADataTypeOfStringOrMap")]
		public static ValidationIssue ColumnMustHaveADataTypeOfStringOrMap()
		{
			var message = Globalization.ValidationIssue.ColumnMustHaveADataTypeOfStringOrMap;
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-827456AF",
				ResourceKey = "ColumnMustHaveADataTypeOfStringOrMap",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ColumnMustHaveADataTypeOfStringOrMap", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}

		/// <summary>
		/// Neither offer factory takes the offer or the channel, so the issue text cannot name
		/// them.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-3C58CBC0", "3C58CBC0", "Shared", "ValidationIssue", "ConfiguredOfferDoesNotSupportTheSelectedChannel")]
		public static ValidationIssue ConfiguredOfferDoesNotSupportTheSelectedChannel()
		{
			var message = Globalization.ValidationIssue.ConfiguredOfferDoesNotSupportTheSelectedChannel;
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-3C58CBC0",
				ResourceKey = "ConfiguredOfferDoesNotSupportTheSelectedChannel",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ConfiguredOfferDoesNotSupportTheSelectedChannel", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}

		/// <summary>
		/// Carries only fixed text. This method attaches none of the offer's own issues to the
		/// returned object.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-71556727", "71556727", "Shared", "ValidationIssue", "ConfiguredOfferHasValidationIssues")]
		public static ValidationIssue ConfiguredOfferHasValidationIssues()
		{
			var message = Globalization.ValidationIssue.ConfiguredOfferHasValidationIssues;
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-71556727",
				ResourceKey = "ConfiguredOfferHasValidationIssues",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ConfiguredOfferHasValidationIssues", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}

		/// <summary>
		/// The value that failed the time-format check is not passed in, so the message cannot
		/// quote it. As elsewhere, InvariantMessage is filled only outside the invariant UI
		/// culture.
		/// </summary>
		[ValidationIssueDisplay("Shared-ValidationIssue-FEDC8C8D", "FEDC8C8D", "Shared", "ValidationIssue", "ConfigValueIsNotInValidTimeFormat")]
		public static ValidationIssue ConfigValueIsNotInValidTimeFormat()
		{
			var message = Globalization.ValidationIssue.ConfigValueIsNotInValidTimeFormat;
			var returnedItem = new ValidationIssue()
			{
				Message = message,
				ValidationCode = "Shared-ValidationIssue-FEDC8C8D",
				ResourceKey = "ConfigValueIsNotInValidTimeFormat",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Shared"
			};
			if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
				returnedItem.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ConfigValueIsNotInValidTimeFormat", System.Globalization.CultureInfo.InvariantCulture);
			}
			return returnedItem;
		}
	}
}
