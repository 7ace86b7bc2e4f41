/*
 * Builds ValidationIssue objects for the Plugins group, with one static factory per message, and
 * each call returns a new issue. Every factory reads its text from the
 * Globalization.ValidationIssue resource class and copies the matching code, resource key, file
 * name and group name into the issue. When that resource class's Culture is not the invariant UI
 * culture, the factory also looks up the same key in the invariant culture, so the issue carries
 * both a localized message and an invariant one. Factories that take arguments run string.Format
 * on both templates with the same values. No state is kept between calls, so the factories can be
 * called in any order and from anywhere.
 */
using System.Text;
using PelneRex.Shared.Validation;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The attribute repeats, in order, the values set in the body: the ValidationCode, the
        /// bare code suffix, the ResourceGroupName, the ResourceFileName and the ResourceKey. Its
        /// first argument is "Plugins-ValidationIssue-" joined to the second. Nothing here checks
        /// that the attribute and the initializer agree, so change both together when renaming or
        /// adding a factory.
        /// </summary>
        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-CDA9D8F6", "CDA9D8F6", "Plugins", "ValidationIssue", "AccessKeyExceedsMaximumCharacters")]
        public static ValidationIssue AccessKeyExceedsMaximumCharacters()
        {
            // The strongly typed resource property resolves the text through the resource class's
            // own Culture setting. Message is therefore in whatever language that class is set to
            // at call time, which is not necessarily the invariant one.
            var resourceMessage = Globalization.ValidationIssue.AccessKeyExceedsMaximumCharacters;
            // A new issue is built on every call, so a caller can change its properties without
            // affecting issues returned earlier.
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-CDA9D8F6",
                ResourceKey = "AccessKeyExceedsMaximumCharacters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // If the resource culture already counts as the invariant UI culture, Message already
            // holds the invariant text. InvariantMessage is then not assigned here, which avoids
            // storing the same string twice.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The key is passed as a string literal, so it must match the resource entry name
                // exactly. A typo still compiles, but ResourceManager.GetString returns null for
                // an unknown name, and InvariantMessage then ends up null.
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AccessKeyExceedsMaximumCharacters", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned issue has no link back to this class, so the caller owns it.
            return issue;
        }

        /// <summary>
        /// The attribute's first argument and ValidationCode must be the same string. Here both are
        /// Plugins-ValidationIssue-87BB11EB, formed from the fixed prefix plus the second argument,
        /// 87BB11EB.
        /// </summary>
        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-87BB11EB", "87BB11EB", "Plugins", "ValidationIssue", "AccessKeyShouldNotBeMoreThan4096Characters")]
        public static ValidationIssue AccessKeyShouldNotBeMoreThan4096Characters()
        {
            // This factory takes no arguments, so the resource text is used exactly as stored,
            // with no string.Format pass. Any braces in the text therefore appear literally in the
            // message.
            var resourceMessage = Globalization.ValidationIssue.AccessKeyShouldNotBeMoreThan4096Characters;
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-87BB11EB",
                ResourceKey = "AccessKeyShouldNotBeMoreThan4096Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The check reads the resource class's Culture, not the thread's UI culture directly.
            // Setting only the thread culture does not change which branch runs unless that
            // Culture setting is also affected.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // GetString is called with CultureInfo.InvariantCulture, so it returns the neutral
                // resource entry. This gives callers one message text that stays the same whatever
                // culture produced Message.
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AccessKeyShouldNotBeMoreThan4096Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-530D25D5", "530D25D5", "Plugins", "ValidationIssue", "AccessKeyShouldNotExceed100CharactersInLength")]
        public static ValidationIssue AccessKeyShouldNotExceed100CharactersInLength()
        {
            // The property read and the GetString lookup both use the same entry name,
            // AccessKeyShouldNotExceed100CharactersInLength. The two messages differ only in the
            // culture used to resolve them.
            var resourceMessage = Globalization.ValidationIssue.AccessKeyShouldNotExceed100CharactersInLength;
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-530D25D5",
                ResourceKey = "AccessKeyShouldNotExceed100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // For a culture other than the invariant one, such as French, this branch runs and the
            // issue carries both texts. Under the invariant culture it is skipped.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AccessKeyShouldNotExceed100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-30EBF6D3", "30EBF6D3", "Plugins", "ValidationIssue", "AccountAccessKeyCanBeNoMoreThanCharactersInLength")]
        public static ValidationIssue AccountAccessKeyCanBeNoMoreThanCharactersInLength(object arg0)
        {
            // string.Format fills placeholder {0} with arg0, formatted under the current thread
            // culture. A null arg0 is written as an empty string. A template that references {1}
            // or a higher placeholder throws FormatException, because only one argument is
            // supplied.
            var resourceMessage = string.Format(Globalization.ValidationIssue.AccountAccessKeyCanBeNoMoreThanCharactersInLength, arg0);
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-30EBF6D3",
                ResourceKey = "AccountAccessKeyCanBeNoMoreThanCharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The culture test comes after Message is built, so a FormatException from the
            // localized template is thrown before any invariant lookup is attempted.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The invariant template is formatted with the same arg0, but still under the
                // current culture, so numbers use local separators. For example, arg0 = 1234.5
                // under a culture with comma decimals produces 1234,5 in both messages. If
                // GetString returns null here, string.Format throws ArgumentNullException, so the
                // invariant resource must contain this key.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AccountAccessKeyCanBeNoMoreThanCharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-ED67BDB1", "ED67BDB1", "Plugins", "ValidationIssue", "AccountAPIKeyShouldBeNoMoreThan100InLength")]
        public static ValidationIssue AccountAPIKeyShouldBeNoMoreThan100InLength()
        {
            // Message is taken straight from the resource property. The value in the method name
            // is not passed in or checked, so any limit the text states comes only from the
            // resource entry.
            var resourceMessage = Globalization.ValidationIssue.AccountAPIKeyShouldBeNoMoreThan100InLength;
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-ED67BDB1",
                ResourceKey = "AccountAPIKeyShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // This branch follows the same pattern as every other factory in the class: fill the
            // invariant text only when the active resource culture is not already invariant.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AccountAPIKeyShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-EB2657C3", "EB2657C3", "Plugins", "ValidationIssue", "AccountHasBeenDeactivated")]
        public static ValidationIssue AccountHasBeenDeactivated()
        {
            // This parameterless factory yields the same message each time for a given resource
            // culture. Callers can call it repeatedly, and each call allocates a new issue object.
            var resourceMessage = Globalization.ValidationIssue.AccountHasBeenDeactivated;
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-EB2657C3",
                ResourceKey = "AccountHasBeenDeactivated",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // Changing Globalization.ValidationIssue.Culture between two calls changes both
            // Message and whether InvariantMessage is set on the next issue built.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AccountHasBeenDeactivated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-48D0F9C5", "48D0F9C5", "Plugins", "ValidationIssue", "AccountNameShouldBeNoMoreThan100InLength")]
        public static ValidationIssue AccountNameShouldBeNoMoreThan100InLength()
        {
            // The resource property is read once into a local, so Message and the later invariant
            // lookup each make a single resource access.
            var resourceMessage = Globalization.ValidationIssue.AccountNameShouldBeNoMoreThan100InLength;
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-48D0F9C5",
                ResourceKey = "AccountNameShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // ResourceFileName and ResourceGroupName are fixed strings shared by every factory
            // here. Only ValidationCode and ResourceKey differ between methods.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AccountNameShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-4CBDBDF6", "4CBDBDF6", "Plugins", "ValidationIssue", "AccountUsernameShouldBeNoMoreThan100InLength")]
        public static ValidationIssue AccountUsernameShouldBeNoMoreThan100InLength()
        {
            // This factory differs from AccountNameShouldBeNoMoreThan100InLength only in its
            // resource entry and validation code, so each has to keep its own pair in step.
            var resourceMessage = Globalization.ValidationIssue.AccountUsernameShouldBeNoMoreThan100InLength;
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-4CBDBDF6",
                ResourceKey = "AccountUsernameShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // When this branch is skipped, InvariantMessage is not assigned. Any consumer that
            // reads it should be ready to fall back to Message.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AccountUsernameShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-E3616484", "E3616484", "Plugins", "ValidationIssue", "ActionTypeIsMissing")]
        public static ValidationIssue ActionTypeIsMissing()
        {
            // The message text is whatever the resource entry holds. This factory does not inspect
            // any action value itself.
            var resourceMessage = Globalization.ValidationIssue.ActionTypeIsMissing;
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-E3616484",
                ResourceKey = "ActionTypeIsMissing",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The GetString lookup under the invariant culture uses the same string as
            // ResourceKey, so both fields name one resource entry.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ActionTypeIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-FE7F25FE", "FE7F25FE", "Plugins", "ValidationIssue", "AddressForTheAttachLinkExceeds1000Character")]
        public static ValidationIssue AddressForTheAttachLinkExceeds1000Character(object arg0)
        {
            // arg0 is typed object, so a value type such as an int is boxed before formatting. The
            // template decides where, and whether, that value appears in the message.
            var resourceMessage = string.Format(Globalization.ValidationIssue.AddressForTheAttachLinkExceeds1000Character, arg0);
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-FE7F25FE",
                ResourceKey = "AddressForTheAttachLinkExceeds1000Character",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The localized Message is always set before this check runs, so an issue is returned
            // even when the invariant branch is skipped.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The same arg0 is reused for the invariant text, so both messages describe the
                // same value. An arg0 of 1500 appears as 1500 in each.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AddressForTheAttachLinkExceeds1000Character", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-8B09D525", "8B09D525", "Plugins", "ValidationIssue", "AddressForTheAttachLinkIsNotWellFormed")]
        public static ValidationIssue AddressForTheAttachLinkIsNotWellFormed(object arg0)
        {
            // If arg0 is a string containing braces, it is inserted as-is and not parsed as a
            // placeholder. Only the template's own braces are interpreted by string.Format.
            var resourceMessage = string.Format(Globalization.ValidationIssue.AddressForTheAttachLinkIsNotWellFormed, arg0);
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-8B09D525",
                ResourceKey = "AddressForTheAttachLinkIsNotWellFormed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The invariant branch here mirrors the localized formatting above it, so any change
            // to the argument list must be made in both string.Format calls.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // ToString is called on arg0 again during this second string.Format call, so a
                // mutable argument changed in between would produce different texts. The two calls
                // come one right after the other, with no other code between them.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AddressForTheAttachLinkIsNotWellFormed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-EA06281F", "EA06281F", "Plugins", "ValidationIssue", "AgeRangeIsInvalid")]
        public static ValidationIssue AgeRangeIsInvalid(object arg0)
        {
            // Only a single arg0 is formatted. To place two values in the message, the caller has
            // to combine them into one object or string before calling.
            var resourceMessage = string.Format(Globalization.ValidationIssue.AgeRangeIsInvalid, arg0);
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-EA06281F",
                ResourceKey = "AgeRangeIsInvalid",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // Like every other factory here, the code sets Message first and adds the invariant
            // variant only when the resource culture is not invariant.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The invariant template must use {0} and nothing higher, for the same reason as
                // the localized one. Otherwise string.Format throws FormatException here.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AgeRangeIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-24D92D58", "24D92D58", "Plugins", "ValidationIssue", "AMaximumOf120FieldsIsAllowed")]
        public static ValidationIssue AMaximumOf120FieldsIsAllowed()
        {
            // The number in the method name is not a parameter. A different limit needs a new
            // resource entry and factory, or a change to the existing text.
            var resourceMessage = Globalization.ValidationIssue.AMaximumOf120FieldsIsAllowed;
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-24D92D58",
                ResourceKey = "AMaximumOf120FieldsIsAllowed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // ValidationCode is a literal and does not depend on culture, so the issue can be
            // matched across languages even when the message texts differ.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AMaximumOf120FieldsIsAllowed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-5F828A9C", "5F828A9C", "Plugins", "ValidationIssue", "AMinimumOfTwoCarouselCardsIsRequired")]
        public static ValidationIssue AMinimumOfTwoCarouselCardsIsRequired(object arg0)
        {
            // arg0 fills {0}. For example, if the template has "{0}" and the caller passes 1,
            // Message contains 1 at that spot.
            var resourceMessage = string.Format(Globalization.ValidationIssue.AMinimumOfTwoCarouselCardsIsRequired, arg0);
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-5F828A9C",
                ResourceKey = "AMinimumOfTwoCarouselCardsIsRequired",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The localized and invariant templates may place {0} in different positions.
            // string.Format fills it by index, not by location in the text.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AMinimumOfTwoCarouselCardsIsRequired", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-54E7347C", "54E7347C", "Plugins", "ValidationIssue", "AnOptInMessageIsRequiredForTheDoubleOptInType")]
        public static ValidationIssue AnOptInMessageIsRequiredForTheDoubleOptInType()
        {
            // No argument is taken, so the text must stand on its own without placeholders.
            var resourceMessage = Globalization.ValidationIssue.AnOptInMessageIsRequiredForTheDoubleOptInType;
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-54E7347C",
                ResourceKey = "AnOptInMessageIsRequiredForTheDoubleOptInType",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The invariant lookup goes through ResourceManager directly, because the strongly
            // typed property always uses the class's Culture.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AnOptInMessageIsRequiredForTheDoubleOptInType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-53134A56", "53134A56", "Plugins", "ValidationIssue", "APIAccessKeyMustBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue APIAccessKeyMustBeNoMoreThan100CharactersInLength()
        {
            // This factory builds its message the same way as
            // APIAccountNameMustBeNoMoreThan100CharactersInLength below, but uses its own key and
            // code.
            var resourceMessage = Globalization.ValidationIssue.APIAccessKeyMustBeNoMoreThan100CharactersInLength;
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-53134A56",
                ResourceKey = "APIAccessKeyMustBeNoMoreThan100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // When the culture is invariant, Message already equals the text that GetString would
            // return here, which is why the branch is skipped.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("APIAccessKeyMustBeNoMoreThan100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-76838B59", "76838B59", "Plugins", "ValidationIssue", "APIAccountNameMustBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue APIAccountNameMustBeNoMoreThan100CharactersInLength()
        {
            // The resource entry name, the ResourceKey literal, the last attribute argument and
            // the GetString literal are all the same string. All four must change together.
            var resourceMessage = Globalization.ValidationIssue.APIAccountNameMustBeNoMoreThan100CharactersInLength;
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-76838B59",
                ResourceKey = "APIAccountNameMustBeNoMoreThan100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The invariant text is kept alongside the localized one, so it can be used wherever a
            // single culture-neutral wording is needed.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("APIAccountNameMustBeNoMoreThan100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-91FA7615", "91FA7615", "Plugins", "ValidationIssue", "APIAccountPasswordShouldBeNoMoreThan100InLength")]
        public static ValidationIssue APIAccountPasswordShouldBeNoMoreThan100InLength()
        {
            // The property is read with no arguments, so no caller value reaches the message.
            var resourceMessage = Globalization.ValidationIssue.APIAccountPasswordShouldBeNoMoreThan100InLength;
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-91FA7615",
                ResourceKey = "APIAccountPasswordShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // GetString with InvariantCulture reads the neutral resource entry even when Culture
            // is set to a specific language.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("APIAccountPasswordShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-5285181E", "5285181E", "Plugins", "ValidationIssue", "APIAccountUsernameShouldBeNoMoreThan100InLength")]
        public static ValidationIssue APIAccountUsernameShouldBeNoMoreThan100InLength()
        {
            // This factory returns a fresh issue with the username-length key. Nothing here
            // compares any input length.
            var resourceMessage = Globalization.ValidationIssue.APIAccountUsernameShouldBeNoMoreThan100InLength;
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-5285181E",
                ResourceKey = "APIAccountUsernameShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // Skipping this branch for the invariant culture keeps InvariantMessage unassigned
            // rather than filled with a copy of Message.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("APIAccountUsernameShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-F7BF442E", "F7BF442E", "Plugins", "ValidationIssue", "APICallMaxRetryMustBeBetweenXAndY")]
        public static ValidationIssue APICallMaxRetryMustBeBetweenXAndY(object arg0, object arg1)
        {
            // arg0 and arg1 fill {0} and {1} by position. Passing them swapped, for example (10,
            // 1) instead of (1, 10), produces a message with the bounds reversed, because nothing
            // here compares them.
            var resourceMessage = string.Format(Globalization.ValidationIssue.APICallMaxRetryMustBeBetweenXAndY, arg0, arg1);
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-F7BF442E",
                ResourceKey = "APICallMaxRetryMustBeBetweenXAndY",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The culture check is the same as in the single-argument factories. Only the number
            // of format arguments differs.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Both arguments are passed again in the same order, so the invariant text shows
                // the same bounds as the localized one. A template that expects {2} throws
                // FormatException.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("APICallMaxRetryMustBeBetweenXAndY", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-1A57B1EF", "1A57B1EF", "Plugins", "ValidationIssue", "APIMaximumReTryMustBeGreaterThanOrEqualTo")]
        public static ValidationIssue APIMaximumReTryMustBeGreaterThanOrEqualTo(object arg0)
        {
            // This factory only formats arg0 into the text. It does not compare arg0 with
            // anything.
            var resourceMessage = string.Format(Globalization.ValidationIssue.APIMaximumReTryMustBeGreaterThanOrEqualTo, arg0);
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-1A57B1EF",
                ResourceKey = "APIMaximumReTryMustBeGreaterThanOrEqualTo",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // If the localized template uses {0} but the invariant one does not, the invariant
            // message simply omits the value and no error is raised.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // arg0 is formatted under the current culture here as well. A value of 2.5 under a
                // comma-decimal culture appears as 2,5 in both messages.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("APIMaximumReTryMustBeGreaterThanOrEqualTo", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-F6DF3BBD", "F6DF3BBD", "Plugins", "ValidationIssue", "APIResultPageSizeMustBeBetween100500")]
        public static ValidationIssue APIResultPageSizeMustBeBetween100500()
        {
            // The text comes from the resource entry unchanged. The numbers in the method name are
            // not passed in and are not checked here.
            var resourceMessage = Globalization.ValidationIssue.APIResultPageSizeMustBeBetween100500;
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-F6DF3BBD",
                ResourceKey = "APIResultPageSizeMustBeBetween100500",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The issue returned from this factory behaves the same in every culture, except for
            // its Message and whether InvariantMessage is filled.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("APIResultPageSizeMustBeBetween100500", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-8F83E35E", "8F83E35E", "Plugins", "ValidationIssue", "ApiServiceUrlShouldMoreThan1000Length")]
        public static ValidationIssue ApiServiceUrlShouldMoreThan1000Length()
        {
            // The method name is used as it stands, and its resource entry must carry exactly that
            // name for both the property and the GetString lookup to resolve.
            var resourceMessage = Globalization.ValidationIssue.ApiServiceUrlShouldMoreThan1000Length;
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-8F83E35E",
                ResourceKey = "ApiServiceUrlShouldMoreThan1000Length",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // For a non-invariant culture, the invariant text is fetched by the same string key
            // used in ResourceKey.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ApiServiceUrlShouldMoreThan1000Length", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-96862F18", "96862F18", "Plugins", "ValidationIssue", "APITokenShouldBeNoMoreThan100InLength")]
        public static ValidationIssue APITokenShouldBeNoMoreThan100InLength()
        {
            // Like the other length factories, this one takes no argument, so the limit it states
            // lives only in the resource text.
            var resourceMessage = Globalization.ValidationIssue.APITokenShouldBeNoMoreThan100InLength;
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-96862F18",
                ResourceKey = "APITokenShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The lookup passes the key as a literal again. If it is mistyped, GetString returns
            // null and InvariantMessage is left null without an exception.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("APITokenShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-327CDA0D", "327CDA0D", "Plugins", "ValidationIssue", "APIUploadLimitMustBeGreaterThanOrEqualTo")]
        public static ValidationIssue APIUploadLimitMustBeGreaterThanOrEqualTo(object arg0)
        {
            // arg0 fills {0} in the localized template. A null arg0 produces an empty spot rather
            // than an exception.
            var resourceMessage = string.Format(Globalization.ValidationIssue.APIUploadLimitMustBeGreaterThanOrEqualTo, arg0);
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-327CDA0D",
                ResourceKey = "APIUploadLimitMustBeGreaterThanOrEqualTo",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // This factory ends the class with the same culture check as every factory before it.
            // A new factory added here should copy this step so that non-invariant cultures still
            // get an invariant message.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The invariant template is formatted with the same arg0. If that template is
                // missing, GetString returns null and string.Format throws ArgumentNullException.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("APIUploadLimitMustBeGreaterThanOrEqualTo", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Each factory returns its own new issue, so adding more factories here does not
            // affect existing callers.
            return issue;
        }

    }
}
