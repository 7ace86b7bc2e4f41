/*
 * Builds ValidationIssue objects for the Plugins group. Each static factory reads its message from
 * the Globalization.ValidationIssue resource class and stamps the issue with a fixed validation
 * code and the resource group, file and key the text came from. When that class's Culture is not
 * the invariant UI culture, it also fetches the invariant-culture text into InvariantMessage. The
 * ValidationIssueDisplay attribute on each factory repeats the code, group, file and key that its
 * body writes. The factories share only the resource class's Culture and ResourceManager, need no
 * call order, and return a new issue each call. Only PleaseProvideTheDataExtensionNameFormat takes
 * an argument, formatted into both messages.
 */
namespace PelneRex.Plugins.Validation
{
    using PelneRex;
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;

    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The attribute's first argument is the same string assigned to ValidationCode below, and
        /// it is the group, the file and the suffix joined with hyphens. Its last three arguments
        /// are the group, file and key that the body writes. Nothing here links the attribute to
        /// the body, so an edit to one leaves the other unchanged and the two would then disagree.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4D0434A2", "4D0434A2", "Plugins", "ValidationIssue", "PleaseProvideTheAPIAccountPassword")]
        public static ValidationIssue PleaseProvideTheAPIAccountPassword()
        {
            // The strongly typed property is read at call time rather than cached, so two calls
            // made under different cultures can return different Message text for the same
            // validation code.
            var message = Globalization.ValidationIssue.PleaseProvideTheAPIAccountPassword;

            // A fresh instance is built on every call, so a caller that changes the returned issue
            // does not affect issues produced later by this or any other factory.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4D0434A2",
                ResourceKey = "PleaseProvideTheAPIAccountPassword",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // The second lookup runs only when IsInvariantUICulture reports false for the resource
            // class's Culture. When it reports true, InvariantMessage is not assigned here and
            // keeps whatever value ValidationIssue gives it by default, and Message alone carries
            // the text.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The lookup is by the string key, under the invariant culture. A key that does not
                // exist in the resources yields null here instead of an exception, which leaves
                // InvariantMessage null.
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheAPIAccountPassword", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            // InvariantMessage is set after the object initializer, so it is the only property
            // whose presence depends on the culture test. The other five are always filled.
            return issue;
        }
        /// <summary>
        /// PleaseProvideTheAPIAccountUsername, PleaseProvideTheAPIUser and
        /// PleaseProvideTheCUsername are separate factories with separate codes and keys. Picking
        /// one over another changes the ValidationCode and ResourceKey in the result, not only the
        /// wording.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4F617A53", "4F617A53", "Plugins", "ValidationIssue", "PleaseProvideTheAPIAccountUsername")]
        public static ValidationIssue PleaseProvideTheAPIAccountUsername()
        {
            // The compiler checks this property name, but it does not check the matching string
            // key passed to GetString further down. A rename has to update both by hand.
            var message = Globalization.ValidationIssue.PleaseProvideTheAPIAccountUsername;

            // ResourceFileName and ResourceGroupName hold the same literals in every factory here.
            // Only Message, ValidationCode, ResourceKey and InvariantMessage differ between them.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4F617A53",
                ResourceKey = "PleaseProvideTheAPIAccountUsername",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // Each factory repeats the culture test inline instead of calling a shared helper, so
            // any change to when InvariantMessage is filled must be made in every method of this
            // class.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The literal key here is identical to the ResourceKey value set above. Keeping
                // them equal means ResourceKey names the same entry that produced
                // InvariantMessage.
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheAPIAccountUsername", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// This code and key are distinct from PleaseProvideTheBaseURL further down, even though
        /// the names differ only by the API prefix. The two issues compare as different by
        /// ValidationCode.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-DF926FA", "DF926FA", "Plugins", "ValidationIssue", "PleaseProvideTheAPIBaseURL")]
        public static ValidationIssue PleaseProvideTheAPIBaseURL()
        {
            // With no format arguments, the resource text is used exactly as stored. Any braces it
            // contains stay literal instead of being treated as placeholders.
            var message = Globalization.ValidationIssue.PleaseProvideTheAPIBaseURL;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-DF926FA",
                ResourceKey = "PleaseProvideTheAPIBaseURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // Two resource reads happen on this path, one through the property and one through
            // ResourceManager. Both go through the same Globalization.ValidationIssue class, so a
            // missing entry shows up in both places.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheAPIBaseURL", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// Like all the factories except the formatted one, this takes no parameters. The issue
        /// therefore carries only fixed resource text and never the key value being checked.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2F0D39CB", "2F0D39CB", "Plugins", "ValidationIssue", "PleaseProvideTheAPIKey")]
        public static ValidationIssue PleaseProvideTheAPIKey()
        {
            // The text comes from the resource class whatever value the caller was validating, so
            // repeated calls under one culture return the same Message.
            var message = Globalization.ValidationIssue.PleaseProvideTheAPIKey;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2F0D39CB",
                ResourceKey = "PleaseProvideTheAPIKey",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheAPIKey", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// No argument is accepted, so nothing from the configured secret can reach Message or
        /// InvariantMessage through this factory.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8C870870", "8C870870", "Plugins", "ValidationIssue", "PleaseProvideTheAPISecret")]
        public static ValidationIssue PleaseProvideTheAPISecret()
        {
            // If the resource entry is changed to include placeholders, they will show up as
            // literal text, because this factory does not pass the text through string.Format.
            var message = Globalization.ValidationIssue.PleaseProvideTheAPISecret;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8C870870",
                ResourceKey = "PleaseProvideTheAPISecret",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheAPISecret", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// This is separate from PleaseProvideTheAPIURL and PleaseProvideTheCallbackServiceURL.
        /// Each has its own code, so selecting the right factory is what tells the three cases
        /// apart in the result.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F1576958", "F1576958", "Plugins", "ValidationIssue", "PleaseProvideTheAPIServiceURL")]
        public static ValidationIssue PleaseProvideTheAPIServiceURL()
        {
            var message = Globalization.ValidationIssue.PleaseProvideTheAPIServiceURL;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F1576958",
                ResourceKey = "PleaseProvideTheAPIServiceURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheAPIServiceURL", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// The shortest of the URL-related keys. Its code ECF5B06B is unrelated to the codes of the
        /// other URL factories, so codes cannot be derived from key names.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-ECF5B06B", "ECF5B06B", "Plugins", "ValidationIssue", "PleaseProvideTheAPIURL")]
        public static ValidationIssue PleaseProvideTheAPIURL()
        {
            var message = Globalization.ValidationIssue.PleaseProvideTheAPIURL;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-ECF5B06B",
                ResourceKey = "PleaseProvideTheAPIURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheAPIURL", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// Compare PleaseProvideTheAPIAccountUsername above. The two keys are different resource
        /// entries, and their messages can be translated independently.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B0D2C87D", "B0D2C87D", "Plugins", "ValidationIssue", "PleaseProvideTheAPIUser")]
        public static ValidationIssue PleaseProvideTheAPIUser()
        {
            var message = Globalization.ValidationIssue.PleaseProvideTheAPIUser;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B0D2C87D",
                ResourceKey = "PleaseProvideTheAPIUser",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheAPIUser", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// Same construction as the other argument-free factories. Only the key
        /// PleaseProvideTheAppId and the code 98731446 differ.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-98731446", "98731446", "Plugins", "ValidationIssue", "PleaseProvideTheAppId")]
        public static ValidationIssue PleaseProvideTheAppId()
        {
            // The property is evaluated before the issue is built, so if the resource class throws
            // here, no ValidationIssue is created.
            var message = Globalization.ValidationIssue.PleaseProvideTheAppId;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-98731446",
                ResourceKey = "PleaseProvideTheAppId",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheAppId", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// Key and code pair for the custom-data attribute message. The group and file stay Plugins
        /// and ValidationIssue like every factory here.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-989BEB18", "989BEB18", "Plugins", "ValidationIssue", "PleaseProvideTheAttributeForCustomData")]
        public static ValidationIssue PleaseProvideTheAttributeForCustomData()
        {
            var message = Globalization.ValidationIssue.PleaseProvideTheAttributeForCustomData;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-989BEB18",
                ResourceKey = "PleaseProvideTheAttributeForCustomData",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheAttributeForCustomData", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// Separate from the two CustomAudienceName factories further down. This uses its own key,
        /// PleaseProvideTheAudienceListName, with code 26656F81.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-26656F81", "26656F81", "Plugins", "ValidationIssue", "PleaseProvideTheAudienceListName")]
        public static ValidationIssue PleaseProvideTheAudienceListName()
        {
            var message = Globalization.ValidationIssue.PleaseProvideTheAudienceListName;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-26656F81",
                ResourceKey = "PleaseProvideTheAudienceListName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheAudienceListName", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// Not the same entry as PleaseProvideTheAPIBaseURL. Resolving one key never yields the
        /// other's text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3B6FAD42", "3B6FAD42", "Plugins", "ValidationIssue", "PleaseProvideTheBaseURL")]
        public static ValidationIssue PleaseProvideTheBaseURL()
        {
            var message = Globalization.ValidationIssue.PleaseProvideTheBaseURL;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-3B6FAD42",
                ResourceKey = "PleaseProvideTheBaseURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheBaseURL", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// PleaseProvideTheCallbackServiceURL and PleaseProvideTheCallbackURL below are two
        /// distinct entries with codes 949CC3E3 and 738C04FC.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-949CC3E3", "949CC3E3", "Plugins", "ValidationIssue", "PleaseProvideTheCallbackServiceURL")]
        public static ValidationIssue PleaseProvideTheCallbackServiceURL()
        {
            var message = Globalization.ValidationIssue.PleaseProvideTheCallbackServiceURL;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-949CC3E3",
                ResourceKey = "PleaseProvideTheCallbackServiceURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // When this test is false, the resource manager is not asked for the invariant text at
            // all, which saves one lookup per call in that case.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheCallbackServiceURL", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        [ValidationIssueDisplay("Plugins-ValidationIssue-738C04FC", "738C04FC", "Plugins", "ValidationIssue", "PleaseProvideTheCallbackURL")]
        public static ValidationIssue PleaseProvideTheCallbackURL()
        {
            var message = Globalization.ValidationIssue.PleaseProvideTheCallbackURL;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-738C04FC",
                ResourceKey = "PleaseProvideTheCallbackURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheCallbackURL", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// Argument-free, so the client id being validated is not echoed into the message.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-39FB5A8E", "39FB5A8E", "Plugins", "ValidationIssue", "PleaseProvideTheClientId")]
        public static ValidationIssue PleaseProvideTheClientId()
        {
            var message = Globalization.ValidationIssue.PleaseProvideTheClientId;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-39FB5A8E",
                ResourceKey = "PleaseProvideTheClientId",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheClientId", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// Returns an issue for key PleaseProvideTheCloudName. Like the others, it makes no check
        /// of its own and only builds the issue.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E73F90F2", "E73F90F2", "Plugins", "ValidationIssue", "PleaseProvideTheCloudName")]
        public static ValidationIssue PleaseProvideTheCloudName()
        {
            var message = Globalization.ValidationIssue.PleaseProvideTheCloudName;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E73F90F2",
                ResourceKey = "PleaseProvideTheCloudName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheCloudName", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// Key PleaseProvideTheConfigurationSet maps to code 6B01C4B6 in both the attribute and the
        /// body.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6B01C4B6", "6B01C4B6", "Plugins", "ValidationIssue", "PleaseProvideTheConfigurationSet")]
        public static ValidationIssue PleaseProvideTheConfigurationSet()
        {
            var message = Globalization.ValidationIssue.PleaseProvideTheConfigurationSet;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6B01C4B6",
                ResourceKey = "PleaseProvideTheConfigurationSet",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheConfigurationSet", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// No parameter exists, so the connection string itself never becomes part of Message,
        /// InvariantMessage or any other field of the issue.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2A7C25D3", "2A7C25D3", "Plugins", "ValidationIssue", "PleaseProvideTheConnectionString")]
        public static ValidationIssue PleaseProvideTheConnectionString()
        {
            var message = Globalization.ValidationIssue.PleaseProvideTheConnectionString;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2A7C25D3",
                ResourceKey = "PleaseProvideTheConnectionString",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheConnectionString", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// Country and CountryCode below are two factories with codes 69D47E42 and B99E19ED. Their
        /// keys differ only by the word Code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-69D47E42", "69D47E42", "Plugins", "ValidationIssue", "PleaseProvideTheCountryAttribute")]
        public static ValidationIssue PleaseProvideTheCountryAttribute()
        {
            var message = Globalization.ValidationIssue.PleaseProvideTheCountryAttribute;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-69D47E42",
                ResourceKey = "PleaseProvideTheCountryAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheCountryAttribute", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// The attribute's code, B99E19ED, and the ValidationCode literal in the body are written
        /// out separately.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B99E19ED", "B99E19ED", "Plugins", "ValidationIssue", "PleaseProvideTheCountryCodeAttribute")]
        public static ValidationIssue PleaseProvideTheCountryCodeAttribute()
        {
            var message = Globalization.ValidationIssue.PleaseProvideTheCountryCodeAttribute;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B99E19ED",
                ResourceKey = "PleaseProvideTheCountryCodeAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheCountryCodeAttribute", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// The key and property are named PleaseProvideTheCUsername, and the resource entry must
        /// exist under exactly that name for the invariant lookup to find it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-466DBFA9", "466DBFA9", "Plugins", "ValidationIssue", "PleaseProvideTheCUsername")]
        public static ValidationIssue PleaseProvideTheCUsername()
        {
            var message = Globalization.ValidationIssue.PleaseProvideTheCUsername;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-466DBFA9",
                ResourceKey = "PleaseProvideTheCUsername",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheCUsername", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// The plain variant of the custom audience name message. The Format variant that follows
        /// is a different key with its own code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9B19CDD6", "9B19CDD6", "Plugins", "ValidationIssue", "PleaseProvideTheCustomAudienceName")]
        public static ValidationIssue PleaseProvideTheCustomAudienceName()
        {
            var message = Globalization.ValidationIssue.PleaseProvideTheCustomAudienceName;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9B19CDD6",
                ResourceKey = "PleaseProvideTheCustomAudienceName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheCustomAudienceName", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// Although the name ends in Format, this factory takes no argument and does not call
        /// string.Format. The stored text is returned unchanged, braces included.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E992AAFB", "E992AAFB", "Plugins", "ValidationIssue", "PleaseProvideTheCustomAudienceNameFormat")]
        public static ValidationIssue PleaseProvideTheCustomAudienceNameFormat()
        {
            // Reading the property directly means a placeholder such as {0} in this entry would
            // appear verbatim in Message.
            var message = Globalization.ValidationIssue.PleaseProvideTheCustomAudienceNameFormat;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E992AAFB",
                ResourceKey = "PleaseProvideTheCustomAudienceNameFormat",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheCustomAudienceNameFormat", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// Key PleaseProvideTheDataExtensionKey with code 8E2166C0. It is argument-free, unlike the
        /// data extension name factory right after it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8E2166C0", "8E2166C0", "Plugins", "ValidationIssue", "PleaseProvideTheDataExtensionKey")]
        public static ValidationIssue PleaseProvideTheDataExtensionKey()
        {
            var message = Globalization.ValidationIssue.PleaseProvideTheDataExtensionKey;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8E2166C0",
                ResourceKey = "PleaseProvideTheDataExtensionKey",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheDataExtensionKey", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// The only factory here with a parameter. arg0 is an object and may be null, and the same
        /// value is formatted into both Message and InvariantMessage.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-567E5E79", "567E5E79", "Plugins", "ValidationIssue", "PleaseProvideTheDataExtensionNameFormat")]
        public static ValidationIssue PleaseProvideTheDataExtensionNameFormat(object arg0)
        {
            // string.Format without a provider formats arg0 with the current culture. A null arg0
            // becomes an empty string at {0}. For a hypothetical pattern "Expected {0}" and arg0 =
            // 1.5 under a culture using a comma decimal separator, Message would read "Expected
            // 1,5". A pattern with a {1} placeholder would throw FormatException, because only one
            // argument is supplied.
            var message = string.Format(Globalization.ValidationIssue.PleaseProvideTheDataExtensionNameFormat, arg0);

            // ResourceKey records the key of the format pattern, not the formatted text, so it is
            // the same whatever arg0 was.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-567E5E79",
                ResourceKey = "PleaseProvideTheDataExtensionNameFormat",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // Unlike the argument-free factories, this branch formats as well as looks up, so the
            // invariant text also depends on arg0.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant pattern is also formatted with the current culture, so arg0 = 1.5
                // yields "1,5" here too under a comma-decimal culture, not "1.5". Where the plain
                // factories leave InvariantMessage null for a missing key, here a null pattern
                // goes to string.Format, which throws ArgumentNullException.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheDataExtensionNameFormat", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            // The issue comes back with both messages already formatted. Keeping arg0 in the
            // result is not needed to rebuild them.
            return issue;
        }
        /// <summary>
        /// Key PleaseProvideTheDataManagementResourceMap, code C4C60369. It follows the same
        /// unformatted path as the other argument-free factories.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C4C60369", "C4C60369", "Plugins", "ValidationIssue", "PleaseProvideTheDataManagementResourceMap")]
        public static ValidationIssue PleaseProvideTheDataManagementResourceMap()
        {
            var message = Globalization.ValidationIssue.PleaseProvideTheDataManagementResourceMap;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C4C60369",
                ResourceKey = "PleaseProvideTheDataManagementResourceMap",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheDataManagementResourceMap", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }
        /// <summary>
        /// The last factory in the class. Key PleaseProvideTheDatasetID is stored with code
        /// B0F717BB.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B0F717BB", "B0F717BB", "Plugins", "ValidationIssue", "PleaseProvideTheDatasetID")]
        public static ValidationIssue PleaseProvideTheDatasetID()
        {
            var message = Globalization.ValidationIssue.PleaseProvideTheDatasetID;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B0F717BB",
                ResourceKey = "PleaseProvideTheDatasetID",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // As everywhere in this class, the invariant lookup runs only for a culture that
            // IsInvariantUICulture does not report as invariant.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheDatasetID", global::System.Globalization.CultureInfo.InvariantCulture);
            }

            // The returned issue is new to this call, with InvariantMessage filled only when the
            // branch above ran.
            return issue;
        }
    }
}
