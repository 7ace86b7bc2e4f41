// Members of PluginValidationIssue that only the part-031 version holds, copied here unchanged
// from 031_PelneRexPlugins/src/Validation/PluginValidationIssue*.cs (that copy is left out of the build).
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using System;
using ValidationIssueResources = PelneRex.Plugins.Validation.Globalization.ValidationIssue;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        
        /// <summary>
        /// The five attribute arguments must match the initializer below. The first is
        /// ValidationCode, and the second is that code's suffix after "Plugins-ValidationIssue-".
        /// The last three are ResourceGroupName, ResourceFileName and ResourceKey, in that order.
        /// When renaming or re-coding an issue, change the attribute and the initializer together
        /// so the two descriptions of the issue stay identical.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-EB382158", "EB382158", "Plugins", "ValidationIssue", "NoLoginCustomerIdHasBeenProvided")]
        public static ValidationIssue NoLoginCustomerIdHasBeenProvided() {
            // The localized text is read through the resource class property named after the key.
            // The key string passed to GetString further down must name the same resource entry,
            // or Message and InvariantMessage will describe different things.
            string validationMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLoginCustomerIdHasBeenProvided;
            // A new ValidationIssue is created on every call, so a caller may change the returned
            // object without affecting what later calls return.
            ValidationIssue validationIssue = new ValidationIssue() { Message = validationMessage
                , ValidationCode = "Plugins-ValidationIssue-EB382158"
                , ResourceKey = "NoLoginCustomerIdHasBeenProvided"
                , ResourceFileName = "ValidationIssue"
                , ResourceGroupName = "Plugins" };
            // This uses the extension-call form of ExceptionExtensions.IsInvariantUICulture, the
            // same method other factories here call statically. It tests the resource class's
            // Culture property rather than the thread's UI culture, so assigning Culture changes
            // whether the invariant text is added. When the test is true, InvariantMessage is not
            // assigned at all.
            if ((PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture() == false)) {
                // Passing CultureInfo.InvariantCulture makes ResourceManager return the neutral
                // resource text for the key. If the key string does not exist, GetString returns
                // null and InvariantMessage silently becomes null instead of failing.
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLoginCustomerIdHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return validationIssue;
        }

    /// <summary>
    /// This expression-bodied form builds the same issue as the block-bodied factories.
    /// Target-typed new() takes its type from the return type. The conditional operator assigns
    /// InvariantMessage explicitly, with null on the invariant-culture branch, rather than skipping
    /// the assignment.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-138BB633", "138BB633", "Plugins", "ValidationIssue", "PleaseProvideAValidCustomHeaderNameAlphanumericCharactersAnd_AreOnlyAccepted")]
    public static ValidationIssue PleaseProvideAValidCustomHeaderNameAlphanumericCharactersAnd_AreOnlyAccepted() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAValidCustomHeaderNameAlphanumericCharactersAnd_AreOnlyAccepted,
            ValidationCode = "Plugins-ValidationIssue-138BB633",
            ResourceKey = "PleaseProvideAValidCustomHeaderNameAlphanumericCharactersAnd_AreOnlyAccepted",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidCustomHeaderNameAlphanumericCharactersAnd_AreOnlyAccepted", System.Globalization.CultureInfo.InvariantCulture),
        };

    /// <summary>
    /// There is no argument and no string.Format here, so both messages are the raw resource texts.
    /// Any braces in the resource text reach the caller unchanged instead of being treated as
    /// format placeholders.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-D96B9FF0", "D96B9FF0", "Plugins", "ValidationIssue", "PleaseProvideAValidReportDestination")]
    public static ValidationIssue PleaseProvideAValidReportDestination() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAValidReportDestination,
            ValidationCode = "Plugins-ValidationIssue-D96B9FF0",
            ResourceKey = "PleaseProvideAValidReportDestination",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidReportDestination", System.Globalization.CultureInfo.InvariantCulture),
        };

    /// <summary>
    /// This has the same shape as the factory above. Only the code, the key and the property read
    /// differ, so a copy made from it must change all three, in the attribute too.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-454655CA", "454655CA", "Plugins", "ValidationIssue", "PleaseProvideAwsEndUserMessagingApplication")]
    public static ValidationIssue PleaseProvideAwsEndUserMessagingApplication() =>
        new()
        {
            Message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideAwsEndUserMessagingApplication,
            ValidationCode = "Plugins-ValidationIssue-454655CA",
            ResourceKey = "PleaseProvideAwsEndUserMessagingApplication",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
            InvariantMessage = ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture) ? null : global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAwsEndUserMessagingApplication", System.Globalization.CultureInfo.InvariantCulture),
        };

        /// <summary>
        /// Inside namespace PelneRex.Plugins.Validation, Globalization.ValidationIssue resolves to
        /// PelneRex.Plugins.Validation.Globalization.ValidationIssue. That is the resource class
        /// also reached through the global:: spelling and through the ValidationIssueResources
        /// alias. A bare ValidationIssue in this class is the issue type being returned.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9C706CDB", "9C706CDB", "Plugins", "ValidationIssue", "PleaseProvideMailMergeExternalFolder")]
        public static ValidationIssue PleaseProvideMailMergeExternalFolder()
        {
            // The object initializer fills InvariantMessage after Message. The invariant lookup
            // only runs when the culture test is false; otherwise the field is set to null.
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
        /// This block-bodied variant fills the five identifying properties first and adds the
        /// invariant text afterwards. Message is never empty of a lookup, while InvariantMessage
        /// may stay unassigned.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F19A6EF7", "F19A6EF7", "Plugins", "ValidationIssue", "PleaseProvideSegmentRoleArn")]
        public static ValidationIssue PleaseProvideSegmentRoleArn()
        {
            // The lookup happens once here and is stored. The same string instance then becomes
            // Message, so no second resource read occurs for the localized text.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideSegmentRoleArn;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-F19A6EF7",
				ResourceKey = "PleaseProvideSegmentRoleArn",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			// Negating IsInvariantUICulture means the second lookup is done only for a
			// non-invariant culture. Removing the negation would fill InvariantMessage exactly
			// when it is left empty now.
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                // The key here has to equal the ResourceKey set above. Otherwise the invariant
                // text belongs to another entry, or is null if no such entry exists.
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideSegmentRoleArn", System.Globalization.CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

    /// <summary>
    /// The numeric range appears only in the key and resource text. The factory takes no value to
    /// check, so the caller decides when a retry count is out of range and then calls this.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-BA3E6BA1", "BA3E6BA1", "Plugins", "ValidationIssue", "AsyncReportRetryMustBeBetween1And100Only")]
    public static ValidationIssue AsyncReportRetryMustBeBetween1And100Only()
    {
        var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.AsyncReportRetryMustBeBetween1And100Only;
        var result = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-BA3E6BA1",
            ResourceKey = "AsyncReportRetryMustBeBetween1And100Only",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };

        // This is the static-call spelling of the same culture test used in extension form
        // elsewhere. Both compile to a call of
        // PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture with the resource Culture as
        // its argument.
        if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("AsyncReportRetryMustBeBetween1And100Only", System.Globalization.CultureInfo.InvariantCulture);
        }
        // The issue is returned with InvariantMessage still unassigned when the culture is
        // invariant. Callers should not assume it is non-null.
        return result;
    }

        /// <summary>
        /// This follows the pattern of the other factories: message first, issue second, invariant
        /// text third.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C4C60369", "C4C60369", "Plugins", "ValidationIssue", "PleaseProvideTheDataManagementResourceMap")]
        public static ValidationIssue PleaseProvideTheDataManagementResourceMap()
        {
            // Reading the resource property before building the issue keeps the localized lookup
            // out of the initializer. The resulting object is the same as when the property is
            // read inline.
            var message = Globalization.ValidationIssue.PleaseProvideTheDataManagementResourceMap;

            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C4C60369",
                ResourceKey = "PleaseProvideTheDataManagementResourceMap",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };

            // If the resource class's Culture is changed between two calls, the same factory can
            // return an issue with InvariantMessage set once and unset the next time.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheDataManagementResourceMap", System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }

        /// <summary>
        /// The variable named message below holds the ValidationIssue, while translated holds the
        /// text. The names are swapped compared with the neighbouring factories, but the result is
        /// built the same way.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7BDA0B72", "7BDA0B72", "Plugins", "ValidationIssue", "PleaseProvideValidRedirectURL")]
        public static ValidationIssue PleaseProvideValidRedirectURL()
        {
            var translated = Globalization.ValidationIssue.PleaseProvideValidRedirectURL;
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-7BDA0B72",
                ResourceKey = "PleaseProvideValidRedirectURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Same culture test as above. Only in the non-invariant case is a second
            // ResourceManager lookup made with the invariant culture.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidRedirectURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// Every type and member here is written with global::, so the names bind the same way
        /// whatever usings or nested namespaces surround the class.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-C5496CA8", "C5496CA8", "Plugins", "ValidationIssue", "ProvideOriginationIdentity")]
        public static global::PelneRex.Shared.Validation.ValidationIssue ProvideOriginationIdentity()
        {
            // The local starts at null and is copied into the issue only on the non-invariant
            // path. On the invariant path the issue's InvariantMessage is never touched.
            string invariantMessage = null;
            string message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ProvideOriginationIdentity;
            // All five identifying properties are set in one initializer. The codes in the
            // attribute above must be kept equal to these literals.
            global::PelneRex.Shared.Validation.ValidationIssue issue = new global::PelneRex.Shared.Validation.ValidationIssue {Message = message, ValidationCode = "Plugins-ValidationIssue-C5496CA8", ResourceKey = "ProvideOriginationIdentity", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins"};
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                invariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ProvideOriginationIdentity", System.Globalization.CultureInfo.InvariantCulture);
                issue.InvariantMessage = invariantMessage;
            }
            return issue;
        }

        /// <summary>
        /// Gets validation issue RequestTimeoutMustBeBetween30And1800.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5952EADD", "5952EADD", "Plugins", "ValidationIssue", "RequestTimeoutMustBeBetween30And1800")]
        public static ValidationIssue RequestTimeoutMustBeBetween30And1800()
        {
            // Message is listed last in this initializer. The text was already read on this line,
            // though, so ordering inside the initializer does not change the result.
            string message = Globalization.ValidationIssue.RequestTimeoutMustBeBetween30And1800;
            
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-5952EADD",
                ResourceKey = "RequestTimeoutMustBeBetween30And1800",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            // When this test is false, the issue carries only the localized Message.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("RequestTimeoutMustBeBetween30And1800", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue RetrievalPeriodWindowMustBeBetween1And10000Only.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6C1A065A", "6C1A065A", "Plugins", "ValidationIssue", "RetrievalPeriodWindowMustBeBetween1And10000Only")]
        public static ValidationIssue RetrievalPeriodWindowMustBeBetween1And10000Only()
        {
            // The range in the key is text only. Nothing here checks a value against 1 or 10000,
            // so the limits live in the caller and the resource text.
            string message = Globalization.ValidationIssue.RetrievalPeriodWindowMustBeBetween1And10000Only;
            
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-6C1A065A",
                ResourceKey = "RetrievalPeriodWindowMustBeBetween1And10000Only",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            // As in the method above, the invariant text is fetched separately by key rather than
            // derived from Message.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("RetrievalPeriodWindowMustBeBetween1And10000Only", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return validationIssue;
        }

        /// <summary>
        /// Gets validation issue SecretKeyExceedsMaximumCharacters.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4D993D38", "4D993D38", "Plugins", "ValidationIssue", "SecretKeyExceedsMaximumCharacters")]
        public static ValidationIssue SecretKeyExceedsMaximumCharacters()
        {
            // There is no parameter, so the text cannot carry the actual length or limit unless
            // the resource entry itself contains it. Every call yields the same Message for a
            // given culture.
            string message = Globalization.ValidationIssue.SecretKeyExceedsMaximumCharacters;
            
            var validationIssue = new ValidationIssue
            {
                ValidationCode = "Plugins-ValidationIssue-4D993D38",
                ResourceKey = "SecretKeyExceedsMaximumCharacters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                Message = message
            };

            // ResourceManager caches resource sets, so repeated calls here do not reload the
            // resource file each time.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture()) {
                validationIssue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("SecretKeyExceedsMaximumCharacters", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return validationIssue;
        }

        /// <summary>
        /// The text is read into a local first, then the whole issue, including the conditional
        /// InvariantMessage, is built in one return statement.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4A8882E0", "4A8882E0", "Plugins", "ValidationIssue", "SenderIdMustBeAlphanumericOrHyphenCharacters")]
        public static ValidationIssue SenderIdMustBeAlphanumericOrHyphenCharacters()
        {
            // This resource property is read once per call; the result is not kept between calls.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SenderIdMustBeAlphanumericOrHyphenCharacters;
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4A8882E0",
                ResourceKey = "SenderIdMustBeAlphanumericOrHyphenCharacters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SenderIdMustBeAlphanumericOrHyphenCharacters", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

        /// <summary>
        /// This is identical in shape to the factory above. The limit of 20 characters appears only
        /// in the key and resource text, not in code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-859E0D3D", "859E0D3D", "Plugins", "ValidationIssue", "SenderIdShouldNotBeMoreThan20CharactersLong")]
        public static ValidationIssue SenderIdShouldNotBeMoreThan20CharactersLong()
        {
            // Swapping the two branches of the conditional in the initializer below would put the
            // invariant text on the invariant-culture path and null on the other.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.SenderIdShouldNotBeMoreThan20CharactersLong;
            return new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-859E0D3D",
                ResourceKey = "SenderIdShouldNotBeMoreThan20CharactersLong",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
                InvariantMessage = (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) ?
                    global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SenderIdShouldNotBeMoreThan20CharactersLong", System.Globalization.CultureInfo.InvariantCulture)
                    : null
            };
        }

		/// <summary>
		/// The validation issue to generate if the time to live must be between 1 and 10000
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-86AEB049", "86AEB049", "Plugins", "ValidationIssue", "TimeToLiveMustBeBetween1And10000")]
		public static ValidationIssue TimeToLiveMustBeBetween1And10000()
		{		    
		    // ValidationIssueResources is the using alias for the resource class. It is the same
		    // type the other factories name through Globalization or the full path.
		    var message = ValidationIssueResources.TimeToLiveMustBeBetween1And10000;
		    // The literals below are verbatim strings without escapes, so they equal the regular
		    // literals in the attribute and still have to match them exactly.
		    var issue = new ValidationIssue
		    {
		        Message = message,
				ValidationCode = @"Plugins-ValidationIssue-86AEB049",
				ResourceKey = @"TimeToLiveMustBeBetween1And10000",
				ResourceFileName = @"ValidationIssue",
				ResourceGroupName = @"Plugins",
		    };
			// The extension-call form works on the alias too, since the alias names the type whose
			// static Culture property is read.
			if (!ValidationIssueResources.Culture.IsInvariantUICulture())
			{
				issue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("TimeToLiveMustBeBetween1And10000", System.Globalization.CultureInfo.InvariantCulture);
			}
		    return issue;
		}

        /// <summary>
        /// Empty-input factories take no argument. Whether a value counts as empty is decided by
        /// the caller before asking for this issue.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-530DD974", "530DD974", "Plugins", "ValidationIssue", "EmptyAccessKey")]
        public static ValidationIssue EmptyAccessKey()
        {
            // The localized text for EmptyAccessKey is read from the resource class before the
            // issue exists.
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EmptyAccessKey;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-530DD974",
                ResourceKey = "EmptyAccessKey",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The invariant text is added only when the resource Culture is not judged invariant
            // by IsInvariantUICulture.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EmptyAccessKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The key string, the resource property and the attribute all spell Boostrap the same way.
        /// Because lookup is by exact name, correcting the spelling in one place alone would break
        /// the others.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-13D61B75", "13D61B75", "Plugins", "ValidationIssue", "EmptyBoostrapServers")]
        public static ValidationIssue EmptyBoostrapServers()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EmptyBoostrapServers;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-13D61B75",
                ResourceKey = "EmptyBoostrapServers",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The culture test runs after the issue is built, so the issue exists with Message set
            // even if this lookup returns null.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EmptyBoostrapServers", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// This has the same structure as EmptyAccessKey above. Only the code, key and resource
        /// property differ.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-FE1BCB36", "FE1BCB36", "Plugins", "ValidationIssue", "EmptySecretKey")]
        public static ValidationIssue EmptySecretKey()
        {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.EmptySecretKey;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-FE1BCB36",
                ResourceKey = "EmptySecretKey",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // If this call throws, no issue is returned, even though Message was already filled.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("EmptySecretKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

    /// <summary>
    /// The text of this issue comes entirely from the resource entry; no API version or setting is
    /// read here.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-1C9F3A04", "1C9F3A04", "Plugins", "ValidationIssue", "FacebookApiVersion20NoLongerSupportsUseExisting")]
    public static ValidationIssue FacebookApiVersion20NoLongerSupportsUseExisting()
    {
        var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookApiVersion20NoLongerSupportsUseExisting;
        var issue = new ValidationIssue()
        {
            Message = message,
            ValidationCode = "Plugins-ValidationIssue-1C9F3A04",
            ResourceKey = "FacebookApiVersion20NoLongerSupportsUseExisting",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins",
        };
        // This uses the static form of the culture test with full global:: qualification.
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookApiVersion20NoLongerSupportsUseExisting", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

        /// <summary>
        /// arg0 is inserted into the resource text with string.Format for both messages. The
        /// resource text therefore needs a {0} placeholder to show it. A placeholder above {0}
        /// would make string.Format throw FormatException, since only one argument is given.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D74FB0B0", "D74FB0B0", "Plugins", "ValidationIssue", "LingerTimeMustBeBetween0AndSettingsMaxLingerTime")]
        public static ValidationIssue LingerTimeMustBeBetween0AndSettingsMaxLingerTime(object arg0)
        {
            // string.Format without a format provider formats arg0 with the thread's current
            // culture. For example, 1234.5 under a culture with a decimal comma becomes 1234,5.
            var result = new ValidationIssue()
            {
                Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.LingerTimeMustBeBetween0AndSettingsMaxLingerTime, arg0),
                ValidationCode = "Plugins-ValidationIssue-D74FB0B0",
                ResourceKey = "LingerTimeMustBeBetween0AndSettingsMaxLingerTime",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                // Only the template comes from the invariant culture here; arg0 is still formatted
                // with the current culture. The invariant message can therefore show 1234,5 where
                // the invariant culture would write 1234.5.
                result.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("LingerTimeMustBeBetween0AndSettingsMaxLingerTime", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// The limits 1 and 100 are fixed in the key and text. Nothing is passed in, unlike the
        /// factories that format a settings value.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7E10E3AD", "7E10E3AD", "Plugins", "ValidationIssue", "MaximumApiCallRetryAttemptsMustBeBetween1And100Only")]
        public static ValidationIssue MaximumApiCallRetryAttemptsMustBeBetween1And100Only()
        {
            // The resource property is read directly inside the initializer instead of through a
            // local; the result is the same.
            var result = new ValidationIssue()
            {
                Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumApiCallRetryAttemptsMustBeBetween1And100Only,
                ValidationCode = "Plugins-ValidationIssue-7E10E3AD",
                ResourceKey = "MaximumApiCallRetryAttemptsMustBeBetween1And100Only",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumApiCallRetryAttemptsMustBeBetween1And100Only", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        /// <summary>
        /// This mirrors the retry-attempts factory above with a 1 to 600 range in its key.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-92D7D7A1", "92D7D7A1", "Plugins", "ValidationIssue", "MaximumApiCallRetryDelayMustBeBetween1And600Only")]
        public static ValidationIssue MaximumApiCallRetryDelayMustBeBetween1And600Only()
        {
            var result = new ValidationIssue()
            {
                Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.MaximumApiCallRetryDelayMustBeBetween1And600Only,
                ValidationCode = "Plugins-ValidationIssue-92D7D7A1",
                ResourceKey = "MaximumApiCallRetryDelayMustBeBetween1And600Only",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // Only the culture test decides whether a second lookup runs; Message is filled in
            // both cases.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                result.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("MaximumApiCallRetryDelayMustBeBetween1And600Only", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        /// <summary>
        /// Maximum number of recipients per file must be set Between 10000 and 200000 .
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5C85FF23", "5C85FF23", "Plugins", "ValidationIssue", "MaximumNumberOfRecipientsPerFileMustBeSetBetween10000And200000")]
        public static ValidationIssue MaximumNumberOfRecipientsPerFileMustBeSetBetween10000And200000()
        {
            // The bounds 10000 and 200000 are part of the resource key. Changing the bounds in
            // text means renaming the key, the property and the attribute argument together.
            var message = Globalization.ValidationIssue.MaximumNumberOfRecipientsPerFileMustBeSetBetween10000And200000;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5C85FF23",
                ResourceKey = "MaximumNumberOfRecipientsPerFileMustBeSetBetween10000And200000",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("MaximumNumberOfRecipientsPerFileMustBeSetBetween10000And200000", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Max price must be between 1 and 10000 .
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3531059E", "3531059E", "Plugins", "ValidationIssue", "MaxPriceMustBeBetween1And10000")]
        public static ValidationIssue MaxPriceMustBeBetween1And10000()
        {
            // The message text is taken as is; no number is formatted into it.
            var message = Globalization.ValidationIssue.MaxPriceMustBeBetween1And10000;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-3531059E",
                ResourceKey = "MaxPriceMustBeBetween1And10000",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("MaxPriceMustBeBetween1And10000", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Max retry attempts must be between 0 and {0}.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-CB38AF3E", "CB38AF3E", "Plugins", "ValidationIssue", "MaxRetryAttemptsMustBeBetween0AndSettingsMaxRetryAttempts")]
        public static ValidationIssue MaxRetryAttemptsMustBeBetween0AndSettingsMaxRetryAttempts(object? arg0)
        {
            // arg0 is declared nullable. string.Format replaces a null argument with an empty
            // string. With a text of "Max retry attempts must be between 0 and {0}.", arg0 = 5
            // gives "between 0 and 5.", while null gives "between 0 and .".
            var message = global::System.String.Format(Globalization.ValidationIssue.MaxRetryAttemptsMustBeBetween0AndSettingsMaxRetryAttempts, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-CB38AF3E",
                ResourceKey = "MaxRetryAttemptsMustBeBetween0AndSettingsMaxRetryAttempts",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the invariant template, so both messages name
                // the same upper bound.
                issue.InvariantMessage = global::System.String.Format(Globalization.ValidationIssue.ResourceManager.GetString("MaxRetryAttemptsMustBeBetween0AndSettingsMaxRetryAttempts", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

    /// <summary>
    /// Object is System.Object, the same type as object in the other formatted factories.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-F6C3FDEE", "F6C3FDEE", "Plugins", "ValidationIssue", "MetricsAndKeyEventsHaveATotalLimitOfArgs")]
    public static ValidationIssue MetricsAndKeyEventsHaveATotalLimitOfArgs(Object arg0)
    {
        // This is the localized template with arg0 in place of {0}. The variable named result
        // holds the text, not the issue.
        var result = string.Format(Globalization.ValidationIssue.MetricsAndKeyEventsHaveATotalLimitOfArgs, arg0);
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-F6C3FDEE",
            ResourceKey = "MetricsAndKeyEventsHaveATotalLimitOfArgs",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        // When the test is true, only the formatted localized text is kept.
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("MetricsAndKeyEventsHaveATotalLimitOfArgs", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return issue;
    }

    /// <summary>
    /// This is the lower-bound counterpart of the maximum delay factory, with the same fixed 1 to
    /// 600 range in its key.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-985D3A5B", "985D3A5B", "Plugins", "ValidationIssue", "MinimumApiCallRetryDelayMustBeBetween1And600Only")]
    public static ValidationIssue MinimumApiCallRetryDelayMustBeBetween1And600Only()
    {
        var result = Globalization.ValidationIssue.MinimumApiCallRetryDelayMustBeBetween1And600Only;
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-985D3A5B",
            ResourceKey = "MinimumApiCallRetryDelayMustBeBetween1And600Only",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("MinimumApiCallRetryDelayMustBeBetween1And600Only", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

    /// <summary>
    /// The second attribute argument must equal the suffix of ValidationCode exactly as written,
    /// here seven characters.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-BBEDD48", "BBEDD48", "Plugins", "ValidationIssue", "NewMarigoldPushNotificationTemplateNoPushNotificationMessageHasBeenProvided")]
    public static ValidationIssue NewMarigoldPushNotificationTemplateNoPushNotificationMessageHasBeenProvided()
    {
        // The text is used unformatted because this factory takes no argument.
        var result = Globalization.ValidationIssue.NewMarigoldPushNotificationTemplateNoPushNotificationMessageHasBeenProvided;
        var issue = new ValidationIssue {
            Message = result,
            ValidationCode = "Plugins-ValidationIssue-BBEDD48",
            ResourceKey = "NewMarigoldPushNotificationTemplateNoPushNotificationMessageHasBeenProvided",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
        {
            issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NewMarigoldPushNotificationTemplateNoPushNotificationMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
        }
        return issue;
    }

        /// <summary>
        /// Shared.Validation resolves through the enclosing PelneRex namespace to
        /// PelneRex.Shared.Validation. This is the same attribute that the shorter spelling names
        /// elsewhere.
        /// </summary>
        [Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-CDA9D8F6", "CDA9D8F6", "Plugins", "ValidationIssue", "AccessKeyExceedsMaximumCharacters")]
        public static ValidationIssue AccessKeyExceedsMaximumCharacters()
        {
            var resourceMessage = Globalization.ValidationIssue.AccessKeyExceedsMaximumCharacters;
            var issue = new ValidationIssue
            {
                Message = resourceMessage,
                ValidationCode = "Plugins-ValidationIssue-CDA9D8F6",
                ResourceKey = "AccessKeyExceedsMaximumCharacters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // Shared.ExceptionExtensions likewise resolves to PelneRex.Shared.ExceptionExtensions
            // through the enclosing PelneRex namespace.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AccessKeyExceedsMaximumCharacters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

    /// <summary>
    /// The object parameter accepts any value, boxed if it is a value type. Its ToString result,
    /// under the current culture, is what appears in the message.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-C6571516", "C6571516", "Plugins", "ValidationIssue", "BatchSizeMustBeBetween0AndSettingsMaxBatchSize")]
    public static ValidationIssue BatchSizeMustBeBetween0AndSettingsMaxBatchSize(object arg0)
    {
        // The localized template gets arg0 in place of {0}. A template without a placeholder
        // ignores arg0 without error.
        var localizedMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.BatchSizeMustBeBetween0AndSettingsMaxBatchSize, arg0);
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-C6571516",
            ResourceKey = "BatchSizeMustBeBetween0AndSettingsMaxBatchSize",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        // The invariant path runs only when the resource Culture is not invariant, so the extra
        // lookup and formatting are skipped for invariant-culture callers.
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            // The key is looked up by name through ResourceManager in the invariant culture. If the
            // key is renamed without renaming this string, GetString returns null and
            // string.Format throws ArgumentNullException. The same arg0 is reused so that both
            // messages describe the same value.
            validationIssue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("BatchSizeMustBeBetween0AndSettingsMaxBatchSize", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return validationIssue;
    }

    /// <summary>
    /// This is a parameterless length issue, like the access and secret key factories above.
    /// </summary>
    [ValidationIssueDisplay("Plugins-ValidationIssue-46D278C3", "46D278C3", "Plugins", "ValidationIssue", "BoostrapServersExceedsMaximumCharacters")]
    public static ValidationIssue BoostrapServersExceedsMaximumCharacters()
    {
        var localizedMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.BoostrapServersExceedsMaximumCharacters;
        var validationIssue = new ValidationIssue
        {
            Message = localizedMessage,
            ValidationCode = "Plugins-ValidationIssue-46D278C3",
            ResourceKey = "BoostrapServersExceedsMaximumCharacters",
            ResourceFileName = "ValidationIssue",
            ResourceGroupName = "Plugins"
        };
        // The static culture test is written with global:: qualification, as in the batch size
        // factory.
        if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
        {
            validationIssue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("BoostrapServersExceedsMaximumCharacters", System.Globalization.CultureInfo.InvariantCulture);
        }
        // Each call returns a new issue object, as with every factory in this class.
        return validationIssue;
    }
    }
}
