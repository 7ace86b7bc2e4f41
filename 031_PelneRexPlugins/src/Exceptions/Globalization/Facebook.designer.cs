#pragma warning disable CS8981
namespace PelneRex.Plugins.Exceptions.Globalization
{
    public partial class PelneRexExceptions
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal PelneRexExceptions() { }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions", typeof(PelneRexExceptions).Assembly);
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        public class Facebook
        {
            private static global::System.Resources.ResourceManager resourceMan;

            private static global::System.Globalization.CultureInfo resourceCulture;

            internal Facebook() { }

            public static global::System.Resources.ResourceManager ResourceManager
            {
                get
                {
                    if (object.ReferenceEquals(resourceMan, null))
                        resourceMan = new global::System.Resources.ResourceManager("PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.Facebook", typeof(Facebook).Assembly);
                    return resourceMan;
                }
            }

            public static global::System.Globalization.CultureInfo Culture
            {
                get => resourceCulture;
                set => resourceCulture = value;
            }

            /// <summary>
            ///  Looks up a localized string similar to {0}.
            /// </summary>
            public static global::System.String DynamicMessage => ResourceManager.GetString("DynamicMessage", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Cannot find Facebook audience ID: {0}.
            /// </summary>
            public static global::System.String CannotFindFacebookAudienceID0 => ResourceManager.GetString("CannotFindFacebookAudienceID0", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Cannot save file to path {0} (maximum number of characters in a file path exceeds {1}).
            /// </summary>
            public static global::System.String CannotSaveFileToPathMaximumFilePathExceedsCharacters => ResourceManager.GetString("CannotSaveFileToPathMaximumFilePathExceedsCharacters", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Channel must be configured with a web publish site.
            /// </summary>
            public static global::System.String ChannelMustBeConfiguredWithAWebPublishSite => ResourceManager.GetString("ChannelMustBeConfiguredWithAWebPublishSite", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Channel must be configured with a web publish site (2).
            /// </summary>
            public static global::System.String ChannelMustBeConfiguredWithAWebPublishSite2 => ResourceManager.GetString("ChannelMustBeConfiguredWithAWebPublishSite2", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Custom audience upload failed with unretryable error.
            /// </summary>
            public static global::System.String CustomAudienceUploadFailedWithUnretryableError => ResourceManager.GetString("CustomAudienceUploadFailedWithUnretryableError", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Custom audience upload still failed after reaching retry limit.
            /// </summary>
            public static global::System.String CustomAudienceUploadStillFailedAfterReachingRetryLimit => ResourceManager.GetString("CustomAudienceUploadStillFailedAfterReachingRetryLimit", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Facebook action for channel and offer doesn&apos;t match.
            /// </summary>
            public static global::System.String FacebookActionForChannelAndOfferDoesnTMatch => ResourceManager.GetString("FacebookActionForChannelAndOfferDoesnTMatch", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Facebook offline event channel doesn&apos;t match with the offer activity channel.
            /// </summary>
            public static global::System.String FacebookAudienceOfferChannelDoesnTMatchWithTheOfferActivityChannel => ResourceManager.GetString("FacebookAudienceOfferChannelDoesnTMatchWithTheOfferActivityChannel", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Facebook authentication was not successful.
            /// </summary>
            public static global::System.String FacebookAuthenticationWasNotSuccessful => ResourceManager.GetString("FacebookAuthenticationWasNotSuccessful", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Facebook authentication was not successful, due to the following reason {0}.
            /// </summary>
            public static global::System.String FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReason => ResourceManager.GetString("FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReason", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Facebook authentication was not successful, due to the following reason Error Validating Client Secret.
            /// </summary>
            public static global::System.String FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReasonErrorValidatingClientSecret => ResourceManager.GetString("FacebookAuthenticationWasNotSuccessfulDueToTheFollowingReasonErrorValidatingClientSecret", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Facebook authentication was not successful, please see error log for more details of the error.
            /// </summary>
            public static global::System.String FacebookAuthenticationWasNotSuccessfulPleaseSeeErrorLogForMoreDetailsOfTheError => ResourceManager.GetString("FacebookAuthenticationWasNotSuccessfulPleaseSeeErrorLogForMoreDetailsOfTheError", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Facebook broadcast instance is empty.
            /// </summary>
            public static global::System.String FacebookBroadcastInstanceIsEmpty => ResourceManager.GetString("FacebookBroadcastInstanceIsEmpty", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Facebook template is not of the correct type.
            /// </summary>
            public static global::System.String FacebookTemplateIsNotOfTheCorrectType => ResourceManager.GetString("FacebookTemplateIsNotOfTheCorrectType", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Failed to retrieve authentication Facebook custom audience channel.
            /// </summary>
            public static global::System.String FailedRetrieveAuthenticationFacebookCustomAudienceChannel => ResourceManager.GetString("FailedRetrieveAuthenticationFacebookCustomAudienceChannel", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Failed to retrieve authentication Facebook marketing channel.
            /// </summary>
            public static global::System.String FailedRetrieveAuthenticationFacebookMarketingChannel => ResourceManager.GetString("FailedRetrieveAuthenticationFacebookMarketingChannel", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Failed to assign ad account in offline event.
            /// </summary>
            public static global::System.String FailedToAssignAdAccountInOfflineEvent => ResourceManager.GetString("FailedToAssignAdAccountInOfflineEvent", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Failed to assign ad account in offline event.
            /// 
            ///{0}.
            /// </summary>
            public static global::System.String FailedToAssignAdAccountInOfflineEventWithMessage => ResourceManager.GetString("FailedToAssignAdAccountInOfflineEventWithMessage", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Failed to create a new Facebook audience channel object.
            /// </summary>
            public static global::System.String FailedToCreateANewFacebookAudienceChannelObject => ResourceManager.GetString("FailedToCreateANewFacebookAudienceChannelObject", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Failed to create a new Facebook call channel object.
            /// </summary>
            public static global::System.String FailedToCreateANewFacebookCallChannelObject => ResourceManager.GetString("FailedToCreateANewFacebookCallChannelObject", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Failed to create a new Facebook custom audience channel object.
            /// </summary>
            public static global::System.String FailedToCreateANewFacebookCustomAudienceChannelObject => ResourceManager.GetString("FailedToCreateANewFacebookCustomAudienceChannelObject", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Failed to create a new Facebook marketing call channel object.
            /// </summary>
            public static global::System.String FailedToCreateANewFacebookMarketingCallChannelObject => ResourceManager.GetString("FailedToCreateANewFacebookMarketingCallChannelObject", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Failed to create a new Facebook offline event channel object.
            /// </summary>
            public static global::System.String FailedToCreateANewFacebookOfflineEventChannelObject => ResourceManager.GetString("FailedToCreateANewFacebookOfflineEventChannelObject", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Failed to create Facebook lookalike audience  (&apos;{0}&apos;), with error: {1}.
            /// </summary>
            public static global::System.String FailedToCreateFacebookLookalikeAudience0WithError => ResourceManager.GetString("FailedToCreateFacebookLookalikeAudience0WithError", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Failed to delete file {0}.
            /// </summary>
            public static global::System.String FailedToDeleteFile => ResourceManager.GetString("FailedToDeleteFile", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Failed to get data from facebook.com.
            /// </summary>
            public static global::System.String FailedToGetDataFromFacebookCom => ResourceManager.GetString("FailedToGetDataFromFacebookCom", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Failed to get list of custom audience.
            /// </summary>
            public static global::System.String FailedToGetListOfCustomAudience => ResourceManager.GetString("FailedToGetListOfCustomAudience", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Failed to get list of offline events.
            /// </summary>
            public static global::System.String FailedToGetListOfOfflineEvents => ResourceManager.GetString("FailedToGetListOfOfflineEvents", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Failed to initialize the Facebook marketing offer designer.
            /// </summary>
            public static global::System.String FailedToInitializeTheFacebookMarketingOfferDesigner => ResourceManager.GetString("FailedToInitializeTheFacebookMarketingOfferDesigner", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Failed to retrieve the authentication URL.
            /// </summary>
            public static global::System.String FailedToRetrieveTheAuthenticationURL => ResourceManager.GetString("FailedToRetrieveTheAuthenticationURL", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Failed to retrieve the authentication URL for the Facebook offline event channel.
            /// </summary>
            public static global::System.String FailedToRetrieveTheAuthenticationURLForTheFacebookOfflineEventChannel => ResourceManager.GetString("FailedToRetrieveTheAuthenticationURLForTheFacebookOfflineEventChannel", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Failed to retrieve template with image &apos;{0}&apos;.
            /// </summary>
            public static global::System.String ImageNotFound => ResourceManager.GetString("ImageNotFound", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Invalid campaign objective.
            /// </summary>
            public static global::System.String InvalidCampaignObjective => ResourceManager.GetString("InvalidCampaignObjective", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Failed to build audience users, facebook channel was invalid.
            /// </summary>
            public static global::System.String InvalidChannelFailedToBuildAudienceUsers => ResourceManager.GetString("InvalidChannelFailedToBuildAudienceUsers", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Invalid offline operation type.
            /// </summary>
            public static global::System.String InvalidOfflineOperationType => ResourceManager.GetString("InvalidOfflineOperationType", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Invalid verification URL.
            /// </summary>
            public static global::System.String InvalidVerificationURL => ResourceManager.GetString("InvalidVerificationURL", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Offer content ID is missing.
            /// </summary>
            public static global::System.String OfferContentIDIsMissing => ResourceManager.GetString("OfferContentIDIsMissing", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Channel must be configured with a web publish site.
            /// </summary>
            public static global::System.String PublishLocationTypeNotSupported => ResourceManager.GetString("PublishLocationTypeNotSupported", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Received Facebook error with error code {0}, subcode {1}, and trace ID {2}.
            /// </summary>
            public static global::System.String ReceivedFacebookErrorWithErrorCodeSubcodeAndTraceID => ResourceManager.GetString("ReceivedFacebookErrorWithErrorCodeSubcodeAndTraceID", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Received Facebook Marketing error with error code {0}, subcode {1}, and trace ID {2}.
            /// </summary>
            public static global::System.String ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID => ResourceManager.GetString("ReceivedFacebookMarketingErrorWithErrorCodeSubcodeAndTraceID", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Selected ad account must be part of a business.
            /// </summary>
            public static global::System.String SelectedAdAccountMustBePartOfABusiness => ResourceManager.GetString("SelectedAdAccountMustBePartOfABusiness", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Target must be visibility.
            /// </summary>
            public static global::System.String TargetMustBeVisibility => ResourceManager.GetString("TargetMustBeVisibility", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to The provided lookalike name, {0}, already exists.
            /// </summary>
            public static global::System.String TheProvidedLookalikeName0AlreadyExists => ResourceManager.GetString("TheProvidedLookalikeName0AlreadyExists", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Unable to create export directory.
            /// </summary>
            public static global::System.String UnableToCreateExportDirectory => ResourceManager.GetString("UnableToCreateExportDirectory", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Unable to determine the export directory.
            /// </summary>
            public static global::System.String UnableToDetermineTheExportDirectory => ResourceManager.GetString("UnableToDetermineTheExportDirectory", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Unable to get offline event details.
            /// </summary>
            public static global::System.String UnableToGetOfflineEventDetails => ResourceManager.GetString("UnableToGetOfflineEventDetails", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Uploading could executed, information about custom audience file {0} does exists..
            /// </summary>
            public static global::System.String UploadingCouldExecutedInformationAboutCustomAudienceFile0DoesExists => ResourceManager.GetString("UploadingCouldExecutedInformationAboutCustomAudienceFile0DoesExists", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Uploading could executed, outgoing list path {0} does exists..
            /// </summary>
            public static global::System.String UploadingCouldExecutedOutgoingListPath0DoesExists => ResourceManager.GetString("UploadingCouldExecutedOutgoingListPath0DoesExists", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Uploading could not be executed, information about the offline event ID in file {0} does not exists, uploading will be terminated..
            /// </summary>
            public static global::System.String UploadingCouldNotBeExecutedInformationAboutTheOfflineEventIDInFile0DoesNotExistsUploadingWillBeTerminated => ResourceManager.GetString("UploadingCouldNotBeExecutedInformationAboutTheOfflineEventIDInFile0DoesNotExistsUploadingWillBeTerminated", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Upload queue root folder cannot be retrieved.
            /// </summary>
            public static global::System.String UploadQueueRootFolderCannotBeRetrieved => ResourceManager.GetString("UploadQueueRootFolderCannotBeRetrieved", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Value must be of type CustomAudienceMode and parameter is string.
            /// </summary>
            public static global::System.String ValueMustBeOfTypeCustomAudienceModeAndParameterIsString => ResourceManager.GetString("ValueMustBeOfTypeCustomAudienceModeAndParameterIsString", resourceCulture);

            /// <summary>
            ///  Looks up a localized string similar to Video failed to upload..
            /// </summary>
            public static global::System.String VideoFailedToUpload => ResourceManager.GetString("VideoFailedToUpload", resourceCulture);
        }
    }
}
#pragma warning restore CS8981
