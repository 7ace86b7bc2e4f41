/*
 * Builds the exceptions raised by the JourneyDesigner area of the client, each tagged with an
 * error code and with the resource file, group and key that name its text. Callers are meant to go
 * through the static factory methods. A factory passes the localized message from the
 * PelneRexExceptions.JourneyDesigner resources to a constructor and overrides the default code and
 * key. It copies the invariant-culture text into InvariantMessage when the resource culture is not
 * invariant, then returns the exception after AddMetadata. The constructors alone give the generic
 * code ending in 0000000 with the DynamicMessage key.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Every constructor writes the same four properties, so an instance built directly rather than
    /// through a factory is always tagged as the generic Client-JourneyDesigner-0000000 error.
    /// </summary>
    public class JourneyDesignerPelneRexException : PelneRexException
    {
        public JourneyDesignerPelneRexException()
            : base()
        {
            ResourceFileName = "JourneyDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            // The code joins group, resource file and number with hyphens, the same three parts
            // that the ExceptionDisplay attributes below also list separately.
            this.ExceptionCode = "Client-JourneyDesigner-0000000";
        }
        public JourneyDesignerPelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "JourneyDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-JourneyDesigner-0000000";
        }
        public JourneyDesignerPelneRexException(string message, System.Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "JourneyDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-JourneyDesigner-0000000";
        }

        /// <summary>
        /// The attribute arguments repeat the full code, its number part, the group, the resource
        /// file, the factory method name and the type name. Nothing here ties them to the values
        /// the method assigns, so they must be kept in step by hand.
        /// </summary>
        [ExceptionDisplay("Client-JourneyDesigner-0000000", "0000000", "Client", "JourneyDesigner", "WithMessage", "JourneyDesignerPelneRexException")]
        public static JourneyDesignerPelneRexException WithMessage(string message)
        {
            return new JourneyDesignerPelneRexException(message).AddMetadata();
        }
        /// <summary>
        /// This overload has no ExceptionDisplay attribute of its own. It still yields the 0000000
        /// code and DynamicMessage key, with the caller's exception passed on as the inner
        /// argument.
        /// </summary>
        public static JourneyDesignerPelneRexException WithMessage(string message, Exception exception)
        {
            return new JourneyDesignerPelneRexException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Client-JourneyDesigner-DEBAA419", "DEBAA419", "Client", "JourneyDesigner", "FailedToApplyEngagementActivityInformationToPanel", "JourneyDesignerPelneRexException")]
        public static JourneyDesignerPelneRexException FailedToApplyEngagementActivityInformationToPanel(Exception exception)
        {
            // The object initializer runs after the constructor body, so its values replace the
            // defaults: ResourceKey goes from DynamicMessage to
            // FailedToApplyEngagementActivityInformationToPanel, and the code from 0000000 to
            // DEBAA419. ResourceFileName and ResourceGroupName are written again with the same
            // values.
            var result = new JourneyDesignerPelneRexException(PelneRexExceptions.JourneyDesigner.FailedToApplyEngagementActivityInformationToPanel, exception) { ExceptionCode = "Client-JourneyDesigner-DEBAA419", ResourceKey = "FailedToApplyEngagementActivityInformationToPanel", ResourceFileName = "JourneyDesigner", ResourceGroupName = "Client" };
            // The message above was read through the resource class in its current culture.
            // InvariantMessage is filled only when that culture is not invariant, which keeps a
            // neutral-language copy beside a translated message.
            if (!PelneRexExceptions.JourneyDesigner.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture returns the resource file's neutral
                // entry. It returns null if the key is missing, so a renamed resource leaves
                // InvariantMessage empty without any error.
                result.InvariantMessage = PelneRexExceptions.JourneyDesigner.ResourceManager.GetString("FailedToApplyEngagementActivityInformationToPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after InvariantMessage has been decided, and its result is
            // what the factory returns.
            return result.AddMetadata();
        }

        /// <summary>
        /// Same steps as the factory above, with code 9B366935. The key name appears three times
        /// (resource property, ResourceKey, GetString argument), and all three must change together
        /// if the resource is renamed.
        /// </summary>
        [ExceptionDisplay("Client-JourneyDesigner-9B366935", "9B366935", "Client", "JourneyDesigner", "FailedToApplySearchResultsToPanel", "JourneyDesignerPelneRexException")]
        public static JourneyDesignerPelneRexException FailedToApplySearchResultsToPanel(Exception exception)
        {
            var result = new JourneyDesignerPelneRexException(PelneRexExceptions.JourneyDesigner.FailedToApplySearchResultsToPanel, exception) { ExceptionCode = "Client-JourneyDesigner-9B366935", ResourceKey = "FailedToApplySearchResultsToPanel", ResourceFileName = "JourneyDesigner", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.JourneyDesigner.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.JourneyDesigner.ResourceManager.GetString("FailedToApplySearchResultsToPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Same pattern with code EF3BB69D; the caller's exception is handed to the two-argument
        /// constructor as the inner argument.
        /// </summary>
        [ExceptionDisplay("Client-JourneyDesigner-EF3BB69D", "EF3BB69D", "Client", "JourneyDesigner", "FailedToApplyStatusUpdatesToEngagementActivitiesWithinGroup", "JourneyDesignerPelneRexException")]
        public static JourneyDesignerPelneRexException FailedToApplyStatusUpdatesToEngagementActivitiesWithinGroup(Exception exception)
        {
            var result = new JourneyDesignerPelneRexException(PelneRexExceptions.JourneyDesigner.FailedToApplyStatusUpdatesToEngagementActivitiesWithinGroup, exception) { ExceptionCode = "Client-JourneyDesigner-EF3BB69D", ResourceKey = "FailedToApplyStatusUpdatesToEngagementActivitiesWithinGroup", ResourceFileName = "JourneyDesigner", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.JourneyDesigner.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.JourneyDesigner.ResourceManager.GetString("FailedToApplyStatusUpdatesToEngagementActivitiesWithinGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Same pattern with code 7B3FEF89 and the longest key in this type, spelled identically in
        /// the attribute, the initializer and the lookup.
        /// </summary>
        [ExceptionDisplay("Client-JourneyDesigner-7B3FEF89", "7B3FEF89", "Client", "JourneyDesigner", "FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup", "JourneyDesignerPelneRexException")]
        public static JourneyDesignerPelneRexException FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup(Exception exception)
        {
            var result = new JourneyDesignerPelneRexException(PelneRexExceptions.JourneyDesigner.FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup, exception) { ExceptionCode = "Client-JourneyDesigner-7B3FEF89", ResourceKey = "FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup", ResourceFileName = "JourneyDesigner", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.JourneyDesigner.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.JourneyDesigner.ResourceManager.GetString("FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Same pattern with code 483B47DA, the last JourneyDesigner failure defined here.
        /// </summary>
        [ExceptionDisplay("Client-JourneyDesigner-483B47DA", "483B47DA", "Client", "JourneyDesigner", "FailedToUpdateStatusForEngagementGroup", "JourneyDesignerPelneRexException")]
        public static JourneyDesignerPelneRexException FailedToUpdateStatusForEngagementGroup(Exception exception)
        {
            var result = new JourneyDesignerPelneRexException(PelneRexExceptions.JourneyDesigner.FailedToUpdateStatusForEngagementGroup, exception) { ExceptionCode = "Client-JourneyDesigner-483B47DA", ResourceKey = "FailedToUpdateStatusForEngagementGroup", ResourceFileName = "JourneyDesigner", ResourceGroupName = "Client" };
            if (!PelneRexExceptions.JourneyDesigner.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.JourneyDesigner.ResourceManager.GetString("FailedToUpdateStatusForEngagementGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

    }
}
