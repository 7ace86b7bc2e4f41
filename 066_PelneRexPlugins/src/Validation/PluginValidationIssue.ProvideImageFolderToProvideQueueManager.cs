/*
 * Builds ValidationIssue objects for the Plugins group, one static factory per entry of the
 * ValidationIssue resource file, and keeps no state of its own. Every factory follows the same
 * path. It reads the entry's text from the resource class, formatting it with arg0 in the three
 * one-argument factories. It puts that text in a new ValidationIssue with the code, key, file and
 * group strings. It then asks IsInvariantUICulture about the resource class's Culture and, when
 * that check fails, adds a second text fetched through ResourceManager for the invariant culture.
 * The only shared input is that Culture, read again on each call, so the factories need no set-up
 * and can be called in any order.
 */
namespace PelneRex.Plugins.Validation
{
    using PelneRex.Shared.Validation;
    using ValidationIssueResources = PelneRex.Plugins.Validation.Globalization.ValidationIssue;

    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// Each factory here returns a ValidationIssue built from one entry of the ValidationIssue
        /// resource file in the Plugins group. The attribute repeats the code, the short id, the
        /// group, the file and the key that the body writes, so a change to one must be made in
        /// both. For this method the code is "Plugins" + "-" + "ValidationIssue" + "-" +
        /// "7759E612", which is the group, the file name and the short id joined by hyphens.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7759E612", "7759E612", "Plugins", "ValidationIssue", "PleaseProvideImageFolder")]
        public static ValidationIssue PleaseProvideImageFolder()
        {
            // The text is read again on every call and nothing is cached here, so Message follows
            // the resource class's state at the time of the call.
            var result = ValidationIssueResources.PleaseProvideImageFolder;
            // A new instance is made on every call, so a caller can change fields on the returned
            // issue without affecting issues returned by other calls.
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-7759E612",
                ResourceKey = "PleaseProvideImageFolder",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // InvariantMessage is set only when IsInvariantUICulture does not accept the resource
            // class's Culture. Otherwise this method leaves it unset.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                // The lookup is by string, so this key must match the property read above and the
                // ResourceKey. ResourceManager.GetString returns null for a key it cannot find.
                // This overload takes the invariant culture, not the Culture passed to the check
                // above.
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideImageFolder", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Callers get both texts on one object, plus the code and the key, group and file
            // names to locate the resource entry.
            return __result;
        }

        /// <summary>
        /// The code must match the attribute and take the same group-file-id form as the other
        /// factories in this class.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E1E9FFA7", "E1E9FFA7", "Plugins", "ValidationIssue", "PleaseProvideImageFolderName")]
        public static ValidationIssue PleaseProvideImageFolderName()
        {
            // ValidationIssueResources is the alias declared at the top for the Globalization
            // resource class, so it is a different type from the ValidationIssue built on the next
            // line. Message takes whatever its property returns, and nothing here checks that text
            // for null or empty.
            var result = ValidationIssueResources.PleaseProvideImageFolderName;
            // The object initializer sets all five fields before the culture check runs. The issue
            // therefore already carries its code and resource location when InvariantMessage is
            // added.
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-E1E9FFA7",
                ResourceKey = "PleaseProvideImageFolderName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // The result of this check is not stored. If the resource class's Culture changes
            // between two calls, one result can carry InvariantMessage and the other not.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                // This text is not passed through string.Format, so a brace sequence such as "{0}"
                // inside this entry reaches InvariantMessage as literal text.
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideImageFolderName", System.Globalization.CultureInfo.InvariantCulture);
            }

