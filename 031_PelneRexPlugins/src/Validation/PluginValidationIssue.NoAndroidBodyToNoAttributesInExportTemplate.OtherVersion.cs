/*
 * Builds ValidationIssue objects for the Plugins group, with one static factory per message, each
 * pairing a localized text from the Globalization.ValidationIssue resources with a fixed
 * validation code and the coordinates of that resource. Every factory follows the same path. It
 * reads the text through the generated resource property, fills Message, ValidationCode,
 * ResourceKey, ResourceFileName and ResourceGroupName in one initializer, and then, only when the
 * Culture check says the culture is not invariant, looks up the same key with InvariantCulture and
 * stores it as InvariantMessage. Factories that take arg0 run both texts through String.Format
 * with that one argument, while the others copy the texts as stored. No state is kept between
 * calls, and the shared Culture setting is read again on each call.
 */
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using System;
using System.Text;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// Takes one argument that fills the {0} placeholder in both texts. String.Format treats a
        /// null arg0 as an empty string, but a resource text with a placeholder above {0} throws
        /// FormatException. The attribute's first argument must equal ValidationCode below. Its
        /// last argument is checked by the compiler through nameof, while ResourceKey is a plain
        /// literal that is not checked.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-27D7DDD", "27D7DDD", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAndroidBodyBeenProvided))]
        public static ValidationIssue NoAndroidBodyBeenProvided(object arg0)
        {
            // With a hypothetical format "Body missing for {0}" and arg0 "Welcome", Message
            // becomes "Body missing for Welcome", read in the Culture set on
            // Globalization.ValidationIssue.
            var message_formatted = String.Format(Globalization.ValidationIssue.NoAndroidBodyBeenProvided, arg0);
            // ValidationCode joins the group, the file name and the attribute's second argument
            // with hyphens: "Plugins" + "-" + "ValidationIssue" + "-" + "27D7DDD" gives
            // "Plugins-ValidationIssue-27D7DDD".
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-27D7DDD", ResourceKey = "NoAndroidBodyBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            // InvariantMessage is filled only when the Culture check says it is not invariant.
            // Otherwise this method leaves it unassigned and Message is the only text on the
            // issue.
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This reads the resource by key string, not through the generated property, and
                // passes the invariant culture, so the invariant text comes back whatever the
                // Culture setting used for Message.
                // The key must match ResourceKey exactly, or GetString returns null and
                // String.Format throws.
                issue.InvariantMessage = String.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoAndroidBodyBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Nothing is cached, so each call builds a new issue and reads the resources again.
            return issue;
        }
        /// <summary>
        /// Same shape as the factory above, with one formatted argument. Its code is the group and
        /// file prefix plus the attribute's second argument, giving
        /// "Plugins-ValidationIssue-1171FD46".
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1171FD46", "1171FD46", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAndroidFcmNotificationBodyHasBeenProvided))]
        public static ValidationIssue NoAndroidFcmNotificationBodyHasBeenProvided(object arg0)
        {
            // If the localized text has no placeholder, String.Format returns it unchanged and
            // arg0 is ignored. A null format text throws ArgumentNullException.
            var message_formatted = String.Format(Globalization.ValidationIssue.NoAndroidFcmNotificationBodyHasBeenProvided, arg0);
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-1171FD46", ResourceKey = "NoAndroidFcmNotificationBodyHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Formats the invariant text with the same arg0 as Message, so the inserted value
                // is identical in both texts.
                issue.InvariantMessage = String.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoAndroidFcmNotificationBodyHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        /// <summary>
        /// Another single-argument factory. When renaming, keep ValidationCode, the attribute's
        /// first argument and the nameof target in step, because only the nameof is checked at
        /// compile time.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9CC8DC7D", "9CC8DC7D", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAndroidTitleBeenProvided))]
        public static ValidationIssue NoAndroidTitleBeenProvided(object arg0)
        {
            var message_formatted = String.Format(Globalization.ValidationIssue.NoAndroidTitleBeenProvided, arg0);
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-9CC8DC7D", ResourceKey = "NoAndroidTitleBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This literal key must match the property name read for Message. Otherwise the
                // invariant lookup reads a different entry or none.
                issue.InvariantMessage = String.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoAndroidTitleBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        /// <summary>
        /// Single-argument factory whose resource name differs from the one above only by the word
        /// Has. The two are separate keys with separate codes.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1B0A0D9F", "1B0A0D9F", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAndroidTitleHasBeenProvided))]
        public static ValidationIssue NoAndroidTitleHasBeenProvided(object arg0)
        {
            var message_formatted = String.Format(Globalization.ValidationIssue.NoAndroidTitleHasBeenProvided, arg0);
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-1B0A0D9F", ResourceKey = "NoAndroidTitleHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // arg0 is passed as object, so a value type is boxed. String.Format renders it
                // with current-culture formatting, not the invariant culture, even inside
                // InvariantMessage.
                issue.InvariantMessage = String.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoAndroidTitleHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        /// <summary>
        /// First of the parameterless factories. No String.Format is applied, so Message is the
        /// resource text exactly as stored, braces included.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-37376403", "37376403", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAPIAccessKeyHasBeenProvided))]
        public static ValidationIssue NoAPIAccessKeyHasBeenProvided()
        {
            var message_formatted = Globalization.ValidationIssue.NoAPIAccessKeyHasBeenProvided;
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-37376403", ResourceKey = "NoAPIAccessKeyHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Without String.Format, a key missing from the invariant resources leaves
                // InvariantMessage null. In the formatted factories, that null reaches
                // String.Format and throws instead.
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAPIAccessKeyHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Parameterless factory that matches the one above except for its name, code and key. A
        /// change to the shared shape has to be repeated in every factory of this class.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-74D24F9E", "74D24F9E", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAPIAccountNameHasBeenProvided))]
        public static ValidationIssue NoAPIAccountNameHasBeenProvided()
        {
            var message_formatted = Globalization.ValidationIssue.NoAPIAccountNameHasBeenProvided;
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-74D24F9E", ResourceKey = "NoAPIAccountNameHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAPIAccountNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Parameterless factory. NoAPIKeyHasBeenProvided and NoAPIKeyProvided below are distinct
        /// keys with their own codes, so choosing between them changes the ValidationCode a caller
        /// receives.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7DB2BF03", "7DB2BF03", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAPIKeyHasBeenProvided))]
        public static ValidationIssue NoAPIKeyHasBeenProvided()
        {
            var message_formatted = Globalization.ValidationIssue.NoAPIKeyHasBeenProvided;
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-7DB2BF03", ResourceKey = "NoAPIKeyHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant lookup bypasses the generated property and its Culture, which is
                // why it names InvariantCulture explicitly instead of depending on the thread's
                // culture.
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAPIKeyHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Parameterless factory returning code Plugins-ValidationIssue-6569D7D1. The code is fixed
        /// text, so it is the same on every call whatever the culture.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6569D7D1", "6569D7D1", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAPIKeyProvided))]
        public static ValidationIssue NoAPIKeyProvided()
        {
            // Message depends on Culture at call time. Changing Culture between two calls gives
            // two issues with the same code but different Message text.
            var message_formatted = Globalization.ValidationIssue.NoAPIKeyProvided;
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-6569D7D1", ResourceKey = "NoAPIKeyProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAPIKeyProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Parameterless factory. The attribute's last argument resolves through nameof to the
        /// string NoAPISecretHasBeenProvided, which is the same text as ResourceKey.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E875185C", "E875185C", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAPISecretHasBeenProvided))]
        public static ValidationIssue NoAPISecretHasBeenProvided()
        {
            var message_formatted = Globalization.ValidationIssue.NoAPISecretHasBeenProvided;
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-E875185C", ResourceKey = "NoAPISecretHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // When the invariant and localized resources hold the same string,
                // InvariantMessage is still set. The condition tests only the Culture setting, not
                // whether the texts differ.
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAPISecretHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Parameterless factory. The attribute's second argument repeats the tail of
        /// ValidationCode, so editing one without the other makes the attribute and the returned
        /// issue disagree.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C4FB5619", "C4FB5619", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAPISecretKeyHasBeenProvided))]
        public static ValidationIssue NoAPISecretKeyHasBeenProvided()
        {
            var message_formatted = Globalization.ValidationIssue.NoAPISecretKeyHasBeenProvided;
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-C4FB5619", ResourceKey = "NoAPISecretKeyHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            // IsInvariantUICulture is called on the Culture property at each call. Its result
            // alone decides whether the second resource lookup happens.
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAPISecretKeyHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Parameterless factory for code Plugins-ValidationIssue-DF9B0893. ResourceFileName and
        /// ResourceGroupName hold the same two literals in every factory of this class.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-DF9B0893", "DF9B0893", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAPIURLHasBeenProvided))]
        public static ValidationIssue NoAPIURLHasBeenProvided()
        {
            var message_formatted = Globalization.ValidationIssue.NoAPIURLHasBeenProvided;
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-DF9B0893", ResourceKey = "NoAPIURLHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAPIURLHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Parameterless factory whose key differs from the next factory's in letter case and the
        /// UpperA suffix. ResourceManager matches names case-sensitively by default, so each
        /// literal must be copied exactly.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-CE327CAE", "CE327CAE", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAppIdHasBeenProvided))]
        public static ValidationIssue NoAppIdHasBeenProvided()
        {
            var message_formatted = Globalization.ValidationIssue.NoAppIdHasBeenProvided;
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-CE327CAE", ResourceKey = "NoAppIdHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAppIdHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// The method name, the nameof target and ResourceKey all carry the UpperA suffix as it
        /// stands, and all three must keep the same spelling.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-DF52E97B", "DF52E97B", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAppIDHasBeenProvidedUpperA))]
        public static ValidationIssue NoAppIDHasBeenProvidedUpperA()
        {
            var message_formatted = Globalization.ValidationIssue.NoAppIDHasBeenProvidedUpperA;
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-DF52E97B", ResourceKey = "NoAppIDHasBeenProvidedUpperA", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAppIDHasBeenProvidedUpperA", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Single-argument factory again. arg0 fills the placeholder in both the localized and the
        /// invariant text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AA280D0B", "AA280D0B", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAppleIOSBodyBeenProvided))]
        public static ValidationIssue NoAppleIOSBodyBeenProvided(object arg0)
        {
            // With a hypothetical format "Missing body for {0}" and arg0 42, Message becomes
            // "Missing body for 42". A null arg0 gives "Missing body for ".
            var message_formatted = String.Format(Globalization.ValidationIssue.NoAppleIOSBodyBeenProvided, arg0);
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-AA280D0B", ResourceKey = "NoAppleIOSBodyBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted only inside this branch. A bad placeholder in
                // the invariant resource therefore throws only when Culture is not invariant.
                issue.InvariantMessage = String.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoAppleIOSBodyBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        /// <summary>
        /// Single-argument factory for code Plugins-ValidationIssue-2BA20555. arg0 is typed object,
        /// so any value is accepted and String.Format decides its text form.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2BA20555", "2BA20555", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAppleNotificationBodyHasBeenProvided))]
        public static ValidationIssue NoAppleNotificationBodyHasBeenProvided(object arg0)
        {
            var message_formatted = String.Format(Globalization.ValidationIssue.NoAppleNotificationBodyHasBeenProvided, arg0);
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-2BA20555", ResourceKey = "NoAppleNotificationBodyHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Both texts are formatted before the return. A placeholder error in either
                // resource surfaces as an exception from this factory, and no issue is returned.
                issue.InvariantMessage = String.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoAppleNotificationBodyHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        /// <summary>
        /// Parameterless factory with no input to check. Its only failure points are the resource
        /// lookups themselves.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B6C4D3F0", "B6C4D3F0", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAppPermissionHasBeenProvided))]
        public static ValidationIssue NoAppPermissionHasBeenProvided()
        {
            var message_formatted = Globalization.ValidationIssue.NoAppPermissionHasBeenProvided;
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-B6C4D3F0", ResourceKey = "NoAppPermissionHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAppPermissionHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// NoAppSecretHasBeenProvided and NoAppSecretHasBeenProvidedUpperA below are two keys with
        /// two codes. The suffix is part of the key name, not a formatting option.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4FE55953", "4FE55953", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAppSecretHasBeenProvided))]
        public static ValidationIssue NoAppSecretHasBeenProvided()
        {
            var message_formatted = Globalization.ValidationIssue.NoAppSecretHasBeenProvided;
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-4FE55953", ResourceKey = "NoAppSecretHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAppSecretHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-E74734E6", "E74734E6", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAppSecretHasBeenProvidedUpperA))]
        public static ValidationIssue NoAppSecretHasBeenProvidedUpperA()
        {
            // Message is the raw stored text, because parameterless factories do not call
            // String.Format. Literal braces in this resource appear as typed.
            var message_formatted = Globalization.ValidationIssue.NoAppSecretHasBeenProvidedUpperA;
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-E74734E6", ResourceKey = "NoAppSecretHasBeenProvidedUpperA", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAppSecretHasBeenProvidedUpperA", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Single-argument factory in a run of parameterless ones. Callers must pass arg0, and the
        /// placeholder in both resource texts receives it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-27676484", "27676484", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAppStoreWebsiteURLHasBeenProvided))]
        public static ValidationIssue NoAppStoreWebsiteURLHasBeenProvided(object arg0)
        {
            var message_formatted = String.Format(Globalization.ValidationIssue.NoAppStoreWebsiteURLHasBeenProvided, arg0);
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-27676484", ResourceKey = "NoAppStoreWebsiteURLHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Same arg0 as Message, formatted against the invariant resource text fetched by
                // this literal key.
                issue.InvariantMessage = String.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoAppStoreWebsiteURLHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        /// <summary>
        /// Parameterless factory for code Plugins-ValidationIssue-D5DFE64F, the first of several
        /// whose keys begin with NoAttribute. Each is a separate key with its own code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D5DFE64F", "D5DFE64F", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAttributeHasBeenConfigured))]
        public static ValidationIssue NoAttributeHasBeenConfigured()
        {
            var message_formatted = Globalization.ValidationIssue.NoAttributeHasBeenConfigured;
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-D5DFE64F", ResourceKey = "NoAttributeHasBeenConfigured", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAttributeHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Parameterless factory. Like the others, it returns an issue whose ResourceKey equals the
        /// nameof target in its attribute.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9FCD3E35", "9FCD3E35", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAttributeHasBeenConfiguredForTheDeduplicationKey))]
        public static ValidationIssue NoAttributeHasBeenConfiguredForTheDeduplicationKey()
        {
            var message_formatted = Globalization.ValidationIssue.NoAttributeHasBeenConfiguredForTheDeduplicationKey;
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-9FCD3E35", ResourceKey = "NoAttributeHasBeenConfiguredForTheDeduplicationKey", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAttributeHasBeenConfiguredForTheDeduplicationKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Parameterless factory for code Plugins-ValidationIssue-3875722B. It takes no input, so
        /// two calls under the same Culture return issues with identical field values.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3875722B", "3875722B", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAttributeHasBeenConfiguredForTheEmailAddress))]
        public static ValidationIssue NoAttributeHasBeenConfiguredForTheEmailAddress()
        {
            var message_formatted = Globalization.ValidationIssue.NoAttributeHasBeenConfiguredForTheEmailAddress;
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-3875722B", ResourceKey = "NoAttributeHasBeenConfiguredForTheEmailAddress", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAttributeHasBeenConfiguredForTheEmailAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Parameterless factory. The literal key on the invariant lookup must be kept identical to
        /// ResourceKey and to the property read for Message.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-861A310C", "861A310C", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAttributeHasBeenConfiguredForTheRequiredField))]
        public static ValidationIssue NoAttributeHasBeenConfiguredForTheRequiredField()
        {
            var message_formatted = Globalization.ValidationIssue.NoAttributeHasBeenConfiguredForTheRequiredField;
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-861A310C", ResourceKey = "NoAttributeHasBeenConfiguredForTheRequiredField", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAttributeHasBeenConfiguredForTheRequiredField", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Parameterless factory for code Plugins-ValidationIssue-DBE2A8C8. It follows the shared
        /// shape without any formatting step.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-DBE2A8C8", "DBE2A8C8", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAttributeHasBeenSetForRequiredDataFields))]
        public static ValidationIssue NoAttributeHasBeenSetForRequiredDataFields()
        {
            var message_formatted = Globalization.ValidationIssue.NoAttributeHasBeenSetForRequiredDataFields;
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-DBE2A8C8", ResourceKey = "NoAttributeHasBeenSetForRequiredDataFields", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAttributeHasBeenSetForRequiredDataFields", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Parameterless factory. The text is copied unformatted into Message, and into
        /// InvariantMessage only when the culture is not invariant.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-81DE18AE", "81DE18AE", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAttributesHaveBeenAddedToTheEUPIIExportTemplate))]
        public static ValidationIssue NoAttributesHaveBeenAddedToTheEUPIIExportTemplate()
        {
            var message_formatted = Globalization.ValidationIssue.NoAttributesHaveBeenAddedToTheEUPIIExportTemplate;
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-81DE18AE", ResourceKey = "NoAttributesHaveBeenAddedToTheEUPIIExportTemplate", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAttributesHaveBeenAddedToTheEUPIIExportTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        /// <summary>
        /// Last factory in the class, for code Plugins-ValidationIssue-84A533AE. It follows the
        /// same parameterless shape.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-84A533AE", "84A533AE", "Plugins", "ValidationIssue", nameof(Globalization.ValidationIssue.NoAttributesHaveBeenAddedToTheExportTemplate))]
        public static ValidationIssue NoAttributesHaveBeenAddedToTheExportTemplate()
        {
            var message_formatted = Globalization.ValidationIssue.NoAttributesHaveBeenAddedToTheExportTemplate;
            var issue = new ValidationIssue()
            {
                Message = message_formatted, ValidationCode = "Plugins-ValidationIssue-84A533AE", ResourceKey = "NoAttributesHaveBeenAddedToTheExportTemplate", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if(!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // As in every parameterless factory, InvariantMessage is left null if the
                // invariant resource lacks this key.
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoAttributesHaveBeenAddedToTheExportTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
    }
}
