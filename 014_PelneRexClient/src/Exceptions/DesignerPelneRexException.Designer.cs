using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public partial class DesignerPelneRexException
    {
        #region Helpers

        [ExceptionDisplay("Client-Designer-0000000", "0000000", "Client", "Designer", "WithMessage", "DesignerPelneRexException")]
        public static DesignerPelneRexException WithMessage(string message) {
            return new DesignerPelneRexException(message).AddMetadata();
        }

        public static DesignerPelneRexException WithMessage(string message, System.Exception exception)
        {
            return new DesignerPelneRexException(message, exception).AddMetadata();
        }

        #endregion
        [ExceptionDisplay("Client-Designer-16DECDDC", "16DECDDC", "Client", "Designer", "FailedToAddTheDesignedElementUsingTheContentProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToAddTheDesignedElementUsingTheContentProvided(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToAddTheDesignedElementUsingTheContentProvided, exception) {
                ExceptionCode = @"Client-Designer-16DECDDC",
                ResourceKey = "FailedToAddTheDesignedElementUsingTheContentProvided",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToAddTheDesignedElementUsingTheContentProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-1E1B712B", "1E1B712B", "Client", "Designer", "FailedToBringTheSelectedDesignerElementsForward", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToBringTheSelectedDesignerElementsForward(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToBringTheSelectedDesignerElementsForward, exception) {
                ExceptionCode = @"Client-Designer-1E1B712B",
                ResourceKey = "FailedToBringTheSelectedDesignerElementsForward",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToBringTheSelectedDesignerElementsForward", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-FC0F6312", "FC0F6312", "Client", "Designer", "FailedToBuildUpTheDesignerDiagramObjectFromTheCanvas", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToBuildUpTheDesignerDiagramObjectFromTheCanvas(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToBuildUpTheDesignerDiagramObjectFromTheCanvas, exception) {
                ExceptionCode = @"Client-Designer-FC0F6312",
                ResourceKey = "FailedToBuildUpTheDesignerDiagramObjectFromTheCanvas",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToBuildUpTheDesignerDiagramObjectFromTheCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-6F729632", "6F729632", "Client", "Designer", "FailedToClearTheCanvas", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToClearTheCanvas(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToClearTheCanvas, exception) {
                ExceptionCode = @"Client-Designer-6F729632",
                ResourceKey = "FailedToClearTheCanvas",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToClearTheCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-2A6C2B12", "2A6C2B12", "Client", "Designer", "FailedToClearTheSelectedElementsOnTheCanvas", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToClearTheSelectedElementsOnTheCanvas(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToClearTheSelectedElementsOnTheCanvas, exception) {
                ExceptionCode = @"Client-Designer-2A6C2B12",
                ResourceKey = "FailedToClearTheSelectedElementsOnTheCanvas",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToClearTheSelectedElementsOnTheCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-963C1E3F", "963C1E3F", "Client", "Designer", "FailedToConstructTheDesignerConnection", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToConstructTheDesignerConnection(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToConstructTheDesignerConnection, exception) {
                ExceptionCode = @"Client-Designer-963C1E3F",
                ResourceKey = "FailedToConstructTheDesignerConnection",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToConstructTheDesignerConnection", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-BA2403C", "BA2403C", "Client", "Designer", "FailedToConstructTheDesignerConnectionWithTheParentAndChildProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToConstructTheDesignerConnectionWithTheParentAndChildProvided(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToConstructTheDesignerConnectionWithTheParentAndChildProvided, exception) {
                ExceptionCode = @"Client-Designer-BA2403C",
                ResourceKey = "FailedToConstructTheDesignerConnectionWithTheParentAndChildProvided",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToConstructTheDesignerConnectionWithTheParentAndChildProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-C7E61E5E", "C7E61E5E", "Client", "Designer", "FailedToDetermineIfTheObjectIsOnTheDesignerCanvasProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToDetermineIfTheObjectIsOnTheDesignerCanvasProvided(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToDetermineIfTheObjectIsOnTheDesignerCanvasProvided, exception) {
                ExceptionCode = @"Client-Designer-C7E61E5E",
                ResourceKey = "FailedToDetermineIfTheObjectIsOnTheDesignerCanvasProvided",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToDetermineIfTheObjectIsOnTheDesignerCanvasProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-F4CDCC57", "F4CDCC57", "Client", "Designer", "FailedToDetermineWhetherTheConnectionIsValid", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToDetermineWhetherTheConnectionIsValid(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToDetermineWhetherTheConnectionIsValid, exception) {
                ExceptionCode = @"Client-Designer-F4CDCC57",
                ResourceKey = "FailedToDetermineWhetherTheConnectionIsValid",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToDetermineWhetherTheConnectionIsValid", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-E64BC499", "E64BC499", "Client", "Designer", "FailedToDetermineWhetherThisElementIsConnectedToTheSinkElementProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToDetermineWhetherThisElementIsConnectedToTheSinkElementProvided(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToDetermineWhetherThisElementIsConnectedToTheSinkElementProvided, exception) {
                ExceptionCode = @"Client-Designer-E64BC499",
                ResourceKey = "FailedToDetermineWhetherThisElementIsConnectedToTheSinkElementProvided",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToDetermineWhetherThisElementIsConnectedToTheSinkElementProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-DF4C314F", "DF4C314F", "Client", "Designer", "FailedToFindAnElementThatIsWithinTheDistanceProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToFindAnElementThatIsWithinTheDistanceProvided(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToFindAnElementThatIsWithinTheDistanceProvided, exception) {
                ExceptionCode = @"Client-Designer-DF4C314F",
                ResourceKey = "FailedToFindAnElementThatIsWithinTheDistanceProvided",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToFindAnElementThatIsWithinTheDistanceProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-986BE63B", "986BE63B", "Client", "Designer", "FailedToFindTheDesignerCanvasForThisConnector", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToFindTheDesignerCanvasForThisConnector(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToFindTheDesignerCanvasForThisConnector, exception) {
                ExceptionCode = @"Client-Designer-986BE63B",
                ResourceKey = "FailedToFindTheDesignerCanvasForThisConnector",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToFindTheDesignerCanvasForThisConnector", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-CB4D2BF6", "CB4D2BF6", "Client", "Designer", "FailedToFireTheAfterElementChangedEventEventOnTheElementProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToFireTheAfterElementChangedEventEventOnTheElementProvided(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToFireTheAfterElementChangedEventEventOnTheElementProvided, exception) {
                ExceptionCode = @"Client-Designer-CB4D2BF6",
                ResourceKey = "FailedToFireTheAfterElementChangedEventEventOnTheElementProvided",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToFireTheAfterElementChangedEventEventOnTheElementProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-A413C32D", "A413C32D", "Client", "Designer", "FailedToForceAConnectionBetweenTheTwoConnectors", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToForceAConnectionBetweenTheTwoConnectors(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToForceAConnectionBetweenTheTwoConnectors, exception) {
                ExceptionCode = @"Client-Designer-A413C32D",
                ResourceKey = "FailedToForceAConnectionBetweenTheTwoConnectors",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToForceAConnectionBetweenTheTwoConnectors", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-46096FDD", "46096FDD", "Client", "Designer", "FailedToGetExtendedInformationAboutThisConnector", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToGetExtendedInformationAboutThisConnector(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToGetExtendedInformationAboutThisConnector, exception) {
                ExceptionCode = @"Client-Designer-46096FDD",
                ResourceKey = "FailedToGetExtendedInformationAboutThisConnector",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToGetExtendedInformationAboutThisConnector", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-E5623286", "E5623286", "Client", "Designer", "FailedToGetTheElementFromTheObjectProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToGetTheElementFromTheObjectProvided(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToGetTheElementFromTheObjectProvided, exception) {
                ExceptionCode = @"Client-Designer-E5623286",
                ResourceKey = "FailedToGetTheElementFromTheObjectProvided",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToGetTheElementFromTheObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-67D69103", "67D69103", "Client", "Designer", "FailedToGetTheNearestElementToTheLocationProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToGetTheNearestElementToTheLocationProvided(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToGetTheNearestElementToTheLocationProvided, exception) {
                ExceptionCode = @"Client-Designer-67D69103",
                ResourceKey = "FailedToGetTheNearestElementToTheLocationProvided",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToGetTheNearestElementToTheLocationProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-5EA72823", "5EA72823", "Client", "Designer", "FailedToHandleOnAfterConnectionAddedForTheSinkProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToHandleOnAfterConnectionAddedForTheSinkProvided(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToHandleOnAfterConnectionAddedForTheSinkProvided, exception) {
                ExceptionCode = @"Client-Designer-5EA72823",
                ResourceKey = "FailedToHandleOnAfterConnectionAddedForTheSinkProvided",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToHandleOnAfterConnectionAddedForTheSinkProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-4A27BC46", "4A27BC46", "Client", "Designer", "FailedToHandleOnBeforeConnectionAddedForTheSinkProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToHandleOnBeforeConnectionAddedForTheSinkProvided(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToHandleOnBeforeConnectionAddedForTheSinkProvided, exception) {
                ExceptionCode = @"Client-Designer-4A27BC46",
                ResourceKey = "FailedToHandleOnBeforeConnectionAddedForTheSinkProvided",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToHandleOnBeforeConnectionAddedForTheSinkProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-88285451", "88285451", "Client", "Designer", "FailedToHandleTheOnVisualDragOverEventOnTheDesignerCanvas", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToHandleTheOnVisualDragOverEventOnTheDesignerCanvas(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToHandleTheOnVisualDragOverEventOnTheDesignerCanvas, exception) {
                ExceptionCode = @"Client-Designer-88285451",
                ResourceKey = "FailedToHandleTheOnVisualDragOverEventOnTheDesignerCanvas",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToHandleTheOnVisualDragOverEventOnTheDesignerCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-8F56A22E", "8F56A22E", "Client", "Designer", "FailedToHandleTheOnVisualDropEventOnTheDesignerCanvas", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToHandleTheOnVisualDropEventOnTheDesignerCanvas(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToHandleTheOnVisualDropEventOnTheDesignerCanvas, exception) {
                ExceptionCode = @"Client-Designer-8F56A22E",
                ResourceKey = "FailedToHandleTheOnVisualDropEventOnTheDesignerCanvas",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToHandleTheOnVisualDropEventOnTheDesignerCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-542F9B2D", "542F9B2D", "Client", "Designer", "FailedToLinkTheParentAndChildElements", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToLinkTheParentAndChildElements(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToLinkTheParentAndChildElements, exception) {
                ExceptionCode = @"Client-Designer-542F9B2D",
                ResourceKey = "FailedToLinkTheParentAndChildElements",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToLinkTheParentAndChildElements", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-E8E2DFE0", "E8E2DFE0", "Client", "Designer", "FailedToRemoveTheDesignerConnection", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToRemoveTheDesignerConnection(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToRemoveTheDesignerConnection, exception) {
                ExceptionCode = @"Client-Designer-E8E2DFE0",
                ResourceKey = "FailedToRemoveTheDesignerConnection",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToRemoveTheDesignerConnection", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-AC2A3BE7", "AC2A3BE7", "Client", "Designer", "FailedToRemoveTheDesignerElementFromTheCanvas", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToRemoveTheDesignerElementFromTheCanvas(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToRemoveTheDesignerElementFromTheCanvas, exception) {
                ExceptionCode = @"Client-Designer-AC2A3BE7",
                ResourceKey = "FailedToRemoveTheDesignerElementFromTheCanvas",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToRemoveTheDesignerElementFromTheCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-3758AB68", "3758AB68", "Client", "Designer", "FailedToRetrieveOrientation", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToRetrieveOrientation()
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToRetrieveOrientation) {
                ExceptionCode = @"Client-Designer-3758AB68",
                ResourceKey = "FailedToRetrieveOrientation",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToRetrieveOrientation", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-BA827C96", "BA827C96", "Client", "Designer", "FailedToRetrieveThePanelFromTheDesignerUsingTheObjectProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToRetrieveThePanelFromTheDesignerUsingTheObjectProvided(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToRetrieveThePanelFromTheDesignerUsingTheObjectProvided, exception) {
                ExceptionCode = @"Client-Designer-BA827C96",
                ResourceKey = "FailedToRetrieveThePanelFromTheDesignerUsingTheObjectProvided",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToRetrieveThePanelFromTheDesignerUsingTheObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-F0483EF3", "F0483EF3", "Client", "Designer", "FailedToRetrieveThePanelFromTheDesignerUsingTheVersionControlIDProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToRetrieveThePanelFromTheDesignerUsingTheVersionControlIDProvided(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToRetrieveThePanelFromTheDesignerUsingTheVersionControlIDProvided, exception) {
                ExceptionCode = @"Client-Designer-F0483EF3",
                ResourceKey = "FailedToRetrieveThePanelFromTheDesignerUsingTheVersionControlIDProvided",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToRetrieveThePanelFromTheDesignerUsingTheVersionControlIDProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-A56ACC0D", "A56ACC0D", "Client", "Designer", "FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf(System.Exception exception, object arg0)
        {
            var ret = new DesignerPelneRexException(
                string.Format(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf, arg0),
                exception
            ) {
                ExceptionCode = @"Client-Designer-A56ACC0D",
                ResourceKey = "FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = string.Format(Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToSearchForDesignerElementOnCanvasThatHasIdesignercontentThatSupportsIserializorWithIdOf", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-1C2BCA68", "1C2BCA68", "Client", "Designer", "FailedToSelectAllElements", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToSelectAllElements(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToSelectAllElements, exception) {
                ExceptionCode = @"Client-Designer-1C2BCA68",
                ResourceKey = "FailedToSelectAllElements",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToSelectAllElements", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-DD6106F4", "DD6106F4", "Client", "Designer", "FailedToSelectElementByIdProvidedOnCanvas", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToSelectElementByIdProvidedOnCanvas(System.Exception exception, object arg0)
        {
            var ret = new DesignerPelneRexException(
                string.Format(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToSelectElementByIdProvidedOnCanvas, arg0),
                exception
            ) {
                ExceptionCode = @"Client-Designer-DD6106F4",
                ResourceKey = "FailedToSelectElementByIdProvidedOnCanvas",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = string.Format(Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToSelectElementByIdProvidedOnCanvas", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-DAC3DF10", "DAC3DF10", "Client", "Designer", "FailedToSelectTheElementProvidedOnTheCanvas", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToSelectTheElementProvidedOnTheCanvas(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToSelectTheElementProvidedOnTheCanvas, exception) {
                ExceptionCode = @"Client-Designer-DAC3DF10",
                ResourceKey = "FailedToSelectTheElementProvidedOnTheCanvas",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToSelectTheElementProvidedOnTheCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-1140C3FA", "1140C3FA", "Client", "Designer", "FailedToUpdateTheAnchorPositionsForTheDesignerConnection", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToUpdateTheAnchorPositionsForTheDesignerConnection(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToUpdateTheAnchorPositionsForTheDesignerConnection, exception) {
                ExceptionCode = @"Client-Designer-1140C3FA",
                ResourceKey = "FailedToUpdateTheAnchorPositionsForTheDesignerConnection",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToUpdateTheAnchorPositionsForTheDesignerConnection", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-95D001A5", "95D001A5", "Client", "Designer", "FailedToUpdateTheCanvasUsingTheDesignerDiagramObjectProvided", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToUpdateTheCanvasUsingTheDesignerDiagramObjectProvided(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToUpdateTheCanvasUsingTheDesignerDiagramObjectProvided, exception) {
                ExceptionCode = @"Client-Designer-95D001A5",
                ResourceKey = "FailedToUpdateTheCanvasUsingTheDesignerDiagramObjectProvided",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToUpdateTheCanvasUsingTheDesignerDiagramObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-54E46160", "54E46160", "Client", "Designer", "FailedToUpdateTheSelectionBasedOnTheRubberbandSBounds", "DesignerPelneRexException")]
        public static DesignerPelneRexException FailedToUpdateTheSelectionBasedOnTheRubberbandSBounds(System.Exception exception)
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.FailedToUpdateTheSelectionBasedOnTheRubberbandSBounds, exception) {
                ExceptionCode = @"Client-Designer-54E46160",
                ResourceKey = "FailedToUpdateTheSelectionBasedOnTheRubberbandSBounds",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("FailedToUpdateTheSelectionBasedOnTheRubberbandSBounds", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-EE08484A", "EE08484A", "Client", "Designer", "NoContentWasProvidedToCreateANewDesignerElementOutOf", "DesignerPelneRexException")]
        public static DesignerPelneRexException NoContentWasProvidedToCreateANewDesignerElementOutOf()
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.NoContentWasProvidedToCreateANewDesignerElementOutOf) {
                ExceptionCode = @"Client-Designer-EE08484A",
                ResourceKey = "NoContentWasProvidedToCreateANewDesignerElementOutOf",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("NoContentWasProvidedToCreateANewDesignerElementOutOf", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-7A8D976C", "7A8D976C", "Client", "Designer", "NoNeighourCornersFound", "DesignerPelneRexException")]
        public static DesignerPelneRexException NoNeighourCornersFound()
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.NoNeighourCornersFound) {
                ExceptionCode = @"Client-Designer-7A8D976C",
                ResourceKey = "NoNeighourCornersFound",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("NoNeighourCornersFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-2038E646", "2038E646", "Client", "Designer", "NoOppositeCornersFound", "DesignerPelneRexException")]
        public static DesignerPelneRexException NoOppositeCornersFound()
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.NoOppositeCornersFound) {
                ExceptionCode = @"Client-Designer-2038E646",
                ResourceKey = "NoOppositeCornersFound",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("NoOppositeCornersFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-45140B15", "45140B15", "Client", "Designer", "OnlyDesignerElementsWithContentThatSupportsIDesignerConentCanHaveAnAttachedObject", "DesignerPelneRexException")]
        public static DesignerPelneRexException OnlyDesignerElementsWithContentThatSupportsIDesignerConentCanHaveAnAttachedObject()
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.OnlyDesignerElementsWithContentThatSupportsIDesignerConentCanHaveAnAttachedObject) {
                ExceptionCode = @"Client-Designer-45140B15",
                ResourceKey = "OnlyDesignerElementsWithContentThatSupportsIDesignerConentCanHaveAnAttachedObject",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("OnlyDesignerElementsWithContentThatSupportsIDesignerConentCanHaveAnAttachedObject", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }

        [ExceptionDisplay("Client-Designer-FD6AD", "FD6AD", "Client", "Designer", "UnknownConnectorOrientation", "DesignerPelneRexException")]
        public static DesignerPelneRexException UnknownConnectorOrientation()
        {
            var ret = new DesignerPelneRexException(Exceptions.Globalization.PelneRexExceptions.Designer.UnknownConnectorOrientation) {
                ExceptionCode = @"Client-Designer-FD6AD",
                ResourceKey = "UnknownConnectorOrientation",
                ResourceFileName = "Designer",
                ResourceGroupName = "Client",
            };
            if (!Exceptions.Globalization.PelneRexExceptions.Designer.Culture.IsInvariantUICulture())
            {
                ret.InvariantMessage = Exceptions.Globalization.PelneRexExceptions.Designer.ResourceManager.GetString("UnknownConnectorOrientation", System.Globalization.CultureInfo.InvariantCulture);
            }

            return ret.AddMetadata();
        }
    }
}
