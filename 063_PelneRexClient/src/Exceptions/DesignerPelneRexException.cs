namespace PelneRex.Client.Exceptions
{
    using System;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;

    /// <summary>
    /// Designer exception that should be thrown as a runtime exception, occurs when ever we try to take an action on the designer that is not allowed.
    /// </summary>
    public class DesignerPelneRexException : PelneRexException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DesignerPelneRexException"/> class.
        /// Default target constructor for Designer class.
        /// </summary>
        public DesignerPelneRexException()
        {
            #region PelneRex Generated Code (Do not modify)

            // Every constructor sets the same file, group, key and placeholder code. Exceptions
            // made directly, rather than through a factory, therefore still carry a resource
            // location and a code.
            this.ResourceFileName = "Designer";
            this.ResourceGroupName = "Client";
            // "DynamicMessage" marks the text as caller-supplied rather than taken from a named
            // resource entry. Factories that use a real resource overwrite it.
            this.ResourceKey = "DynamicMessage";
            // The all-zero code is shared by every instance not made through a specific factory.
            // It does not tell one failure from another.
            this.ExceptionCode = "Client-Designer-0000000";

            #endregion
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DesignerPelneRexException"/> class.
        /// Constructor that takes a specified message that defines why this particular exception has been thrown.
        /// </summary>
        /// <param name="message">Exception specific message.</param>
        public DesignerPelneRexException(string message) : base(message)
        {
            #region PelneRex Generated Code (Do not modify)

            // The base constructor sets Message first, and these assignments run after it. Only
            // the resource fields change here; the message is left as given.
            this.ResourceFileName = "Designer";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Designer-0000000";

            #endregion
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DesignerPelneRexException"/> class.
        /// Constructor to wrap up an inner exception with more a readable message explaining how that exception has occurred.
        /// </summary>
        /// <param name="message">Custom message.</param>
        /// <param name="inner">Exception that occurred.</param>
        public DesignerPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            #region PelneRex Generated Code (Do not modify)

            // Same fields as the other constructors; the inner exception is passed on to the base
            // constructor unchanged.
            this.ResourceFileName = "Designer";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Designer-0000000";

            #endregion
        }

        #region PelneRex Generated Code - Do not modify

        /// <summary>
        /// Creates an exception with the specified message.
        /// </summary>
        /// <param name="message">Details about the exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-0000000", "0000000", "Client", "Designer", "WithMessage", "DesignerPelneRexException")]
        public static DesignerPelneRexException WithMessage(string message)
        {
            // No resource lookup is done here, so no neutral text is set. The caller's message is
            // used as is, in whatever language it was written.
            return new DesignerPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Creates an exception with the specified message and inner exception.
        /// </summary>
        /// <param name="message">Details about the exception.</param>
        /// <param name="exception">The inner exception that caused the exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        public static DesignerPelneRexException WithMessage(string message, Exception exception)
        {
            // This is the same as the single-argument form but keeps the caught exception as
            // InnerException. No neutral text is produced.
            return new DesignerPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Failed to add the designed element using the content provided.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-16DECDDC", "16DECDDC", "Client", "Designer", "FailedToAddTheDesignedElementUsingTheContentProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToAddTheDesignedElementUsingTheContentProvided(Exception exception)
        {
            // The text comes from the strongly typed resource property, in the culture that class
            // is set to.
            string message = PelneRexExceptions.Designer.FailedToAddTheDesignedElementUsingTheContentProvided;
            // The caught exception is kept as InnerException, so the original failure and its
            // stack trace survive the wrap.
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            // This overwrites the placeholder code set by the constructor. It must equal the first
            // argument of the ExceptionDisplayAttribute on this method, because both name the same
            // error.
            pelnerexException.ExceptionCode = "Client-Designer-16DECDDC";
            // This replaces the constructor's "DynamicMessage" key, so consumers can look this
            // message up again by the property name it came from.
            pelnerexException.ResourceKey = "FailedToAddTheDesignedElementUsingTheContentProvided";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            // InvariantMessage is only filled when the check reports a culture other than the
            // invariant one. Otherwise the localized Message is already the neutral text and
            // InvariantMessage keeps whatever the base class gives it. Every factory below follows
            // this same rule.
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                // The lookup key must stay identical to the ResourceKey set above and to the
                // property name read on the message line. If one is renamed without the others,
                // the neutral text and the stored key point at different entries.
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToAddTheDesignedElementUsingTheContentProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after the code, key, file, group and neutral text are all
            // set. Whatever it records therefore sees the final values rather than those from the
            // constructor.
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to bring the selected designer elements forward.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-1E1B712B", "1E1B712B", "Client", "Designer", "FailedToBringTheSelectedDesignerElementsForward", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToBringTheSelectedDesignerElementsForward(Exception exception)
        {
            // This is the same build as the other wrapping factories: message, then the inner
            // exception, then the fields, then the neutral text, then metadata. Only the key and
            // code differ.
            string message = PelneRexExceptions.Designer.FailedToBringTheSelectedDesignerElementsForward;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-1E1B712B";
            pelnerexException.ResourceKey = "FailedToBringTheSelectedDesignerElementsForward";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToBringTheSelectedDesignerElementsForward", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to build up the designer diagram object from the canvas.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-FC0F6312", "FC0F6312", "Client", "Designer", "FailedToBuildUpTheDesignerDiagramObjectFromTheCanvas", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToBuildUpTheDesignerDiagramObjectFromTheCanvas(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToBuildUpTheDesignerDiagramObjectFromTheCanvas;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-FC0F6312";
            pelnerexException.ResourceKey = "FailedToBuildUpTheDesignerDiagramObjectFromTheCanvas";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToBuildUpTheDesignerDiagramObjectFromTheCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to clear the canvas.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-6F729632", "6F729632", "Client", "Designer", "FailedToClearTheCanvas", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToClearTheCanvas(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToClearTheCanvas;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-6F729632";
            pelnerexException.ResourceKey = "FailedToClearTheCanvas";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToClearTheCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to clear the selected elements on the canvas.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-2A6C2B12", "2A6C2B12", "Client", "Designer", "FailedToClearTheSelectedElementsOnTheCanvas", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToClearTheSelectedElementsOnTheCanvas(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToClearTheSelectedElementsOnTheCanvas;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-2A6C2B12";
            pelnerexException.ResourceKey = "FailedToClearTheSelectedElementsOnTheCanvas";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToClearTheSelectedElementsOnTheCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to construct the Designer Connection.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-963C1E3F", "963C1E3F", "Client", "Designer", "FailedToConstructTheDesignerConnection", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToConstructTheDesignerConnection(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToConstructTheDesignerConnection;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-963C1E3F";
            pelnerexException.ResourceKey = "FailedToConstructTheDesignerConnection";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToConstructTheDesignerConnection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to construct the Designer Connection with the Parent and child provided.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-BA2403C", "BA2403C", "Client", "Designer", "FailedToConstructTheDesignerConnectionWithTheParentAndChildProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToConstructTheDesignerConnectionWithTheParentAndChildProvided(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToConstructTheDesignerConnectionWithTheParentAndChildProvided;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            // This code has seven hex digits where most have eight. It is matched as a string, so
            // it must stay as written and not be padded.
            pelnerexException.ExceptionCode = "Client-Designer-BA2403C";
            pelnerexException.ResourceKey = "FailedToConstructTheDesignerConnectionWithTheParentAndChildProvided";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToConstructTheDesignerConnectionWithTheParentAndChildProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to determine if the object is on the designer canvas provided.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-C7E61E5E", "C7E61E5E", "Client", "Designer", "FailedToDetermineIfTheObjectIsOnTheDesignerCanvasProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToDetermineIfTheObjectIsOnTheDesignerCanvasProvided(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToDetermineIfTheObjectIsOnTheDesignerCanvasProvided;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-C7E61E5E";
            pelnerexException.ResourceKey = "FailedToDetermineIfTheObjectIsOnTheDesignerCanvasProvided";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToDetermineIfTheObjectIsOnTheDesignerCanvasProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to determine whether the connection is valid.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-F4CDCC57", "F4CDCC57", "Client", "Designer", "FailedToDetermineWhetherTheConnectionIsValid", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToDetermineWhetherTheConnectionIsValid(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToDetermineWhetherTheConnectionIsValid;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-F4CDCC57";
            pelnerexException.ResourceKey = "FailedToDetermineWhetherTheConnectionIsValid";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToDetermineWhetherTheConnectionIsValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to determine whether this element is connected to the sink element provided.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-E64BC499", "E64BC499", "Client", "Designer", "FailedToDetermineWhetherThisElementIsConnectedToTheSinkElementProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToDetermineWhetherThisElementIsConnectedToTheSinkElementProvided(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToDetermineWhetherThisElementIsConnectedToTheSinkElementProvided;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-E64BC499";
            pelnerexException.ResourceKey = "FailedToDetermineWhetherThisElementIsConnectedToTheSinkElementProvided";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToDetermineWhetherThisElementIsConnectedToTheSinkElementProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to find an element that is within the distance provided.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-DF4C314F", "DF4C314F", "Client", "Designer", "FailedToFindAnElementThatIsWithinTheDistanceProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToFindAnElementThatIsWithinTheDistanceProvided(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToFindAnElementThatIsWithinTheDistanceProvided;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-DF4C314F";
            pelnerexException.ResourceKey = "FailedToFindAnElementThatIsWithinTheDistanceProvided";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToFindAnElementThatIsWithinTheDistanceProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to find the designer canvas for this connector.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-986BE63B", "986BE63B", "Client", "Designer", "FailedToFindTheDesignerCanvasForThisConnector", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToFindTheDesignerCanvasForThisConnector(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToFindTheDesignerCanvasForThisConnector;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-986BE63B";
            pelnerexException.ResourceKey = "FailedToFindTheDesignerCanvasForThisConnector";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToFindTheDesignerCanvasForThisConnector", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to fire the After element changed event event on the element provided.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-CB4D2BF6", "CB4D2BF6", "Client", "Designer", "FailedToFireTheAfterElementChangedEventEventOnTheElementProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToFireTheAfterElementChangedEventEventOnTheElementProvided(Exception exception)
        {
            // The doubled word in the key comes from the resource entry name. It must stay
            // identical in ResourceKey, the property and the GetString call.
            string message = PelneRexExceptions.Designer.FailedToFireTheAfterElementChangedEventEventOnTheElementProvided;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-CB4D2BF6";
            pelnerexException.ResourceKey = "FailedToFireTheAfterElementChangedEventEventOnTheElementProvided";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToFireTheAfterElementChangedEventEventOnTheElementProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to force a connection between the two connectors.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-A413C32D", "A413C32D", "Client", "Designer", "FailedToForceAConnectionBetweenTheTwoConnectors", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToForceAConnectionBetweenTheTwoConnectors(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToForceAConnectionBetweenTheTwoConnectors;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-A413C32D";
            pelnerexException.ResourceKey = "FailedToForceAConnectionBetweenTheTwoConnectors";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToForceAConnectionBetweenTheTwoConnectors", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to get extended information about this connector.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-46096FDD", "46096FDD", "Client", "Designer", "FailedToGetExtendedInformationAboutThisConnector", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToGetExtendedInformationAboutThisConnector(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToGetExtendedInformationAboutThisConnector;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-46096FDD";
            pelnerexException.ResourceKey = "FailedToGetExtendedInformationAboutThisConnector";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToGetExtendedInformationAboutThisConnector", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to get the element from the object provided.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-E5623286", "E5623286", "Client", "Designer", "FailedToGetTheElementFromTheObjectProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToGetTheElementFromTheObjectProvided(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToGetTheElementFromTheObjectProvided;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-E5623286";
            pelnerexException.ResourceKey = "FailedToGetTheElementFromTheObjectProvided";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToGetTheElementFromTheObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to get the nearest element to the location provided.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-67D69103", "67D69103", "Client", "Designer", "FailedToGetTheNearestElementToTheLocationProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToGetTheNearestElementToTheLocationProvided(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToGetTheNearestElementToTheLocationProvided;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-67D69103";
            pelnerexException.ResourceKey = "FailedToGetTheNearestElementToTheLocationProvided";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToGetTheNearestElementToTheLocationProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to handle on after connection added for the sink provided.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-5EA72823", "5EA72823", "Client", "Designer", "FailedToHandleOnAfterConnectionAddedForTheSinkProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToHandleOnAfterConnectionAddedForTheSinkProvided(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToHandleOnAfterConnectionAddedForTheSinkProvided;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-5EA72823";
            pelnerexException.ResourceKey = "FailedToHandleOnAfterConnectionAddedForTheSinkProvided";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToHandleOnAfterConnectionAddedForTheSinkProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to handle on before connection added for the sink provided.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-4A27BC46", "4A27BC46", "Client", "Designer", "FailedToHandleOnBeforeConnectionAddedForTheSinkProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToHandleOnBeforeConnectionAddedForTheSinkProvided(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToHandleOnBeforeConnectionAddedForTheSinkProvided;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-4A27BC46";
            pelnerexException.ResourceKey = "FailedToHandleOnBeforeConnectionAddedForTheSinkProvided";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToHandleOnBeforeConnectionAddedForTheSinkProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to handle the On Visual Drag Over event on the Designer Canvas.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-88285451", "88285451", "Client", "Designer", "FailedToHandleTheOnVisualDragOverEventOnTheDesignerCanvas", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToHandleTheOnVisualDragOverEventOnTheDesignerCanvas(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToHandleTheOnVisualDragOverEventOnTheDesignerCanvas;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-88285451";
            pelnerexException.ResourceKey = "FailedToHandleTheOnVisualDragOverEventOnTheDesignerCanvas";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToHandleTheOnVisualDragOverEventOnTheDesignerCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to handle the On Visual Drop event on the Designer Canvas.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-8F56A22E", "8F56A22E", "Client", "Designer", "FailedToHandleTheOnVisualDropEventOnTheDesignerCanvas", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToHandleTheOnVisualDropEventOnTheDesignerCanvas(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToHandleTheOnVisualDropEventOnTheDesignerCanvas;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-8F56A22E";
            pelnerexException.ResourceKey = "FailedToHandleTheOnVisualDropEventOnTheDesignerCanvas";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToHandleTheOnVisualDropEventOnTheDesignerCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to link the parent and child elements.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-542F9B2D", "542F9B2D", "Client", "Designer", "FailedToLinkTheParentAndChildElements", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToLinkTheParentAndChildElements(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToLinkTheParentAndChildElements;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-542F9B2D";
            pelnerexException.ResourceKey = "FailedToLinkTheParentAndChildElements";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToLinkTheParentAndChildElements", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to remove the designer connection.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-E8E2DFE0", "E8E2DFE0", "Client", "Designer", "FailedToRemoveTheDesignerConnection", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToRemoveTheDesignerConnection(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToRemoveTheDesignerConnection;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-E8E2DFE0";
            pelnerexException.ResourceKey = "FailedToRemoveTheDesignerConnection";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToRemoveTheDesignerConnection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to remove the designer element from the canvas.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-AC2A3BE7", "AC2A3BE7", "Client", "Designer", "FailedToRemoveTheDesignerElementFromTheCanvas", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToRemoveTheDesignerElementFromTheCanvas(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToRemoveTheDesignerElementFromTheCanvas;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-AC2A3BE7";
            pelnerexException.ResourceKey = "FailedToRemoveTheDesignerElementFromTheCanvas";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToRemoveTheDesignerElementFromTheCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to retrieve orientation.
        /// </summary>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-3758AB68", "3758AB68", "Client", "Designer", "FailedToRetrieveOrientation", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToRetrieveOrientation()
        {
            // This factory has no parameter for a cause, so the exception is built with no
            // InnerException. It signals a failed check rather than wrapping a caught error.
            string message = PelneRexExceptions.Designer.FailedToRetrieveOrientation;
            // The one-argument constructor leaves InnerException null.
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message);
            pelnerexException.ExceptionCode = "Client-Designer-3758AB68";
            pelnerexException.ResourceKey = "FailedToRetrieveOrientation";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                // The neutral text is looked up by the same key as ResourceKey, and only when the
                // culture check says the culture is not invariant.
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToRetrieveOrientation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to retrieve the panel from the designer using the object provided.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-BA827C96", "BA827C96", "Client", "Designer", "FailedToRetrieveThePanelFromTheDesignerUsingTheObjectProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToRetrieveThePanelFromTheDesignerUsingTheObjectProvided(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToRetrieveThePanelFromTheDesignerUsingTheObjectProvided;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-BA827C96";
            pelnerexException.ResourceKey = "FailedToRetrieveThePanelFromTheDesignerUsingTheObjectProvided";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToRetrieveThePanelFromTheDesignerUsingTheObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to retrieve the panel from the designer using the version control ID provided.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-F0483EF3", "F0483EF3", "Client", "Designer", "FailedToRetrieveThePanelFromTheDesignerUsingTheVersionControlIDProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToRetrieveThePanelFromTheDesignerUsingTheVersionControlIDProvided(Exception exception)
        {
            // The key is long but has to match the resource entry character for character,
            // including the capitalised "ID".
            string message = PelneRexExceptions.Designer.FailedToRetrieveThePanelFromTheDesignerUsingTheVersionControlIDProvided;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-F0483EF3";
            pelnerexException.ResourceKey = "FailedToRetrieveThePanelFromTheDesignerUsingTheVersionControlIDProvided";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToRetrieveThePanelFromTheDesignerUsingTheVersionControlIDProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to search for designer element on canvas that has IDesignerContent that supports IDataContract with id of {0}.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <param name="arg0">The 0th format item.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-A56ACC0D", "A56ACC0D", "Client", "Designer", "FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf(Exception exception, object arg0)
        {
            // The same arg0 goes into both the localized and the neutral text, so the two messages
            // name the same id. string.Format throws if the resource text is null or holds a
            // placeholder other than {0}. A null arg0 is written as an empty string, not as
            // "null".
            string message = string.Format(PelneRexExceptions.Designer.FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf, arg0);
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-A56ACC0D";
            pelnerexException.ResourceKey = "FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                // The neutral text is looked up by the same key as ResourceKey above and formatted
                // with the same argument. If the key is missing, GetString returns null and
                // string.Format throws, so the exception would never be built.
                pelnerexException.InvariantMessage = string.Format(PelneRexExceptions.Designer.ResourceManager.GetString("FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to select all elements.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-1C2BCA68", "1C2BCA68", "Client", "Designer", "FailedToSelectAllElements", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToSelectAllElements(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToSelectAllElements;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-1C2BCA68";
            pelnerexException.ResourceKey = "FailedToSelectAllElements";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToSelectAllElements", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to select element by ID={0} provided on canvas.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <param name="arg0">The 0th format item.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-DD6106F4", "DD6106F4", "Client", "Designer", "FailedToSelectElementByIdProvidedOnCanvas", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToSelectElementByIdProvidedOnCanvas(Exception exception, object arg0)
        {
            // Like the other formatted factory, arg0 fills {0} in both the localized and the
            // neutral text. A null arg0 formats as empty text, and a resource string with a
            // placeholder beyond {0} throws a FormatException.
            string message = string.Format(PelneRexExceptions.Designer.FailedToSelectElementByIdProvidedOnCanvas, arg0);
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-DD6106F4";
            pelnerexException.ResourceKey = "FailedToSelectElementByIdProvidedOnCanvas";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                // Formatting the neutral string with the same arg0 keeps both messages in step.
                // This depends on the key here matching ResourceKey exactly.
                pelnerexException.InvariantMessage = string.Format(PelneRexExceptions.Designer.ResourceManager.GetString("FailedToSelectElementByIdProvidedOnCanvas", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to select the element provided on the canvas.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-DAC3DF10", "DAC3DF10", "Client", "Designer", "FailedToSelectTheElementProvidedOnTheCanvas", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToSelectTheElementProvidedOnTheCanvas(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToSelectTheElementProvidedOnTheCanvas;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-DAC3DF10";
            pelnerexException.ResourceKey = "FailedToSelectTheElementProvidedOnTheCanvas";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToSelectTheElementProvidedOnTheCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to update the anchor positions for the Designer Connection.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-1140C3FA", "1140C3FA", "Client", "Designer", "FailedToUpdateTheAnchorPositionsForTheDesignerConnection", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToUpdateTheAnchorPositionsForTheDesignerConnection(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToUpdateTheAnchorPositionsForTheDesignerConnection;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-1140C3FA";
            pelnerexException.ResourceKey = "FailedToUpdateTheAnchorPositionsForTheDesignerConnection";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToUpdateTheAnchorPositionsForTheDesignerConnection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to update the canvas using the designer diagram object provided.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-95D001A5", "95D001A5", "Client", "Designer", "FailedToUpdateTheCanvasUsingTheDesignerDiagramObjectProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToUpdateTheCanvasUsingTheDesignerDiagramObjectProvided(Exception exception)
        {
            string message = PelneRexExceptions.Designer.FailedToUpdateTheCanvasUsingTheDesignerDiagramObjectProvided;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-95D001A5";
            pelnerexException.ResourceKey = "FailedToUpdateTheCanvasUsingTheDesignerDiagramObjectProvided";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToUpdateTheCanvasUsingTheDesignerDiagramObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Failed to update the selection based on the rubberband&apos;s bounds.
        /// </summary>
        /// <param name="exception">The exception that should be nested inside this exception.</param>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-54E46160", "54E46160", "Client", "Designer", "FailedToUpdateTheSelectionBasedOnTheRubberbandSBounds", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToUpdateTheSelectionBasedOnTheRubberbandSBounds(Exception exception)
        {
            // The "SBounds" in the key comes from the possessive in the message text. It has to
            // match the resource entry name exactly.
            string message = PelneRexExceptions.Designer.FailedToUpdateTheSelectionBasedOnTheRubberbandSBounds;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message, exception);
            pelnerexException.ExceptionCode = "Client-Designer-54E46160";
            pelnerexException.ResourceKey = "FailedToUpdateTheSelectionBasedOnTheRubberbandSBounds";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("FailedToUpdateTheSelectionBasedOnTheRubberbandSBounds", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// No content was provided to create a new designer element out of.
        /// </summary>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-EE08484A", "EE08484A", "Client", "Designer", "NoContentWasProvidedToCreateANewDesignerElementOutOf", "DesignerPelneRexException")]
        public static DesignerPelneRexException NoContentWasProvidedToCreateANewDesignerElementOutOf()
        {
            // This is raised for missing content, not thrown on from a catch, so there is no inner
            // exception to keep.
            string message = PelneRexExceptions.Designer.NoContentWasProvidedToCreateANewDesignerElementOutOf;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message);
            pelnerexException.ExceptionCode = "Client-Designer-EE08484A";
            pelnerexException.ResourceKey = "NoContentWasProvidedToCreateANewDesignerElementOutOf";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("NoContentWasProvidedToCreateANewDesignerElementOutOf", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// No neighour corners found.
        /// </summary>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-7A8D976C", "7A8D976C", "Client", "Designer", "NoNeighourCornersFound", "DesignerPelneRexException")]
        public static DesignerPelneRexException NoNeighourCornersFound()
        {
            // This one takes no arguments, so the message names no corner or element. Callers that
            // need detail must log it themselves.
            string message = PelneRexExceptions.Designer.NoNeighourCornersFound;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message);
            pelnerexException.ExceptionCode = "Client-Designer-7A8D976C";
            pelnerexException.ResourceKey = "NoNeighourCornersFound";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("NoNeighourCornersFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// No opposite corners found.
        /// </summary>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-2038E646", "2038E646", "Client", "Designer", "NoOppositeCornersFound", "DesignerPelneRexException")]
        public static DesignerPelneRexException NoOppositeCornersFound()
        {
            // This is the same pattern with no parameters: a fixed message and no inner exception.
            string message = PelneRexExceptions.Designer.NoOppositeCornersFound;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message);
            pelnerexException.ExceptionCode = "Client-Designer-2038E646";
            pelnerexException.ResourceKey = "NoOppositeCornersFound";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("NoOppositeCornersFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Only designer elements with content that supports IDesignerConent can have an attached object.
        /// </summary>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-45140B15", "45140B15", "Client", "Designer", "OnlyDesignerElementsWithContentThatSupportsIDesignerConentCanHaveAnAttachedObject", "DesignerPelneRexException")]
        public static DesignerPelneRexException OnlyDesignerElementsWithContentThatSupportsIDesignerConentCanHaveAnAttachedObject()
        {
            // The key and property name keep the spelling found in the resource file. Correcting
            // it in only one place would break the lookup.
            string message = PelneRexExceptions.Designer.OnlyDesignerElementsWithContentThatSupportsIDesignerConentCanHaveAnAttachedObject;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message);
            pelnerexException.ExceptionCode = "Client-Designer-45140B15";
            pelnerexException.ResourceKey = "OnlyDesignerElementsWithContentThatSupportsIDesignerConentCanHaveAnAttachedObject";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("OnlyDesignerElementsWithContentThatSupportsIDesignerConentCanHaveAnAttachedObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }

        /// <summary>
        /// Unknown connector orientation.
        /// </summary>
        /// <returns>Returns an instance of the exception.</returns>
        [ExceptionDisplayAttribute("Client-Designer-FD6AD", "FD6AD", "Client", "Designer", "UnknownConnectorOrientation", "DesignerPelneRexException")]
        public static DesignerPelneRexException UnknownConnectorOrientation()
        {
            // This is raised for an orientation value the caller could not handle. It takes no
            // parameters, so the offending value is not part of the message.
            string message = PelneRexExceptions.Designer.UnknownConnectorOrientation;
            DesignerPelneRexException pelnerexException = new DesignerPelneRexException(message);
            // This code has five hex digits. It is compared as text and must match the attribute's
            // value exactly.
            pelnerexException.ExceptionCode = "Client-Designer-FD6AD";
            pelnerexException.ResourceKey = "UnknownConnectorOrientation";
            pelnerexException.ResourceFileName = "Designer";
            pelnerexException.ResourceGroupName = "Client";
            if (!PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                pelnerexException.InvariantMessage = PelneRexExceptions.Designer.ResourceManager.GetString("UnknownConnectorOrientation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelnerexException.AddMetadata();
        }
        #endregion
    }
}
