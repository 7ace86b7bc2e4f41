/*
 * Builds ValidationIssue objects through static factory methods, one per message, each marked with
 * a ValidationIssueDisplay attribute that repeats its validation code, code suffix, group, file
 * name and resource key. Each factory reads the localized text from the static resource class
 * `Validation.Globalization.ValidationIssue` and, when it takes arguments, fills them in with
 * string.Format. It then stamps the new object with a fixed code and the three resource
 * coordinates. When that resource class's Culture is not the invariant UI culture, a second lookup
 * through its ResourceManager with CultureInfo.InvariantCulture fills InvariantMessage. Every call
 * builds a new object, and the only shared state it reads is the resource class's Culture and
 * ResourceManager.
 */
using System;
using System.Linq;
using System.Text;
namespace PelneRex.Shared.Validation {
    public partial class ValidationIssue : IValidationIssue, PelneRex.Shared.Globalization.IResource, PelneRex.Shared.Globalization.IInvariantMessage {
        
        /// <summary>
        /// The length of the Facebook page name exceeds 100 characters
        /// </summary>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-61EFFAC3", "61EFFAC3", "Shared", "ValidationIssue", "TheLengthOfTheFacebookPageNameExceeds100Characters")]
        public static ValidationIssue TheLengthOfTheFacebookPageNameExceeds100Characters()
        {
            // This factory takes no arguments, so the resource text becomes Message verbatim and
            // any braces in it are never read as format placeholders.
            var localized = Validation.Globalization.ValidationIssue.TheLengthOfTheFacebookPageNameExceeds100Characters;
            // ValidationCode joins the group, the file name and a suffix with hyphens: "Shared" +
            // "ValidationIssue" + "61EFFAC3" gives "Shared-ValidationIssue-61EFFAC3", the same
            // string passed as the attribute's first argument above.
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-61EFFAC3",
                ResourceKey = "TheLengthOfTheFacebookPageNameExceeds100Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            // When this check is true, the method never assigns InvariantMessage. The object then
            // keeps whatever value the rest of the class gives that property, and Message alone
            // carries the text.
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture resolves against the neutral resources, not
                // the Culture property tested just above. The two lookups can therefore use
                // different cultures. Returns null if the key is absent from every resource set on
                // the fallback chain.
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheLengthOfTheFacebookPageNameExceeds100Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Each call returns a new instance built from scratch, so one issue never shares or
            // changes another's properties.
            return result;
        }
        
