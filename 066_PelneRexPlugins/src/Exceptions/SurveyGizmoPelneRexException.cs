/*
 * The exception type for the SurveyGizmo plugin. The constructors set default resource fields and
 * code Plugins-SurveyGizmo-0000000, and the two WithMessage factories keep those for
 * caller-supplied text. Each catalogued factory takes no format arguments: it reads a fixed text
 * from the SurveyGizmo resource class and overwrites the code and key in an initializer. When the
 * resource culture fails the invariant check, it also stores an invariant-culture copy, then
 * returns the AddMetadata result. FailedToRetrieveSurveyLinks is the only catalogued factory that
 * wraps an inner exception.
 */
namespace PelneRex.Plugins.Exceptions
{
    using global::PelneRex.Plugins.Exceptions.Globalization;
    using global::PelneRex.Shared;
    using global::PelneRex.Shared.Exceptions;
    using global::System;

    public class SurveyGizmoPelneRexException : PelneRexException
    {
        public SurveyGizmoPelneRexException()
        {
            // An initializer in a factory runs after this body, so these values apply only where
            // no factory replaces them.
            ResourceFileName = "SurveyGizmo";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SurveyGizmo-0000000";
        }

        public SurveyGizmoPelneRexException(
            string message) : base(message)
        {
            ResourceFileName = "SurveyGizmo";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SurveyGizmo-0000000";
        }

        public SurveyGizmoPelneRexException(
            string message,
            Exception inner) : base(message, inner)
        {
            ResourceFileName = "SurveyGizmo";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SurveyGizmo-0000000";
        }
        [ExceptionDisplay("Plugins-SurveyGizmo-0000000", "0000000", "Plugins", "SurveyGizmo", "WithMessage", "SurveyGizmoPelneRexException")]
        public static SurveyGizmoPelneRexException WithMessage(
            string message)
        {
            // The text is taken as given with no resource lookup, so ResourceKey remains
            // "DynamicMessage" and no invariant copy is made here.
            return new SurveyGizmoPelneRexException(message).AddMetadata();
        }


