/*
 * Builds DesignerUserException instances that carry a message together with resource metadata:
 * file "Designer", group "Client", a resource key and an exception code of the form
 * Client-Designer-<suffix>. The three constructors set a catch-all key, DynamicMessage, and the
 * suffix 0000000. Each resource-backed static factory replaces the code and key through an object
 * initializer and reads its text from the Designer resource class in Designer.Culture. When that
 * culture is not the invariant one, it also stores an invariant-culture copy, and it finishes with
 * AddMetadata. The ExceptionDisplay attribute on a factory repeats that factory's code, suffix,
 * group, file, method name and type name, so the attribute and the body must be edited together.
 */
using PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// All state this class touches (ResourceFileName, ResourceGroupName, ResourceKey,
    /// ExceptionCode, InvariantMessage) is inherited from UserException. This class only assigns
    /// values to it, either in constructors or in object initializers inside the factories.
    /// </summary>
    public class DesignerUserException : UserException
    {
        /// <summary>
        /// Passes no message to the base, so only the metadata is set here. The four assignments
        /// give every instance the generic DynamicMessage key and the 0000000 code until a factory
        /// overrides them.
        /// </summary>
        public DesignerUserException()
        {
            this.ResourceFileName = "Designer";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Designer-0000000";
        }

        /// <summary>
        /// The assignments are repeated rather than shared. A C# constructor can chain either to
        /// base(...) or to this(...), not both, and this one needs base(message).
        /// </summary>
        public DesignerUserException(string message) : base(message)
        {
            this.ResourceFileName = "Designer";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Designer-0000000";
        }

        /// <summary>
        /// Forwards inner to base(message, inner) so the original failure stays attached. The
        /// metadata defaults are the same as in the other two constructors.
        /// </summary>
        public DesignerUserException(string message, System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Designer";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Designer-0000000";
        }

        /// <summary>
        /// Free-text factory: the caller's message is used as is, and the key and code stay at
        /// DynamicMessage and 0000000 from the constructor. No resource lookup is involved, so no
        /// InvariantMessage is produced.
        /// </summary>
        [ExceptionDisplay("Client-Designer-0000000", "0000000", "Client", "Designer", "WithMessage", "DesignerUserException")]
        public static DesignerUserException WithMessage(string message)
        {
            // AddMetadata is called with the concrete type argument, so its result is returned as
            // DesignerUserException with no cast. This only compiles because AddMetadata<T> yields
            // a DesignerUserException for this T.
            return new DesignerUserException(message).AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Same as the one-argument WithMessage, but the given exception becomes the inner
        /// exception through the two-argument constructor. The code remains
        /// Client-Designer-0000000.
        /// </summary>
        public static DesignerUserException WithMessage(string message, System.Exception exception)
        {
            return new DesignerUserException(message, exception).AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Template for every resource-backed factory below. Build the instance from the localized
        /// resource text, override code and key, add an invariant copy when needed, then call
        /// AddMetadata. This one takes no argument, so no inner exception is passed and the message
        /// comes only from the resource.
        /// </summary>
        [ExceptionDisplay("Client-Designer-E74B3EE3", "E74B3EE3", "Client", "Designer", "ConnectionBetweenTwoElementsCouldNotBeMade", "DesignerUserException")]
        public static DesignerUserException ConnectionBetweenTwoElementsCouldNotBeMade()
        {
            // Designer.ConnectionBetweenTwoElementsCouldNotBeMade is read in Designer.Culture. The
            // object initializer runs after the constructor, so its ExceptionCode and ResourceKey
            // replace the 0000000 and DynamicMessage defaults. The file and group values are
            // re-assigned to the same strings.
            var instance = new DesignerUserException(Designer.ConnectionBetweenTwoElementsCouldNotBeMade) { ExceptionCode = "Client-Designer-E74B3EE3", ResourceKey = "ConnectionBetweenTwoElementsCouldNotBeMade", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            // A second lookup is needed only when the active resource culture is not invariant. In
            // that case Message holds translated text, and InvariantMessage keeps a
            // language-neutral copy next to it. When the check reports invariant, Message already
            // is that text, so the block is skipped.
            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                // The key is a string literal that must equal the resource name.
                // ResourceManager.GetString returns null for an unknown name, so a typo here would
                // leave InvariantMessage null rather than fail.
                instance.InvariantMessage = Designer.ResourceManager.GetString("ConnectionBetweenTwoElementsCouldNotBeMade", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after code, key and InvariantMessage are assigned, so it
            // receives the instance in its final state.
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Same shape as the factory above, keyed to ConnectionBetweenTwoElementsIsNotValid with
        /// suffix CAE466F0. It also takes no argument, so only the resource text describes the
        /// failure and no inner exception is passed.
        /// </summary>
        [ExceptionDisplay("Client-Designer-CAE466F0", "CAE466F0", "Client", "Designer", "ConnectionBetweenTwoElementsIsNotValid", "DesignerUserException")]
        public static DesignerUserException ConnectionBetweenTwoElementsIsNotValid()
        {
            var instance = new DesignerUserException(Designer.ConnectionBetweenTwoElementsIsNotValid) { ExceptionCode = "Client-Designer-CAE466F0", ResourceKey = "ConnectionBetweenTwoElementsIsNotValid", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("ConnectionBetweenTwoElementsIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// First factory that wraps a cause. The exception argument flows through the two-argument
        /// constructor into base(message, inner), while the user-facing text comes from the
        /// FailedToAddDesignedElementUsingContentProvided resource. Code suffix B3599C88.
        /// </summary>
        [ExceptionDisplay("Client-Designer-B3599C88", "B3599C88", "Client", "Designer", "FailedToAddDesignedElementUsingContentProvided", "DesignerUserException")]
        public static DesignerUserException FailedToAddDesignedElementUsingContentProvided(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToAddDesignedElementUsingContentProvided, exception) { ExceptionCode = "Client-Designer-B3599C88", ResourceKey = "FailedToAddDesignedElementUsingContentProvided", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToAddDesignedElementUsingContentProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// The resource name FailedToBuildUpDesignerdiagramObjectFromCanvas appears four times: the
        /// Designer property, the ResourceKey value, the GetString literal and the attribute.
        /// Renaming the resource means changing all four, and the code CDC67200 appears in both the
        /// initializer and the attribute.
        /// </summary>
        [ExceptionDisplay("Client-Designer-CDC67200", "CDC67200", "Client", "Designer", "FailedToBuildUpDesignerdiagramObjectFromCanvas", "DesignerUserException")]
        public static DesignerUserException FailedToBuildUpDesignerdiagramObjectFromCanvas(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToBuildUpDesignerdiagramObjectFromCanvas, exception) { ExceptionCode = "Client-Designer-CDC67200", ResourceKey = "FailedToBuildUpDesignerdiagramObjectFromCanvas", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToBuildUpDesignerdiagramObjectFromCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under the FailedToCascadeAllElementsInDesigner text with code
        /// suffix 125A3560. The initializer values are fixed before the culture check, so
        /// InvariantMessage is added to an instance whose code and key are already final.
        /// </summary>
        [ExceptionDisplay("Client-Designer-125A3560", "125A3560", "Client", "Designer", "FailedToCascadeAllElementsInDesigner", "DesignerUserException")]
        public static DesignerUserException FailedToCascadeAllElementsInDesigner(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToCascadeAllElementsInDesigner, exception) { ExceptionCode = "Client-Designer-125A3560", ResourceKey = "FailedToCascadeAllElementsInDesigner", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToCascadeAllElementsInDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Example trace for FailedToClearCanvas (suffix E1B956D5). With Designer.Culture set to a
        /// non-invariant culture, Message gets that culture's text and InvariantMessage the neutral
        /// text. With the invariant culture, this method sets only Message.
        /// </summary>
        [ExceptionDisplay("Client-Designer-E1B956D5", "E1B956D5", "Client", "Designer", "FailedToClearCanvas", "DesignerUserException")]
        public static DesignerUserException FailedToClearCanvas(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToClearCanvas, exception) { ExceptionCode = "Client-Designer-E1B956D5", ResourceKey = "FailedToClearCanvas", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToClearCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception with the FailedToClearSelectedElementsOnCanvas text. The
        /// suffix 75D51442 is the second attribute argument and also the tail of both codes, the
        /// attribute's first argument and ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Client-Designer-75D51442", "75D51442", "Client", "Designer", "FailedToClearSelectedElementsOnCanvas", "DesignerUserException")]
        public static DesignerUserException FailedToClearSelectedElementsOnCanvas(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToClearSelectedElementsOnCanvas, exception) { ExceptionCode = "Client-Designer-75D51442", ResourceKey = "FailedToClearSelectedElementsOnCanvas", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToClearSelectedElementsOnCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToConstructDesignerconnection with suffix
        /// D061CD5E. The odd casing in the key is part of the resource name and must be kept
        /// exactly for the GetString lookup to match.
        /// </summary>
        [ExceptionDisplay("Client-Designer-D061CD5E", "D061CD5E", "Client", "Designer", "FailedToConstructDesignerconnection", "DesignerUserException")]
        public static DesignerUserException FailedToConstructDesignerconnection(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToConstructDesignerconnection, exception) { ExceptionCode = "Client-Designer-D061CD5E", ResourceKey = "FailedToConstructDesignerconnection", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToConstructDesignerconnection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under
        /// FailedToConstructDesignerconnectionWithParentAndChildProvided. The code string A20214C
        /// is used verbatim in both attribute and initializer, so any code-based matching has to
        /// use it exactly as written here.
        /// </summary>
        [ExceptionDisplay("Client-Designer-A20214C", "A20214C", "Client", "Designer", "FailedToConstructDesignerconnectionWithParentAndChildProvided", "DesignerUserException")]
        public static DesignerUserException FailedToConstructDesignerconnectionWithParentAndChildProvided(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToConstructDesignerconnectionWithParentAndChildProvided, exception) { ExceptionCode = "Client-Designer-A20214C", ResourceKey = "FailedToConstructDesignerconnectionWithParentAndChildProvided", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToConstructDesignerconnectionWithParentAndChildProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToCopyDesignerCanvasToClipboardAsImage with suffix
        /// A41F3600. The message text is chosen when this method runs, so a later change to
        /// Designer.Culture does not alter an instance already built.
        /// </summary>
        [ExceptionDisplay("Client-Designer-A41F3600", "A41F3600", "Client", "Designer", "FailedToCopyDesignerCanvasToClipboardAsImage", "DesignerUserException")]
        public static DesignerUserException FailedToCopyDesignerCanvasToClipboardAsImage(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToCopyDesignerCanvasToClipboardAsImage, exception) { ExceptionCode = "Client-Designer-A41F3600", ResourceKey = "FailedToCopyDesignerCanvasToClipboardAsImage", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToCopyDesignerCanvasToClipboardAsImage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToCopySelectedBlockToClipboard with suffix
        /// 29BBDE98. The method only builds and returns the instance; raising it is left to the
        /// caller.
        /// </summary>
        [ExceptionDisplay("Client-Designer-29BBDE98", "29BBDE98", "Client", "Designer", "FailedToCopySelectedBlockToClipboard", "DesignerUserException")]
        public static DesignerUserException FailedToCopySelectedBlockToClipboard(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToCopySelectedBlockToClipboard, exception) { ExceptionCode = "Client-Designer-29BBDE98", ResourceKey = "FailedToCopySelectedBlockToClipboard", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToCopySelectedBlockToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToDetermineIfObjectIsOnDesignerCanvasProvided with
        /// suffix 8CC32F5C. Like the other single-argument factories, it takes no formatting
        /// argument, so the resource text is used without String.Format.
        /// </summary>
        [ExceptionDisplay("Client-Designer-8CC32F5C", "8CC32F5C", "Client", "Designer", "FailedToDetermineIfObjectIsOnDesignerCanvasProvided", "DesignerUserException")]
        public static DesignerUserException FailedToDetermineIfObjectIsOnDesignerCanvasProvided(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToDetermineIfObjectIsOnDesignerCanvasProvided, exception) { ExceptionCode = "Client-Designer-8CC32F5C", ResourceKey = "FailedToDetermineIfObjectIsOnDesignerCanvasProvided", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToDetermineIfObjectIsOnDesignerCanvasProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToDetermineWhetherConnectionIsValid with suffix
        /// 526BB4B6. Unlike ConnectionBetweenTwoElementsIsNotValid and ThisConnectionIsNotValid,
        /// this variant requires a causing exception.
        /// </summary>
        [ExceptionDisplay("Client-Designer-526BB4B6", "526BB4B6", "Client", "Designer", "FailedToDetermineWhetherConnectionIsValid", "DesignerUserException")]
        public static DesignerUserException FailedToDetermineWhetherConnectionIsValid(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToDetermineWhetherConnectionIsValid, exception) { ExceptionCode = "Client-Designer-526BB4B6", ResourceKey = "FailedToDetermineWhetherConnectionIsValid", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToDetermineWhetherConnectionIsValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under
        /// FailedToDetermineWhetherThisElementIsConnectedToSinkElementProvided with suffix
        /// 3232BA74. The same long key string is repeated in the initializer and GetString, so both
        /// must be updated together.
        /// </summary>
        [ExceptionDisplay("Client-Designer-3232BA74", "3232BA74", "Client", "Designer", "FailedToDetermineWhetherThisElementIsConnectedToSinkElementProvided", "DesignerUserException")]
        public static DesignerUserException FailedToDetermineWhetherThisElementIsConnectedToSinkElementProvided(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToDetermineWhetherThisElementIsConnectedToSinkElementProvided, exception) { ExceptionCode = "Client-Designer-3232BA74", ResourceKey = "FailedToDetermineWhetherThisElementIsConnectedToSinkElementProvided", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToDetermineWhetherThisElementIsConnectedToSinkElementProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToFindDesignerCanvasForThisConnector with suffix
        /// 17EECC46. The resource group stays "Client" and the file "Designer", as in every factory
        /// of this class.
        /// </summary>
        [ExceptionDisplay("Client-Designer-17EECC46", "17EECC46", "Client", "Designer", "FailedToFindDesignerCanvasForThisConnector", "DesignerUserException")]
        public static DesignerUserException FailedToFindDesignerCanvasForThisConnector(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToFindDesignerCanvasForThisConnector, exception) { ExceptionCode = "Client-Designer-17EECC46", ResourceKey = "FailedToFindDesignerCanvasForThisConnector", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToFindDesignerCanvasForThisConnector", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToFindElementThatIsWithinDistanceProvided with
        /// suffix EF299AA5. No distance value is passed in, so the message cannot include one.
        /// </summary>
        [ExceptionDisplay("Client-Designer-EF299AA5", "EF299AA5", "Client", "Designer", "FailedToFindElementThatIsWithinDistanceProvided", "DesignerUserException")]
        public static DesignerUserException FailedToFindElementThatIsWithinDistanceProvided(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToFindElementThatIsWithinDistanceProvided, exception) { ExceptionCode = "Client-Designer-EF299AA5", ResourceKey = "FailedToFindElementThatIsWithinDistanceProvided", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToFindElementThatIsWithinDistanceProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToForceConnectionBetweenTwoConnectors with suffix
        /// 9057E595. Its construction steps and their order match the template described at the
        /// first resource-backed factory.
        /// </summary>
        [ExceptionDisplay("Client-Designer-9057E595", "9057E595", "Client", "Designer", "FailedToForceConnectionBetweenTwoConnectors", "DesignerUserException")]
        public static DesignerUserException FailedToForceConnectionBetweenTwoConnectors(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToForceConnectionBetweenTwoConnectors, exception) { ExceptionCode = "Client-Designer-9057E595", ResourceKey = "FailedToForceConnectionBetweenTwoConnectors", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToForceConnectionBetweenTwoConnectors", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToGetElementFromObjectProvided with suffix
        /// DDB33416. The object involved is not taken as a parameter and is not part of the
        /// message.
        /// </summary>
        [ExceptionDisplay("Client-Designer-DDB33416", "DDB33416", "Client", "Designer", "FailedToGetElementFromObjectProvided", "DesignerUserException")]
        public static DesignerUserException FailedToGetElementFromObjectProvided(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToGetElementFromObjectProvided, exception) { ExceptionCode = "Client-Designer-DDB33416", ResourceKey = "FailedToGetElementFromObjectProvided", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToGetElementFromObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToGetExtendedInformationAboutThisConnector with
        /// suffix 46096FDD. It passes the exception straight through as the inner exception,
        /// without inspecting or unwrapping it.
        /// </summary>
        [ExceptionDisplay("Client-Designer-46096FDD", "46096FDD", "Client", "Designer", "FailedToGetExtendedInformationAboutThisConnector", "DesignerUserException")]
        public static DesignerUserException FailedToGetExtendedInformationAboutThisConnector(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToGetExtendedInformationAboutThisConnector, exception) { ExceptionCode = "Client-Designer-46096FDD", ResourceKey = "FailedToGetExtendedInformationAboutThisConnector", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToGetExtendedInformationAboutThisConnector", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToGetNearestElementToLocationProvided with suffix
        /// D015D6F3. The location is not a parameter, so only the inner exception carries details
        /// of the failure.
        /// </summary>
        [ExceptionDisplay("Client-Designer-D015D6F3", "D015D6F3", "Client", "Designer", "FailedToGetNearestElementToLocationProvided", "DesignerUserException")]
        public static DesignerUserException FailedToGetNearestElementToLocationProvided(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToGetNearestElementToLocationProvided, exception) { ExceptionCode = "Client-Designer-D015D6F3", ResourceKey = "FailedToGetNearestElementToLocationProvided", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToGetNearestElementToLocationProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToHandleOnafterconnectionaddedForSinkProvided with
        /// suffix BA3E0C40. It pairs with the Onbeforeconnectionadded factory below; the two differ
        /// only in key, text and code.
        /// </summary>
        [ExceptionDisplay("Client-Designer-BA3E0C40", "BA3E0C40", "Client", "Designer", "FailedToHandleOnafterconnectionaddedForSinkProvided", "DesignerUserException")]
        public static DesignerUserException FailedToHandleOnafterconnectionaddedForSinkProvided(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToHandleOnafterconnectionaddedForSinkProvided, exception) { ExceptionCode = "Client-Designer-BA3E0C40", ResourceKey = "FailedToHandleOnafterconnectionaddedForSinkProvided", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToHandleOnafterconnectionaddedForSinkProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToHandleOnbeforeconnectionaddedForSinkProvided
        /// with suffix 15BE34BF. The suffix is distinct from the Onafter variant, which lets the
        /// two cases be told apart by code alone.
        /// </summary>
        [ExceptionDisplay("Client-Designer-15BE34BF", "15BE34BF", "Client", "Designer", "FailedToHandleOnbeforeconnectionaddedForSinkProvided", "DesignerUserException")]
        public static DesignerUserException FailedToHandleOnbeforeconnectionaddedForSinkProvided(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToHandleOnbeforeconnectionaddedForSinkProvided, exception) { ExceptionCode = "Client-Designer-15BE34BF", ResourceKey = "FailedToHandleOnbeforeconnectionaddedForSinkProvided", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToHandleOnbeforeconnectionaddedForSinkProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToHandleOnvisualdragoverEventOnDesignerCanvas with
        /// suffix 61876745. Building the instance does its resource lookups each time; nothing is
        /// cached between calls.
        /// </summary>
        [ExceptionDisplay("Client-Designer-61876745", "61876745", "Client", "Designer", "FailedToHandleOnvisualdragoverEventOnDesignerCanvas", "DesignerUserException")]
        public static DesignerUserException FailedToHandleOnvisualdragoverEventOnDesignerCanvas(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToHandleOnvisualdragoverEventOnDesignerCanvas, exception) { ExceptionCode = "Client-Designer-61876745", ResourceKey = "FailedToHandleOnvisualdragoverEventOnDesignerCanvas", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToHandleOnvisualdragoverEventOnDesignerCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToHandleOnvisualdropEventOnDesignerCanvas with
        /// suffix B454FB94. It mirrors the drag-over factory above except for key, text and code.
        /// </summary>
        [ExceptionDisplay("Client-Designer-B454FB94", "B454FB94", "Client", "Designer", "FailedToHandleOnvisualdropEventOnDesignerCanvas", "DesignerUserException")]
        public static DesignerUserException FailedToHandleOnvisualdropEventOnDesignerCanvas(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToHandleOnvisualdropEventOnDesignerCanvas, exception) { ExceptionCode = "Client-Designer-B454FB94", ResourceKey = "FailedToHandleOnvisualdropEventOnDesignerCanvas", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToHandleOnvisualdropEventOnDesignerCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToLinkParentAndChildElements with suffix AA5F9A06.
        /// Neither element is passed in, so the message stays the fixed resource text.
        /// </summary>
        [ExceptionDisplay("Client-Designer-AA5F9A06", "AA5F9A06", "Client", "Designer", "FailedToLinkParentAndChildElements", "DesignerUserException")]
        public static DesignerUserException FailedToLinkParentAndChildElements(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToLinkParentAndChildElements, exception) { ExceptionCode = "Client-Designer-AA5F9A06", ResourceKey = "FailedToLinkParentAndChildElements", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToLinkParentAndChildElements", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToPasteItemsFromClipboard with suffix 4BAB15F3. It
        /// shares the culture check and invariant-copy step of every resource-backed factory here.
        /// </summary>
        [ExceptionDisplay("Client-Designer-4BAB15F3", "4BAB15F3", "Client", "Designer", "FailedToPasteItemsFromClipboard", "DesignerUserException")]
        public static DesignerUserException FailedToPasteItemsFromClipboard(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToPasteItemsFromClipboard, exception) { ExceptionCode = "Client-Designer-4BAB15F3", ResourceKey = "FailedToPasteItemsFromClipboard", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToPasteItemsFromClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToRemoveDesignerConnection with suffix AE3752D1.
        /// The returned object is a new instance on every call.
        /// </summary>
        [ExceptionDisplay("Client-Designer-AE3752D1", "AE3752D1", "Client", "Designer", "FailedToRemoveDesignerConnection", "DesignerUserException")]
        public static DesignerUserException FailedToRemoveDesignerConnection(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToRemoveDesignerConnection, exception) { ExceptionCode = "Client-Designer-AE3752D1", ResourceKey = "FailedToRemoveDesignerConnection", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToRemoveDesignerConnection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToRemoveDesignerElementFromCanvas with suffix
        /// 60626BBB. Its attribute and initializer must keep the same code if either is edited.
        /// </summary>
        [ExceptionDisplay("Client-Designer-60626BBB", "60626BBB", "Client", "Designer", "FailedToRemoveDesignerElementFromCanvas", "DesignerUserException")]
        public static DesignerUserException FailedToRemoveDesignerElementFromCanvas(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToRemoveDesignerElementFromCanvas, exception) { ExceptionCode = "Client-Designer-60626BBB", ResourceKey = "FailedToRemoveDesignerElementFromCanvas", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToRemoveDesignerElementFromCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// The only resource-backed factory with a formatting argument. arg0 is substituted into
        /// the resource template for both Message and InvariantMessage. For example, if the
        /// template holds {0} and arg0 is 42, both texts show "42" at that spot. A null arg0
        /// becomes an empty string, and a template with an index above {0} makes String.Format
        /// throw FormatException.
        /// </summary>
        [ExceptionDisplay("Client-Designer-A56ACC0D", "A56ACC0D", "Client", "Designer", "FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf", "DesignerUserException")]
        public static DesignerUserException FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf(System.Exception exception, object arg0)
        {
            // String.Format(string, object) is called without a format provider, so arg0 is
            // formatted with the current culture.
            var instance = new DesignerUserException(String.Format(Designer.FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf, arg0), exception) { ExceptionCode = "Client-Designer-A56ACC0D", ResourceKey = "FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                // The invariant template is formatted with the same arg0, again under the current
                // culture, so numbers or dates inside InvariantMessage can still follow local
                // formatting even though the surrounding text is invariant.
                instance.InvariantMessage = String.Format(Designer.ResourceManager.GetString("FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToUpdateAnchorPositionsForDesignerConnection with
        /// suffix 2A5B3A20. This returns to the plain, argument-free message pattern.
        /// </summary>
        [ExceptionDisplay("Client-Designer-2A5B3A20", "2A5B3A20", "Client", "Designer", "FailedToUpdateAnchorPositionsForDesignerConnection", "DesignerUserException")]
        public static DesignerUserException FailedToUpdateAnchorPositionsForDesignerConnection(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToUpdateAnchorPositionsForDesignerConnection, exception) { ExceptionCode = "Client-Designer-2A5B3A20", ResourceKey = "FailedToUpdateAnchorPositionsForDesignerConnection", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToUpdateAnchorPositionsForDesignerConnection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToUpdateCanvasUsingDesignerDiagramObjectProvided
        /// with suffix 960FF731. The diagram object itself is not a parameter and is not part of
        /// the message.
        /// </summary>
        [ExceptionDisplay("Client-Designer-960FF731", "960FF731", "Client", "Designer", "FailedToUpdateCanvasUsingDesignerDiagramObjectProvided", "DesignerUserException")]
        public static DesignerUserException FailedToUpdateCanvasUsingDesignerDiagramObjectProvided(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToUpdateCanvasUsingDesignerDiagramObjectProvided, exception) { ExceptionCode = "Client-Designer-960FF731", ResourceKey = "FailedToUpdateCanvasUsingDesignerDiagramObjectProvided", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToUpdateCanvasUsingDesignerDiagramObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under FailedToUpdateSelectionBasedOnRubberbandsBounds with
        /// suffix 640EE80A. No bounds are passed in, so the inner exception is the only carrier of
        /// the details.
        /// </summary>
        [ExceptionDisplay("Client-Designer-640EE80A", "640EE80A", "Client", "Designer", "FailedToUpdateSelectionBasedOnRubberbandsBounds", "DesignerUserException")]
        public static DesignerUserException FailedToUpdateSelectionBasedOnRubberbandsBounds(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.FailedToUpdateSelectionBasedOnRubberbandsBounds, exception) { ExceptionCode = "Client-Designer-640EE80A", ResourceKey = "FailedToUpdateSelectionBasedOnRubberbandsBounds", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("FailedToUpdateSelectionBasedOnRubberbandsBounds", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Although the resource text NoContentWasProvidedToCreateNewDesignerElementOutOf reads as
        /// a missing-input case, this factory still requires an exception argument and stores it as
        /// the inner exception. Suffix 8A8697A9.
        /// </summary>
        [ExceptionDisplay("Client-Designer-8A8697A9", "8A8697A9", "Client", "Designer", "NoContentWasProvidedToCreateNewDesignerElementOutOf", "DesignerUserException")]
        public static DesignerUserException NoContentWasProvidedToCreateNewDesignerElementOutOf(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.NoContentWasProvidedToCreateNewDesignerElementOutOf, exception) { ExceptionCode = "Client-Designer-8A8697A9", ResourceKey = "NoContentWasProvidedToCreateNewDesignerElementOutOf", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("NoContentWasProvidedToCreateNewDesignerElementOutOf", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under NoNeighourCornersFound with suffix 7A8D976C. The key is
        /// spelled as it appears, and GetString needs that exact spelling to find the resource.
        /// </summary>
        [ExceptionDisplay("Client-Designer-7A8D976C", "7A8D976C", "Client", "Designer", "NoNeighourCornersFound", "DesignerUserException")]
        public static DesignerUserException NoNeighourCornersFound(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.NoNeighourCornersFound, exception) { ExceptionCode = "Client-Designer-7A8D976C", ResourceKey = "NoNeighourCornersFound", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("NoNeighourCornersFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Wraps the given exception under
        /// OnlyDesignerElementsWithContentThatSupportsIdesignerconentCanHaveAttachedObject. The key
        /// is used verbatim in the initializer, GetString and the attribute, and the code 727F1C2
        /// likewise appears in both places.
        /// </summary>
        [ExceptionDisplay("Client-Designer-727F1C2", "727F1C2", "Client", "Designer", "OnlyDesignerElementsWithContentThatSupportsIdesignerconentCanHaveAttachedObject", "DesignerUserException")]
        public static DesignerUserException OnlyDesignerElementsWithContentThatSupportsIdesignerconentCanHaveAttachedObject(System.Exception exception)
        {
            var instance = new DesignerUserException(Designer.OnlyDesignerElementsWithContentThatSupportsIdesignerconentCanHaveAttachedObject, exception) { ExceptionCode = "Client-Designer-727F1C2", ResourceKey = "OnlyDesignerElementsWithContentThatSupportsIdesignerconentCanHaveAttachedObject", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                instance.InvariantMessage = Designer.ResourceManager.GetString("OnlyDesignerElementsWithContentThatSupportsIdesignerconentCanHaveAttachedObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<DesignerUserException>();
        }

        /// <summary>
        /// Argument-free like the two ConnectionBetweenTwoElements factories: it uses the
        /// one-argument constructor, so no inner exception is attached. Key
        /// ThisConnectionIsNotValid, suffix 58B1BEED.
        /// </summary>
        [ExceptionDisplay("Client-Designer-58B1BEED", "58B1BEED", "Client", "Designer", "ThisConnectionIsNotValid", "DesignerUserException")]
        public static DesignerUserException ThisConnectionIsNotValid()
        {
            // As in every resource-backed factory, the initializer fixes code and key before the
            // culture check below runs.
            var instance = new DesignerUserException(Designer.ThisConnectionIsNotValid) { ExceptionCode = "Client-Designer-58B1BEED", ResourceKey = "ThisConnectionIsNotValid", ResourceFileName = "Designer", ResourceGroupName = "Client" };

            if (!ExceptionExtensions.IsInvariantUICulture(Designer.Culture))
            {
                // The invariant lookup again uses the literal key. A mismatch with the resource
                // name would leave InvariantMessage null while Message still comes from the
                // generated property.
                instance.InvariantMessage = Designer.ResourceManager.GetString("ThisConnectionIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in the other factories, AddMetadata receives the finished instance and its typed
            // result is what callers get back.
            return instance.AddMetadata<DesignerUserException>();
        }
    }
}