        /// <summary>
        /// The license activation code is missing
        /// </summary>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-4F855255", "4F855255", "Shared", "ValidationIssue", "TheLicenseActivationCodeIsMissing")]
        public static ValidationIssue TheLicenseActivationCodeIsMissing()
        {
            var localized = Validation.Globalization.ValidationIssue.TheLicenseActivationCodeIsMissing;
            // The key appears three times in this method: as the resource property name read
            // above, as ResourceKey, and as the string passed to GetString below. These are
            // separate lookups, so renaming only one of them makes the invariant text come from a
            // different key or from none.
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-4F855255",
                ResourceKey = "TheLicenseActivationCodeIsMissing",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // A missing key gives null here. Because no string.Format wraps this call, the
                // null is stored in InvariantMessage as-is and nothing throws.
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheLicenseActivationCodeIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The linked node has links to another organization node, which is not compatible with the linked node
        /// </summary>
        /// <param name="arg0">Argument 0</param>
        /// <param name="arg1">Argument 1</param>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-3F270689", "3F270689", "Shared", "ValidationIssue", "TheLinkedNodeHasLinksToAnotherOrganizationNodeWhichIsNotCompatibleWithLinkedNode")]
        public static ValidationIssue TheLinkedNodeHasLinksToAnotherOrganizationNodeWhichIsNotCompatibleWithLinkedNode(Object arg0, Object arg1)
        {
            // Both arguments are formatted into the localized template. For a template "slot '{0}'
            // ({1})" with arg0 = "A" and arg1 = 7, the result is "slot 'A' (7)". A null argument
            // becomes an empty string.
            var localized = string.Format(Validation.Globalization.ValidationIssue.TheLinkedNodeHasLinksToAnotherOrganizationNodeWhichIsNotCompatibleWithLinkedNode, arg0, arg1);
            // ResourceKey and ValidationCode are the same in both branches below, so only
            // InvariantMessage depends on the culture check.
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-3F270689",
                ResourceKey = "TheLinkedNodeHasLinksToAnotherOrganizationNodeWhichIsNotCompatibleWithLinkedNode",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            // The check is made after Message is built, so Message is always set whichever way
            // this branch goes.
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // If GetString returns null, string.Format throws ArgumentNullException. For
                // factories with arguments, a key missing from the neutral resources therefore
                // fails the whole call instead of leaving InvariantMessage null. Each argument's
                // ToString also runs a second time here.
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheLinkedNodeHasLinksToAnotherOrganizationNodeWhichIsNotCompatibleWithLinkedNode", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            // The caller receives both texts built from the same arg0 and arg1, so they describe
            // the same values.
            return result;
        }
        
        /// <summary>
        /// The listener resolution table contains illegal characters
        /// </summary>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-9207C14A", "9207C14A", "Shared", "ValidationIssue", "TheListenerResolutionTableContainsIllegalCharacters")]
        public static ValidationIssue TheListenerResolutionTableContainsIllegalCharacters()
        {
            var localized = Validation.Globalization.ValidationIssue.TheListenerResolutionTableContainsIllegalCharacters;
            // ResourceFileName and ResourceGroupName hold the same two strings in every factory in
            // this part. Only ValidationCode and ResourceKey change from one issue to the next.
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-9207C14A",
                ResourceKey = "TheListenerResolutionTableContainsIllegalCharacters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This reads the same key as the property above but under the invariant culture.
                // The two texts match only when the current Culture falls back to the neutral
                // resources.
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheListenerResolutionTableContainsIllegalCharacters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The listener resolution table must be {0} characters or less
        /// </summary>
        /// <param name="arg0">Argument 0</param>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-F10C7C41", "F10C7C41", "Shared", "ValidationIssue", "TheListenerResolutionTableMustBeCharactersOrLess")]
        public static ValidationIssue TheListenerResolutionTableMustBeCharactersOrLess(Object arg0)
        {
            // arg0 is typed as Object, so a number is formatted with its default ToString under
            // the current thread culture. A double of 2.5 becomes "2,5" under de-DE and "2.5"
            // under en-US.
            var localized = string.Format(Validation.Globalization.ValidationIssue.TheListenerResolutionTableMustBeCharactersOrLess, arg0);
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-F10C7C41",
                ResourceKey = "TheListenerResolutionTableMustBeCharactersOrLess",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Only the template comes from the invariant resources here. string.Format is
                // called without a format provider, so arg0 is still rendered with the current
                // thread culture, and a culture-neutral sentence can contain culture-specific
                // numbers.
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheListenerResolutionTableMustBeCharactersOrLess", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        
        /// <summary>
        /// The listener resolution table starts with a numeric value
        /// </summary>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-CC64BD7B", "CC64BD7B", "Shared", "ValidationIssue", "TheListenerResolutionTableStartsWithANumericValue")]
        public static ValidationIssue TheListenerResolutionTableStartsWithANumericValue()
        {
            // The property is read once. Message keeps this string even if the resource class's
            // Culture changes afterwards.
            var localized = Validation.Globalization.ValidationIssue.TheListenerResolutionTableStartsWithANumericValue;
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-CC64BD7B",
                ResourceKey = "TheListenerResolutionTableStartsWithANumericValue",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            // Culture is read on every call. Changing it between two calls changes which branch
            // runs for the later call, but it does not update issues already returned.
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheListenerResolutionTableStartsWithANumericValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The lower value of a range must not be greater than the higher value
        /// </summary>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-776819A9", "776819A9", "Shared", "ValidationIssue", "TheLowerValueOfARangeMustNotBeGreaterThanTheHigherValue")]
        public static ValidationIssue TheLowerValueOfARangeMustNotBeGreaterThanTheHigherValue()
        {
            var localized = Validation.Globalization.ValidationIssue.TheLowerValueOfARangeMustNotBeGreaterThanTheHigherValue;
            // The object initializer runs after the parameterless constructor. Any value the
            // constructor gives these five properties is overwritten here.
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-776819A9",
                ResourceKey = "TheLowerValueOfARangeMustNotBeGreaterThanTheHigherValue",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // For this parameterless issue, InvariantMessage is the raw neutral resource
                // string, with no formatting applied.
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheLowerValueOfARangeMustNotBeGreaterThanTheHigherValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The maximum length of the output key field is 50 characters
        /// </summary>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-854ADD4A", "854ADD4A", "Shared", "ValidationIssue", "TheMaximumLengthOfTheOutputKeyFieldIs50Characters")]
        public static ValidationIssue TheMaximumLengthOfTheOutputKeyFieldIs50Characters()
        {
            var localized = Validation.Globalization.ValidationIssue.TheMaximumLengthOfTheOutputKeyFieldIs50Characters;
            // The literal values below must stay in step with the attribute arguments above, which
            // list the same code, group, file name and key in the order code, suffix, group, file,
            // key.
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-854ADD4A",
                ResourceKey = "TheMaximumLengthOfTheOutputKeyFieldIs50Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The existing key string is passed directly. Nothing here checks that it matches
                // the method name, so editors must keep the two aligned by hand.
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMaximumLengthOfTheOutputKeyFieldIs50Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The maximum length of the output result field is 50 characters
        /// </summary>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-32DA0D4C", "32DA0D4C", "Shared", "ValidationIssue", "TheMaximumLengthOfTheOutputResultFieldIs50Characters")]
        public static ValidationIssue TheMaximumLengthOfTheOutputResultFieldIs50Characters()
        {
            var localized = Validation.Globalization.ValidationIssue.TheMaximumLengthOfTheOutputResultFieldIs50Characters;
            // The suffix after the second hyphen is the attribute's second argument. It is copied
            // as a literal string, not computed from the key.
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-32DA0D4C",
                ResourceKey = "TheMaximumLengthOfTheOutputResultFieldIs50Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // For these length messages, the limit is part of the resource text itself and not
                // a parameter, so changing a limit means changing the resources, not this call.
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMaximumLengthOfTheOutputResultFieldIs50Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The maximum length of the post-execution service name is 1000 characters
        /// </summary>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-5805172E", "5805172E", "Shared", "ValidationIssue", "TheMaximumLengthOfThePostExecutionServiceNameIs1000Characters")]
        public static ValidationIssue TheMaximumLengthOfThePostExecutionServiceNameIs1000Characters()
        {
            var localized = Validation.Globalization.ValidationIssue.TheMaximumLengthOfThePostExecutionServiceNameIs1000Characters;
            // Every property here is a compile-time literal, so two calls in the same culture
            // produce issues with equal codes and keys, though they are distinct objects.
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-5805172E",
                ResourceKey = "TheMaximumLengthOfThePostExecutionServiceNameIs1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant lookup runs only in the non-invariant branch. In the invariant
                // case it would return the same neutral text that Message already holds.
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMaximumLengthOfThePostExecutionServiceNameIs1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The maximum length of the repository path is 1000 characters
        /// </summary>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-44EBE66B", "44EBE66B", "Shared", "ValidationIssue", "TheMaximumLengthOfTheRepositoryPathIs1000Characters")]
        public static ValidationIssue TheMaximumLengthOfTheRepositoryPathIs1000Characters()
        {
            var localized = Validation.Globalization.ValidationIssue.TheMaximumLengthOfTheRepositoryPathIs1000Characters;
            // ResourceGroupName "Shared" and ResourceFileName "ValidationIssue" together with
            // ResourceKey identify where the text lives, so a later consumer can repeat the lookup
            // in another culture.
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-44EBE66B",
                ResourceKey = "TheMaximumLengthOfTheRepositoryPathIs1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The culture passed here is CultureInfo.InvariantCulture. The Culture property
                // tested above is not touched, so the resource class's setting is left unchanged.
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMaximumLengthOfTheRepositoryPathIs1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The maximum length permitted for a column CSS style override is 1000 characters
        /// </summary>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-3D22D88A", "3D22D88A", "Shared", "ValidationIssue", "TheMaximumLengthPermittedForAColumnCSSStyleOverrideIs1000Characters")]
        public static ValidationIssue TheMaximumLengthPermittedForAColumnCSSStyleOverrideIs1000Characters()
        {
            // The column, header, row and table CSS factories that follow differ only in key and
            // code. Their shape is identical, so a change to one usually has to be repeated in the
            // others.
            var localized = Validation.Globalization.ValidationIssue.TheMaximumLengthPermittedForAColumnCSSStyleOverrideIs1000Characters;
            // ValidationCode "Shared-ValidationIssue-3D22D88A" is the only field that tells this
            // issue apart from the header, row and table variants, apart from ResourceKey.
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-3D22D88A",
                ResourceKey = "TheMaximumLengthPermittedForAColumnCSSStyleOverrideIs1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMaximumLengthPermittedForAColumnCSSStyleOverrideIs1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The maximum length permitted for a header CSS style override is 1000 characters
        /// </summary>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-72BA4BA3", "72BA4BA3", "Shared", "ValidationIssue", "TheMaximumLengthPermittedForAHeaderCSSStyleOverrideIs1000Characters")]
        public static ValidationIssue TheMaximumLengthPermittedForAHeaderCSSStyleOverrideIs1000Characters()
        {
            // As with the column variant, the text is used unformatted, so the limit shown to the
            // user is whatever the resource text says.
            var localized = Validation.Globalization.ValidationIssue.TheMaximumLengthPermittedForAHeaderCSSStyleOverrideIs1000Characters;
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-72BA4BA3",
                ResourceKey = "TheMaximumLengthPermittedForAHeaderCSSStyleOverrideIs1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The header variant keeps its own key, so its neutral text can differ from the
                // column variant's even though both factories follow the same pattern.
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMaximumLengthPermittedForAHeaderCSSStyleOverrideIs1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The maximum length permitted for a row CSS style override is 1000 characters
        /// </summary>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-1E812236", "1E812236", "Shared", "ValidationIssue", "TheMaximumLengthPermittedForARowCSSStyleOverrideIs1000Characters")]
        public static ValidationIssue TheMaximumLengthPermittedForARowCSSStyleOverrideIs1000Characters()
        {
            // The row variant reads its own property. Sharing one resource entry among the four
            // CSS factories would require changing both this read and the key below.
            var localized = Validation.Globalization.ValidationIssue.TheMaximumLengthPermittedForARowCSSStyleOverrideIs1000Characters;
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-1E812236",
                ResourceKey = "TheMaximumLengthPermittedForARowCSSStyleOverrideIs1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMaximumLengthPermittedForARowCSSStyleOverrideIs1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The maximum length permitted for a table CSS style override is 1000 characters
        /// </summary>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-15C62FB2", "15C62FB2", "Shared", "ValidationIssue", "TheMaximumLengthPermittedForATableCSSStyleOverrideIs1000Characters")]
        public static ValidationIssue TheMaximumLengthPermittedForATableCSSStyleOverrideIs1000Characters()
        {
            var localized = Validation.Globalization.ValidationIssue.TheMaximumLengthPermittedForATableCSSStyleOverrideIs1000Characters;
            // Each factory builds its own object. No cache keyed by ValidationCode exists in this
            // part, so repeated calls allocate repeatedly.
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-15C62FB2",
                ResourceKey = "TheMaximumLengthPermittedForATableCSSStyleOverrideIs1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMaximumLengthPermittedForATableCSSStyleOverrideIs1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The max sample should be a value greater than the final sample
        /// </summary>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-BB37BB5D", "BB37BB5D", "Shared", "ValidationIssue", "TheMaxSampleShouldBeAValueGreaterThanTheFinalSample")]
        public static ValidationIssue TheMaxSampleShouldBeAValueGreaterThanTheFinalSample()
        {
            // This parameterless factory returns fixed text. The caller cannot attach the
            // offending sample values to this issue through its arguments.
            var localized = Validation.Globalization.ValidationIssue.TheMaxSampleShouldBeAValueGreaterThanTheFinalSample;
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-BB37BB5D",
                ResourceKey = "TheMaxSampleShouldBeAValueGreaterThanTheFinalSample",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // A null from GetString here is stored without error, as in the other
                // parameterless factories.
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMaxSampleShouldBeAValueGreaterThanTheFinalSample", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The max sample should be a value greater than zero and less than or equal to 100
        /// </summary>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-E7E8F5E", "E7E8F5E", "Shared", "ValidationIssue", "TheMaxSampleShouldBeAValueGreaterThanZeroAndLessThanOrEqualTo100")]
        public static ValidationIssue TheMaxSampleShouldBeAValueGreaterThanZeroAndLessThanOrEqualTo100()
        {
            var localized = Validation.Globalization.ValidationIssue.TheMaxSampleShouldBeAValueGreaterThanZeroAndLessThanOrEqualTo100;
            // This suffix has seven characters, not eight. Codes are copied as literal strings
            // with no padding, so anything that parses or compares them must not assume a fixed
            // width.
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-E7E8F5E",
                ResourceKey = "TheMaxSampleShouldBeAValueGreaterThanZeroAndLessThanOrEqualTo100",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The key string passed here is the method name with no prefix, the same form
                // ResourceKey uses.
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMaxSampleShouldBeAValueGreaterThanZeroAndLessThanOrEqualTo100", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The message allocation limit must be greater than zero.
        /// </summary>
        /// <param name="arg0">Argument 0</param>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-E2FB2EC8", "E2FB2EC8", "Shared", "ValidationIssue", "TheMessageAllocationLimitMustBeGreaterThanZero")]
        public static ValidationIssue TheMessageAllocationLimitMustBeGreaterThanZero(Object arg0)
        {
            // Only one argument is supplied. If the template has no {0}, string.Format ignores
            // arg0 without error. If it contained {1}, the call would throw FormatException
            // because there is no second argument.
            var localized = string.Format(Validation.Globalization.ValidationIssue.TheMessageAllocationLimitMustBeGreaterThanZero, arg0);
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-E2FB2EC8",
                ResourceKey = "TheMessageAllocationLimitMustBeGreaterThanZero",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0, so it must use no
                // placeholder index above {0} either, or this line throws FormatException while
                // Message would succeed.
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMessageAllocationLimitMustBeGreaterThanZero", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        
        /// <summary>
        /// The message content for slot '{0}' contains dynamic content that is not using realtime decisions ({1}).
        /// </summary>
        /// <param name="arg0">Argument 0</param>
        /// <param name="arg1">Argument 1</param>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-63C70B13", "63C70B13", "Shared", "ValidationIssue", "TheMessageContentForSlotContainsDynamicContentThatIsNotUsingRealtimeDecisions")]
        public static ValidationIssue TheMessageContentForSlotContainsDynamicContentThatIsNotUsingRealtimeDecisions(Object arg0, Object arg1)
        {
            // Both templates receive the same two arguments in the same order. A translation that
            // reorders them must do so through the placeholder indices, not by changing this call.
            var localized = string.Format(Validation.Globalization.ValidationIssue.TheMessageContentForSlotContainsDynamicContentThatIsNotUsingRealtimeDecisions, arg0, arg1);
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-63C70B13",
                ResourceKey = "TheMessageContentForSlotContainsDynamicContentThatIsNotUsingRealtimeDecisions",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Each argument's ToString runs again here, so an argument whose ToString depends
                // on changing state can yield different text in InvariantMessage than in Message.
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMessageContentForSlotContainsDynamicContentThatIsNotUsingRealtimeDecisions", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result;
        }
        
        /// <summary>
        /// The message content for slot '{0}' is invalid ({1}).
        /// </summary>
        /// <param name="arg0">Argument 0</param>
        /// <param name="arg1">Argument 1</param>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-A06E317B", "A06E317B", "Shared", "ValidationIssue", "TheMessageContentForSlotIsInvalid")]
        public static ValidationIssue TheMessageContentForSlotIsInvalid(Object arg0, Object arg1)
        {
            // For a template "The message content for slot '{0}' is invalid ({1})." with arg0 =
            // "Header" and arg1 = "bad token", Message becomes "The message content for slot
            // 'Header' is invalid (bad token)."
            var localized = string.Format(Validation.Globalization.ValidationIssue.TheMessageContentForSlotIsInvalid, arg0, arg1);
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-A06E317B",
                ResourceKey = "TheMessageContentForSlotIsInvalid",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // If either argument is null, it appears as an empty string in both texts, for
                // example "slot '' is invalid ()" when both are null.
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMessageContentForSlotIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result;
        }
        
        /// <summary>
        /// The message description cannot exceed 1000 characters in length because of materialization tags.
        /// </summary>
        /// <param name="arg0">Argument 0</param>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-826C16BB", "826C16BB", "Shared", "ValidationIssue", "TheMessageDescriptionCannotExceed1000CharactersInLength")]
        public static ValidationIssue TheMessageDescriptionCannotExceed1000CharactersInLength(Object arg0)
        {
            // The 1000 limit is part of the resource key and text. arg0 only supplies whatever
            // value the template places in {0}.
            var localized = string.Format(Validation.Globalization.ValidationIssue.TheMessageDescriptionCannotExceed1000CharactersInLength, arg0);
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-826C16BB",
                ResourceKey = "TheMessageDescriptionCannotExceed1000CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // string.Format copies arg0 into the text without any length check, so a long arg0
                // makes InvariantMessage as long as that value requires.
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMessageDescriptionCannotExceed1000CharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        
        /// <summary>
        /// The message eligible to’ date must be later than the ‘eligible from’ date ({0})
        /// </summary>
        /// <param name="arg0">Argument 0</param>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-A3AFEDAF", "A3AFEDAF", "Shared", "ValidationIssue", "TheMessageEligibleToDateMustBeLaterThanTheEligibleFromDate")]
        public static ValidationIssue TheMessageEligibleToDateMustBeLaterThanTheEligibleFromDate(Object arg0)
        {
            // A DateTime passed as arg0 is rendered with its default general format under the
            // current thread culture, in Message and in InvariantMessage alike.
            var localized = string.Format(Validation.Globalization.ValidationIssue.TheMessageEligibleToDateMustBeLaterThanTheEligibleFromDate, arg0);
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-A3AFEDAF",
                ResourceKey = "TheMessageEligibleToDateMustBeLaterThanTheEligibleFromDate",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The neutral template is used, but the date inside it still follows the current
                // culture's pattern, because no format provider is passed.
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMessageEligibleToDateMustBeLaterThanTheEligibleFromDate", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        
        /// <summary>
        /// The message list is invalid
        /// </summary>
        /// <param name="arg0">Argument 0</param>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-7382F57F", "7382F57F", "Shared", "ValidationIssue", "TheMessageListIsInvalid")]
        public static ValidationIssue TheMessageListIsInvalid(Object arg0)
        {
            // arg0 reaches the text only if the resource template contains {0}. Otherwise it is
            // accepted and dropped without error.
            var localized = string.Format(Validation.Globalization.ValidationIssue.TheMessageListIsInvalid, arg0);
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-7382F57F",
                ResourceKey = "TheMessageListIsInvalid",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The same drop-or-insert rule holds for the invariant template, and the two
                // templates may differ on whether they use {0}.
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMessageListIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        
        /// <summary>
        /// The message list name cannot exceed 100 characters in length.
        /// </summary>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-EDFB2E50", "EDFB2E50", "Shared", "ValidationIssue", "TheMessageListNameCannotExceed100CharactersInLength")]
        public static ValidationIssue TheMessageListNameCannotExceed100CharactersInLength()
        {
            var localized = Validation.Globalization.ValidationIssue.TheMessageListNameCannotExceed100CharactersInLength;
            // Like the other parameterless factories, this one takes nothing from the caller, so
            // two issues of this kind from the same culture have identical Message text.
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-EDFB2E50",
                ResourceKey = "TheMessageListNameCannotExceed100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The key passed here matches ResourceKey above, so the neutral text stored in
                // InvariantMessage comes from the entry that ResourceKey names.
                result.InvariantMessage = Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMessageListNameCannotExceed100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }
        
        /// <summary>
        /// The message name cannot exceed 100 characters in length ({0}).
        /// </summary>
        /// <param name="arg0">Argument 0</param>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-1E802DF4", "1E802DF4", "Shared", "ValidationIssue", "TheMessageNameCannotExceed100CharactersInLength")]
        public static ValidationIssue TheMessageNameCannotExceed100CharactersInLength(Object arg0)
        {
            // This message takes arg0 while the list-name variant above takes none. Callers must
            // use the overload that matches the template, because the signature alone determines
            // how many values can reach the text.
            var localized = string.Format(Validation.Globalization.ValidationIssue.TheMessageNameCannotExceed100CharactersInLength, arg0);
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-1E802DF4",
                ResourceKey = "TheMessageNameCannotExceed100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Both arguments to this string.Format call come from one expression each. A null
                // template throws before any formatting takes place.
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMessageNameCannotExceed100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        
        /// <summary>
        /// The metadata field must be provided with a value for output post-execution.
        /// Message '{0}' Output key '{1}' Output result '{2}'
        /// </summary>
        /// <param name="arg0">Argument 0</param>
        /// <param name="arg1">Argument 1</param>
        /// <param name="arg2">Argument 2</param>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-72EC6035", "72EC6035", "Shared", "ValidationIssue", "TheMetadataFieldMustBeProvidedWithAValueForOutput")]
        public static ValidationIssue TheMetadataFieldMustBeProvidedWithAValueForOutput(Object arg0, Object arg1, Object arg2)
        {
            // Three values fill {0}, {1} and {2}. With arg0 = "Welcome", arg1 = "Score" and arg2 =
            // null, a template "Message '{0}' Output key '{1}' Output result '{2}'" gives "Message
            // 'Welcome' Output key 'Score' Output result ''".
            var localized = string.Format(Validation.Globalization.ValidationIssue.TheMetadataFieldMustBeProvidedWithAValueForOutput, arg0, arg1, arg2);
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-72EC6035",
                ResourceKey = "TheMetadataFieldMustBeProvidedWithAValueForOutput",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // All three arguments are passed again in the same order. An invariant template
                // using {3} or higher would throw FormatException here.
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMetadataFieldMustBeProvidedWithAValueForOutput", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return result;
        }
        
        /// <summary>
        /// The meta item name is used more than once ({0}).
        /// </summary>
        /// <param name="arg0">Argument 0</param>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-27B88DE2", "27B88DE2", "Shared", "ValidationIssue", "TheMetaItemNameIsUsedMoreThanOnce")]
        public static ValidationIssue TheMetaItemNameIsUsedMoreThanOnce(Object arg0)
        {
            // arg0 is the value inserted into {0}. The duplicate detection itself happens wherever
            // this factory is called, not here.
            var localized = string.Format(Validation.Globalization.ValidationIssue.TheMetaItemNameIsUsedMoreThanOnce, arg0);
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-27B88DE2",
                ResourceKey = "TheMetaItemNameIsUsedMoreThanOnce",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // If the neutral key is missing, this line throws ArgumentNullException from
                // string.Format, which ends the factory call before result is returned.
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMetaItemNameIsUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }
        
        /// <summary>
        /// The meta item offer history name is used more than once ({0}).
        /// </summary>
        /// <param name="arg0">Argument 0</param>
        
        [ValidationIssueDisplay("Shared-ValidationIssue-968AFD90", "968AFD90", "Shared", "ValidationIssue", "TheMetaItemOfferHistoryNameIsUsedMoreThanOnce")]
        public static ValidationIssue TheMetaItemOfferHistoryNameIsUsedMoreThanOnce(Object arg0)
        {
            // The offer-history variant reads its own resource property, so its text can change
            // independently of the plain meta item message above.
            var localized = string.Format(Validation.Globalization.ValidationIssue.TheMetaItemOfferHistoryNameIsUsedMoreThanOnce, arg0);
            var result = new ValidationIssue{
                Message = localized,
                ValidationCode = "Shared-ValidationIssue-968AFD90",
                ResourceKey = "TheMetaItemOfferHistoryNameIsUsedMoreThanOnce",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Shared",
            };
            if (!Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // As in the other factories with arguments, the neutral template is formatted with
                // the current culture's rules for arg0, not the invariant culture's.
                result.InvariantMessage = string.Format(Validation.Globalization.ValidationIssue.ResourceManager.GetString("TheMetaItemOfferHistoryNameIsUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The returned issue holds Message, ValidationCode and the three resource fields in
            // every case, but InvariantMessage only when the culture check above was false.
            return result;
        }
    }
}
