/*
 * Builds localized ValidationIssue objects for the Plugins group, one static factory per message
 * key, inside a partial static class. Each factory reads its text from the
 * Globalization.ValidationIssue resource class. Where the method takes an argument, it formats
 * that argument into the text. It then stamps the issue with a fixed validation code and with the
 * resource key, file name and group that locate the text. When that resource class's Culture is
 * not the invariant UI culture, the factory also fetches the same key from the invariant
 * resources, so the issue carries both a localized text and an invariant copy. The
 * ValidationIssueDisplay attribute on each factory repeats the code and resource coordinates, so
 * the attribute and the object initializer must be edited together. No state is shared between
 * calls, and each call returns a new issue.
 */
namespace PelneRex.Plugins.Validation
{
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;

    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The attribute's first argument equals the ValidationCode set below, and its second is
        /// the part of that code after "Plugins-ValidationIssue-". Its last three arguments match
        /// ResourceGroupName, ResourceFileName and ResourceKey. Renaming the resource key or
        /// changing the code therefore means changing the attribute and the initializer together.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B42FF279", "B42FF279", "Plugins", "ValidationIssue", "ThisChannelWasNotProperlySavedAndAuthorizedReauthorizeTheChannelAndTryAgain")]
        public static ValidationIssue ThisChannelWasNotProperlySavedAndAuthorizedReauthorizeTheChannelAndTryAgain()
        {
            // This factory takes no arguments, so the resource text is used exactly as stored,
            // without string.Format. A literal brace in this text is not treated as a placeholder
            // and reaches Message unchanged.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ThisChannelWasNotProperlySavedAndAuthorizedReauthorizeTheChannelAndTryAgain;
            // ResourceKey must name the same entry that the property above reads, because the
            // invariant lookup below finds its text by this key string. If the two disagreed,
            // Message and InvariantMessage would carry different texts.
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B42FF279",
                ResourceKey = "ThisChannelWasNotProperlySavedAndAuthorizedReauthorizeTheChannelAndTryAgain",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The invariant copy is fetched only when the resource class's Culture is not the
            // invariant UI culture. Under the invariant culture, Message already holds the
            // invariant text, so InvariantMessage is left unset in that case.
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Passing CultureInfo.InvariantCulture to GetString reads the neutral resources,
                // whatever culture the resource class is set to. The string key must match the
                // property name used above, letter for letter.
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ThisChannelWasNotProperlySavedAndAuthorizedReauthorizeTheChannelAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            // A new issue object is built on every call, so a caller can change the returned issue
            // without affecting the result of any other call.
            return issue;
        }

