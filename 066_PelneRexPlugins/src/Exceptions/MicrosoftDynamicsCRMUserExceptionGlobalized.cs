/*
 * Adds Microsoft Dynamics CRM factories for specific resource-backed messages, covering campaign
 * status retrieval, data field retrieval, synchronization, campaign status selection, offer
 * channels and table assets. Factories that take a System.Exception use the two-argument
 * constructor, so the caught failure becomes InnerException, and those that take arg0 format it
 * into both the localized and the invariant template. Every factory then replaces the generic code
 * and key, records the invariant text when the resource culture is not invariant, and returns the
 * instance from AddMetadata.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public partial class MicrosoftDynamicsCRMUserException
    {
        /// <summary>
        /// The exception comes first and arg0 second; the exception becomes the cause and arg0
        /// fills the template's placeholder.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-7465169", "7465169", "Plugins", "MicrosoftDynamicsCRM", "CampaignStatusesWereNotRetrievedSuccessfullyDueToFollowingReason", "MicrosoftDynamicsCRMUserException")]
        public static MicrosoftDynamicsCRMUserException CampaignStatusesWereNotRetrievedSuccessfullyDueToFollowingReason(System.Exception exception, object arg0)
        {
            
            // The reason is formatted with the current culture, because String.Format is called
            // without a format provider; a null arg0 leaves the placeholder empty.
            var message = global::System.String.Format(Globalization.UserExceptions.MicrosoftDynamicsCRM.CampaignStatusesWereNotRetrievedSuccessfullyDueToFollowingReason, arg0);
            // The two-argument constructor keeps the failure as InnerException; the code and key
            // it writes are replaced on the next lines.
            var e = new MicrosoftDynamicsCRMUserException(message, exception);
            e.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-7465169";
            e.ResourceKey = "CampaignStatusesWereNotRetrievedSuccessfullyDueToFollowingReason";
            e.ResourceFileName = "MicrosoftDynamicsCRM";
            e.ResourceGroupName = "Plugins";
            // Skipped under an invariant resource culture, where the message above already holds
            // the invariant text.
            if (!Globalization.UserExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                // arg0 is formatted a second time into the invariant template; if GetString
                // returns null for this key, String.Format throws ArgumentNullException.
                e.InvariantMessage = global::System.String.Format(Globalization.UserExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("CampaignStatusesWereNotRetrievedSuccessfullyDueToFollowingReason", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<MicrosoftDynamicsCRMUserException>();
        }

        /// <summary>
        /// Unlike the variant above it takes no arg0, so the message has no reason in it and the
        /// detail lives only in the inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-64BDC7B", "64BDC7B", "Plugins", "MicrosoftDynamicsCRM", "CampaignStatusesWereNotRetrievedSuccessfullyPleaseSeeErrorLogForMoreDetailsOfError", "MicrosoftDynamicsCRMUserException")]
        public static MicrosoftDynamicsCRMUserException CampaignStatusesWereNotRetrievedSuccessfullyPleaseSeeErrorLogForMoreDetailsOfError(System.Exception exception)
        {
            // Used without String.Format, so braces in this resource text appear literally.
            var message = Globalization.UserExceptions.MicrosoftDynamicsCRM.CampaignStatusesWereNotRetrievedSuccessfullyPleaseSeeErrorLogForMoreDetailsOfError;
            var e = new MicrosoftDynamicsCRMUserException(message, exception);
            e.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-64BDC7B";
            e.ResourceKey = "CampaignStatusesWereNotRetrievedSuccessfullyPleaseSeeErrorLogForMoreDetailsOfError";
            e.ResourceFileName = "MicrosoftDynamicsCRM";
            e.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("CampaignStatusesWereNotRetrievedSuccessfullyPleaseSeeErrorLogForMoreDetailsOfError", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<MicrosoftDynamicsCRMUserException>();
        }

        /// <summary>
        /// Built the same way as the campaign status variant with a reason: the caught exception
        /// becomes the cause and arg0 is formatted into both templates.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-EEB971E0", "EEB971E0", "Plugins", "MicrosoftDynamicsCRM", "DataFieldsWereNotSuccessfullyRetrievedDueToFollowingReason", "MicrosoftDynamicsCRMUserException")]
        public static MicrosoftDynamicsCRMUserException DataFieldsWereNotSuccessfullyRetrievedDueToFollowingReason(System.Exception exception, object arg0)
        {
            
            // A template lacking the {0} placeholder would simply drop arg0; one with a higher
            // index than {0} makes String.Format throw FormatException.
            var message = global::System.String.Format(Globalization.UserExceptions.MicrosoftDynamicsCRM.DataFieldsWereNotSuccessfullyRetrievedDueToFollowingReason, arg0);
            var e = new MicrosoftDynamicsCRMUserException(message, exception);
            e.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-EEB971E0";
            e.ResourceKey = "DataFieldsWereNotSuccessfullyRetrievedDueToFollowingReason";
            e.ResourceFileName = "MicrosoftDynamicsCRM";
            e.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = global::System.String.Format(Globalization.UserExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("DataFieldsWereNotSuccessfullyRetrievedDueToFollowingReason", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<MicrosoftDynamicsCRMUserException>();
        }

        /// <summary>
        /// Pairs with the variant above; choose this one when there is no reason text to show,
        /// because only the exception is taken.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-475EBF44", "475EBF44", "Plugins", "MicrosoftDynamicsCRM", "DataFieldsWereNotSuccessfullyRetrievedPleaseSeeErrorLogForMoreDetailsOfError", "MicrosoftDynamicsCRMUserException")]
        public static MicrosoftDynamicsCRMUserException DataFieldsWereNotSuccessfullyRetrievedPleaseSeeErrorLogForMoreDetailsOfError(System.Exception exception)
        {
            var message = Globalization.UserExceptions.MicrosoftDynamicsCRM.DataFieldsWereNotSuccessfullyRetrievedPleaseSeeErrorLogForMoreDetailsOfError;
            var e = new MicrosoftDynamicsCRMUserException(message, exception);
            e.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-475EBF44";
            e.ResourceKey = "DataFieldsWereNotSuccessfullyRetrievedPleaseSeeErrorLogForMoreDetailsOfError";
            e.ResourceFileName = "MicrosoftDynamicsCRM";
            e.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("DataFieldsWereNotSuccessfullyRetrievedPleaseSeeErrorLogForMoreDetailsOfError", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<MicrosoftDynamicsCRMUserException>();
        }

        /// <summary>
        /// Neither an argument nor an inner exception is taken, so this uses the one-argument
        /// constructor.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-13BBCA58", "13BBCA58", "Plugins", "MicrosoftDynamicsCRM", "NoSelectedCampaignStatus", "MicrosoftDynamicsCRMUserException")]
        public static MicrosoftDynamicsCRMUserException NoSelectedCampaignStatus()
        {
            // Read from the resource class's property, so the text follows that class's Culture
            // setting.
            var message = Globalization.UserExceptions.MicrosoftDynamicsCRM.NoSelectedCampaignStatus;
            var e = new MicrosoftDynamicsCRMUserException(message);
            e.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-13BBCA58";
            e.ResourceKey = "NoSelectedCampaignStatus";
            e.ResourceFileName = "MicrosoftDynamicsCRM";
            e.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("NoSelectedCampaignStatus", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<MicrosoftDynamicsCRMUserException>();
        }

        /// <summary>
        /// The attribute's short code 61081627 is the last hyphen-separated part of the
        /// ExceptionCode set below; keep them in step.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-61081627", "61081627", "Plugins", "MicrosoftDynamicsCRM", "SelectedChannelForThisOfferIsEitherInvalidOrDeleted", "MicrosoftDynamicsCRMUserException")]
        public static MicrosoftDynamicsCRMUserException SelectedChannelForThisOfferIsEitherInvalidOrDeleted()
        {
            var message = Globalization.UserExceptions.MicrosoftDynamicsCRM.SelectedChannelForThisOfferIsEitherInvalidOrDeleted;
            var e = new MicrosoftDynamicsCRMUserException(message);
            e.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-61081627";
            e.ResourceKey = "SelectedChannelForThisOfferIsEitherInvalidOrDeleted";
            e.ResourceFileName = "MicrosoftDynamicsCRM";
            e.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.UserExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("SelectedChannelForThisOfferIsEitherInvalidOrDeleted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<MicrosoftDynamicsCRMUserException>();
        }

        /// <summary>
        /// Follows the same exception-then-arg0 order as the other reason variants, so a call must
        /// pass the caught exception before the reason.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-88BC1334", "88BC1334", "Plugins", "MicrosoftDynamicsCRM", "SynchronizingWithMicrosoftDynamicsCRMHasFailedDueToFollowingReason", "MicrosoftDynamicsCRMUserException")]
        public static MicrosoftDynamicsCRMUserException SynchronizingWithMicrosoftDynamicsCRMHasFailedDueToFollowingReason(System.Exception exception, object arg0)
        {
            
            // The reason is inserted here for the localized message and again below for the
            // invariant one.
            var message = global::System.String.Format(Globalization.UserExceptions.MicrosoftDynamicsCRM.SynchronizingWithMicrosoftDynamicsCRMHasFailedDueToFollowingReason, arg0);
            var e = new MicrosoftDynamicsCRMUserException(message, exception);
            e.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-88BC1334";
            e.ResourceKey = "SynchronizingWithMicrosoftDynamicsCRMHasFailedDueToFollowingReason";
            e.ResourceFileName = "MicrosoftDynamicsCRM";
            e.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                // Assigned only when the resource culture is not invariant, so the localized and
                // invariant messages then carry the same arg0 value.
                e.InvariantMessage = global::System.String.Format(Globalization.UserExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("SynchronizingWithMicrosoftDynamicsCRMHasFailedDueToFollowingReason", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<MicrosoftDynamicsCRMUserException>();
        }

        /// <summary>
        /// The resource key keeps the method's exact spelling, TableAssetSAre, and GetString below
        /// must use the same key.
        /// </summary>
        [ExceptionDisplay("Plugins-MicrosoftDynamicsCRM-660D7B1D", "660D7B1D", "Plugins", "MicrosoftDynamicsCRM", "TableAssetSAreNotSupportedForMicrosoftDynamicsCRMOffer", "MicrosoftDynamicsCRMUserException")]
        public static MicrosoftDynamicsCRMUserException TableAssetSAreNotSupportedForMicrosoftDynamicsCRMOffer()
        {
            // The localized text is used as it is, because this message takes no argument.
            var message = Globalization.UserExceptions.MicrosoftDynamicsCRM.TableAssetSAreNotSupportedForMicrosoftDynamicsCRMOffer;
            var e = new MicrosoftDynamicsCRMUserException(message);
            e.ExceptionCode = "Plugins-MicrosoftDynamicsCRM-660D7B1D";
            e.ResourceKey = "TableAssetSAreNotSupportedForMicrosoftDynamicsCRMOffer";
            e.ResourceFileName = "MicrosoftDynamicsCRM";
            e.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.MicrosoftDynamicsCRM.Culture.IsInvariantUICulture())
            {
                // The invariant lookup uses the same key string as the ResourceKey assigned above.
                e.InvariantMessage = Globalization.UserExceptions.MicrosoftDynamicsCRM.ResourceManager.GetString("TableAssetSAreNotSupportedForMicrosoftDynamicsCRMOffer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<MicrosoftDynamicsCRMUserException>();
        }
    }
}
