/*
 * Builds localized validation results: each public static method produces one fresh
 * ValidationIssue for one fixed message, identified by a validation code, resource key, resource
 * file name and resource group name. Every method follows the same path. It reads the message text
 * from the generated resource class in its current culture, fills the identifying fields, and,
 * when that culture is not the invariant UI culture, also stores the invariant-culture text in
 * InvariantMessage. The only shared state is the static Culture and ResourceManager of the
 * resource class aliased as ValidationIssueResources. Methods that take arg0 insert that one
 * argument into both texts.
 */
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using System.Resources;
using ValidationIssue = PelneRex.Shared.Validation.ValidationIssue;
using ValidationIssueResources = PelneRex.Plugins.Validation.Globalization.ValidationIssue;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The attribute repeats the identifiers that the body writes into the issue. Its first
        /// argument equals ValidationCode, the second is the code's suffix after the last dash, the
        /// third is ResourceGroupName, the fourth is ResourceFileName and the fifth is ResourceKey.
        /// A change to one place must be made in the other, or the display metadata and the
        /// returned issue would describe different entries.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AB38EA57", "AB38EA57", "Plugins", "ValidationIssue", "TheCustomSuppressionTableNameTwilioSMSSuppressionIsSameWithTheSuppressionTableUsedForAllTwilioChannels")]
        public static ValidationIssue TheCustomSuppressionTableNameTwilioSMSSuppressionIsSameWithTheSuppressionTableUsedForAllTwilioChannels()
        {
            // Message uses the resource property read under whatever culture the resource class is
            // set to. No formatting is applied here, so any braces in this text stay literal.
            string message = ValidationIssueResources.TheCustomSuppressionTableNameTwilioSMSSuppressionIsSameWithTheSuppressionTableUsedForAllTwilioChannels;

            // A new instance is built on every call, so callers may change the returned issue
            // without affecting later calls. ResourceKey must spell the same key as the property
            // read above, because the invariant lookup below goes by this literal string, not by
            // the property.
            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-AB38EA57",
                ResourceKey = "TheCustomSuppressionTableNameTwilioSMSSuppressionIsSameWithTheSuppressionTableUsedForAllTwilioChannels",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            // The invariant copy is only needed when the current text may be a translation. When
            // the culture is already the invariant UI culture, Message already holds the invariant
            // text, so InvariantMessage is left unset rather than filled with the same string
            // twice.
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                // The same ResourceManager that backs the resource properties is used, so the
                // invariant lookup searches the same resource set as Message did.
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                // Passing CultureInfo.InvariantCulture makes ResourceManager return the
                // neutral-resource text for this key whatever the current culture is. GetString
                // returns null when the key is not found, so a mistyped literal would silently
                // leave InvariantMessage null.
                validationIssue.InvariantMessage = resourceManager.GetString("TheCustomSuppressionTableNameTwilioSMSSuppressionIsSameWithTheSuppressionTableUsedForAllTwilioChannels", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The issue goes back fully populated; nothing here records or caches it.
            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-5E109145", "5E109145", "Plugins", "ValidationIssue", "TheDomainLength")]
        public static ValidationIssue TheDomainLength()
        {
            // Same pattern as above with no placeholder: the resource text becomes Message
            // verbatim, with no argument substitution.
            string message = ValidationIssueResources.TheDomainLength;

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5E109145",
                ResourceKey = "TheDomainLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            // For example, under a translated culture, Message holds the translated text and
            // InvariantMessage holds the neutral one. Under the invariant UI culture, only Message
            // is set.
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                validationIssue.InvariantMessage = resourceManager.GetString("TheDomainLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-E6F08D7B", "E6F08D7B", "Plugins", "ValidationIssue", "TheEUPIIExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel")]
        public static ValidationIssue TheEUPIIExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel()
        {
            // This text, like the other argument-free ones, is taken as is. A format item such as
            // {0} inside it would appear literally in Message.
            string message = ValidationIssueResources.TheEUPIIExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel;

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E6F08D7B",
                ResourceKey = "TheEUPIIExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            // The culture check reads the static Culture each call, so changing it between calls
            // changes which fields later issues receive.
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                validationIssue.InvariantMessage = resourceManager.GetString("TheEUPIIExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-8E404E85", "8E404E85", "Plugins", "ValidationIssue", "TheEUPIIExportTemplateSHeaderRowValue0IsNotSupported")]
        public static ValidationIssue TheEUPIIExportTemplateSHeaderRowValue0IsNotSupported(object arg0)
        {
            // string.Format fills the {0} item with arg0 using the current culture's formatting. A
            // null arg0 is inserted as an empty string. A format item numbered {1} or higher in
            // the resource text would make string.Format throw FormatException, since only one
            // argument is supplied.
            string message = string.Format(ValidationIssueResources.TheEUPIIExportTemplateSHeaderRowValue0IsNotSupported, arg0);

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8E404E85",
                ResourceKey = "TheEUPIIExportTemplateSHeaderRowValue0IsNotSupported",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                // The format string is the invariant text, but arg0 is still formatted with the
                // current culture, because no format provider is passed. For example, arg0 = 1.5
                // under de-DE renders as "1,5" in both Message and InvariantMessage. If GetString
                // returned null for this key, string.Format would throw ArgumentNullException
                // instead of leaving the field null.
                validationIssue.InvariantMessage = string.Format(resourceManager.GetString("TheEUPIIExportTemplateSHeaderRowValue0IsNotSupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            // Callers receive both texts built from the same arg0 value, so the two messages
            // differ only in wording, never in the inserted value.
            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-1F70C0FC", "1F70C0FC", "Plugins", "ValidationIssue", "TheEUPIIExportTemplateSHeaderRowValuesMustContainTheValue")]
        public static ValidationIssue TheEUPIIExportTemplateSHeaderRowValuesMustContainTheValue(object arg0)
        {
            // Same single-argument formatting as the previous method. arg0 is typed object, so
            // value types are boxed and formatted through their ToString under the current
            // culture.
            string message = string.Format(ValidationIssueResources.TheEUPIIExportTemplateSHeaderRowValuesMustContainTheValue, arg0);

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1F70C0FC",
                ResourceKey = "TheEUPIIExportTemplateSHeaderRowValuesMustContainTheValue",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                // Here the invariant text is formatted with the same arg0 object, so both messages
                // show the same inserted value.
                validationIssue.InvariantMessage = string.Format(resourceManager.GetString("TheEUPIIExportTemplateSHeaderRowValuesMustContainTheValue", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-D70CC806", "D70CC806", "Plugins", "ValidationIssue", "TheExportTemplateCanOnlyUseDelimitedFormat")]
        public static ValidationIssue TheExportTemplateCanOnlyUseDelimitedFormat()
        {
            // The argument-free pattern again: the property value is stored directly as Message.
            string message = ValidationIssueResources.TheExportTemplateCanOnlyUseDelimitedFormat;

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D70CC806",
                ResourceKey = "TheExportTemplateCanOnlyUseDelimitedFormat",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                validationIssue.InvariantMessage = resourceManager.GetString("TheExportTemplateCanOnlyUseDelimitedFormat", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-4B1856ED", "4B1856ED", "Plugins", "ValidationIssue", "TheExportTemplateSHeaderRowValue0IsNotSupported")]
        public static ValidationIssue TheExportTemplateSHeaderRowValue0IsNotSupported(object arg0)
        {
            // Like the other single-argument factories, arg0 is substituted once into the
            // current-culture text. The invariant text gets its own separate formatting call
            // below.
            string message = string.Format(ValidationIssueResources.TheExportTemplateSHeaderRowValue0IsNotSupported, arg0);

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4B1856ED",
                ResourceKey = "TheExportTemplateSHeaderRowValue0IsNotSupported",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                validationIssue.InvariantMessage = string.Format(resourceManager.GetString("TheExportTemplateSHeaderRowValue0IsNotSupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-6A56EFCE", "6A56EFCE", "Plugins", "ValidationIssue", "TheExportTemplateSHeaderRowValuesMustContainTheValue")]
        public static ValidationIssue TheExportTemplateSHeaderRowValuesMustContainTheValue(object arg0)
        {
            // arg0 fills placeholder {0}; a resource text with no placeholder would simply ignore
            // it, since string.Format allows unused arguments.
            string message = string.Format(ValidationIssueResources.TheExportTemplateSHeaderRowValuesMustContainTheValue, arg0);

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6A56EFCE",
                ResourceKey = "TheExportTemplateSHeaderRowValuesMustContainTheValue",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                validationIssue.InvariantMessage = string.Format(resourceManager.GetString("TheExportTemplateSHeaderRowValuesMustContainTheValue", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-6066EE3A", "6066EE3A", "Plugins", "ValidationIssue", "TheFileImportTimeoutShouldBeMoreThamZero")]
        public static ValidationIssue TheFileImportTimeoutShouldBeMoreThamZero()
        {
            // The resource key here is used exactly as spelled in the method name, the property
            // name and the literals below, and all three must stay identical.
            string message = ValidationIssueResources.TheFileImportTimeoutShouldBeMoreThamZero;

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6066EE3A",
                ResourceKey = "TheFileImportTimeoutShouldBeMoreThamZero",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                // Same invariant lookup; the key literal matches the ResourceKey set above
                // character for character.
                validationIssue.InvariantMessage = resourceManager.GetString("TheFileImportTimeoutShouldBeMoreThamZero", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-B0F2675A", "B0F2675A", "Plugins", "ValidationIssue", "TheHostURLFormatIsNotValid")]
        public static ValidationIssue TheHostURLFormatIsNotValid()
        {
            // No arguments: the message is fixed text, so every call returns equal field values
            // under the same culture.
            string message = ValidationIssueResources.TheHostURLFormatIsNotValid;

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B0F2675A",
                ResourceKey = "TheHostURLFormatIsNotValid",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                validationIssue.InvariantMessage = resourceManager.GetString("TheHostURLFormatIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-7B6A1F10", "7B6A1F10", "Plugins", "ValidationIssue", "TheMaxSendThresholdValueAllowedIs1To10")]
        public static ValidationIssue TheMaxSendThresholdValueAllowedIs1To10()
        {
            // Any limits named in the key are part of the message text only. This method checks no
            // value; it just builds the issue.
            string message = ValidationIssueResources.TheMaxSendThresholdValueAllowedIs1To10;

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7B6A1F10",
                ResourceKey = "TheMaxSendThresholdValueAllowedIs1To10",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                validationIssue.InvariantMessage = resourceManager.GetString("TheMaxSendThresholdValueAllowedIs1To10", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-B2178FB5", "B2178FB5", "Plugins", "ValidationIssue", "ThePasswordShouldBeNoMoreThan100InLength")]
        public static ValidationIssue ThePasswordShouldBeNoMoreThan100InLength()
        {
            // Like the others, this method validates nothing; the caller decides when the
            // condition holds and calls it to produce the issue.
            string message = ValidationIssueResources.ThePasswordShouldBeNoMoreThan100InLength;

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B2178FB5",
                ResourceKey = "ThePasswordShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                validationIssue.InvariantMessage = resourceManager.GetString("ThePasswordShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-8A9B1DF4", "8A9B1DF4", "Plugins", "ValidationIssue", "ThePictureURLIsNotWellFormed")]
        public static ValidationIssue ThePictureURLIsNotWellFormed(object arg0)
        {
            // arg0 is inserted into the text, so the caller supplies the offending value. A null
            // arg0 leaves the placeholder position empty.
            string message = string.Format(ValidationIssueResources.ThePictureURLIsNotWellFormed, arg0);

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8A9B1DF4",
                ResourceKey = "ThePictureURLIsNotWellFormed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                // The invariant message is built from the invariant format string plus the same
                // arg0, so it carries the offending value too.
                validationIssue.InvariantMessage = string.Format(resourceManager.GetString("ThePictureURLIsNotWellFormed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-5AE9AA2A", "5AE9AA2A", "Plugins", "ValidationIssue", "ThePictureURLMustBeNoMoreThan1000Characters")]
        public static ValidationIssue ThePictureURLMustBeNoMoreThan1000Characters(object arg0)
        {
            // The single argument is substituted into {0}. The numeric limit in the key name is
            // not enforced or checked anywhere in this method.
            string message = string.Format(ValidationIssueResources.ThePictureURLMustBeNoMoreThan1000Characters, arg0);

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5AE9AA2A",
                ResourceKey = "ThePictureURLMustBeNoMoreThan1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                validationIssue.InvariantMessage = string.Format(resourceManager.GetString("ThePictureURLMustBeNoMoreThan1000Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-C34D371F", "C34D371F", "Plugins", "ValidationIssue", "TheSelectedChannelInOfferActivityWorkflowMustBeTheSameChannelProvidedInTwitterTailoredAudienceOffer")]
        public static ValidationIssue TheSelectedChannelInOfferActivityWorkflowMustBeTheSameChannelProvidedInTwitterTailoredAudienceOffer()
        {
            // Fixed message with no placeholders; the long key must match across the property, the
            // ResourceKey literal and the lookup below.
            string message = ValidationIssueResources.TheSelectedChannelInOfferActivityWorkflowMustBeTheSameChannelProvidedInTwitterTailoredAudienceOffer;

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C34D371F",
                ResourceKey = "TheSelectedChannelInOfferActivityWorkflowMustBeTheSameChannelProvidedInTwitterTailoredAudienceOffer",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                validationIssue.InvariantMessage = resourceManager.GetString("TheSelectedChannelInOfferActivityWorkflowMustBeTheSameChannelProvidedInTwitterTailoredAudienceOffer", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        /// <summary>
        /// The attribute's second argument is the code suffix exactly as written, and it must equal
        /// the part of ValidationCode after the last dash, even though it is shorter than the other
        /// suffixes.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AFB216E", "AFB216E", "Plugins", "ValidationIssue", "TheSenderSPhoneNumberMustBeginWithASign")]
        public static ValidationIssue TheSenderSPhoneNumberMustBeginWithASign()
        {
            // The text is taken as is from the resource property under the current resource
            // culture.
            string message = ValidationIssueResources.TheSenderSPhoneNumberMustBeginWithASign;

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-AFB216E",
                ResourceKey = "TheSenderSPhoneNumberMustBeginWithASign",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                validationIssue.InvariantMessage = resourceManager.GetString("TheSenderSPhoneNumberMustBeginWithASign", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-CC6D571B", "CC6D571B", "Plugins", "ValidationIssue", "TheSendExportTimeoutShouldBeMoreThamZero")]
        public static ValidationIssue TheSendExportTimeoutShouldBeMoreThamZero()
        {
            // Same structure as the other timeout message: no arguments, a fixed key and the
            // invariant copy only when a non-invariant culture is active.
            string message = ValidationIssueResources.TheSendExportTimeoutShouldBeMoreThamZero;

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-CC6D571B",
                ResourceKey = "TheSendExportTimeoutShouldBeMoreThamZero",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                validationIssue.InvariantMessage = resourceManager.GetString("TheSendExportTimeoutShouldBeMoreThamZero", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-394029AD", "394029AD", "Plugins", "ValidationIssue", "TheTitleForTheAttachLinkExceeds200Characters")]
        public static ValidationIssue TheTitleForTheAttachLinkExceeds200Characters(object arg0)
        {
            // One argument again, formatted under the current culture into {0}. If the resource
            // text has no {0}, arg0 does not appear in the message.
            string message = string.Format(ValidationIssueResources.TheTitleForTheAttachLinkExceeds200Characters, arg0);

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-394029AD",
                ResourceKey = "TheTitleForTheAttachLinkExceeds200Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                // Formatting is repeated rather than reusing Message, because the format string
                // differs: it is the invariant text, not the translated one.
                validationIssue.InvariantMessage = string.Format(resourceManager.GetString("TheTitleForTheAttachLinkExceeds200Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-A5889788", "A5889788", "Plugins", "ValidationIssue", "TheToDateMustBeLaterThanTheFromDate")]
        public static ValidationIssue TheToDateMustBeLaterThanTheFromDate()
        {
            // Fixed text; any comparison of the two dates happens in the caller before this
            // factory is called.
            string message = ValidationIssueResources.TheToDateMustBeLaterThanTheFromDate;

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A5889788",
                ResourceKey = "TheToDateMustBeLaterThanTheFromDate",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                validationIssue.InvariantMessage = resourceManager.GetString("TheToDateMustBeLaterThanTheFromDate", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-D73FF929", "D73FF929", "Plugins", "ValidationIssue", "TheUSPIIExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel")]
        public static ValidationIssue TheUSPIIExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel()
        {
            // Argument-free issue; the identifying fields below distinguish it from the similarly
            // worded issue defined earlier in this class.
            string message = ValidationIssueResources.TheUSPIIExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel;

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D73FF929",
                ResourceKey = "TheUSPIIExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                validationIssue.InvariantMessage = resourceManager.GetString("TheUSPIIExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-64D0458F", "64D0458F", "Plugins", "ValidationIssue", "TheUSPIIExportTemplateSHeaderRowValue0IsNotSupported")]
        public static ValidationIssue TheUSPIIExportTemplateSHeaderRowValue0IsNotSupported(object arg0)
        {
            // Same single-argument pattern: arg0 fills {0} in the current-culture text.
            string message = string.Format(ValidationIssueResources.TheUSPIIExportTemplateSHeaderRowValue0IsNotSupported, arg0);

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-64D0458F",
                ResourceKey = "TheUSPIIExportTemplateSHeaderRowValue0IsNotSupported",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                // A null return from GetString for this key would make string.Format throw
                // ArgumentNullException here, so the key literal and the resource entry must exist
                // together.
                validationIssue.InvariantMessage = string.Format(resourceManager.GetString("TheUSPIIExportTemplateSHeaderRowValue0IsNotSupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-8DBA942A", "8DBA942A", "Plugins", "ValidationIssue", "TheUSPIIExportTemplateSHeaderRowValuesMustContainTheValue")]
        public static ValidationIssue TheUSPIIExportTemplateSHeaderRowValuesMustContainTheValue(object arg0)
        {
            // The value that must be present is passed as arg0 and rendered into both messages.
            string message = string.Format(ValidationIssueResources.TheUSPIIExportTemplateSHeaderRowValuesMustContainTheValue, arg0);

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8DBA942A",
                ResourceKey = "TheUSPIIExportTemplateSHeaderRowValuesMustContainTheValue",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                validationIssue.InvariantMessage = string.Format(resourceManager.GetString("TheUSPIIExportTemplateSHeaderRowValuesMustContainTheValue", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-60A12743", "60A12743", "Plugins", "ValidationIssue", "TheWelcomeMessageMustBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue TheWelcomeMessageMustBeNoMoreThan100CharactersInLength()
        {
            // The fixed message is read from the resource property; no length is measured here.
            string message = ValidationIssueResources.TheWelcomeMessageMustBeNoMoreThan100CharactersInLength;

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-60A12743",
                ResourceKey = "TheWelcomeMessageMustBeNoMoreThan100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                validationIssue.InvariantMessage = resourceManager.GetString("TheWelcomeMessageMustBeNoMoreThan100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            return validationIssue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-80253F7C", "80253F7C", "Plugins", "ValidationIssue", "ThisChannelWasAuthorizedWithADeprecatedVersionOfTheFacebookApiResetTheAuthenticationToken")]
        public static ValidationIssue ThisChannelWasAuthorizedWithADeprecatedVersionOfTheFacebookApiResetTheAuthenticationToken()
        {
            // Last factory of the set. It has the same shape as the others: fixed text, four
            // identifying fields and an optional invariant copy.
            string message = ValidationIssueResources.ThisChannelWasAuthorizedWithADeprecatedVersionOfTheFacebookApiResetTheAuthenticationToken;

            var validationIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-80253F7C",
                ResourceKey = "ThisChannelWasAuthorizedWithADeprecatedVersionOfTheFacebookApiResetTheAuthenticationToken",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                ResourceManager resourceManager = ValidationIssueResources.ResourceManager;

                // The invariant lookup uses the same key literal as ResourceKey above, so both
                // refer to one resource entry.
                validationIssue.InvariantMessage = resourceManager.GetString("ThisChannelWasAuthorizedWithADeprecatedVersionOfTheFacebookApiResetTheAuthenticationToken", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Returned as a new instance, like every other factory in this class.
            return validationIssue;
        }
    }
}