            // On the branch where the check accepts the culture, InvariantMessage keeps whatever
            // value ValidationIssue gives it at construction. Callers should not assume it was
            // filled.
            return __result;
        }

        /// <summary>
        /// The resource key, the property name and the method name are the same string, and a
        /// rename must change all of them together.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-26441E43", "26441E43", "Plugins", "ValidationIssue", "PleaseProvideImportFileTransferActivityName")]
        public static ValidationIssue PleaseProvideImportFileTransferActivityName()
        {
            // The property name, the ResourceKey literal and the GetString literal are three
            // spellings of one key. Only the property is checked at compile time, so a typo in
            // either string literal shows up only at run time.
            var result = ValidationIssueResources.PleaseProvideImportFileTransferActivityName;
            // ResourceFileName and ResourceGroupName hold the same two strings in every factory of
            // this class. Only ValidationCode and ResourceKey tell these results apart.
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-26441E43",
                ResourceKey = "PleaseProvideImportFileTransferActivityName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // Which branch runs depends on what the resource class's Culture holds at the moment
            // of the call. No argument of this method takes part in that decision.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                // This branch runs only when the culture check fails, so the two texts can be in
                // different languages: Message comes from the resource class's Culture and
                // InvariantMessage from the neutral entry.
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideImportFileTransferActivityName", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        /// <summary>
        /// Splitting the code "Plugins-ValidationIssue-F85C0B6A" at its last hyphen gives
        /// "F85C0B6A", the second attribute argument. The fifth argument is the key that the body
        /// reads and passes to GetString.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F85C0B6A", "F85C0B6A", "Plugins", "ValidationIssue", "PleaseProvideImportTrackingExtractActivityID")]
        public static ValidationIssue PleaseProvideImportTrackingExtractActivityID()
        {
            // The resource property is read before the issue is constructed. If the resource class
            // throws, the call ends before any object exists.
            var result = ValidationIssueResources.PleaseProvideImportTrackingExtractActivityID;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-F85C0B6A",
                ResourceKey = "PleaseProvideImportTrackingExtractActivityID",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                // Passing an explicit CultureInfo makes this single lookup ignore the resource
                // class's Culture setting. The call leaves that setting unchanged for later calls.
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideImportTrackingExtractActivityID", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        /// <summary>
        /// Attribute arguments must be compile-time constants. The code and key therefore cannot be
        /// derived from the method name, and each is written out in full.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B70AFA72", "B70AFA72", "Plugins", "ValidationIssue", "PleaseProvideKMSEncryptionKey")]
        public static ValidationIssue PleaseProvideKMSEncryptionKey()
        {
            // No argument reaches this factory, so every caller gets the same Message text while
            // the resource Culture stays the same.
            var result = ValidationIssueResources.PleaseProvideKMSEncryptionKey;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-B70AFA72",
                ResourceKey = "PleaseProvideKMSEncryptionKey",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideKMSEncryptionKey", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        /// <summary>
        /// ResourceManager matches keys exactly and, by default, case-sensitively. This key never
        /// finds the "PleaseProvideLineSpacingVariance" entry, even though the two keys share a
        /// prefix.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-21940600", "21940600", "Plugins", "ValidationIssue", "PleaseProvideLineSpacing")]
        public static ValidationIssue PleaseProvideLineSpacing()
        {
            var result = ValidationIssueResources.PleaseProvideLineSpacing;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-21940600",
                ResourceKey = "PleaseProvideLineSpacing",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                // The GetString result is assigned without a null check. If the neutral resources
                // have no entry for this key, InvariantMessage ends up null while Message may
                // still hold text.
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideLineSpacing", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        /// <summary>
        /// This factory and the one above share a key prefix but have different codes. A check that
        /// reports both problems produces two separate issues.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F7774EB7", "F7774EB7", "Plugins", "ValidationIssue", "PleaseProvideLineSpacingVariance")]
        public static ValidationIssue PleaseProvideLineSpacingVariance()
        {
            var result = ValidationIssueResources.PleaseProvideLineSpacingVariance;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-F7774EB7",
                ResourceKey = "PleaseProvideLineSpacingVariance",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideLineSpacingVariance", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        /// <summary>
        /// The ValidationCode literal in the body is not read from the attribute. Reflecting over
        /// the attribute and inspecting a returned issue give the same code only while both
        /// literals are kept equal.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-50D7DB9E", "50D7DB9E", "Plugins", "ValidationIssue", "PleaseProvideListName")]
        public static ValidationIssue PleaseProvideListName()
        {
            var result = ValidationIssueResources.PleaseProvideListName;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-50D7DB9E",
                ResourceKey = "PleaseProvideListName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideListName", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        /// <summary>
        /// No parameters and no state other than the resource Culture feed this factory, so
        /// repeated calls give the same field values.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D9C9C73A", "D9C9C73A", "Plugins", "ValidationIssue", "PleaseProvideLongCode")]
        public static ValidationIssue PleaseProvideLongCode()
        {
            var result = ValidationIssueResources.PleaseProvideLongCode;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-D9C9C73A",
                ResourceKey = "PleaseProvideLongCode",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideLongCode", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        /// <summary>
        /// The property read comes first and the GetString lookup comes last. Between them only the
        /// new object is built, so if the lookup throws, no other state has changed.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D9A9E451", "D9A9E451", "Plugins", "ValidationIssue", "PleaseProvideLookupTable")]
        public static ValidationIssue PleaseProvideLookupTable()
        {
            var result = ValidationIssueResources.PleaseProvideLookupTable;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-D9A9E451",
                ResourceKey = "PleaseProvideLookupTable",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideLookupTable", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        /// <summary>
        /// Every code in this class starts with "Plugins-ValidationIssue-", so that prefix alone
        /// cannot identify an issue. The final segment, here "B0D2612F", is what sets this one
        /// apart.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B0D2612F", "B0D2612F", "Plugins", "ValidationIssue", "PleaseProvideMailChimpAudience")]
        public static ValidationIssue PleaseProvideMailChimpAudience()
        {
            var result = ValidationIssueResources.PleaseProvideMailChimpAudience;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-B0D2612F",
                ResourceKey = "PleaseProvideMailChimpAudience",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                // For the invariant culture, ResourceManager reads the neutral resources, so this
                // text comes from the base resource file whatever translations exist.
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideMailChimpAudience", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        /// <summary>
        /// The single argument goes into the {0} slot of the resource pattern. arg0 is object, so
        /// the caller's value is formatted as given and is never checked against a size here.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5DB57B13", "5DB57B13", "Plugins", "ValidationIssue", "PleaseProvideMaxSendBatchSizeNotLessThan")]
        public static ValidationIssue PleaseProvideMaxSendBatchSizeNotLessThan(object arg0)
        {
            // string.Format without a format provider uses the current culture for arg0. For
            // example, 1000.5 prints as "1000.5" under en-US and "1000,5" under de-DE. A null arg0
            // prints as empty text. A pattern that uses {1} or higher throws FormatException,
            // because only one argument is supplied.
            var result = string.Format(ValidationIssueResources.PleaseProvideMaxSendBatchSizeNotLessThan, arg0);
            // If the resource property itself returns null, the string.Format call above throws
            // ArgumentNullException before this object is created.
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-5DB57B13",
                ResourceKey = "PleaseProvideMaxSendBatchSizeNotLessThan",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // The branch test does not involve arg0. Whether the formatted invariant text is built
            // depends only on the resource Culture.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                // When the key has no entry, GetString gives null and string.Format throws
                // ArgumentNullException, so this entry must exist for any non-invariant culture.
                // The same arg0 is used in both texts, so they differ only in wording. For
                // example, a pattern ending in "{0}" with arg0 = 500 ends both messages in "500".
                __result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("PleaseProvideMaxSendBatchSizeNotLessThan", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            // arg0 is not stored on the returned issue. Its value can't be recovered from
            // ResourceKey afterwards and lives only inside the formatted texts.
            return __result;
        }

        /// <summary>
        /// This follows the same single-argument rule as the batch-size factory above, and both
        /// must keep exactly one placeholder, {0}, in every translation.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B5FC262B", "B5FC262B", "Plugins", "ValidationIssue", "PleaseProvideMaxSendBatchSizeThatIsDivisibleBy")]
        public static ValidationIssue PleaseProvideMaxSendBatchSizeThatIsDivisibleBy(object arg0)
        {
            // arg0 is formatted with the current culture, so a divisor of 1000 shows as "1000"
            // under en-US, while a non-integer value takes that culture's decimal separator.
            var result = string.Format(ValidationIssueResources.PleaseProvideMaxSendBatchSizeThatIsDivisibleBy, arg0);
            // Message and InvariantMessage are formatted from two patterns, the property text and
            // the invariant entry, but with the same arg0 value.
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-B5FC262B",
                ResourceKey = "PleaseProvideMaxSendBatchSizeThatIsDivisibleBy",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // arg0 is converted to text again here. An argument that renders differently on the
            // second conversion gives different numbers in the two texts.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                // This throws ArgumentNullException if the key has no resource entry, and
                // FormatException if the text refers to a placeholder other than {0}.
                __result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("PleaseProvideMaxSendBatchSizeThatIsDivisibleBy", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            // The issue leaves this method with its texts already final. Showing a different
            // divisor requires a new call.
            return __result;
        }

        /// <summary>
        /// The Name and Value factories are separate entries with their own codes, so a caller that
        /// reports both gets two issues rather than one combined message.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-50F72B05", "50F72B05", "Plugins", "ValidationIssue", "PleaseProvideMetaTagName")]
        public static ValidationIssue PleaseProvideMetaTagName()
        {
            var result = ValidationIssueResources.PleaseProvideMetaTagName;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-50F72B05",
                ResourceKey = "PleaseProvideMetaTagName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideMetaTagName", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-2ACC0C09", "2ACC0C09", "Plugins", "ValidationIssue", "PleaseProvideMetaTagValue")]
        public static ValidationIssue PleaseProvideMetaTagValue()
        {
            var result = ValidationIssueResources.PleaseProvideMetaTagValue;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-2ACC0C09",
                ResourceKey = "PleaseProvideMetaTagValue",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                // The literal passed here is the property name from the line that set Message.
                // Keeping them identical is what makes the two texts come from the same entry.
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideMetaTagValue", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        /// <summary>
        /// This factory reads its text at most twice: once through the property, and once through
        /// GetString only when the culture check fails.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9E90AF52", "9E90AF52", "Plugins", "ValidationIssue", "PleaseProvideNotificationHubName")]
        public static ValidationIssue PleaseProvideNotificationHubName()
        {
            var result = ValidationIssueResources.PleaseProvideNotificationHubName;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-9E90AF52",
                ResourceKey = "PleaseProvideNotificationHubName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideNotificationHubName", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-159E440E", "159E440E", "Plugins", "ValidationIssue", "PleaseProvideOptOutConfirmationMessage")]
        public static ValidationIssue PleaseProvideOptOutConfirmationMessage()
        {
            var result = ValidationIssueResources.PleaseProvideOptOutConfirmationMessage;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-159E440E",
                ResourceKey = "PleaseProvideOptOutConfirmationMessage",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideOptOutConfirmationMessage", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        /// <summary>
        /// The key ends in "ID" with both letters in upper case. The lookup is by exact string, so
        /// ResourceKey and the GetString argument must keep that casing.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-75F06574", "75F06574", "Plugins", "ValidationIssue", "PleaseProvideOptOutMessageID")]
        public static ValidationIssue PleaseProvideOptOutMessageID()
        {
            var result = ValidationIssueResources.PleaseProvideOptOutMessageID;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-75F06574",
                ResourceKey = "PleaseProvideOptOutMessageID",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                // The neutral text fetched here is stored as given. The invariant branch applies
                // no trimming or other change to it.
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideOptOutMessageID", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-58581735", "58581735", "Plugins", "ValidationIssue", "PleaseProvideOrganizationName")]
        public static ValidationIssue PleaseProvideOrganizationName()
        {
            var result = ValidationIssueResources.PleaseProvideOrganizationName;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-58581735",
                ResourceKey = "PleaseProvideOrganizationName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideOrganizationName", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        /// <summary>
        /// This factory takes no parameters, so the issue holds only resource text and identifiers
        /// and no value that a caller supplies.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-737ACD00", "737ACD00", "Plugins", "ValidationIssue", "PleaseProvidePassword")]
        public static ValidationIssue PleaseProvidePassword()
        {
            var result = ValidationIssueResources.PleaseProvidePassword;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-737ACD00",
                ResourceKey = "PleaseProvidePassword",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvidePassword", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        /// <summary>
        /// The method takes one argument, and the name stays as written so that the key and
        /// property lookups still match.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A386FA8A", "A386FA8A", "Plugins", "ValidationIssue", "PleaseProvidePortNumberBetween10Only")]
        public static ValidationIssue PleaseProvidePortNumberBetween10Only(object arg0)
        {
            // arg0 fills {0} only. Any other bound shown in the text is fixed in the resource
            // string and cannot be supplied by the caller.
            var result = string.Format(ValidationIssueResources.PleaseProvidePortNumberBetween10Only, arg0);
            // The code, the key and the two file fields take no part in formatting, so they are
            // the same for every arg0. Only the two texts change with it.
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-A386FA8A",
                ResourceKey = "PleaseProvidePortNumberBetween10Only",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // The key passed to GetString must equal the property name used for Message. If it
            // named another entry, the two texts would come from different resources.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                // This uses the same arg0 and the same key as the Message above. A translation
                // that changes the placeholder count breaks only this path, the one for cultures
                // IsInvariantUICulture does not accept.
                __result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("PleaseProvidePortNumberBetween10Only", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            // Message is formatted for the resource Culture and, where set, InvariantMessage from
            // the invariant pattern, and both carry the same arg0.
            return __result;
        }

        /// <summary>
        /// No key value is passed in, so the issue carries only the fixed resource text. Nothing
        /// from the caller's configuration is copied into it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-89DAC27B", "89DAC27B", "Plugins", "ValidationIssue", "PleaseProvidePrivateKey")]
        public static ValidationIssue PleaseProvidePrivateKey()
        {
            var result = ValidationIssueResources.PleaseProvidePrivateKey;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-89DAC27B",
                ResourceKey = "PleaseProvidePrivateKey",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvidePrivateKey", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        /// <summary>
        /// This key differs from "PleaseProvideListName" only by "Profile", and the exact-match
        /// lookup keeps the two entries apart.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4E94CFD7", "4E94CFD7", "Plugins", "ValidationIssue", "PleaseProvideProfileListName")]
        public static ValidationIssue PleaseProvideProfileListName()
        {
            var result = ValidationIssueResources.PleaseProvideProfileListName;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-4E94CFD7",
                ResourceKey = "PleaseProvideProfileListName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideProfileListName", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        /// <summary>
        /// This key uses "Id" where other keys in this class use "ID". Each key must keep its own
        /// casing in both the ResourceKey and the GetString literals.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BA4A7CA5", "BA4A7CA5", "Plugins", "ValidationIssue", "PleaseProvideProjectId")]
        public static ValidationIssue PleaseProvideProjectId()
        {
            var result = ValidationIssueResources.PleaseProvideProjectId;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-BA4A7CA5",
                ResourceKey = "PleaseProvideProjectId",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideProjectId", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        /// <summary>
        /// The short id here has seven characters, and the ValidationCode and the attribute both
        /// carry it exactly as written. Any code that looks issues up by code must use the same
        /// string.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-800E74E", "800E74E", "Plugins", "ValidationIssue", "PleaseProvidePropertyMap")]
        public static ValidationIssue PleaseProvidePropertyMap()
        {
            // Splitting the code at its last hyphen gives "800E74E", the same string as the
            // attribute's second argument. The id-to-code rule therefore still holds for this
            // entry.
            var result = ValidationIssueResources.PleaseProvidePropertyMap;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-800E74E",
                ResourceKey = "PleaseProvidePropertyMap",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvidePropertyMap", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        /// <summary>
        /// As elsewhere, the attribute's fourth and third arguments, "ValidationIssue" and
        /// "Plugins", must match the ResourceFileName and ResourceGroupName values written below.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F0B669AD", "F0B669AD", "Plugins", "ValidationIssue", "PleaseProvidePublicKeyFile")]
        public static ValidationIssue PleaseProvidePublicKeyFile()
        {
            var result = ValidationIssueResources.PleaseProvidePublicKeyFile;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-F0B669AD",
                ResourceKey = "PleaseProvidePublicKeyFile",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvidePublicKeyFile", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        /// <summary>
        /// Queue and key factories follow the same rule as the rest: one resource key with no
        /// arguments, and InvariantMessage set only outside the invariant culture.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A3CFE862", "A3CFE862", "Plugins", "ValidationIssue", "PleaseProvideQueueManagerChannel")]
        public static ValidationIssue PleaseProvideQueueManagerChannel()
        {
            // Nothing is shared between factories in this class. Changing how this one builds its
            // issue leaves the results of the other factories unchanged.
            var result = ValidationIssueResources.PleaseProvideQueueManagerChannel;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-A3CFE862",
                ResourceKey = "PleaseProvideQueueManagerChannel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideQueueManagerChannel", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }

        /// <summary>
        /// This is the last factory in this part of the class. A new entry needs its own attribute
        /// and method, with the code, key, file and group strings kept consistent between them.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-78FD91E4", "78FD91E4", "Plugins", "ValidationIssue", "PleaseProvideQueueManagerName")]
        public static ValidationIssue PleaseProvideQueueManagerName()
        {
            var result = ValidationIssueResources.PleaseProvideQueueManagerName;
            var __result = new ValidationIssue()
            {
                Message = result,
                ValidationCode = "Plugins-ValidationIssue-78FD91E4",
                ResourceKey = "PleaseProvideQueueManagerName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            if (!Shared.ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
            {
                // Like the other no-argument factories, this stores the neutral text unformatted,
                // and the result may be null when the neutral resources lack the key.
                __result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideQueueManagerName", System.Globalization.CultureInfo.InvariantCulture);
            }

            return __result;
        }
    }
}
