namespace PelneRex.Plugins.Validation {
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;
    using IssueStrings = PelneRex.Plugins.Validation.Globalization.ValidationIssue;
    
    
    public static partial class PluginValidationIssue {
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-B937A7D1", "B937A7D1", "Plugins", "ValidationIssue", "MetricGoogleAnalyticsNameShouldBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue MetricGoogleAnalyticsNameShouldBeNoMoreThan100CharactersInLength(object arg0) {
            string message = string.Format(IssueStrings.MetricGoogleAnalyticsNameShouldBeNoMoreThan100CharactersInLength, arg0);
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-B937A7D1",
                ResourceKey = "MetricGoogleAnalyticsNameShouldBeNoMoreThan100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = string.Format(IssueStrings.ResourceManager.GetString("MetricGoogleAnalyticsNameShouldBeNoMoreThan100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-C4EB8019", "C4EB8019", "Plugins", "ValidationIssue", "MetricGoogleAnalyticsNameShouldStartWithGa")]
        public static ValidationIssue MetricGoogleAnalyticsNameShouldStartWithGa(object arg0) {
            string message = string.Format(IssueStrings.MetricGoogleAnalyticsNameShouldStartWithGa, arg0);
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C4EB8019",
                ResourceKey = "MetricGoogleAnalyticsNameShouldStartWithGa",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = string.Format(IssueStrings.ResourceManager.GetString("MetricGoogleAnalyticsNameShouldStartWithGa", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-AFDD6DC5", "AFDD6DC5", "Plugins", "ValidationIssue", "MetricGoogleMetricGaVisitorsIsNotValidForUseInContext")]
        public static ValidationIssue MetricGoogleMetricGaVisitorsIsNotValidForUseInContext(object arg0) {
            string message = string.Format(IssueStrings.MetricGoogleMetricGaVisitorsIsNotValidForUseInContext, arg0);
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-AFDD6DC5",
                ResourceKey = "MetricGoogleMetricGaVisitorsIsNotValidForUseInContext",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = string.Format(IssueStrings.ResourceManager.GetString("MetricGoogleMetricGaVisitorsIsNotValidForUseInContext", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-1A909BDE", "1A909BDE", "Plugins", "ValidationIssue", "MetricMetricNameShouldBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue MetricMetricNameShouldBeNoMoreThan100CharactersInLength(object arg0) {
            string message = string.Format(IssueStrings.MetricMetricNameShouldBeNoMoreThan100CharactersInLength, arg0);
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1A909BDE",
                ResourceKey = "MetricMetricNameShouldBeNoMoreThan100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = string.Format(IssueStrings.ResourceManager.GetString("MetricMetricNameShouldBeNoMoreThan100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-7F2165F7", "7F2165F7", "Plugins", "ValidationIssue", "MetricNameIsUsedMoreThanOnce")]
        public static ValidationIssue MetricNameIsUsedMoreThanOnce(object arg0) {
            string message = string.Format(IssueStrings.MetricNameIsUsedMoreThanOnce, arg0);
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7F2165F7",
                ResourceKey = "MetricNameIsUsedMoreThanOnce",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = string.Format(IssueStrings.ResourceManager.GetString("MetricNameIsUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-DEA8B528", "DEA8B528", "Plugins", "ValidationIssue", "MetricPleaseProvideDescriptiveNameForTheMetric")]
        public static ValidationIssue MetricPleaseProvideDescriptiveNameForTheMetric(object arg0) {
            string message = string.Format(IssueStrings.MetricPleaseProvideDescriptiveNameForTheMetric, arg0);
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-DEA8B528",
                ResourceKey = "MetricPleaseProvideDescriptiveNameForTheMetric",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = string.Format(IssueStrings.ResourceManager.GetString("MetricPleaseProvideDescriptiveNameForTheMetric", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-AE13087C", "AE13087C", "Plugins", "ValidationIssue", "MetricPleaseProvideGoogleAnalyticsNameForMetricEGGaVisits")]
        public static ValidationIssue MetricPleaseProvideGoogleAnalyticsNameForMetricEGGaVisits(object arg0) {
            string message = string.Format(IssueStrings.MetricPleaseProvideGoogleAnalyticsNameForMetricEGGaVisits, arg0);
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-AE13087C",
                ResourceKey = "MetricPleaseProvideGoogleAnalyticsNameForMetricEGGaVisits",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = string.Format(IssueStrings.ResourceManager.GetString("MetricPleaseProvideGoogleAnalyticsNameForMetricEGGaVisits", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-FDCF0067", "FDCF0067", "Plugins", "ValidationIssue", "MetricPleaseProvideGoogleAnalyticsNameForTheMetric")]
        public static ValidationIssue MetricPleaseProvideGoogleAnalyticsNameForTheMetric(object arg0) {
            string message = string.Format(IssueStrings.MetricPleaseProvideGoogleAnalyticsNameForTheMetric, arg0);
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-FDCF0067",
                ResourceKey = "MetricPleaseProvideGoogleAnalyticsNameForTheMetric",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = string.Format(IssueStrings.ResourceManager.GetString("MetricPleaseProvideGoogleAnalyticsNameForTheMetric", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-A8EA811C", "A8EA811C", "Plugins", "ValidationIssue", "MetricPleaseProvideNameForTheMetric")]
        public static ValidationIssue MetricPleaseProvideNameForTheMetric(object arg0) {
            string message = string.Format(IssueStrings.MetricPleaseProvideNameForTheMetric, arg0);
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A8EA811C",
                ResourceKey = "MetricPleaseProvideNameForTheMetric",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = string.Format(IssueStrings.ResourceManager.GetString("MetricPleaseProvideNameForTheMetric", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-6CD1CEC6", "6CD1CEC6", "Plugins", "ValidationIssue", "MetricsAndConversionsHasTotalLimitOfArgs")]
        public static ValidationIssue MetricsAndConversionsHasTotalLimitOfArgs(object arg0) {
            string message = string.Format(IssueStrings.MetricsAndConversionsHasTotalLimitOfArgs, arg0);
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6CD1CEC6",
                ResourceKey = "MetricsAndConversionsHasTotalLimitOfArgs",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = string.Format(IssueStrings.ResourceManager.GetString("MetricsAndConversionsHasTotalLimitOfArgs", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-4951F413", "4951F413", "Plugins", "ValidationIssue", "MetricSGoogleAnalyticsNameIsReferencedMoreThanOnce")]
        public static ValidationIssue MetricSGoogleAnalyticsNameIsReferencedMoreThanOnce(object arg0) {
            string message = string.Format(IssueStrings.MetricSGoogleAnalyticsNameIsReferencedMoreThanOnce, arg0);
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4951F413",
                ResourceKey = "MetricSGoogleAnalyticsNameIsReferencedMoreThanOnce",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = string.Format(IssueStrings.ResourceManager.GetString("MetricSGoogleAnalyticsNameIsReferencedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-29E337B3", "29E337B3", "Plugins", "ValidationIssue", "MetricTheGoogleAnalyticsNameMustOnlyContainAlphanumericCharacters")]
        public static ValidationIssue MetricTheGoogleAnalyticsNameMustOnlyContainAlphanumericCharacters(object arg0) {
            string message = string.Format(IssueStrings.MetricTheGoogleAnalyticsNameMustOnlyContainAlphanumericCharacters, arg0);
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-29E337B3",
                ResourceKey = "MetricTheGoogleAnalyticsNameMustOnlyContainAlphanumericCharacters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = string.Format(IssueStrings.ResourceManager.GetString("MetricTheGoogleAnalyticsNameMustOnlyContainAlphanumericCharacters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-75C57F73", "75C57F73", "Plugins", "ValidationIssue", "MetricTheNameShouldBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue MetricTheNameShouldBeNoMoreThan100CharactersInLength(object arg0) {
            string message = string.Format(IssueStrings.MetricTheNameShouldBeNoMoreThan100CharactersInLength, arg0);
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-75C57F73",
                ResourceKey = "MetricTheNameShouldBeNoMoreThan100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = string.Format(IssueStrings.ResourceManager.GetString("MetricTheNameShouldBeNoMoreThan100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-966CACFB", "966CACFB", "Plugins", "ValidationIssue", "MinimumAgeMustBe13")]
        public static ValidationIssue MinimumAgeMustBe13(object arg0) {
            string message = string.Format(IssueStrings.MinimumAgeMustBe13, arg0);
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-966CACFB",
                ResourceKey = "MinimumAgeMustBe13",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = string.Format(IssueStrings.ResourceManager.GetString("MinimumAgeMustBe13", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-321077DA", "321077DA", "Plugins", "ValidationIssue", "MinimumOfThreeImagesAreRequired")]
        public static ValidationIssue MinimumOfThreeImagesAreRequired(object arg0) {
            string message = string.Format(IssueStrings.MinimumOfThreeImagesAreRequired, arg0);
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-321077DA",
                ResourceKey = "MinimumOfThreeImagesAreRequired",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = string.Format(IssueStrings.ResourceManager.GetString("MinimumOfThreeImagesAreRequired", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-A147981A", "A147981A", "Plugins", "ValidationIssue", "MinimumReturnOnAdvertisingSpendMustBeAtLeast100")]
        public static ValidationIssue MinimumReturnOnAdvertisingSpendMustBeAtLeast100(object arg0) {
            string message = string.Format(IssueStrings.MinimumReturnOnAdvertisingSpendMustBeAtLeast100, arg0);
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A147981A",
                ResourceKey = "MinimumReturnOnAdvertisingSpendMustBeAtLeast100",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = string.Format(IssueStrings.ResourceManager.GetString("MinimumReturnOnAdvertisingSpendMustBeAtLeast100", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-4D12E9C3", "4D12E9C3", "Plugins", "ValidationIssue", "MultipleBccEmailAddressesAreNotSupportedUsingSmtpApi")]
        public static ValidationIssue MultipleBccEmailAddressesAreNotSupportedUsingSmtpApi() {
            string message = IssueStrings.MultipleBccEmailAddressesAreNotSupportedUsingSmtpApi;
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-4D12E9C3",
                ResourceKey = "MultipleBccEmailAddressesAreNotSupportedUsingSmtpApi",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = IssueStrings.ResourceManager.GetString("MultipleBccEmailAddressesAreNotSupportedUsingSmtpApi", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-8C1B7A07", "8C1B7A07", "Plugins", "ValidationIssue", "NameExceedsCharactersInLength")]
        public static ValidationIssue NameExceedsCharactersInLength(object arg0) {
            string message = string.Format(IssueStrings.NameExceedsCharactersInLength, arg0);
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8C1B7A07",
                ResourceKey = "NameExceedsCharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = string.Format(IssueStrings.ResourceManager.GetString("NameExceedsCharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-5CDF61D4", "5CDF61D4", "Plugins", "ValidationIssue", "NameNoFacebookActionNameHasBeenProvided")]
        public static ValidationIssue NameNoFacebookActionNameHasBeenProvided(object arg0) {
            string message = string.Format(IssueStrings.NameNoFacebookActionNameHasBeenProvided, arg0);
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5CDF61D4",
                ResourceKey = "NameNoFacebookActionNameHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = string.Format(IssueStrings.ResourceManager.GetString("NameNoFacebookActionNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-978276DB", "978276DB", "Plugins", "ValidationIssue", "NewAzurePushDirectNotificationTemplateNoPushNotificationMessageHasBeenProvided")]
        public static ValidationIssue NewAzurePushDirectNotificationTemplateNoPushNotificationMessageHasBeenProvided() {
            string message = IssueStrings.NewAzurePushDirectNotificationTemplateNoPushNotificationMessageHasBeenProvided;
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-978276DB",
                ResourceKey = "NewAzurePushDirectNotificationTemplateNoPushNotificationMessageHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = IssueStrings.ResourceManager.GetString("NewAzurePushDirectNotificationTemplateNoPushNotificationMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-9DF2AB17", "9DF2AB17", "Plugins", "ValidationIssue", "NewCheetahDigitalPushNotificationTemplateNoPushNotificationMessageHasBeenProvided")]
        public static ValidationIssue NewCheetahDigitalPushNotificationTemplateNoPushNotificationMessageHasBeenProvided() {
            string message = IssueStrings.NewCheetahDigitalPushNotificationTemplateNoPushNotificationMessageHasBeenProvided;
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9DF2AB17",
                ResourceKey = "NewCheetahDigitalPushNotificationTemplateNoPushNotificationMessageHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = IssueStrings.ResourceManager.GetString("NewCheetahDigitalPushNotificationTemplateNoPushNotificationMessageHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-706C4AC7", "706C4AC7", "Plugins", "ValidationIssue", "NoAccountSIDHasBeenProvided")]
        public static ValidationIssue NoAccountSIDHasBeenProvided() {
            string message = IssueStrings.NoAccountSIDHasBeenProvided;
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-706C4AC7",
                ResourceKey = "NoAccountSIDHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = IssueStrings.ResourceManager.GetString("NoAccountSIDHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-41418CB4", "41418CB4", "Plugins", "ValidationIssue", "NoAdAccountHasBeenProvided")]
        public static ValidationIssue NoAdAccountHasBeenProvided() {
            string message = IssueStrings.NoAdAccountHasBeenProvided;
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-41418CB4",
                ResourceKey = "NoAdAccountHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = IssueStrings.ResourceManager.GetString("NoAdAccountHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-9904C4CB", "9904C4CB", "Plugins", "ValidationIssue", "NoAddressForTheAttachLinkHasBeenProvided")]
        public static ValidationIssue NoAddressForTheAttachLinkHasBeenProvided(object arg0) {
            string message = string.Format(IssueStrings.NoAddressForTheAttachLinkHasBeenProvided, arg0);
            ValidationIssue issue = new ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-9904C4CB",
                ResourceKey = "NoAddressForTheAttachLinkHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(IssueStrings.Culture)) {
                issue.InvariantMessage = string.Format(IssueStrings.ResourceManager.GetString("NoAddressForTheAttachLinkHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
    }
}
