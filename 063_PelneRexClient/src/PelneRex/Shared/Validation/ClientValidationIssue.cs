/*
 * Builds ValidationIssue objects for client-side checks, one static factory per message, each
 * filling in the localized text and the identifiers needed to find that text again. Every factory
 * reads its string through the Resources alias, which resolves the key with the shared static
 * Resources.Culture. When that culture is not the invariant UI culture, each factory also looks up
 * the neutral text into InvariantMessage. The two factories taking arg0 format the same argument
 * into both texts. The class holds no state of its own, so calls may come in any order.
 */
namespace PelneRex.Shared.Validation
{
    using System;
    using System.Globalization;
    using PelneRex.Shared;
    using Resources = PelneRex.Client.Validation.Globalization.ValidationIssue;

    #pragma warning disable 1591

    /// <summary>
    /// Each factory returns a new ValidationIssue on every call, so a caller can change one without
    /// affecting later results.
    /// </summary>
    public static class ClientValidationIssue
    {
		/// <summary>
		/// The attribute repeats the code, the code suffix, the group, the file and the key from
		/// the initializer below, so renaming a resource key means editing both places and the
		/// lookup string further down.
		/// </summary>
		[ValidationIssueDisplay("Client-ValidationIssue-48B8DD59", "48B8DD59", "Client", "ValidationIssue", "InteractionMustBeApproved")]
		public static ValidationIssue InteractionMustBeApproved()
		{
			// The Resources property calls GetString with Resources.Culture; while that culture is
			// null, ResourceManager uses the thread's current UI culture. If the key is missing
			// from every resource set, the lookup returns null and Message is null.
			var str = Resources.InteractionMustBeApproved;
			// ValidationCode is the value that identifies the issue, while ResourceKey,
			// ResourceFileName and ResourceGroupName let a consumer resolve the text again in
			// another culture.
			var issue = new ValidationIssue() {
				Message = str,
				ValidationCode = @"Client-ValidationIssue-48B8DD59",
				ResourceKey = @"InteractionMustBeApproved",
				ResourceFileName = @"ValidationIssue",
				ResourceGroupName = @"Client",
			} ;
			// The culture is read again here rather than taken from the lookup above, so
			// InvariantMessage is only assigned when the configured culture is not the invariant
			// one. Otherwise it keeps whatever value ValidationIssue gives it by default.
			if (!Resources.Culture.IsInvariantUICulture())
			{
				// This overload passes the invariant culture, so ResourceManager resolves the string
				// from the neutral set rather than with Resources.Culture.
				issue.InvariantMessage = Resources.ResourceManager.GetString(@"InteractionMustBeApproved", CultureInfo.InvariantCulture);
			}
			// The issue is complete here, and nothing is cached between calls.
			return issue;
		}

