/*
 * Builds ValidationIssue objects for a set of "please provide" validation messages in the Plugins
 * group, with one static factory per message. Each factory reads its text from
 * Globalization.ValidationIssue and fills in the validation code and resource coordinates, which
 * repeat the arguments of its ValidationIssueDisplay attribute. When IsInvariantUICulture returns
 * false for the resource class's Culture, the factory also stores the invariant-culture text in
 * InvariantMessage. The factories keep no state of their own, so they can be called in any order,
 * and each call returns a new object. Only PleaseProvideTheLookalikeName takes an argument, and it
 * formats that argument into both texts.
 */
namespace PelneRex.Plugins.Validation
{
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;
    using System.Text;

    public static partial class PluginValidationIssue  
    {
        /// <summary>
        /// Please provide the lookalike name.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-56732C1E", "56732C1E", "Plugins", "ValidationIssue", "PleaseProvideTheLookalikeName")]
        public static ValidationIssue PleaseProvideTheLookalikeName(object arg0) 
        {
            // Fills the {0} placeholder in the localized format string with arg0 through
            // string.Format. For example, arg0 = 42 puts "42" where {0} stands. A null arg0 is
            // formatted as empty text. A placeholder such as {1} in the resource would throw
            // FormatException, because only one argument is passed.
            var message = string.Format(Globalization.ValidationIssue.PleaseProvideTheLookalikeName, arg0);
            // ValidationCode equals the attribute's first argument, and ResourceGroupName,
            // ResourceFileName and ResourceKey equal its third, fourth and fifth arguments. If one
            // side is edited without the other, the displayed metadata and the issue disagree.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-56732C1E",
                ResourceKey = "PleaseProvideTheLookalikeName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The invariant copy is built only when IsInvariantUICulture returns false for the
            // resource class's Culture. Otherwise the initializer above leaves InvariantMessage
            // unset.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Looks up the same key through ResourceManager for CultureInfo.InvariantCulture
                // and formats it with the same arg0, so the localized and invariant texts carry
                // the same inserted value. GetString returns null for a key it cannot find, and
                // string.Format then throws ArgumentNullException.
                _ValidationIssue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheLookalikeName", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Each call returns a new object, so the caller may change it without affecting other
            // issues.
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the message code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9377ED1A", "9377ED1A", "Plugins", "ValidationIssue", "PleaseProvideTheMessageCode")]
        public static ValidationIssue PleaseProvideTheMessageCode() 
        {
            // This text has no argument to insert, so the resource value is used as it is, with no
            // string.Format call.
            var message = Globalization.ValidationIssue.PleaseProvideTheMessageCode;
            // The code "Plugins-ValidationIssue-9377ED1A" joins the group, the file name and the
            // attribute's second argument with hyphens. It must stay equal to the attribute's
            // first argument.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9377ED1A",
                ResourceKey = "PleaseProvideTheMessageCode",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // Same culture test as in every factory here. The invariant text is only added when
            // the check reports a non-invariant culture.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Without string.Format, a key missing from the invariant resources leaves
                // InvariantMessage null rather than throwing.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheMessageCode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the messaging service ID.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-99B28DE2", "99B28DE2", "Plugins", "ValidationIssue", "PleaseProvideTheMessagingServiceID")]
        public static ValidationIssue PleaseProvideTheMessagingServiceID() 
        {
            // The property name is checked by the compiler, but the key string used further down
            // with GetString is not. The two must be kept spelled alike.
            var message = Globalization.ValidationIssue.PleaseProvideTheMessagingServiceID;
            // ResourceKey "PleaseProvideTheMessagingServiceID" names the same entry that the
            // message line reads through the property.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-99B28DE2",
                ResourceKey = "PleaseProvideTheMessagingServiceID",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // A misspelled key here would not fail at build time. GetString would return null
                // and InvariantMessage would stay empty.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheMessagingServiceID", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the missing custom header name.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D2373DAB", "D2373DAB", "Plugins", "ValidationIssue", "PleaseProvideTheMissingCustomHeaderName")]
        public static ValidationIssue PleaseProvideTheMissingCustomHeaderName() 
        {
            // Reads the localized text for the missing custom header name. No arguments are
            // formatted into it.
            var message = Globalization.ValidationIssue.PleaseProvideTheMissingCustomHeaderName;
            // The hex part "D2373DAB" appears both in the attribute and in ValidationCode, and the
            // two must match character for character.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D2373DAB",
                ResourceKey = "PleaseProvideTheMissingCustomHeaderName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // When the check returns true, the localized text and the invariant text would be the
            // same, so only Message is filled.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Reads the invariant text by the key "PleaseProvideTheMissingCustomHeaderName",
                // which matches ResourceKey above.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheMissingCustomHeaderName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the missing custom header value.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B821A377", "B821A377", "Plugins", "ValidationIssue", "PleaseProvideTheMissingCustomHeaderValue")]
        public static ValidationIssue PleaseProvideTheMissingCustomHeaderValue() 
        {
            // Message holds the localized text for the missing custom header value, read from the
            // resource property of the same name as ResourceKey.
            var message = Globalization.ValidationIssue.PleaseProvideTheMissingCustomHeaderValue;
            // Fixes the code "Plugins-ValidationIssue-B821A377" and the three resource coordinates
            // in one initializer, before any culture check.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B821A377",
                ResourceKey = "PleaseProvideTheMissingCustomHeaderValue",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The InvariantMessage assignment below is skipped when the culture test returns true.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The key passed to GetString must equal ResourceKey so that both texts come from
                // the same resource entry.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheMissingCustomHeaderValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the missing U.S. state.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B3C05A8D", "B3C05A8D", "Plugins", "ValidationIssue", "PleaseProvideTheMissingUSState")]
        public static ValidationIssue PleaseProvideTheMissingUSState() 
        {
            // Localized text for the missing U.S. state issue. The factory takes no parameters, so
            // the text is fixed per culture.
            var message = Globalization.ValidationIssue.PleaseProvideTheMissingUSState;
            // ValidationCode "Plugins-ValidationIssue-B3C05A8D" and ResourceKey
            // "PleaseProvideTheMissingUSState" mirror the first and last attribute arguments.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B3C05A8D",
                ResourceKey = "PleaseProvideTheMissingUSState",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Reads the invariant-culture entry of the same key, so InvariantMessage holds the
                // text in CultureInfo.InvariantCulture regardless of the UI culture.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheMissingUSState", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the mobile device id.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7938419D", "7938419D", "Plugins", "ValidationIssue", "PleaseProvideTheMobileDeviceId")]
        public static ValidationIssue PleaseProvideTheMobileDeviceId() 
        {
            // Localized text for the mobile device id issue, taken directly with no formatting.
            var message = Globalization.ValidationIssue.PleaseProvideTheMobileDeviceId;
            // The group "Plugins" and file name "ValidationIssue" are the same in every factory
            // here. Only the code suffix and the key differ.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7938419D",
                ResourceKey = "PleaseProvideTheMobileDeviceId",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // Runs the same invariant-culture check before filling in the second text.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Reads "PleaseProvideTheMobileDeviceId" from the invariant resources. This is a
                // separate key from the Attribute variant that follows.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheMobileDeviceId", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the mobile device id attribute.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-DB0138D9", "DB0138D9", "Plugins", "ValidationIssue", "PleaseProvideTheMobileDeviceIdAttribute")]
        public static ValidationIssue PleaseProvideTheMobileDeviceIdAttribute() 
        {
            // The key differs from the previous factory only by the "Attribute" suffix. Each key
            // and its code "DB0138D9" are distinct.
            var message = Globalization.ValidationIssue.PleaseProvideTheMobileDeviceIdAttribute;
            // ResourceKey "PleaseProvideTheMobileDeviceIdAttribute" must match the attribute's
            // fifth argument and the GetString key below.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-DB0138D9",
                ResourceKey = "PleaseProvideTheMobileDeviceIdAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Reads the invariant copy under the same key as ResourceKey.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheMobileDeviceIdAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the name of the marketing send profile.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C4689982", "C4689982", "Plugins", "ValidationIssue", "PleaseProvideTheNameOfTheMarketingSendProfile")]
        public static ValidationIssue PleaseProvideTheNameOfTheMarketingSendProfile() 
        {
            // Localized text asking for the marketing send profile name.
            var message = Globalization.ValidationIssue.PleaseProvideTheNameOfTheMarketingSendProfile;
            // The code suffix "C4689982" appears twice, once in the attribute and once here, and
            // the two must change together.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C4689982",
                ResourceKey = "PleaseProvideTheNameOfTheMarketingSendProfile",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // Adds the invariant text only when IsInvariantUICulture returns false.
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Reads the invariant entry of the key
                // "PleaseProvideTheNameOfTheMarketingSendProfile", not of the operational one that
                // follows.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheNameOfTheMarketingSendProfile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the name of the operational send profile.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6E783DFE", "6E783DFE", "Plugins", "ValidationIssue", "PleaseProvideTheNameOfTheOperationalSendProfile")]
        public static ValidationIssue PleaseProvideTheNameOfTheOperationalSendProfile() 
        {
            // Localized text asking for the operational send profile name. It is a separate key
            // from the marketing profile one.
            var message = Globalization.ValidationIssue.PleaseProvideTheNameOfTheOperationalSendProfile;
            // Code "Plugins-ValidationIssue-6E783DFE" pairs with ResourceKey
            // "PleaseProvideTheNameOfTheOperationalSendProfile".
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6E783DFE",
                ResourceKey = "PleaseProvideTheNameOfTheOperationalSendProfile",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The GetString key repeats ResourceKey, so both texts come from one resource
                // entry.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheNameOfTheOperationalSendProfile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the notification hub name.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-DB59F481", "DB59F481", "Plugins", "ValidationIssue", "PleaseProvideTheNotificationHubName")]
        public static ValidationIssue PleaseProvideTheNotificationHubName() 
        {
            // Localized text for the notification hub name issue.
            var message = Globalization.ValidationIssue.PleaseProvideTheNotificationHubName;
            // Builds the issue with code "Plugins-ValidationIssue-DB59F481", and the same hex part
            // appears as the attribute's second argument.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-DB59F481",
                ResourceKey = "PleaseProvideTheNotificationHubName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Reads the invariant text under the same key. A missing entry leaves the property
                // null.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheNotificationHubName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the offline event name.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9C664F2E", "9C664F2E", "Plugins", "ValidationIssue", "PleaseProvideTheOfflineEventName")]
        public static ValidationIssue PleaseProvideTheOfflineEventName() 
        {
            // Localized text for the offline event name issue.
            var message = Globalization.ValidationIssue.PleaseProvideTheOfflineEventName;
            // ResourceKey "PleaseProvideTheOfflineEventName" equals both the message property name
            // and the attribute's fifth argument.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9C664F2E",
                ResourceKey = "PleaseProvideTheOfflineEventName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Fills InvariantMessage from the invariant culture only in the non-invariant case
                // tested above.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheOfflineEventName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the password.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A58D31B7", "A58D31B7", "Plugins", "ValidationIssue", "PleaseProvideThePassword")]
        public static ValidationIssue PleaseProvideThePassword() 
        {
            // Localized text asking for the password. The issue carries only this fixed text, with
            // no argument inserted.
            var message = Globalization.ValidationIssue.PleaseProvideThePassword;
            // Code suffix "A58D31B7" must stay equal to the attribute's second argument.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A58D31B7",
                ResourceKey = "PleaseProvideThePassword",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Reads the invariant text for the same key.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideThePassword", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the phone data extension field name.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8C92BF84", "8C92BF84", "Plugins", "ValidationIssue", "PleaseProvideThePhoneDataExtensionFieldName")]
        public static ValidationIssue PleaseProvideThePhoneDataExtensionFieldName() 
        {
            // Localized text for the phone data extension field name.
            var message = Globalization.ValidationIssue.PleaseProvideThePhoneDataExtensionFieldName;
            // ResourceKey "PleaseProvideThePhoneDataExtensionFieldName" is the lookup key used
            // again by GetString below.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8C92BF84",
                ResourceKey = "PleaseProvideThePhoneDataExtensionFieldName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Adds the invariant-culture copy under the same key.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideThePhoneDataExtensionFieldName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the phone number.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1A00D93", "1A00D93", "Plugins", "ValidationIssue", "PleaseProvideThePhoneNumber")]
        public static ValidationIssue PleaseProvideThePhoneNumber() 
        {
            // Localized text asking for the phone number.
            var message = Globalization.ValidationIssue.PleaseProvideThePhoneNumber;
            // The code "Plugins-ValidationIssue-1A00D93" is used exactly as written in the
            // attribute, and both places must hold the same string.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1A00D93",
                ResourceKey = "PleaseProvideThePhoneNumber",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Reads "PleaseProvideThePhoneNumber", a separate key from the "Attribute" variant
                // in the next factory.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideThePhoneNumber", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the phone number attribute.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4EE41F47", "4EE41F47", "Plugins", "ValidationIssue", "PleaseProvideThePhoneNumberAttribute")]
        public static ValidationIssue PleaseProvideThePhoneNumberAttribute() 
        {
            // Localized text for the phone number attribute issue.
            var message = Globalization.ValidationIssue.PleaseProvideThePhoneNumberAttribute;
            // Code "4EE41F47" and key "PleaseProvideThePhoneNumberAttribute" identify this issue
            // apart from the plain phone number one.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4EE41F47",
                ResourceKey = "PleaseProvideThePhoneNumberAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The invariant copy uses the same key as ResourceKey.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideThePhoneNumberAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the processed event file path.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-393DA935", "393DA935", "Plugins", "ValidationIssue", "PleaseProvideTheProcessedEventFilePath")]
        public static ValidationIssue PleaseProvideTheProcessedEventFilePath() 
        {
            // Localized text for the processed event file path issue.
            var message = Globalization.ValidationIssue.PleaseProvideTheProcessedEventFilePath;
            // ValidationCode and the three resource coordinates are set together, so no caller
            // sees a partly filled issue.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-393DA935",
                ResourceKey = "PleaseProvideTheProcessedEventFilePath",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Reads the invariant text for "PleaseProvideTheProcessedEventFilePath".
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheProcessedEventFilePath", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the public folder.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1EF08487", "1EF08487", "Plugins", "ValidationIssue", "PleaseProvideThePublicFolder")]
        public static ValidationIssue PleaseProvideThePublicFolder() 
        {
            // Localized text asking for the public folder.
            var message = Globalization.ValidationIssue.PleaseProvideThePublicFolder;
            // Code suffix "1EF08487" appears both here and in the attribute, and the two must
            // match.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1EF08487",
                ResourceKey = "PleaseProvideThePublicFolder",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Invariant copy under the same key, added only in the non-invariant case.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideThePublicFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the push notification share text content.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-281CFDD6", "281CFDD6", "Plugins", "ValidationIssue", "PleaseProvideThePushNotificationShareTextContent")]
        public static ValidationIssue PleaseProvideThePushNotificationShareTextContent() 
        {
            // Localized text for the push notification share text content issue.
            var message = Globalization.ValidationIssue.PleaseProvideThePushNotificationShareTextContent;
            // ResourceKey "PleaseProvideThePushNotificationShareTextContent" equals the property
            // read on the message line.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-281CFDD6",
                ResourceKey = "PleaseProvideThePushNotificationShareTextContent",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Reads the same key for CultureInfo.InvariantCulture.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideThePushNotificationShareTextContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the redirect URI.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F508A002", "F508A002", "Plugins", "ValidationIssue", "PleaseProvideTheRedirectURI")]
        public static ValidationIssue PleaseProvideTheRedirectURI() 
        {
            // Localized text asking for the redirect URI.
            var message = Globalization.ValidationIssue.PleaseProvideTheRedirectURI;
            // Code "Plugins-ValidationIssue-F508A002" mirrors the attribute's first argument.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F508A002",
                ResourceKey = "PleaseProvideTheRedirectURI",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Invariant text under "PleaseProvideTheRedirectURI". The key's casing must match
                // the resource entry as written.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheRedirectURI", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the refresh token.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7770A3D8", "7770A3D8", "Plugins", "ValidationIssue", "PleaseProvideTheRefreshToken")]
        public static ValidationIssue PleaseProvideTheRefreshToken() 
        {
            // Localized text asking for the refresh token.
            var message = Globalization.ValidationIssue.PleaseProvideTheRefreshToken;
            // ResourceKey and the attribute's fifth argument are both
            // "PleaseProvideTheRefreshToken".
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7770A3D8",
                ResourceKey = "PleaseProvideTheRefreshToken",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Reads the invariant copy for the same key.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheRefreshToken", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the Salesforce Marketing Cloud API service address.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4754150B", "4754150B", "Plugins", "ValidationIssue", "PleaseProvideTheSalesforceMarketingCloudAPIServiceAddress")]
        public static ValidationIssue PleaseProvideTheSalesforceMarketingCloudAPIServiceAddress() 
        {
            // Localized text for the Marketing Cloud API service address.
            var message = Globalization.ValidationIssue.PleaseProvideTheSalesforceMarketingCloudAPIServiceAddress;
            // Code suffix "4754150B" identifies this issue. The FTP address issue that follows has
            // its own code.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4754150B",
                ResourceKey = "PleaseProvideTheSalesforceMarketingCloudAPIServiceAddress",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Invariant text under the API address key, not the FTP one.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSalesforceMarketingCloudAPIServiceAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the Salesforce Marketing Cloud FTP server address.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-85D68EE1", "85D68EE1", "Plugins", "ValidationIssue", "PleaseProvideTheSalesforceMarketingCloudFTPServerAddress")]
        public static ValidationIssue PleaseProvideTheSalesforceMarketingCloudFTPServerAddress() 
        {
            // Localized text for the Marketing Cloud FTP server address.
            var message = Globalization.ValidationIssue.PleaseProvideTheSalesforceMarketingCloudFTPServerAddress;
            // Code "Plugins-ValidationIssue-85D68EE1" pairs with the FTP server address key.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-85D68EE1",
                ResourceKey = "PleaseProvideTheSalesforceMarketingCloudFTPServerAddress",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Reads the invariant copy under the same key.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSalesforceMarketingCloudFTPServerAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the security token.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6382FC6D", "6382FC6D", "Plugins", "ValidationIssue", "PleaseProvideTheSecurityToken")]
        public static ValidationIssue PleaseProvideTheSecurityToken() 
        {
            // Localized text asking for the security token.
            var message = Globalization.ValidationIssue.PleaseProvideTheSecurityToken;
            // ResourceKey "PleaseProvideTheSecurityToken" matches the attribute and the GetString
            // key.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6382FC6D",
                ResourceKey = "PleaseProvideTheSecurityToken",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Adds the invariant-culture text only when the check above returns false.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSecurityToken", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the segment ID.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E0DD0B38", "E0DD0B38", "Plugins", "ValidationIssue", "PleaseProvideTheSegmentID")]
        public static ValidationIssue PleaseProvideTheSegmentID() 
        {
            // Localized text asking for the segment ID. It is a separate entry from the segment
            // name.
            var message = Globalization.ValidationIssue.PleaseProvideTheSegmentID;
            // Code suffix "E0DD0B38" must equal the attribute's second argument.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E0DD0B38",
                ResourceKey = "PleaseProvideTheSegmentID",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Reads "PleaseProvideTheSegmentID" from the invariant resources.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSegmentID", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the segment name.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2C91B2B6", "2C91B2B6", "Plugins", "ValidationIssue", "PleaseProvideTheSegmentName")]
        public static ValidationIssue PleaseProvideTheSegmentName() 
        {
            // Localized text asking for the segment name.
            var message = Globalization.ValidationIssue.PleaseProvideTheSegmentName;
            // Code "Plugins-ValidationIssue-2C91B2B6" and key "PleaseProvideTheSegmentName" mirror
            // the attribute.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2C91B2B6",
                ResourceKey = "PleaseProvideTheSegmentName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Invariant copy for the same key.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSegmentName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return _ValidationIssue;
        }

        /// <summary>
        /// Please provide the selection rule folder.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7129C4B8", "7129C4B8", "Plugins", "ValidationIssue", "PleaseProvideTheSelectionRuleFolder")]
        public static ValidationIssue PleaseProvideTheSelectionRuleFolder() 
        {
            // Localized text asking for the selection rule folder.
            var message = Globalization.ValidationIssue.PleaseProvideTheSelectionRuleFolder;
            // Code suffix "7129C4B8" appears both here and in the attribute, and the two must stay
            // equal.
            var _ValidationIssue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7129C4B8",
                ResourceKey = "PleaseProvideTheSelectionRuleFolder",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // Reads the invariant text for "PleaseProvideTheSelectionRuleFolder", matching
                // ResourceKey.
                _ValidationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheSelectionRuleFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the new issue. InvariantMessage is filled only if the culture check allowed
            // it.
            return _ValidationIssue;
        }

    }
}
