/*
 * Builds localized validation issues for the plugins group. Each public static method reads one
 * named resource entry, passes it through string.Format with a single argument when it takes one,
 * and returns a new ValidationIssue carrying that text along with the code, resource key, file and
 * group that identify the entry. When the check on the resource class's Culture returns false, the
 * same entry is read again through the ResourceManager with the invariant culture and stored as
 * InvariantMessage, so the issue can hold both the display text and a culture-neutral one. The
 * methods share no state and need no particular call order; their only common inputs are the
 * static Culture and ResourceManager of the aliased resource class, read at call time. The
 * ValidationIssueDisplay attribute on each method repeats the code, key, file and group literals
 * that its body writes.
 */
namespace PelneRex.Plugins.Validation
{
    using PelneRex.Plugins.Validation.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;
    using ValidationIssue = PelneRex.Shared.Validation.ValidationIssue;
    using ValidationIssueResources = PelneRex.Plugins.Validation.Globalization.ValidationIssue;

    /// <summary>
    /// The class has no fields, so nothing persists between calls and they may come in any order.
    /// Every method allocates a fresh ValidationIssue, and the only outside state it reads is the
    /// static Culture and ResourceManager of the aliased resource class.
    /// </summary>
    public static class PluginValidationIssue
    {
        /// <summary>
        /// The attribute repeats, in order, the validation code, the token after its last hyphen,
        /// the group, the file and the key that the body writes into the issue. Nothing here ties
        /// the two sets of literals together, so a change to one set must be copied to the other by
        /// hand.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7DEF89B5", "7DEF89B5", "Plugins", "ValidationIssue", "GlobalIDShouldBeNoMoreThan100InLength")]
        public static ValidationIssue GlobalIDShouldBeNoMoreThan100InLength()
        {
            // With no arguments the text is used as it stands. It is not passed through
            // string.Format, so any braces in the resource entry reach Message unchanged.
            var message = ValidationIssueResources.GlobalIDShouldBeNoMoreThan100InLength;
            // ResourceFileName names the aliased resource class, and ResourceGroupName is the same
            // for every method here. Together with ResourceKey, these are the coordinates a
            // consumer needs to look the entry up again in another culture.
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7DEF89B5",
                ResourceKey = "GlobalIDShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The invariant copy is made only when this check on the resource class's Culture
            // returns false. Otherwise InvariantMessage is not assigned here and keeps whatever
            // value a new ValidationIssue starts with.
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString(name, culture) with the invariant culture reads the
                // neutral resources, so the result is the invariant text.
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("GlobalIDShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller receives a new object on each call, so setting its properties later does
            // not affect any other issue.
            return validationIssue;
        }

        /// <summary>
        /// Methods with arg0 differ from the parameterless ones in one respect: both texts go
        /// through string.Format with that single value. Because arg0 is typed object, value types
        /// such as int are boxed on the way in.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C45DDC6B", "C45DDC6B", "Plugins", "ValidationIssue", "GoalIndexIsReferencedMoreThanOnce")]
        public static ValidationIssue GoalIndexIsReferencedMoreThanOnce(object arg0)
        {
            // string.Format replaces each {0} in the entry with arg0's text, and a null arg0
            // becomes an empty string. An entry that refers to {1} or higher throws
            // FormatException, because only one argument is supplied. No format provider is
            // passed, so arg0 is rendered with the current thread culture, not with
            // ValidationIssueResources.Culture.
            var message = string.Format(ValidationIssueResources.GoalIndexIsReferencedMoreThanOnce, arg0);
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C45DDC6B",
                ResourceKey = "GoalIndexIsReferencedMoreThanOnce",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // ValidationIssueResources.Culture is read again here, after Message has been built.
            // Both reads are of the same static property, so each step follows whatever value that
            // property holds at the moment it runs.
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                // The same arg0 and the same missing provider are used here, so the invariant text
                // still renders arg0 in the current culture. For example, a double 2.5 under a
                // culture with a comma decimal separator appears as 2,5 in both messages. If
                // GetString finds no entry under this key, it returns null and string.Format
                // throws ArgumentNullException.
                validationIssue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("GoalIndexIsReferencedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }

        /// <summary>
        /// As in the method above, the key appears three times: in the attribute, in ResourceKey
        /// and in the GetString call. All three must name the entry that the property on the next
        /// lines reads.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-EB292044", "EB292044", "Plugins", "ValidationIssue", "GoalName0IsUsedMoreThanOnce")]
        public static ValidationIssue GoalName0IsUsedMoreThanOnce(object arg0)
        {
            var message = string.Format(ValidationIssueResources.GoalName0IsUsedMoreThanOnce, arg0);
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-EB292044",
                ResourceKey = "GoalName0IsUsedMoreThanOnce",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                // Reading by key string instead of through the property is what lets this lookup
                // take an explicit culture. A typo in the literal is not caught at compile time.
                validationIssue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("GoalName0IsUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }

        /// <summary>
        /// The factory only builds the message. It does not inspect arg0 or check any goal, so the
        /// caller decides when this issue applies and what value to pass in.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-34BA953D", "34BA953D", "Plugins", "ValidationIssue", "GoalPleaseProvideADescriptiveNameForTheGoal")]
        public static ValidationIssue GoalPleaseProvideADescriptiveNameForTheGoal(object arg0)
        {
            var message = string.Format(ValidationIssueResources.GoalPleaseProvideADescriptiveNameForTheGoal, arg0);
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-34BA953D",
                ResourceKey = "GoalPleaseProvideADescriptiveNameForTheGoal",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("GoalPleaseProvideADescriptiveNameForTheGoal", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }

        /// <summary>
        /// No comparison with zero happens here. Whatever arg0 is, it is simply inserted into the
        /// text; an int 0, for example, formats as 0 in both Message and InvariantMessage.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-EFEE15D2", "EFEE15D2", "Plugins", "ValidationIssue", "GoalTheGoalIndexShouldBeGreaterThanZero")]
        public static ValidationIssue GoalTheGoalIndexShouldBeGreaterThanZero(object arg0)
        {
            var message = string.Format(ValidationIssueResources.GoalTheGoalIndexShouldBeGreaterThanZero, arg0);
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-EFEE15D2",
                ResourceKey = "GoalTheGoalIndexShouldBeGreaterThanZero",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("GoalTheGoalIndexShouldBeGreaterThanZero", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }

        /// <summary>
        /// The limit of 100 sits in the resource text and key, not in a parameter. arg0 only fills
        /// the {0} slot, so changing the limit means changing the entry and all three key literals
        /// together.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D3ADA858", "D3ADA858", "Plugins", "ValidationIssue", "GoalTheNameShouldBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue GoalTheNameShouldBeNoMoreThan100CharactersInLength(object arg0)
        {
            var message = string.Format(ValidationIssueResources.GoalTheNameShouldBeNoMoreThan100CharactersInLength, arg0);
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D3ADA858",
                ResourceKey = "GoalTheNameShouldBeNoMoreThan100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("GoalTheNameShouldBeNoMoreThan100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }

        /// <summary>
        /// If the entry formats its placeholder with a specifier such as {0:N0}, the current
        /// culture also chooses the group separator. Then 10000 becomes 10,000 under en-US and
        /// 10.000 under de-DE, in Message and InvariantMessage alike. A plain {0} gives 10000 in
        /// both.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-61DBE055", "61DBE055", "Plugins", "ValidationIssue", "GoogleAdsAudienceListLimitMustBeBetweenAnd10000WithArgs")]
        public static ValidationIssue GoogleAdsAudienceListLimitMustBeBetweenAnd10000WithArgs(object arg0)
        {
            var message = string.Format(ValidationIssueResources.GoogleAdsAudienceListLimitMustBeBetweenAnd10000WithArgs, arg0);
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-61DBE055",
                ResourceKey = "GoogleAdsAudienceListLimitMustBeBetweenAnd10000WithArgs",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("GoogleAdsAudienceListLimitMustBeBetweenAnd10000WithArgs", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }

        /// <summary>
        /// This method and the parameterless ones after it skip string.Format on both paths.
        /// Neither a null argument nor a FormatException can arise in them.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E35DE164", "E35DE164", "Plugins", "ValidationIssue", "GoogleAdsCustomerMatchChannelRequiresAuthorizationToAccessGoogleAds")]
        public static ValidationIssue GoogleAdsCustomerMatchChannelRequiresAuthorizationToAccessGoogleAds()
        {
            var message = ValidationIssueResources.GoogleAdsCustomerMatchChannelRequiresAuthorizationToAccessGoogleAds;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E35DE164",
                ResourceKey = "GoogleAdsCustomerMatchChannelRequiresAuthorizationToAccessGoogleAds",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                // GetString's result is stored directly here, so an entry missing from the neutral
                // resources leaves InvariantMessage null instead of throwing.
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("GoogleAdsCustomerMatchChannelRequiresAuthorizationToAccessGoogleAds", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// ResourceManager matches names case-sensitively unless its IgnoreCase is set, so the key
        /// literal must match the entry's casing exactly.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9EE3F04A", "9EE3F04A", "Plugins", "ValidationIssue", "GoogleAdsCustomerMatchOfferChannelDoesnTMatchWithTheOfferActivityChannel")]
        public static ValidationIssue GoogleAdsCustomerMatchOfferChannelDoesnTMatchWithTheOfferActivityChannel()
        {
            var message = ValidationIssueResources.GoogleAdsCustomerMatchOfferChannelDoesnTMatchWithTheOfferActivityChannel;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9EE3F04A",
                ResourceKey = "GoogleAdsCustomerMatchOfferChannelDoesnTMatchWithTheOfferActivityChannel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("GoogleAdsCustomerMatchOfferChannelDoesnTMatchWithTheOfferActivityChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// This method and the next have keys that differ only in the number, and they point to
        /// different entries. When one body is copied to make another, the attribute, ResourceKey
        /// and GetString literals must all change. Otherwise the issue carries one entry's text
        /// under the other's code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E845FDA1", "E845FDA1", "Plugins", "ValidationIssue", "GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan100CharactersInLength()
        {
            var message = ValidationIssueResources.GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan100CharactersInLength;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E845FDA1",
                ResourceKey = "GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// Each call returns an issue with the same fixed field values, so two calls give equal
        /// content in two distinct objects.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1E7CB368", "1E7CB368", "Plugins", "ValidationIssue", "GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan20CharactersInLength")]
        public static ValidationIssue GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan20CharactersInLength()
        {
            var message = ValidationIssueResources.GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan20CharactersInLength;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1E7CB368",
                ResourceKey = "GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan20CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan20CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// Nothing in the method depends on whether authorization has actually happened. It only
        /// produces the text, and the same holds for the two channel methods after it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-DD28FA7D", "DD28FA7D", "Plugins", "ValidationIssue", "GoogleAnalyticsAdapterRequiresAuthorization")]
        public static ValidationIssue GoogleAnalyticsAdapterRequiresAuthorization()
        {
            var message = ValidationIssueResources.GoogleAnalyticsAdapterRequiresAuthorization;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-DD28FA7D",
                ResourceKey = "GoogleAnalyticsAdapterRequiresAuthorization",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("GoogleAnalyticsAdapterRequiresAuthorization", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// This factory and the next differ only in code and key. Each pairs one entry with one
        /// code, so a consumer matching on ValidationCode sees them as separate issues even if
        /// their texts read alike.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9587C2DB", "9587C2DB", "Plugins", "ValidationIssue", "GoogleFirebaseChannelRequiresAuthorizationToAccessFirebaseCloudMessaging")]
        public static ValidationIssue GoogleFirebaseChannelRequiresAuthorizationToAccessFirebaseCloudMessaging()
        {
            var message = ValidationIssueResources.GoogleFirebaseChannelRequiresAuthorizationToAccessFirebaseCloudMessaging;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9587C2DB",
                ResourceKey = "GoogleFirebaseChannelRequiresAuthorizationToAccessFirebaseCloudMessaging",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("GoogleFirebaseChannelRequiresAuthorizationToAccessFirebaseCloudMessaging", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-7023B700", "7023B700", "Plugins", "ValidationIssue", "GoogleFirebaseDirectChannelRequiresAuthorizationToAccessFirebaseCloudMessaging")]
        public static ValidationIssue GoogleFirebaseDirectChannelRequiresAuthorizationToAccessFirebaseCloudMessaging()
        {
            var message = ValidationIssueResources.GoogleFirebaseDirectChannelRequiresAuthorizationToAccessFirebaseCloudMessaging;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7023B700",
                ResourceKey = "GoogleFirebaseDirectChannelRequiresAuthorizationToAccessFirebaseCloudMessaging",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("GoogleFirebaseDirectChannelRequiresAuthorizationToAccessFirebaseCloudMessaging", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// Like the 100-character limits above, the value 130 lives only in the entry name and
        /// text. The method takes no parameter, so the issue cannot report the height that was
        /// given.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B1CCCFF", "B1CCCFF", "Plugins", "ValidationIssue", "HeightMustBeAtLeast130")]
        public static ValidationIssue HeightMustBeAtLeast130()
        {
            var message = ValidationIssueResources.HeightMustBeAtLeast130;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B1CCCFF",
                ResourceKey = "HeightMustBeAtLeast130",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("HeightMustBeAtLeast130", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// The method takes no argument, so the returned text cannot name the rejected input.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D9038395", "D9038395", "Plugins", "ValidationIssue", "HeightOnlyAllowsNumbers")]
        public static ValidationIssue HeightOnlyAllowsNumbers()
        {
            var message = ValidationIssueResources.HeightOnlyAllowsNumbers;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D9038395",
                ResourceKey = "HeightOnlyAllowsNumbers",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("HeightOnlyAllowsNumbers", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// ValidationCode is the fixed prefix Plugins-ValidationIssue- followed by the token given
        /// second in the attribute. For example, A33CBD06 yields Plugins-ValidationIssue-A33CBD06.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A33CBD06", "A33CBD06", "Plugins", "ValidationIssue", "HostnameIsMandatoryField")]
        public static ValidationIssue HostnameIsMandatoryField()
        {
            var message = ValidationIssueResources.HostnameIsMandatoryField;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A33CBD06",
                ResourceKey = "HostnameIsMandatoryField",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("HostnameIsMandatoryField", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// At most two resource lookups happen per call. The property read supplies Message, and
        /// for a non-invariant culture one GetString call supplies InvariantMessage.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D60983F2", "D60983F2", "Plugins", "ValidationIssue", "IdentityFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn")]
        public static ValidationIssue IdentityFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn()
        {
            var message = ValidationIssueResources.IdentityFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D60983F2",
                ResourceKey = "IdentityFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("IdentityFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-755A1DBE", "755A1DBE", "Plugins", "ValidationIssue", "IdentityFieldShouldContainStringValues")]
        public static ValidationIssue IdentityFieldShouldContainStringValues()
        {
            var message = ValidationIssueResources.IdentityFieldShouldContainStringValues;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-755A1DBE",
                ResourceKey = "IdentityFieldShouldContainStringValues",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("IdentityFieldShouldContainStringValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// Since arg0 is an object, string.Format uses its IFormattable.ToString when it implements
        /// that interface and its ToString otherwise. The inserted text is whatever that type
        /// produces; an enum value, for instance, prints its member name.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-941DB98A", "941DB98A", "Plugins", "ValidationIssue", "ImageCarouselAdIsNotAllowedForSelectedObjective")]
        public static ValidationIssue ImageCarouselAdIsNotAllowedForSelectedObjective(object arg0)
        {
            var message = string.Format(ValidationIssueResources.ImageCarouselAdIsNotAllowedForSelectedObjective, arg0);
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-941DB98A",
                ResourceKey = "ImageCarouselAdIsNotAllowedForSelectedObjective",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("ImageCarouselAdIsNotAllowedForSelectedObjective", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }

        /// <summary>
        /// Message is formatted before the culture check runs. A FormatException from a malformed
        /// entry therefore ends the method before any issue is created or returned.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-681081A8", "681081A8", "Plugins", "ValidationIssue", "ImageDurationMustBeGreaterThan")]
        public static ValidationIssue ImageDurationMustBeGreaterThan(object arg0)
        {
            var message = string.Format(ValidationIssueResources.ImageDurationMustBeGreaterThan, arg0);
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-681081A8",
                ResourceKey = "ImageDurationMustBeGreaterThan",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("ImageDurationMustBeGreaterThan", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }

        /// <summary>
        /// If the entry contains no {0}, string.Format ignores arg0 and returns the text unchanged,
        /// so the argument is accepted without effect.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4412D36A", "4412D36A", "Plugins", "ValidationIssue", "ImageIsRequired")]
        public static ValidationIssue ImageIsRequired(object arg0)
        {
            var message = string.Format(ValidationIssueResources.ImageIsRequired, arg0);
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4412D36A",
                ResourceKey = "ImageIsRequired",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("ImageIsRequired", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }

        /// <summary>
        /// Unlike the next method, which has no parameter, this one inserts arg0 into the text. The
        /// two have similar wording in their keys, but they read separate entries and carry
        /// separate codes.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4F2DDB13", "4F2DDB13", "Plugins", "ValidationIssue", "ImageURLForTheAttachLinkIsNotWellFormed")]
        public static ValidationIssue ImageURLForTheAttachLinkIsNotWellFormed(object arg0)
        {
            var message = string.Format(ValidationIssueResources.ImageURLForTheAttachLinkIsNotWellFormed, arg0);
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4F2DDB13",
                ResourceKey = "ImageURLForTheAttachLinkIsNotWellFormed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("ImageURLForTheAttachLinkIsNotWellFormed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }

        /// <summary>
        /// Because this method is parameterless, the entry text is used directly and may contain
        /// braces without escaping.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F8D744C6", "F8D744C6", "Plugins", "ValidationIssue", "ImageURLIsNotWellFormed")]
        public static ValidationIssue ImageURLIsNotWellFormed()
        {
            var message = ValidationIssueResources.ImageURLIsNotWellFormed;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F8D744C6",
                ResourceKey = "ImageURLIsNotWellFormed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("ImageURLIsNotWellFormed", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned issue always has Message set, whether or not InvariantMessage was
            // filled above.
            return validationIssue;
        }
    }
}
