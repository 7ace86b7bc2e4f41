/*
 * Builds localized validation results. Each static factory reads one message template from the
 * ValidationIssueResources resource class and fills its placeholders from its arguments with
 * string.Format. It then returns a new ValidationIssue stamped with a fixed validation code,
 * resource key, resource file name and group name. When the resource class's Culture is not the
 * invariant UI culture, the factory looks up the same key again with CultureInfo.InvariantCulture
 * and formats it with the same arguments into InvariantMessage, so the caller holds both a
 * user-facing text and a culture-neutral one. The factories share no state except the resource
 * class and its Culture, which are read on every call.
 */
using System.Runtime.CompilerServices;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Validation.Globalization;
using ValidationIssueResources = PelneRex.Shared.Validation.Globalization.ValidationIssue;
namespace PelneRex.Shared.Validation{public partial class ValidationIssue:IValidationIssue,IResource,IInvariantMessage{
/// <summary>
/// The attribute's first argument equals the ValidationCode set below, and the second is that code
/// without its "Shared-ValidationIssue-" prefix. The last three arguments repeat ResourceGroupName,
/// ResourceFileName and ResourceKey. Any edit to one copy must be made to the other, or the
/// declared metadata and the issue built at runtime will disagree. In single-argument factories
/// like this one, arg0 fills placeholder {0}. A template that names {1} or higher makes
/// string.Format throw FormatException.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-6BBAE865",  "6BBAE865",  "Shared",  "ValidationIssue",  "ConfigValueTypeMustMatch"  )]
public static ValidationIssue ConfigValueTypeMustMatch(object arg0){var translatedMessage=string.Format(   ValidationIssueResources.ConfigValueTypeMustMatch,   arg0  );var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-6BBAE865",ResourceKey="ConfigValueTypeMustMatch",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=string.Format(ValidationIssueResources.ResourceManager.GetString("ConfigValueTypeMustMatch", System.Globalization.CultureInfo.InvariantCulture),arg0);}return result;}
/// <summary>
/// The method performs no length check itself. The 1000-character figure exists only in the key and
/// its template, and the caller decides when to raise this issue. Whatever arg0 holds is
/// substituted into the text, and a null arg0 is rendered by string.Format as an empty string.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-BF22AAC2",  "BF22AAC2",  "Shared",  "ValidationIssue",  "ConnectionStringCannotExceed1000CharactersInLength"  )]
public static ValidationIssue ConnectionStringCannotExceed1000CharactersInLength(object arg0){var translatedMessage=string.Format(   ValidationIssueResources.ConnectionStringCannotExceed1000CharactersInLength,   arg0  );var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-BF22AAC2",ResourceKey="ConnectionStringCannotExceed1000CharactersInLength",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=string.Format(ValidationIssueResources.ResourceManager.GetString("ConnectionStringCannotExceed1000CharactersInLength", System.Globalization.CultureInfo.InvariantCulture),arg0);}return result;}
/// <summary>
/// Message and InvariantMessage come from two separate resource lookups. If the invariant template
/// has no {0} placeholder, string.Format ignores the extra argument, so InvariantMessage leaves out
/// arg0 while Message still shows it.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-FED8230B",  "FED8230B",  "Shared",  "ValidationIssue",  "ConstrainedValueCanBeAMaximumOf100Characters"  )]
public static ValidationIssue ConstrainedValueCanBeAMaximumOf100Characters(object arg0){var translatedMessage=string.Format(   ValidationIssueResources.ConstrainedValueCanBeAMaximumOf100Characters,   arg0  );var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-FED8230B",ResourceKey="ConstrainedValueCanBeAMaximumOf100Characters",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=string.Format(ValidationIssueResources.ResourceManager.GetString("ConstrainedValueCanBeAMaximumOf100Characters", System.Globalization.CultureInfo.InvariantCulture),arg0);}return result;}
/// <summary>
/// The invariant lookup uses a literal key string rather than the generated property. If the key is
/// renamed in the resource file but not here, ResourceManager.GetString returns null and
/// string.Format throws ArgumentNullException. That happens only when the culture is non-invariant,
/// because the invariant path skips the lookup.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-5848710A",  "5848710A",  "Shared",  "ValidationIssue",  "ConstrainedValueCannotBeAnEmptyString"  )]
public static ValidationIssue ConstrainedValueCannotBeAnEmptyString(object arg0){var translatedMessage=string.Format(   ValidationIssueResources.ConstrainedValueCannotBeAnEmptyString,   arg0  );var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-5848710A",ResourceKey="ConstrainedValueCannotBeAnEmptyString",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=string.Format(ValidationIssueResources.ResourceManager.GetString("ConstrainedValueCannotBeAnEmptyString", System.Globalization.CultureInfo.InvariantCulture),arg0);}return result;}
/// <summary>
/// All three arguments are passed in the same order to both format calls, so {0}, {1} and {2} mean
/// arg0, arg1 and arg2 in every language. A translation may reorder them: the template "{2} uses
/// {0}" with ("a", "b", "c") yields "c uses a".
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-FE04F4BE",  "FE04F4BE",  "Shared",  "ValidationIssue",  "ContactFoundDocumentDefinition"  )]
public static ValidationIssue ContactFoundDocumentDefinition(object arg0,object arg1,object arg2){var translatedMessage=string.Format(   ValidationIssueResources.ContactFoundDocumentDefinition,   arg0,   arg1,   arg2  );var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-FE04F4BE",ResourceKey="ContactFoundDocumentDefinition",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=string.Format(ValidationIssueResources.ResourceManager.GetString("ContactFoundDocumentDefinition", System.Globalization.CultureInfo.InvariantCulture),arg0,arg1,arg2);}return result;}
/// <summary>
/// Factories without parameters assign the template directly and never call string.Format. Braces
/// or parentheses in the text, such as an example snippet, therefore appear literally. A missing
/// invariant key leaves InvariantMessage null here instead of throwing.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-4DA4FDD9",  "4DA4FDD9",  "Shared",  "ValidationIssue",  "ContentContainsOpenParameterParenthesesWithExample"  )]
public static ValidationIssue ContentContainsOpenParameterParenthesesWithExample(){var translatedMessage=   ValidationIssueResources.ContentContainsOpenParameterParenthesesWithExample;var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-4DA4FDD9",ResourceKey="ContentContainsOpenParameterParenthesesWithExample",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=ValidationIssueResources.ResourceManager.GetString("ContentContainsOpenParameterParenthesesWithExample", System.Globalization.CultureInfo.InvariantCulture);}return result;}
/// <summary>
/// Neither format call passes a format provider, so numbers and dates in arg0 are rendered with the
/// current culture. A double of 1.5 can appear as "1,5" in InvariantMessage as well as in Message.
/// Only the template text is culture-neutral, not the formatted values.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-EF55396A",  "EF55396A",  "Shared",  "ValidationIssue",  "ContentIssue"  )]
public static ValidationIssue ContentIssue(object arg0){var translatedMessage=string.Format(   ValidationIssueResources.ContentIssue,   arg0  );var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-EF55396A",ResourceKey="ContentIssue",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=string.Format(ValidationIssueResources.ResourceManager.GetString("ContentIssue", System.Globalization.CultureInfo.InvariantCulture),arg0);}return result;}
/// <summary>
/// The two arguments fill {0} and {1} in both messages. Passing only the values a template needs
/// matters because an index beyond arg1 throws FormatException, while an unused argument is
/// silently dropped.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-21C54D40",  "21C54D40",  "Shared",  "ValidationIssue",  "ContentValidation"  )]
public static ValidationIssue ContentValidation(object arg0,object arg1){var translatedMessage=string.Format(   ValidationIssueResources.ContentValidation,   arg0,   arg1  );var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-21C54D40",ResourceKey="ContentValidation",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=string.Format(ValidationIssueResources.ResourceManager.GetString("ContentValidation", System.Globalization.CultureInfo.InvariantCulture),arg0,arg1);}return result;}
/// <summary>
/// Every call constructs a new ValidationIssue; nothing is cached or reused between calls.
/// InvariantMessage is assigned after the object initializer runs, so it keeps whatever default the
/// class gives it when the culture is invariant.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-FA2004C3",  "FA2004C3",  "Shared",  "ValidationIssue",  "ContentValidationIssue"  )]
public static ValidationIssue ContentValidationIssue(object arg0,object arg1,object arg2){var translatedMessage=string.Format(   ValidationIssueResources.ContentValidationIssue,   arg0,   arg1,   arg2  );var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-FA2004C3",ResourceKey="ContentValidationIssue",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=string.Format(ValidationIssueResources.ResourceManager.GetString("ContentValidationIssue", System.Globalization.CultureInfo.InvariantCulture),arg0,arg1,arg2);}return result;}
/// <summary>
/// This code's suffix is shorter than its neighbours', and nothing here pads or normalizes it. The
/// attribute copy and the ValidationCode copy must therefore match character for character.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-A3C253B",  "A3C253B",  "Shared",  "ValidationIssue",  "ContextNamesMayOnlyContainAlphanumericAnd_Characters"  )]
public static ValidationIssue ContextNamesMayOnlyContainAlphanumericAnd_Characters(){var translatedMessage=   ValidationIssueResources.ContextNamesMayOnlyContainAlphanumericAnd_Characters;var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-A3C253B",ResourceKey="ContextNamesMayOnlyContainAlphanumericAnd_Characters",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=ValidationIssueResources.ResourceManager.GetString("ContextNamesMayOnlyContainAlphanumericAnd_Characters", System.Globalization.CultureInfo.InvariantCulture);}return result;}
/// <summary>
/// This factory has its own key and code, separate from the factory above it despite the shared
/// wording stem. Consumers see a different ValidationCode depending on which factory is called.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-47832BA1",  "47832BA1",  "Shared",  "ValidationIssue",  "ContextNamesMayOnlyContainAlphanumericAnd_CharactersProperCase"  )]
public static ValidationIssue ContextNamesMayOnlyContainAlphanumericAnd_CharactersProperCase(){var translatedMessage=   ValidationIssueResources.ContextNamesMayOnlyContainAlphanumericAnd_CharactersProperCase;var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-47832BA1",ResourceKey="ContextNamesMayOnlyContainAlphanumericAnd_CharactersProperCase",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=ValidationIssueResources.ResourceManager.GetString("ContextNamesMayOnlyContainAlphanumericAnd_CharactersProperCase", System.Globalization.CultureInfo.InvariantCulture);}return result;}
/// <summary>
/// Like the other parameterless factories, it returns fixed text. Any slot name the caller wants to
/// show cannot be inserted, because there is no argument and no string.Format step.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-B0545307",  "B0545307",  "Shared",  "ValidationIssue",  "ContextSlotNamesMayOnlyContainAlphanumericAnd_Characters"  )]
public static ValidationIssue ContextSlotNamesMayOnlyContainAlphanumericAnd_Characters(){var translatedMessage=   ValidationIssueResources.ContextSlotNamesMayOnlyContainAlphanumericAnd_Characters;var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-B0545307",ResourceKey="ContextSlotNamesMayOnlyContainAlphanumericAnd_Characters",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=ValidationIssueResources.ResourceManager.GetString("ContextSlotNamesMayOnlyContainAlphanumericAnd_Characters", System.Globalization.CultureInfo.InvariantCulture);}return result;}
/// <summary>
/// This is the counterpart of the factory above, with its own key and code. Both read the template
/// through the resource property, which applies the resource class's Culture for Message.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-EC6F7925",  "EC6F7925",  "Shared",  "ValidationIssue",  "ContextSlotNamesMayOnlyContainAlphanumericAnd_CharactersProperCase"  )]
public static ValidationIssue ContextSlotNamesMayOnlyContainAlphanumericAnd_CharactersProperCase(){var translatedMessage=   ValidationIssueResources.ContextSlotNamesMayOnlyContainAlphanumericAnd_CharactersProperCase;var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-EC6F7925",ResourceKey="ContextSlotNamesMayOnlyContainAlphanumericAnd_CharactersProperCase",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=ValidationIssueResources.ResourceManager.GetString("ContextSlotNamesMayOnlyContainAlphanumericAnd_CharactersProperCase", System.Globalization.CultureInfo.InvariantCulture);}return result;}
/// <summary>
/// arg0 is substituted into {0} of the template. This factory only reports the condition named in
/// its key; it inspects nothing. A null arg0 gives an empty slot in the text rather than an
/// exception.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-634A8D4E",  "634A8D4E",  "Shared",  "ValidationIssue",  "ControlActivitysChannelHasBeenDeletedWithFormat"  )]
public static ValidationIssue ControlActivitysChannelHasBeenDeletedWithFormat(object arg0){var translatedMessage=string.Format(   ValidationIssueResources.ControlActivitysChannelHasBeenDeletedWithFormat,   arg0  );var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-634A8D4E",ResourceKey="ControlActivitysChannelHasBeenDeletedWithFormat",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=string.Format(ValidationIssueResources.ResourceManager.GetString("ControlActivitysChannelHasBeenDeletedWithFormat", System.Globalization.CultureInfo.InvariantCulture),arg0);}return result;}
/// <summary>
/// The three arguments go to {0}, {1} and {2}. This key differs from the next one by a single word,
/// yet each has its own code, so changing which factory a caller uses changes the reported code.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-FB77FC64",  "FB77FC64",  "Shared",  "ValidationIssue",  "CriteriaIsMissingAJoinBetween"  )]
public static ValidationIssue CriteriaIsMissingAJoinBetween(object arg0,object arg1,object arg2){var translatedMessage=string.Format(   ValidationIssueResources.CriteriaIsMissingAJoinBetween,   arg0,   arg1,   arg2  );var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-FB77FC64",ResourceKey="CriteriaIsMissingAJoinBetween",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=string.Format(ValidationIssueResources.ResourceManager.GetString("CriteriaIsMissingAJoinBetween", System.Globalization.CultureInfo.InvariantCulture),arg0,arg1,arg2);}return result;}
/// <summary>
/// This uses the same three-argument pattern as the factory above. The two are kept apart only by
/// key and code, and both must stay in step with their attribute strings.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-4E863B7A",  "4E863B7A",  "Shared",  "ValidationIssue",  "CriterionIsMissingAJoinBetween"  )]
public static ValidationIssue CriterionIsMissingAJoinBetween(object arg0,object arg1,object arg2){var translatedMessage=string.Format(   ValidationIssueResources.CriterionIsMissingAJoinBetween,   arg0,   arg1,   arg2  );var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-4E863B7A",ResourceKey="CriterionIsMissingAJoinBetween",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=string.Format(ValidationIssueResources.ResourceManager.GetString("CriterionIsMissingAJoinBetween", System.Globalization.CultureInfo.InvariantCulture),arg0,arg1,arg2);}return result;}
/// <summary>
/// This returns fixed text with no placeholders. The invariant copy is fetched only for
/// non-invariant cultures, which spares a second lookup when both texts would be identical.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-1B1922E5",  "1B1922E5",  "Shared",  "ValidationIssue",  "CrossDatabaseJoinsToAnAnonymousDatabaseAreNotPermitted"  )]
public static ValidationIssue CrossDatabaseJoinsToAnAnonymousDatabaseAreNotPermitted(){var translatedMessage=   ValidationIssueResources.CrossDatabaseJoinsToAnAnonymousDatabaseAreNotPermitted;var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-1B1922E5",ResourceKey="CrossDatabaseJoinsToAnAnonymousDatabaseAreNotPermitted",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=ValidationIssueResources.ResourceManager.GetString("CrossDatabaseJoinsToAnAnonymousDatabaseAreNotPermitted", System.Globalization.CultureInfo.InvariantCulture);}return result;}
/// <summary>
/// A parameterless variant: any table or database name must come from surrounding context, because
/// the message carries none.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-6BA6D5E7",  "6BA6D5E7",  "Shared",  "ValidationIssue",  "CrossDatabaseJoinsToAnAnonymousDatabaseAreOnlyPermittedForSuppressionTables"  )]
public static ValidationIssue CrossDatabaseJoinsToAnAnonymousDatabaseAreOnlyPermittedForSuppressionTables(){var translatedMessage=   ValidationIssueResources.CrossDatabaseJoinsToAnAnonymousDatabaseAreOnlyPermittedForSuppressionTables;var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-6BA6D5E7",ResourceKey="CrossDatabaseJoinsToAnAnonymousDatabaseAreOnlyPermittedForSuppressionTables",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=ValidationIssueResources.ResourceManager.GetString("CrossDatabaseJoinsToAnAnonymousDatabaseAreOnlyPermittedForSuppressionTables", System.Globalization.CultureInfo.InvariantCulture);}return result;}
/// <summary>
/// The constant-value condition lives entirely in the key and text. The factory builds the issue
/// unconditionally, and the caller decides whether the attribute qualifies.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-C2B829CE",  "C2B829CE",  "Shared",  "ValidationIssue",  "CrosstabAttributeHasAConstantValueAndIsNotSupportedByAnalyze"  )]
public static ValidationIssue CrosstabAttributeHasAConstantValueAndIsNotSupportedByAnalyze(){var translatedMessage=   ValidationIssueResources.CrosstabAttributeHasAConstantValueAndIsNotSupportedByAnalyze;var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-C2B829CE",ResourceKey="CrosstabAttributeHasAConstantValueAndIsNotSupportedByAnalyze",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=ValidationIssueResources.ResourceManager.GetString("CrosstabAttributeHasAConstantValueAndIsNotSupportedByAnalyze", System.Globalization.CultureInfo.InvariantCulture);}return result;}
/// <summary>
/// The resource key, method name and attribute key are the same string. Renaming any one of them
/// alone breaks either compilation or the invariant lookup, depending on which one changed.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-234EE9ED",  "234EE9ED",  "Shared",  "ValidationIssue",  "CrosstabAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDefinition"  )]
public static ValidationIssue CrosstabAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDefinition(){var translatedMessage=   ValidationIssueResources.CrosstabAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDefinition;var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-234EE9ED",ResourceKey="CrosstabAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDefinition",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=ValidationIssueResources.ResourceManager.GetString("CrosstabAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDefinition", System.Globalization.CultureInfo.InvariantCulture);}return result;}
/// <summary>
/// This has the same shape as the factory above but its own code. Its text names a resolution level
/// instead of a document definition, and the shared stem means nothing to the code.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-5494B82B",  "5494B82B",  "Shared",  "ValidationIssue",  "CrosstabAttributeMustBelongToTheSameDatabaseAsTheSpecifiedResolutionLevel"  )]
public static ValidationIssue CrosstabAttributeMustBelongToTheSameDatabaseAsTheSpecifiedResolutionLevel(){var translatedMessage=   ValidationIssueResources.CrosstabAttributeMustBelongToTheSameDatabaseAsTheSpecifiedResolutionLevel;var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-5494B82B",ResourceKey="CrosstabAttributeMustBelongToTheSameDatabaseAsTheSpecifiedResolutionLevel",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=ValidationIssueResources.ResourceManager.GetString("CrosstabAttributeMustBelongToTheSameDatabaseAsTheSpecifiedResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);}return result;}
/// <summary>
/// The factory returns fixed text. The unsupported type is not included, since the method takes no
/// arguments to format.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-82AB45A7",  "82AB45A7",  "Shared",  "ValidationIssue",  "CrosstabAttributeTypeIsNotSupportedByAnalyze"  )]
public static ValidationIssue CrosstabAttributeTypeIsNotSupportedByAnalyze(){var translatedMessage=   ValidationIssueResources.CrosstabAttributeTypeIsNotSupportedByAnalyze;var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-82AB45A7",ResourceKey="CrosstabAttributeTypeIsNotSupportedByAnalyze",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=ValidationIssueResources.ResourceManager.GetString("CrosstabAttributeTypeIsNotSupportedByAnalyze", System.Globalization.CultureInfo.InvariantCulture);}return result;}
/// <summary>
/// This builds the issue with no inputs. Message follows the resource class's Culture, and
/// InvariantMessage is filled only when that culture is not invariant.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-F41B47E8",  "F41B47E8",  "Shared",  "ValidationIssue",  "CurrentDimensionsRequireAnInputAudience"  )]
public static ValidationIssue CurrentDimensionsRequireAnInputAudience(){var translatedMessage=   ValidationIssueResources.CurrentDimensionsRequireAnInputAudience;var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-F41B47E8",ResourceKey="CurrentDimensionsRequireAnInputAudience",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=ValidationIssueResources.ResourceManager.GetString("CurrentDimensionsRequireAnInputAudience", System.Globalization.CultureInfo.InvariantCulture);}return result;}
/// <summary>
/// The key names the missing JSON query path. The factory does no JSON handling; it only packages
/// the message and its identifiers.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-D6539672",  "D6539672",  "Shared",  "ValidationIssue",  "CustomJSONCriterionPleaseProvideJSONQueryPath"  )]
public static ValidationIssue CustomJSONCriterionPleaseProvideJSONQueryPath(){var translatedMessage=   ValidationIssueResources.CustomJSONCriterionPleaseProvideJSONQueryPath;var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-D6539672",ResourceKey="CustomJSONCriterionPleaseProvideJSONQueryPath",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=ValidationIssueResources.ResourceManager.GetString("CustomJSONCriterionPleaseProvideJSONQueryPath", System.Globalization.CultureInfo.InvariantCulture);}return result;}
/// <summary>
/// This is the sibling of the factory above, with its own key and code. Both return text with no
/// placeholders, so any parameter name involved is not echoed back.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-F500B1E8",  "F500B1E8",  "Shared",  "ValidationIssue",  "CustomJSONCriterionPleaseProvideTheParameterName"  )]
public static ValidationIssue CustomJSONCriterionPleaseProvideTheParameterName(){var translatedMessage=   ValidationIssueResources.CustomJSONCriterionPleaseProvideTheParameterName;var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-F500B1E8",ResourceKey="CustomJSONCriterionPleaseProvideTheParameterName",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=ValidationIssueResources.ResourceManager.GetString("CustomJSONCriterionPleaseProvideTheParameterName", System.Globalization.CultureInfo.InvariantCulture);}return result;}
/// <summary>
/// The 0 to 23 range appears only in the key and its template, and no hour is received or checked
/// here. The caller compares the value, for example 24, and calls this factory when it falls
/// outside the range.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-5F4F7700",  "5F4F7700",  "Shared",  "ValidationIssue",  "DailyRecurrenceEndHourShouldBeBetween0And23"  )]
public static ValidationIssue DailyRecurrenceEndHourShouldBeBetween0And23(){var translatedMessage=   ValidationIssueResources.DailyRecurrenceEndHourShouldBeBetween0And23;var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-5F4F7700",ResourceKey="DailyRecurrenceEndHourShouldBeBetween0And23",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=ValidationIssueResources.ResourceManager.GetString("DailyRecurrenceEndHourShouldBeBetween0And23", System.Globalization.CultureInfo.InvariantCulture);}return result;}
/// <summary>
/// Like the hour factory, the 0 to 59 range is only text. A caller seeing minute 60 raises this
/// issue, and the offending value is not carried into the message.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-B322835B",  "B322835B",  "Shared",  "ValidationIssue",  "DailyRecurrenceEndMinuteShouldBeBetween0And59"  )]
public static ValidationIssue DailyRecurrenceEndMinuteShouldBeBetween0And59(){var translatedMessage=   ValidationIssueResources.DailyRecurrenceEndMinuteShouldBeBetween0And59;var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-B322835B",ResourceKey="DailyRecurrenceEndMinuteShouldBeBetween0And59",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=ValidationIssueResources.ResourceManager.GetString("DailyRecurrenceEndMinuteShouldBeBetween0And59", System.Globalization.CultureInfo.InvariantCulture);}return result;}
/// <summary>
/// The start and end comparison is done by the caller. With a start of 09:00 and an end of 08:30,
/// the caller raises this issue, and neither time appears in the returned text.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-546F5A8E",  "546F5A8E",  "Shared",  "ValidationIssue",  "DailyRecurrenceEndTimeIsEarlierThanTheStartTime"  )]
public static ValidationIssue DailyRecurrenceEndTimeIsEarlierThanTheStartTime(){var translatedMessage=   ValidationIssueResources.DailyRecurrenceEndTimeIsEarlierThanTheStartTime;var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-546F5A8E",ResourceKey="DailyRecurrenceEndTimeIsEarlierThanTheStartTime",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=ValidationIssueResources.ResourceManager.GetString("DailyRecurrenceEndTimeIsEarlierThanTheStartTime", System.Globalization.CultureInfo.InvariantCulture);}return result;}
/// <summary>
/// This is the last factory in the partial class. Its start-hour range check, 0 to 23, is likewise
/// left to the caller, and the text it returns is the same for every call in a given culture.
/// </summary>
[ValidationIssueDisplay(  "Shared-ValidationIssue-547B6F2F",  "547B6F2F",  "Shared",  "ValidationIssue",  "DailyRecurrenceStartHourShouldBeBetween0And23"  )]
public static ValidationIssue DailyRecurrenceStartHourShouldBeBetween0And23(){var translatedMessage=   ValidationIssueResources.DailyRecurrenceStartHourShouldBeBetween0And23;var result=new ValidationIssue{Message=translatedMessage,ValidationCode="Shared-ValidationIssue-547B6F2F",ResourceKey="DailyRecurrenceStartHourShouldBeBetween0And23",ResourceFileName="ValidationIssue",ResourceGroupName="Shared",};if(!ValidationIssueResources.Culture.IsInvariantUICulture()){result.InvariantMessage=ValidationIssueResources.ResourceManager.GetString("DailyRecurrenceStartHourShouldBeBetween0And23", System.Globalization.CultureInfo.InvariantCulture);}return result;}}}
