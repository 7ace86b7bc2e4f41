/*
 * Builds ValidationIssue objects for plugin configuration checks, with one static factory per
 * issue kind. Each factory reads a localized template from the ValidationIssue resource class and
 * formats arg0 into it when the method takes one. It stamps the issue with a fixed code and with
 * the resource group, file and key the text came from. When the resource class's Culture is not
 * the invariant UI culture, the same key is also resolved under CultureInfo.InvariantCulture into
 * InvariantMessage. The factories share no state beyond that resource class, so call order does
 * not matter and each call returns a new issue.
 */
namespace PelneRex.Plugins.Validation
{
    using PelneRex.Shared.Validation;

    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// Each factory carries a ValidationIssueDisplay attribute whose arguments must mirror the
        /// body. The first argument equals ValidationCode. The second is that code with the
        /// "Plugins-ValidationIssue-" prefix removed, here D766189. The last three repeat
        /// ResourceGroupName, ResourceFileName and ResourceKey. If one side is edited without the
        /// other, the attribute describes a different issue from the one the method builds.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D766189", "D766189", "Plugins", "ValidationIssue", "NoOfferOptionHasBeenSelected")]
        public static ValidationIssue NoOfferOptionHasBeenSelected(object arg0)
        {
            // string.Format(string, object) puts arg0 in place of {0} using the current culture. A
            // null arg0 gives an empty placeholder rather than an error. A template that uses {1}
            // or higher throws FormatException, and a template with no {0} simply drops arg0. For
            // example, a template "{0}: choose an option" with arg0 "Step 2" gives "Step 2: choose
            // an option".
            var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoOfferOptionHasBeenSelected, arg0);
            // ResourceKey is the exact name looked up in the resources and must match the property
            // read above. Together with ResourceFileName and ResourceGroupName, it records where
            // the text came from, so the same entry can be looked up again by key.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D766189",
                ResourceKey = "NoOfferOptionHasBeenSelected",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The invariant copy is built only when the helper reports the resource class's
            // Culture as not invariant. Otherwise Message already holds the invariant text, and
            // InvariantMessage keeps whatever value the ValidationIssue initializer gives it.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // ResourceManager.GetString with InvariantCulture returns the neutral resource
                // text for the key, or null if the key is absent; in that case string.Format
                // throws ArgumentNullException. No format provider is passed, so arg0 is still
                // rendered with the current culture. A double 1234.5 under a culture that uses
                // comma decimals appears as "1234,5" even in this invariant message.
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoOfferOptionHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // A new ValidationIssue is created on every call and nothing is cached, so a caller
            // may change the returned object without affecting later issues.
            return issue;
        }

        /// <summary>
        /// Same shape as the factory above, with its own code and key. arg0 is typed object, so
        /// value types such as an int are boxed, and the value is accepted without any check.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A2184B5E", "A2184B5E", "Plugins", "ValidationIssue", "NoOfferTitleHasBeenProvided")]
        public static ValidationIssue NoOfferTitleHasBeenProvided(object arg0)
        {
            // Message and InvariantMessage format the same arg0, so they differ only in the
            // template text chosen for each culture.
            var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoOfferTitleHasBeenProvided, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A2184B5E",
                ResourceKey = "NoOfferTitleHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // The key is repeated here as a string literal rather than taken with nameof.
                // Renaming the resource therefore means updating this literal, ResourceKey and the
                // attribute together.
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoOfferTitleHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Parameterless factory: the resource text is used word for word. Any brace sequence such
        /// as {0} in it stays literal instead of being formatted or raising FormatException.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4B332683", "4B332683", "Plugins", "ValidationIssue", "NoOfflineEventIsSelected")]
        public static ValidationIssue NoOfflineEventIsSelected()
        {
            // The resource property value is assigned directly, without string.Format. This is the
            // only difference in how Message is built compared with the factories that take an
            // argument.
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoOfflineEventIsSelected;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4B332683",
                ResourceKey = "NoOfflineEventIsSelected",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // Without string.Format, a missing invariant entry does not throw here; the null
                // from GetString is stored as InvariantMessage. In the formatted factories the
                // same case ends in ArgumentNullException.
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoOfflineEventIsSelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Giving a parameterless factory like this one an argument means wrapping both the
        /// resource property read and the GetString result in string.Format, as the argument-taking
        /// factories do.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8EFD3F8B", "8EFD3F8B", "Plugins", "ValidationIssue", "NoOptInErrorMessageHasBeenProvided")]
        public static ValidationIssue NoOptInErrorMessageHasBeenProvided()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoOptInErrorMessageHasBeenProvided;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8EFD3F8B",
                ResourceKey = "NoOptInErrorMessageHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoOptInErrorMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The code E5CC29D5 appears in both attribute arguments and in ValidationCode, and all
        /// three places must change together.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E5CC29D5", "E5CC29D5", "Plugins", "ValidationIssue", "NoOptInInvalidAgeMessageHasBeenProvided")]
        public static ValidationIssue NoOptInInvalidAgeMessageHasBeenProvided()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoOptInInvalidAgeMessageHasBeenProvided;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E5CC29D5",
                ResourceKey = "NoOptInInvalidAgeMessageHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoOptInInvalidAgeMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This factory only reports the issue. It takes no argument, so no age value or range is
        /// checked or carried in the returned object.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5ACF2709", "5ACF2709", "Plugins", "ValidationIssue", "NoOptInMinimumAgeHasBeenProvided")]
        public static ValidationIssue NoOptInMinimumAgeHasBeenProvided()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoOptInMinimumAgeHasBeenProvided;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5ACF2709",
                ResourceKey = "NoOptInMinimumAgeHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoOptInMinimumAgeHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// arg0 appears only inside the formatted strings. The ValidationIssue initializer gives it
        /// no field of its own, so the raw value cannot be read back from the returned issue.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BE216351", "BE216351", "Plugins", "ValidationIssue", "NoPagePostHasBeenSelected")]
        public static ValidationIssue NoPagePostHasBeenSelected(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPagePostHasBeenSelected, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-BE216351",
                ResourceKey = "NoPagePostHasBeenSelected",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPagePostHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// This factory and NoPasswordProvided below are separate issues with different codes and
        /// resource keys. Choosing one over the other changes the code a caller receives.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-42C03977", "42C03977", "Plugins", "ValidationIssue", "NoPasswordHasBeenProvided")]
        public static ValidationIssue NoPasswordHasBeenProvided()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPasswordHasBeenProvided;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-42C03977",
                ResourceKey = "NoPasswordHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPasswordHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This issue is distinct from NoPasswordHasBeenProvided above: code 99959BD1 with key
        /// NoPasswordProvided, each resolving its own resource text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-99959BD1", "99959BD1", "Plugins", "ValidationIssue", "NoPasswordProvided")]
        public static ValidationIssue NoPasswordProvided()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPasswordProvided;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-99959BD1",
                ResourceKey = "NoPasswordProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPasswordProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The code 9200225 is shorter than most others here, so the codes do not share a fixed
        /// width and are best compared as whole strings.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9200225", "9200225", "Plugins", "ValidationIssue", "NoPermissionScopeHasBeenProvided")]
        public static ValidationIssue NoPermissionScopeHasBeenProvided()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPermissionScopeHasBeenProvided;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9200225",
                ResourceKey = "NoPermissionScopeHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPermissionScopeHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// If the resource template lacks {0}, arg0 is silently dropped and the message gives no
        /// hint of which carousel card the issue concerned.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5518EDB3", "5518EDB3", "Plugins", "ValidationIssue", "NoPictureForCarouselCardHasBeenProvided")]
        public static ValidationIssue NoPictureForCarouselCardHasBeenProvided(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPictureForCarouselCardHasBeenProvided, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5518EDB3",
                ResourceKey = "NoPictureForCarouselCardHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPictureForCarouselCardHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// The key must match the resource entry character for character, because ResourceManager
        /// matches names case-sensitively by default.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E935D6D0", "E935D6D0", "Plugins", "ValidationIssue", "NoPictureThumbnailImageForCarouselCardHasBeenProvided")]
        public static ValidationIssue NoPictureThumbnailImageForCarouselCardHasBeenProvided(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPictureThumbnailImageForCarouselCardHasBeenProvided, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E935D6D0",
                ResourceKey = "NoPictureThumbnailImageForCarouselCardHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPictureThumbnailImageForCarouselCardHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// This parameterless factory and NoPictureURLHasBeenProvided below are separate entries
        /// whose keys differ in "Url" versus "URL". Since ResourceManager compares names
        /// case-sensitively by default, the casing must be kept exactly as written.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5D6B2AF8", "5D6B2AF8", "Plugins", "ValidationIssue", "NoPictureUrlHasBeenConfigured")]
        public static ValidationIssue NoPictureUrlHasBeenConfigured()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPictureUrlHasBeenConfigured;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5D6B2AF8",
                ResourceKey = "NoPictureUrlHasBeenConfigured",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPictureUrlHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Unlike NoPictureUrlHasBeenConfigured above, this factory takes arg0, so its template
        /// goes through string.Format for both Message and InvariantMessage.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2C8B5A7B", "2C8B5A7B", "Plugins", "ValidationIssue", "NoPictureURLHasBeenProvided")]
        public static ValidationIssue NoPictureURLHasBeenProvided(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPictureURLHasBeenProvided, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2C8B5A7B",
                ResourceKey = "NoPictureURLHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPictureURLHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-FD89F7E7", "FD89F7E7", "Plugins", "ValidationIssue", "NoPinSelected")]
        public static ValidationIssue NoPinSelected()
        {
            // Message is assigned straight from the resource property, so if that property yields
            // null, the issue carries a null Message and nothing here raises an error.
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPinSelected;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-FD89F7E7",
                ResourceKey = "NoPinSelected",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPinSelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-DE3C0DE5", "DE3C0DE5", "Plugins", "ValidationIssue", "NoPixelIDHasBeenProvided")]
        public static ValidationIssue NoPixelIDHasBeenProvided(object arg0)
        {
            // An integer ID in arg0 prints with the default "G" format under a plain {0}. Only a
            // format specifier in the template, such as {0:N}, would add culture-dependent
            // separators.
            var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPixelIDHasBeenProvided, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-DE3C0DE5",
                ResourceKey = "NoPixelIDHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPixelIDHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-191A344B", "191A344B", "Plugins", "ValidationIssue", "NoPostMessageHasBeenProvided")]
        public static ValidationIssue NoPostMessageHasBeenProvided(object arg0)
        {
            // The same arg0 object is passed to both Format calls, so anything its ToString
            // produces appears twice: once in Message and once in InvariantMessage.
            var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPostMessageHasBeenProvided, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-191A344B",
                ResourceKey = "NoPostMessageHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPostMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// A decimal arg0 of 12.5 renders as "12.5" or "12,5" depending on the current culture, in
        /// both Message and InvariantMessage, because neither string.Format call passes a provider.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2C7743FF", "2C7743FF", "Plugins", "ValidationIssue", "NoProperBudgetAmountHasBeenProvided")]
        public static ValidationIssue NoProperBudgetAmountHasBeenProvided(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoProperBudgetAmountHasBeenProvided, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2C7743FF",
                ResourceKey = "NoProperBudgetAmountHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoProperBudgetAmountHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// The maximum bid passed as arg0 is not range-checked here. Whatever value the caller
        /// judged improper is only echoed into the text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E2F8448C", "E2F8448C", "Plugins", "ValidationIssue", "NoProperMaximumBidValueHasBeenProvided")]
        public static ValidationIssue NoProperMaximumBidValueHasBeenProvided(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoProperMaximumBidValueHasBeenProvided, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E2F8448C",
                ResourceKey = "NoProperMaximumBidValueHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoProperMaximumBidValueHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-5E9FC137", "5E9FC137", "Plugins", "ValidationIssue", "NoProposedEndDateHasBeenProvided")]
        public static ValidationIssue NoProposedEndDateHasBeenProvided(object arg0)
        {
            // A DateTime arg0 prints with the current culture's default pattern unless the
            // template sets one. The same end date can therefore read differently across cultures,
            // even in InvariantMessage.
            var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoProposedEndDateHasBeenProvided, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5E9FC137",
                ResourceKey = "NoProposedEndDateHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoProposedEndDateHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// The code here has six characters after the prefix, and the attribute's second argument
        /// holds the same six.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-52DD9A", "52DD9A", "Plugins", "ValidationIssue", "NoProposedStartDateHasBeenProvided")]
        public static ValidationIssue NoProposedStartDateHasBeenProvided(object arg0)
        {
            // The start date in arg0 follows the same culture rule as the end date factory above,
            // so paired start and end messages render consistently within one culture.
            var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoProposedStartDateHasBeenProvided, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-52DD9A",
                ResourceKey = "NoProposedStartDateHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoProposedStartDateHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-87C98EEA", "87C98EEA", "Plugins", "ValidationIssue", "NoPushNotificationMessageHasBeenProvided")]
        public static ValidationIssue NoPushNotificationMessageHasBeenProvided(object arg0)
        {
            // This message variant takes arg0, while the subject variant below takes none, so only
            // this issue's text can name the affected item.
            var message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPushNotificationMessageHasBeenProvided, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-87C98EEA",
                ResourceKey = "NoPushNotificationMessageHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPushNotificationMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-447FE567", "447FE567", "Plugins", "ValidationIssue", "NoPushNotificationSubjectHasBeenProvided")]
        public static ValidationIssue NoPushNotificationSubjectHasBeenProvided()
        {
            // The subject text is fixed by the resource entry alone; callers cannot add detail to
            // it without a new parameter and matching format calls.
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoPushNotificationSubjectHasBeenProvided;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-447FE567",
                ResourceKey = "NoPushNotificationSubjectHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoPushNotificationSubjectHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The query factories from here to the end are parameterless and differ only in code and
        /// key. Each one reads its own resource entry.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1FFFCEEE", "1FFFCEEE", "Plugins", "ValidationIssue", "NoQueryAttributesHaveBeenConfigured")]
        public static ValidationIssue NoQueryAttributesHaveBeenConfigured()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoQueryAttributesHaveBeenConfigured;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1FFFCEEE",
                ResourceKey = "NoQueryAttributesHaveBeenConfigured",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoQueryAttributesHaveBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// If the resource entry for this key is missing, Message comes out as whatever the
        /// resource property yields. No exception is raised in this method for that case.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E41789AA", "E41789AA", "Plugins", "ValidationIssue", "NoQueryFieldsHaveBeenConfigured")]
        public static ValidationIssue NoQueryFieldsHaveBeenConfigured()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoQueryFieldsHaveBeenConfigured;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E41789AA",
                ResourceKey = "NoQueryFieldsHaveBeenConfigured",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoQueryFieldsHaveBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Like every factory here, this one returns the issue rather than throwing, which leaves
        /// it to the caller whether to report the problem or stop.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8CA9F522", "8CA9F522", "Plugins", "ValidationIssue", "NoQueryLayerHasBeenConfigured")]
        public static ValidationIssue NoQueryLayerHasBeenConfigured()
        {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoQueryLayerHasBeenConfigured;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8CA9F522",
                ResourceKey = "NoQueryLayerHasBeenConfigured",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoQueryLayerHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

    }
}