        /// <summary>
        /// This is the first factory in the file that takes a value. Its arg0 is substituted into
        /// the resource template, so the resulting message can name the item it concerns.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B6974C20", "B6974C20", "Plugins", "ValidationIssue", "ThumbnailImageForVideoIsRequired")]
        public static ValidationIssue ThumbnailImageForVideoIsRequired(object arg0)
        {
            // arg0 fills the {0} placeholder of the localized template. For a template such as
            // "{0} needs a thumbnail" and arg0 = "clip1", Message becomes "clip1 needs a
            // thumbnail". A null arg0 is written as an empty string. A template that refers to {1}
            // or any higher index makes string.Format throw FormatException, because only one
            // argument is supplied.
            string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ThumbnailImageForVideoIsRequired, arg0);
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B6974C20",
                ResourceKey = "ThumbnailImageForVideoIsRequired",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the invariant template, so both messages name
                // the same value. If GetString returns null because the key is missing from the
                // neutral resources, string.Format throws ArgumentNullException here, not when the
                // issue is later read.
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ThumbnailImageForVideoIsRequired", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Nothing in this factory measures a length. arg0 only supplies text for the message, so
        /// the ten-character rule must be checked wherever this factory is called.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B23E2DFC", "B23E2DFC", "Plugins", "ValidationIssue", "TipMustBeMoreThan10Characters")]
        public static ValidationIssue TipMustBeMoreThan10Characters(object arg0)
        {
            // string.Format is called without a format provider, so arg0 is formatted with the
            // current culture. For example, a numeric arg0 of 10.5 may appear as "10,5" under a
            // culture that uses a comma as its decimal separator.
            string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.TipMustBeMoreThan10Characters, arg0);
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B23E2DFC",
                ResourceKey = "TipMustBeMoreThan10Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant template is also formatted without a provider. A culture-dependent
                // arg0, such as a number or a date, therefore follows the current culture even
                // inside InvariantMessage.
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("TipMustBeMoreThan10Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// This factory mirrors the ten-character factory above, with a different code and key. A
        /// caller can distinguish the lower and upper limits by ValidationCode without parsing
        /// Message.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2C8775D0", "2C8775D0", "Plugins", "ValidationIssue", "TipMustBeNoMoreThan200Characters")]
        public static ValidationIssue TipMustBeNoMoreThan200Characters(object arg0)
        {
            // arg0 is typed object, so any value is accepted. Its text comes from IFormattable
            // formatting when arg0 supports it, and from ToString otherwise.
            string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.TipMustBeNoMoreThan200Characters, arg0);
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2C8775D0",
                ResourceKey = "TipMustBeNoMoreThan200Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // arg0 is formatted a second time here. A value whose ToString result changes
                // between calls could therefore produce different text in Message and in
                // InvariantMessage.
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("TipMustBeNoMoreThan200Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// This factory only reports the problem. Finding the angled brackets in the title is left
        /// to the code that calls it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D1F26D12", "D1F26D12", "Plugins", "ValidationIssue", "TitleOfVideoSForUploadDoesNotAllowAngledBrackets")]
        public static ValidationIssue TitleOfVideoSForUploadDoesNotAllowAngledBrackets(object arg0)
        {
            // arg0 is inserted as given: nothing here escapes, trims or strips its characters. Any
            // brackets that arg0 contains appear verbatim in Message.
            string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.TitleOfVideoSForUploadDoesNotAllowAngledBrackets, arg0);
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D1F26D12",
                ResourceKey = "TitleOfVideoSForUploadDoesNotAllowAngledBrackets",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This line uses the same key string as ResourceKey above, so the invariant text
                // and the localized text come from the same resource entry.
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("TitleOfVideoSForUploadDoesNotAllowAngledBrackets", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// Like the bracket factory above, this takes one value for its message. The two factories
        /// differ only in their key and code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-51EA7750", "51EA7750", "Plugins", "ValidationIssue", "TitleOfVideoSForUploadIsRequired")]
        public static ValidationIssue TitleOfVideoSForUploadIsRequired(object arg0)
        {
            // With a null or empty arg0, the placeholder expands to nothing. For a template "{0}:
            // title required", the message would then begin with the colon.
            string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.TitleOfVideoSForUploadIsRequired, arg0);
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-51EA7750",
                ResourceKey = "TitleOfVideoSForUploadIsRequired",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("TitleOfVideoSForUploadIsRequired", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// No value is passed in, so the message cannot name the tolerance that was rejected.
        /// Parsing the tolerance and comparing it with zero happen outside this method.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A0005D4E", "A0005D4E", "Plugins", "ValidationIssue", "ToleranceShouldBeDecimalNumberGreaterThanZero")]
        public static ValidationIssue ToleranceShouldBeDecimalNumberGreaterThanZero()
        {
            // The resource property is read directly, so Message always equals the stored
            // localized text for this key.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ToleranceShouldBeDecimalNumberGreaterThanZero;
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A0005D4E",
                ResourceKey = "ToleranceShouldBeDecimalNumberGreaterThanZero",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ToleranceShouldBeDecimalNumberGreaterThanZero", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This factory and the push-notification factory that follows it share a pattern but have
        /// separate codes and keys. Callers can therefore tell the email case from the push case by
        /// ValidationCode alone.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AE259E32", "AE259E32", "Plugins", "ValidationIssue", "TotalNumberOfAttributesUsedInEmailOfferExceedsTheNumberOfDatabaseEntityFieldsConfigured")]
        public static ValidationIssue TotalNumberOfAttributesUsedInEmailOfferExceedsTheNumberOfDatabaseEntityFieldsConfigured()
        {
            // The attribute count is not passed in, so the message text cannot report how many
            // fields were exceeded or by how much.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.TotalNumberOfAttributesUsedInEmailOfferExceedsTheNumberOfDatabaseEntityFieldsConfigured;
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-AE259E32",
                ResourceKey = "TotalNumberOfAttributesUsedInEmailOfferExceedsTheNumberOfDatabaseEntityFieldsConfigured",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("TotalNumberOfAttributesUsedInEmailOfferExceedsTheNumberOfDatabaseEntityFieldsConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This is the push-notification counterpart of the email factory above. Apart from its
        /// code and key, its body is the same.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7008E225", "7008E225", "Plugins", "ValidationIssue", "TotalNumberOfAttributesUsedInPushNotificationOfferExceedsTheNumberOfDatabaseEntityFieldsConfigured")]
        public static ValidationIssue TotalNumberOfAttributesUsedInPushNotificationOfferExceedsTheNumberOfDatabaseEntityFieldsConfigured()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.TotalNumberOfAttributesUsedInPushNotificationOfferExceedsTheNumberOfDatabaseEntityFieldsConfigured;
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7008E225",
                ResourceKey = "TotalNumberOfAttributesUsedInPushNotificationOfferExceedsTheNumberOfDatabaseEntityFieldsConfigured",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("TotalNumberOfAttributesUsedInPushNotificationOfferExceedsTheNumberOfDatabaseEntityFieldsConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The suffix of this code has seven characters, not the eight used by most entries in this
        /// file. Copy it exactly as written, not padded, because the attribute and ValidationCode
        /// use the same seven-character form.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-84ECBE3", "84ECBE3", "Plugins", "ValidationIssue", "TrackingAPIKeyShouldBeNoMoreThan50InLength")]
        public static ValidationIssue TrackingAPIKeyShouldBeNoMoreThan50InLength()
        {
            // The limit of 50 appears only in the resource name and text. No length is compared in
            // this method.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.TrackingAPIKeyShouldBeNoMoreThan50InLength;
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-84ECBE3",
                ResourceKey = "TrackingAPIKeyShouldBeNoMoreThan50InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("TrackingAPIKeyShouldBeNoMoreThan50InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This factory pairs with the "Single" factory below. The two keys differ only in "Batch"
        /// and "Single", so a change to one entry needs the matching edit in the other if both
        /// should stay alike.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-ABD4F0DE", "ABD4F0DE", "Plugins", "ValidationIssue", "TriggeredSendDefinitionKeyBatchShouldBeNoMoreThan100InLength")]
        public static ValidationIssue TriggeredSendDefinitionKeyBatchShouldBeNoMoreThan100InLength()
        {
            // The message is parameterless, so it does not say how long the rejected key actually
            // was.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.TriggeredSendDefinitionKeyBatchShouldBeNoMoreThan100InLength;
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-ABD4F0DE",
                ResourceKey = "TriggeredSendDefinitionKeyBatchShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("TriggeredSendDefinitionKeyBatchShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This is the "Single" counterpart of the batch factory above. Its code and key are the
        /// only differences between the two.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F735152C", "F735152C", "Plugins", "ValidationIssue", "TriggeredSendDefinitionKeySingleShouldBeNoMoreThan100InLength")]
        public static ValidationIssue TriggeredSendDefinitionKeySingleShouldBeNoMoreThan100InLength()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.TriggeredSendDefinitionKeySingleShouldBeNoMoreThan100InLength;
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F735152C",
                ResourceKey = "TriggeredSendDefinitionKeySingleShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("TriggeredSendDefinitionKeySingleShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Parsing the URL is not done here. This factory only produces the issue to report once
        /// some other code has judged the URL malformed.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-36D7FCC6", "36D7FCC6", "Plugins", "ValidationIssue", "TweetURLIsNotWellFormed")]
        public static ValidationIssue TweetURLIsNotWellFormed()
        {
            // Because there is no formatting step, the URL itself is not included in the message.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.TweetURLIsNotWellFormed;
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-36D7FCC6",
                ResourceKey = "TweetURLIsNotWellFormed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("TweetURLIsNotWellFormed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// No character count or limit is passed in, so the maximum shown to the user is whatever
        /// the resource text states.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B7953D28", "B7953D28", "Plugins", "ValidationIssue", "TwilioNotificationExceedsMaxCharacters")]
        public static ValidationIssue TwilioNotificationExceedsMaxCharacters()
        {
            // Changing the limit in the resource text changes only the message. Any check that
            // uses the limit lies outside this method.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.TwilioNotificationExceedsMaxCharacters;
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B7953D28",
                ResourceKey = "TwilioNotificationExceedsMaxCharacters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("TwilioNotificationExceedsMaxCharacters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This factory and the authorization factory below describe two separate states of the
        /// channel, each with its own code. Callers can therefore react to the waiting-for-PIN case
        /// on its own.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A01C95A2", "A01C95A2", "Plugins", "ValidationIssue", "TwitterChannelIsWaitingForAuthorizationPin")]
        public static ValidationIssue TwitterChannelIsWaitingForAuthorizationPin()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.TwitterChannelIsWaitingForAuthorizationPin;
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A01C95A2",
                ResourceKey = "TwitterChannelIsWaitingForAuthorizationPin",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("TwitterChannelIsWaitingForAuthorizationPin", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This factory covers the case where authorization is still required. The entry above
        /// covers the case where a PIN is being awaited.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6BEBDD78", "6BEBDD78", "Plugins", "ValidationIssue", "TwitterChannelRequiresAuthorizationToAccessTwitterAccount")]
        public static ValidationIssue TwitterChannelRequiresAuthorizationToAccessTwitterAccount()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.TwitterChannelRequiresAuthorizationToAccessTwitterAccount;
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6BEBDD78",
                ResourceKey = "TwitterChannelRequiresAuthorizationToAccessTwitterAccount",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("TwitterChannelRequiresAuthorizationToAccessTwitterAccount", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This factory and the 280-character factory below have the same shape. The caller chooses
        /// which one to raise; this method holds no limit of its own.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E27FF57", "E27FF57", "Plugins", "ValidationIssue", "TwitterPostExceeds140Characters")]
        public static ValidationIssue TwitterPostExceeds140Characters(object arg0)
        {
            // arg0 fills the template's {0}. If the template has no placeholder, arg0 is ignored
            // and Message is the plain template text.
            string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.TwitterPostExceeds140Characters, arg0);
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E27FF57",
                ResourceKey = "TwitterPostExceeds140Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("TwitterPostExceeds140Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// This factory mirrors the 140-character factory above, under its own code and key. Both
        /// keys can exist side by side, so callers pick the one that fits their limit.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A798C6D2", "A798C6D2", "Plugins", "ValidationIssue", "TwitterPostExceeds280Characters")]
        public static ValidationIssue TwitterPostExceeds280Characters(object arg0)
        {
            string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.TwitterPostExceeds280Characters, arg0);
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A798C6D2",
                ResourceKey = "TwitterPostExceeds280Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // If arg0 is an array of objects passed as object, it is still treated as a single
                // argument here. The template then receives the array's own ToString text, not its
                // elements.
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("TwitterPostExceeds280Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// This factory is parameterless, so the issue says only that the age range could not be
        /// determined. It does not say which data triggered the issue.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F9248069", "F9248069", "Plugins", "ValidationIssue", "UnableToDetermineTheAgeRangeWhenUsingAPreHashedData")]
        public static ValidationIssue UnableToDetermineTheAgeRangeWhenUsingAPreHashedData()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UnableToDetermineTheAgeRangeWhenUsingAPreHashedData;
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F9248069",
                ResourceKey = "UnableToDetermineTheAgeRangeWhenUsingAPreHashedData",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UnableToDetermineTheAgeRangeWhenUsingAPreHashedData", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The key is the whole display text source, and the issue carries no value. An issue built
        /// here looks the same for every goal without a name.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3E5505C1", "3E5505C1", "Plugins", "ValidationIssue", "UnnamedGoal")]
        public static ValidationIssue UnnamedGoal()
        {
            // Message is the localized resource text, read directly from the resource property and
            // stored without changes.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UnnamedGoal;
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-3E5505C1",
                ResourceKey = "UnnamedGoal",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UnnamedGoal", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The limit of 1000 appears only in the resource name and text. Comparing the file name's
        /// length with it is done elsewhere.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AA95CD49", "AA95CD49", "Plugins", "ValidationIssue", "UnsubscribeFileNameShouldBeNoMoreThan1000InLength")]
        public static ValidationIssue UnsubscribeFileNameShouldBeNoMoreThan1000InLength()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UnsubscribeFileNameShouldBeNoMoreThan1000InLength;
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-AA95CD49",
                ResourceKey = "UnsubscribeFileNameShouldBeNoMoreThan1000InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UnsubscribeFileNameShouldBeNoMoreThan1000InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This follows the same shape as the other length-limit factories. Only the key and the
        /// eight-character code suffix set it apart.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-55E8698F", "55E8698F", "Plugins", "ValidationIssue", "UnsubscribersProgramExtractKeyShouldBeNoMoreThan100InLength")]
        public static ValidationIssue UnsubscribersProgramExtractKeyShouldBeNoMoreThan100InLength()
        {
            // The program extract key itself is not passed in, so it never appears in the message.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UnsubscribersProgramExtractKeyShouldBeNoMoreThan100InLength;
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-55E8698F",
                ResourceKey = "UnsubscribersProgramExtractKeyShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UnsubscribersProgramExtractKeyShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The "0" in this name is kept as written. arg0 fills the template's {0}, and that value
        /// becomes part of the message.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B4C31C24", "B4C31C24", "Plugins", "ValidationIssue", "Uploading0DataWithEmailAddressMayNotBeProcessed")]
        public static ValidationIssue Uploading0DataWithEmailAddressMayNotBeProcessed(object arg0)
        {
            // arg0 is formatted with the current culture. A non-string value therefore shows its
            // culture-specific text, and a null value leaves the placeholder empty.
            string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Uploading0DataWithEmailAddressMayNotBeProcessed, arg0);
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B4C31C24",
                ResourceKey = "Uploading0DataWithEmailAddressMayNotBeProcessed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The same arg0 goes into the invariant template, so both messages refer to the
                // same upload data value.
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("Uploading0DataWithEmailAddressMayNotBeProcessed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// This is the last factory here, and it follows the same pattern as the others. If the key
        /// is renamed, the attribute, ResourceKey and the GetString argument below must all change
        /// together.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B24FE448", "B24FE448", "Plugins", "ValidationIssue", "UploadReportEmailShouldBeNoMoreThan100InLength")]
        public static ValidationIssue UploadReportEmailShouldBeNoMoreThan100InLength()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.UploadReportEmailShouldBeNoMoreThan100InLength;
            ValidationIssue issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B24FE448",
                ResourceKey = "UploadReportEmailShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This lookup uses the literal key, not the property, so a resource renamed
                // without updating this string would cause GetString to return null for
                // InvariantMessage.
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("UploadReportEmailShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
    }
}
