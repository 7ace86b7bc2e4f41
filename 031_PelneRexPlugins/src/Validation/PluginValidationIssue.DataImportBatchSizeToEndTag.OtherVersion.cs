/*
 * Builds ValidationIssue objects for plugin validation rules. Each factory method takes either no
 * argument or one, reads a text from the Plugins ValidationIssue resource class, and wraps it in a
 * fresh ValidationIssue along with a fixed validation code, resource key, resource file name and
 * resource group name. When IsInvariantUICulture says the resource class's Culture is not the
 * invariant UI culture, the method also looks up the same key in the invariant culture and stores
 * that text as InvariantMessage. An issue can therefore carry both a localized and a
 * culture-neutral text. The methods share no state besides the resource class and can be called in
 * any order.
 */
using PelneRex.Shared.Validation;
using System;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The attribute repeats the values this method writes into the issue. Its first argument
        /// equals ValidationCode, and its second is that code's suffix after
        /// "Plugins-ValidationIssue-". Its last three equal ResourceGroupName, ResourceFileName and
        /// ResourceKey. If one side is edited without the other, the attribute and the returned
        /// issue name different entries.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BC91ED45", "BC91ED45", "Plugins", "ValidationIssue", "DataImportBatchSizeMustBeBetween500020000")]
        public static ValidationIssue DataImportBatchSizeMustBeBetween500020000()
        {
            // With no arguments, the stored resource text is used as it is and never passes
            // through string.Format, so any braces in it reach Message unchanged.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.DataImportBatchSizeMustBeBetween500020000;
            // A new ValidationIssue is created on every call and nothing is cached, so a caller
            // that edits the returned object does not affect issues produced later.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-BC91ED45",
                ResourceKey = "DataImportBatchSizeMustBeBetween500020000",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // This check runs only after the issue exists. When IsInvariantUICulture returns true
            // for the resource class's Culture, InvariantMessage is not assigned and keeps
            // whatever default ValidationIssue gives it.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // The lookup passes the same key string as ResourceKey to
                // ResourceManager.GetString with CultureInfo.InvariantCulture, so Message and
                // InvariantMessage come from one resource entry. GetString returns null when no
                // entry with that name can be found.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("DataImportBatchSizeMustBeBetween500020000", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The issue is only returned, never thrown or recorded here, so the caller decides how
            // to report it.
            return issue;
        }
        /// <summary>
        /// ValidationCode below is the fixed prefix "Plugins-ValidationIssue-" joined to this
        /// attribute's second argument, D1F27574, giving "Plugins-ValidationIssue-D1F27574". Each
        /// method below builds its code by the same rule.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D1F27574", "D1F27574", "Plugins", "ValidationIssue", "DeduplicationKeyFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn")]
        public static ValidationIssue DeduplicationKeyFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn()
        {
            // The property name read here, the ResourceKey string and the GetString key below all
            // spell the same identifier. They must stay identical for Message and InvariantMessage
            // to come from the same entry.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.DeduplicationKeyFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D1F27574",
                ResourceKey = "DeduplicationKeyFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("DeduplicationKeyFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-2F4CEF21", "2F4CEF21", "Plugins", "ValidationIssue", "DescriptionForTheAttachLinkExceeds256Characters")]
        public static ValidationIssue DescriptionForTheAttachLinkExceeds256Characters(Object arg0)
        {
            // The resource text is a composite format string, and arg0 fills its {0} slot. For a
            // template like "Text {0}" and arg0 = "abc", Message becomes "Text abc". A null arg0
            // is inserted as an empty string, and a template that refers to {1} or higher throws
            // FormatException because only one argument is supplied.
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.DescriptionForTheAttachLinkExceeds256Characters, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2F4CEF21",
                ResourceKey = "DescriptionForTheAttachLinkExceeds256Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // The same arg0 is formatted into the invariant template, so both texts carry the
                // same value. If GetString returned null for this key, string.Format would throw
                // ArgumentNullException instead of returning an issue.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("DescriptionForTheAttachLinkExceeds256Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-8468F7ED", "8468F7ED", "Plugins", "ValidationIssue", "DiscountValueIsInvalid")]
        public static ValidationIssue DiscountValueIsInvalid(Object arg0)
        {
            // arg0 is typed Object, so any value can be passed. It becomes text through its
            // ToString, or through IFormattable when it implements that, at the moment the
            // placeholder is filled.
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.DiscountValueIsInvalid, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8468F7ED",
                ResourceKey = "DiscountValueIsInvalid",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // If the invariant template has no {0} placeholder, string.Format ignores arg0 and
                // returns the template text unchanged.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("DiscountValueIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-ABBF77C7", "ABBF77C7", "Plugins", "ValidationIssue", "DisplayNameIsMissing")]
        public static ValidationIssue DisplayNameIsMissing()
        {
            // The property is read on each call rather than once, so an issue returned earlier
            // keeps the text it got then, even if the resource class later yields a different one.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.DisplayNameIsMissing;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-ABBF77C7",
                ResourceKey = "DisplayNameIsMissing",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // When this condition is false, Message is the only text this method sets on the
            // issue.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("DisplayNameIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-D74D2188", "D74D2188", "Plugins", "ValidationIssue", "DomainShouldBeNoMoreThan100Characters")]
        public static ValidationIssue DomainShouldBeNoMoreThan100Characters()
        {
            // This method checks no length itself. It only builds the issue, so the code that
            // found the problem decides when to call it.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.DomainShouldBeNoMoreThan100Characters;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D74D2188",
                ResourceKey = "DomainShouldBeNoMoreThan100Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("DomainShouldBeNoMoreThan100Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-80DB8821", "80DB8821", "Plugins", "ValidationIssue", "DuplicatedVideoNamesAreNotAllowed")]
        public static ValidationIssue DuplicatedVideoNamesAreNotAllowed(Object arg0)
        {
            // arg0 is passed through as it is. A collection given as arg0 would be rendered by its
            // ToString, usually its type name, and not listed element by element.
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.DuplicatedVideoNamesAreNotAllowed, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-80DB8821",
                ResourceKey = "DuplicatedVideoNamesAreNotAllowed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // The same arg0 object is formatted a second time here, so its ToString runs twice
                // per call on this path.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("DuplicatedVideoNamesAreNotAllowed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-3BB78B9F", "3BB78B9F", "Plugins", "ValidationIssue", "DynamicAssetAttributesRequiresAtLeast0ReserveDataFieldSOfTypeString")]
        public static ValidationIssue DynamicAssetAttributesRequiresAtLeast0ReserveDataFieldSOfTypeString(Object arg0)
        {
            // The {0} slot is filled with arg0. A template with a format specifier such as {0:N0}
            // would apply it to a numeric arg0, while a string arg0 ignores the specifier because
            // string does not implement IFormattable.
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.DynamicAssetAttributesRequiresAtLeast0ReserveDataFieldSOfTypeString, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-3BB78B9F",
                ResourceKey = "DynamicAssetAttributesRequiresAtLeast0ReserveDataFieldSOfTypeString",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // Both texts use one template key and one argument, so they differ only in the
                // template wording each culture supplies.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("DynamicAssetAttributesRequiresAtLeast0ReserveDataFieldSOfTypeString", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-3D916528", "3D916528", "Plugins", "ValidationIssue", "DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent")]
        public static ValidationIssue DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent;
            // All five fields are set in the initializer before the object leaves the method.
            // ValidationCode, ResourceKey, ResourceFileName and ResourceGroupName are literals and
            // are never null.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-3D916528",
                ResourceKey = "DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("DynamicAssetsRequireUnmappedDataFieldsOfTypeLongStringForPersonalizedContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-D628CB41", "D628CB41", "Plugins", "ValidationIssue", "EffectiveAtCannotBeLessThanCurrentDate")]
        public static ValidationIssue EffectiveAtCannotBeLessThanCurrentDate()
        {
            // No value is passed in, so the returned text cannot name the date or value that
            // failed.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EffectiveAtCannotBeLessThanCurrentDate;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D628CB41",
                ResourceKey = "EffectiveAtCannotBeLessThanCurrentDate",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // On the non-invariant path each call makes two resource lookups: one through the
            // property above and one through ResourceManager here.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EffectiveAtCannotBeLessThanCurrentDate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-3DE7410C", "3DE7410C", "Plugins", "ValidationIssue", "EitherAnArticleURLOrAnImageURLMustBeProvided")]
        public static ValidationIssue EitherAnArticleURLOrAnImageURLMustBeProvided(Object arg0)
        {
            // If arg0 is a string that contains braces, they are inserted literally, because only
            // the template is parsed for placeholders.
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EitherAnArticleURLOrAnImageURLMustBeProvided, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-3DE7410C",
                ResourceKey = "EitherAnArticleURLOrAnImageURLMustBeProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EitherAnArticleURLOrAnImageURLMustBeProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-C69F888B", "C69F888B", "Plugins", "ValidationIssue", "EitherImageOrVideoIsRequired")]
        public static ValidationIssue EitherImageOrVideoIsRequired(Object arg0)
        {
            // Message and, when it is set, InvariantMessage are built from the same arg0, so they
            // differ only in the template text.
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EitherImageOrVideoIsRequired, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C69F888B",
                ResourceKey = "EitherImageOrVideoIsRequired",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EitherImageOrVideoIsRequired", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-D7F253AC", "D7F253AC", "Plugins", "ValidationIssue", "EmailAddressFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn")]
        public static ValidationIssue EmailAddressFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EmailAddressFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D7F253AC",
                ResourceKey = "EmailAddressFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The value passed to IsInvariantUICulture is the resource class's Culture, not
            // CultureInfo.CurrentUICulture, so that property alone decides whether
            // InvariantMessage is filled.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EmailAddressFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-D1A2B74C", "D1A2B74C", "Plugins", "ValidationIssue", "EmailAddressFieldShouldContainStringValues")]
        public static ValidationIssue EmailAddressFieldShouldContainStringValues()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EmailAddressFieldShouldContainStringValues;
            // ResourceFileName and ResourceGroupName are the same two literals in every method,
            // "ValidationIssue" and "Plugins". They match the class name and a namespace segment
            // of the resource type read above.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D1A2B74C",
                ResourceKey = "EmailAddressFieldShouldContainStringValues",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EmailAddressFieldShouldContainStringValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// The number in this name belongs only to the key text. No value is passed in or compared
        /// in this method.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5EED0BFE", "5EED0BFE", "Plugins", "ValidationIssue", "EmailContentWithMoreThan30AttributesIsNotSupported")]
        public static ValidationIssue EmailContentWithMoreThan30AttributesIsNotSupported()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EmailContentWithMoreThan30AttributesIsNotSupported;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5EED0BFE",
                ResourceKey = "EmailContentWithMoreThan30AttributesIsNotSupported",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EmailContentWithMoreThan30AttributesIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-4C1A42CF", "4C1A42CF", "Plugins", "ValidationIssue", "EmailUnsubscribeSubjectRequiresAValidEmailUnsubscribeAddress")]
        public static ValidationIssue EmailUnsubscribeSubjectRequiresAValidEmailUnsubscribeAddress()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EmailUnsubscribeSubjectRequiresAValidEmailUnsubscribeAddress;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4C1A42CF",
                ResourceKey = "EmailUnsubscribeSubjectRequiresAValidEmailUnsubscribeAddress",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EmailUnsubscribeSubjectRequiresAValidEmailUnsubscribeAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The issue is returned whether or not InvariantMessage was filled. Only that property
            // shows which path the culture check took.
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-530DD974", "530DD974", "Plugins", "ValidationIssue", "EmptyAccessKey")]
        public static ValidationIssue EmptyAccessKey()
        {
            // Like the other Empty methods here, this one takes no argument, so its text cannot
            // say which setting was empty.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EmptyAccessKey;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-530DD974",
                ResourceKey = "EmptyAccessKey",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EmptyAccessKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Only the attribute's first two arguments and its key differ from the neighbouring
        /// methods. The group and file name arguments are the same in all of them.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-CAC41BAF", "CAC41BAF", "Plugins", "ValidationIssue", "EmptyAccountName")]
        public static ValidationIssue EmptyAccountName()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EmptyAccountName;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-CAC41BAF",
                ResourceKey = "EmptyAccountName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EmptyAccountName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-13D61B75", "13D61B75", "Plugins", "ValidationIssue", "EmptyBoostrapServers")]
        public static ValidationIssue EmptyBoostrapServers()
        {
            // The key is spelled as it stands in the property name, ResourceKey and GetString
            // call. Renaming only the property access would fail to compile, while changing only
            // the GetString key would quietly yield null.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EmptyBoostrapServers;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-13D61B75",
                ResourceKey = "EmptyBoostrapServers",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EmptyBoostrapServers", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-461EDB16", "461EDB16", "Plugins", "ValidationIssue", "EmptyConnectionString")]
        public static ValidationIssue EmptyConnectionString()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EmptyConnectionString;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-461EDB16",
                ResourceKey = "EmptyConnectionString",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // With CultureInfo.InvariantCulture, ResourceManager reads the neutral resources
                // for this key and skips any culture-specific satellite resources.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EmptyConnectionString", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-580AEB45", "580AEB45", "Plugins", "ValidationIssue", "EmptyContainerName")]
        public static ValidationIssue EmptyContainerName()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EmptyContainerName;
            // ValidationCode values differ for every method here, so within this set a caller can
            // tell issues apart by code alone.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-580AEB45",
                ResourceKey = "EmptyContainerName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EmptyContainerName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-87919315", "87919315", "Plugins", "ValidationIssue", "EmptyEventHubName")]
        public static ValidationIssue EmptyEventHubName()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EmptyEventHubName;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-87919315",
                ResourceKey = "EmptyEventHubName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The culture check is repeated on every call rather than cached, so a change to the
            // resource class's Culture takes effect on the very next call.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EmptyEventHubName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Only the resource text and fixed identifiers are stored. This method takes no key value
        /// and keeps none.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-FE1BCB36", "FE1BCB36", "Plugins", "ValidationIssue", "EmptySecretKey")]
        public static ValidationIssue EmptySecretKey()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EmptySecretKey;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-FE1BCB36",
                ResourceKey = "EmptySecretKey",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EmptySecretKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-91B1461B", "91B1461B", "Plugins", "ValidationIssue", "EmptyStorageConnectionString")]
        public static ValidationIssue EmptyStorageConnectionString()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EmptyStorageConnectionString;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-91B1461B",
                ResourceKey = "EmptyStorageConnectionString",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // InvariantMessage is assigned after construction, not in the initializer, because
                // whether it is set depends on the condition above.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EmptyStorageConnectionString", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-CD41E342", "CD41E342", "Plugins", "ValidationIssue", "EndDateMustBeAtLeastOneDayAfterToday")]
        public static ValidationIssue EndDateMustBeAtLeastOneDayAfterToday(Object arg0)
        {
            // arg0 is the only variable part. With a template such as "Ends {0}" and a DateTime
            // arg0, the value is rendered in the current culture's default general format, which
            // includes the time as well as the date.
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EndDateMustBeAtLeastOneDayAfterToday, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-CD41E342",
                ResourceKey = "EndDateMustBeAtLeastOneDayAfterToday",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // string.Format gets no IFormatProvider here, so a date or number in arg0 is still
                // formatted with the current culture. Only the template comes from the invariant
                // resources.
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EndDateMustBeAtLeastOneDayAfterToday", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        /// <summary>
        /// The attribute and initializer for this last method follow the same pairing as all the
        /// others: the code suffix, group, file name and key appear in both places.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-72118DC0", "72118DC0", "Plugins", "ValidationIssue", "EndTagMustBe10CharactersOrLess")]
        public static ValidationIssue EndTagMustBe10CharactersOrLess()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EndTagMustBe10CharactersOrLess;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-72118DC0",
                ResourceKey = "EndTagMustBe10CharactersOrLess",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EndTagMustBe10CharactersOrLess", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Like every factory here, this method ends by returning the object it created without
            // condition, so it never returns null.
            return issue;
        }
    }
}
