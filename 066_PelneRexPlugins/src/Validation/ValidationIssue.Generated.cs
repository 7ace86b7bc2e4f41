/*
 * Builds ValidationIssue objects for the plugin layer, with one static factory per message key; of
 * the 25 factories, five take a single argument and the rest take none. Each factory reads the
 * localized template from the resource class aliased as ValidationIssueResources and formats it
 * when it has an argument. It then stamps the issue with a fixed code plus the resource key, file
 * and group names, so the text can be found again by key. When the resource Culture is not
 * invariant, it also fetches and formats the invariant-culture template into InvariantMessage. The
 * factories share no state except that Culture, which is read on every call, and they need no call
 * order.
 */
namespace PelneRex.Plugins.Validation
{
    using System.Resources;
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;
    using ValidationIssueResources = PelneRex.Plugins.Validation.Globalization.ValidationIssue;

    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// Takes one value that fills the template's {0} placeholder in both the localized and the
        /// invariant text. The attribute's first argument equals the ValidationCode set below, and
        /// its second equals that code's last hyphen segment. Changing any one of them means
        /// changing the others so they stay matched.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6978A20C", "6978A20C", "Plugins", "ValidationIssue", "ChosenFileMustHaveTheTypeVideoContentDigitalAsset")]
        public static ValidationIssue ChosenFileMustHaveTheTypeVideoContentDigitalAsset(object arg0)
        {
            // string.Format puts arg0's ToString() in place of {0}, and a null arg0 becomes an
            // empty string. For a template such as "File {0} is wrong" and arg0 "clip.mp4",
            // Message becomes "File clip.mp4 is wrong". A template that used {1} would throw
            // FormatException, because only one argument is passed.
            string message = string.Format(ValidationIssueResources.ChosenFileMustHaveTheTypeVideoContentDigitalAsset, arg0);
            // ResourceKey must name the same entry as the property read above. The invariant
            // lookup below goes by this string, not by the property, so a mismatch would pair two
            // unrelated texts.
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-6978A20C",
                    ResourceKey = "ChosenFileMustHaveTheTypeVideoContentDigitalAsset",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            // When IsInvariantUICulture reports the resource culture as invariant, this skips the
            // second lookup and leaves InvariantMessage unset.
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                // GetString with InvariantCulture fetches the neutral-resource template for the
                // same key. If that key were absent it would return null, and string.Format would
                // then throw ArgumentNullException. The same arg0 is formatted in, so both texts
                // show the same value.
                result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("ChosenFileMustHaveTheTypeVideoContentDigitalAsset", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            // A new object is built on each call, so a caller that changes it does not affect
            // issues returned by other calls.
            return result;
        }

        /// <summary>
        /// Neither Format call here passes an IFormatProvider, so numbers are formatted with the
        /// current culture in both texts. For example, an arg0 of 1234.5 under a culture with a
        /// comma decimal separator gives "1234,5" in Message and in InvariantMessage alike.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-79B3D7D4", "79B3D7D4", "Plugins", "ValidationIssue", "ClaimLimitIsInvalid")]
        public static ValidationIssue ClaimLimitIsInvalid(object arg0)
        {
            // arg0 is typed object, so an int or decimal limit is boxed before formatting.
            string message = string.Format(ValidationIssueResources.ClaimLimitIsInvalid, arg0);
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-79B3D7D4",
                    ResourceKey = "ClaimLimitIsInvalid",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                // The invariant template can have its placeholder in a different position from the
                // localized one; each is formatted separately with arg0.
                result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("ClaimLimitIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return result;
        }

        /// <summary>
        /// First factory with no parameters. The template is used exactly as stored, so braces in
        /// its text stay literal instead of being read as placeholders.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-EE195777", "EE195777", "Plugins", "ValidationIssue", "ClientIDShouldBeNoMoreThan100InLength")]
        public static ValidationIssue ClientIDShouldBeNoMoreThan100InLength()
        {
            // No string.Format runs here, so a null resource value would go straight into Message
            // without throwing.
            string message = ValidationIssueResources.ClientIDShouldBeNoMoreThan100InLength;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-EE195777",
                    ResourceKey = "ClientIDShouldBeNoMoreThan100InLength",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                // The GetString result is stored as is; a key absent from the invariant resources
                // leaves InvariantMessage null instead of raising an error.
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("ClientIDShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// The 4096 in the name is only part of the message key. Nothing here measures a length, so
        /// the caller decides when to raise this issue.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-60BEF474", "60BEF474", "Plugins", "ValidationIssue", "ClientIDShouldNotBeMoreThan4096Characters")]
        public static ValidationIssue ClientIDShouldNotBeMoreThan4096Characters()
        {
            string message = ValidationIssueResources.ClientIDShouldNotBeMoreThan4096Characters;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-60BEF474",
                    ResourceKey = "ClientIDShouldNotBeMoreThan4096Characters",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                // The lookup key repeats the string given as ResourceKey above, so both must be
                // renamed together.
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("ClientIDShouldNotBeMoreThan4096Characters", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// The 100 in the name belongs to the key only. A caller enforcing some other limit would
        /// still get this fixed text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4AF59A3E", "4AF59A3E", "Plugins", "ValidationIssue", "ClientSecretShouldBeNoMoreThan100InLength")]
        public static ValidationIssue ClientSecretShouldBeNoMoreThan100InLength()
        {
            string message = ValidationIssueResources.ClientSecretShouldBeNoMoreThan100InLength;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-4AF59A3E",
                    ResourceKey = "ClientSecretShouldBeNoMoreThan100InLength",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("ClientSecretShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// Each ValidationCode suffix in this class is distinct from all the others, so the code
        /// alone identifies which factory produced an issue.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-52F475BF", "52F475BF", "Plugins", "ValidationIssue", "ClientSecretShouldNotBeMoreThan4096Characters")]
        public static ValidationIssue ClientSecretShouldNotBeMoreThan4096Characters()
        {
            string message = ValidationIssueResources.ClientSecretShouldNotBeMoreThan4096Characters;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-52F475BF",
                    ResourceKey = "ClientSecretShouldNotBeMoreThan4096Characters",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("ClientSecretShouldNotBeMoreThan4096Characters", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// ResourceFileName and ResourceGroupName are the same two strings in every factory here,
        /// and they match the second and first hyphen segments of ValidationCode.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-908928EE", "908928EE", "Plugins", "ValidationIssue", "ColorSchemeIsMissing")]
        public static ValidationIssue ColorSchemeIsMissing()
        {
            string message = ValidationIssueResources.ColorSchemeIsMissing;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-908928EE",
                    ResourceKey = "ColorSchemeIsMissing",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            // The invariant check runs after the object is built, so Message is always set and
            // InvariantMessage is the only field that can stay unset.
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("ColorSchemeIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// This is the first of five column-attribute factories, which differ only in key and code.
        /// Code that reads InvariantMessage from any of them should use Message when it is unset.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B1E765FB", "B1E765FB", "Plugins", "ValidationIssue", "ColumnAttributeCannotBeSameAsTheRowAttribute")]
        public static ValidationIssue ColumnAttributeCannotBeSameAsTheRowAttribute()
        {
            string message = ValidationIssueResources.ColumnAttributeCannotBeSameAsTheRowAttribute;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-B1E765FB",
                    ResourceKey = "ColumnAttributeCannotBeSameAsTheRowAttribute",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("ColumnAttributeCannotBeSameAsTheRowAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// A parameterless variant: the returned text cannot name the attribute concerned, so any
        /// such detail has to be carried outside this issue.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-99644E04", "99644E04", "Plugins", "ValidationIssue", "ColumnAttributeHasAConstantValueAndIsNotSupported")]
        public static ValidationIssue ColumnAttributeHasAConstantValueAndIsNotSupported()
        {
            string message = ValidationIssueResources.ColumnAttributeHasAConstantValueAndIsNotSupported;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-99644E04",
                    ResourceKey = "ColumnAttributeHasAConstantValueAndIsNotSupported",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("ColumnAttributeHasAConstantValueAndIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// The key for this factory is the longest so far, and it is spelled out in four places:
        /// the property name, the attribute, ResourceKey and the GetString argument.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1FB4ECBD", "1FB4ECBD", "Plugins", "ValidationIssue", "ColumnAttributeMustBelongToSameDatabaseAsTheSpecifiedResolutionLevel")]
        public static ValidationIssue ColumnAttributeMustBelongToSameDatabaseAsTheSpecifiedResolutionLevel()
        {
            string message = ValidationIssueResources.ColumnAttributeMustBelongToSameDatabaseAsTheSpecifiedResolutionLevel;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-1FB4ECBD",
                    ResourceKey = "ColumnAttributeMustBelongToSameDatabaseAsTheSpecifiedResolutionLevel",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("ColumnAttributeMustBelongToSameDatabaseAsTheSpecifiedResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// The key must match the resource entry exactly, including case. A change to only the
        /// property would still compile while the GetString lookup below could find nothing.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8FD26703", "8FD26703", "Plugins", "ValidationIssue", "ColumnAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition")]
        public static ValidationIssue ColumnAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition()
        {
            string message = ValidationIssueResources.ColumnAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-8FD26703",
                    ResourceKey = "ColumnAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("ColumnAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// Identical in shape to the other column-attribute factories. Only the key and the code
        /// suffix need to change to add a sibling.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B332B90B", "B332B90B", "Plugins", "ValidationIssue", "ColumnAttributeTypeIsNotSupported")]
        public static ValidationIssue ColumnAttributeTypeIsNotSupported()
        {
            string message = ValidationIssueResources.ColumnAttributeTypeIsNotSupported;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-B332B90B",
                    ResourceKey = "ColumnAttributeTypeIsNotSupported",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("ColumnAttributeTypeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// One of the five formatted factories: arg0 fills {0}, and a null arg0 prints as empty
        /// rather than throwing.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A1A12F49", "A1A12F49", "Plugins", "ValidationIssue", "ColumnNotFound")]
        public static ValidationIssue ColumnNotFound(object arg0)
        {
            string message = string.Format(ValidationIssueResources.ColumnNotFound, arg0);
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-A1A12F49",
                    ResourceKey = "ColumnNotFound",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                // This lookup is formatted with the same arg0 as the localized message, so both
                // texts refer to the same value.
                result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("ColumnNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return result;
        }

        /// <summary>
        /// The 160 in the name lives in the resource text; this factory enforces no length itself.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A1A5720D", "A1A5720D", "Plugins", "ValidationIssue", "ConfirmationMessageMustBeNoMoreThan160CharactersInLength")]
        public static ValidationIssue ConfirmationMessageMustBeNoMoreThan160CharactersInLength()
        {
            string message = ValidationIssueResources.ConfirmationMessageMustBeNoMoreThan160CharactersInLength;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-A1A5720D",
                    ResourceKey = "ConfirmationMessageMustBeNoMoreThan160CharactersInLength",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("ConfirmationMessageMustBeNoMoreThan160CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// Fixed-limit form: the limit is written into the resource text. Its sibling below takes
        /// the limit as an argument instead.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A60576C5", "A60576C5", "Plugins", "ValidationIssue", "ConnectionStringShouldNotExceed1000CharactersInLength")]
        public static ValidationIssue ConnectionStringShouldNotExceed1000CharactersInLength()
        {
            string message = ValidationIssueResources.ConnectionStringShouldNotExceed1000CharactersInLength;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-A60576C5",
                    ResourceKey = "ConnectionStringShouldNotExceed1000CharactersInLength",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("ConnectionStringShouldNotExceed1000CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// The limit is passed as arg0. For example, arg0 2000 fills {0} in both the localized and
        /// the invariant template, so one key serves any limit.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-75AE9006", "75AE9006", "Plugins", "ValidationIssue", "ConnectionStringShouldNotExceedMaxCharactersInLength")]
        public static ValidationIssue ConnectionStringShouldNotExceedMaxCharactersInLength(object arg0)
        {
            string message = string.Format(ValidationIssueResources.ConnectionStringShouldNotExceedMaxCharactersInLength, arg0);
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-75AE9006",
                    ResourceKey = "ConnectionStringShouldNotExceedMaxCharactersInLength",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                // The number is formatted with the current culture here too, so a large limit may
                // show a group separator chosen by that culture.
                result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("ConnectionStringShouldNotExceedMaxCharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return result;
        }

        /// <summary>
        /// The key is used as it stands, and the same string appears in the attribute, ResourceKey
        /// and the invariant lookup.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D964E5B3", "D964E5B3", "Plugins", "ValidationIssue", "ConsumerKeyShouldMoreThan100Length")]
        public static ValidationIssue ConsumerKeyShouldMoreThan100Length()
        {
            string message = ValidationIssueResources.ConsumerKeyShouldMoreThan100Length;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-D964E5B3",
                    ResourceKey = "ConsumerKeyShouldMoreThan100Length",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("ConsumerKeyShouldMoreThan100Length", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// Same shape as the factory above, under its own key and code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-FDDBD4CA", "FDDBD4CA", "Plugins", "ValidationIssue", "ConsumerSecretShouldMoreThan100Length")]
        public static ValidationIssue ConsumerSecretShouldMoreThan100Length()
        {
            string message = ValidationIssueResources.ConsumerSecretShouldMoreThan100Length;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-FDDBD4CA",
                    ResourceKey = "ConsumerSecretShouldMoreThan100Length",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("ConsumerSecretShouldMoreThan100Length", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// If arg0 is an Exception object, string.Format uses its ToString(), which includes the
        /// type and the stack trace, not only its Message.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B96DC15A", "B96DC15A", "Plugins", "ValidationIssue", "ContactsNotUploadedSuccessfullyFollowingError")]
        public static ValidationIssue ContactsNotUploadedSuccessfullyFollowingError(object arg0)
        {
            string message = string.Format(ValidationIssueResources.ContactsNotUploadedSuccessfullyFollowingError, arg0);
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-B96DC15A",
                    ResourceKey = "ContactsNotUploadedSuccessfullyFollowingError",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                // arg0 is passed unchanged to both Format calls, so a long value appears in full
                // in both texts.
                result.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("ContactsNotUploadedSuccessfullyFollowingError", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return result;
        }

        /// <summary>
        /// This is the first of three parameterless authorization factories that differ only in key
        /// and code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-CE6B204F", "CE6B204F", "Plugins", "ValidationIssue", "ContentProviderRequiresAuthorizationToAccessBoxAPI")]
        public static ValidationIssue ContentProviderRequiresAuthorizationToAccessBoxAPI()
        {
            string message = ValidationIssueResources.ContentProviderRequiresAuthorizationToAccessBoxAPI;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-CE6B204F",
                    ResourceKey = "ContentProviderRequiresAuthorizationToAccessBoxAPI",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("ContentProviderRequiresAuthorizationToAccessBoxAPI", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// Like its neighbors, this one sets no extra fields, so callers tell these issues apart
        /// only by ValidationCode or ResourceKey.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8D158EF3", "8D158EF3", "Plugins", "ValidationIssue", "ContentProviderRequiresAuthorizationToAccessGoogleAPI")]
        public static ValidationIssue ContentProviderRequiresAuthorizationToAccessGoogleAPI()
        {
            string message = ValidationIssueResources.ContentProviderRequiresAuthorizationToAccessGoogleAPI;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-8D158EF3",
                    ResourceKey = "ContentProviderRequiresAuthorizationToAccessGoogleAPI",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("ContentProviderRequiresAuthorizationToAccessGoogleAPI", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// This is the last of the three authorization factories. Its invariant lookup follows the
        /// same rule: it is filled only outside the invariant culture.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3E97B1A0", "3E97B1A0", "Plugins", "ValidationIssue", "ContentProviderRequiresAuthorizationToAccessOneDriveAPI")]
        public static ValidationIssue ContentProviderRequiresAuthorizationToAccessOneDriveAPI()
        {
            string message = ValidationIssueResources.ContentProviderRequiresAuthorizationToAccessOneDriveAPI;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-3E97B1A0",
                    ResourceKey = "ContentProviderRequiresAuthorizationToAccessOneDriveAPI",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("ContentProviderRequiresAuthorizationToAccessOneDriveAPI", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// The 100 is text in the key; nothing here checks a domain's length.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-40BE081E", "40BE081E", "Plugins", "ValidationIssue", "CookieDomainShouldBeNoMoreThan100Characters")]
        public static ValidationIssue CookieDomainShouldBeNoMoreThan100Characters()
        {
            string message = ValidationIssueResources.CookieDomainShouldBeNoMoreThan100Characters;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-40BE081E",
                    ResourceKey = "CookieDomainShouldBeNoMoreThan100Characters",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("CookieDomainShouldBeNoMoreThan100Characters", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// No severity or other extra field is set here; the issue carries only text, code and
        /// resource names like every other factory.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-55ECCC98", "55ECCC98", "Plugins", "ValidationIssue", "CreatingExportDirectoryMayFailConsiderUsingShorterOfferActivityNames")]
        public static ValidationIssue CreatingExportDirectoryMayFailConsiderUsingShorterOfferActivityNames()
        {
            string message = ValidationIssueResources.CreatingExportDirectoryMayFailConsiderUsingShorterOfferActivityNames;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-55ECCC98",
                    ResourceKey = "CreatingExportDirectoryMayFailConsiderUsingShorterOfferActivityNames",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("CreatingExportDirectoryMayFailConsiderUsingShorterOfferActivityNames", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// The bounds 25 and 10000 appear only in the key and message text; this method checks no
        /// range.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BC97EBBF", "BC97EBBF", "Plugins", "ValidationIssue", "CustomAudienceListLimitMustBeBetween25And10000")]
        public static ValidationIssue CustomAudienceListLimitMustBeBetween25And10000()
        {
            string message = ValidationIssueResources.CustomAudienceListLimitMustBeBetween25And10000;
            var result = new ValidationIssue {
                    Message = message,
                    ValidationCode = "Plugins-ValidationIssue-BC97EBBF",
                    ResourceKey = "CustomAudienceListLimitMustBeBetween25And10000",
                    ResourceFileName = "ValidationIssue",
                    ResourceGroupName = "Plugins",
                };
            if (!(ValidationIssueResources.Culture.IsInvariantUICulture()))
            {
                // The invariant text is stored as fetched, with no formatting, since this factory
                // takes no argument.
                result.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("CustomAudienceListLimitMustBeBetween25And10000", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The returned issue always has Message, code and resource names set, while
            // InvariantMessage depends on the culture check above.
            return result;
        }
    }
}
