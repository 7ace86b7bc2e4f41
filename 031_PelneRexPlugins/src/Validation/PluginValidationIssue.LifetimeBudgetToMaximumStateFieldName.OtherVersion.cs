/*
 * Builds ValidationIssue objects for plugin validation failures, with one static factory per
 * message. Each factory sets a fixed code, resource key, resource file and resource group, and
 * reads Message from the localized resource class. Factories that take arg0 pass it through
 * string.Format into the {0} slot of the resource text, while factories without parameters copy
 * the text unchanged. After the issue is filled, each factory asks a shared helper whether the
 * resource class's Culture is the invariant UI culture. Only when it is not does the factory add
 * an InvariantMessage read from the same key with the invariant culture. Nothing is kept between
 * calls, and each call returns a new issue.
 */
using PelneRex.Shared.Validation;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The attribute arguments repeat the values set in the body. The first is the
        /// ValidationCode and the second is the part of that code after its last hyphen. The
        /// remaining three are group, resource file and resource key. Renaming a key or a code
        /// therefore means editing both the attribute and the initializer, or anything reading the
        /// attribute will disagree with the issue this method builds.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6F655617", "6F655617", "Plugins", "ValidationIssue", "LifetimeBudgetIsSmall")]
        public static ValidationIssue LifetimeBudgetIsSmall(object arg0)
        {
            // Message is formatted before the culture check, so a resource text whose placeholders
            // don't fit one argument, such as one using {1}, throws FormatException here and no
            // issue is returned. With a null arg0, string.Format with a single object argument
            // puts an empty string in {0}. With arg0 = 3 and a text like "Budget {0} is small",
            // Message becomes "Budget 3 is small".
            var result = new ValidationIssue()
            {
                Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.LifetimeBudgetIsSmall, arg0),
                ValidationCode = "Plugins-ValidationIssue-6F655617",
                ResourceKey = "LifetimeBudgetIsSmall",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The check reads the Culture member of the resource type itself, not the thread's
            // culture, and every factory in this class reads that same member. Changing it
            // therefore changes, for all factories at once, whether InvariantMessage gets filled.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // GetString is called here with the invariant culture, so the resource manager
                // resolves the key against the invariant resources, not against the thread's
                // current UI culture. If the key is missing from every resource set,
                // GetString returns null, and string.Format then throws ArgumentNullException
                // instead of returning an issue. The string literal must therefore match the
                // resource name exactly, the same name used for ResourceKey.
                result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("LifetimeBudgetIsSmall", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // When the branch above is skipped, InvariantMessage is never assigned here, so it
            // keeps whatever default ValidationIssue gives it; callers can't count on it being
            // filled.
            return result;
        }

        /// <summary>
        /// This factory has the same shape as the one above. The limit named in the key is not
        /// checked anywhere in this method: it only builds the report, and the caller has already
        /// decided that the value is out of range.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D74FB0B0", "D74FB0B0", "Plugins", "ValidationIssue", "LingerTimeMustBeBetween0AndSettingsMaxLingerTime")]
        public static ValidationIssue LingerTimeMustBeBetween0AndSettingsMaxLingerTime(object arg0)
        {
            var result = new ValidationIssue()
            {
                Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.LingerTimeMustBeBetween0AndSettingsMaxLingerTime, arg0),
                ValidationCode = "Plugins-ValidationIssue-D74FB0B0",
                ResourceKey = "LingerTimeMustBeBetween0AndSettingsMaxLingerTime",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // Both Message and InvariantMessage use string.Format without a format provider, so
            // arg0 is rendered under the thread's current culture in both, and only the template
            // text differs. For example, a double 1.5 under a culture with a comma decimal
            // separator shows as 1,5 in InvariantMessage as well.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("LingerTimeMustBeBetween0AndSettingsMaxLingerTime", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// arg0 is typed object, so any value, a string or a Uri alike, is accepted and turned into
        /// text by string.Format when {0} is filled. The factory does no parsing or checking of the
        /// address itself.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F4301338", "F4301338", "Plugins", "ValidationIssue", "LinkAddressIsNotWellFormed")]
        public static ValidationIssue LinkAddressIsNotWellFormed(object arg0)
        {
            var result = new ValidationIssue()
            {
                Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.LinkAddressIsNotWellFormed, arg0),
                ValidationCode = "Plugins-ValidationIssue-F4301338",
                ResourceKey = "LinkAddressIsNotWellFormed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("LinkAddressIsNotWellFormed", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// The 1000 exists only in the method name, key and resource text. No length is compared
        /// here, so changing the limit that callers enforce leaves this key and its text to be
        /// updated separately.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E7C04F12", "E7C04F12", "Plugins", "ValidationIssue", "LinkAddressMustBeNoMoreThan1000Characters")]
        public static ValidationIssue LinkAddressMustBeNoMoreThan1000Characters(object arg0)
        {
            var result = new ValidationIssue()
            {
                Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.LinkAddressMustBeNoMoreThan1000Characters, arg0),
                ValidationCode = "Plugins-ValidationIssue-E7C04F12",
                ResourceKey = "LinkAddressMustBeNoMoreThan1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // Because of the negation, the second lookup happens only when the helper reports a
            // culture other than the invariant UI one. Otherwise Message already comes from the
            // resource class under that culture, and no InvariantMessage is added.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("LinkAddressMustBeNoMoreThan1000Characters", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-5870B469", "5870B469", "Plugins", "ValidationIssue", "LinkCaptionMustBeNoMoreThan200Characters")]
        public static ValidationIssue LinkCaptionMustBeNoMoreThan200Characters(object arg0)
        {
            // ResourceFileName and ResourceGroupName are the same two constants in every factory
            // here, tying each issue to the ValidationIssue resource file of the Plugins group. A
            // factory moved to another resource class needs both values changed, together with the
            // Globalization type it reads from.
            var result = new ValidationIssue()
            {
                Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.LinkCaptionMustBeNoMoreThan200Characters, arg0),
                ValidationCode = "Plugins-ValidationIssue-5870B469",
                ResourceKey = "LinkCaptionMustBeNoMoreThan200Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("LinkCaptionMustBeNoMoreThan200Characters", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// ValidationCode is the group, the resource file name and the attribute's second argument
        /// joined by hyphens. Here that gives "Plugins-ValidationIssue-" followed by B80EC205, so
        /// keep the two in step when editing either.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B80EC205", "B80EC205", "Plugins", "ValidationIssue", "LinkDescriptionMustBeNoMoreThan420Characters")]
        public static ValidationIssue LinkDescriptionMustBeNoMoreThan420Characters(object arg0)
        {
            var result = new ValidationIssue()
            {
                Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.LinkDescriptionMustBeNoMoreThan420Characters, arg0),
                ValidationCode = "Plugins-ValidationIssue-B80EC205",
                ResourceKey = "LinkDescriptionMustBeNoMoreThan420Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("LinkDescriptionMustBeNoMoreThan420Characters", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-C65A7CE0", "C65A7CE0", "Plugins", "ValidationIssue", "LinkedInChannelIsWaitingForTheAuthorizationPin")]
        public static ValidationIssue LinkedInChannelIsWaitingForTheAuthorizationPin()
        {
            // With no parameters, the resource text is assigned without formatting, so any braces
            // in it stay literal. Adding a {0} placeholder to this text would need a parameter and
            // a string.Format call here; otherwise the placeholder appears verbatim in Message.
            var result = new ValidationIssue()
            {
                Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.LinkedInChannelIsWaitingForTheAuthorizationPin,
                ValidationCode = "Plugins-ValidationIssue-C65A7CE0",
                ResourceKey = "LinkedInChannelIsWaitingForTheAuthorizationPin",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // Without string.Format around it, a null from GetString for a missing key is
                // stored in InvariantMessage instead of throwing. This differs from the factories
                // that take arg0, where that null makes string.Format fail.
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("LinkedInChannelIsWaitingForTheAuthorizationPin", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-941CC609", "941CC609", "Plugins", "ValidationIssue", "LinkedInChannelRequiresAuthorizationToAccessALinkedInAccount")]
        public static ValidationIssue LinkedInChannelRequiresAuthorizationToAccessALinkedInAccount()
        {
            // The factory takes no input, so calls made while the resource culture stays the same
            // produce issues with equal field values, each in a new object. Anything specific to
            // one channel has to be carried outside this issue.
            var result = new ValidationIssue()
            {
                Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.LinkedInChannelRequiresAuthorizationToAccessALinkedInAccount,
                ValidationCode = "Plugins-ValidationIssue-941CC609",
                ResourceKey = "LinkedInChannelRequiresAuthorizationToAccessALinkedInAccount",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("LinkedInChannelRequiresAuthorizationToAccessALinkedInAccount", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        /// <summary>
        /// LinkName and LinkCaption share the 200 in their keys but have separate codes and
        /// resource entries, so each text can be reworded or translated without touching the other.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-441B6346", "441B6346", "Plugins", "ValidationIssue", "LinkNameMustBeNoMoreThan200Characters")]
        public static ValidationIssue LinkNameMustBeNoMoreThan200Characters(object arg0)
        {
            var result = new ValidationIssue()
            {
                Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.LinkNameMustBeNoMoreThan200Characters, arg0),
                ValidationCode = "Plugins-ValidationIssue-441B6346",
                ResourceKey = "LinkNameMustBeNoMoreThan200Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("LinkNameMustBeNoMoreThan200Characters", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// Unlike LinkAddressIsNotWellFormed, this factory takes no value, so its text can't show
        /// the rejected URL. Which one a caller uses decides whether the offending value reaches
        /// the message.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-59202515", "59202515", "Plugins", "ValidationIssue", "LinkURLIsNotWellFormed")]
        public static ValidationIssue LinkURLIsNotWellFormed()
        {
            var result = new ValidationIssue()
            {
                Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.LinkURLIsNotWellFormed,
                ValidationCode = "Plugins-ValidationIssue-59202515",
                ResourceKey = "LinkURLIsNotWellFormed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("LinkURLIsNotWellFormed", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-D39F7F6D", "D39F7F6D", "Plugins", "ValidationIssue", "LoginPermissionListContainsDuplicates")]
        public static ValidationIssue LoginPermissionListContainsDuplicates()
        {
            // The issue states that duplicates exist but not which entries repeat, because there
            // is no argument to carry them. No duplicate detection happens in this method.
            var result = new ValidationIssue()
            {
                Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.LoginPermissionListContainsDuplicates,
                ValidationCode = "Plugins-ValidationIssue-D39F7F6D",
                ResourceKey = "LoginPermissionListContainsDuplicates",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("LoginPermissionListContainsDuplicates", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-35C227FC", "35C227FC", "Plugins", "ValidationIssue", "LongAccountName")]
        public static ValidationIssue LongAccountName()
        {
            // Neither the account name nor any length travels with this issue, so the user sees
            // only the fixed resource text for LongAccountName.
            var result = new ValidationIssue()
            {
                Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.LongAccountName,
                ValidationCode = "Plugins-ValidationIssue-35C227FC",
                ResourceKey = "LongAccountName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("LongAccountName", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-6BBD5E26", "6BBD5E26", "Plugins", "ValidationIssue", "LongCodeShouldBeNoMoreThan100InLength")]
        public static ValidationIssue LongCodeShouldBeNoMoreThan100InLength()
        {
            var result = new ValidationIssue()
            {
                Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.LongCodeShouldBeNoMoreThan100InLength,
                ValidationCode = "Plugins-ValidationIssue-6BBD5E26",
                ResourceKey = "LongCodeShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // As in every factory without arguments, the invariant text is copied as returned by
            // GetString. A placeholder-like sequence in the invariant resource therefore shows up
            // literally, just as it would in Message.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("LongCodeShouldBeNoMoreThan100InLength", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-F8297432", "F8297432", "Plugins", "ValidationIssue", "MarketingSendProfileShouldBeNoMoreThan100InLength")]
        public static ValidationIssue MarketingSendProfileShouldBeNoMoreThan100InLength()
        {
            // The 100 in this key is text only; the method holds no bound and receives no value to
            // compare against it.
            var result = new ValidationIssue()
            {
                Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MarketingSendProfileShouldBeNoMoreThan100InLength,
                ValidationCode = "Plugins-ValidationIssue-F8297432",
                ResourceKey = "MarketingSendProfileShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MarketingSendProfileShouldBeNoMoreThan100InLength", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-78ACBEA3", "78ACBEA3", "Plugins", "ValidationIssue", "MaxBidValueIsRequired")]
        public static ValidationIssue MaxBidValueIsRequired(object arg0)
        {
            // Although the key describes a missing value, the factory still requires arg0 for {0}.
            // If the resource text has no {0}, string.Format ignores the extra argument without
            // error, and arg0 simply doesn't appear.
            var result = new ValidationIssue()
            {
                Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaxBidValueIsRequired, arg0),
                ValidationCode = "Plugins-ValidationIssue-78ACBEA3",
                ResourceKey = "MaxBidValueIsRequired",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaxBidValueIsRequired", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-5F96EDE3", "5F96EDE3", "Plugins", "ValidationIssue", "MaxBidValueMustBeLessThanOrEqualTheBudgetAmount")]
        public static ValidationIssue MaxBidValueMustBeLessThanOrEqualTheBudgetAmount(object arg0)
        {
            // Only one argument is passed, so the text can show either the bid or the budget but
            // not both. A resource text using both {0} and {1} would make both format calls throw
            // FormatException.
            var result = new ValidationIssue()
            {
                Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaxBidValueMustBeLessThanOrEqualTheBudgetAmount, arg0),
                ValidationCode = "Plugins-ValidationIssue-5F96EDE3",
                ResourceKey = "MaxBidValueMustBeLessThanOrEqualTheBudgetAmount",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaxBidValueMustBeLessThanOrEqualTheBudgetAmount", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-5D1D87F6", "5D1D87F6", "Plugins", "ValidationIssue", "MaxImportFileCountGreaterThanOrEqualTo10")]
        public static ValidationIssue MaxImportFileCountGreaterThanOrEqualTo10()
        {
            // This factory and MaxImportFileCountMustBeGreaterThanZero below describe different
            // bounds on the same count. Neither takes the count, so the comparison and the choice
            // between the two issues rest entirely with the caller.
            var result = new ValidationIssue()
            {
                Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaxImportFileCountGreaterThanOrEqualTo10,
                ValidationCode = "Plugins-ValidationIssue-5D1D87F6",
                ResourceKey = "MaxImportFileCountGreaterThanOrEqualTo10",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaxImportFileCountGreaterThanOrEqualTo10", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-5E0AAB87", "5E0AAB87", "Plugins", "ValidationIssue", "MaxImportFileCountMustBeGreaterThanZero")]
        public static ValidationIssue MaxImportFileCountMustBeGreaterThanZero()
        {
            // The zero bound lives only in the key and text, and the issue records no value. A
            // maintainer changing the rule must also rename or reword the resource to keep the
            // message accurate.
            var result = new ValidationIssue()
            {
                Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaxImportFileCountMustBeGreaterThanZero,
                ValidationCode = "Plugins-ValidationIssue-5E0AAB87",
                ResourceKey = "MaxImportFileCountMustBeGreaterThanZero",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaxImportFileCountMustBeGreaterThanZero", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-65CE58BE", "65CE58BE", "Plugins", "ValidationIssue", "MaximumAgeMustBe65")]
        public static ValidationIssue MaximumAgeMustBe65(object arg0)
        {
            // The 65 appears only in the key. arg0 is still formatted into {0}, so the text can
            // include the value the caller supplies, rendered under the current culture as
            // described above.
            var result = new ValidationIssue()
            {
                Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumAgeMustBe65, arg0),
                ValidationCode = "Plugins-ValidationIssue-65CE58BE",
                ResourceKey = "MaximumAgeMustBe65",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumAgeMustBe65", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-7E10E3AD", "7E10E3AD", "Plugins", "ValidationIssue", "MaximumApiCallRetryAttemptsMustBeBetween1And100Only")]
        public static ValidationIssue MaximumApiCallRetryAttemptsMustBeBetween1And100Only()
        {
            // The range 1 to 100 is stated only in the name and text; no bound is held here.
            // Changing the accepted range means renaming the factory and the resource entry
            // together, or leaving a name that no longer matches the rule.
            var result = new ValidationIssue()
            {
                Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumApiCallRetryAttemptsMustBeBetween1And100Only,
                ValidationCode = "Plugins-ValidationIssue-7E10E3AD",
                ResourceKey = "MaximumApiCallRetryAttemptsMustBeBetween1And100Only",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumApiCallRetryAttemptsMustBeBetween1And100Only", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-92D7D7A1", "92D7D7A1", "Plugins", "ValidationIssue", "MaximumApiCallRetryDelayMustBeBetween1And600Only")]
        public static ValidationIssue MaximumApiCallRetryDelayMustBeBetween1And600Only()
        {
            // Same pattern as the retry-attempts factory: the 1 to 600 range is descriptive only,
            // and no delay value is passed in or checked.
            var result = new ValidationIssue()
            {
                Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumApiCallRetryDelayMustBeBetween1And600Only,
                ValidationCode = "Plugins-ValidationIssue-92D7D7A1",
                ResourceKey = "MaximumApiCallRetryDelayMustBeBetween1And600Only",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumApiCallRetryDelayMustBeBetween1And600Only", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-5C3036A1", "5C3036A1", "Plugins", "ValidationIssue", "MaximumLengthOfTheDeliveryStateNameIs100Characters")]
        public static ValidationIssue MaximumLengthOfTheDeliveryStateNameIs100Characters()
        {
            // Each of the maximum-length factories from here on returns fixed text with no
            // argument, so the issue can't name the field value that was too long.
            var result = new ValidationIssue()
            {
                Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumLengthOfTheDeliveryStateNameIs100Characters,
                ValidationCode = "Plugins-ValidationIssue-5C3036A1",
                ResourceKey = "MaximumLengthOfTheDeliveryStateNameIs100Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumLengthOfTheDeliveryStateNameIs100Characters", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-CDFCDE6B", "CDFCDE6B", "Plugins", "ValidationIssue", "MaximumLengthOfTheImportFolderPathIs1000Characters")]
        public static ValidationIssue MaximumLengthOfTheImportFolderPathIs1000Characters()
        {
            // The resource key string appears three times in each of these factories: the
            // attribute, ResourceKey and the GetString literal. The property name used for Message
            // must also match it.
            var result = new ValidationIssue()
            {
                Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumLengthOfTheImportFolderPathIs1000Characters,
                ValidationCode = "Plugins-ValidationIssue-CDFCDE6B",
                ResourceKey = "MaximumLengthOfTheImportFolderPathIs1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumLengthOfTheImportFolderPathIs1000Characters", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-F909C62A", "F909C62A", "Plugins", "ValidationIssue", "MaximumLengthOfTheImportJobRepositoryPathIs1000Characters")]
        public static ValidationIssue MaximumLengthOfTheImportJobRepositoryPathIs1000Characters()
        {
            // As with the import folder path, the 1000 limit lives only in the key and text, and
            // nothing is measured here.
            var result = new ValidationIssue()
            {
                Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumLengthOfTheImportJobRepositoryPathIs1000Characters,
                ValidationCode = "Plugins-ValidationIssue-F909C62A",
                ResourceKey = "MaximumLengthOfTheImportJobRepositoryPathIs1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumLengthOfTheImportJobRepositoryPathIs1000Characters", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-41A26EEE", "41A26EEE", "Plugins", "ValidationIssue", "MaximumLengthOfTheStateDatabaseFieldNameIs50Characters")]
        public static ValidationIssue MaximumLengthOfTheStateDatabaseFieldNameIs50Characters()
        {
            // The 50-character limit appears in the key only. The issue's identity for callers is
            // the ValidationCode from the attribute, not the wording of the text.
            var result = new ValidationIssue()
            {
                Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumLengthOfTheStateDatabaseFieldNameIs50Characters,
                ValidationCode = "Plugins-ValidationIssue-41A26EEE",
                ResourceKey = "MaximumLengthOfTheStateDatabaseFieldNameIs50Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumLengthOfTheStateDatabaseFieldNameIs50Characters", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // The issue is returned without any check on Message. If the resource class supplied
            // no text for this key, the null is passed on as Message instead of raising an error.
            return result;
        }
    }
}
