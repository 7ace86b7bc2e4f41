/*
 * Builds ValidationIssue objects for the Plugins area, one static factory per message, each
 * pairing localized text with a fixed validation code and the group, file and key that locate that
 * text among the resources. Every factory reads its text through the resource class in that
 * class's current Culture. Unless that culture counts as the invariant UI culture, it then reads
 * the same key again under CultureInfo.InvariantCulture and stores the result as InvariantMessage.
 * Only the first factory takes an argument, which it formats into both texts. No state is shared,
 * and each call returns a new issue.
 */
using PelneRex.Shared;
using PelneRex.Shared.ErrorCodes;
using PelneRex.Shared.Validation;
using ValidationIssue = PelneRex.Shared.Validation.ValidationIssue;
using ValidationIssueResources = PelneRex.Plugins.Validation.Globalization.ValidationIssue;

namespace PelneRex.Plugins.Validation
{
    /// <summary>
    /// Holds no fields, only factories, so the class has no state and no required call order. The
    /// alias ValidationIssueResources names the resource class, whose simple name is also
    /// ValidationIssue; the second alias pins ValidationIssue to the shared issue type, so the two
    /// never clash in this file.
    /// </summary>
    public static class PluginValidationIssue
    {
        /// <summary>
        /// The attribute repeats what the initializer below sets: the full code, the suffix after
        /// "Plugins-ValidationIssue-", the group "Plugins", the file "ValidationIssue" and the
        /// resource key. These values match in every method of this class, so changing one side
        /// alone would make them disagree.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-56732C1E", "56732C1E", "Plugins", "ValidationIssue", "PleaseProvideTheLookalikeName")]
        public static ValidationIssue PleaseProvideTheLookalikeName(object arg0) {
            // The resource text serves as a composite format string. For example, a text "Provide
            // {0}" with arg0 = "Acme" gives "Provide Acme". A null arg0 is written as an empty
            // string, and a text with no placeholder ignores arg0. A text that uses {1} or higher
            // makes string.Format throw FormatException.
            var message = string.Format(ValidationIssueResources.PleaseProvideTheLookalikeName, arg0);
            // The message is already final here. ValidationCode and the three resource fields are
            // literals, so they come out the same in every culture; only Message and
            // InvariantMessage vary.
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-56732C1E", ResourceKey = "PleaseProvideTheLookalikeName", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            // When the current culture is already the invariant one, Message holds the invariant
            // text. The second lookup is then skipped and InvariantMessage keeps whatever default
            // ValidationIssue gives it.
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                // The template comes from the invariant resources, but string.Format without a
                // provider still formats arg0 with the thread's current culture. A numeric or date
                // argument can therefore look different from the invariant text. If GetString
                // finds no entry under this key, it returns null and string.Format throws
                // ArgumentNullException.
                issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheLookalikeName", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // A new issue is built on every call, so callers can change the returned object
            // without affecting later calls.
            return issue;
        }

