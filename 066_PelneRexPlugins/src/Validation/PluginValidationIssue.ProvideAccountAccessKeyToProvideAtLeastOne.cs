/*
 * Builds ValidationIssue objects for plugin settings that are missing a required value, with one
 * static factory per message. Each factory reads the localized text from a property of the
 * Globalization.ValidationIssue resource class. It puts that text, a code, a resource key, a file
 * name and a group name into a new ValidationIssue. When ExceptionExtensions.IsInvariantUICulture
 * reports that the resource class's Culture is not invariant, the factory also stores the
 * invariant-culture text from ResourceManager.GetString. The ValidationIssueDisplay attribute on
 * each factory repeats the same code, key, group and file strings, and the factories share no
 * state beyond the static resource class.
 */
using PelneRex.Shared.Validation;
using PelneRex.Shared;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The attribute arguments mirror the object built below. The first equals ValidationCode,
        /// and the second is the code's suffix after "Plugins-ValidationIssue-". The third and
        /// fourth equal ResourceGroupName and ResourceFileName, and the fifth equals ResourceKey.
        /// Editing one side without the other makes them disagree.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-50057C07", "50057C07", "Plugins", "ValidationIssue", "PleaseProvideAccountAccessKey")]
        public static ValidationIssue PleaseProvideAccountAccessKey()
        {
            // The localized text is read each time the factory runs, so Message reflects the
            // culture the resource class resolves at that call.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAccountAccessKey;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-50057C07",
                ResourceKey = "PleaseProvideAccountAccessKey",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // A second lookup happens only when the culture check is negative. Otherwise
            // InvariantMessage is left unassigned here.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // ResourceManager.GetString returns null for a key it cannot find, so a misspelt
                // key here gives a null InvariantMessage instead of an exception. The key must
                // match the property name read above.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAccountAccessKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-812DB61B", "812DB61B", "Plugins", "ValidationIssue", "PleaseProvideAccountAPIKey")]
        public static ValidationIssue PleaseProvideAccountAPIKey()
        {
            // Reads the PleaseProvideAccountAPIKey entry. The same name is used as ResourceKey and
            // as the GetString key below, so all three must be renamed together.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAccountAPIKey;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-812DB61B",
                ResourceKey = "PleaseProvideAccountAPIKey",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Example: under a non-invariant culture, Message holds the localized text and
            // InvariantMessage holds the invariant text of the same key, so one issue carries two
            // strings.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAccountAPIKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The code "Plugins-ValidationIssue-62271BAD" ends in "62271BAD", the attribute's second
        /// argument. Its prefix is the group "Plugins" and the file "ValidationIssue", each
        /// followed by a hyphen.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-62271BAD", "62271BAD", "Plugins", "ValidationIssue", "PleaseProvideAccountId")]
        public static ValidationIssue PleaseProvideAccountId()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAccountId;
            // The object initializer sets the five identifying properties in one expression.
            // ResourceFileName and ResourceGroupName are the fixed pair "ValidationIssue" and
            // "Plugins" in every factory of this class.
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-62271BAD",
                ResourceKey = "PleaseProvideAccountId",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAccountId", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Each call returns a new instance, so changing the returned object does not affect
            // later results from this factory.
            return issue;
        }

        /// <summary>
        /// The fifth attribute argument, "PleaseProvideAccountName", is the resource key, and the
        /// same string appears as ResourceKey and in GetString below.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-FF95F6C3", "FF95F6C3", "Plugins", "ValidationIssue", "PleaseProvideAccountName")]
        public static ValidationIssue PleaseProvideAccountName()
        {
            // The property access on the resource class does the culture-specific lookup, so no
            // CultureInfo is passed here, unlike the invariant lookup further down.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAccountName;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-FF95F6C3",
                ResourceKey = "PleaseProvideAccountName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Example: if IsInvariantUICulture returns true, the body is skipped and the issue
            // carries only Message. If it returns false, the body runs and fills InvariantMessage.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAccountName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-6EBE9358", "6EBE9358", "Plugins", "ValidationIssue", "PleaseProvideAccountUsername")]
        public static ValidationIssue PleaseProvideAccountUsername()
        {
            // Message comes from the strongly typed property, while InvariantMessage comes from a
            // lookup by string key. A renamed resource breaks the property at compile time but
            // breaks only the string lookup at run time.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAccountUsername;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6EBE9358",
                ResourceKey = "PleaseProvideAccountUsername",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The check uses the resource class's own Culture property rather than the thread
            // culture, so the two messages follow whatever Culture that class reports.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAccountUsername", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Nothing here is cached: the resource property and, when needed, the manager lookup
            // run again on every call.
            return issue;
        }

        /// <summary>
        /// The code suffix "B3D06EEF" must stay the same string in the attribute and in
        /// ValidationCode below, or the two will identify different issues.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B3D06EEF", "B3D06EEF", "Plugins", "ValidationIssue", "PleaseProvideADatabaseFieldNameForEachDeliveryState")]
        public static ValidationIssue PleaseProvideADatabaseFieldNameForEachDeliveryState()
        {
            // The key names a per-delivery-state field-name requirement, and the same string feeds
            // ResourceKey and the GetString call in this method.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideADatabaseFieldNameForEachDeliveryState;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B3D06EEF",
                ResourceKey = "PleaseProvideADatabaseFieldNameForEachDeliveryState",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // This condition is the only branch in the factory, and every factory in the class
            // makes the same test.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // CultureInfo.InvariantCulture makes ResourceManager take the neutral resources
                // for this key, whatever the current UI culture is.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideADatabaseFieldNameForEachDeliveryState", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The attribute ties the code "Plugins-ValidationIssue-A143EB2D" to the key
        /// "PleaseProvideADatetimeAttributeToEventTimeField" and to the group and file names set
        /// below.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A143EB2D", "A143EB2D", "Plugins", "ValidationIssue", "PleaseProvideADatetimeAttributeToEventTimeField")]
        public static ValidationIssue PleaseProvideADatetimeAttributeToEventTimeField()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideADatetimeAttributeToEventTimeField;
            // ResourceKey holds the same string as the attribute's fifth argument and the resource
            // property name, so the key can be looked up again from the object alone.
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A143EB2D",
                ResourceKey = "PleaseProvideADatetimeAttributeToEventTimeField",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideADatetimeAttributeToEventTimeField", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The issue is handed back without validation of its fields, so a null resource string
            // reaches the caller as a null Message.
            return issue;
        }

        /// <summary>
        /// Codes are eight hexadecimal characters after the fixed prefix. "B9BEA4A0" is distinct
        /// from every other suffix in this class, including "B9EC02FB" used further down.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B9BEA4A0", "B9BEA4A0", "Plugins", "ValidationIssue", "PleaseProvideANameForEachDeliveryState")]
        public static ValidationIssue PleaseProvideANameForEachDeliveryState()
        {
            // Reads the per-delivery-state name message, a separate resource from the field-name
            // message built two factories above.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideANameForEachDeliveryState;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B9BEA4A0",
                ResourceKey = "PleaseProvideANameForEachDeliveryState",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // When the culture is reported as invariant, Message already is the invariant text, so
            // a second lookup would only repeat it.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideANameForEachDeliveryState", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The fifth argument, "PleaseProvideANameForTheRequiredField", matches the property read,
        /// the ResourceKey and the GetString key in this method.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7B5131D0", "7B5131D0", "Plugins", "ValidationIssue", "PleaseProvideANameForTheRequiredField")]
        public static ValidationIssue PleaseProvideANameForTheRequiredField()
        {
            // The local variable only holds the localized string until the initializer assigns it
            // to Message.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideANameForTheRequiredField;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7B5131D0",
                ResourceKey = "PleaseProvideANameForTheRequiredField",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // The lookup is by literal key, so this string must be kept in step with the
                // resource property name used above.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideANameForTheRequiredField", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The attribute's code and suffix, "Plugins-ValidationIssue-278FD67E" and "278FD67E", must
        /// match ValidationCode below.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-278FD67E", "278FD67E", "Plugins", "ValidationIssue", "PleaseProvideAnExistingCustomAudience")]
        public static ValidationIssue PleaseProvideAnExistingCustomAudience()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAnExistingCustomAudience;
            // A new issue is created on each call, so one caller's issue never shares state with
            // another's.
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-278FD67E",
                ResourceKey = "PleaseProvideAnExistingCustomAudience",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // IsInvariantUICulture receives the resource class's Culture value. Its result alone
            // decides whether InvariantMessage is filled.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAnExistingCustomAudience", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The key spelling "PleaseProvideAnImageAssetToTheThePictures" is used verbatim in four
        /// places in this method, so correcting it means changing all four and the resource entry
        /// together.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6C9A4255", "6C9A4255", "Plugins", "ValidationIssue", "PleaseProvideAnImageAssetToTheThePictures")]
        public static ValidationIssue PleaseProvideAnImageAssetToTheThePictures()
        {
            // Reads the property with the same spelled name. A property with a different name
            // would fail to compile, while the string uses below would not.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAnImageAssetToTheThePictures;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6C9A4255",
                ResourceKey = "PleaseProvideAnImageAssetToTheThePictures",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // This GetString call uses the same verbatim key, and a mismatch here shows up
                // only as a null InvariantMessage.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAnImageAssetToTheThePictures", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Code "Plugins-ValidationIssue-1F60A84C" is paired with the key
        /// "PleaseProvideAPIIdentifier", and both reappear in the initializer below.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1F60A84C", "1F60A84C", "Plugins", "ValidationIssue", "PleaseProvideAPIIdentifier")]
        public static ValidationIssue PleaseProvideAPIIdentifier()
        {
            // The message value comes from the resource property evaluated under the class's
            // current Culture setting.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAPIIdentifier;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1F60A84C",
                ResourceKey = "PleaseProvideAPIIdentifier",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAPIIdentifier", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned issue carries one message when the culture is invariant and two
            // messages otherwise.
            return issue;
        }

        /// <summary>
        /// This attribute's suffix is "2BB2B8D2". The key "PleaseProvideAPIKey" differs from
        /// "PleaseProvideAccountAPIKey" above, so the two factories yield different codes.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2BB2B8D2", "2BB2B8D2", "Plugins", "ValidationIssue", "PleaseProvideAPIKey")]
        public static ValidationIssue PleaseProvideAPIKey()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAPIKey;
            // ValidationCode is the identifier repeated in the attribute, while ResourceKey,
            // ResourceFileName and ResourceGroupName locate the message text.
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2BB2B8D2",
                ResourceKey = "PleaseProvideAPIKey",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // Example: with an invariant culture, this line never runs and InvariantMessage
                // keeps whatever value ValidationIssue gives it by default.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAPIKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The code and key here belong to the API service address message, a resource separate
        /// from the URL message that follows.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A67C9126", "A67C9126", "Plugins", "ValidationIssue", "PleaseProvideAPIServiceAddress")]
        public static ValidationIssue PleaseProvideAPIServiceAddress()
        {
            // The localized lookup happens first so that Message is available when the initializer
            // builds the issue.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAPIServiceAddress;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A67C9126",
                ResourceKey = "PleaseProvideAPIServiceAddress",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // The invariant lookup runs after construction and sets InvariantMessage on the
                // already built issue.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAPIServiceAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The suffix "B9EC02FB" is the attribute's second argument, and the full code with prefix
        /// is its first.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B9EC02FB", "B9EC02FB", "Plugins", "ValidationIssue", "PleaseProvideAPIServiceURL")]
        public static ValidationIssue PleaseProvideAPIServiceURL()
        {
            // Reads the API service URL entry. Its key, "PleaseProvideAPIServiceURL", is repeated
            // as ResourceKey and in GetString below.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAPIServiceURL;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B9EC02FB",
                ResourceKey = "PleaseProvideAPIServiceURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The same negated culture test as in the other factories guards the invariant lookup.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAPIServiceURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The attribute's fifth argument, "PleaseProvideAPIToken", must equal ResourceKey below
        /// for the two to name the same resource.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1DD6EE7C", "1DD6EE7C", "Plugins", "ValidationIssue", "PleaseProvideAPIToken")]
        public static ValidationIssue PleaseProvideAPIToken()
        {
            // The resource property returns the text for the class's current culture, which may be
            // the neutral text if no localized entry exists.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAPIToken;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1DD6EE7C",
                ResourceKey = "PleaseProvideAPIToken",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAPIToken", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the issue whatever the outcome of the invariant lookup, null or not.
            return issue;
        }

        /// <summary>
        /// Code "Plugins-ValidationIssue-6845F039" pairs with the key
        /// "PleaseProvideApplicationGroupId".
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6845F039", "6845F039", "Plugins", "ValidationIssue", "PleaseProvideApplicationGroupId")]
        public static ValidationIssue PleaseProvideApplicationGroupId()
        {
            // Reading the property here evaluates the resource class's static state, which every
            // factory in this class shares.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideApplicationGroupId;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6845F039",
                ResourceKey = "PleaseProvideApplicationGroupId",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // The invariant lookup uses the key string rather than the property, because the
                // property returns text for the class's configured culture only.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideApplicationGroupId", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The attribute holds the longest code-key pair of the subscriber-key rule, and the key
        /// appears unchanged in the initializer and in GetString.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-CF18FDFD", "CF18FDFD", "Plugins", "ValidationIssue", "PleaseProvideASubscriberKeyIfExcludeEmailAddressIsEnabled")]
        public static ValidationIssue PleaseProvideASubscriberKeyIfExcludeEmailAddressIsEnabled()
        {
            // The message describes a rule that depends on another setting, yet this factory takes
            // no parameters. The caller decides when that rule applies.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideASubscriberKeyIfExcludeEmailAddressIsEnabled;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-CF18FDFD",
                ResourceKey = "PleaseProvideASubscriberKeyIfExcludeEmailAddressIsEnabled",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Example: a non-invariant culture leads to one extra GetString call on this key with
            // InvariantCulture, and its result goes into InvariantMessage.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideASubscriberKeyIfExcludeEmailAddressIsEnabled", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The key spelling "PleaseProvideAtleastOneAttribute", with a lowercase "l", is distinct
        /// from "PleaseProvideAtLeastOneAttributeWithSpace" below. Each has its own code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3D7D3D5B", "3D7D3D5B", "Plugins", "ValidationIssue", "PleaseProvideAtleastOneAttribute")]
        public static ValidationIssue PleaseProvideAtleastOneAttribute()
        {
            // The property name must match the key's exact casing, since resource keys are looked
            // up by their exact string.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAtleastOneAttribute;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-3D7D3D5B",
                ResourceKey = "PleaseProvideAtleastOneAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // A key that differs only in case from the resource entry may not be found, and
                // then this assignment stores null.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAtleastOneAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The suffix "5D808AD5" and the key "PleaseProvideAtLeastOneAttributeWithSpace" must stay
        /// paired between the attribute and the initializer.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5D808AD5", "5D808AD5", "Plugins", "ValidationIssue", "PleaseProvideAtLeastOneAttributeWithSpace")]
        public static ValidationIssue PleaseProvideAtLeastOneAttributeWithSpace()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAtLeastOneAttributeWithSpace;
            // The initializer repeats the attribute's identifiers, so the attribute and the
            // returned object can be matched by ValidationCode.
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5D808AD5",
                ResourceKey = "PleaseProvideAtLeastOneAttributeWithSpace",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAtLeastOneAttributeWithSpace", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Each call builds its issue fresh, so the localized text follows any change to the
            // resource class's Culture between calls.
            return issue;
        }

        /// <summary>
        /// Code "Plugins-ValidationIssue-2241CE63" goes with the export attribute mapping key.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2241CE63", "2241CE63", "Plugins", "ValidationIssue", "PleaseProvideAtLeastOneExportAttributeMapping")]
        public static ValidationIssue PleaseProvideAtLeastOneExportAttributeMapping()
        {
            // The localized message for this key becomes Message, and the invariant copy is
            // fetched only under the condition below.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAtLeastOneExportAttributeMapping;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2241CE63",
                ResourceKey = "PleaseProvideAtLeastOneExportAttributeMapping",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // The invariant text for "PleaseProvideAtLeastOneExportAttributeMapping" comes
                // from the same ResourceManager that backs the property read above.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAtLeastOneExportAttributeMapping", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This key also uses "Atleast" with a lowercase "l", and the same spelling is repeated in
        /// all four uses in this method.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6A2A934A", "6A2A934A", "Plugins", "ValidationIssue", "PleaseProvideAtleastOneFileTypeToBeExported")]
        public static ValidationIssue PleaseProvideAtleastOneFileTypeToBeExported()
        {
            // The property name matches the key string exactly, including the "Atleast" spelling.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAtleastOneFileTypeToBeExported;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6A2A934A",
                ResourceKey = "PleaseProvideAtleastOneFileTypeToBeExported",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAtleastOneFileTypeToBeExported", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the built issue to the caller and keeps no copy here.
            return issue;
        }

        /// <summary>
        /// The suffix "9EFF7D83" identifies the single-metric message, and "4B03FEE7" below
        /// identifies the metric-or-goal message.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9EFF7D83", "9EFF7D83", "Plugins", "ValidationIssue", "PleaseProvideAtLeastOneMetric")]
        public static ValidationIssue PleaseProvideAtLeastOneMetric()
        {
            // Reads the PleaseProvideAtLeastOneMetric entry, which is a separate resource from the
            // metric-or-goal entry below.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAtLeastOneMetric;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9EFF7D83",
                ResourceKey = "PleaseProvideAtLeastOneMetric",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAtLeastOneMetric", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The attribute's fifth argument, "PleaseProvideAtLeastOneMetricOrGoal", equals the
        /// ResourceKey set below.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4B03FEE7", "4B03FEE7", "Plugins", "ValidationIssue", "PleaseProvideAtLeastOneMetricOrGoal")]
        public static ValidationIssue PleaseProvideAtLeastOneMetricOrGoal()
        {
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAtLeastOneMetricOrGoal;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4B03FEE7",
                ResourceKey = "PleaseProvideAtLeastOneMetricOrGoal",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Example: when the culture check returns false, this message gets both a localized
            // and an invariant text, and when it returns true, only the localized one.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAtLeastOneMetricOrGoal", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The longest key in the class appears verbatim five times in this method: in the
        /// attribute, the property, the initializer and GetString. All five must stay identical.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A93E3C3B", "A93E3C3B", "Plugins", "ValidationIssue", "PleaseProvideAtLeastOneOrMoreAudienceDefinitionMetadataCategoryNames")]
        public static ValidationIssue PleaseProvideAtLeastOneOrMoreAudienceDefinitionMetadataCategoryNames()
        {
            // Reads the audience definition metadata category names message under the class's
            // current culture.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAtLeastOneOrMoreAudienceDefinitionMetadataCategoryNames;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A93E3C3B",
                ResourceKey = "PleaseProvideAtLeastOneOrMoreAudienceDefinitionMetadataCategoryNames",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // A null result here leaves InvariantMessage null without stopping the factory
                // from returning the issue.
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAtLeastOneOrMoreAudienceDefinitionMetadataCategoryNames", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Code "Plugins-ValidationIssue-3E6AB86B" ends the list and pairs with the custom format
        /// category names key.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3E6AB86B", "3E6AB86B", "Plugins", "ValidationIssue", "PleaseProvideAtLeastOneOrMoreCustomFormatCategoryNames")]
        public static ValidationIssue PleaseProvideAtLeastOneOrMoreCustomFormatCategoryNames()
        {
            // The localized text for this last key is fetched exactly as in every other factory in
            // the class.
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAtLeastOneOrMoreCustomFormatCategoryNames;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-3E6AB86B",
                ResourceKey = "PleaseProvideAtLeastOneOrMoreCustomFormatCategoryNames",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The culture check is evaluated once per call, and its result decides whether the
            // second lookup runs.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAtLeastOneOrMoreCustomFormatCategoryNames", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the new issue, which completes this factory in the same way as the others.
            return issue;
        }
    }
}
