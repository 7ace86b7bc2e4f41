/*
 * Builds ValidationIssue objects for the Plugins group, one static factory per resource entry,
 * each returning a fresh instance. A factory reads its entry from the ValidationIssueResources
 * class and sets a fixed validation code, resource key, resource file name and group name. When
 * ExceptionExtensions.IsInvariantUICulture returns false for ValidationIssueResources.Culture, it
 * also reads the same entry with CultureInfo.InvariantCulture into InvariantMessage. The
 * ValidationIssueDisplayAttribute on each factory repeats the same identifiers as metadata on the
 * method. PleaseProvideStartDate alone takes an argument, which it formats into both texts. The
 * factories share no mutable state and can be called in any order.
 */
namespace PelneRex.Plugins.Validation
{
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;
    using System.Runtime.CompilerServices;
    using ValidationIssueResources = PelneRex.Plugins.Validation.Globalization.ValidationIssue;
    
    
    public static partial class PluginValidationIssue
    {
        
        /// <summary>
        /// The attribute takes five arguments in order: the full validation code, the same code
        /// without the "Plugins-ValidationIssue-" prefix, the group name, the resource file name
        /// and the resource key. Each must match the values set in the initializer below, because
        /// nothing in this class checks that the two copies agree.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-57DC7E41", "57DC7E41", "Plugins", "ValidationIssue", "PleaseProvideRandomSeed")]
        public static ValidationIssue PleaseProvideRandomSeed()
        {
            // Message comes from the resources class property, so its language follows that
            // class's culture setting and not the invariant lookup made further down.
            string message = ValidationIssueResources.PleaseProvideRandomSeed;
            // Each call allocates a new ValidationIssue. A caller that edits the returned object
            // therefore does not change what later calls to this or any other factory return.
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-57DC7E41",
                ResourceKey = "PleaseProvideRandomSeed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The invariant lookup runs only when IsInvariantUICulture returns false for
            // ValidationIssueResources.Culture. When it returns true, this method leaves
            // InvariantMessage at whatever value ValidationIssue gives it by default.
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                // ResourceManager.GetString with InvariantCulture reads the neutral resource entry
                // for the same key set in ResourceKey. If that key were missing, GetString returns
                // null, so InvariantMessage would be null rather than the call throwing.
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideRandomSeed", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Apart from reading resources and allocating the issue, the factory has no side
            // effects, so it is harmless to call it just to obtain the code or key.
            return issue;
        }

