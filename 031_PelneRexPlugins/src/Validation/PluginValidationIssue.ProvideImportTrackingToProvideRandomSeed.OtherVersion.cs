/*
 * Builds ValidationIssue objects for the Plugins resource group, one static factory per message.
 * Each factory pairs a localized message with a fixed validation code, resource key, resource file
 * name and group name. Every call creates a fresh object and touches no shared state of this
 * class. The message text comes from the Globalization.ValidationIssue resource class. A second
 * copy in the invariant culture is fetched through its ResourceManager, unless
 * IsInvariantUICulture reports that the resource class's Culture is already invariant, in which
 * case InvariantMessage stays null. The factories that take arg0 insert it into the template with
 * string.Format.
 */
using PelneRex.Shared.Validation;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The attribute carries five values that the body also writes into the returned object:
        /// the full code, the hex suffix on its own, the group, the file name and the key. Both
        /// copies are separate literals, so editing one without the other leaves them out of step.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F85C0B6A", "F85C0B6A", "Plugins", "ValidationIssue", "PleaseProvideImportTrackingExtractActivityID")]
        public static ValidationIssue PleaseProvideImportTrackingExtractActivityID()
        {
            // A new ValidationIssue is built on every call and no field of this class is touched,
            // so a caller can change the returned object without affecting later calls.
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideImportTrackingExtractActivityID,
                ValidationCode = "Plugins-ValidationIssue-F85C0B6A",
                ResourceKey = "PleaseProvideImportTrackingExtractActivityID",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideImportTrackingExtractActivityID", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        /// <summary>
        /// ValidationCode is the group, the resource file name and the attribute's second argument
        /// joined with hyphens: "Plugins" + "ValidationIssue" + "B70AFA72" gives
        /// "Plugins-ValidationIssue-B70AFA72".
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B70AFA72", "B70AFA72", "Plugins", "ValidationIssue", "PleaseProvideKMSEncryptionKey")]
        public static ValidationIssue PleaseProvideKMSEncryptionKey()
        {
            // ResourceKey repeats the literal passed to GetString below. ResourceManager.GetString
            // returns null for a key it has no entry for, so a mistyped key here would give a null
            // InvariantMessage rather than an exception.
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideKMSEncryptionKey,
                ValidationCode = "Plugins-ValidationIssue-B70AFA72",
                ResourceKey = "PleaseProvideKMSEncryptionKey",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideKMSEncryptionKey", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        /// <summary>
        /// Takes no arguments, so Message is the resource text exactly as stored, with no
        /// placeholder filled in.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-21940600", "21940600", "Plugins", "ValidationIssue", "PleaseProvideLineSpacing")]
        public static ValidationIssue PleaseProvideLineSpacing()
        {
            // Message is read from the resource class each time the method runs. A call made after
            // the resource class's culture changes returns text in the new culture, while
            // ValidationCode stays the same.
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideLineSpacing,
                ValidationCode = "Plugins-ValidationIssue-21940600",
                ResourceKey = "PleaseProvideLineSpacing",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideLineSpacing", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        /// <summary>
        /// The ValidationCode of each factory in this file is distinct from every other code here,
        /// so the code alone identifies which factory produced an issue.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F7774EB7", "F7774EB7", "Plugins", "ValidationIssue", "PleaseProvideLineSpacingVariance")]
        public static ValidationIssue PleaseProvideLineSpacingVariance()
        {
            // The InvariantMessage ternary calls IsInvariantUICulture first. Only when it returns
            // false is a second lookup made with CultureInfo.InvariantCulture; when it returns
            // true, the property is left null.
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideLineSpacingVariance,
                ValidationCode = "Plugins-ValidationIssue-F7774EB7",
                ResourceKey = "PleaseProvideLineSpacingVariance",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideLineSpacingVariance", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        /// <summary>
        /// ResourceFileName and ResourceGroupName hold the same two strings in every factory here,
        /// "ValidationIssue" and "Plugins". They match the fourth and third attribute arguments.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-50D7DB9E", "50D7DB9E", "Plugins", "ValidationIssue", "PleaseProvideListName")]
        public static ValidationIssue PleaseProvideListName()
        {
            // Message and InvariantMessage read the same key by two routes: the typed property,
            // which uses the resource class's culture, and GetString with the invariant culture.
            // One issue can thus carry both a localized and a culture-neutral text for one entry.
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideListName,
                ValidationCode = "Plugins-ValidationIssue-50D7DB9E",
                ResourceKey = "PleaseProvideListName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideListName", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        /// <summary>
        /// The key argument "PleaseProvideLongCode" is also the name of the typed property read for
        /// Message below, and the string used for ResourceKey and GetString.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D9C9C73A", "D9C9C73A", "Plugins", "ValidationIssue", "PleaseProvideLongCode")]
        public static ValidationIssue PleaseProvideLongCode()
        {
            // Nothing here checks any input; the factory only describes a failure, and the caller
            // decides when to create and report it.
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideLongCode,
                ValidationCode = "Plugins-ValidationIssue-D9C9C73A",
                ResourceKey = "PleaseProvideLongCode",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideLongCode", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        /// <summary>
        /// The fourth attribute argument and ResourceFileName both read "ValidationIssue", the same
        /// name as the resource class in Globalization that supplies Message.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D9A9E451", "D9A9E451", "Plugins", "ValidationIssue", "PleaseProvideLookupTable")]
        public static ValidationIssue PleaseProvideLookupTable()
        {
            // Properties are assigned in order after construction. If any lookup, such as the
            // helper or GetString, throws, the half-built object is discarded and the exception
            // leaves this method.
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideLookupTable,
                ValidationCode = "Plugins-ValidationIssue-D9A9E451",
                ResourceKey = "PleaseProvideLookupTable",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideLookupTable", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-B0D2612F", "B0D2612F", "Plugins", "ValidationIssue", "PleaseProvideMailChimpAudience")]
        public static ValidationIssue PleaseProvideMailChimpAudience()
        {
            // A null InvariantMessage therefore has two possible causes: the helper reported an
            // invariant culture, or the invariant resources have no entry for the key.
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideMailChimpAudience,
                ValidationCode = "Plugins-ValidationIssue-B0D2612F",
                ResourceKey = "PleaseProvideMailChimpAudience",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideMailChimpAudience", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        /// <summary>
        /// The suffix "9C706CDB" appears twice in the attribute, once inside the full code and once
        /// alone, and a third time inside ValidationCode below.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9C706CDB", "9C706CDB", "Plugins", "ValidationIssue", "PleaseProvideMailMergeExternalFolder")]
        public static ValidationIssue PleaseProvideMailMergeExternalFolder()
        {
            // The invariant text is looked up with CultureInfo.InvariantCulture through the
            // resource class's ResourceManager. It therefore comes from the neutral resources
            // rather than from any satellite resources for the active culture.
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideMailMergeExternalFolder,
                ValidationCode = "Plugins-ValidationIssue-9C706CDB",
                ResourceKey = "PleaseProvideMailMergeExternalFolder",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideMailMergeExternalFolder", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        /// <summary>
        /// This is one of three factories here that take an argument. arg0 is typed object, so any
        /// value is accepted, value types are boxed, and the rendered text comes from its ToString
        /// or IFormattable implementation.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5DB57B13", "5DB57B13", "Plugins", "ValidationIssue", "PleaseProvideMaxSendBatchSizeNotLessThan")]
        public static ValidationIssue PleaseProvideMaxSendBatchSizeNotLessThan(object arg0)
        {
            // string.Format without a provider uses the current culture, so arg0 is formatted the
            // same way in Message and InvariantMessage; only the template differs. For example,
            // arg0 = 2.5 under a culture with a comma decimal separator appears as "2,5" in both
            // texts.
            return new ValidationIssue
            {
                Message = string.Format(Globalization.ValidationIssue.PleaseProvideMaxSendBatchSizeNotLessThan, arg0),
                ValidationCode = "Plugins-ValidationIssue-5DB57B13",
                ResourceKey = "PleaseProvideMaxSendBatchSizeNotLessThan",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideMaxSendBatchSizeNotLessThan", System.Globalization.CultureInfo.InvariantCulture), arg0),
            };
        }

        /// <summary>
        /// string.Format renders a null arg0 as an empty string, so the placeholder simply vanishes
        /// from the text and no exception is raised for it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B5FC262B", "B5FC262B", "Plugins", "ValidationIssue", "PleaseProvideMaxSendBatchSizeThatIsDivisibleBy")]
        public static ValidationIssue PleaseProvideMaxSendBatchSizeThatIsDivisibleBy(object arg0)
        {
            // If the invariant GetString call returns null, string.Format throws
            // ArgumentNullException. Unlike the argument-free factories, this one can therefore
            // throw where those would leave InvariantMessage null.
            return new ValidationIssue
            {
                Message = string.Format(Globalization.ValidationIssue.PleaseProvideMaxSendBatchSizeThatIsDivisibleBy, arg0),
                ValidationCode = "Plugins-ValidationIssue-B5FC262B",
                ResourceKey = "PleaseProvideMaxSendBatchSizeThatIsDivisibleBy",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideMaxSendBatchSizeThatIsDivisibleBy", System.Globalization.CultureInfo.InvariantCulture), arg0),
            };
        }

        /// <summary>
        /// Argument-free again: Message is assigned the resource property directly, without
        /// string.Format, so any braces in the resource text are kept as written.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-50F72B05", "50F72B05", "Plugins", "ValidationIssue", "PleaseProvideMetaTagName")]
        public static ValidationIssue PleaseProvideMetaTagName()
        {
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideMetaTagName,
                ValidationCode = "Plugins-ValidationIssue-50F72B05",
                ResourceKey = "PleaseProvideMetaTagName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideMetaTagName", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-2ACC0C09", "2ACC0C09", "Plugins", "ValidationIssue", "PleaseProvideMetaTagValue")]
        public static ValidationIssue PleaseProvideMetaTagValue()
        {
            // ValidationCode, ResourceKey, ResourceFileName and ResourceGroupName are compile-time
            // literals, so only Message and InvariantMessage can vary between calls.
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideMetaTagValue,
                ValidationCode = "Plugins-ValidationIssue-2ACC0C09",
                ResourceKey = "PleaseProvideMetaTagValue",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideMetaTagValue", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-9E90AF52", "9E90AF52", "Plugins", "ValidationIssue", "PleaseProvideNotificationHubName")]
        public static ValidationIssue PleaseProvideNotificationHubName()
        {
            // The helper is passed the resource class's Culture value. Whether the invariant copy
            // is fetched depends on that setting as the helper reads it, not on anything the
            // caller passes.
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideNotificationHubName,
                ValidationCode = "Plugins-ValidationIssue-9E90AF52",
                ResourceKey = "PleaseProvideNotificationHubName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideNotificationHubName", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-159E440E", "159E440E", "Plugins", "ValidationIssue", "PleaseProvideOptOutConfirmationMessage")]
        public static ValidationIssue PleaseProvideOptOutConfirmationMessage()
        {
            // Every property in the initializer is assigned even when InvariantMessage ends up
            // null, so ValidationCode, ResourceKey, ResourceFileName and ResourceGroupName are set
            // on every returned issue.
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideOptOutConfirmationMessage,
                ValidationCode = "Plugins-ValidationIssue-159E440E",
                ResourceKey = "PleaseProvideOptOutConfirmationMessage",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideOptOutConfirmationMessage", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-75F06574", "75F06574", "Plugins", "ValidationIssue", "PleaseProvideOptOutMessageID")]
        public static ValidationIssue PleaseProvideOptOutMessageID()
        {
            // The key string appears three times in each factory: in the attribute, in ResourceKey
            // and in the GetString call. Renaming the entry means changing all three together with
            // the typed property name.
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideOptOutMessageID,
                ValidationCode = "Plugins-ValidationIssue-75F06574",
                ResourceKey = "PleaseProvideOptOutMessageID",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideOptOutMessageID", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-58581735", "58581735", "Plugins", "ValidationIssue", "PleaseProvideOrganizationName")]
        public static ValidationIssue PleaseProvideOrganizationName()
        {
            // When the helper returns true, Message is the only text on the returned issue, and
            // consumers reading InvariantMessage get null.
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideOrganizationName,
                ValidationCode = "Plugins-ValidationIssue-58581735",
                ResourceKey = "PleaseProvideOrganizationName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideOrganizationName", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-737ACD00", "737ACD00", "Plugins", "ValidationIssue", "PleaseProvidePassword")]
        public static ValidationIssue PleaseProvidePassword()
        {
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvidePassword,
                ValidationCode = "Plugins-ValidationIssue-737ACD00",
                ResourceKey = "PleaseProvidePassword",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvidePassword", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        /// <summary>
        /// Takes arg0 like the batch-size factories, and string.Format places it into the template.
        /// If the template names an index above 0, the call throws FormatException, because only
        /// one argument is supplied.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A386FA8A", "A386FA8A", "Plugins", "ValidationIssue", "PleaseProvidePortNumberBetween10Only")]
        public static ValidationIssue PleaseProvidePortNumberBetween10Only(object arg0)
        {
            // Message and InvariantMessage each run their own string.Format over the same arg0, so
            // its formatting code may run up to twice per call, once for each text.
            return new ValidationIssue
            {
                Message = string.Format(Globalization.ValidationIssue.PleaseProvidePortNumberBetween10Only, arg0),
                ValidationCode = "Plugins-ValidationIssue-A386FA8A",
                ResourceKey = "PleaseProvidePortNumberBetween10Only",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvidePortNumberBetween10Only", System.Globalization.CultureInfo.InvariantCulture), arg0),
            };
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-89DAC27B", "89DAC27B", "Plugins", "ValidationIssue", "PleaseProvidePrivateKey")]
        public static ValidationIssue PleaseProvidePrivateKey()
        {
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvidePrivateKey,
                ValidationCode = "Plugins-ValidationIssue-89DAC27B",
                ResourceKey = "PleaseProvidePrivateKey",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvidePrivateKey", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-4E94CFD7", "4E94CFD7", "Plugins", "ValidationIssue", "PleaseProvideProfileListName")]
        public static ValidationIssue PleaseProvideProfileListName()
        {
            // For this factory the code composes as "Plugins" + "-" + "ValidationIssue" + "-" +
            // "4E94CFD7", matching the attribute's first argument character for character.
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideProfileListName,
                ValidationCode = "Plugins-ValidationIssue-4E94CFD7",
                ResourceKey = "PleaseProvideProfileListName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideProfileListName", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-BA4A7CA5", "BA4A7CA5", "Plugins", "ValidationIssue", "PleaseProvideProjectId")]
        public static ValidationIssue PleaseProvideProjectId()
        {
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideProjectId,
                ValidationCode = "Plugins-ValidationIssue-BA4A7CA5",
                ResourceKey = "PleaseProvideProjectId",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideProjectId", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        /// <summary>
        /// Here too the attribute's first argument is the whole code and its second the suffix
        /// alone. The code in the body is written out as a literal from these same values, not
        /// computed.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-800E74E", "800E74E", "Plugins", "ValidationIssue", "PleaseProvidePropertyMap")]
        public static ValidationIssue PleaseProvidePropertyMap()
        {
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvidePropertyMap,
                ValidationCode = "Plugins-ValidationIssue-800E74E",
                ResourceKey = "PleaseProvidePropertyMap",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvidePropertyMap", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-F0B669AD", "F0B669AD", "Plugins", "ValidationIssue", "PleaseProvidePublicKeyFile")]
        public static ValidationIssue PleaseProvidePublicKeyFile()
        {
            // GetString receives CultureInfo.InvariantCulture explicitly, so the thread's
            // CurrentUICulture has no effect on InvariantMessage.
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvidePublicKeyFile,
                ValidationCode = "Plugins-ValidationIssue-F0B669AD",
                ResourceKey = "PleaseProvidePublicKeyFile",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvidePublicKeyFile", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-A3CFE862", "A3CFE862", "Plugins", "ValidationIssue", "PleaseProvideQueueManagerChannel")]
        public static ValidationIssue PleaseProvideQueueManagerChannel()
        {
            // The method reads no parameters and no fields, so repeated calls under one resource
            // culture produce issues with equal property values but separate object identities.
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideQueueManagerChannel,
                ValidationCode = "Plugins-ValidationIssue-A3CFE862",
                ResourceKey = "PleaseProvideQueueManagerChannel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideQueueManagerChannel", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-78FD91E4", "78FD91E4", "Plugins", "ValidationIssue", "PleaseProvideQueueManagerName")]
        public static ValidationIssue PleaseProvideQueueManagerName()
        {
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideQueueManagerName,
                ValidationCode = "Plugins-ValidationIssue-78FD91E4",
                ResourceKey = "PleaseProvideQueueManagerName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideQueueManagerName", System.Globalization.CultureInfo.InvariantCulture),
            };
        }

        /// <summary>
        /// This is the last factory in the class body. A new one repeats the attribute, the literal
        /// properties and the InvariantMessage ternary, with a code that must match in both the
        /// attribute and ValidationCode.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-57DC7E41", "57DC7E41", "Plugins", "ValidationIssue", "PleaseProvideRandomSeed")]
        public static ValidationIssue PleaseProvideRandomSeed()
        {
            // Message comes from Globalization.ValidationIssue.PleaseProvideRandomSeed, the typed
            // counterpart of the GetString key used for InvariantMessage. Both must name the same
            // entry for the two texts to correspond.
            return new ValidationIssue
            {
                Message = Globalization.ValidationIssue.PleaseProvideRandomSeed,
                ValidationCode = "Plugins-ValidationIssue-57DC7E41",
                ResourceKey = "PleaseProvideRandomSeed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideRandomSeed", System.Globalization.CultureInfo.InvariantCulture),
            };
        }
    }
}
