namespace PelneRex.Plugins.Validation {
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;

    /// <summary>
    ///   Strongly-typed and parameterized resources.
    /// </summary>
    public static partial class PluginValidationIssue {

        [ValidationIssueDisplay("Plugins-ValidationIssue-ED32DFA4", "ED32DFA4", "Plugins", "ValidationIssue", "PleaseProvideTheDomain")]
        public static ValidationIssue PleaseProvideTheDomain() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheDomain;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-ED32DFA4",
                ResourceKey = "PleaseProvideTheDomain",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheDomain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-AF45E40C", "AF45E40C", "Plugins", "ValidationIssue", "PleaseProvideTheEmailAddress")]
        public static ValidationIssue PleaseProvideTheEmailAddress() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheEmailAddress;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-AF45E40C",
                ResourceKey = "PleaseProvideTheEmailAddress",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheEmailAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-DDEF3520", "DDEF3520", "Plugins", "ValidationIssue", "PleaseProvideTheEmailAddressAttribute")]
        public static ValidationIssue PleaseProvideTheEmailAddressAttribute() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheEmailAddressAttribute;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-DDEF3520",
                ResourceKey = "PleaseProvideTheEmailAddressAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheEmailAddressAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-2F9B89A0", "2F9B89A0", "Plugins", "ValidationIssue", "PleaseProvideTheEmailEventsSharedFolder")]
        public static ValidationIssue PleaseProvideTheEmailEventsSharedFolder() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheEmailEventsSharedFolder;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2F9B89A0",
                ResourceKey = "PleaseProvideTheEmailEventsSharedFolder",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheEmailEventsSharedFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-98594848", "98594848", "Plugins", "ValidationIssue", "PleaseProvideTheEmailNameFormat")]
        public static ValidationIssue PleaseProvideTheEmailNameFormat(object arg0) {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheEmailNameFormat, arg0);
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-98594848",
                ResourceKey = "PleaseProvideTheEmailNameFormat",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheEmailNameFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-F0AEFCC7", "F0AEFCC7", "Plugins", "ValidationIssue", "PleaseProvideTheEmailUnsubscribe")]
        public static ValidationIssue PleaseProvideTheEmailUnsubscribe() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheEmailUnsubscribe;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F0AEFCC7",
                ResourceKey = "PleaseProvideTheEmailUnsubscribe",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheEmailUnsubscribe", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-144B7C5D", "144B7C5D", "Plugins", "ValidationIssue", "PleaseProvideTheEndTag")]
        public static ValidationIssue PleaseProvideTheEndTag() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheEndTag;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-144B7C5D",
                ResourceKey = "PleaseProvideTheEndTag",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheEndTag", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-75DAAE14", "75DAAE14", "Plugins", "ValidationIssue", "PleaseProvideTheEUPIIExportTemplate")]
        public static ValidationIssue PleaseProvideTheEUPIIExportTemplate() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheEUPIIExportTemplate;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-75DAAE14",
                ResourceKey = "PleaseProvideTheEUPIIExportTemplate",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheEUPIIExportTemplate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-AC67E02F", "AC67E02F", "Plugins", "ValidationIssue", "PleaseProvideTheEventNameAttribute")]
        public static ValidationIssue PleaseProvideTheEventNameAttribute() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheEventNameAttribute;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-AC67E02F",
                ResourceKey = "PleaseProvideTheEventNameAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheEventNameAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-4A958685", "4A958685", "Plugins", "ValidationIssue", "PleaseProvideTheEventTimeAttribute")]
        public static ValidationIssue PleaseProvideTheEventTimeAttribute() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheEventTimeAttribute;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4A958685",
                ResourceKey = "PleaseProvideTheEventTimeAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheEventTimeAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-4ACFE8F7", "4ACFE8F7", "Plugins", "ValidationIssue", "PleaseProvideTheExternalFolder")]
        public static ValidationIssue PleaseProvideTheExternalFolder() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheExternalFolder;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4ACFE8F7",
                ResourceKey = "PleaseProvideTheExternalFolder",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheExternalFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-36E8AB3E", "36E8AB3E", "Plugins", "ValidationIssue", "PleaseProvideTheFacebookAppID")]
        public static ValidationIssue PleaseProvideTheFacebookAppID() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheFacebookAppID;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-36E8AB3E",
                ResourceKey = "PleaseProvideTheFacebookAppID",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheFacebookAppID", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-FFB1613A", "FFB1613A", "Plugins", "ValidationIssue", "PleaseProvideTheFacebookPageID")]
        public static ValidationIssue PleaseProvideTheFacebookPageID() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheFacebookPageID;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-FFB1613A",
                ResourceKey = "PleaseProvideTheFacebookPageID",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheFacebookPageID", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-67C1FFA5", "67C1FFA5", "Plugins", "ValidationIssue", "PleaseProvideTheFieldNameForCustomData")]
        public static ValidationIssue PleaseProvideTheFieldNameForCustomData() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheFieldNameForCustomData;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-67C1FFA5",
                ResourceKey = "PleaseProvideTheFieldNameForCustomData",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheFieldNameForCustomData", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-5F7EBA55", "5F7EBA55", "Plugins", "ValidationIssue", "PleaseProvideTheFirstName")]
        public static ValidationIssue PleaseProvideTheFirstName() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheFirstName;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5F7EBA55",
                ResourceKey = "PleaseProvideTheFirstName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheFirstName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-ABB91419", "ABB91419", "Plugins", "ValidationIssue", "PleaseProvideTheFirstNameAttribute")]
        public static ValidationIssue PleaseProvideTheFirstNameAttribute() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheFirstNameAttribute;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-ABB91419",
                ResourceKey = "PleaseProvideTheFirstNameAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheFirstNameAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-FF518A25", "FF518A25", "Plugins", "ValidationIssue", "PleaseProvideTheFTPServerAddress")]
        public static ValidationIssue PleaseProvideTheFTPServerAddress() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheFTPServerAddress;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-FF518A25",
                ResourceKey = "PleaseProvideTheFTPServerAddress",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheFTPServerAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-EADFCDD8", "EADFCDD8", "Plugins", "ValidationIssue", "PleaseProvideTheGoogleAnalyticsAccountProfileID")]
        public static ValidationIssue PleaseProvideTheGoogleAnalyticsAccountProfileID() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheGoogleAnalyticsAccountProfileID;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-EADFCDD8",
                ResourceKey = "PleaseProvideTheGoogleAnalyticsAccountProfileID",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheGoogleAnalyticsAccountProfileID", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-2935A129", "2935A129", "Plugins", "ValidationIssue", "PleaseProvideTheGoogleAnalyticsWebPropertyID")]
        public static ValidationIssue PleaseProvideTheGoogleAnalyticsWebPropertyID() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheGoogleAnalyticsWebPropertyID;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2935A129",
                ResourceKey = "PleaseProvideTheGoogleAnalyticsWebPropertyID",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheGoogleAnalyticsWebPropertyID", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-99F54EBE", "99F54EBE", "Plugins", "ValidationIssue", "PleaseProvideTheGroupID")]
        public static ValidationIssue PleaseProvideTheGroupID() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheGroupID;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-99F54EBE",
                ResourceKey = "PleaseProvideTheGroupID",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheGroupID", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-E64E3203", "E64E3203", "Plugins", "ValidationIssue", "PleaseProvideTheHostURL")]
        public static ValidationIssue PleaseProvideTheHostURL() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheHostURL;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E64E3203",
                ResourceKey = "PleaseProvideTheHostURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheHostURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-90A34E4D", "90A34E4D", "Plugins", "ValidationIssue", "PleaseProvideTheKeyword")]
        public static ValidationIssue PleaseProvideTheKeyword() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheKeyword;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-90A34E4D",
                ResourceKey = "PleaseProvideTheKeyword",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheKeyword", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-16149585", "16149585", "Plugins", "ValidationIssue", "PleaseProvideTheLastName")]
        public static ValidationIssue PleaseProvideTheLastName() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheLastName;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-16149585",
                ResourceKey = "PleaseProvideTheLastName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheLastName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-C089FE39", "C089FE39", "Plugins", "ValidationIssue", "PleaseProvideTheLastNameAttribute")]
        public static ValidationIssue PleaseProvideTheLastNameAttribute() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheLastNameAttribute;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C089FE39",
                ResourceKey = "PleaseProvideTheLastNameAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheLastNameAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-F60C2FA9", "F60C2FA9", "Plugins", "ValidationIssue", "PleaseProvideTheLimitedDataUseField")]
        public static ValidationIssue PleaseProvideTheLimitedDataUseField() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheLimitedDataUseField;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F60C2FA9",
                ResourceKey = "PleaseProvideTheLimitedDataUseField",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheLimitedDataUseField", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-4583D779", "4583D779", "Plugins", "ValidationIssue", "PleaseProvideTheLimitedDataUseFieldWhenUSStateIsProvided")]
        public static ValidationIssue PleaseProvideTheLimitedDataUseFieldWhenUSStateIsProvided() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheLimitedDataUseFieldWhenUSStateIsProvided;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4583D779",
                ResourceKey = "PleaseProvideTheLimitedDataUseFieldWhenUSStateIsProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheLimitedDataUseFieldWhenUSStateIsProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-1A7805EE", "1A7805EE", "Plugins", "ValidationIssue", "PleaseProvideTheLocale")]
        public static ValidationIssue PleaseProvideTheLocale() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheLocale;
            var issue = new PelneRex.Shared.Validation.ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1A7805EE",
                ResourceKey = "PleaseProvideTheLocale",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheLocale", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
    }
}
