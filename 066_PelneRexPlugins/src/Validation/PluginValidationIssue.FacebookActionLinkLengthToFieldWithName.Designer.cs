namespace PelneRex.Plugins.Validation {
    using System;
    
    
    public static partial class PluginValidationIssue {
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-AACDE240", "AACDE240", "Plugins", "ValidationIssue", "FacebookActionLinkMustBeNoMoreThan1000Characters")]
        public static PelneRex.Shared.Validation.ValidationIssue FacebookActionLinkMustBeNoMoreThan1000Characters(object arg0) {
            var message = System.String.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookActionLinkMustBeNoMoreThan1000Characters, arg0);
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-AACDE240",
                ResourceKey = "FacebookActionLinkMustBeNoMoreThan1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = System.String.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookActionLinkMustBeNoMoreThan1000Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-FF910D75", "FF910D75", "Plugins", "ValidationIssue", "FacebookActionNameMustBeNoMoreThan100Characters")]
        public static PelneRex.Shared.Validation.ValidationIssue FacebookActionNameMustBeNoMoreThan100Characters(object arg0) {
            var message = System.String.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookActionNameMustBeNoMoreThan100Characters, arg0);
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-FF910D75",
                ResourceKey = "FacebookActionNameMustBeNoMoreThan100Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = System.String.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookActionNameMustBeNoMoreThan100Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-E2A35015", "E2A35015", "Plugins", "ValidationIssue", "FacebookBroadcastOfferChannelDoesnTMatchWithTheOfferActivityChannel")]
        public static PelneRex.Shared.Validation.ValidationIssue FacebookBroadcastOfferChannelDoesnTMatchWithTheOfferActivityChannel() {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookBroadcastOfferChannelDoesnTMatchWithTheOfferActivityChannel;
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E2A35015",
                ResourceKey = "FacebookBroadcastOfferChannelDoesnTMatchWithTheOfferActivityChannel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookBroadcastOfferChannelDoesnTMatchWithTheOfferActivityChannel", System.Globalization.CultureInfo.InvariantCulture);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-8C1BCF5", "8C1BCF5", "Plugins", "ValidationIssue", "FacebookChannelRequiresAuthorizationToAccessAFacebookAccount")]
        public static PelneRex.Shared.Validation.ValidationIssue FacebookChannelRequiresAuthorizationToAccessAFacebookAccount() {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookChannelRequiresAuthorizationToAccessAFacebookAccount;
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8C1BCF5",
                ResourceKey = "FacebookChannelRequiresAuthorizationToAccessAFacebookAccount",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookChannelRequiresAuthorizationToAccessAFacebookAccount", System.Globalization.CultureInfo.InvariantCulture);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-CF01DF6", "CF01DF6", "Plugins", "ValidationIssue", "FacebookLikeButtonWhichIsNotSupportedWithTheSelectedChannel")]
        public static PelneRex.Shared.Validation.ValidationIssue FacebookLikeButtonWhichIsNotSupportedWithTheSelectedChannel() {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookLikeButtonWhichIsNotSupportedWithTheSelectedChannel;
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-CF01DF6",
                ResourceKey = "FacebookLikeButtonWhichIsNotSupportedWithTheSelectedChannel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookLikeButtonWhichIsNotSupportedWithTheSelectedChannel", System.Globalization.CultureInfo.InvariantCulture);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-A4784ED", "A4784ED", "Plugins", "ValidationIssue", "FacebookMarketingChannelRequiresAuthorizationToAccessAFacebookAccount")]
        public static PelneRex.Shared.Validation.ValidationIssue FacebookMarketingChannelRequiresAuthorizationToAccessAFacebookAccount() {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookMarketingChannelRequiresAuthorizationToAccessAFacebookAccount;
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A4784ED",
                ResourceKey = "FacebookMarketingChannelRequiresAuthorizationToAccessAFacebookAccount",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookMarketingChannelRequiresAuthorizationToAccessAFacebookAccount", System.Globalization.CultureInfo.InvariantCulture);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-2F1F4AC1", "2F1F4AC1", "Plugins", "ValidationIssue", "FacebookPagesForChannelAndOfferDontMatch")]
        public static PelneRex.Shared.Validation.ValidationIssue FacebookPagesForChannelAndOfferDontMatch() {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookPagesForChannelAndOfferDontMatch;
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2F1F4AC1",
                ResourceKey = "FacebookPagesForChannelAndOfferDontMatch",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookPagesForChannelAndOfferDontMatch", System.Globalization.CultureInfo.InvariantCulture);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-97FDB7D6", "97FDB7D6", "Plugins", "ValidationIssue", "FacebookPageUrlIsMissing")]
        public static PelneRex.Shared.Validation.ValidationIssue FacebookPageUrlIsMissing() {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookPageUrlIsMissing;
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-97FDB7D6",
                ResourceKey = "FacebookPageUrlIsMissing",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookPageUrlIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-91E84840", "91E84840", "Plugins", "ValidationIssue", "FacebookPageURLIsNotWellFormed")]
        public static PelneRex.Shared.Validation.ValidationIssue FacebookPageURLIsNotWellFormed() {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookPageURLIsNotWellFormed;
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-91E84840",
                ResourceKey = "FacebookPageURLIsNotWellFormed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookPageURLIsNotWellFormed", System.Globalization.CultureInfo.InvariantCulture);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-223E343A", "223E343A", "Plugins", "ValidationIssue", "FacebookPostActionLinkMustBeNoMoreThan1000Characters")]
        public static PelneRex.Shared.Validation.ValidationIssue FacebookPostActionLinkMustBeNoMoreThan1000Characters() {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookPostActionLinkMustBeNoMoreThan1000Characters;
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-223E343A",
                ResourceKey = "FacebookPostActionLinkMustBeNoMoreThan1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookPostActionLinkMustBeNoMoreThan1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-469A7FD", "469A7FD", "Plugins", "ValidationIssue", "FacebookPostActionNameMustBeNoMoreThan100Characters")]
        public static PelneRex.Shared.Validation.ValidationIssue FacebookPostActionNameMustBeNoMoreThan100Characters() {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookPostActionNameMustBeNoMoreThan100Characters;
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-469A7FD",
                ResourceKey = "FacebookPostActionNameMustBeNoMoreThan100Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookPostActionNameMustBeNoMoreThan100Characters", System.Globalization.CultureInfo.InvariantCulture);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-D846A70B", "D846A70B", "Plugins", "ValidationIssue", "FacebookRequiresOnlyOneAndValidAppID")]
        public static PelneRex.Shared.Validation.ValidationIssue FacebookRequiresOnlyOneAndValidAppID() {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookRequiresOnlyOneAndValidAppID;
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-D846A70B",
                ResourceKey = "FacebookRequiresOnlyOneAndValidAppID",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookRequiresOnlyOneAndValidAppID", System.Globalization.CultureInfo.InvariantCulture);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-C83D05B1", "C83D05B1", "Plugins", "ValidationIssue", "FacebookRequiresOnlyOneAndValidPageID")]
        public static PelneRex.Shared.Validation.ValidationIssue FacebookRequiresOnlyOneAndValidPageID() {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.FacebookRequiresOnlyOneAndValidPageID;
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C83D05B1",
                ResourceKey = "FacebookRequiresOnlyOneAndValidPageID",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FacebookRequiresOnlyOneAndValidPageID", System.Globalization.CultureInfo.InvariantCulture);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-60596A31", "60596A31", "Plugins", "ValidationIssue", "FailedCreateCampaign")]
        public static PelneRex.Shared.Validation.ValidationIssue FailedCreateCampaign(object arg0) {
            var message = System.String.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.FailedCreateCampaign, arg0);
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-60596A31",
                ResourceKey = "FailedCreateCampaign",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = System.String.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FailedCreateCampaign", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-FAD26944", "FAD26944", "Plugins", "ValidationIssue", "FailedCreateLeadsource")]
        public static PelneRex.Shared.Validation.ValidationIssue FailedCreateLeadsource(object arg0) {
            var message = System.String.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.FailedCreateLeadsource, arg0);
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-FAD26944",
                ResourceKey = "FailedCreateLeadsource",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = System.String.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FailedCreateLeadsource", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-1F8F59F", "1F8F59F", "Plugins", "ValidationIssue", "FailedCreateLeadStatus")]
        public static PelneRex.Shared.Validation.ValidationIssue FailedCreateLeadStatus(object arg0) {
            var message = System.String.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.FailedCreateLeadStatus, arg0);
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1F8F59F",
                ResourceKey = "FailedCreateLeadStatus",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = System.String.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FailedCreateLeadStatus", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-82E18917", "82E18917", "Plugins", "ValidationIssue", "FailedToAddNewChildStateToWebEventsAdapter")]
        public static PelneRex.Shared.Validation.ValidationIssue FailedToAddNewChildStateToWebEventsAdapter() {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.FailedToAddNewChildStateToWebEventsAdapter;
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-82E18917",
                ResourceKey = "FailedToAddNewChildStateToWebEventsAdapter",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FailedToAddNewChildStateToWebEventsAdapter", System.Globalization.CultureInfo.InvariantCulture);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-70709EAD", "70709EAD", "Plugins", "ValidationIssue", "FailedToAddNewStateToWebEventsAdapter")]
        public static PelneRex.Shared.Validation.ValidationIssue FailedToAddNewStateToWebEventsAdapter() {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.FailedToAddNewStateToWebEventsAdapter;
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-70709EAD",
                ResourceKey = "FailedToAddNewStateToWebEventsAdapter",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FailedToAddNewStateToWebEventsAdapter", System.Globalization.CultureInfo.InvariantCulture);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-67B6B47E", "67B6B47E", "Plugins", "ValidationIssue", "FailedToCreateLink")]
        public static PelneRex.Shared.Validation.ValidationIssue FailedToCreateLink() {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.FailedToCreateLink;
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-67B6B47E",
                ResourceKey = "FailedToCreateLink",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FailedToCreateLink", System.Globalization.CultureInfo.InvariantCulture);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-82706ED6", "82706ED6", "Plugins", "ValidationIssue", "FailedToRemoveSelectedStateFromWebEventsAdapter")]
        public static PelneRex.Shared.Validation.ValidationIssue FailedToRemoveSelectedStateFromWebEventsAdapter() {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.FailedToRemoveSelectedStateFromWebEventsAdapter;
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-82706ED6",
                ResourceKey = "FailedToRemoveSelectedStateFromWebEventsAdapter",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FailedToRemoveSelectedStateFromWebEventsAdapter", System.Globalization.CultureInfo.InvariantCulture);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-A147175F", "A147175F", "Plugins", "ValidationIssue", "FieldIsNull")]
        public static PelneRex.Shared.Validation.ValidationIssue FieldIsNull() {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.FieldIsNull;
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A147175F",
                ResourceKey = "FieldIsNull",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FieldIsNull", System.Globalization.CultureInfo.InvariantCulture);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-CC2EF92C", "CC2EF92C", "Plugins", "ValidationIssue", "FieldIsRequiredForMapping")]
        public static PelneRex.Shared.Validation.ValidationIssue FieldIsRequiredForMapping(object arg0) {
            var message = System.String.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.FieldIsRequiredForMapping, arg0);
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-CC2EF92C",
                ResourceKey = "FieldIsRequiredForMapping",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = System.String.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FieldIsRequiredForMapping", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-6FD910A7", "6FD910A7", "Plugins", "ValidationIssue", "FieldNameAndAttributeIsMissingForACustomDataField")]
        public static PelneRex.Shared.Validation.ValidationIssue FieldNameAndAttributeIsMissingForACustomDataField() {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.FieldNameAndAttributeIsMissingForACustomDataField;
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6FD910A7",
                ResourceKey = "FieldNameAndAttributeIsMissingForACustomDataField",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FieldNameAndAttributeIsMissingForACustomDataField", System.Globalization.CultureInfo.InvariantCulture);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-69501A98", "69501A98", "Plugins", "ValidationIssue", "FieldNameIsBeingUsedMoreThanOnceInTheRequiredFields")]
        public static PelneRex.Shared.Validation.ValidationIssue FieldNameIsBeingUsedMoreThanOnceInTheRequiredFields(object arg0) {
            var message = System.String.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.FieldNameIsBeingUsedMoreThanOnceInTheRequiredFields, arg0);
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-69501A98",
                ResourceKey = "FieldNameIsBeingUsedMoreThanOnceInTheRequiredFields",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = System.String.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FieldNameIsBeingUsedMoreThanOnceInTheRequiredFields", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-5AC92A63", "5AC92A63", "Plugins", "ValidationIssue", "FieldNameIsMissing")]
        public static PelneRex.Shared.Validation.ValidationIssue FieldNameIsMissing() {
            var message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.FieldNameIsMissing;
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5AC92A63",
                ResourceKey = "FieldNameIsMissing",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FieldNameIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            return validationIssue;
        }
        
        [PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-41CA9198", "41CA9198", "Plugins", "ValidationIssue", "FieldWithNameAlreadyExistsWithFormat")]
        public static PelneRex.Shared.Validation.ValidationIssue FieldWithNameAlreadyExistsWithFormat(object arg0) {
            var message = System.String.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.FieldWithNameAlreadyExistsWithFormat, arg0);
            var validationIssue = new PelneRex.Shared.Validation.ValidationIssue() {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-41CA9198",
                ResourceKey = "FieldWithNameAlreadyExistsWithFormat",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) 
                validationIssue.InvariantMessage = System.String.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("FieldWithNameAlreadyExistsWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            return validationIssue;
        }
    }
}
