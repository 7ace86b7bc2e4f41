/*
 * Builds plugin validation issues, one static factory per issue, each returning a new
 * ValidationIssue whose Message comes from the Globalization.ValidationIssue resources. Every
 * factory runs in the same order. It reads or formats the localized template, fills in the fixed
 * ValidationCode, ResourceKey, ResourceFileName and ResourceGroupName, and then adds an
 * InvariantMessage read from the same entry under the invariant culture, unless the helper reports
 * the resource class's Culture as the invariant UI culture. The only shared state any factory
 * reads is that static Culture, so changing it between calls changes the text of later issues.
 * Factories that take arg0 pass it through string.Format into both messages, and the rest use the
 * template as it stands.
 */
namespace PelneRex.Plugins.Validation
{
    using PelneRex.Shared.Validation;
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The attribute repeats the issue's identity for display lookup. Its first argument equals
        /// the ValidationCode set below, its second is that code without the
        /// "Plugins-ValidationIssue-" prefix, and its last three match ResourceGroupName,
        /// ResourceFileName and ResourceKey, so renaming an issue means changing both places.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1B329A2E", "1B329A2E", "Plugins", "ValidationIssue", "KeywordContainsIllegalCharacters")]
        public static ValidationIssue KeywordContainsIllegalCharacters()
        {
            // The resource property read here and the ResourceManager lookup further down name the
            // same entry, so Message carries the text for the resource class's culture and
            // InvariantMessage carries that entry's invariant-culture text.
            var message = Globalization.ValidationIssue.KeywordContainsIllegalCharacters;
            // A new instance is built on every call and nothing is cached, so a caller that
            // changes one returned issue does not affect any other issue.
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1B329A2E",
                ResourceKey = "KeywordContainsIllegalCharacters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // When the helper reports the resource culture as invariant, a second lookup would
            // only repeat Message, so InvariantMessage is not assigned here and keeps whatever
            // default the type gives it; consumers must allow for that.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // ResourceManager.GetString returns null when the key is absent, which would leave
                // InvariantMessage null, so this literal key has to match the property name read
                // at the top of the method exactly.
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("KeywordContainsIllegalCharacters", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The issue is returned without being checked, because every field was set from
            // constants or resources and this factory has no input to validate.
            return validationIssue;
        }
        /// <summary>
        /// The 20 exists only in the method name and the resource key. This factory takes no
        /// argument and checks no length, so the limit the message states and the limit the caller
        /// enforces have to be kept in step by hand.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6151B1E9", "6151B1E9", "Plugins", "ValidationIssue", "KeywordMustBeNoMoreThan20CharactersInLength")]
        public static ValidationIssue KeywordMustBeNoMoreThan20CharactersInLength()
        {
            var message = Globalization.ValidationIssue.KeywordMustBeNoMoreThan20CharactersInLength;
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6151B1E9",
                ResourceKey = "KeywordMustBeNoMoreThan20CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // This is the same invariant lookup as in the other factories. Only the key string
                // differs, and it must stay identical to the property read when Message was built.
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("KeywordMustBeNoMoreThan20CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        /// <summary>
        /// Like the 20-character keyword issue, this one fixes its number (100) in the key and
        /// takes no argument, so its text cannot report the length that actually failed.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C6F60E7A", "C6F60E7A", "Plugins", "ValidationIssue", "KeywordShouldBeNoMoreThan100InLength")]
        public static ValidationIssue KeywordShouldBeNoMoreThan100InLength()
        {
            var message = Globalization.ValidationIssue.KeywordShouldBeNoMoreThan100InLength;
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C6F60E7A",
                ResourceKey = "KeywordShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("KeywordShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        /// <summary>
        /// arg0 is typed object, so any value is accepted and value types are boxed. string.Format
        /// renders it with ToString, and a null arg0 becomes an empty string rather than an error.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7BC5D719", "7BC5D719", "Plugins", "ValidationIssue", "KissmetricsMetricIsReferencedMoreThanOnce")]
        public static ValidationIssue KissmetricsMetricIsReferencedMoreThanOnce(object arg0)
        {
            // The message is formatted before the object is built. If the template holds {0} and
            // arg0 is "visits", that spot reads visits. A template containing {1} or higher would
            // throw FormatException, because only one argument is supplied.
            var message = string.Format(Globalization.ValidationIssue.KissmetricsMetricIsReferencedMoreThanOnce, arg0);
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7BC5D719",
                ResourceKey = "KissmetricsMetricIsReferencedMoreThanOnce",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The invariant template is formatted with the same arg0. string.Format gets no
                // format provider, so arg0 is still rendered with the current thread culture and
                // only the template text is invariant. If GetString returns null here,
                // string.Format throws ArgumentNullException, whereas a factory without arguments
                // would just store null.
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("KissmetricsMetricIsReferencedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        /// <summary>
        /// Unlike the keyword limits above, this limit is not in the name. It arrives as arg0, so
        /// passing 256 puts 256 at the {0} spot of both messages, if the template has one.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-738632E2", "738632E2", "Plugins", "ValidationIssue", "KmsEncryptionKeyCanBeNoMoreThanCharactersInLength")]
        public static ValidationIssue KmsEncryptionKeyCanBeNoMoreThanCharactersInLength(object arg0)
        {
            var message = string.Format(Globalization.ValidationIssue.KmsEncryptionKeyCanBeNoMoreThanCharactersInLength, arg0);
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-738632E2",
                ResourceKey = "KmsEncryptionKeyCanBeNoMoreThanCharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("KmsEncryptionKeyCanBeNoMoreThanCharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        /// <summary>
        /// This code is shorter than the eight-character codes around it, so anything that splits
        /// or parses these codes must not assume a fixed width.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-79F3E34", "79F3E34", "Plugins", "ValidationIssue", "LayoutIsMissing")]
        public static ValidationIssue LayoutIsMissing()
        {
            // This is a plain lookup with no formatting, so braces in the stored text are shown
            // literally and cannot throw a FormatException.
            var message = Globalization.ValidationIssue.LayoutIsMissing;
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-79F3E34",
                ResourceKey = "LayoutIsMissing",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("LayoutIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-7519D813", "7519D813", "Plugins", "ValidationIssue", "LeadStatusBeenProvided")]
        public static ValidationIssue LeadStatusBeenProvided()
        {
            // No argument is taken, so the message carries no detail about which item triggered
            // the issue.
            var message = Globalization.ValidationIssue.LeadStatusBeenProvided;
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7519D813",
                ResourceKey = "LeadStatusBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("LeadStatusBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-1E3E0597", "1E3E0597", "Plugins", "ValidationIssue", "LeastOneURLParameterAttributeIsMissing")]
        public static ValidationIssue LeastOneURLParameterAttributeIsMissing()
        {
            // The resource key is used exactly as written. The identifiers must match the resource
            // entry, not a reworded form of the method name.
            var message = Globalization.ValidationIssue.LeastOneURLParameterAttributeIsMissing;
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1E3E0597",
                ResourceKey = "LeastOneURLParameterAttributeIsMissing",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("LeastOneURLParameterAttributeIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        /// <summary>
        /// This factory and the image URL, link URL, picture URL, title and tooltip factories below
        /// all state the same 1000 limit, yet each has its own code and key, so changing that limit
        /// means editing six resource entries rather than one value.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BFB2666C", "BFB2666C", "Plugins", "ValidationIssue", "LengthOfTheDescriptionExceeds1000Characters")]
        public static ValidationIssue LengthOfTheDescriptionExceeds1000Characters()
        {
            var message = Globalization.ValidationIssue.LengthOfTheDescriptionExceeds1000Characters;
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-BFB2666C",
                ResourceKey = "LengthOfTheDescriptionExceeds1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("LengthOfTheDescriptionExceeds1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-830A5132", "830A5132", "Plugins", "ValidationIssue", "LengthOfTheFacebookPageNameExceeds100Characters")]
        public static ValidationIssue LengthOfTheFacebookPageNameExceeds100Characters()
        {
            // This is the one 100-character limit in the run of 1000-character issues around it.
            // As with the others, the number is only in the key and message, and no length is
            // measured here.
            var message = Globalization.ValidationIssue.LengthOfTheFacebookPageNameExceeds100Characters;
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-830A5132",
                ResourceKey = "LengthOfTheFacebookPageNameExceeds100Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("LengthOfTheFacebookPageNameExceeds100Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-F222F248", "F222F248", "Plugins", "ValidationIssue", "LengthOfTheImageURLExceeds1000Characters")]
        public static ValidationIssue LengthOfTheImageURLExceeds1000Characters()
        {
            // Each of these length issues keeps a distinct ValidationCode, so callers can tell an
            // image URL failure from a link URL failure by code alone, without comparing message
            // text.
            var message = Globalization.ValidationIssue.LengthOfTheImageURLExceeds1000Characters;
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F222F248",
                ResourceKey = "LengthOfTheImageURLExceeds1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("LengthOfTheImageURLExceeds1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-975F1F05", "975F1F05", "Plugins", "ValidationIssue", "LengthOfTheLinkURLExceeds1000Characters")]
        public static ValidationIssue LengthOfTheLinkURLExceeds1000Characters()
        {
            var message = Globalization.ValidationIssue.LengthOfTheLinkURLExceeds1000Characters;
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-975F1F05",
                ResourceKey = "LengthOfTheLinkURLExceeds1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("LengthOfTheLinkURLExceeds1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        /// <summary>
        /// Like the layout issue, this code is shorter than eight characters. The attribute's
        /// second argument repeats it exactly, so both strings have to be edited together.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-954171", "954171", "Plugins", "ValidationIssue", "LengthOfThePictureURLExceeds1000Characters")]
        public static ValidationIssue LengthOfThePictureURLExceeds1000Characters()
        {
            var message = Globalization.ValidationIssue.LengthOfThePictureURLExceeds1000Characters;
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-954171",
                ResourceKey = "LengthOfThePictureURLExceeds1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("LengthOfThePictureURLExceeds1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-D4D86094", "D4D86094", "Plugins", "ValidationIssue", "LengthOfTheTitleExceeds1000Characters")]
        public static ValidationIssue LengthOfTheTitleExceeds1000Characters()
        {
            // The title issue takes no argument, so the message cannot include the offending title
            // or its measured length.
            var message = Globalization.ValidationIssue.LengthOfTheTitleExceeds1000Characters;
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D4D86094",
                ResourceKey = "LengthOfTheTitleExceeds1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("LengthOfTheTitleExceeds1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-B79D1427", "B79D1427", "Plugins", "ValidationIssue", "LengthOfTheTooltipExceeds1000Characters")]
        public static ValidationIssue LengthOfTheTooltipExceeds1000Characters()
        {
            // Message is read from the resource class's culture at call time, so an issue built
            // before the static Culture changes keeps the older language.
            var message = Globalization.ValidationIssue.LengthOfTheTooltipExceeds1000Characters;
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B79D1427",
                ResourceKey = "LengthOfTheTooltipExceeds1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("LengthOfTheTooltipExceeds1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-6F655617", "6F655617", "Plugins", "ValidationIssue", "LifetimeBudgetIsSmall")]
        public static ValidationIssue LifetimeBudgetIsSmall(object arg0)
        {
            // A budget passed as a decimal such as 12.5 is rendered by string.Format with the
            // current culture's decimal separator, giving 12,5 under a culture that uses commas,
            // in both Message and InvariantMessage.
            var message = string.Format(Globalization.ValidationIssue.LifetimeBudgetIsSmall, arg0);
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6F655617",
                ResourceKey = "LifetimeBudgetIsSmall",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The invariant text is rebuilt from the invariant template rather than copied
                // from Message, so the two can differ in wording while they share the same
                // inserted arg0.
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("LifetimeBudgetIsSmall", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-F4301338", "F4301338", "Plugins", "ValidationIssue", "LinkAddressIsNotWellFormed")]
        public static ValidationIssue LinkAddressIsNotWellFormed(object arg0)
        {
            // This differs from the no-argument URL-not-well-formed factory further down by taking
            // arg0, so its template can quote the offending address at {0}.
            var message = string.Format(Globalization.ValidationIssue.LinkAddressIsNotWellFormed, arg0);
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F4301338",
                ResourceKey = "LinkAddressIsNotWellFormed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("LinkAddressIsNotWellFormed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-E7C04F12", "E7C04F12", "Plugins", "ValidationIssue", "LinkAddressMustBeNoMoreThan1000Characters")]
        public static ValidationIssue LinkAddressMustBeNoMoreThan1000Characters(object arg0)
        {
            // The 1000 is fixed in the key, yet arg0 is still inserted. What arg0 shows depends on
            // where the template places {0}, which this code does not define.
            var message = string.Format(Globalization.ValidationIssue.LinkAddressMustBeNoMoreThan1000Characters, arg0);
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E7C04F12",
                ResourceKey = "LinkAddressMustBeNoMoreThan1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("LinkAddressMustBeNoMoreThan1000Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-5870B469", "5870B469", "Plugins", "ValidationIssue", "LinkCaptionMustBeNoMoreThan200Characters")]
        public static ValidationIssue LinkCaptionMustBeNoMoreThan200Characters(object arg0)
        {
            // Caption, description and link name below all take arg0 and format it into both
            // messages in the same way. Only the numbers in their keys (200, 420, 200) differ.
            var message = string.Format(Globalization.ValidationIssue.LinkCaptionMustBeNoMoreThan200Characters, arg0);
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5870B469",
                ResourceKey = "LinkCaptionMustBeNoMoreThan200Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("LinkCaptionMustBeNoMoreThan200Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-B80EC205", "B80EC205", "Plugins", "ValidationIssue", "LinkDescriptionMustBeNoMoreThan420Characters")]
        public static ValidationIssue LinkDescriptionMustBeNoMoreThan420Characters(object arg0)
        {
            // With arg0 set to 500 and a template reading "{0} characters", Message becomes "500
            // characters". A null arg0 gives " characters", because null formats as empty.
            var message = string.Format(Globalization.ValidationIssue.LinkDescriptionMustBeNoMoreThan420Characters, arg0);
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B80EC205",
                ResourceKey = "LinkDescriptionMustBeNoMoreThan420Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("LinkDescriptionMustBeNoMoreThan420Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-C65A7CE0", "C65A7CE0", "Plugins", "ValidationIssue", "LinkedInChannelIsWaitingForTheAuthorizationPin")]
        public static ValidationIssue LinkedInChannelIsWaitingForTheAuthorizationPin()
        {
            // This channel authorization issue and the next one take no argument, and each call
            // returns an independent object with its own code, so reporting both produces two
            // separate issues.
            var message = Globalization.ValidationIssue.LinkedInChannelIsWaitingForTheAuthorizationPin;
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C65A7CE0",
                ResourceKey = "LinkedInChannelIsWaitingForTheAuthorizationPin",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("LinkedInChannelIsWaitingForTheAuthorizationPin", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-941CC609", "941CC609", "Plugins", "ValidationIssue", "LinkedInChannelRequiresAuthorizationToAccessALinkedInAccount")]
        public static ValidationIssue LinkedInChannelRequiresAuthorizationToAccessALinkedInAccount()
        {
            // This is built exactly like the waiting-for-PIN issue above. Only the key and code
            // change, so the two can be told apart by ValidationCode.
            var message = Globalization.ValidationIssue.LinkedInChannelRequiresAuthorizationToAccessALinkedInAccount;
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-941CC609",
                ResourceKey = "LinkedInChannelRequiresAuthorizationToAccessALinkedInAccount",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("LinkedInChannelRequiresAuthorizationToAccessALinkedInAccount", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-441B6346", "441B6346", "Plugins", "ValidationIssue", "LinkNameMustBeNoMoreThan200Characters")]
        public static ValidationIssue LinkNameMustBeNoMoreThan200Characters(object arg0)
        {
            // This is the same single-argument formatting as the caption factory, with a separate
            // code and key, so caption and name failures stay distinguishable even though both
            // state 200.
            var message = string.Format(Globalization.ValidationIssue.LinkNameMustBeNoMoreThan200Characters, arg0);
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-441B6346",
                ResourceKey = "LinkNameMustBeNoMoreThan200Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("LinkNameMustBeNoMoreThan200Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-59202515", "59202515", "Plugins", "ValidationIssue", "LinkURLIsNotWellFormed")]
        public static ValidationIssue LinkURLIsNotWellFormed()
        {
            // This is the no-argument counterpart to the address factory above, so its message
            // cannot name the URL that failed to parse.
            var message = Globalization.ValidationIssue.LinkURLIsNotWellFormed;
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-59202515",
                ResourceKey = "LinkURLIsNotWellFormed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("LinkURLIsNotWellFormed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-D39F7F6D", "D39F7F6D", "Plugins", "ValidationIssue", "LoginPermissionListContainsDuplicates")]
        public static ValidationIssue LoginPermissionListContainsDuplicates()
        {
            // The issue only reports that duplicates exist. No list is inspected here, so finding
            // the repeated entries is left to the caller.
            var message = Globalization.ValidationIssue.LoginPermissionListContainsDuplicates;
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D39F7F6D",
                ResourceKey = "LoginPermissionListContainsDuplicates",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("LoginPermissionListContainsDuplicates", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-35C227FC", "35C227FC", "Plugins", "ValidationIssue", "LongAccountName")]
        public static ValidationIssue LongAccountName()
        {
            // Method name, resource property and ResourceKey all use the same identifier, the
            // pattern every factory here follows, so searching for one name finds all three uses.
            var message = Globalization.ValidationIssue.LongAccountName;
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-35C227FC",
                ResourceKey = "LongAccountName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // This is the final invariant lookup. Like every other factory, it runs only when
                // the resource culture is not reported as invariant.
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("LongAccountName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }
    }
}
