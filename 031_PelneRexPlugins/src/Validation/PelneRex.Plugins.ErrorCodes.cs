/*
 * Builds ready-made ValidationIssue objects for the Plugins group, with one static factory per
 * issue kind. Each factory reads its localized text from the Globalization.ValidationIssue
 * resource class. It stamps the issue with a fixed validation code, resource key, resource file
 * name and group name. When the resource class's Culture does not pass IsInvariantUICulture, it
 * also looks up the same key under CultureInfo.InvariantCulture and stores the result in
 * InvariantMessage. Factories that take arg0 pass it through string.Format into both texts. Every
 * call returns a new issue, and no factory checks the condition its name describes.
 */
namespace PelneRex.Plugins.Validation
{
using PelneRex.Shared;
public static partial class PluginValidationIssue
{
/// <summary>
/// The attribute repeats the issue's identity as metadata: the full code, the suffix after the
/// group and file prefix, the group, the resource file and the key. These strings are written out a
/// second time in the object initializer below, so a change to one copy has to be made in the other
/// as well.
/// </summary>
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-91E84840", "91E84840", "Plugins", "ValidationIssue", "FacebookPageURLIsNotWellFormed")]
public static global::PelneRex.Shared.Validation.ValidationIssue FacebookPageURLIsNotWellFormed()
{
// This factory takes no argument, so the localized text from the resource property is used as is,
// with no formatting step.
var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookPageURLIsNotWellFormed;
// A new instance is built on every call, so a caller can change the returned issue without
// affecting issues returned earlier.
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
// Message holds the culture-dependent text. The four strings after it identify the issue in the
// same way in every language, so code that reacts to issues can compare ValidationCode rather than
// text.
Message = message,
ValidationCode = "Plugins-ValidationIssue-91E84840",
ResourceKey = "FacebookPageURLIsNotWellFormed",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
// The invariant copy is only filled when the resource culture fails the invariant check. Otherwise
// InvariantMessage is left unset, and callers get only Message.
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
// The same key is looked up again, this time with CultureInfo.InvariantCulture forced. The issue
// then carries both the localized text and the neutral text for that key.
issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookPageURLIsNotWellFormed", System.Globalization.CultureInfo.InvariantCulture);
}
return issue;
}
/// <summary>
/// No length is measured here. The 1000 in the key is only part of the message, and the caller
/// decides when to create this issue.
/// </summary>
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-223E343A", "223E343A", "Plugins", "ValidationIssue", "FacebookPostActionLinkMustBeNoMoreThan1000Characters")]
public static global::PelneRex.Shared.Validation.ValidationIssue FacebookPostActionLinkMustBeNoMoreThan1000Characters()
{
var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookPostActionLinkMustBeNoMoreThan1000Characters;
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-223E343A",
ResourceKey = "FacebookPostActionLinkMustBeNoMoreThan1000Characters",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
// This key string has to match the resource property read at the top of this method. If the two
// differ, Message and InvariantMessage would describe different issues.
issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookPostActionLinkMustBeNoMoreThan1000Characters", System.Globalization.CultureInfo.InvariantCulture);
}
return issue;
}
/// <summary>
/// Like the other factories that take no argument, this one returns the same text on every call
/// within a culture. The 100 in the key is not checked anywhere in this method.
/// </summary>
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-469A7FD", "469A7FD", "Plugins", "ValidationIssue", "FacebookPostActionNameMustBeNoMoreThan100Characters")]
public static global::PelneRex.Shared.Validation.ValidationIssue FacebookPostActionNameMustBeNoMoreThan100Characters()
{
var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookPostActionNameMustBeNoMoreThan100Characters;
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-469A7FD",
ResourceKey = "FacebookPostActionNameMustBeNoMoreThan100Characters",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookPostActionNameMustBeNoMoreThan100Characters", System.Globalization.CultureInfo.InvariantCulture);
}
return issue;
}
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-D846A70B", "D846A70B", "Plugins", "ValidationIssue", "FacebookRequiresOnlyOneAndValidAppID")]
public static global::PelneRex.Shared.Validation.ValidationIssue FacebookRequiresOnlyOneAndValidAppID()
{
// The resource property is read fresh on every call, so a change to the resource class's culture
// between calls changes the text of later issues.
var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookRequiresOnlyOneAndValidAppID;
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-D846A70B",
ResourceKey = "FacebookRequiresOnlyOneAndValidAppID",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookRequiresOnlyOneAndValidAppID", System.Globalization.CultureInfo.InvariantCulture);
}
return issue;
}
/// <summary>
/// Each factory in this class has its own code, and this one differs from the App ID variant just
/// above, so the two failures stay apart even if their texts read alike.
/// </summary>
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-C83D05B1", "C83D05B1", "Plugins", "ValidationIssue", "FacebookRequiresOnlyOneAndValidPageID")]
public static global::PelneRex.Shared.Validation.ValidationIssue FacebookRequiresOnlyOneAndValidPageID()
{
var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookRequiresOnlyOneAndValidPageID;
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-C83D05B1",
ResourceKey = "FacebookRequiresOnlyOneAndValidPageID",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookRequiresOnlyOneAndValidPageID", System.Globalization.CultureInfo.InvariantCulture);
}
return issue;
}
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-60596A31", "60596A31", "Plugins", "ValidationIssue", "FailedCreateCampaign")]
public static global::PelneRex.Shared.Validation.ValidationIssue FailedCreateCampaign(object arg0)
{
// string.Format puts arg0 into the resource text's {0} placeholder. For example, a text "Could not
// create {0}" with arg0 "Spring" gives "Could not create Spring". A null arg0 becomes an empty
// string. A null text, or a placeholder above {0}, makes string.Format throw.
var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FailedCreateCampaign, arg0);
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-60596A31",
ResourceKey = "FailedCreateCampaign",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
// The invariant text is formatted with the same arg0, so both messages name the same value. arg0
// itself is formatted with the current culture in both, because no format provider is passed.
issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FailedCreateCampaign", System.Globalization.CultureInfo.InvariantCulture), arg0);
}
return issue;
}
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-FAD26944", "FAD26944", "Plugins", "ValidationIssue", "FailedCreateLeadsource")]
public static global::PelneRex.Shared.Validation.ValidationIssue FailedCreateLeadsource(object arg0)
{
// This has the same shape as FailedCreateCampaign: one placeholder filled from arg0. The resource
// text for this key therefore needs {0} and no higher index.
var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FailedCreateLeadsource, arg0);
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-FAD26944",
ResourceKey = "FailedCreateLeadsource",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
// ResourceManager.GetString returns null when the key has no value for the invariant culture, and
// string.Format then throws. The key must therefore exist in the neutral resources whenever this
// branch runs.
issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FailedCreateLeadsource", System.Globalization.CultureInfo.InvariantCulture), arg0);
}
return issue;
}
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-1F8F59F", "1F8F59F", "Plugins", "ValidationIssue", "FailedCreateLeadStatus")]
public static global::PelneRex.Shared.Validation.ValidationIssue FailedCreateLeadStatus(object arg0)
{
var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FailedCreateLeadStatus, arg0);
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-1F8F59F",
ResourceKey = "FailedCreateLeadStatus",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
// Only this branch reads through ResourceManager directly. The Message line above goes through the
// generated property, so both paths rely on the same key being present.
issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FailedCreateLeadStatus", System.Globalization.CultureInfo.InvariantCulture), arg0);
}
return issue;
}
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-82E18917", "82E18917", "Plugins", "ValidationIssue", "FailedToAddNewChildStateToWebEventsAdapter")]
public static global::PelneRex.Shared.Validation.ValidationIssue FailedToAddNewChildStateToWebEventsAdapter()
{
var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FailedToAddNewChildStateToWebEventsAdapter;
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
// The ValidationCode string is what sets this failure apart from the similar state failures
// nearby, so it must stay the same as the attribute's first argument.
Message = message,
ValidationCode = "Plugins-ValidationIssue-82E18917",
ResourceKey = "FailedToAddNewChildStateToWebEventsAdapter",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FailedToAddNewChildStateToWebEventsAdapter", System.Globalization.CultureInfo.InvariantCulture);
}
return issue;
}
/// <summary>
/// This code differs from the child-state variant above, so callers can tell the two adapter
/// failures apart by code alone.
/// </summary>
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-70709EAD", "70709EAD", "Plugins", "ValidationIssue", "FailedToAddNewStateToWebEventsAdapter")]
public static global::PelneRex.Shared.Validation.ValidationIssue FailedToAddNewStateToWebEventsAdapter()
{
var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FailedToAddNewStateToWebEventsAdapter;
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-70709EAD",
ResourceKey = "FailedToAddNewStateToWebEventsAdapter",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FailedToAddNewStateToWebEventsAdapter", System.Globalization.CultureInfo.InvariantCulture);
}
return issue;
}
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-67B6B47E", "67B6B47E", "Plugins", "ValidationIssue", "FailedToCreateLink")]
public static global::PelneRex.Shared.Validation.ValidationIssue FailedToCreateLink()
{
var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FailedToCreateLink;
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-67B6B47E",
ResourceKey = "FailedToCreateLink",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FailedToCreateLink", System.Globalization.CultureInfo.InvariantCulture);
}
// The issue is only returned, not raised or stored here. Whether it ends up in a result is decided
// by the caller.
return issue;
}
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-82706ED6", "82706ED6", "Plugins", "ValidationIssue", "FailedToRemoveSelectedStateFromWebEventsAdapter")]
public static global::PelneRex.Shared.Validation.ValidationIssue FailedToRemoveSelectedStateFromWebEventsAdapter()
{
var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FailedToRemoveSelectedStateFromWebEventsAdapter;
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-82706ED6",
ResourceKey = "FailedToRemoveSelectedStateFromWebEventsAdapter",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
// When the resource culture is invariant, this issue leaves InvariantMessage unset, as every other
// factory here does.
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FailedToRemoveSelectedStateFromWebEventsAdapter", System.Globalization.CultureInfo.InvariantCulture);
}
return issue;
}
/// <summary>
/// This factory takes no argument, so its text cannot name the field that was null.
/// </summary>
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-A147175F", "A147175F", "Plugins", "ValidationIssue", "FieldIsNull")]
public static global::PelneRex.Shared.Validation.ValidationIssue FieldIsNull()
{
var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FieldIsNull;
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-A147175F",
ResourceKey = "FieldIsNull",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FieldIsNull", System.Globalization.CultureInfo.InvariantCulture);
}
return issue;
}
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-CC2EF92C", "CC2EF92C", "Plugins", "ValidationIssue", "FieldIsRequiredForMapping")]
public static global::PelneRex.Shared.Validation.ValidationIssue FieldIsRequiredForMapping(object arg0)
{
// arg0 is typed as object, so any value can be passed. string.Format uses its string form, so a
// field name "Email" appears in the text exactly as given.
var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FieldIsRequiredForMapping, arg0);
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-CC2EF92C",
ResourceKey = "FieldIsRequiredForMapping",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FieldIsRequiredForMapping", System.Globalization.CultureInfo.InvariantCulture), arg0);
}
return issue;
}
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-6FD910A7", "6FD910A7", "Plugins", "ValidationIssue", "FieldNameAndAttributeIsMissingForACustomDataField")]
public static global::PelneRex.Shared.Validation.ValidationIssue FieldNameAndAttributeIsMissingForACustomDataField()
{
var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FieldNameAndAttributeIsMissingForACustomDataField;
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
// Like the other argument-free factories, this issue's Message is the plain resource text.
Message = message,
ValidationCode = "Plugins-ValidationIssue-6FD910A7",
ResourceKey = "FieldNameAndAttributeIsMissingForACustomDataField",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FieldNameAndAttributeIsMissingForACustomDataField", System.Globalization.CultureInfo.InvariantCulture);
}
return issue;
}
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-69501A98", "69501A98", "Plugins", "ValidationIssue", "FieldNameIsBeingUsedMoreThanOnceInTheRequiredFields")]
public static global::PelneRex.Shared.Validation.ValidationIssue FieldNameIsBeingUsedMoreThanOnceInTheRequiredFields(object arg0)
{
// Duplicate detection happens before this factory is called. It only reports the name it is given,
// for example arg0 "Phone" placed at {0} in both the localized and the invariant text.
var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FieldNameIsBeingUsedMoreThanOnceInTheRequiredFields, arg0);
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-69501A98",
ResourceKey = "FieldNameIsBeingUsedMoreThanOnceInTheRequiredFields",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FieldNameIsBeingUsedMoreThanOnceInTheRequiredFields", System.Globalization.CultureInfo.InvariantCulture), arg0);
}
return issue;
}
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-5AC92A63", "5AC92A63", "Plugins", "ValidationIssue", "FieldNameIsMissing")]
public static global::PelneRex.Shared.Validation.ValidationIssue FieldNameIsMissing()
{
var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FieldNameIsMissing;
// This factory takes no argument; the issue text does not say which entry lacked a name.
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-5AC92A63",
ResourceKey = "FieldNameIsMissing",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FieldNameIsMissing", System.Globalization.CultureInfo.InvariantCulture);
}
return issue;
}
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-41CA9198", "41CA9198", "Plugins", "ValidationIssue", "FieldWithNameAlreadyExistsWithFormat")]
public static global::PelneRex.Shared.Validation.ValidationIssue FieldWithNameAlreadyExistsWithFormat(object arg0)
{
var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FieldWithNameAlreadyExistsWithFormat, arg0);
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-41CA9198",
ResourceKey = "FieldWithNameAlreadyExistsWithFormat",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
// The invariant branch formats arg0 again rather than reusing Message, because Message is already
// in the localized wording and cannot be converted back.
issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FieldWithNameAlreadyExistsWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
}
return issue;
}
/// <summary>
/// The five and 180 minute bounds appear only in the key and its text. No duration is compared in
/// this method.
/// </summary>
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-F4B40D82", "F4B40D82", "Plugins", "ValidationIssue", "FileImportMaximumDurationMustBeBetweenFiveAnd180MinutesOnly")]
public static global::PelneRex.Shared.Validation.ValidationIssue FileImportMaximumDurationMustBeBetweenFiveAnd180MinutesOnly()
{
var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FileImportMaximumDurationMustBeBetweenFiveAnd180MinutesOnly;
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-F4B40D82",
ResourceKey = "FileImportMaximumDurationMustBeBetweenFiveAnd180MinutesOnly",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FileImportMaximumDurationMustBeBetweenFiveAnd180MinutesOnly", System.Globalization.CultureInfo.InvariantCulture);
}
return issue;
}
/// <summary>
/// The character rule in the key is not applied to any filename here; the method only builds the
/// issue.
/// </summary>
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-B9BEE85E", "B9BEE85E", "Plugins", "ValidationIssue", "FilenameMustContainOnlyAlphanumericCharactersUnderscoresOrHyphens")]
public static global::PelneRex.Shared.Validation.ValidationIssue FilenameMustContainOnlyAlphanumericCharactersUnderscoresOrHyphens()
{
var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FilenameMustContainOnlyAlphanumericCharactersUnderscoresOrHyphens;
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-B9BEE85E",
ResourceKey = "FilenameMustContainOnlyAlphanumericCharactersUnderscoresOrHyphens",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FilenameMustContainOnlyAlphanumericCharactersUnderscoresOrHyphens", System.Globalization.CultureInfo.InvariantCulture);
}
return issue;
}
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-E0C5BB6A", "E0C5BB6A", "Plugins", "ValidationIssue", "FirstStringToBeConcatenated")]
public static global::PelneRex.Shared.Validation.ValidationIssue FirstStringToBeConcatenated()
{
var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FirstStringToBeConcatenated;
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
// This builds an issue of the same shape as every other factory, and its code differs from every
// other code in this class.
Message = message,
ValidationCode = "Plugins-ValidationIssue-E0C5BB6A",
ResourceKey = "FirstStringToBeConcatenated",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FirstStringToBeConcatenated", System.Globalization.CultureInfo.InvariantCulture);
}
return issue;
}
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-487D5D52", "487D5D52", "Plugins", "ValidationIssue", "FTPConfigurationIsMissing")]
public static global::PelneRex.Shared.Validation.ValidationIssue FTPConfigurationIsMissing()
{
// As in every factory here, Message is read before the issue exists, so a failing resource lookup
// throws before any issue is built.
var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FTPConfigurationIsMissing;
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-487D5D52",
ResourceKey = "FTPConfigurationIsMissing",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FTPConfigurationIsMissing", System.Globalization.CultureInfo.InvariantCulture);
}
return issue;
}
/// <summary>
/// This key and the next differ only slightly, and each has its own code. Callers should select the
/// issue by method or code, not by matching text.
/// </summary>
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-9E6FB9C0", "9E6FB9C0", "Plugins", "ValidationIssue", "FunctionAttributeCannotBeSameAsColumnAttribute")]
public static global::PelneRex.Shared.Validation.ValidationIssue FunctionAttributeCannotBeSameAsColumnAttribute()
{
var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FunctionAttributeCannotBeSameAsColumnAttribute;
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-9E6FB9C0",
ResourceKey = "FunctionAttributeCannotBeSameAsColumnAttribute",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FunctionAttributeCannotBeSameAsColumnAttribute", System.Globalization.CultureInfo.InvariantCulture);
}
return issue;
}
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-F9A695D0", "F9A695D0", "Plugins", "ValidationIssue", "FunctionAttributeCannotBeTheSameAsTheAttribute")]
public static global::PelneRex.Shared.Validation.ValidationIssue FunctionAttributeCannotBeTheSameAsTheAttribute()
{
var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FunctionAttributeCannotBeTheSameAsTheAttribute;
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-F9A695D0",
ResourceKey = "FunctionAttributeCannotBeTheSameAsTheAttribute",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FunctionAttributeCannotBeTheSameAsTheAttribute", System.Globalization.CultureInfo.InvariantCulture);
}
return issue;
}
/// <summary>
/// The longest key in this class. The key string must be copied exactly in the attribute, in
/// ResourceKey and in the GetString call, or lookups by key will miss it.
/// </summary>
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-8E405483", "8E405483", "Plugins", "ValidationIssue", "FunctionAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition")]
public static global::PelneRex.Shared.Validation.ValidationIssue FunctionAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition()
{
var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FunctionAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition;
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-8E405483",
ResourceKey = "FunctionAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FunctionAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
}
return issue;
}
[global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-DC74C02E", "DC74C02E", "Plugins", "ValidationIssue", "GetValueIsInvalid")]
public static global::PelneRex.Shared.Validation.ValidationIssue GetValueIsInvalid(object arg0)
{
// This is the last formatted factory. It follows the same rules as the others on null arguments,
// placeholder count and missing resource text.
var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.GetValueIsInvalid, arg0);
var issue = new global::PelneRex.Shared.Validation.ValidationIssue
{
Message = message,
ValidationCode = "Plugins-ValidationIssue-DC74C02E",
ResourceKey = "GetValueIsInvalid",
ResourceFileName = "ValidationIssue",
ResourceGroupName = "Plugins"
};
if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
{
issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("GetValueIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
}
// The returned issue always has Message, ValidationCode, ResourceKey, ResourceFileName and
// ResourceGroupName set. InvariantMessage is set only when the culture check above ran its branch.
return issue;
}
}
}
