/*
 * Builds ready-made validation issues for plugin settings, one static factory method per missing
 * value. Each method reads a message from the aliased resource class and wraps it in a
 * Shared.Validation.ValidationIssue. The issue also gets a fixed validation code and the resource
 * group, file name and key that locate the text. When the resource culture is not invariant, the
 * method adds the same entry fetched for the invariant culture. The ValidationIssueDisplay
 * attribute on each method repeats those identifiers, and only PleaseProvideEndDate takes an
 * argument, which it formats into both messages.
 */
using System.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using ValidationIssue = PelneRex.Plugins.Validation.Globalization.ValidationIssue;

namespace PelneRex.Plugins.Validation
{
    /// <summary>
    /// Holds no fields, so the methods keep no state of their own and can be called in any order.
    /// What they share is the resource class's Culture and ResourceManager. Both are read afresh on
    /// every call, so a culture change affects only issues built afterwards. No two methods in this
    /// class share a validation code.
    /// </summary>
    public static class PluginValidationIssue
    {
        /// <summary>
        /// The attribute takes five arguments: the full validation code, the code's part after the
        /// last hyphen, the resource group, the resource file and the resource key. The body sets
        /// the first, third, fourth and fifth again on the issue, so a change to one must be made
        /// in both places.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-A8ED1597",
            "A8ED1597", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideDatabaseEntity)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideDatabaseEntity()
        {
            // Reads the text through the resource class's property, so Message holds whatever that
            // class returns for its current Culture. The invariant copy is fetched separately
            // further down.
            var validationMessage = ValidationIssue.PleaseProvideDatabaseEntity;
            // ValidationCode reads as group, file name and short code joined by hyphens:
            // "Plugins", "ValidationIssue" and "A8ED1597" give "Plugins-ValidationIssue-A8ED1597".
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-A8ED1597",
                ResourceKey = nameof(ValidationIssue.PleaseProvideDatabaseEntity),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // IsInvariantUICulture is an extension from the shared library applied to the resource
            // class's Culture. When it reports true, the second lookup is skipped and
            // InvariantMessage keeps the issue type's default.
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture asks the ResourceManager for the
                // neutral resources under the same key. If the key were missing it would return
                // null, and that null is stored as it is because no format call follows.
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideDatabaseEntity), CultureInfo.InvariantCulture);
            }
            // A new issue object is returned on every call and nothing is cached, so a caller that
            // changes one issue cannot affect another.
            return issue;
        }

        /// <summary>
        /// The unqualified name ValidationIssue means the resource class through the alias, so the
        /// return type is spelled Shared.Validation.ValidationIssue. The two share a simple name,
        /// but only the latter is handed to callers.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-4700B8BF",
            "4700B8BF", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideDataFieldMapping)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideDataFieldMapping()
        {
            // The property is read once into a local and used only for Message.
            var validationMessage = ValidationIssue.PleaseProvideDataFieldMapping;
            // nameof ties ResourceKey to the resource property. Renaming
            // PleaseProvideDataFieldMapping in the resource class changes the key here at compile
            // time, and removing it stops the build.
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-4700B8BF",
                ResourceKey = nameof(ValidationIssue.PleaseProvideDataFieldMapping),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Skipping the lookup leaves InvariantMessage at its default rather than copying
            // Message. A caller reading InvariantMessage must allow for that default whenever the
            // resource culture counts as invariant.
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideDataFieldMapping), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The second argument, 53AC67AD, is the first argument with the "Plugins-ValidationIssue-"
        /// prefix removed.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-53AC67AD",
            "53AC67AD", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideDeepLink)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideDeepLink()
        {
            var validationMessage = ValidationIssue.PleaseProvideDeepLink;
            // ResourceFileName and ResourceGroupName are plain literals, not read from the aliased
            // class. Moving or renaming the resource class leaves them unchanged unless they are
            // edited by hand.
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-53AC67AD",
                ResourceKey = nameof(ValidationIssue.PleaseProvideDeepLink),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Both messages come from the same key, one through the property and one through
                // the ResourceManager with the invariant culture, so they name one resource entry
                // in two cultures.
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideDeepLink), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Same five identifiers as the other issues; the short code here is 994F0919 and the key
        /// is the resource property PleaseProvideEffectiveAt.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-994F0919",
            "994F0919", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideEffectiveAt)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideEffectiveAt()
        {
            var validationMessage = ValidationIssue.PleaseProvideEffectiveAt;
            // The object initializer assigns every field except InvariantMessage, which can only
            // be decided after the culture check below.
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-994F0919",
                ResourceKey = nameof(ValidationIssue.PleaseProvideEffectiveAt),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Culture is read at call time, so an issue built after the resource culture changes
            // reflects the new setting, while issues built earlier keep what they got.
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideEffectiveAt), CultureInfo.InvariantCulture);
            }
            // The issue is returned whether or not InvariantMessage was filled.
            return issue;
        }

        /// <summary>
        /// This code has seven characters after the last hyphen, one fewer than most here. The
        /// attribute's second argument and the ValidationCode literal carry it as written and must
        /// stay identical.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-7A7436C",
            "7A7436C", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideEitherAnIdentityOrTag)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideEitherAnIdentityOrTag()
        {
            var validationMessage = ValidationIssue.PleaseProvideEitherAnIdentityOrTag;
            // ValidationCode reads "Plugins-ValidationIssue-7A7436C": the group, the file name and
            // the seven-character code, joined by hyphens.
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-7A7436C",
                ResourceKey = nameof(ValidationIssue.PleaseProvideEitherAnIdentityOrTag),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Looks up PleaseProvideEitherAnIdentityOrTag again, this time for the invariant
                // culture, under the same key stored in ResourceKey.
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideEitherAnIdentityOrTag), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The code 49E48B1D appears in the attribute and in ValidationCode, so searching for it
        /// finds both places that must change together.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-49E48B1D",
            "49E48B1D", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideEmailProfileIdentifier)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideEmailProfileIdentifier()
        {
            var validationMessage = ValidationIssue.PleaseProvideEmailProfileIdentifier;
            // Only the message text comes from resources. The other four properties are constants,
            // so every call yields an issue equal in all fields except, possibly, the two
            // messages.
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-49E48B1D",
                ResourceKey = nameof(ValidationIssue.PleaseProvideEmailProfileIdentifier),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideEmailProfileIdentifier), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Another seven-character code, 6B50299. Keep it exactly as written in the attribute's
        /// first two arguments and in ValidationCode.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-6B50299",
            "6B50299", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideEmailProfileName)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideEmailProfileName()
        {
            var validationMessage = ValidationIssue.PleaseProvideEmailProfileName;
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-6B50299",
                ResourceKey = nameof(ValidationIssue.PleaseProvideEmailProfileName),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // When the resource class's Culture is judged invariant, only Message is filled.
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideEmailProfileName), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The key passed to the attribute and to ResourceKey is the same nameof expression, so
        /// both follow the resource property PleaseProvideEncryptionPrivateKey.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-C5FEF1CE",
            "C5FEF1CE", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideEncryptionPrivateKey)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideEncryptionPrivateKey()
        {
            // Only the message text is read here. The issue records where that text came from
            // through ResourceKey, ResourceFileName and ResourceGroupName.
            var validationMessage = ValidationIssue.PleaseProvideEncryptionPrivateKey;
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-C5FEF1CE",
                ResourceKey = nameof(ValidationIssue.PleaseProvideEncryptionPrivateKey),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideEncryptionPrivateKey), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The only issue here with a parameter. The attribute still carries just the five
        /// identifiers; arg0 appears nowhere in it.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-2628FFF6",
            "2628FFF6", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideEndDate)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideEndDate(object arg0)
        {
            // string.Format without a provider formats arg0 with the current culture, and a null
            // arg0 becomes an empty string. A resource text containing {1} or higher would throw
            // FormatException. Example: with a text of the form "End date is required for {0}" and
            // arg0 "Import", Message reads "End date is required for Import".
            var validationMessage = string.Format(ValidationIssue.PleaseProvideEndDate, arg0);
            // ResourceKey stays the property name rather than the formatted text, so the key leads
            // back to the template while Message holds the filled-in result.
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-2628FFF6",
                ResourceKey = nameof(ValidationIssue.PleaseProvideEndDate),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The invariant copy needs formatting too, so it is built only inside this branch,
            // from the same arg0.
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                // No provider is passed, so arg0 is still formatted with the current culture; a
                // date in arg0 shows in the current culture's format inside InvariantMessage as
                // well. The ! only silences the nullable warning: if GetString returned null,
                // string.Format would throw ArgumentNullException.
                issue.InvariantMessage = string.Format(ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideEndDate), CultureInfo.InvariantCulture)!, arg0);
            }
            // The same arg0 has gone into both messages by this point.
            return issue;
        }

        /// <summary>
        /// Like most issues here, it takes no argument, so the resource text is used as it is. Any
        /// braces in it stay literal because no string.Format call is made.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-F0AD09DC",
            "F0AD09DC", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideEventName)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideEventName()
        {
            var validationMessage = ValidationIssue.PleaseProvideEventName;
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-F0AD09DC",
                ResourceKey = nameof(ValidationIssue.PleaseProvideEventName),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The result is the unformatted invariant text for PleaseProvideEventName, or null
                // if the ResourceManager has no such entry.
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideEventName), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Short code 5C696445, key PleaseProvideExportedEventPath; group and file are the same
        /// "Plugins" and "ValidationIssue" as every other issue in this class.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-5C696445",
            "5C696445", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideExportedEventPath)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideExportedEventPath()
        {
            var validationMessage = ValidationIssue.PleaseProvideExportedEventPath;
            // Message is assigned from the local read just above. Fetching the property once keeps
            // Message consistent within this call even if Culture changes elsewhere.
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-5C696445",
                ResourceKey = nameof(ValidationIssue.PleaseProvideExportedEventPath),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideExportedEventPath), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// A seven-character code again, A27B51C. The attribute and ValidationCode hold it
        /// identically.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-A27B51C",
            "A27B51C", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideExportFTPLocation)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideExportFTPLocation()
        {
            var validationMessage = ValidationIssue.PleaseProvideExportFTPLocation;
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-A27B51C",
                ResourceKey = nameof(ValidationIssue.PleaseProvideExportFTPLocation),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The resource class's Culture decides this branch, not the thread's culture directly.
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideExportFTPLocation), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The attribute's key argument and ResourceKey both come from
        /// nameof(ValidationIssue.PleaseProvideFeedPressAPIKey), so they cannot drift apart through
        /// a typo.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-54F4240F",
            "54F4240F", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideFeedPressAPIKey)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideFeedPressAPIKey()
        {
            var validationMessage = ValidationIssue.PleaseProvideFeedPressAPIKey;
            // Same layout as every issue here: message, full code, key, file name, group.
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-54F4240F",
                ResourceKey = nameof(ValidationIssue.PleaseProvideFeedPressAPIKey),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideFeedPressAPIKey), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Code EB2F2BD3; keeping it identical in the attribute and in ValidationCode lets a lookup
        /// by either one find this issue.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-EB2F2BD3",
            "EB2F2BD3", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideFieldMapsIdentifier)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideFieldMapsIdentifier()
        {
            var validationMessage = ValidationIssue.PleaseProvideFieldMapsIdentifier;
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-EB2F2BD3",
                ResourceKey = nameof(ValidationIssue.PleaseProvideFieldMapsIdentifier),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Uses the same key as the property read above, so both messages come from one
                // resource entry.
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideFieldMapsIdentifier), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Kept separate from PleaseProvideImportFileTransferActivityName further down; the two
        /// have different codes and keys.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-E86312BA",
            "E86312BA", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideFileTransferActivityName)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideFileTransferActivityName()
        {
            var validationMessage = ValidationIssue.PleaseProvideFileTransferActivityName;
            // The code literal here must stay equal to the attribute's first argument,
            // "Plugins-ValidationIssue-E86312BA".
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-E86312BA",
                ResourceKey = nameof(ValidationIssue.PleaseProvideFileTransferActivityName),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideFileTransferActivityName), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Short code 2C7483E9, key PleaseProvideFolderForBatchImport.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-2C7483E9",
            "2C7483E9", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideFolderForBatchImport)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideFolderForBatchImport()
        {
            var validationMessage = ValidationIssue.PleaseProvideFolderForBatchImport;
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-2C7483E9",
                ResourceKey = nameof(ValidationIssue.PleaseProvideFolderForBatchImport),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // When Culture is judged invariant, InvariantMessage is left at its default for this
            // batch-import folder issue as well.
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideFolderForBatchImport), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Code 89E5C81C is distinct from the other host-address issues, PleaseProvideHostname and
        /// PleaseProvideHostNameOrIpAddress.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-89E5C81C",
            "89E5C81C", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideFTPServerHostAddress)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideFTPServerHostAddress()
        {
            var validationMessage = ValidationIssue.PleaseProvideFTPServerHostAddress;
            // ResourceKey is set from nameof, giving the plain string
            // "PleaseProvideFTPServerHostAddress".
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-89E5C81C",
                ResourceKey = nameof(ValidationIssue.PleaseProvideFTPServerHostAddress),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideFTPServerHostAddress), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Short code F2F44B77, key PleaseProvideGlobalID.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-F2F44B77",
            "F2F44B77", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideGlobalID)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideGlobalID()
        {
            var validationMessage = ValidationIssue.PleaseProvideGlobalID;
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-F2F44B77",
                ResourceKey = nameof(ValidationIssue.PleaseProvideGlobalID),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Culture is a static property of the resource class, so it is shared by all issues
            // built in the process.
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideGlobalID), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The client ID and the client secret issues below have separate codes and keys even
        /// though their texts live in the same resource file.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-90E2D9C4",
            "90E2D9C4", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideGoogleAnalyticsClientID)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideGoogleAnalyticsClientID()
        {
            var validationMessage = ValidationIssue.PleaseProvideGoogleAnalyticsClientID;
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-90E2D9C4",
                ResourceKey = nameof(ValidationIssue.PleaseProvideGoogleAnalyticsClientID),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Skips the invariant lookup when the resource culture is judged invariant.
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideGoogleAnalyticsClientID), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Code 6438E73D; paired with the client ID issue above but independent of it.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-6438E73D",
            "6438E73D", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideGoogleAnalyticsClientSecret)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideGoogleAnalyticsClientSecret()
        {
            var validationMessage = ValidationIssue.PleaseProvideGoogleAnalyticsClientSecret;
            // ResourceGroupName "Plugins" and ResourceFileName "ValidationIssue" match the third
            // and fourth attribute arguments.
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-6438E73D",
                ResourceKey = nameof(ValidationIssue.PleaseProvideGoogleAnalyticsClientSecret),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideGoogleAnalyticsClientSecret), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Key PleaseProvideHostname differs from PleaseProvideHostNameOrIpAddress below, and
        /// nameof takes the property name exactly, including its letter case.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-DA8E1B58",
            "DA8E1B58", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideHostname)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideHostname()
        {
            var validationMessage = ValidationIssue.PleaseProvideHostname;
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-DA8E1B58",
                ResourceKey = nameof(ValidationIssue.PleaseProvideHostname),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Fetched under the key "PleaseProvideHostname" with the invariant culture.
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideHostname), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Short code 53B2ADA8 shares its first two characters with 53AC67AD but is a separate
        /// code; copy it in full.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-53B2ADA8",
            "53B2ADA8", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideHostNameOrIpAddress)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideHostNameOrIpAddress()
        {
            var validationMessage = ValidationIssue.PleaseProvideHostNameOrIpAddress;
            // ValidationCode must equal the attribute's first argument,
            // "Plugins-ValidationIssue-53B2ADA8".
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-53B2ADA8",
                ResourceKey = nameof(ValidationIssue.PleaseProvideHostNameOrIpAddress),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideHostNameOrIpAddress), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The FTP server address and web service address issues below have separate codes and
        /// keys.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-DBF33E67",
            "DBF33E67", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideIBMMarketingCloudFTPServerAddress)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideIBMMarketingCloudFTPServerAddress()
        {
            var validationMessage = ValidationIssue.PleaseProvideIBMMarketingCloudFTPServerAddress;
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-DBF33E67",
                ResourceKey = nameof(ValidationIssue.PleaseProvideIBMMarketingCloudFTPServerAddress),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Null is stored if the invariant resources hold no entry for this key.
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideIBMMarketingCloudFTPServerAddress), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Code A19F9975, key PleaseProvideIBMMarketingCloudWebServiceAddress.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-A19F9975",
            "A19F9975", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideIBMMarketingCloudWebServiceAddress)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideIBMMarketingCloudWebServiceAddress()
        {
            var validationMessage = ValidationIssue.PleaseProvideIBMMarketingCloudWebServiceAddress;
            // Every field but InvariantMessage is fixed at construction.
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-A19F9975",
                ResourceKey = nameof(ValidationIssue.PleaseProvideIBMMarketingCloudWebServiceAddress),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideIBMMarketingCloudWebServiceAddress), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// PleaseProvideImageFolder and PleaseProvideImageFolderName below are separate issues with
        /// separate codes and keys.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-7759E612",
            "7759E612", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideImageFolder)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideImageFolder()
        {
            var validationMessage = ValidationIssue.PleaseProvideImageFolder;
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-7759E612",
                ResourceKey = nameof(ValidationIssue.PleaseProvideImageFolder),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The same culture check as above, repeated per method because each issue is built
            // independently.
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideImageFolder), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Short code E1E9FFA7, key PleaseProvideImageFolderName.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-E1E9FFA7",
            "E1E9FFA7", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideImageFolderName)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideImageFolderName()
        {
            var validationMessage = ValidationIssue.PleaseProvideImageFolderName;
            // ResourceKey is the property name without the code, so the code cannot be used to
            // look up text in the resource file.
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-E1E9FFA7",
                ResourceKey = nameof(ValidationIssue.PleaseProvideImageFolderName),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideImageFolderName), CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Code 26441E43, distinct from E86312BA used by PleaseProvideFileTransferActivityName.
        /// </summary>
        [ValidationIssueDisplay(
            "Plugins-ValidationIssue-26441E43",
            "26441E43", // must match the string in this file
            "Plugins",
            "ValidationIssue",
            nameof(ValidationIssue.PleaseProvideImportFileTransferActivityName)
        )]
        public static Shared.Validation.ValidationIssue PleaseProvideImportFileTransferActivityName()
        {
            var validationMessage = ValidationIssue.PleaseProvideImportFileTransferActivityName;
            // Same construction as every issue in this class, with this method's own code and key.
            var issue = new Shared.Validation.ValidationIssue
            {
                Message = validationMessage,
                ValidationCode = "Plugins-ValidationIssue-26441E43",
                ResourceKey = nameof(ValidationIssue.PleaseProvideImportFileTransferActivityName),
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Fills the invariant copy for this import activity name issue, using the key
                // stored in ResourceKey.
                issue.InvariantMessage = ValidationIssue.ResourceManager.GetString(nameof(ValidationIssue.PleaseProvideImportFileTransferActivityName), CultureInfo.InvariantCulture);
            }
            // The last factory here; like the others, it returns a new object each call.
            return issue;
        }

    }
}
