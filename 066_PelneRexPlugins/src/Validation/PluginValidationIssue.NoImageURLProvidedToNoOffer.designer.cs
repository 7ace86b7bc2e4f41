namespace PelneRex.Plugins.Validation {
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;

    
    public static partial class PluginValidationIssue {

        [ValidationIssueDisplay("Plugins-ValidationIssue-9FBBDDBC", "9FBBDDBC", "Plugins", "ValidationIssue", "NoImageURLHasBeenProvided")]
        public static ValidationIssue NoImageURLHasBeenProvided(object arg0) {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoImageURLHasBeenProvided, arg0);
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-9FBBDDBC", ResourceKey = "NoImageURLHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoImageURLHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-3CAF4D6A", "3CAF4D6A", "Plugins", "ValidationIssue", "NoImportAttributesHasBeenProvided")]
        public static ValidationIssue NoImportAttributesHasBeenProvided(object arg0) {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoImportAttributesHasBeenProvided, arg0);
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-3CAF4D6A", ResourceKey = "NoImportAttributesHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoImportAttributesHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-9AA249D4", "9AA249D4", "Plugins", "ValidationIssue", "NoInstagramUsernameHasBeenProvided")]
        public static ValidationIssue NoInstagramUsernameHasBeenProvided(object arg0) {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoInstagramUsernameHasBeenProvided, arg0);
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-9AA249D4", ResourceKey = "NoInstagramUsernameHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoInstagramUsernameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-AFEB7CFC", "AFEB7CFC", "Plugins", "ValidationIssue", "NoInterestHasBeenProvided")]
        public static ValidationIssue NoInterestHasBeenProvided(object arg0) {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoInterestHasBeenProvided, arg0);
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-AFEB7CFC", ResourceKey = "NoInterestHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoInterestHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-BBCE089D", "BBCE089D", "Plugins", "ValidationIssue", "NoKeywordHasBeenProvided")]
        public static ValidationIssue NoKeywordHasBeenProvided() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoKeywordHasBeenProvided;
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-BBCE089D", ResourceKey = "NoKeywordHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoKeywordHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-6C346AE3", "6C346AE3", "Plugins", "ValidationIssue", "NoLeadSourceBeenProvided")]
        public static ValidationIssue NoLeadSourceBeenProvided() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLeadSourceBeenProvided;
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-6C346AE3", ResourceKey = "NoLeadSourceBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLeadSourceBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-F68FB795", "F68FB795", "Plugins", "ValidationIssue", "NoLeadSourceHasBeenProvided")]
        public static ValidationIssue NoLeadSourceHasBeenProvided(object arg0) {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLeadSourceHasBeenProvided, arg0);
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-F68FB795", ResourceKey = "NoLeadSourceHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLeadSourceHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-158C6836", "158C6836", "Plugins", "ValidationIssue", "NoLeadStatusHasBeenProvided")]
        public static ValidationIssue NoLeadStatusHasBeenProvided(object arg0) {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLeadStatusHasBeenProvided, arg0);
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-158C6836", ResourceKey = "NoLeadStatusHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLeadStatusHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-BA9D184C", "BA9D184C", "Plugins", "ValidationIssue", "NoLinkAddressHasBeenProvided")]
        public static ValidationIssue NoLinkAddressHasBeenProvided(object arg0) {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLinkAddressHasBeenProvided, arg0);
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-BA9D184C", ResourceKey = "NoLinkAddressHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLinkAddressHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-A3A8C163", "A3A8C163", "Plugins", "ValidationIssue", "NoLinkedInStatusUpdateHasBeenProvided")]
        public static ValidationIssue NoLinkedInStatusUpdateHasBeenProvided(object arg0) {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLinkedInStatusUpdateHasBeenProvided, arg0);
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-A3A8C163", ResourceKey = "NoLinkedInStatusUpdateHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLinkedInStatusUpdateHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-44FAD2E4", "44FAD2E4", "Plugins", "ValidationIssue", "NoLinkForTheCarouselCardHasBeenProvided")]
        public static ValidationIssue NoLinkForTheCarouselCardHasBeenProvided(object arg0) {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLinkForTheCarouselCardHasBeenProvided, arg0);
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-44FAD2E4", ResourceKey = "NoLinkForTheCarouselCardHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLinkForTheCarouselCardHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-F16C6FE4", "F16C6FE4", "Plugins", "ValidationIssue", "NoLinkForTheRSSItemSHasBeenProvided")]
        public static ValidationIssue NoLinkForTheRSSItemSHasBeenProvided(object arg0) {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLinkForTheRSSItemSHasBeenProvided, arg0);
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-F16C6FE4", ResourceKey = "NoLinkForTheRSSItemSHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLinkForTheRSSItemSHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-FF42776E", "FF42776E", "Plugins", "ValidationIssue", "NoLinkHasBeenProvided")]
        public static ValidationIssue NoLinkHasBeenProvided(object arg0) {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLinkHasBeenProvided, arg0);
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-FF42776E", ResourceKey = "NoLinkHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLinkHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-E039735C", "E039735C", "Plugins", "ValidationIssue", "NoLinkURLHasBeenConfigured")]
        public static ValidationIssue NoLinkURLHasBeenConfigured() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLinkURLHasBeenConfigured;
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-E039735C", ResourceKey = "NoLinkURLHasBeenConfigured", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLinkURLHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-3FB0BC59", "3FB0BC59", "Plugins", "ValidationIssue", "NoLocationHasBeenProvided")]
        public static ValidationIssue NoLocationHasBeenProvided(object arg0) {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLocationHasBeenProvided, arg0);
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-3FB0BC59", ResourceKey = "NoLocationHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLocationHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-45EE3CF0", "45EE3CF0", "Plugins", "ValidationIssue", "NoLookupTableHasBeenSelected")]
        public static ValidationIssue NoLookupTableHasBeenSelected() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoLookupTableHasBeenSelected;
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-45EE3CF0", ResourceKey = "NoLookupTableHasBeenSelected", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoLookupTableHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-D5BB5D0", "D5BB5D0", "Plugins", "ValidationIssue", "NoMapLayerHasBeenConfigured")]
        public static ValidationIssue NoMapLayerHasBeenConfigured() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoMapLayerHasBeenConfigured;
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-D5BB5D0", ResourceKey = "NoMapLayerHasBeenConfigured", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoMapLayerHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-875BBF2A", "875BBF2A", "Plugins", "ValidationIssue", "NoMessageContentHasBeenProvided")]
        public static ValidationIssue NoMessageContentHasBeenProvided(object arg0) {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoMessageContentHasBeenProvided, arg0);
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-875BBF2A", ResourceKey = "NoMessageContentHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoMessageContentHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-5C1E3E9C", "5C1E3E9C", "Plugins", "ValidationIssue", "NoMessageNameHasBeenProvided")]
        public static ValidationIssue NoMessageNameHasBeenProvided() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoMessageNameHasBeenProvided;
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-5C1E3E9C", ResourceKey = "NoMessageNameHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoMessageNameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-C0276D1B", "C0276D1B", "Plugins", "ValidationIssue", "NoMessageOptInTypeHasBeenProvided")]
        public static ValidationIssue NoMessageOptInTypeHasBeenProvided() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoMessageOptInTypeHasBeenProvided;
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-C0276D1B", ResourceKey = "NoMessageOptInTypeHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoMessageOptInTypeHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-5AAF7BBD", "5AAF7BBD", "Plugins", "ValidationIssue", "NoMessageProvided")]
        public static ValidationIssue NoMessageProvided(object arg0) {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoMessageProvided, arg0);
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-5AAF7BBD", ResourceKey = "NoMessageProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoMessageProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-932BCEC4", "932BCEC4", "Plugins", "ValidationIssue", "NoMessageTextHasBeenProvided")]
        public static ValidationIssue NoMessageTextHasBeenProvided() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoMessageTextHasBeenProvided;
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-932BCEC4", ResourceKey = "NoMessageTextHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoMessageTextHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-33AD8C36", "33AD8C36", "Plugins", "ValidationIssue", "NoNameForCarouselCardHasBeenProvided")]
        public static ValidationIssue NoNameForCarouselCardHasBeenProvided(object arg0) {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoNameForCarouselCardHasBeenProvided, arg0);
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-33AD8C36", ResourceKey = "NoNameForCarouselCardHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoNameForCarouselCardHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-9011A89C", "9011A89C", "Plugins", "ValidationIssue", "NoNextKeywordHasBeenProvided")]
        public static ValidationIssue NoNextKeywordHasBeenProvided() {
            var message = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoNextKeywordHasBeenProvided;
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-9011A89C", ResourceKey = "NoNextKeywordHasBeenProvided", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoNextKeywordHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-1C6A3149", "1C6A3149", "Plugins", "ValidationIssue", "NoObjectiveHasBeenSelected")]
        public static ValidationIssue NoObjectiveHasBeenSelected(object arg0) {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoObjectiveHasBeenSelected, arg0);
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-1C6A3149", ResourceKey = "NoObjectiveHasBeenSelected", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoObjectiveHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-8610091C", "8610091C", "Plugins", "ValidationIssue", "NoOfferHasBeenSelected")]
        public static ValidationIssue NoOfferHasBeenSelected(object arg0) {
            var message = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.NoOfferHasBeenSelected, arg0);
            var issue = new ValidationIssue() { Message = message, ValidationCode = "Plugins-ValidationIssue-8610091C", ResourceKey = "NoOfferHasBeenSelected", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("NoOfferHasBeenSelected", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }
    }
}
