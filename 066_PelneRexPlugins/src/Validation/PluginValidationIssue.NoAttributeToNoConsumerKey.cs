/*
 * Builds `ValidationIssue` objects that report missing plugin settings, each pairing a localized
 * message with a fixed validation code and the resource coordinates of its text. Every method is
 * tagged with `ValidationIssueDisplay`, whose arguments repeat the code and the resource group,
 * file and key that the object itself carries, so the attribute and the body have to change
 * together. `Message` is read from the property of the same name on
 * `Globalization.ValidationIssue`. `InvariantMessage` is filled from `ResourceManager` under
 * `CultureInfo.InvariantCulture` only when that class's `Culture` is not reported as invariant, so
 * callers get a neutral copy only when it can differ. Methods taking `arg0` pass both texts
 * through `string.Format` with that one argument, and no state is kept between calls.
 */
using PelneRex.Shared;
using PelneRex.Shared.Validation;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The attribute's first argument equals `ValidationCode`, and the second is the part of
        /// that code after "Plugins-ValidationIssue-". The last three arguments match
        /// `ResourceGroupName`, `ResourceFileName` and `ResourceKey`. If one copy is edited without
        /// the others, the attribute and the returned object describe different issues.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D5DFE64F", "D5DFE64F", "Plugins", "ValidationIssue", "NoAttributeHasBeenConfigured")] public static ValidationIssue NoAttributeHasBeenConfigured() => new ValidationIssue {
            Message = Globalization.ValidationIssue.NoAttributeHasBeenConfigured,
            ValidationCode = "Plugins-ValidationIssue-D5DFE64F",
            ResourceKey = "NoAttributeHasBeenConfigured",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : Globalization.ValidationIssue.ResourceManager.GetString("NoAttributeHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture)
        };

        /// <summary>
        /// When `Globalization.ValidationIssue.Culture` reports the invariant UI culture, `Message`
        /// already holds the neutral text and `InvariantMessage` stays null. With any other culture
        /// set, `InvariantMessage` receives whatever `GetString` returns for
        /// "NoAttributeHasBeenConfiguredForTheDeduplicationKey" under
        /// `CultureInfo.InvariantCulture`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9FCD3E35", "9FCD3E35", "Plugins", "ValidationIssue", "NoAttributeHasBeenConfiguredForTheDeduplicationKey")] public static ValidationIssue NoAttributeHasBeenConfiguredForTheDeduplicationKey() => new ValidationIssue {
            Message = Globalization.ValidationIssue.NoAttributeHasBeenConfiguredForTheDeduplicationKey,
            ValidationCode = "Plugins-ValidationIssue-9FCD3E35",
            ResourceKey = "NoAttributeHasBeenConfiguredForTheDeduplicationKey",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : Globalization.ValidationIssue.ResourceManager.GetString("NoAttributeHasBeenConfiguredForTheDeduplicationKey", System.Globalization.CultureInfo.InvariantCulture)
        };

        /// <summary>
        /// The `ResourceKey` string and the string passed to `GetString` must both equal the
        /// resource name behind the `Message` property. `ResourceManager.GetString` returns null
        /// for a key it cannot find, so a renamed resource leaves `InvariantMessage` null even
        /// under a non-invariant culture.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3875722B", "3875722B", "Plugins", "ValidationIssue", "NoAttributeHasBeenConfiguredForTheEmailAddress")] public static ValidationIssue NoAttributeHasBeenConfiguredForTheEmailAddress() => new ValidationIssue {
            Message = Globalization.ValidationIssue.NoAttributeHasBeenConfiguredForTheEmailAddress,
            ValidationCode = "Plugins-ValidationIssue-3875722B",
            ResourceKey = "NoAttributeHasBeenConfiguredForTheEmailAddress",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : Globalization.ValidationIssue.ResourceManager.GetString("NoAttributeHasBeenConfiguredForTheEmailAddress", System.Globalization.CultureInfo.InvariantCulture)
        };

        /// <summary>
        /// Each call builds a new instance through the object initializer, so no issue object is
        /// shared between callers. The message text is fetched at call time, which means it
        /// reflects the culture in effect at that moment rather than at startup.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-861A310C", "861A310C", "Plugins", "ValidationIssue", "NoAttributeHasBeenConfiguredForTheRequiredField")] public static ValidationIssue NoAttributeHasBeenConfiguredForTheRequiredField() => new ValidationIssue {
            Message = Globalization.ValidationIssue.NoAttributeHasBeenConfiguredForTheRequiredField,
            ValidationCode = "Plugins-ValidationIssue-861A310C",
            ResourceKey = "NoAttributeHasBeenConfiguredForTheRequiredField",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : Globalization.ValidationIssue.ResourceManager.GetString("NoAttributeHasBeenConfiguredForTheRequiredField", System.Globalization.CultureInfo.InvariantCulture)
        };

        /// <summary>
        /// Parameterless methods store the resource text as it is, without `string.Format`. Braces
        /// such as "{0}" inside this text would appear literally in both `Message` and
        /// `InvariantMessage` instead of raising a `FormatException`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-DBE2A8C8", "DBE2A8C8", "Plugins", "ValidationIssue", "NoAttributeHasBeenSetForRequiredDataFields")] public static ValidationIssue NoAttributeHasBeenSetForRequiredDataFields() => new ValidationIssue {
            Message = Globalization.ValidationIssue.NoAttributeHasBeenSetForRequiredDataFields,
            ValidationCode = "Plugins-ValidationIssue-DBE2A8C8",
            ResourceKey = "NoAttributeHasBeenSetForRequiredDataFields",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : Globalization.ValidationIssue.ResourceManager.GetString("NoAttributeHasBeenSetForRequiredDataFields", System.Globalization.CultureInfo.InvariantCulture)
        };

        /// <summary>
        /// The suffix "81DE18AE" occurs three times here: twice in the attribute and once inside
        /// `ValidationCode`. All three must stay identical for the display metadata to line up with
        /// the issue it describes.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-81DE18AE", "81DE18AE", "Plugins", "ValidationIssue", "NoAttributesHaveBeenAddedToTheEUPIIExportTemplate")] public static ValidationIssue NoAttributesHaveBeenAddedToTheEUPIIExportTemplate() => new ValidationIssue {
            Message = Globalization.ValidationIssue.NoAttributesHaveBeenAddedToTheEUPIIExportTemplate,
            ValidationCode = "Plugins-ValidationIssue-81DE18AE",
            ResourceKey = "NoAttributesHaveBeenAddedToTheEUPIIExportTemplate",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : Globalization.ValidationIssue.ResourceManager.GetString("NoAttributesHaveBeenAddedToTheEUPIIExportTemplate", System.Globalization.CultureInfo.InvariantCulture)
        };

        /// <summary>
        /// Only the resource key and the code distinguish this issue from the two export-template
        /// variants around it. Consumers that tell issues apart should compare `ValidationCode` or
        /// `ResourceKey`, since the localized `Message` changes with culture.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-84A533AE", "84A533AE", "Plugins", "ValidationIssue", "NoAttributesHaveBeenAddedToTheExportTemplate")] public static ValidationIssue NoAttributesHaveBeenAddedToTheExportTemplate() => new ValidationIssue {
            Message = Globalization.ValidationIssue.NoAttributesHaveBeenAddedToTheExportTemplate,
            ValidationCode = "Plugins-ValidationIssue-84A533AE",
            ResourceKey = "NoAttributesHaveBeenAddedToTheExportTemplate",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : Globalization.ValidationIssue.ResourceManager.GetString("NoAttributesHaveBeenAddedToTheExportTemplate", System.Globalization.CultureInfo.InvariantCulture)
        };

        /// <summary>
        /// This suffix has seven characters, "7D0BFFC", and is used as written in the attribute and
        /// in `ValidationCode`. Nothing pads or normalizes it, so any match against it has to use
        /// exactly "Plugins-ValidationIssue-7D0BFFC".
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7D0BFFC", "7D0BFFC", "Plugins", "ValidationIssue", "NoAttributesHaveBeenAddedToTheUSPIIExportTemplate")] public static ValidationIssue NoAttributesHaveBeenAddedToTheUSPIIExportTemplate() => new ValidationIssue {
            Message = Globalization.ValidationIssue.NoAttributesHaveBeenAddedToTheUSPIIExportTemplate,
            ValidationCode = "Plugins-ValidationIssue-7D0BFFC",
            ResourceKey = "NoAttributesHaveBeenAddedToTheUSPIIExportTemplate",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : Globalization.ValidationIssue.ResourceManager.GetString("NoAttributesHaveBeenAddedToTheUSPIIExportTemplate", System.Globalization.CultureInfo.InvariantCulture)
        };

        /// <summary>
        /// This method differs from `NoAttributeHasBeenConfigured` only by the plural key and its
        /// own code. Each has a separate resource entry, so the two texts can be translated
        /// independently.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B14A8920", "B14A8920", "Plugins", "ValidationIssue", "NoAttributesHaveBeenConfigured")] public static ValidationIssue NoAttributesHaveBeenConfigured() => new ValidationIssue {
            Message = Globalization.ValidationIssue.NoAttributesHaveBeenConfigured,
            ValidationCode = "Plugins-ValidationIssue-B14A8920",
            ResourceKey = "NoAttributesHaveBeenConfigured",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : Globalization.ValidationIssue.ResourceManager.GetString("NoAttributesHaveBeenConfigured", System.Globalization.CultureInfo.InvariantCulture)
        };

        /// <summary>
        /// The returned issue carries only fixed text and identifiers. No token or other caller
        /// data enters the object, because the method takes no argument.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-356AC480", "356AC480", "Plugins", "ValidationIssue", "NoAuthorizationTokenHasBeenProvided")] public static ValidationIssue NoAuthorizationTokenHasBeenProvided() => new ValidationIssue {
            Message = Globalization.ValidationIssue.NoAuthorizationTokenHasBeenProvided,
            ValidationCode = "Plugins-ValidationIssue-356AC480",
            ResourceKey = "NoAuthorizationTokenHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : Globalization.ValidationIssue.ResourceManager.GetString("NoAuthorizationTokenHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture)
        };

        /// <summary>
        /// This is the first factory that takes `arg0`, and the same value is formatted into both
        /// texts. For example, with a format text "{0} has no body" and `arg0` set to "Request",
        /// `Message` becomes "Request has no body". A null `arg0` is formatted as an empty string.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-91E05306", "91E05306", "Plugins", "ValidationIssue", "NoBodyHasBeenProvided")] public static ValidationIssue NoBodyHasBeenProvided(object arg0) => new ValidationIssue {
            Message = string.Format(Globalization.ValidationIssue.NoBodyHasBeenProvided, arg0),
            ValidationCode = "Plugins-ValidationIssue-91E05306",
            ResourceKey = "NoBodyHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoBodyHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0)
        };

        /// <summary>
        /// This is a parameterless variant, so no formatting step runs. The only work done per call
        /// is two resource reads, and the second read happens only when the culture is not
        /// invariant.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-DB20A63C", "DB20A63C", "Plugins", "ValidationIssue", "NoButtonTypeSelected")] public static ValidationIssue NoButtonTypeSelected() => new ValidationIssue {
            Message = Globalization.ValidationIssue.NoButtonTypeSelected,
            ValidationCode = "Plugins-ValidationIssue-DB20A63C",
            ResourceKey = "NoButtonTypeSelected",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : Globalization.ValidationIssue.ResourceManager.GetString("NoButtonTypeSelected", System.Globalization.CultureInfo.InvariantCulture)
        };

        /// <summary>
        /// In formatting methods, a key missing under the invariant culture makes `GetString`
        /// return null, and `string.Format` then throws `ArgumentNullException`. Parameterless
        /// methods would instead just store null. The same exception arises for `Message` if its
        /// property returns null.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-45A43D09", "45A43D09", "Plugins", "ValidationIssue", "NoCallToActionHasBeenSelected")] public static ValidationIssue NoCallToActionHasBeenSelected(object arg0) => new ValidationIssue {
            Message = string.Format(Globalization.ValidationIssue.NoCallToActionHasBeenSelected, arg0),
            ValidationCode = "Plugins-ValidationIssue-45A43D09",
            ResourceKey = "NoCallToActionHasBeenSelected",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoCallToActionHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture), arg0)
        };

        /// <summary>
        /// This key takes no argument, unlike `NoCampaignHasBeenProvided` below, which formats
        /// `arg0` into its own resource text. The two have separate codes, so choosing one or the
        /// other also decides which code the caller reports.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-11513782", "11513782", "Plugins", "ValidationIssue", "NoCampaignBeenProvidedNoParam")] public static ValidationIssue NoCampaignBeenProvidedNoParam() => new ValidationIssue {
            Message = Globalization.ValidationIssue.NoCampaignBeenProvidedNoParam,
            ValidationCode = "Plugins-ValidationIssue-11513782",
            ResourceKey = "NoCampaignBeenProvidedNoParam",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : Globalization.ValidationIssue.ResourceManager.GetString("NoCampaignBeenProvidedNoParam", System.Globalization.CultureInfo.InvariantCulture)
        };

        /// <summary>
        /// Only placeholder {0} can be filled here. A resource text containing {1} or higher would
        /// make `string.Format` throw `FormatException`, for both the localized and the invariant
        /// text, and the call would return no issue at all.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-381F4F64", "381F4F64", "Plugins", "ValidationIssue", "NoCampaignHasBeenProvided")] public static ValidationIssue NoCampaignHasBeenProvided(object arg0) => new ValidationIssue {
            Message = string.Format(Globalization.ValidationIssue.NoCampaignHasBeenProvided, arg0),
            ValidationCode = "Plugins-ValidationIssue-381F4F64",
            ResourceKey = "NoCampaignHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoCampaignHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0)
        };

        /// <summary>
        /// As with "7D0BFFC", this suffix "D3D41F5" is seven characters long. It appears unchanged
        /// in the attribute and in `ValidationCode`, and it is matched as written.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D3D41F5", "D3D41F5", "Plugins", "ValidationIssue", "NoCampaignNameHasBeenProvided")] public static ValidationIssue NoCampaignNameHasBeenProvided(object arg0) => new ValidationIssue {
            Message = string.Format(Globalization.ValidationIssue.NoCampaignNameHasBeenProvided, arg0),
            ValidationCode = "Plugins-ValidationIssue-D3D41F5",
            ResourceKey = "NoCampaignNameHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoCampaignNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0)
        };

        /// <summary>
        /// `string.Format` without a provider formats `arg0` with the current culture, including
        /// for `InvariantMessage`. A numeric or date argument therefore appears in current-culture
        /// form in both texts, even though the invariant template is used for the second.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BFF37992", "BFF37992", "Plugins", "ValidationIssue", "NoCampaignStatusHasBeenProvided")] public static ValidationIssue NoCampaignStatusHasBeenProvided(object arg0) => new ValidationIssue {
            Message = string.Format(Globalization.ValidationIssue.NoCampaignStatusHasBeenProvided, arg0),
            ValidationCode = "Plugins-ValidationIssue-BFF37992",
            ResourceKey = "NoCampaignStatusHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoCampaignStatusHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0)
        };

        /// <summary>
        /// The same `arg0` object is formatted twice, once per text, so its `ToString` runs up to
        /// two times per call. It runs once when the culture is invariant and `InvariantMessage` is
        /// left null.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-DD2248E5", "DD2248E5", "Plugins", "ValidationIssue", "NoCarouselAdLinkHasBeenProvided")] public static ValidationIssue NoCarouselAdLinkHasBeenProvided(object arg0) => new ValidationIssue {
            Message = string.Format(Globalization.ValidationIssue.NoCarouselAdLinkHasBeenProvided, arg0),
            ValidationCode = "Plugins-ValidationIssue-DD2248E5",
            ResourceKey = "NoCarouselAdLinkHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoCarouselAdLinkHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0)
        };

        /// <summary>
        /// The pattern is the same as the other single-argument factories. `Message` uses the
        /// culture-dependent property, and `InvariantMessage` uses `GetString` with
        /// `CultureInfo.InvariantCulture` before formatting `arg0` into it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1B610EA6", "1B610EA6", "Plugins", "ValidationIssue", "NoCarouselAdMessageHasBeenProvided")] public static ValidationIssue NoCarouselAdMessageHasBeenProvided(object arg0) => new ValidationIssue {
            Message = string.Format(Globalization.ValidationIssue.NoCarouselAdMessageHasBeenProvided, arg0),
            ValidationCode = "Plugins-ValidationIssue-1B610EA6",
            ResourceKey = "NoCarouselAdMessageHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoCarouselAdMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0)
        };

        /// <summary>
        /// `ResourceGroupName` "Plugins" and `ResourceFileName` "ValidationIssue" are the same in
        /// every factory here. Only `ResourceKey` and `ValidationCode` vary between methods.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4D85D1C7", "4D85D1C7", "Plugins", "ValidationIssue", "NoCarouselCardHasBeenAdded")] public static ValidationIssue NoCarouselCardHasBeenAdded(object arg0) => new ValidationIssue {
            Message = string.Format(Globalization.ValidationIssue.NoCarouselCardHasBeenAdded, arg0),
            ValidationCode = "Plugins-ValidationIssue-4D85D1C7",
            ResourceKey = "NoCarouselCardHasBeenAdded",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoCarouselCardHasBeenAdded", System.Globalization.CultureInfo.InvariantCulture), arg0)
        };

        /// <summary>
        /// If `arg0` is an object whose `ToString` throws, the exception surfaces from this call
        /// before any `ValidationIssue` is returned.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1996382F", "1996382F", "Plugins", "ValidationIssue", "NoChannelHasBeenProvided")] public static ValidationIssue NoChannelHasBeenProvided(object arg0) => new ValidationIssue {
            Message = string.Format(Globalization.ValidationIssue.NoChannelHasBeenProvided, arg0),
            ValidationCode = "Plugins-ValidationIssue-1996382F",
            ResourceKey = "NoChannelHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoChannelHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0)
        };

        /// <summary>
        /// This factory is parameterless, so its text is stored unformatted. The invariant lookup
        /// is skipped whenever `Culture` reports the invariant UI culture.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-10F3B970", "10F3B970", "Plugins", "ValidationIssue", "NoClientIDHasBeenProvided")] public static ValidationIssue NoClientIDHasBeenProvided() => new ValidationIssue {
            Message = Globalization.ValidationIssue.NoClientIDHasBeenProvided,
            ValidationCode = "Plugins-ValidationIssue-10F3B970",
            ResourceKey = "NoClientIDHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : Globalization.ValidationIssue.ResourceManager.GetString("NoClientIDHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture)
        };

        /// <summary>
        /// This method only reports that a value is absent. It receives no value to embed, and the
        /// returned object holds no data beyond the fixed resource text and identifiers.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C86102D3", "C86102D3", "Plugins", "ValidationIssue", "NoClientSecretHasBeenProvided")] public static ValidationIssue NoClientSecretHasBeenProvided() => new ValidationIssue {
            Message = Globalization.ValidationIssue.NoClientSecretHasBeenProvided,
            ValidationCode = "Plugins-ValidationIssue-C86102D3",
            ResourceKey = "NoClientSecretHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : Globalization.ValidationIssue.ResourceManager.GetString("NoClientSecretHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture)
        };

        /// <summary>
        /// The key and code pair here is unique within this class. Reusing a code for a new factory
        /// would make two attributes and two issues indistinguishable by `ValidationCode`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7A6DBDB5", "7A6DBDB5", "Plugins", "ValidationIssue", "NoColumnAttributeHasBeenConfigured")] public static ValidationIssue NoColumnAttributeHasBeenConfigured() => new ValidationIssue {
            Message = Globalization.ValidationIssue.NoColumnAttributeHasBeenConfigured,
            ValidationCode = "Plugins-ValidationIssue-7A6DBDB5",
            ResourceKey = "NoColumnAttributeHasBeenConfigured",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : Globalization.ValidationIssue.ResourceManager.GetString("NoColumnAttributeHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture)
        };

        /// <summary>
        /// Both texts are resolved through `Globalization.ValidationIssue`, so changing its
        /// `Culture` before the call changes which language `Message` uses. It also decides whether
        /// `InvariantMessage` is filled.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-FF6EAA90", "FF6EAA90", "Plugins", "ValidationIssue", "NoConfirmationMessageHasBeenProvided")] public static ValidationIssue NoConfirmationMessageHasBeenProvided() => new ValidationIssue {
            Message = Globalization.ValidationIssue.NoConfirmationMessageHasBeenProvided,
            ValidationCode = "Plugins-ValidationIssue-FF6EAA90",
            ResourceKey = "NoConfirmationMessageHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : Globalization.ValidationIssue.ResourceManager.GetString("NoConfirmationMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture)
        };

        /// <summary>
        /// This is the last factory here and follows the parameterless pattern exactly. `Message`
        /// comes from the resource property, `InvariantMessage` is null under an invariant culture,
        /// and the code and resource coordinates match the attribute.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A796D809", "A796D809", "Plugins", "ValidationIssue", "NoConsumerKeyHasBeenProvided")] public static ValidationIssue NoConsumerKeyHasBeenProvided() => new ValidationIssue {
            Message = Globalization.ValidationIssue.NoConsumerKeyHasBeenProvided,
            ValidationCode = "Plugins-ValidationIssue-A796D809",
            ResourceKey = "NoConsumerKeyHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = Globalization.ValidationIssue.Culture.IsInvariantUICulture() ? null : Globalization.ValidationIssue.ResourceManager.GetString("NoConsumerKeyHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture)
        };
    }
}