        /// <summary>
        /// PleaseProvideRedirectUri and the PleaseProvideRedirectUrl factory below are separate
        /// entries with different codes and keys, not aliases. A caller must choose the one whose
        /// code it expects, because swapping them changes the ValidationCode that downstream code
        /// sees.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-1C94ACCD", "1C94ACCD", "Plugins", "ValidationIssue", "PleaseProvideRedirectUri")]
        public static ValidationIssue PleaseProvideRedirectUri()
        {
            // The property name, ResourceKey and GetString argument all spell
            // PleaseProvideRedirectUri with the same casing. ResourceManager lookups by name are
            // case-sensitive unless IgnoreCase is set, so a change of case in one place would make
            // the invariant lookup miss.
            string message = ValidationIssueResources.PleaseProvideRedirectUri;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1C94ACCD",
                ResourceKey = "PleaseProvideRedirectUri",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The culture check is evaluated on every call, not cached. Changing
            // ValidationIssueResources.Culture between calls therefore changes whether later
            // issues receive an InvariantMessage.
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                // With a non-invariant Culture, Message holds that culture's text for this key and
                // InvariantMessage holds the neutral text for the same key, so one issue carries
                // two readings of one entry.
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideRedirectUri", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This code, 48B0A9E, has seven characters where most codes here have eight. The
        /// attribute's second argument and the ValidationCode suffix both use exactly these seven
        /// characters, and they must stay identical.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-48B0A9E", "48B0A9E", "Plugins", "ValidationIssue", "PleaseProvideRedirectUrl")]
        public static ValidationIssue PleaseProvideRedirectUrl()
        {
            string message = ValidationIssueResources.PleaseProvideRedirectUrl;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-48B0A9E",
                ResourceKey = "PleaseProvideRedirectUrl",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideRedirectUrl", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// As with every parameterless factory here, the text is fixed by the resource entry, so
        /// the folder name being checked does not appear anywhere in the issue.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-1B6C3082", "1B6C3082", "Plugins", "ValidationIssue", "PleaseProvideRootFolderName")]
        public static ValidationIssue PleaseProvideRootFolderName()
        {
            string message = ValidationIssueResources.PleaseProvideRootFolderName;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1B6C3082",
                ResourceKey = "PleaseProvideRootFolderName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideRootFolderName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The factory takes no arguments, so the issue carries only the prompt text and codes; no
        /// password value can reach Message or InvariantMessage through this method.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-DB2AE5C4", "DB2AE5C4", "Plugins", "ValidationIssue", "PleaseProvideSecondaryPassword")]
        public static ValidationIssue PleaseProvideSecondaryPassword()
        {
            string message = ValidationIssueResources.PleaseProvideSecondaryPassword;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-DB2AE5C4",
                ResourceKey = "PleaseProvideSecondaryPassword",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideSecondaryPassword", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Message varies with culture, but ValidationCode stays Plugins-ValidationIssue-EB11A613
        /// in every culture. Code that has to recognise this issue should therefore compare the
        /// code rather than the text.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-EB11A613", "EB11A613", "Plugins", "ValidationIssue", "PleaseProvideSendDataExtensionTemplateName")]
        public static ValidationIssue PleaseProvideSendDataExtensionTemplateName()
        {
            string message = ValidationIssueResources.PleaseProvideSendDataExtensionTemplateName;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-EB11A613",
                ResourceKey = "PleaseProvideSendDataExtensionTemplateName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideSendDataExtensionTemplateName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// ResourceGroupName is always "Plugins" and ResourceFileName is always "ValidationIssue"
        /// in every factory of this class. Only the code and the key change from one method to the
        /// next.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-F07CDB95", "F07CDB95", "Plugins", "ValidationIssue", "PleaseProvideSendingDomain")]
        public static ValidationIssue PleaseProvideSendingDomain()
        {
            string message = ValidationIssueResources.PleaseProvideSendingDomain;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F07CDB95",
                ResourceKey = "PleaseProvideSendingDomain",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideSendingDomain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// PleaseProvideServerURL (code 43695273) and PleaseProvideServiceURL (code E7090873,
        /// further down) differ by one word in the key. Each has its own resource entry and code,
        /// so choosing the wrong factory reports the wrong field.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-43695273", "43695273", "Plugins", "ValidationIssue", "PleaseProvideServerURL")]
        public static ValidationIssue PleaseProvideServerURL()
        {
            string message = ValidationIssueResources.PleaseProvideServerURL;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-43695273",
                ResourceKey = "PleaseProvideServerURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideServerURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The key ends in upper-case "ID". Other keys in this class use "Id", and since the lookup
        /// is by exact name, each spelling must stay as written here.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-EB1FE27D", "EB1FE27D", "Plugins", "ValidationIssue", "PleaseProvideServiceID")]
        public static ValidationIssue PleaseProvideServiceID()
        {
            string message = ValidationIssueResources.PleaseProvideServiceID;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-EB1FE27D",
                ResourceKey = "PleaseProvideServiceID",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideServiceID", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The resource property and both key strings use "ServiceURL" with an upper-case suffix,
        /// which differs from the "Uri"/"Url" casing of the redirect entries above.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-E7090873", "E7090873", "Plugins", "ValidationIssue", "PleaseProvideServiceURL")]
        public static ValidationIssue PleaseProvideServiceURL()
        {
            string message = ValidationIssueResources.PleaseProvideServiceURL;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E7090873",
                ResourceKey = "PleaseProvideServiceURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideServiceURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// PleaseProvideSomeContent and PleaseProvideTextContent, further down, are distinct keys
        /// with codes F61032BA and 8649685, so the two prompts can be told apart even where their
        /// translations read alike.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-F61032BA", "F61032BA", "Plugins", "ValidationIssue", "PleaseProvideSomeContent")]
        public static ValidationIssue PleaseProvideSomeContent()
        {
            string message = ValidationIssueResources.PleaseProvideSomeContent;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F61032BA",
                ResourceKey = "PleaseProvideSomeContent",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideSomeContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Only the prompt text is stored, never key material, because the factory has no parameter
        /// through which a key could be passed.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-FAA20D68", "FAA20D68", "Plugins", "ValidationIssue", "PleaseProvideSSH2Key")]
        public static ValidationIssue PleaseProvideSSH2Key()
        {
            string message = ValidationIssueResources.PleaseProvideSSH2Key;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-FAA20D68",
                ResourceKey = "PleaseProvideSSH2Key",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideSSH2Key", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This is the only factory in the class with a parameter. The attribute carries the same
        /// five identifiers as the others and says nothing about the argument.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-8AC20851", "8AC20851", "Plugins", "ValidationIssue", "PleaseProvideStartDate")]
        public static ValidationIssue PleaseProvideStartDate(object arg0)
        {
            // string.Format fills placeholder {0} in the localized template with arg0. For
            // example, a template "X {0}" with arg0 = 5 gives "X 5". A null arg0 is formatted as
            // an empty string. A template with a placeholder index above {0} throws
            // FormatException, because only one argument is supplied.
            string message = string.Format(ValidationIssueResources.PleaseProvideStartDate, arg0);
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8AC20851",
                ResourceKey = "PleaseProvideStartDate",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The same check as in the parameterless factories decides whether the invariant text
            // is also built, so callers get an InvariantMessage only under a non-invariant
            // Culture.
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                // The invariant template is formatted with the same arg0 as Message. The
                // string.Format overload without a provider formats arg0 using the current thread
                // culture, so a date or number argument appears in that culture's format in both
                // texts.
                issue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("PleaseProvideStartDate", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        /// <summary>
        /// The code 8BB7ED05 and the key PleaseProvideStorageAccount appear twice each, once in the
        /// attribute and once in the initializer; editing one copy means editing the other.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-8BB7ED05", "8BB7ED05", "Plugins", "ValidationIssue", "PleaseProvideStorageAccount")]
        public static ValidationIssue PleaseProvideStorageAccount()
        {
            string message = ValidationIssueResources.PleaseProvideStorageAccount;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8BB7ED05",
                ResourceKey = "PleaseProvideStorageAccount",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideStorageAccount", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The key PleaseProvideSubdomain is passed to GetString as a string literal, so renaming
        /// the resource property alone would still compile and would only affect the invariant
        /// lookup at run time.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-9E0EC031", "9E0EC031", "Plugins", "ValidationIssue", "PleaseProvideSubdomain")]
        public static ValidationIssue PleaseProvideSubdomain()
        {
            string message = ValidationIssueResources.PleaseProvideSubdomain;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9E0EC031",
                ResourceKey = "PleaseProvideSubdomain",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideSubdomain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This is the longest key in the class. The method name, the resource property,
        /// ResourceKey and the GetString argument all spell it out in full, and all four must
        /// remain character-for-character identical.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-B09829EE", "B09829EE", "Plugins", "ValidationIssue", "PleaseProvideSubscriberKeyAttributeColumnWhenRecipientEmailDeduplicationIsDisabled")]
        public static ValidationIssue PleaseProvideSubscriberKeyAttributeColumnWhenRecipientEmailDeduplicationIsDisabled()
        {
            string message = ValidationIssueResources.PleaseProvideSubscriberKeyAttributeColumnWhenRecipientEmailDeduplicationIsDisabled;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B09829EE",
                ResourceKey = "PleaseProvideSubscriberKeyAttributeColumnWhenRecipientEmailDeduplicationIsDisabled",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideSubscriberKeyAttributeColumnWhenRecipientEmailDeduplicationIsDisabled", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The key ends in "ListID" with an upper-case "ID", while the next factory's key ends in
        /// "Id". Each spelling is its own resource name.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-FE80EA46", "FE80EA46", "Plugins", "ValidationIssue", "PleaseProvideSubscriberListID")]
        public static ValidationIssue PleaseProvideSubscriberListID()
        {
            string message = ValidationIssueResources.PleaseProvideSubscriberListID;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-FE80EA46",
                ResourceKey = "PleaseProvideSubscriberListID",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideSubscriberListID", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Code F986378B belongs only to PleaseProvideSubscriptionId. No two factories in this
        /// class share a ValidationCode, so each code identifies one method.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-F986378B", "F986378B", "Plugins", "ValidationIssue", "PleaseProvideSubscriptionId")]
        public static ValidationIssue PleaseProvideSubscriptionId()
        {
            string message = ValidationIssueResources.PleaseProvideSubscriptionId;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F986378B",
                ResourceKey = "PleaseProvideSubscriptionId",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideSubscriptionId", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The code 86AA5BF has seven characters, and both the attribute and the initializer use
        /// that same seven-character string.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-86AA5BF", "86AA5BF", "Plugins", "ValidationIssue", "PleaseProvideTableNameToWhichSalesforceDataToBeImported")]
        public static ValidationIssue PleaseProvideTableNameToWhichSalesforceDataToBeImported()
        {
            string message = ValidationIssueResources.PleaseProvideTableNameToWhichSalesforceDataToBeImported;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-86AA5BF",
                ResourceKey = "PleaseProvideTableNameToWhichSalesforceDataToBeImported",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTableNameToWhichSalesforceDataToBeImported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Unlike the content prompt above, this key is PleaseProvideTextContent with code 8649685,
        /// which also has seven characters in both places.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-8649685", "8649685", "Plugins", "ValidationIssue", "PleaseProvideTextContent")]
        public static ValidationIssue PleaseProvideTextContent()
        {
            string message = ValidationIssueResources.PleaseProvideTextContent;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8649685",
                ResourceKey = "PleaseProvideTextContent",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTextContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Code 3E603D7 is another seven-character code. The factory returns only the prompt, never
        /// an access key value, since it takes no input.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-3E603D7", "3E603D7", "Plugins", "ValidationIssue", "PleaseProvideTheAccessKey")]
        public static ValidationIssue PleaseProvideTheAccessKey()
        {
            string message = ValidationIssueResources.PleaseProvideTheAccessKey;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-3E603D7",
                ResourceKey = "PleaseProvideTheAccessKey",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheAccessKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// PleaseProvideTheAccessToken and the access-key factory above are separate issues with
        /// different codes, so a check for one credential should not reuse the other's factory.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-8B101667", "8B101667", "Plugins", "ValidationIssue", "PleaseProvideTheAccessToken")]
        public static ValidationIssue PleaseProvideTheAccessToken()
        {
            string message = ValidationIssueResources.PleaseProvideTheAccessToken;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8B101667",
                ResourceKey = "PleaseProvideTheAccessToken",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheAccessToken", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Code C176F2 has six characters, the shortest in the class. The attribute's second
        /// argument and the ValidationCode suffix must keep these exact six characters.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-C176F2", "C176F2", "Plugins", "ValidationIssue", "PleaseProvideTheAccountId")]
        public static ValidationIssue PleaseProvideTheAccountId()
        {
            string message = ValidationIssueResources.PleaseProvideTheAccountId;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C176F2",
                ResourceKey = "PleaseProvideTheAccountId",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheAccountId", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The key ends in "SID" in upper case, and the property name, ResourceKey and GetString
        /// argument all keep that casing for the case-sensitive lookup.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-558734DF", "558734DF", "Plugins", "ValidationIssue", "PleaseProvideTheAccountSID")]
        public static ValidationIssue PleaseProvideTheAccountSID()
        {
            string message = ValidationIssueResources.PleaseProvideTheAccountSID;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-558734DF",
                ResourceKey = "PleaseProvideTheAccountSID",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheAccountSID", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This is the first of three factories whose keys mention Acoustic: an FTP server address,
        /// a host server URL and a web service address. Each has its own code and its own resource
        /// entry.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-FAA06C94", "FAA06C94", "Plugins", "ValidationIssue", "PleaseProvideTheAcousticFTPServerAddress")]
        public static ValidationIssue PleaseProvideTheAcousticFTPServerAddress()
        {
            string message = ValidationIssueResources.PleaseProvideTheAcousticFTPServerAddress;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-FAA06C94",
                ResourceKey = "PleaseProvideTheAcousticFTPServerAddress",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheAcousticFTPServerAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Code 7D3577B3 and key PleaseProvideTheAcousticHostServerURL distinguish this prompt from
        /// the FTP and web service address prompts around it.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-7D3577B3", "7D3577B3", "Plugins", "ValidationIssue", "PleaseProvideTheAcousticHostServerURL")]
        public static ValidationIssue PleaseProvideTheAcousticHostServerURL()
        {
            string message = ValidationIssueResources.PleaseProvideTheAcousticHostServerURL;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7D3577B3",
                ResourceKey = "PleaseProvideTheAcousticHostServerURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheAcousticHostServerURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The last factory uses the seven-character code 8A43F8A. Any new factory added after it
        /// needs its own unique code and key, kept in sync between the attribute and the
        /// initializer.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-8A43F8A", "8A43F8A", "Plugins", "ValidationIssue", "PleaseProvideTheAcousticWebServiceAddress")]
        public static ValidationIssue PleaseProvideTheAcousticWebServiceAddress()
        {
            string message = ValidationIssueResources.PleaseProvideTheAcousticWebServiceAddress;
            ValidationIssue issue = new ValidationIssue()
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8A43F8A",
                ResourceKey = "PleaseProvideTheAcousticWebServiceAddress",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideTheAcousticWebServiceAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Like every factory here, this one returns the newly built issue directly and keeps
            // no reference to it in the class.
            return issue;
        }
    }
}