		/// <summary>
		/// This factory follows the same lookup, initializer and invariant steps as the one above,
		/// with only its key and code changed.
		/// </summary>
		[ValidationIssueDisplay("Client-ValidationIssue-F8905772", "F8905772", "Client", "ValidationIssue", "MessageListMustBeApproved")]
		public static ValidationIssue MessageListMustBeApproved()
		{
			var str = Resources.MessageListMustBeApproved;
			var issue = new ValidationIssue() {
				Message = str,
				ValidationCode = @"Client-ValidationIssue-F8905772",
				ResourceKey = @"MessageListMustBeApproved",
				ResourceFileName = @"ValidationIssue",
				ResourceGroupName = @"Client",
			} ;
			if (!Resources.Culture.IsInvariantUICulture())
			{
				// The key literal must stay identical to the one the Resources property uses, or
				// the neutral lookup finds nothing and InvariantMessage becomes null.
				issue.InvariantMessage = Resources.ResourceManager.GetString(@"MessageListMustBeApproved", CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// Unlike the parameterless factories, this one takes an argument that is formatted into
		/// both the localized and the neutral text.
		/// </summary>
		[ValidationIssueDisplay("Client-ValidationIssue-587E3CB0", "587E3CB0", "Client", "ValidationIssue", "NoFileHasBeenSpecifiedWithFormat")]
		public static ValidationIssue NoFileHasBeenSpecifiedWithFormat(object arg0)
		{
			// string.Format throws ArgumentNullException when the looked-up template is null, so a
			// missing key fails here instead of yielding a null Message. A null arg0 formats as an
			// empty string, and a numeric arg0 uses the current culture's number format. For a
			// template "File {0}" and arg0 "a.txt", Message becomes "File a.txt".
			var str = string.Format(Resources.NoFileHasBeenSpecifiedWithFormat, arg0);
			var issue = new ValidationIssue() {
				Message = str,
				ValidationCode = @"Client-ValidationIssue-587E3CB0",
				ResourceKey = @"NoFileHasBeenSpecifiedWithFormat",
				ResourceFileName = @"ValidationIssue",
				ResourceGroupName = @"Client",
			} ;
			if (!Resources.Culture.IsInvariantUICulture())
			{
				// The same argument is formatted into the second lookup, so both texts name the
				// same file. This call reads the neutral entry; any translation must still keep {0}
				// as its only placeholder, or the Message line above throws in that culture.
				issue.InvariantMessage = String.Format(Resources.ResourceManager.GetString(@"NoFileHasBeenSpecifiedWithFormat", CultureInfo.InvariantCulture), arg0);
			}
			// In the invariant case only Message is set, and it already holds the formatted text.
			return issue;
		}

		/// <summary>
		/// Parameterless factory: Message is the raw resource string, with no formatting step that
		/// could throw.
		/// </summary>
		[ValidationIssueDisplay("Client-ValidationIssue-5D3D82D2", "5D3D82D2", "Client", "ValidationIssue", "PleaseEnsureTheFilterIsFromTheSameDatabaseFromTheChosenAttribute")]
		public static ValidationIssue PleaseEnsureTheFilterIsFromTheSameDatabaseFromTheChosenAttribute()
		{
			var str = Resources.PleaseEnsureTheFilterIsFromTheSameDatabaseFromTheChosenAttribute;
			var issue = new ValidationIssue() {
				Message = str,
				ValidationCode = @"Client-ValidationIssue-5D3D82D2",
				ResourceKey = @"PleaseEnsureTheFilterIsFromTheSameDatabaseFromTheChosenAttribute",
				ResourceFileName = @"ValidationIssue",
				ResourceGroupName = @"Client",
			} ;
			if (!Resources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = Resources.ResourceManager.GetString(@"PleaseEnsureTheFilterIsFromTheSameDatabaseFromTheChosenAttribute", CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// This factory and the one after it share the attribute prefix, but their codes differ, so
		/// each message can be told apart by ValidationCode alone.
		/// </summary>
		[ValidationIssueDisplay("Client-ValidationIssue-8F98DC05", "8F98DC05", "Client", "ValidationIssue", "PleaseEnsureTheFunctionAttributeDiffersFromTheChosenAttribute")]
		public static ValidationIssue PleaseEnsureTheFunctionAttributeDiffersFromTheChosenAttribute()
		{
			var str = Resources.PleaseEnsureTheFunctionAttributeDiffersFromTheChosenAttribute;
			var issue = new ValidationIssue() {
				Message = str,
				ValidationCode = @"Client-ValidationIssue-8F98DC05",
				ResourceKey = @"PleaseEnsureTheFunctionAttributeDiffersFromTheChosenAttribute",
				ResourceFileName = @"ValidationIssue",
				ResourceGroupName = @"Client",
			} ;
			if (!Resources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = Resources.ResourceManager.GetString(@"PleaseEnsureTheFunctionAttributeDiffersFromTheChosenAttribute", CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// This factory is built in the same way: the key string appears in the attribute, the
		/// initializer and the neutral lookup, and all three must agree.
		/// </summary>
		[ValidationIssueDisplay("Client-ValidationIssue-86CCC69E", "86CCC69E", "Client", "ValidationIssue", "PleaseEnsureTheFunctionAttributeIsFromTheSameDatabaseFromTheChosenAttribute")]
		public static ValidationIssue PleaseEnsureTheFunctionAttributeIsFromTheSameDatabaseFromTheChosenAttribute()
		{
			var str = Resources.PleaseEnsureTheFunctionAttributeIsFromTheSameDatabaseFromTheChosenAttribute;
			var issue = new ValidationIssue() {
				Message = str,
				ValidationCode = @"Client-ValidationIssue-86CCC69E",
				ResourceKey = @"PleaseEnsureTheFunctionAttributeIsFromTheSameDatabaseFromTheChosenAttribute",
				ResourceFileName = @"ValidationIssue",
				ResourceGroupName = @"Client",
			} ;
			if (!Resources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = Resources.ResourceManager.GetString(@"PleaseEnsureTheFunctionAttributeIsFromTheSameDatabaseFromTheChosenAttribute", CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// The code suffix in the attribute must equal the part after the last hyphen in
		/// ValidationCode, as it does in every factory in this class.
		/// </summary>
		[ValidationIssueDisplay("Client-ValidationIssue-6DEBA847", "6DEBA847", "Client", "ValidationIssue", "PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenAttribute")]
		public static ValidationIssue PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenAttribute()
		{
			var str = Resources.PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenAttribute;
			var issue = new ValidationIssue() {
				Message = str,
				ValidationCode = @"Client-ValidationIssue-6DEBA847",
				ResourceKey = @"PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenAttribute",
				ResourceFileName = @"ValidationIssue",
				ResourceGroupName = @"Client",
			} ;
			if (!Resources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = Resources.ResourceManager.GetString(@"PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenAttribute", CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// This factory follows the same pattern, with its own distinct code and key.
		/// </summary>
		[ValidationIssueDisplay("Client-ValidationIssue-90B408AD", "90B408AD", "Client", "ValidationIssue", "PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenFunctionAttribute")]
		public static ValidationIssue PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenFunctionAttribute()
		{
			var str = Resources.PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenFunctionAttribute;
			var issue = new ValidationIssue() {
				Message = str,
				ValidationCode = @"Client-ValidationIssue-90B408AD",
				ResourceKey = @"PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenFunctionAttribute",
				ResourceFileName = @"ValidationIssue",
				ResourceGroupName = @"Client",
			} ;
			if (!Resources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = Resources.ResourceManager.GetString(@"PleaseEnsureTheHeatmapAttributeDiffersFromTheChosenFunctionAttribute", CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// Parameterless factory: the text comes straight from the resource set with no arguments.
		/// </summary>
		[ValidationIssueDisplay("Client-ValidationIssue-5E639698", "5E639698", "Client", "ValidationIssue", "PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenAttribute")]
		public static ValidationIssue PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenAttribute()
		{
			var str = Resources.PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenAttribute;
			var issue = new ValidationIssue() {
				Message = str,
				ValidationCode = @"Client-ValidationIssue-5E639698",
				ResourceKey = @"PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenAttribute",
				ResourceFileName = @"ValidationIssue",
				ResourceGroupName = @"Client",
			} ;
			if (!Resources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = Resources.ResourceManager.GetString(@"PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenAttribute", CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// In Resources this key is written as two concatenated literals, while the literals here
		/// are written whole. They must still match the concatenated form exactly, or one of the
		/// two lookups misses.
		/// </summary>
		[ValidationIssueDisplay("Client-ValidationIssue-3EE64AC8", "3EE64AC8", "Client", "ValidationIssue", "PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenFunctionAttribute")]
		public static ValidationIssue PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenFunctionAttribute()
		{
			var str = Resources.PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenFunctionAttribute;
			var issue = new ValidationIssue() {
				Message = str,
				ValidationCode = @"Client-ValidationIssue-3EE64AC8",
				ResourceKey = @"PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenFunctionAttribute",
				ResourceFileName = @"ValidationIssue",
				ResourceGroupName = @"Client",
			} ;
			if (!Resources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = Resources.ResourceManager.GetString(@"PleaseEnsureTheHeatmapAttributeIsFromTheSameDatabaseFromTheChosenFunctionAttribute", CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// Parameterless factory: it neither receives nor formats the missing data, so the message
		/// cannot name the entry involved.
		/// </summary>
		[ValidationIssueDisplay("Client-ValidationIssue-1C3F3732", "1C3F3732", "Client", "ValidationIssue", "PleaseMakeSureEveryRuleToChartHasBeenAssignedASelectionRule")]
		public static ValidationIssue PleaseMakeSureEveryRuleToChartHasBeenAssignedASelectionRule()
		{
			var str = Resources.PleaseMakeSureEveryRuleToChartHasBeenAssignedASelectionRule;
			var issue = new ValidationIssue() {
				Message = str,
				ValidationCode = @"Client-ValidationIssue-1C3F3732",
				ResourceKey = @"PleaseMakeSureEveryRuleToChartHasBeenAssignedASelectionRule",
				ResourceFileName = @"ValidationIssue",
				ResourceGroupName = @"Client",
			} ;
			if (!Resources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = Resources.ResourceManager.GetString(@"PleaseMakeSureEveryRuleToChartHasBeenAssignedASelectionRule", CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// The text comes from the resource set unchanged, because the factory takes no arguments.
		/// </summary>
		[ValidationIssueDisplay("Client-ValidationIssue-2FD772BD", "2FD772BD", "Client", "ValidationIssue", "PleaseMakeSureEveryTaskHasAName")]
		public static ValidationIssue PleaseMakeSureEveryTaskHasAName()
		{
			var str = Resources.PleaseMakeSureEveryTaskHasAName;
			var issue = new ValidationIssue() {
				Message = str,
				ValidationCode = @"Client-ValidationIssue-2FD772BD",
				ResourceKey = @"PleaseMakeSureEveryTaskHasAName",
				ResourceFileName = @"ValidationIssue",
				ResourceGroupName = @"Client",
			} ;
			if (!Resources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = Resources.ResourceManager.GetString(@"PleaseMakeSureEveryTaskHasAName", CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// This code suffix has seven characters, unlike most in this class, and the attribute,
		/// ValidationCode and the suffix field all carry it identically.
		/// </summary>
		[ValidationIssueDisplay("Client-ValidationIssue-48DFDC4", "48DFDC4", "Client", "ValidationIssue", "PleaseSelectAtLeastOneAggregation")]
		public static ValidationIssue PleaseSelectAtLeastOneAggregation()
		{
			var str = Resources.PleaseSelectAtLeastOneAggregation;
			var issue = new ValidationIssue() {
				Message = str,
				ValidationCode = @"Client-ValidationIssue-48DFDC4",
				ResourceKey = @"PleaseSelectAtLeastOneAggregation",
				ResourceFileName = @"ValidationIssue",
				ResourceGroupName = @"Client",
			} ;
			if (!Resources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = Resources.ResourceManager.GetString(@"PleaseSelectAtLeastOneAggregation", CultureInfo.InvariantCulture);
			}
			return issue;
		}

		/// <summary>
		/// This is the second formatting factory. Its template and its neutral counterpart must
		/// each accept a single argument at index 0.
		/// </summary>
		[ValidationIssueDisplay("Client-ValidationIssue-871F5683", "871F5683", "Client", "ValidationIssue", "RulePlaceholderMustBeProvidedWithAValueWithFormat")]
		public static ValidationIssue RulePlaceholderMustBeProvidedWithAValueWithFormat(object arg0)
		{
			// If the template has a placeholder with an index above 0, string.Format throws
			// FormatException, because only arg0 is supplied.
			var str = string.Format(Resources.RulePlaceholderMustBeProvidedWithAValueWithFormat, arg0);
			var issue = new ValidationIssue() {
				Message = str,
				ValidationCode = @"Client-ValidationIssue-871F5683",
				ResourceKey = @"RulePlaceholderMustBeProvidedWithAValueWithFormat",
				ResourceFileName = @"ValidationIssue",
				ResourceGroupName = @"Client",
			} ;
			if (!Resources.Culture.IsInvariantUICulture())
			{
				// The neutral template is formatted with the same arg0 as Message, so the
				// localized text and the neutral text refer to the same value.
				issue.InvariantMessage = String.Format(Resources.ResourceManager.GetString(@"RulePlaceholderMustBeProvidedWithAValueWithFormat", CultureInfo.InvariantCulture), arg0);
			}
			return issue;
		}

		/// <summary>
		/// This is the last factory in the class, and it is parameterless like most of the others.
		/// </summary>
		[ValidationIssueDisplay("Client-ValidationIssue-1349B232", "1349B232", "Client", "ValidationIssue", "UnnamedNoNameHasBeenSpecified")]
		public static ValidationIssue UnnamedNoNameHasBeenSpecified()
		{
			var str = Resources.UnnamedNoNameHasBeenSpecified;
			var issue = new ValidationIssue() {
				Message = str,
				ValidationCode = @"Client-ValidationIssue-1349B232",
				ResourceKey = @"UnnamedNoNameHasBeenSpecified",
				ResourceFileName = @"ValidationIssue",
				ResourceGroupName = @"Client",
			} ;
			if (!Resources.Culture.IsInvariantUICulture())
			{
				// The neutral lookup is skipped when the configured culture is invariant, because
				// Message would then already hold the same text.
				issue.InvariantMessage = Resources.ResourceManager.GetString(@"UnnamedNoNameHasBeenSpecified", CultureInfo.InvariantCulture);
			}
			return issue;
		}
	}
}
