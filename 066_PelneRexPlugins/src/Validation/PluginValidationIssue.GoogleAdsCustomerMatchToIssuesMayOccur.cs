/*
 * Builds ValidationIssue objects for plugin validation failures, one static factory per resource
 * key. Each factory reads the localized text through the ValidationIssueResources alias and stamps
 * a fixed validation code. It also records where the text came from: the resource key, the file
 * name "ValidationIssue" and the group "Plugins". Only when the resource class culture is not
 * reported as the invariant UI culture does it look the same key up again under
 * CultureInfo.InvariantCulture and store that text in InvariantMessage. Factories that take arg0
 * format both texts with string.Format; the others copy the resource text unchanged. Every call
 * returns a new instance and touches no shared state besides reading the resource class.
 */
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using ValidationIssueResources = PelneRex.Plugins.Validation.Globalization.ValidationIssue;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The attribute repeats values the method writes: its first argument equals the
        /// ValidationCode literal, its third and fourth match ResourceGroupName and
        /// ResourceFileName, and its last equals the method name that nameof puts into ResourceKey.
        /// A change to the code or a rename has to be made in the attribute as well, or the
        /// attribute and the returned issue will disagree.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E35DE164", "E35DE164", "Plugins", "ValidationIssue", "GoogleAdsCustomerMatchChannelRequiresAuthorizationToAccessGoogleAds")]
        public static ValidationIssue GoogleAdsCustomerMatchChannelRequiresAuthorizationToAccessGoogleAds()
        {
            // The text is declared nullable and copied into Message as is. No fallback wording is
            // substituted if the lookup yields nothing, so callers reading Message from a
            // parameterless factory must allow for null.
            string? message = ValidationIssueResources.GoogleAdsCustomerMatchChannelRequiresAuthorizationToAccessGoogleAds;
            // ResourceKey comes from nameof, so it follows a method rename automatically. The
            // resource property read above and the GetString lookup below both depend on the same
            // name, so the resource entry must be renamed together with the method.
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E35DE164",
                ResourceKey = nameof(GoogleAdsCustomerMatchChannelRequiresAuthorizationToAccessGoogleAds),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The second lookup runs only for a non-invariant resource culture, and
            // InvariantMessage is not assigned otherwise. Example: with the resource culture set
            // to fr-FR, Message receives the French text and InvariantMessage receives the
            // invariant-culture text for the same key.
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture returns null for a key that is not in the
                // resource file. A method renamed without its resource therefore leaves a null
                // InvariantMessage rather than throwing.
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString(nameof(GoogleAdsCustomerMatchChannelRequiresAuthorizationToAccessGoogleAds), System.Globalization.CultureInfo.InvariantCulture);
            }
            // The issue is returned fully built; nothing is cached, so two calls give two
            // independent objects with equal contents.
            return validationIssue;
        }

        /// <summary>
        /// The key keeps the spelling DoesnT exactly as in the method and resource property,
        /// because the attribute, nameof and the resource lookup all compare it character for
        /// character.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9EE3F04A", "9EE3F04A", "Plugins", "ValidationIssue", "GoogleAdsCustomerMatchOfferChannelDoesnTMatchWithTheOfferActivityChannel")]
        public static ValidationIssue GoogleAdsCustomerMatchOfferChannelDoesnTMatchWithTheOfferActivityChannel()
        {
            string? message = ValidationIssueResources.GoogleAdsCustomerMatchOfferChannelDoesnTMatchWithTheOfferActivityChannel;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9EE3F04A",
                ResourceKey = nameof(GoogleAdsCustomerMatchOfferChannelDoesnTMatchWithTheOfferActivityChannel),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                // Passing CultureInfo.InvariantCulture makes GetString read the neutral resource
                // entry regardless of the current UI culture or the culture set on the resource
                // class.
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString(nameof(GoogleAdsCustomerMatchOfferChannelDoesnTMatchWithTheOfferActivityChannel), System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// No length is checked here: the method takes no value, and the limit appears only in the
        /// key and the resource text. The 100- and 20-character variants are separate keys with
        /// separate codes, and the caller chooses which one to raise.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E845FDA1", "E845FDA1", "Plugins", "ValidationIssue", "GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan100CharactersInLength()
        {
            string? message = ValidationIssueResources.GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan100CharactersInLength;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E845FDA1",
                ResourceKey = nameof(GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan100CharactersInLength),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString(nameof(GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan100CharactersInLength), System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// Changing this limit means adding a resource entry and renaming the method, because the
        /// number is part of the key that nameof writes into ResourceKey and that both lookups use.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1E7CB368", "1E7CB368", "Plugins", "ValidationIssue", "GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan20CharactersInLength")]
        public static ValidationIssue GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan20CharactersInLength()
        {
            string? message = ValidationIssueResources.GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan20CharactersInLength;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1E7CB368",
                ResourceKey = nameof(GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan20CharactersInLength),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString(nameof(GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan20CharactersInLength), System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// The method takes no argument, so the issue carries only fixed text and no identifier for
        /// the adapter or account involved.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-DD28FA7D", "DD28FA7D", "Plugins", "ValidationIssue", "GoogleAnalyticsAdapterRequiresAuthorization")]
        public static ValidationIssue GoogleAnalyticsAdapterRequiresAuthorization()
        {
            string? message = ValidationIssueResources.GoogleAnalyticsAdapterRequiresAuthorization;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-DD28FA7D",
                ResourceKey = nameof(GoogleAnalyticsAdapterRequiresAuthorization),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString(nameof(GoogleAnalyticsAdapterRequiresAuthorization), System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// This factory and the Direct variant below differ only in key and code, and both produce
        /// fixed text. An issue from one is never equal in ValidationCode to an issue from the
        /// other, even if their translations read the same.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9587C2DB", "9587C2DB", "Plugins", "ValidationIssue", "GoogleFirebaseChannelRequiresAuthorizationToAccessFirebaseCloudMessaging")]
        public static ValidationIssue GoogleFirebaseChannelRequiresAuthorizationToAccessFirebaseCloudMessaging()
        {
            string? message = ValidationIssueResources.GoogleFirebaseChannelRequiresAuthorizationToAccessFirebaseCloudMessaging;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9587C2DB",
                ResourceKey = nameof(GoogleFirebaseChannelRequiresAuthorizationToAccessFirebaseCloudMessaging),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString(nameof(GoogleFirebaseChannelRequiresAuthorizationToAccessFirebaseCloudMessaging), System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// This is the Direct counterpart of the factory above, with its own code and resource
        /// entry. It follows the same parameterless pattern, so a missing invariant entry leaves
        /// InvariantMessage null rather than throwing.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7023B700", "7023B700", "Plugins", "ValidationIssue", "GoogleFirebaseDirectChannelRequiresAuthorizationToAccessFirebaseCloudMessaging")]
        public static ValidationIssue GoogleFirebaseDirectChannelRequiresAuthorizationToAccessFirebaseCloudMessaging()
        {
            string? message = ValidationIssueResources.GoogleFirebaseDirectChannelRequiresAuthorizationToAccessFirebaseCloudMessaging;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7023B700",
                ResourceKey = nameof(GoogleFirebaseDirectChannelRequiresAuthorizationToAccessFirebaseCloudMessaging),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString(nameof(GoogleFirebaseDirectChannelRequiresAuthorizationToAccessFirebaseCloudMessaging), System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// The minimum of 130 exists only in the name and the resource text. No value is formatted
        /// in, so the issue cannot report the height the user entered.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B1CCCFF", "B1CCCFF", "Plugins", "ValidationIssue", "HeightMustBeAtLeast130")]
        public static ValidationIssue HeightMustBeAtLeast130()
        {
            string? message = ValidationIssueResources.HeightMustBeAtLeast130;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B1CCCFF",
                ResourceKey = nameof(HeightMustBeAtLeast130),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString(nameof(HeightMustBeAtLeast130), System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// This issue and the minimum-height issue above are independent, with their own codes.
        /// Nothing here orders them or stops a caller from raising both for the same input.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D9038395", "D9038395", "Plugins", "ValidationIssue", "HeightOnlyAllowsNumbers")]
        public static ValidationIssue HeightOnlyAllowsNumbers()
        {
            string? message = ValidationIssueResources.HeightOnlyAllowsNumbers;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D9038395",
                ResourceKey = nameof(HeightOnlyAllowsNumbers),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString(nameof(HeightOnlyAllowsNumbers), System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// This is a fixed-text issue; the missing hostname field is not identified by any value on
        /// the result.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A33CBD06", "A33CBD06", "Plugins", "ValidationIssue", "HostnameIsMandatoryField")]
        public static ValidationIssue HostnameIsMandatoryField()
        {
            string? message = ValidationIssueResources.HostnameIsMandatoryField;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A33CBD06",
                ResourceKey = nameof(HostnameIsMandatoryField),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString(nameof(HostnameIsMandatoryField), System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// This and the next factory both concern the identity field but carry separate codes.
        /// Neither inspects the attribute or its values; the check that decides to raise them
        /// happens in the caller.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D60983F2", "D60983F2", "Plugins", "ValidationIssue", "IdentityFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn")]
        public static ValidationIssue IdentityFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn()
        {
            string? message = ValidationIssueResources.IdentityFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D60983F2",
                ResourceKey = nameof(IdentityFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString(nameof(IdentityFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn), System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// The same parameterless pattern applies here: Message may be null if the entry is
        /// missing, and InvariantMessage is set only for a non-invariant resource culture.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-755A1DBE", "755A1DBE", "Plugins", "ValidationIssue", "IdentityFieldShouldContainStringValues")]
        public static ValidationIssue IdentityFieldShouldContainStringValues()
        {
            string? message = ValidationIssueResources.IdentityFieldShouldContainStringValues;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-755A1DBE",
                ResourceKey = nameof(IdentityFieldShouldContainStringValues),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString(nameof(IdentityFieldShouldContainStringValues), System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// This is the first factory here that takes an argument. arg0 is substituted at {0} in the
        /// resource text; for example, a format "A {0} B" with arg0 = "Video" becomes "A Video B".
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-941DB98A", "941DB98A", "Plugins", "ValidationIssue", "ImageCarouselAdIsNotAllowedForSelectedObjective")]
        public static ValidationIssue ImageCarouselAdIsNotAllowedForSelectedObjective(object arg0)
        {
            // string.Format with one argument throws ArgumentNullException when the resource text
            // is null, and FormatException when the text uses an index above {0}. So, unlike the
            // parameterless factories, a missing entry fails here instead of yielding a null
            // Message. A null arg0 is formatted as an empty string.
            string message = string.Format(ValidationIssueResources.ImageCarouselAdIsNotAllowedForSelectedObjective, arg0);
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-941DB98A",
                ResourceKey = nameof(ImageCarouselAdIsNotAllowedForSelectedObjective),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                // If the invariant entry is missing, GetString returns null and this string.Format
                // throws ArgumentNullException. The parameterless factories store null in that
                // case instead. The same arg0 is used, so both messages name the same value.
                validationIssue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString(nameof(ImageCarouselAdIsNotAllowedForSelectedObjective), System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-681081A8", "681081A8", "Plugins", "ValidationIssue", "ImageDurationMustBeGreaterThan")]
        public static ValidationIssue ImageDurationMustBeGreaterThan(object arg0)
        {
            // The bound is passed in as arg0 instead of being fixed in the text. For example, arg0
            // = 3 with a format "greater than {0}" yields "greater than 3". arg0 is typed object,
            // so any value is accepted, and its string form supplies the text.
            string message = string.Format(ValidationIssueResources.ImageDurationMustBeGreaterThan, arg0);
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-681081A8",
                ResourceKey = nameof(ImageDurationMustBeGreaterThan),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                // string.Format without a provider formats arg0 under the current culture, even
                // for the invariant copy. For example, arg0 = 1.5 with the current culture fr-FR
                // appears as 1,5 in both Message and InvariantMessage.
                validationIssue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString(nameof(ImageDurationMustBeGreaterThan), System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }

        /// <summary>
        /// Whatever the caller passes is substituted at {0} in both texts. It is not stored as a
        /// separate property of the issue, so only the formatted strings carry it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4412D36A", "4412D36A", "Plugins", "ValidationIssue", "ImageIsRequired")]
        public static ValidationIssue ImageIsRequired(object arg0)
        {
            string message = string.Format(ValidationIssueResources.ImageIsRequired, arg0);
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4412D36A",
                ResourceKey = nameof(ImageIsRequired),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString(nameof(ImageIsRequired), System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }

        /// <summary>
        /// arg0 is only placed into the text; no URL is parsed or validated by this method, so a
        /// malformed value passes through unchanged.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4F2DDB13", "4F2DDB13", "Plugins", "ValidationIssue", "ImageURLForTheAttachLinkIsNotWellFormed")]
        public static ValidationIssue ImageURLForTheAttachLinkIsNotWellFormed(object arg0)
        {
            string message = string.Format(ValidationIssueResources.ImageURLForTheAttachLinkIsNotWellFormed, arg0);
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4F2DDB13",
                ResourceKey = nameof(ImageURLForTheAttachLinkIsNotWellFormed),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString(nameof(ImageURLForTheAttachLinkIsNotWellFormed), System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }

        /// <summary>
        /// This is the parameterless counterpart of the attach-link factory above, with its own
        /// code and resource entry. It reports no URL and cannot throw on a missing entry.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F8D744C6", "F8D744C6", "Plugins", "ValidationIssue", "ImageURLIsNotWellFormed")]
        public static ValidationIssue ImageURLIsNotWellFormed()
        {
            string? message = ValidationIssueResources.ImageURLIsNotWellFormed;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F8D744C6",
                ResourceKey = nameof(ImageURLIsNotWellFormed),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString(nameof(ImageURLIsNotWellFormed), System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// The 16-character limit is neither checked nor passed in; it is fixed in the key and the
        /// resource text, so changing it means a new entry and method name.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D4D6B99E", "D4D6B99E", "Plugins", "ValidationIssue", "ImportTableSuffixCanBeNoMoreThan16CharactersInLength")]
        public static ValidationIssue ImportTableSuffixCanBeNoMoreThan16CharactersInLength()
        {
            string? message = ValidationIssueResources.ImportTableSuffixCanBeNoMoreThan16CharactersInLength;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D4D6B99E",
                ResourceKey = nameof(ImportTableSuffixCanBeNoMoreThan16CharactersInLength),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString(nameof(ImportTableSuffixCanBeNoMoreThan16CharactersInLength), System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// The offending characters are not reported, because the factory takes no argument; the
        /// issue holds only the fixed text and its identifiers.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1241AF3F", "1241AF3F", "Plugins", "ValidationIssue", "ImportTableSuffixContainsIllegalCharacters")]
        public static ValidationIssue ImportTableSuffixContainsIllegalCharacters()
        {
            string? message = ValidationIssueResources.ImportTableSuffixContainsIllegalCharacters;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1241AF3F",
                ResourceKey = nameof(ImportTableSuffixContainsIllegalCharacters),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString(nameof(ImportTableSuffixContainsIllegalCharacters), System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// message is non-nullable here because string.Format never returns null, so once this call
        /// returns, Message always holds text. The only failures are the exceptions string.Format
        /// throws on a null or malformed format.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-379E0480", "379E0480", "Plugins", "ValidationIssue", "InStorePromoCodeValueIsRequired")]
        public static ValidationIssue InStorePromoCodeValueIsRequired(object arg0)
        {
            string message = string.Format(ValidationIssueResources.InStorePromoCodeValueIsRequired, arg0);
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-379E0480",
                ResourceKey = nameof(InStorePromoCodeValueIsRequired),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString(nameof(InStorePromoCodeValueIsRequired), System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }

        /// <summary>
        /// This is a fixed-text issue; the BCC attribute and the data type actually found are not
        /// part of the result.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9FECE681", "9FECE681", "Plugins", "ValidationIssue", "InvalidBccEmailAddressAttributeDataType")]
        public static ValidationIssue InvalidBccEmailAddressAttributeDataType()
        {
            string? message = ValidationIssueResources.InvalidBccEmailAddressAttributeDataType;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9FECE681",
                ResourceKey = nameof(InvalidBccEmailAddressAttributeDataType),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString(nameof(InvalidBccEmailAddressAttributeDataType), System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// This factory and InvalidStorageConnectionString below are distinct keys and codes.
        /// Neither takes the connection string, so its content never appears in the issue.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B6F3BE8", "B6F3BE8", "Plugins", "ValidationIssue", "InvalidConnectionString")]
        public static ValidationIssue InvalidConnectionString()
        {
            string? message = ValidationIssueResources.InvalidConnectionString;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B6F3BE8",
                ResourceKey = nameof(InvalidConnectionString),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString(nameof(InvalidConnectionString), System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// The name being rejected is expected as arg0 and is placed into the text. This method
        /// performs no check on the name itself.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5C6A7AFB", "5C6A7AFB", "Plugins", "ValidationIssue", "InvalidDataExtensionName")]
        public static ValidationIssue InvalidDataExtensionName(object arg0)
        {
            string message = string.Format(ValidationIssueResources.InvalidDataExtensionName, arg0);
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5C6A7AFB",
                ResourceKey = nameof(InvalidDataExtensionName),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString(nameof(InvalidDataExtensionName), System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }

        /// <summary>
        /// This is the parameterless storage variant. Its code and key differ from
        /// InvalidConnectionString above, so callers that group issues by ValidationCode see them
        /// as separate cases.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-61905083", "61905083", "Plugins", "ValidationIssue", "InvalidStorageConnectionString")]
        public static ValidationIssue InvalidStorageConnectionString()
        {
            string? message = ValidationIssueResources.InvalidStorageConnectionString;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-61905083",
                ResourceKey = nameof(InvalidStorageConnectionString),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString(nameof(InvalidStorageConnectionString), System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

        /// <summary>
        /// The 2000-character threshold is part of the key only; this factory measures no content.
        /// Nothing set here distinguishes this issue from the others except its code, key and text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-95E73C88", "95E73C88", "Plugins", "ValidationIssue", "IssuesMayOccurAtExecutionIfMessageContentExceeds2000Characters")]
        public static ValidationIssue IssuesMayOccurAtExecutionIfMessageContentExceeds2000Characters()
        {
            string? message = ValidationIssueResources.IssuesMayOccurAtExecutionIfMessageContentExceeds2000Characters;
            ValidationIssue validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-95E73C88",
                ResourceKey = nameof(IssuesMayOccurAtExecutionIfMessageContentExceeds2000Characters),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                // As in the other parameterless factories, a missing invariant entry leaves
                // InvariantMessage null here instead of raising an exception.
                validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString(nameof(IssuesMayOccurAtExecutionIfMessageContentExceeds2000Characters), System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

    }
}
