namespace PelneRex.Plugins.Validation
{
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;
    
    
    public static partial class PluginValidationIssue
    {
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-9D5689BD", "9D5689BD", "Plugins", "ValidationIssue", "PleaseSynchronizeToRetrieveCampaignsAndLeadStatuses")]
        public static ValidationIssue PleaseSynchronizeToRetrieveCampaignsAndLeadStatuses(object arg0)
        {
            string Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseSynchronizeToRetrieveCampaignsAndLeadStatuses, arg0);

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-9D5689BD",
                ResourceKey = "PleaseSynchronizeToRetrieveCampaignsAndLeadStatuses",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseSynchronizeToRetrieveCampaignsAndLeadStatuses", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-C03D5BBD", "C03D5BBD", "Plugins", "ValidationIssue", "PleaseWaitWhilePreviewIsBeingRefreshed")]
        public static ValidationIssue PleaseWaitWhilePreviewIsBeingRefreshed()
        {
            string Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseWaitWhilePreviewIsBeingRefreshed;

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-C03D5BBD",
                ResourceKey = "PleaseWaitWhilePreviewIsBeingRefreshed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseWaitWhilePreviewIsBeingRefreshed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-CF7415F4", "CF7415F4", "Plugins", "ValidationIssue", "PortIsInvalidPortRangeMustBeBetween165536")]
        public static ValidationIssue PortIsInvalidPortRangeMustBeBetween165536()
        {
            string Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PortIsInvalidPortRangeMustBeBetween165536;

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-CF7415F4",
                ResourceKey = "PortIsInvalidPortRangeMustBeBetween165536",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PortIsInvalidPortRangeMustBeBetween165536", System.Globalization.CultureInfo.InvariantCulture);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-DB9BFFAC", "DB9BFFAC", "Plugins", "ValidationIssue", "PortIsMandatoryField")]
        public static ValidationIssue PortIsMandatoryField()
        {
            string Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PortIsMandatoryField;

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-DB9BFFAC",
                ResourceKey = "PortIsMandatoryField",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PortIsMandatoryField", System.Globalization.CultureInfo.InvariantCulture);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-850F0E4", "850F0E4", "Plugins", "ValidationIssue", "ProcessedFileRetentionPeriodMustBeGreaterThan0")]
        public static ValidationIssue ProcessedFileRetentionPeriodMustBeGreaterThan0()
        {
            string Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ProcessedFileRetentionPeriodMustBeGreaterThan0;

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-850F0E4",
                ResourceKey = "ProcessedFileRetentionPeriodMustBeGreaterThan0",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ProcessedFileRetentionPeriodMustBeGreaterThan0", System.Globalization.CultureInfo.InvariantCulture);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-D989034C", "D989034C", "Plugins", "ValidationIssue", "ProfileURLIsMissing")]
        public static ValidationIssue ProfileURLIsMissing()
        {
            string Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ProfileURLIsMissing;

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-D989034C",
                ResourceKey = "ProfileURLIsMissing",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ProfileURLIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-7A499F7", "7A499F7", "Plugins", "ValidationIssue", "ProposedEndDateCannotBeLessThanProposedStartDate")]
        public static ValidationIssue ProposedEndDateCannotBeLessThanProposedStartDate(object arg0)
        {
            string Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ProposedEndDateCannotBeLessThanProposedStartDate, arg0);

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-7A499F7",
                ResourceKey = "ProposedEndDateCannotBeLessThanProposedStartDate",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ProposedEndDateCannotBeLessThanProposedStartDate", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-543DB0E9", "543DB0E9", "Plugins", "ValidationIssue", "ProvideEitherAnArticleURLOrImageURL")]
        public static ValidationIssue ProvideEitherAnArticleURLOrImageURL(object arg0)
        {
            string Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ProvideEitherAnArticleURLOrImageURL, arg0);

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-543DB0E9",
                ResourceKey = "ProvideEitherAnArticleURLOrImageURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ProvideEitherAnArticleURLOrImageURL", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-2F0AF2BA", "2F0AF2BA", "Plugins", "ValidationIssue", "ProvideSecretKey")]
        public static ValidationIssue ProvideSecretKey()
        {
            string Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ProvideSecretKey;

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-2F0AF2BA",
                ResourceKey = "ProvideSecretKey",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ProvideSecretKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-273BE416", "273BE416", "Plugins", "ValidationIssue", "PublicURLFolderPathIsMandatoryField")]
        public static ValidationIssue PublicURLFolderPathIsMandatoryField()
        {
            string Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PublicURLFolderPathIsMandatoryField;

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-273BE416",
                ResourceKey = "PublicURLFolderPathIsMandatoryField",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PublicURLFolderPathIsMandatoryField", System.Globalization.CultureInfo.InvariantCulture);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-50D7B671", "50D7B671", "Plugins", "ValidationIssue", "QuoraProfileTopicDoesNotExist")]
        public static ValidationIssue QuoraProfileTopicDoesNotExist()
        {
            string Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.QuoraProfileTopicDoesNotExist;

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-50D7B671",
                ResourceKey = "QuoraProfileTopicDoesNotExist",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("QuoraProfileTopicDoesNotExist", System.Globalization.CultureInfo.InvariantCulture);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-B77D1D6A", "B77D1D6A", "Plugins", "ValidationIssue", "QuoraQuestionHasBeenRemoved")]
        public static ValidationIssue QuoraQuestionHasBeenRemoved()
        {
            string Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.QuoraQuestionHasBeenRemoved;

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-B77D1D6A",
                ResourceKey = "QuoraQuestionHasBeenRemoved",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("QuoraQuestionHasBeenRemoved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-9D29AC8F", "9D29AC8F", "Plugins", "ValidationIssue", "QuoraUsernameIsNotValid")]
        public static ValidationIssue QuoraUsernameIsNotValid()
        {
            string Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.QuoraUsernameIsNotValid;

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-9D29AC8F",
                ResourceKey = "QuoraUsernameIsNotValid",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("QuoraUsernameIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-9FF9570E", "9FF9570E", "Plugins", "ValidationIssue", "RateLimitMaxRetryMustBeBetweenMinAndMax")]
        public static ValidationIssue RateLimitMaxRetryMustBeBetweenMinAndMax(object arg0, object arg1)
        {
            string Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.RateLimitMaxRetryMustBeBetweenMinAndMax, arg0, arg1);

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-9FF9570E",
                ResourceKey = "RateLimitMaxRetryMustBeBetweenMinAndMax",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RateLimitMaxRetryMustBeBetweenMinAndMax", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-FDCA8F32", "FDCA8F32", "Plugins", "ValidationIssue", "RateLimitMaxRetryMustBeGreaterThanOrEqualToX")]
        public static ValidationIssue RateLimitMaxRetryMustBeGreaterThanOrEqualToX(object arg0)
        {
            string Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.RateLimitMaxRetryMustBeGreaterThanOrEqualToX, arg0);

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-FDCA8F32",
                ResourceKey = "RateLimitMaxRetryMustBeGreaterThanOrEqualToX",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RateLimitMaxRetryMustBeGreaterThanOrEqualToX", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-D90FD12E", "D90FD12E", "Plugins", "ValidationIssue", "RatioMustBeBetween1And10")]
        public static ValidationIssue RatioMustBeBetween1And10(object arg0)
        {
            string Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.RatioMustBeBetween1And10, arg0);

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-D90FD12E",
                ResourceKey = "RatioMustBeBetween1And10",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RatioMustBeBetween1And10", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-63F7A436", "63F7A436", "Plugins", "ValidationIssue", "ReceiveOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan10Seconds")]
        public static ValidationIssue ReceiveOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan10Seconds()
        {
            string Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ReceiveOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan10Seconds;

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-63F7A436",
                ResourceKey = "ReceiveOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan10Seconds",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ReceiveOperationTimeoutMustBeGreaterThanOrEqualTo1SecondButCannotBeMoreThan10Seconds", System.Globalization.CultureInfo.InvariantCulture);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-BC9E5F98", "BC9E5F98", "Plugins", "ValidationIssue", "RecipientEmailFieldCannotBelongToAnAuxiliaryDatabase")]
        public static ValidationIssue RecipientEmailFieldCannotBelongToAnAuxiliaryDatabase()
        {
            string Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.RecipientEmailFieldCannotBelongToAnAuxiliaryDatabase;

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-BC9E5F98",
                ResourceKey = "RecipientEmailFieldCannotBelongToAnAuxiliaryDatabase",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RecipientEmailFieldCannotBelongToAnAuxiliaryDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-77E44141", "77E44141", "Plugins", "ValidationIssue", "RecipientNumberFieldCannotBelongToAnAuxiliaryDatabase")]
        public static ValidationIssue RecipientNumberFieldCannotBelongToAnAuxiliaryDatabase()
        {
            string Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.RecipientNumberFieldCannotBelongToAnAuxiliaryDatabase;

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-77E44141",
                ResourceKey = "RecipientNumberFieldCannotBelongToAnAuxiliaryDatabase",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RecipientNumberFieldCannotBelongToAnAuxiliaryDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-96939192", "96939192", "Plugins", "ValidationIssue", "RecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn")]
        public static ValidationIssue RecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn()
        {
            string Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.RecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn;

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-96939192",
                ResourceKey = "RecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn", System.Globalization.CultureInfo.InvariantCulture);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-B74380C3", "B74380C3", "Plugins", "ValidationIssue", "RecipientNumberShouldBeStringAttribute")]
        public static ValidationIssue RecipientNumberShouldBeStringAttribute()
        {
            string Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.RecipientNumberShouldBeStringAttribute;

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-B74380C3",
                ResourceKey = "RecipientNumberShouldBeStringAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RecipientNumberShouldBeStringAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-D1F24BFA", "D1F24BFA", "Plugins", "ValidationIssue", "RedemptionLinkIsRequired")]
        public static ValidationIssue RedemptionLinkIsRequired(object arg0)
        {
            string Message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.RedemptionLinkIsRequired, arg0);

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-D1F24BFA",
                ResourceKey = "RedemptionLinkIsRequired",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RedemptionLinkIsRequired", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-138FBDEF", "138FBDEF", "Plugins", "ValidationIssue", "RedirectURIShouldBeNoMoreThan1000InLength")]
        public static ValidationIssue RedirectURIShouldBeNoMoreThan1000InLength()
        {
            string Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.RedirectURIShouldBeNoMoreThan1000InLength;

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-138FBDEF",
                ResourceKey = "RedirectURIShouldBeNoMoreThan1000InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RedirectURIShouldBeNoMoreThan1000InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-877F8BD9", "877F8BD9", "Plugins", "ValidationIssue", "RefreshTokenShouldBeNoMoreThan256InLength")]
        public static ValidationIssue RefreshTokenShouldBeNoMoreThan256InLength()
        {
            string Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.RefreshTokenShouldBeNoMoreThan256InLength;

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-877F8BD9",
                ResourceKey = "RefreshTokenShouldBeNoMoreThan256InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RefreshTokenShouldBeNoMoreThan256InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return Issue;
        }
        
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-32996AC5", "32996AC5", "Plugins", "ValidationIssue", "RequestTimeoutMustBeANumberGreaterThanOrEqualToZero")]
        public static ValidationIssue RequestTimeoutMustBeANumberGreaterThanOrEqualToZero()
        {
            string Message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.RequestTimeoutMustBeANumberGreaterThanOrEqualToZero;

            ValidationIssue Issue = new ValidationIssue
            {
                Message = Message,
                ValidationCode = "Plugins-ValidationIssue-32996AC5",
                ResourceKey = "RequestTimeoutMustBeANumberGreaterThanOrEqualToZero",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                Issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("RequestTimeoutMustBeANumberGreaterThanOrEqualToZero", System.Globalization.CultureInfo.InvariantCulture);
            }
            return Issue;
        }
    }
}
