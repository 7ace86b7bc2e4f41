/*
 * Builds ValidationIssue objects for the plugin validation messages, with one static factory
 * method per message that returns a new issue on each call. Each factory reads its text from the
 * Globalization.ValidationIssue resource class. It records a code together with the resource key,
 * file name and group that locate that text. When that class's Culture is not the invariant UI
 * culture, it also stores the same entry read under the invariant culture, and factories that take
 * arg0 pass it through string.Format into both texts. The attribute on each method repeats the
 * code and resource coordinates, so the two must change together, and the class holds no fields of
 * its own: the only shared state is the resource class's static Culture and ResourceManager.
 */
using PelneRex.Shared;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The attribute carries, in order, the full validation code, the part of it after
        /// "Plugins-ValidationIssue-", the group, the file and the key. These match ValidationCode,
        /// ResourceGroupName, ResourceFileName and ResourceKey in the body, and nothing links them,
        /// so they stay equal only while both places are edited together.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-1A4921BD", "1A4921BD", "Plugins", "ValidationIssue", "AudienceExpirationMustBeLessThan13MonthsFromToday")]
        public static global::PelneRex.Shared.Validation.ValidationIssue AudienceExpirationMustBeLessThan13MonthsFromToday()
        {
            // The typed property supplies the text for the resource class's current Culture.
            // Message is filled from it before any culture check, so it is set on every path
            // through the method.
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.AudienceExpirationMustBeLessThan13MonthsFromToday;
            // Each call constructs a new issue, so a caller that changes or stores the result
            // cannot affect issues returned by earlier or later calls.
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                // ValidationCode is the group, the file name and the suffix joined by hyphens:
                // "Plugins", "ValidationIssue" and "1A4921BD" give
                // "Plugins-ValidationIssue-1A4921BD", the same string as the attribute's first
                // argument.
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1A4921BD",
                ResourceKey = @"AudienceExpirationMustBeLessThan13MonthsFromToday",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            // A second lookup is made only when Culture is not the invariant UI culture. Otherwise
            // the branch is skipped and InvariantMessage keeps whatever value a new
            // ValidationIssue starts with, so callers should not assume it is filled.
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // GetString is given the same key as the typed property and
                // CultureInfo.InvariantCulture, so InvariantMessage holds that entry's invariant
                // text. The key string and the property name must stay identical, or the two
                // messages come from different entries.
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"AudienceExpirationMustBeLessThan13MonthsFromToday", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        /// <summary>
        /// This factory takes no arguments and never calls string.Format, so its resource text is
        /// used exactly as stored, braces included.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-BEEC3B7B", "BEEC3B7B", "Plugins", "ValidationIssue", "AuthenticationIsRequired")]
        public static global::PelneRex.Shared.Validation.ValidationIssue AuthenticationIsRequired()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.AuthenticationIsRequired;
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-BEEC3B7B",
                ResourceKey = @"AuthenticationIsRequired",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            // The check runs on every call rather than once, so changing the resource class's
            // Culture between calls changes whether later issues get an InvariantMessage.
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"AuthenticationIsRequired", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        /// <summary>
        /// This issue has its own key and code, separate from AuthenticationIsRequired above, so
        /// code that matches on ValidationCode treats the two as different issues.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-6A28E60A", "6A28E60A", "Plugins", "ValidationIssue", "AuthorizationRequired")]
        public static global::PelneRex.Shared.Validation.ValidationIssue AuthorizationRequired()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.AuthorizationRequired;
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6A28E60A",
                ResourceKey = @"AuthorizationRequired",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"AuthorizationRequired", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        /// <summary>
        /// Factories are ordered by key with case ignored. This key follows AuthorizationRequired
        /// because "au" sorts before "aw" once both are lower-cased, while a case-sensitive ordinal
        /// sort would put it first.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-8671C6FB", "8671C6FB", "Plugins", "ValidationIssue", "AWebPublishSiteIsRequiredForAFacebookBroadcastWithImageAssets")]
        public static global::PelneRex.Shared.Validation.ValidationIssue AWebPublishSiteIsRequiredForAFacebookBroadcastWithImageAssets()
        {
            // The method name, the typed property, the key literal and the attribute's last
            // argument all spell this long key identically, and that is what ties this factory to
            // its resource entry.
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.AWebPublishSiteIsRequiredForAFacebookBroadcastWithImageAssets;
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8671C6FB",
                ResourceKey = @"AWebPublishSiteIsRequiredForAFacebookBroadcastWithImageAssets",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"AWebPublishSiteIsRequiredForAFacebookBroadcastWithImageAssets", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        /// <summary>
        /// BaseURI here and BaseURL below differ by one letter but are separate entries with
        /// separate codes. Each spelling has to be used consistently across its own attribute,
        /// property and key literal.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-93FFF7FA", "93FFF7FA", "Plugins", "ValidationIssue", "BaseURIShouldBeNoMoreThan1000InLength")]
        public static global::PelneRex.Shared.Validation.ValidationIssue BaseURIShouldBeNoMoreThan1000InLength()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.BaseURIShouldBeNoMoreThan1000InLength;
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-93FFF7FA",
                ResourceKey = @"BaseURIShouldBeNoMoreThan1000InLength",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"BaseURIShouldBeNoMoreThan1000InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-3C79345D", "3C79345D", "Plugins", "ValidationIssue", "BaseURLShouldBeNoMoreThan1000InLength")]
        public static global::PelneRex.Shared.Validation.ValidationIssue BaseURLShouldBeNoMoreThan1000InLength()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.BaseURLShouldBeNoMoreThan1000InLength;
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-3C79345D",
                ResourceKey = @"BaseURLShouldBeNoMoreThan1000InLength",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"BaseURLShouldBeNoMoreThan1000InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        /// <summary>
        /// This is the first factory with a parameter. arg0 is typed object, so any value,
        /// including a boxed number or date, can be passed and is inserted into both texts.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-E9035974", "E9035974", "Plugins", "ValidationIssue", "BidStrategyTargetCostRequiresAppInstallAsTheOptimizationGoalAndImpressionsAsTheBillingEvent")]
        public static global::PelneRex.Shared.Validation.ValidationIssue BidStrategyTargetCostRequiresAppInstallAsTheOptimizationGoalAndImpressionsAsTheBillingEvent(object arg0)
        {
            // string.Format replaces each {0} in the localized template with arg0's text. A null
            // arg0 becomes an empty string, a template without {0} ignores arg0, and a template
            // that mentions {1} or higher throws FormatException because only one argument is
            // supplied.
            var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.BidStrategyTargetCostRequiresAppInstallAsTheOptimizationGoalAndImpressionsAsTheBillingEvent, arg0);
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E9035974",
                ResourceKey = @"BidStrategyTargetCostRequiresAppInstallAsTheOptimizationGoalAndImpressionsAsTheBillingEvent",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Only the template comes from the invariant culture here. This string.Format
                // overload takes no format provider, so arg0 is rendered with the thread's current
                // culture in both Message and InvariantMessage.
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"BidStrategyTargetCostRequiresAppInstallAsTheOptimizationGoalAndImpressionsAsTheBillingEvent", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        /// <summary>
        /// Length issues like this one take no arguments, so the caller cannot put the offending
        /// value or its length into the returned text.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-CD1AF96F", "CD1AF96F", "Plugins", "ValidationIssue", "BlobServiceEndpointShouldNotBeMoreThan1000Characters")]
        public static global::PelneRex.Shared.Validation.ValidationIssue BlobServiceEndpointShouldNotBeMoreThan1000Characters()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.BlobServiceEndpointShouldNotBeMoreThan1000Characters;
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-CD1AF96F",
                ResourceKey = @"BlobServiceEndpointShouldNotBeMoreThan1000Characters",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"BlobServiceEndpointShouldNotBeMoreThan1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-1A86177A", "1A86177A", "Plugins", "ValidationIssue", "BlogNameShouldBeNoMoreThan100InLength")]
        public static global::PelneRex.Shared.Validation.ValidationIssue BlogNameShouldBeNoMoreThan100InLength()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.BlogNameShouldBeNoMoreThan100InLength;
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1A86177A",
                ResourceKey = @"BlogNameShouldBeNoMoreThan100InLength",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // GetString finds the key by its string value at run time, so a misspelt key here
                // is not caught by the compiler, unlike the typed property used for Message.
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"BlogNameShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        /// <summary>
        /// With arg0 set to 0, each {0} in the template becomes "0" in Message. When the culture
        /// check passes it becomes "0" in InvariantMessage too, so both texts name the same value.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-2A753596", "2A753596", "Plugins", "ValidationIssue", "BuyValueIsInvalid")]
        public static global::PelneRex.Shared.Validation.ValidationIssue BuyValueIsInvalid(object arg0)
        {
            // Because this text passes through string.Format, literal braces in the resource must
            // be doubled as {{ and }}. A single unmatched brace makes the call throw
            // FormatException before any issue is built.
            var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.BuyValueIsInvalid, arg0);
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2A753596",
                ResourceKey = @"BuyValueIsInvalid",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"BuyValueIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        /// <summary>
        /// Codes do not all have eight characters. This suffix has seven, and both the attribute's
        /// second argument and the tail of ValidationCode use the same seven, because nothing here
        /// pads or fixes their width.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-892C6B5", "892C6B5", "Plugins", "ValidationIssue", "CallbackServiceUrlFormatIsNotValid")]
        public static global::PelneRex.Shared.Validation.ValidationIssue CallbackServiceUrlFormatIsNotValid()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.CallbackServiceUrlFormatIsNotValid;
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-892C6B5",
                ResourceKey = @"CallbackServiceUrlFormatIsNotValid",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"CallbackServiceUrlFormatIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        /// <summary>
        /// The callback URL has two separate issues, this length one and the format one above. Each
        /// has its own code, so callers can tell them apart.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-D525F1AE", "D525F1AE", "Plugins", "ValidationIssue", "CallbackServiceUrlShouldBeNoMoreThan100InLength")]
        public static global::PelneRex.Shared.Validation.ValidationIssue CallbackServiceUrlShouldBeNoMoreThan100InLength()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.CallbackServiceUrlShouldBeNoMoreThan100InLength;
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D525F1AE",
                ResourceKey = @"CallbackServiceUrlShouldBeNoMoreThan100InLength",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"CallbackServiceUrlShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        /// <summary>
        /// As in the other one-argument factories, the caller's arg0 is reused in both
        /// string.Format calls, so both texts describe the same value.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-60B49CBC", "60B49CBC", "Plugins", "ValidationIssue", "CampaignDateRangeIsInvalid")]
        public static global::PelneRex.Shared.Validation.ValidationIssue CampaignDateRangeIsInvalid(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.CampaignDateRangeIsInvalid, arg0);
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-60B49CBC",
                ResourceKey = @"CampaignDateRangeIsInvalid",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            // When Culture is the invariant UI culture, only Message is formatted and this second
            // string.Format is skipped, so arg0 is formatted once instead of twice.
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"CampaignDateRangeIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-A8EC22CD", "A8EC22CD", "Plugins", "ValidationIssue", "CampaignWithNameFound")]
        public static global::PelneRex.Shared.Validation.ValidationIssue CampaignWithNameFound(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.CampaignWithNameFound, arg0);
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A8EC22CD",
                ResourceKey = @"CampaignWithNameFound",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"CampaignWithNameFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        /// <summary>
        /// This factory takes no argument, so the returned text cannot include any value supplied
        /// by the caller.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-B6F3A819", "B6F3A819", "Plugins", "ValidationIssue", "CannotResolveDomain")]
        public static global::PelneRex.Shared.Validation.ValidationIssue CannotResolveDomain()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.CannotResolveDomain;
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B6F3A819",
                ResourceKey = @"CannotResolveDomain",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"CannotResolveDomain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        /// <summary>
        /// arg0 is the only caller-supplied part of the text, while the key, code and file stay
        /// fixed. Two calls with different arguments therefore return issues with equal
        /// ValidationCode but different Message.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-9FF4790D", "9FF4790D", "Plugins", "ValidationIssue", "CannotSetAutoBidForSelectedOptimizationGoal")]
        public static global::PelneRex.Shared.Validation.ValidationIssue CannotSetAutoBidForSelectedOptimizationGoal(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.CannotSetAutoBidForSelectedOptimizationGoal, arg0);
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9FF4790D",
                ResourceKey = @"CannotSetAutoBidForSelectedOptimizationGoal",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant text is built by formatting again rather than by reusing Message,
                // because Message was formatted from the localized template.
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"CannotSetAutoBidForSelectedOptimizationGoal", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-AD27E1CB", "AD27E1CB", "Plugins", "ValidationIssue", "CashflowSummaryGroupIsRequired")]
        public static global::PelneRex.Shared.Validation.ValidationIssue CashflowSummaryGroupIsRequired()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.CashflowSummaryGroupIsRequired;
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-AD27E1CB",
                ResourceKey = @"CashflowSummaryGroupIsRequired",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"CashflowSummaryGroupIsRequired", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        /// <summary>
        /// Because case is ignored in the ordering, this key follows CashflowSummaryGroupIsRequired
        /// ("ca" before "cd") and precedes CDNEndpoint… ("cda" before "cdn").
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-C3903B99", "C3903B99", "Plugins", "ValidationIssue", "CDATASectionsAreNotAllowedInHTMLContent")]
        public static global::PelneRex.Shared.Validation.ValidationIssue CDATASectionsAreNotAllowedInHTMLContent()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.CDATASectionsAreNotAllowedInHTMLContent;
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C3903B99",
                ResourceKey = @"CDATASectionsAreNotAllowedInHTMLContent",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"CDATASectionsAreNotAllowedInHTMLContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-B1651E72", "B1651E72", "Plugins", "ValidationIssue", "CDNEndpointShouldNotBeMoreThan1000Characters")]
        public static global::PelneRex.Shared.Validation.ValidationIssue CDNEndpointShouldNotBeMoreThan1000Characters()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.CDNEndpointShouldNotBeMoreThan1000Characters;
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B1651E72",
                ResourceKey = @"CDNEndpointShouldNotBeMoreThan1000Characters",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"CDNEndpointShouldNotBeMoreThan1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        /// <summary>
        /// Lookups use the key literal and the typed property, not the method name. Renaming this
        /// method alone leaves lookups working, but the method name then no longer matches
        /// ResourceKey and the attribute's last argument.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-A8FAB1C2", "A8FAB1C2", "Plugins", "ValidationIssue", "ChannelConfiguredGenerateContentOfferNoContentProvided")]
        public static global::PelneRex.Shared.Validation.ValidationIssue ChannelConfiguredGenerateContentOfferNoContentProvided()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ChannelConfiguredGenerateContentOfferNoContentProvided;
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A8FAB1C2",
                ResourceKey = @"ChannelConfiguredGenerateContentOfferNoContentProvided",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"ChannelConfiguredGenerateContentOfferNoContentProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        /// <summary>
        /// Each ValidationCode occurs once in this class. A new factory that reused an existing
        /// code would make two different keys indistinguishable to anything that compares codes.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-1B4FAD51", "1B4FAD51", "Plugins", "ValidationIssue", "ChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel")]
        public static global::PelneRex.Shared.Validation.ValidationIssue ChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel;
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1B4FAD51",
                ResourceKey = @"ChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"ChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        /// <summary>
        /// Message comes from the typed property using the class's Culture. InvariantMessage comes
        /// from GetString with the invariant culture, so the two are read through different paths.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-A4EA79C3", "A4EA79C3", "Plugins", "ValidationIssue", "ChannelIsNotConfiguredToExportToSelectedFiletype")]
        public static global::PelneRex.Shared.Validation.ValidationIssue ChannelIsNotConfiguredToExportToSelectedFiletype()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ChannelIsNotConfiguredToExportToSelectedFiletype;
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A4EA79C3",
                ResourceKey = @"ChannelIsNotConfiguredToExportToSelectedFiletype",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            // ValidationCode and ResourceKey do not depend on Culture, so they stay the same
            // whichever language Message is in.
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"ChannelIsNotConfiguredToExportToSelectedFiletype", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        /// <summary>
        /// Unlike the Channel factories around it, this one takes arg0, so its template is
        /// formatted and must follow the brace rules that go with string.Format.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-7F66780", "7F66780", "Plugins", "ValidationIssue", "ChannelMustBeSelected")]
        public static global::PelneRex.Shared.Validation.ValidationIssue ChannelMustBeSelected(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ChannelMustBeSelected, arg0);
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7F66780",
                ResourceKey = @"ChannelMustBeSelected",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"ChannelMustBeSelected", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        /// <summary>
        /// This factory and the next one follow the no-argument pattern. The issues they return
        /// differ only in key, code and text.
        /// </summary>
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-9F53B077", "9F53B077", "Plugins", "ValidationIssue", "ChannelRequiresAuthorizationToAccessRedditAPI")]
        public static global::PelneRex.Shared.Validation.ValidationIssue ChannelRequiresAuthorizationToAccessRedditAPI()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ChannelRequiresAuthorizationToAccessRedditAPI;
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9F53B077",
                ResourceKey = @"ChannelRequiresAuthorizationToAccessRedditAPI",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"ChannelRequiresAuthorizationToAccessRedditAPI", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-3354EDEA", "3354EDEA", "Plugins", "ValidationIssue", "ChannelRequiresAuthorizationToAccessSurveyMonkeyAPI")]
        public static global::PelneRex.Shared.Validation.ValidationIssue ChannelRequiresAuthorizationToAccessSurveyMonkeyAPI()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ChannelRequiresAuthorizationToAccessSurveyMonkeyAPI;
            var issue = new global::PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-3354EDEA",
                ResourceKey = @"ChannelRequiresAuthorizationToAccessSurveyMonkeyAPI",
                ResourceFileName = @"ValidationIssue",
                ResourceGroupName = @"Plugins",
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString(@"ChannelRequiresAuthorizationToAccessSurveyMonkeyAPI", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
    }
}