        public static SurveyGizmoPelneRexException WithMessage(
            string message,
            Exception exception)
        {
            // The exception argument becomes the inner exception through the base constructor, and
            // the code stays Plugins-SurveyGizmo-0000000.
            return new SurveyGizmoPelneRexException(message, exception).AddMetadata();
        }
        [ExceptionDisplay("Plugins-SurveyGizmo-1B3AC6FE", "1B3AC6FE", "Plugins", "SurveyGizmo", "AccountWasNotAbleToRetrieve", "SurveyGizmoPelneRexException")]
        public static SurveyGizmoPelneRexException AccountWasNotAbleToRetrieve()
        {
            // The text is read through the short PelneRexExceptions name, which resolves through
            // the Globalization using directive.
            string message = PelneRexExceptions.SurveyGizmo.AccountWasNotAbleToRetrieve;
            // ExceptionCode becomes Plugins-SurveyGizmo-1B3AC6FE, the same code as in the
            // attribute above. ResourceKey repeats the name used for the property and for the
            // GetString lookup, so these names have to match.
            var ex = new SurveyGizmoPelneRexException(message) { ExceptionCode = "Plugins-SurveyGizmo-1B3AC6FE", ResourceKey = "AccountWasNotAbleToRetrieve", ResourceFileName = "SurveyGizmo", ResourceGroupName = "Plugins" };
            // The second lookup happens only when the resource culture fails this check. If it
            // passes, InvariantMessage is left as the base type sets it.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SurveyGizmo.Culture))
            {
                // There are no format arguments, so the invariant text is stored as GetString
                // returns it.
                ex.InvariantMessage = PelneRexExceptions.SurveyGizmo.ResourceManager.GetString("AccountWasNotAbleToRetrieve", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        [ExceptionDisplay("Plugins-SurveyGizmo-90AFDBC4", "90AFDBC4", "Plugins", "SurveyGizmo", "AlchemerChannelInstanceNotFound", "SurveyGizmoPelneRexException")]
        public static SurveyGizmoPelneRexException AlchemerChannelInstanceNotFound()
        {
            // This follows the same steps as AccountWasNotAbleToRetrieve, with only the key and
            // code changed.
            string message = PelneRexExceptions.SurveyGizmo.AlchemerChannelInstanceNotFound;
            var ex = new SurveyGizmoPelneRexException(message) { ExceptionCode = "Plugins-SurveyGizmo-90AFDBC4", ResourceKey = "AlchemerChannelInstanceNotFound", ResourceFileName = "SurveyGizmo", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SurveyGizmo.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.SurveyGizmo.ResourceManager.GetString("AlchemerChannelInstanceNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        [ExceptionDisplay("Plugins-SurveyGizmo-EAD634A5", "EAD634A5", "Plugins", "SurveyGizmo", "EndpointUrlIsNotSupported", "SurveyGizmoPelneRexException")]
        public static SurveyGizmoPelneRexException EndpointUrlIsNotSupported()
        {
            // The text is fixed, with no placeholders filled in, so no string.Format call appears
            // in this factory or its invariant lookup.
            string message = PelneRexExceptions.SurveyGizmo.EndpointUrlIsNotSupported;
            var ex = new SurveyGizmoPelneRexException(message) { ExceptionCode = "Plugins-SurveyGizmo-EAD634A5", ResourceKey = "EndpointUrlIsNotSupported", ResourceFileName = "SurveyGizmo", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SurveyGizmo.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.SurveyGizmo.ResourceManager.GetString("EndpointUrlIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        [ExceptionDisplay("Plugins-SurveyGizmo-D5E96553", "D5E96553", "Plugins", "SurveyGizmo", "FailedToRetrieveSurveyLinks", "SurveyGizmoPelneRexException")]
        public static SurveyGizmoPelneRexException FailedToRetrieveSurveyLinks(System.Exception exception)
        {
            // The message comes only from the resource text. Details of the failure are kept in
            // the wrapped exception, not in the text.
            string message = PelneRexExceptions.SurveyGizmo.FailedToRetrieveSurveyLinks;
            // This is the only catalogued factory here that uses the two-argument constructor, so
            // the caught exception becomes InnerException while the code and key are replaced.
            var ex = new SurveyGizmoPelneRexException(message, exception) { ExceptionCode = "Plugins-SurveyGizmo-D5E96553", ResourceKey = "FailedToRetrieveSurveyLinks", ResourceFileName = "SurveyGizmo", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SurveyGizmo.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.SurveyGizmo.ResourceManager.GetString("FailedToRetrieveSurveyLinks", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        [ExceptionDisplay("Plugins-SurveyGizmo-7CFB798C", "7CFB798C", "Plugins", "SurveyGizmo", "NoSurveySubscriptionHasBeenConfigured", "SurveyGizmoPelneRexException")]
        public static SurveyGizmoPelneRexException NoSurveySubscriptionHasBeenConfigured()
        {
            // The code and key set below must match the attribute on this method, as in the other
            // factories.
            string message = PelneRexExceptions.SurveyGizmo.NoSurveySubscriptionHasBeenConfigured;
            var ex = new SurveyGizmoPelneRexException(message) { ExceptionCode = "Plugins-SurveyGizmo-7CFB798C", ResourceKey = "NoSurveySubscriptionHasBeenConfigured", ResourceFileName = "SurveyGizmo", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SurveyGizmo.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.SurveyGizmo.ResourceManager.GetString("NoSurveySubscriptionHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        [ExceptionDisplay("Plugins-SurveyGizmo-E81828D", "E81828D", "Plugins", "SurveyGizmo", "SurveyGizmoChannelInstanceNotFound", "SurveyGizmoPelneRexException")]
        public static SurveyGizmoPelneRexException SurveyGizmoChannelInstanceNotFound()
        {
            string message = PelneRexExceptions.SurveyGizmo.SurveyGizmoChannelInstanceNotFound;
            // This code string is copied verbatim from the attribute above, and the two must stay
            // identical.
            var ex = new SurveyGizmoPelneRexException(message) { ExceptionCode = "Plugins-SurveyGizmo-E81828D", ResourceKey = "SurveyGizmoChannelInstanceNotFound", ResourceFileName = "SurveyGizmo", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SurveyGizmo.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.SurveyGizmo.ResourceManager.GetString("SurveyGizmoChannelInstanceNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
        [ExceptionDisplay("Plugins-SurveyGizmo-7D40E0FA", "7D40E0FA", "Plugins", "SurveyGizmo", "SurveyGizmoChannelNotFound", "SurveyGizmoPelneRexException")]
        public static SurveyGizmoPelneRexException SurveyGizmoChannelNotFound()
        {
            // The same read, initialize, optional invariant lookup and AddMetadata sequence
            // applies here.
            string message = PelneRexExceptions.SurveyGizmo.SurveyGizmoChannelNotFound;
            var ex = new SurveyGizmoPelneRexException(message) { ExceptionCode = "Plugins-SurveyGizmo-7D40E0FA", ResourceKey = "SurveyGizmoChannelNotFound", ResourceFileName = "SurveyGizmo", ResourceGroupName = "Plugins" };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SurveyGizmo.Culture))
            {
                ex.InvariantMessage = PelneRexExceptions.SurveyGizmo.ResourceManager.GetString("SurveyGizmoChannelNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned value is the result of AddMetadata, so that call has to yield this
            // exception type for the return to compile.
            return ex.AddMetadata();
        }
    }
}
