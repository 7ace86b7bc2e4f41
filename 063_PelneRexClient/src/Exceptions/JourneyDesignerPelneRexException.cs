/*
 * Builds exceptions for the JourneyDesigner area of the client. Each one is tagged with a resource
 * file, a group, a key and a code of the form Client-JourneyDesigner-XXXXXXXX. The three
 * constructors set generic defaults: the DynamicMessage key and a code ending in 0000000. The
 * WithMessage factories keep those defaults for caller-supplied text. The named factories instead
 * read localised text from the JourneyDesigner resource class, override the key and code, and
 * record the invariant-culture text when the resource culture is not invariant. Every factory
 * returns what AddMetadata gives back for the exception it built.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Extend <see cref="PelneRexException"/> for exceptions in the localised JourneyDesigner library.
    /// </summary>
    public class JourneyDesignerPelneRexException : PelneRexException
    {
        /// <summary>
        /// Sets the same four defaults as the other two constructors. The assignments are repeated
        /// in each, so a change to the file, group, key or default code must be made in all three.
        /// </summary>
        public JourneyDesignerPelneRexException()
        {
            ResourceFileName = "JourneyDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";

            ExceptionCode = "Client-JourneyDesigner-0000000";
        }

        /// <summary>
        /// Passes the caller's text to the base constructor and marks it with the DynamicMessage
        /// key, because this text does not come from a named resource entry.
        /// </summary>
        public JourneyDesignerPelneRexException(string message) : base(message)
        {
            ResourceFileName = "JourneyDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";

            ExceptionCode = "Client-JourneyDesigner-0000000";
        }

        /// <summary>
        /// Keeps the inner exception through the base constructor. Every named factory below except
        /// none builds on this overload and then overwrites the key and code in its object
        /// initializer.
        /// </summary>
        public JourneyDesignerPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "JourneyDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";

            ExceptionCode = "Client-JourneyDesigner-0000000";
        }

        #region Static Exception Properties

        /// <summary>
        /// The attribute's first argument repeats the exception code and its second is that code's
        /// suffix. Both must stay in step with the code the method actually produces, here the
        /// constructor default ending in 0000000.
        /// </summary>
        [ExceptionDisplay("Client-JourneyDesigner-0000000", "0000000", "Client", "JourneyDesigner", nameof(WithMessage), "JourneyDesignerPelneRexException")]
        static public JourneyDesignerPelneRexException WithMessage(string message)
        {
            return new JourneyDesignerPelneRexException(message)
                .AddMetadata();
        }

        /// <summary>
        /// Works like the one-argument overload but also carries the inner exception. The code and
        /// key stay at the constructor defaults.
        /// </summary>
        static public JourneyDesignerPelneRexException WithMessage(string message, Exception exception)
        {
            return new JourneyDesignerPelneRexException(message, exception)
                .AddMetadata();
        }

        [ExceptionDisplay("Client-JourneyDesigner-DEBAA419", "DEBAA419", "Client", "JourneyDesigner", nameof(FailedToApplyEngagementActivityInformationToPanel), "JourneyDesignerPelneRexException")]
        static public JourneyDesignerPelneRexException FailedToApplyEngagementActivityInformationToPanel(Exception exception)
        {
            // Reads the resource property, which gives the text for the culture the resource class
            // is set to use; this becomes Message.
            var msg = Globalization.PelneRexExceptions.JourneyDesigner.FailedToApplyEngagementActivityInformationToPanel;
            // The object initializer runs after the constructor body, so these values replace
            // DynamicMessage and the 0000000 code. The key is the method's name, which is also the
            // name of the resource entry the text came from.
            var exceptionToThrow = new JourneyDesignerPelneRexException(msg, exception)
            {
                ExceptionCode = "Client-JourneyDesigner-DEBAA419",
                ResourceKey = nameof(FailedToApplyEngagementActivityInformationToPanel),
                ResourceFileName = "JourneyDesigner",
                ResourceGroupName = "Client"
            };
            // The invariant text can only differ from msg when the resource culture is not
            // invariant, so InvariantMessage is filled just in that case. Otherwise it keeps
            // whatever the base class holds.
            if(!Globalization.PelneRexExceptions.JourneyDesigner.Culture.IsInvariantUICulture())
            {
                // GetString uses the invariant culture rather than Culture; the
                // nameof key must match the resource entry exactly or the lookup comes back empty.
                exceptionToThrow.InvariantMessage = Globalization.PelneRexExceptions.JourneyDesigner.ResourceManager.GetString(nameof(FailedToApplyEngagementActivityInformationToPanel), System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the result of AddMetadata rather than exceptionToThrow itself.
            return exceptionToThrow.AddMetadata();
        }

        [ExceptionDisplay("Client-JourneyDesigner-9B366935", "9B366935", "Client", "JourneyDesigner", nameof(FailedToApplySearchResultsToPanel), "JourneyDesignerPelneRexException")]
        static public JourneyDesignerPelneRexException FailedToApplySearchResultsToPanel(Exception exception)
        {
            // Follows the same steps as the previous factory, with key
            // FailedToApplySearchResultsToPanel and code Client-JourneyDesigner-9B366935. The
            // exception passed in becomes the inner exception.
            var msg = Globalization.PelneRexExceptions.JourneyDesigner.FailedToApplySearchResultsToPanel;
            var exceptionToThrow = new JourneyDesignerPelneRexException(msg, exception)
            {
                ExceptionCode = "Client-JourneyDesigner-9B366935",
                ResourceKey = nameof(FailedToApplySearchResultsToPanel),
                ResourceFileName = "JourneyDesigner",
                ResourceGroupName = "Client"
            };
            if(!Globalization.PelneRexExceptions.JourneyDesigner.Culture.IsInvariantUICulture())
            {
                exceptionToThrow.InvariantMessage = Globalization.PelneRexExceptions.JourneyDesigner.ResourceManager.GetString(nameof(FailedToApplySearchResultsToPanel), System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToThrow.AddMetadata();
        }

        [ExceptionDisplay("Client-JourneyDesigner-EF3BB69D", "EF3BB69D", "Client", "JourneyDesigner", nameof(FailedToApplyStatusUpdatesToEngagementActivitiesWithinGroup), "JourneyDesignerPelneRexException")]
        static public JourneyDesignerPelneRexException FailedToApplyStatusUpdatesToEngagementActivitiesWithinGroup(Exception exception)
        {
            // Follows the same steps with key
            // FailedToApplyStatusUpdatesToEngagementActivitiesWithinGroup. The resource property
            // and the GetString key below must name the same entry.
            var msg = Globalization.PelneRexExceptions.JourneyDesigner.FailedToApplyStatusUpdatesToEngagementActivitiesWithinGroup;
            var exceptionToThrow = new JourneyDesignerPelneRexException(msg, exception)
            {
                ExceptionCode = "Client-JourneyDesigner-EF3BB69D",
                ResourceKey = nameof(FailedToApplyStatusUpdatesToEngagementActivitiesWithinGroup),
                ResourceFileName = "JourneyDesigner",
                ResourceGroupName = "Client"
            };
            if(!Globalization.PelneRexExceptions.JourneyDesigner.Culture.IsInvariantUICulture())
            {
                exceptionToThrow.InvariantMessage = Globalization.PelneRexExceptions.JourneyDesigner.ResourceManager.GetString(nameof(FailedToApplyStatusUpdatesToEngagementActivitiesWithinGroup), System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToThrow.AddMetadata();
        }

        [ExceptionDisplay("Client-JourneyDesigner-7B3FEF89", "7B3FEF89", "Client", "JourneyDesigner", nameof(FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup), "JourneyDesignerPelneRexException")]
        static public JourneyDesignerPelneRexException FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup(Exception exception)
        {
            // Follows the same steps with code Client-JourneyDesigner-7B3FEF89. The attribute's
            // second argument, 7B3FEF89, is the part after the last hyphen.
            var msg = Globalization.PelneRexExceptions.JourneyDesigner.FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup;
            var exceptionToThrow = new JourneyDesignerPelneRexException(msg, exception)
            {
                ExceptionCode = "Client-JourneyDesigner-7B3FEF89",
                ResourceKey = nameof(FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup),
                ResourceFileName = "JourneyDesigner",
                ResourceGroupName = "Client"
            };
            if(!Globalization.PelneRexExceptions.JourneyDesigner.Culture.IsInvariantUICulture())
            {
                exceptionToThrow.InvariantMessage = Globalization.PelneRexExceptions.JourneyDesigner.ResourceManager.GetString(nameof(FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup), System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToThrow.AddMetadata();
        }

        [ExceptionDisplay("Client-JourneyDesigner-483B47DA", "483B47DA", "Client", "JourneyDesigner", nameof(FailedToUpdateStatusForEngagementGroup), "JourneyDesignerPelneRexException")]
        static public JourneyDesignerPelneRexException FailedToUpdateStatusForEngagementGroup(Exception exception)
        {
            // This is the last JourneyDesigner factory; its code is
            // Client-JourneyDesigner-483B47DA.
            var msg = Globalization.PelneRexExceptions.JourneyDesigner.FailedToUpdateStatusForEngagementGroup;
            var exceptionToThrow = new JourneyDesignerPelneRexException(msg, exception)
            {
                ExceptionCode = "Client-JourneyDesigner-483B47DA",
                ResourceKey = nameof(FailedToUpdateStatusForEngagementGroup),
                ResourceFileName = "JourneyDesigner",
                ResourceGroupName = "Client"
            };
            if(!Globalization.PelneRexExceptions.JourneyDesigner.Culture.IsInvariantUICulture())
            {
                exceptionToThrow.InvariantMessage = Globalization.PelneRexExceptions.JourneyDesigner.ResourceManager.GetString(nameof(FailedToUpdateStatusForEngagementGroup), System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionToThrow.AddMetadata();
        }

        #endregion
    }
}
