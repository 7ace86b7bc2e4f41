/*
 * Builds ValidationIssue objects for plugin validation checks, with one static factory method per
 * issue, each tied to one key of the aliased resource class. Each method reads the localized text,
 * formats it with arg0 when the method takes one, and fills in the code, resource key, file name
 * and group that its ValidationIssueDisplay attribute also declares. When IssueResources.Culture
 * is not reported as the invariant UI culture, the method looks the same key up again in the
 * invariant resources and stores that text as InvariantMessage, so the issue carries both texts.
 * The class keeps no state of its own, the only shared input is the static IssueResources.Culture
 * read on each call, and the methods can be called in any order.
 */
using System.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using IssueResources = PelneRex.Plugins.Validation.Globalization.ValidationIssue;

namespace PelneRex.Plugins.Validation
{
    /// <summary>
    /// Has no fields, so each result depends only on the method's argument and on the resource
    /// culture in effect at the moment of the call.
    /// </summary>
    public static class PluginValidationIssue
    {
        /// <summary>
        /// The attribute's id must equal the ValidationCode string set below, its code is that id
        /// without the "Plugins-ValidationIssue-" prefix, and its group, file and key match
        /// ResourceGroupName, ResourceFileName and ResourceKey. Nothing checks that these agree, so
        /// changing one of them needs the same change in the other place, here and in every method
        /// below.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-7D0BFFC", code: "7D0BFFC", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoAttributesHaveBeenAddedToTheUSPIIExportTemplate))]
        public static ValidationIssue NoAttributesHaveBeenAddedToTheUSPIIExportTemplate()
        {
            // The generated resource property gives the text for the resource class's culture.
            // This issue takes no argument, so that text becomes Message exactly as stored.
            var message = IssueResources.NoAttributesHaveBeenAddedToTheUSPIIExportTemplate;
            // nameof(ValidationIssue) yields the simple name "ValidationIssue", the same string as
            // the attribute's file argument, in every method of this class.
            var resultIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7D0BFFC",
                ResourceKey = nameof(IssueResources.NoAttributesHaveBeenAddedToTheUSPIIExportTemplate),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            // If the culture is reported as invariant, Message already holds the invariant text
            // and this method leaves InvariantMessage at whatever the initializer gives it.
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                // GetString looks the text up by key in the invariant culture. The key
                // string must equal the property name, which nameof guarantees.
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoAttributesHaveBeenAddedToTheUSPIIExportTemplate), CultureInfo.InvariantCulture);
                // Reassigning message above does not change resultIssue.Message, which the
                // initializer already captured with the localized text; only InvariantMessage gets
                // the invariant lookup. If the key is missing from the invariant resources,
                // GetString returns null and that null is stored.
                resultIssue.InvariantMessage = message;
            }
            // Every call returns a new object, so callers can change the returned issue without
            // affecting later calls.
            return resultIssue;
        }
        /// <summary>
        /// Takes no argument, so there is no string.Format pass and any braces in the resource text
        /// appear literally in both messages.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-356AC480", code: "356AC480", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoAuthorizationTokenHasBeenProvided))]
        public static ValidationIssue NoAuthorizationTokenHasBeenProvided()
        {
            var message = IssueResources.NoAuthorizationTokenHasBeenProvided;
            var resultIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-356AC480",
                ResourceKey = nameof(IssueResources.NoAuthorizationTokenHasBeenProvided),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            // The same culture check as in the first method decides whether the invariant text is
            // fetched at all.
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoAuthorizationTokenHasBeenProvided), CultureInfo.InvariantCulture);
                resultIssue.InvariantMessage = message;
            }
            return resultIssue;
        }
        /// <summary>
        /// The first method here that takes an argument: arg0 is put into the template twice, once
        /// for the localized text and once for the invariant text.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-91E05306", code: "91E05306", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoBodyHasBeenProvided))]
        public static ValidationIssue NoBodyHasBeenProvided(object arg0)
        {
            var message = IssueResources.NoBodyHasBeenProvided;
            // string.Format puts arg0 in place of {0}: with a template of "Missing {0}" and arg0 =
            // 42 the result is "Missing 42". A null arg0 becomes an empty string, a template
            // without {0} ignores arg0, and a {1} in the template throws FormatException because
            // only one argument is passed.
            var resultMessage = string.Format(message, arg0);
            // Message gets the formatted text, while ResourceKey holds only the key; arg0 itself
            // is kept only inside the formatted messages.
            var resultIssue = new ValidationIssue
            {
                Message = resultMessage,
                ValidationCode = "Plugins-ValidationIssue-91E05306",
                ResourceKey = nameof(IssueResources.NoBodyHasBeenProvided),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                // The invariant template has to be formatted again with the same arg0; storing the
                // raw template would leave {0} in InvariantMessage. A null from GetString makes
                // string.Format throw ArgumentNullException.
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoBodyHasBeenProvided), CultureInfo.InvariantCulture);
                // No format provider is passed, so arg0 is formatted with the thread's current
                // culture in both messages; only the template comes from the invariant resources.
                resultMessage = string.Format(message, arg0);
                resultIssue.InvariantMessage = resultMessage;
            }
            return resultIssue;
        }
        /// <summary>
        /// Takes no argument; the issue is made up entirely of the resource text and the fixed
        /// identifiers.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-DB20A63C", code: "DB20A63C", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoButtonTypeSelected))]
        public static ValidationIssue NoButtonTypeSelected()
        {
            var message = IssueResources.NoButtonTypeSelected;
            var resultIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-DB20A63C",
                ResourceKey = nameof(IssueResources.NoButtonTypeSelected),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                // Unlike the methods that take arg0, the invariant text is stored straight from
                // GetString with no formatting step.
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoButtonTypeSelected), CultureInfo.InvariantCulture);
                resultIssue.InvariantMessage = message;
            }
            return resultIssue;
        }
        /// <summary>
        /// Takes arg0 and formats it into both texts, in the same way as NoBodyHasBeenProvided.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-45A43D09", code: "45A43D09", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoCallToActionHasBeenSelected))]
        public static ValidationIssue NoCallToActionHasBeenSelected(object arg0)
        {
            var message = IssueResources.NoCallToActionHasBeenSelected;
            // A template whose placeholder is not {0} alone, for example {0:N2}, applies that
            // format to arg0 only if arg0 supports it; otherwise arg0's ToString result is used.
            var resultMessage = string.Format(message, arg0);
            var resultIssue = new ValidationIssue
            {
                Message = resultMessage,
                ValidationCode = "Plugins-ValidationIssue-45A43D09",
                ResourceKey = nameof(IssueResources.NoCallToActionHasBeenSelected),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoCallToActionHasBeenSelected), CultureInfo.InvariantCulture);
                // Both string.Format calls get the same arg0, so the localized and invariant
                // messages differ only in their templates.
                resultMessage = string.Format(message, arg0);
                resultIssue.InvariantMessage = resultMessage;
            }
            return resultIssue;
        }
        /// <summary>
        /// Takes no argument and has its own key and code, separate from NoCampaignHasBeenProvided,
        /// which formats arg0 into its text; callers choose between the two by whether they have a
        /// value to show.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-11513782", code: "11513782", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoCampaignBeenProvidedNoParam))]
        public static ValidationIssue NoCampaignBeenProvidedNoParam()
        {
            var message = IssueResources.NoCampaignBeenProvidedNoParam;
            var resultIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-11513782",
                ResourceKey = nameof(IssueResources.NoCampaignBeenProvidedNoParam),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                // The lookup key comes from nameof and is therefore the same string as ResourceKey
                // in the initializer above.
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoCampaignBeenProvidedNoParam), CultureInfo.InvariantCulture);
                resultIssue.InvariantMessage = message;
            }
            return resultIssue;
        }
        /// <summary>
        /// Formats arg0 into the text; it shares no key or code with the parameterless
        /// NoCampaignBeenProvidedNoParam.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-381F4F64", code: "381F4F64", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoCampaignHasBeenProvided))]
        public static ValidationIssue NoCampaignHasBeenProvided(object arg0)
        {
            var message = IssueResources.NoCampaignHasBeenProvided;
            // For an arg0 of "Spring" and a template of "No campaign for {0}", Message becomes "No
            // campaign for Spring".
            var resultMessage = string.Format(message, arg0);
            var resultIssue = new ValidationIssue
            {
                Message = resultMessage,
                ValidationCode = "Plugins-ValidationIssue-381F4F64",
                ResourceKey = nameof(IssueResources.NoCampaignHasBeenProvided),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoCampaignHasBeenProvided), CultureInfo.InvariantCulture);
                resultMessage = string.Format(message, arg0);
                resultIssue.InvariantMessage = resultMessage;
            }
            return resultIssue;
        }
        /// <summary>
        /// Takes arg0 and follows the same format-twice pattern; the attribute's code is the part
        /// of ValidationCode after the last hyphen.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-D3D41F5", code: "D3D41F5", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoCampaignNameHasBeenProvided))]
        public static ValidationIssue NoCampaignNameHasBeenProvided(object arg0)
        {
            var message = IssueResources.NoCampaignNameHasBeenProvided;
            var resultMessage = string.Format(message, arg0);
            var resultIssue = new ValidationIssue
            {
                Message = resultMessage,
                ValidationCode = "Plugins-ValidationIssue-D3D41F5",
                ResourceKey = nameof(IssueResources.NoCampaignNameHasBeenProvided),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                // Skipped entirely when the culture counts as invariant, so then GetString and the
                // second format are never run.
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoCampaignNameHasBeenProvided), CultureInfo.InvariantCulture);
                resultMessage = string.Format(message, arg0);
                resultIssue.InvariantMessage = resultMessage;
            }
            return resultIssue;
        }
        /// <summary>
        /// Formats arg0 into the text, in the same way as the other methods with one parameter.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-BFF37992", code: "BFF37992", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoCampaignStatusHasBeenProvided))]
        public static ValidationIssue NoCampaignStatusHasBeenProvided(object arg0)
        {
            var message = IssueResources.NoCampaignStatusHasBeenProvided;
            var resultMessage = string.Format(message, arg0);
            var resultIssue = new ValidationIssue
            {
                Message = resultMessage,
                ValidationCode = "Plugins-ValidationIssue-BFF37992",
                ResourceKey = nameof(IssueResources.NoCampaignStatusHasBeenProvided),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            // Reads the static IssueResources.Culture at call time, so a change to that property
            // between calls changes which branch later calls take.
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoCampaignStatusHasBeenProvided), CultureInfo.InvariantCulture);
                resultMessage = string.Format(message, arg0);
                resultIssue.InvariantMessage = resultMessage;
            }
            return resultIssue;
        }
        /// <summary>
        /// Formats arg0 into the text; the argument is typed object, so any value is accepted and
        /// turned into text by string.Format.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-DD2248E5", code: "DD2248E5", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoCarouselAdLinkHasBeenProvided))]
        public static ValidationIssue NoCarouselAdLinkHasBeenProvided(object arg0)
        {
            var message = IssueResources.NoCarouselAdLinkHasBeenProvided;
            var resultMessage = string.Format(message, arg0);
            // Setting the properties in the initializer means the issue is complete before the
            // optional InvariantMessage step.
            var resultIssue = new ValidationIssue
            {
                Message = resultMessage,
                ValidationCode = "Plugins-ValidationIssue-DD2248E5",
                ResourceKey = nameof(IssueResources.NoCarouselAdLinkHasBeenProvided),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoCarouselAdLinkHasBeenProvided), CultureInfo.InvariantCulture);
                resultMessage = string.Format(message, arg0);
                resultIssue.InvariantMessage = resultMessage;
            }
            return resultIssue;
        }
        /// <summary>
        /// Formats arg0 into the text, in the same way as the carousel link issue above.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-1B610EA6", code: "1B610EA6", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoCarouselAdMessageHasBeenProvided))]
        public static ValidationIssue NoCarouselAdMessageHasBeenProvided(object arg0)
        {
            var message = IssueResources.NoCarouselAdMessageHasBeenProvided;
            var resultMessage = string.Format(message, arg0);
            var resultIssue = new ValidationIssue
            {
                Message = resultMessage,
                ValidationCode = "Plugins-ValidationIssue-1B610EA6",
                ResourceKey = nameof(IssueResources.NoCarouselAdMessageHasBeenProvided),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                // The key passed to GetString must match an entry in the invariant resources as
                // well as in the localized ones, or the format below throws.
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoCarouselAdMessageHasBeenProvided), CultureInfo.InvariantCulture);
                resultMessage = string.Format(message, arg0);
                resultIssue.InvariantMessage = resultMessage;
            }
            return resultIssue;
        }
        /// <summary>
        /// Formats arg0 into the text; no check on arg0 is made here, so any emptiness check
        /// belongs to the caller.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-4D85D1C7", code: "4D85D1C7", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoCarouselCardHasBeenAdded))]
        public static ValidationIssue NoCarouselCardHasBeenAdded(object arg0)
        {
            var message = IssueResources.NoCarouselCardHasBeenAdded;
            var resultMessage = string.Format(message, arg0);
            var resultIssue = new ValidationIssue
            {
                Message = resultMessage,
                ValidationCode = "Plugins-ValidationIssue-4D85D1C7",
                ResourceKey = nameof(IssueResources.NoCarouselCardHasBeenAdded),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            // The invariant branch needs nothing from the localized branch except arg0, which is
            // reused unchanged.
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoCarouselCardHasBeenAdded), CultureInfo.InvariantCulture);
                resultMessage = string.Format(message, arg0);
                resultIssue.InvariantMessage = resultMessage;
            }
            return resultIssue;
        }
        /// <summary>
        /// Formats arg0 into the text, in the same way as the other methods with one parameter.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-1996382F", code: "1996382F", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoChannelHasBeenProvided))]
        public static ValidationIssue NoChannelHasBeenProvided(object arg0)
        {
            var message = IssueResources.NoChannelHasBeenProvided;
            var resultMessage = string.Format(message, arg0);
            var resultIssue = new ValidationIssue
            {
                Message = resultMessage,
                ValidationCode = "Plugins-ValidationIssue-1996382F",
                ResourceKey = nameof(IssueResources.NoChannelHasBeenProvided),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                // Returns the neutral resource text for the key, independent of the current UI
                // culture.
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoChannelHasBeenProvided), CultureInfo.InvariantCulture);
                resultMessage = string.Format(message, arg0);
                resultIssue.InvariantMessage = resultMessage;
            }
            return resultIssue;
        }
        /// <summary>
        /// Takes no argument, so the issue holds only resource text and identifiers and no value
        /// supplied by the caller.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-10F3B970", code: "10F3B970", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoClientIDHasBeenProvided))]
        public static ValidationIssue NoClientIDHasBeenProvided()
        {
            var message = IssueResources.NoClientIDHasBeenProvided;
            var resultIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-10F3B970",
                ResourceKey = nameof(IssueResources.NoClientIDHasBeenProvided),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                // Stored directly, so a null result from GetString leaves InvariantMessage null
                // instead of throwing, unlike the methods that format.
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoClientIDHasBeenProvided), CultureInfo.InvariantCulture);
                resultIssue.InvariantMessage = message;
            }
            return resultIssue;
        }
        /// <summary>
        /// Takes no argument; as with the client ID issue, nothing passed in by the caller ends up
        /// in the issue.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-C86102D3", code: "C86102D3", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoClientSecretHasBeenProvided))]
        public static ValidationIssue NoClientSecretHasBeenProvided()
        {
            var message = IssueResources.NoClientSecretHasBeenProvided;
            var resultIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C86102D3",
                ResourceKey = nameof(IssueResources.NoClientSecretHasBeenProvided),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoClientSecretHasBeenProvided), CultureInfo.InvariantCulture);
                resultIssue.InvariantMessage = message;
            }
            return resultIssue;
        }
        /// <summary>
        /// Takes no argument; the resource text is used verbatim for Message.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-FF6EAA90", code: "FF6EAA90", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoConfirmationMessageHasBeenProvided))]
        public static ValidationIssue NoConfirmationMessageHasBeenProvided()
        {
            var message = IssueResources.NoConfirmationMessageHasBeenProvided;
            var resultIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-FF6EAA90",
                ResourceKey = nameof(IssueResources.NoConfirmationMessageHasBeenProvided),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoConfirmationMessageHasBeenProvided), CultureInfo.InvariantCulture);
                resultIssue.InvariantMessage = message;
            }
            return resultIssue;
        }
        /// <summary>
        /// Takes no argument and has the same shape as the other credential issues around it, with
        /// its own key and code.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-A796D809", code: "A796D809", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoConsumerKeyHasBeenProvided))]
        public static ValidationIssue NoConsumerKeyHasBeenProvided()
        {
            var message = IssueResources.NoConsumerKeyHasBeenProvided;
            var resultIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A796D809",
                ResourceKey = nameof(IssueResources.NoConsumerKeyHasBeenProvided),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoConsumerKeyHasBeenProvided), CultureInfo.InvariantCulture);
                resultIssue.InvariantMessage = message;
            }
            return resultIssue;
        }
        /// <summary>
        /// Takes no argument; the only per-method differences are the resource key and the code
        /// string.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-D54703B2", code: "D54703B2", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoConsumerSecretHasBeenProvided))]
        public static ValidationIssue NoConsumerSecretHasBeenProvided()
        {
            var message = IssueResources.NoConsumerSecretHasBeenProvided;
            var resultIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D54703B2",
                ResourceKey = nameof(IssueResources.NoConsumerSecretHasBeenProvided),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoConsumerSecretHasBeenProvided), CultureInfo.InvariantCulture);
                resultIssue.InvariantMessage = message;
            }
            return resultIssue;
        }
        /// <summary>
        /// Takes no argument; Message is the localized resource text as stored.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-A4005718", code: "A4005718", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoContentHasBeenConfigured))]
        public static ValidationIssue NoContentHasBeenConfigured()
        {
            var message = IssueResources.NoContentHasBeenConfigured;
            var resultIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A4005718",
                ResourceKey = nameof(IssueResources.NoContentHasBeenConfigured),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoContentHasBeenConfigured), CultureInfo.InvariantCulture);
                resultIssue.InvariantMessage = message;
            }
            return resultIssue;
        }
        /// <summary>
        /// Formats arg0 into the text and is separate from NoCallToActionHasBeenSelected, with its
        /// own key and code.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-42554ABB", code: "42554ABB", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoCorrectCallToActionHasBeenSelected))]
        public static ValidationIssue NoCorrectCallToActionHasBeenSelected(object arg0)
        {
            var message = IssueResources.NoCorrectCallToActionHasBeenSelected;
            var resultMessage = string.Format(message, arg0);
            var resultIssue = new ValidationIssue
            {
                Message = resultMessage,
                ValidationCode = "Plugins-ValidationIssue-42554ABB",
                ResourceKey = nameof(IssueResources.NoCorrectCallToActionHasBeenSelected),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                // The same key string that was used for ResourceKey, so the stored key and the
                // invariant lookup always refer to the same entry.
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoCorrectCallToActionHasBeenSelected), CultureInfo.InvariantCulture);
                resultMessage = string.Format(message, arg0);
                resultIssue.InvariantMessage = resultMessage;
            }
            return resultIssue;
        }
        /// <summary>
        /// Takes no argument; the resource text is used verbatim.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-32ACBEEA", code: "32ACBEEA", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoCredentialsHasBeenProvided))]
        public static ValidationIssue NoCredentialsHasBeenProvided()
        {
            var message = IssueResources.NoCredentialsHasBeenProvided;
            var resultIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-32ACBEEA",
                ResourceKey = nameof(IssueResources.NoCredentialsHasBeenProvided),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoCredentialsHasBeenProvided), CultureInfo.InvariantCulture);
                resultIssue.InvariantMessage = message;
            }
            return resultIssue;
        }
        /// <summary>
        /// Formats arg0 into the text and is a different issue from the parameterless
        /// NoCustomAudienceIsSelected below, with its own key and code.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-A2FF073D", code: "A2FF073D", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoCustomAudienceHasBeenSelected))]
        public static ValidationIssue NoCustomAudienceHasBeenSelected(object arg0)
        {
            var message = IssueResources.NoCustomAudienceHasBeenSelected;
            var resultMessage = string.Format(message, arg0);
            var resultIssue = new ValidationIssue
            {
                Message = resultMessage,
                ValidationCode = "Plugins-ValidationIssue-A2FF073D",
                ResourceKey = nameof(IssueResources.NoCustomAudienceHasBeenSelected),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoCustomAudienceHasBeenSelected), CultureInfo.InvariantCulture);
                resultMessage = string.Format(message, arg0);
                resultIssue.InvariantMessage = resultMessage;
            }
            return resultIssue;
        }
        /// <summary>
        /// Takes no argument; pairs with the formatted NoCustomAudienceHasBeenSelected above but
        /// shares neither key nor code with it.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-2E891B41", code: "2E891B41", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoCustomAudienceIsSelected))]
        public static ValidationIssue NoCustomAudienceIsSelected()
        {
            var message = IssueResources.NoCustomAudienceIsSelected;
            var resultIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2E891B41",
                ResourceKey = nameof(IssueResources.NoCustomAudienceIsSelected),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoCustomAudienceIsSelected), CultureInfo.InvariantCulture);
                resultIssue.InvariantMessage = message;
            }
            return resultIssue;
        }
        /// <summary>
        /// Takes no argument; the resource text is used verbatim for Message.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-1FA2D45", code: "1FA2D45", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoCustomerIdHasBeenProvided))]
        public static ValidationIssue NoCustomerIdHasBeenProvided()
        {
            var message = IssueResources.NoCustomerIdHasBeenProvided;
            var resultIssue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1FA2D45",
                ResourceKey = nameof(IssueResources.NoCustomerIdHasBeenProvided),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoCustomerIdHasBeenProvided), CultureInfo.InvariantCulture);
                resultIssue.InvariantMessage = message;
            }
            return resultIssue;
        }
        /// <summary>
        /// Formats arg0 into the text, in the same way as the other methods with one parameter.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-3BA2043E", code: "3BA2043E", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoDataExtensionNameHasBeenProvided))]
        public static ValidationIssue NoDataExtensionNameHasBeenProvided(object arg0)
        {
            var message = IssueResources.NoDataExtensionNameHasBeenProvided;
            var resultMessage = string.Format(message, arg0);
            var resultIssue = new ValidationIssue
            {
                Message = resultMessage,
                ValidationCode = "Plugins-ValidationIssue-3BA2043E",
                ResourceKey = nameof(IssueResources.NoDataExtensionNameHasBeenProvided),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                // Looked up again from the invariant resources, then formatted with the same arg0
                // on the next line.
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoDataExtensionNameHasBeenProvided), CultureInfo.InvariantCulture);
                resultMessage = string.Format(message, arg0);
                resultIssue.InvariantMessage = resultMessage;
            }
            return resultIssue;
        }
        /// <summary>
        /// Formats arg0 into the text, in the same way as the other methods with one parameter; the
        /// attribute and the initializer below must keep the same id and key.
        /// </summary>
        [ValidationIssueDisplay(id: "Plugins-ValidationIssue-36E8E869", code: "36E8E869", group: "Plugins", file: "ValidationIssue", key: nameof(IssueResources.NoDescriptionForCarouselCardHasBeenProvided))]
        public static ValidationIssue NoDescriptionForCarouselCardHasBeenProvided(object arg0)
        {
            var message = IssueResources.NoDescriptionForCarouselCardHasBeenProvided;
            var resultMessage = string.Format(message, arg0);
            var resultIssue = new ValidationIssue
            {
                Message = resultMessage,
                ValidationCode = "Plugins-ValidationIssue-36E8E869",
                ResourceKey = nameof(IssueResources.NoDescriptionForCarouselCardHasBeenProvided),
                ResourceFileName = nameof(ValidationIssue),
                ResourceGroupName = "Plugins"
            };
            if (!IssueResources.Culture.IsInvariantUICulture())
            {
                message = IssueResources.ResourceManager.GetString(nameof(IssueResources.NoDescriptionForCarouselCardHasBeenProvided), CultureInfo.InvariantCulture);
                resultMessage = string.Format(message, arg0);
                // Set only in this branch, so under an invariant culture the returned issue has
                // the formatted text in Message alone.
                resultIssue.InvariantMessage = resultMessage;
            }
            return resultIssue;
        }
    }
}