        /// <summary>
        /// From here on, every factory takes no argument and uses the resource text unchanged, with
        /// no formatting step.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9377ED1A", "9377ED1A", "Plugins", "ValidationIssue", "PleaseProvideTheMessageCode")]
        public static ValidationIssue PleaseProvideTheMessageCode() {
            // Because string.Format is not used, braces in this text are kept literally and cannot
            // cause a FormatException.
            var message = ValidationIssueResources.PleaseProvideTheMessageCode;
            // ResourceKey, the property read above and the string passed to GetString below all
            // spell the same name. The first two are checked by the compiler, but the GetString
            // literal is only matched at run time.
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9377ED1A", ResourceKey = "PleaseProvideTheMessageCode", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            // Both lookups depend on the same static Culture of the resource class. Setting that
            // culture to the invariant one leaves InvariantMessage unset in every factory here.
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when the key is absent from the invariant
                // resources. Here that null would go straight into InvariantMessage without an
                // exception, unlike the formatting path above.
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheMessageCode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Traced under a non-invariant culture, a call gives Message in that culture,
        /// InvariantMessage from the invariant lookup, and ValidationCode
        /// "Plugins-ValidationIssue-99B28DE2".
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-99B28DE2", "99B28DE2", "Plugins", "ValidationIssue", "PleaseProvideTheMessagingServiceID")]
        public static ValidationIssue PleaseProvideTheMessagingServiceID() {
            var message = ValidationIssueResources.PleaseProvideTheMessagingServiceID;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-99B28DE2", ResourceKey = "PleaseProvideTheMessagingServiceID", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            // Traced under the invariant culture, the same call sets only Message and the four
            // literal fields, and skips this block.
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheMessagingServiceID", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This factory and the next one share their shape and differ only in key and code
        /// (D2373DAB here, B821A377 there). Comparing ValidationCode is the way to tell them apart
        /// in any language.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D2373DAB", "D2373DAB", "Plugins", "ValidationIssue", "PleaseProvideTheMissingCustomHeaderName")]
        public static ValidationIssue PleaseProvideTheMissingCustomHeaderName() {
            // The property reads the localized text for the missing-header-name case in the
            // resource class's current Culture.
            var message = ValidationIssueResources.PleaseProvideTheMissingCustomHeaderName;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D2373DAB", ResourceKey = "PleaseProvideTheMissingCustomHeaderName", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheMissingCustomHeaderName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This is the header-value counterpart of the factory above. Its code suffix B821A377
        /// appears in both the attribute and the ValidationCode.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B821A377", "B821A377", "Plugins", "ValidationIssue", "PleaseProvideTheMissingCustomHeaderValue")]
        public static ValidationIssue PleaseProvideTheMissingCustomHeaderValue() {
            var message = ValidationIssueResources.PleaseProvideTheMissingCustomHeaderValue;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B821A377", ResourceKey = "PleaseProvideTheMissingCustomHeaderValue", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                // This key string must spell exactly the same as the property read above, or the
                // two messages would come from different entries.
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheMissingCustomHeaderValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The name "PleaseProvideTheMissingUSState" appears three times as a literal in this
        /// method, plus once as the property name. A rename has to update all of them together.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B3C05A8D", "B3C05A8D", "Plugins", "ValidationIssue", "PleaseProvideTheMissingUSState")]
        public static ValidationIssue PleaseProvideTheMissingUSState() {
            var message = ValidationIssueResources.PleaseProvideTheMissingUSState;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B3C05A8D", ResourceKey = "PleaseProvideTheMissingUSState", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheMissingUSState", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This factory and the next one use different keys and codes: 7938419D for the device id
        /// itself and DB0138D9 for its Attribute variant. The two issues never share a code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7938419D", "7938419D", "Plugins", "ValidationIssue", "PleaseProvideTheMobileDeviceId")]
        public static ValidationIssue PleaseProvideTheMobileDeviceId() {
            var message = ValidationIssueResources.PleaseProvideTheMobileDeviceId;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7938419D", ResourceKey = "PleaseProvideTheMobileDeviceId", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheMobileDeviceId", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The Attribute variant is built exactly like the factory above; only the key, the
        /// property and the code suffix change.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-DB0138D9", "DB0138D9", "Plugins", "ValidationIssue", "PleaseProvideTheMobileDeviceIdAttribute")]
        public static ValidationIssue PleaseProvideTheMobileDeviceIdAttribute() {
            var message = ValidationIssueResources.PleaseProvideTheMobileDeviceIdAttribute;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-DB0138D9", ResourceKey = "PleaseProvideTheMobileDeviceIdAttribute", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheMobileDeviceIdAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This factory and the next one are a pair for the two send profiles, Marketing here with
        /// code C4689982 and Operational below with 6E783DFE. They share the same build steps.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C4689982", "C4689982", "Plugins", "ValidationIssue", "PleaseProvideTheNameOfTheMarketingSendProfile")]
        public static ValidationIssue PleaseProvideTheNameOfTheMarketingSendProfile() {
            var message = ValidationIssueResources.PleaseProvideTheNameOfTheMarketingSendProfile;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C4689982", ResourceKey = "PleaseProvideTheNameOfTheMarketingSendProfile", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheNameOfTheMarketingSendProfile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The Operational profile factory takes its text from its own resource entry, so the two
        /// profile messages can be worded independently.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6E783DFE", "6E783DFE", "Plugins", "ValidationIssue", "PleaseProvideTheNameOfTheOperationalSendProfile")]
        public static ValidationIssue PleaseProvideTheNameOfTheOperationalSendProfile() {
            var message = ValidationIssueResources.PleaseProvideTheNameOfTheOperationalSendProfile;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6E783DFE", ResourceKey = "PleaseProvideTheNameOfTheOperationalSendProfile", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheNameOfTheOperationalSendProfile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The code "Plugins-ValidationIssue-DB59F481" is set as a literal, so it does not depend
        /// on whether the resource lookup below succeeds.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-DB59F481", "DB59F481", "Plugins", "ValidationIssue", "PleaseProvideTheNotificationHubName")]
        public static ValidationIssue PleaseProvideTheNotificationHubName() {
            var message = ValidationIssueResources.PleaseProvideTheNotificationHubName;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-DB59F481", ResourceKey = "PleaseProvideTheNotificationHubName", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheNotificationHubName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The code for this factory is 9C664F2E, given in both the attribute and the
        /// ValidationCode.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9C664F2E", "9C664F2E", "Plugins", "ValidationIssue", "PleaseProvideTheOfflineEventName")]
        public static ValidationIssue PleaseProvideTheOfflineEventName() {
            var message = ValidationIssueResources.PleaseProvideTheOfflineEventName;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9C664F2E", ResourceKey = "PleaseProvideTheOfflineEventName", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheOfflineEventName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The factory takes no input, so the issue carries only the fixed resource text and its
        /// identifiers, never a supplied password value.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A58D31B7", "A58D31B7", "Plugins", "ValidationIssue", "PleaseProvideThePassword")]
        public static ValidationIssue PleaseProvideThePassword() {
            var message = ValidationIssueResources.PleaseProvideThePassword;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A58D31B7", ResourceKey = "PleaseProvideThePassword", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideThePassword", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The three phone factories from here (field name, number, number attribute) each have
        /// their own key and code. None reuses another's resource entry.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8C92BF84", "8C92BF84", "Plugins", "ValidationIssue", "PleaseProvideThePhoneDataExtensionFieldName")]
        public static ValidationIssue PleaseProvideThePhoneDataExtensionFieldName() {
            var message = ValidationIssueResources.PleaseProvideThePhoneDataExtensionFieldName;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8C92BF84", ResourceKey = "PleaseProvideThePhoneDataExtensionFieldName", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideThePhoneDataExtensionFieldName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The code suffix here is "1A00D93", and the attribute's second argument holds that same
        /// string.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1A00D93", "1A00D93", "Plugins", "ValidationIssue", "PleaseProvideThePhoneNumber")]
        public static ValidationIssue PleaseProvideThePhoneNumber() {
            var message = ValidationIssueResources.PleaseProvideThePhoneNumber;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1A00D93", ResourceKey = "PleaseProvideThePhoneNumber", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideThePhoneNumber", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This factory differs from the phone-number factory above only in key, property and the
        /// code suffix 4EE41F47.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4EE41F47", "4EE41F47", "Plugins", "ValidationIssue", "PleaseProvideThePhoneNumberAttribute")]
        public static ValidationIssue PleaseProvideThePhoneNumberAttribute() {
            var message = ValidationIssueResources.PleaseProvideThePhoneNumberAttribute;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4EE41F47", ResourceKey = "PleaseProvideThePhoneNumberAttribute", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideThePhoneNumberAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Follows the same build steps as the others, with code suffix 393DA935 and key
        /// "PleaseProvideTheProcessedEventFilePath".
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-393DA935", "393DA935", "Plugins", "ValidationIssue", "PleaseProvideTheProcessedEventFilePath")]
        public static ValidationIssue PleaseProvideTheProcessedEventFilePath() {
            var message = ValidationIssueResources.PleaseProvideTheProcessedEventFilePath;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-393DA935", ResourceKey = "PleaseProvideTheProcessedEventFilePath", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheProcessedEventFilePath", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The ResourceGroupName and ResourceFileName values, "Plugins" and "ValidationIssue", are
        /// identical across the whole class; only the key and the code suffix vary.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1EF08487", "1EF08487", "Plugins", "ValidationIssue", "PleaseProvideThePublicFolder")]
        public static ValidationIssue PleaseProvideThePublicFolder() {
            var message = ValidationIssueResources.PleaseProvideThePublicFolder;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1EF08487", ResourceKey = "PleaseProvideThePublicFolder", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideThePublicFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This long key is spelled out in full four times across the attribute, the property, the
        /// initializer and GetString, and all four must stay identical.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-281CFDD6", "281CFDD6", "Plugins", "ValidationIssue", "PleaseProvideThePushNotificationShareTextContent")]
        public static ValidationIssue PleaseProvideThePushNotificationShareTextContent() {
            var message = ValidationIssueResources.PleaseProvideThePushNotificationShareTextContent;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-281CFDD6", ResourceKey = "PleaseProvideThePushNotificationShareTextContent", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideThePushNotificationShareTextContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The code for this factory is F508A002; the resource key matches the method name exactly.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F508A002", "F508A002", "Plugins", "ValidationIssue", "PleaseProvideTheRedirectURI")]
        public static ValidationIssue PleaseProvideTheRedirectURI() {
            var message = ValidationIssueResources.PleaseProvideTheRedirectURI;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F508A002", ResourceKey = "PleaseProvideTheRedirectURI", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheRedirectURI", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The code for this factory is 7770A3D8. Its message comes entirely from the resource
        /// entry, and no token value is accepted or stored.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7770A3D8", "7770A3D8", "Plugins", "ValidationIssue", "PleaseProvideTheRefreshToken")]
        public static ValidationIssue PleaseProvideTheRefreshToken() {
            var message = ValidationIssueResources.PleaseProvideTheRefreshToken;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7770A3D8", ResourceKey = "PleaseProvideTheRefreshToken", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheRefreshToken", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The resource key reproduces the method name word for word, as in every factory here.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4754150B", "4754150B", "Plugins", "ValidationIssue", "PleaseProvideTheSalesforceMarketingCloudAPIServiceAddress")]
        public static ValidationIssue PleaseProvideTheSalesforceMarketingCloudAPIServiceAddress() {
            var message = ValidationIssueResources.PleaseProvideTheSalesforceMarketingCloudAPIServiceAddress;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4754150B", ResourceKey = "PleaseProvideTheSalesforceMarketingCloudAPIServiceAddress", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheSalesforceMarketingCloudAPIServiceAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This factory and the one above are built the same way but use separate keys and codes
        /// (85D68EE1 versus 4754150B), so each address has its own message.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-85D68EE1", "85D68EE1", "Plugins", "ValidationIssue", "PleaseProvideTheSalesforceMarketingCloudFTPServerAddress")]
        public static ValidationIssue PleaseProvideTheSalesforceMarketingCloudFTPServerAddress() {
            var message = ValidationIssueResources.PleaseProvideTheSalesforceMarketingCloudFTPServerAddress;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-85D68EE1", ResourceKey = "PleaseProvideTheSalesforceMarketingCloudFTPServerAddress", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheSalesforceMarketingCloudFTPServerAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The factory takes no argument, so the issue holds only resource text and fixed
        /// identifiers.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6382FC6D", "6382FC6D", "Plugins", "ValidationIssue", "PleaseProvideTheSecurityToken")]
        public static ValidationIssue PleaseProvideTheSecurityToken() {
            var message = ValidationIssueResources.PleaseProvideTheSecurityToken;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6382FC6D", ResourceKey = "PleaseProvideTheSecurityToken", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheSecurityToken", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This factory and the next differ only in key and code: E0DD0B38 for the ID, 2C91B2B6 for
        /// the name.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E0DD0B38", "E0DD0B38", "Plugins", "ValidationIssue", "PleaseProvideTheSegmentID")]
        public static ValidationIssue PleaseProvideTheSegmentID() {
            var message = ValidationIssueResources.PleaseProvideTheSegmentID;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E0DD0B38", ResourceKey = "PleaseProvideTheSegmentID", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheSegmentID", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Under an invariant culture, this factory sets Message alone. Otherwise it also sets
        /// InvariantMessage from the same key.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2C91B2B6", "2C91B2B6", "Plugins", "ValidationIssue", "PleaseProvideTheSegmentName")]
        public static ValidationIssue PleaseProvideTheSegmentName() {
            var message = ValidationIssueResources.PleaseProvideTheSegmentName;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2C91B2B6", ResourceKey = "PleaseProvideTheSegmentName", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheSegmentName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The last factory follows the same pattern, with code 7129C4B8. A new factory would copy
        /// this shape: keep the attribute and initializer values in step and reuse the key in the
        /// property and in GetString.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7129C4B8", "7129C4B8", "Plugins", "ValidationIssue", "PleaseProvideTheSelectionRuleFolder")]
        public static ValidationIssue PleaseProvideTheSelectionRuleFolder() {
            var message = ValidationIssueResources.PleaseProvideTheSelectionRuleFolder;
            var issue = new ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7129C4B8", ResourceKey = "PleaseProvideTheSelectionRuleFolder", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"
            };
            if (!ValidationIssueResources.Culture.IsInvariantUICulture())
            {
                // As in every parameterless factory, the invariant text is stored as returned by
                // GetString, without formatting or a null check.
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheSelectionRuleFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned issue is new and is not cached, like every other issue built in this
            // class.
            return issue;
        }
    }
}
