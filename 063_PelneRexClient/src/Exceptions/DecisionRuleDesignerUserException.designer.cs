using System;

namespace PelneRex.Client.Exceptions
{
    public class DecisionRuleDesignerUserException : PelneRex.Shared.Exceptions.UserException
    {
        public DecisionRuleDesignerUserException()
        {
            ResourceFileName = "DecisionRuleDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DecisionRuleDesigner-0000000";
        }

        public DecisionRuleDesignerUserException(string message) : base(message)
        {
            ResourceFileName = "DecisionRuleDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DecisionRuleDesigner-0000000";
        }

        public DecisionRuleDesignerUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "DecisionRuleDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DecisionRuleDesigner-0000000";
        }

        [PelneRex.Shared.ExceptionDisplay("Client-DecisionRuleDesigner-0000000", "0000000", "Client", "DecisionRuleDesigner", "WithMessage", "DecisionRuleDesignerUserException")]
        public static DecisionRuleDesignerUserException WithMessage(string message)
        {
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DecisionRuleDesignerUserException>(new DecisionRuleDesignerUserException(message));
        }

        public static DecisionRuleDesignerUserException WithMessage(string message, Exception exception)
        {
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DecisionRuleDesignerUserException>(new DecisionRuleDesignerUserException(message, exception));
        }

        [PelneRex.Shared.ExceptionDisplay("Client-DecisionRuleDesigner-526626D9", "526626D9", "Client", "DecisionRuleDesigner", "FailedToAddANewCriteriaGroupToTheCurrentRule", "DecisionRuleDesignerUserException")]
        public static DecisionRuleDesignerUserException FailedToAddANewCriteriaGroupToTheCurrentRule(Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.FailedToAddANewCriteriaGroupToTheCurrentRule;
            var exception2 = new DecisionRuleDesignerUserException(message, exception)
            {
                ExceptionCode = "Client-DecisionRuleDesigner-526626D9",
                ResourceKey = "FailedToAddANewCriteriaGroupToTheCurrentRule",
                ResourceFileName = "DecisionRuleDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.Culture))
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToAddANewCriteriaGroupToTheCurrentRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DecisionRuleDesignerUserException>(exception2);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-DecisionRuleDesigner-5430EB39", "5430EB39", "Client", "DecisionRuleDesigner", "FailedToConvertTheBasicSelectionRuleToAStandardSelectionRule", "DecisionRuleDesignerUserException")]
        public static DecisionRuleDesignerUserException FailedToConvertTheBasicSelectionRuleToAStandardSelectionRule(Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.FailedToConvertTheBasicSelectionRuleToAStandardSelectionRule;
            var exception2 = new DecisionRuleDesignerUserException(message, exception)
            {
                ExceptionCode = "Client-DecisionRuleDesigner-5430EB39",
                ResourceKey = "FailedToConvertTheBasicSelectionRuleToAStandardSelectionRule",
                ResourceFileName = "DecisionRuleDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.Culture))
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToConvertTheBasicSelectionRuleToAStandardSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DecisionRuleDesignerUserException>(exception2);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-DecisionRuleDesigner-1AFE48A0", "1AFE48A0", "Client", "DecisionRuleDesigner", "FailedToRemoveSelectedItem", "DecisionRuleDesignerUserException")]
        public static DecisionRuleDesignerUserException FailedToRemoveSelectedItem(Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.FailedToRemoveSelectedItem;
            var exception2 = new DecisionRuleDesignerUserException(message, exception)
            {
                ExceptionCode = "Client-DecisionRuleDesigner-1AFE48A0",
                ResourceKey = "FailedToRemoveSelectedItem",
                ResourceFileName = "DecisionRuleDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.Culture))
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToRemoveSelectedItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DecisionRuleDesignerUserException>(exception2);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-DecisionRuleDesigner-CA1B5D2F", "CA1B5D2F", "Client", "DecisionRuleDesigner", "FailedToRemoveSelectedWeight", "DecisionRuleDesignerUserException")]
        public static DecisionRuleDesignerUserException FailedToRemoveSelectedWeight(Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.FailedToRemoveSelectedWeight;
            var exception2 = new DecisionRuleDesignerUserException(message, exception)
            {
                ExceptionCode = "Client-DecisionRuleDesigner-CA1B5D2F",
                ResourceKey = "FailedToRemoveSelectedWeight",
                ResourceFileName = "DecisionRuleDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.Culture))
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.ResourceManager.GetString("FailedToRemoveSelectedWeight", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DecisionRuleDesignerUserException>(exception2);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-DecisionRuleDesigner-97DB0270", "97DB0270", "Client", "DecisionRuleDesigner", "SelectedItemCannotBeAdded", "DecisionRuleDesignerUserException")]
        public static DecisionRuleDesignerUserException SelectedItemCannotBeAdded()
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.SelectedItemCannotBeAdded;
            var exception = new DecisionRuleDesignerUserException(message)
            {
                ExceptionCode = "Client-DecisionRuleDesigner-97DB0270",
                ResourceKey = "SelectedItemCannotBeAdded",
                ResourceFileName = "DecisionRuleDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.ResourceManager.GetString("SelectedItemCannotBeAdded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DecisionRuleDesignerUserException>(exception);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-DecisionRuleDesigner-E866FFD3", "E866FFD3", "Client", "DecisionRuleDesigner", "SelectedItemCannotBeAddedWithMessage", "DecisionRuleDesignerUserException")]
        public static DecisionRuleDesignerUserException SelectedItemCannotBeAddedWithMessage(object arg0)
        {
            var message = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.SelectedItemCannotBeAddedWithMessage, arg0);
            var exception = new DecisionRuleDesignerUserException(message)
            {
                ExceptionCode = "Client-DecisionRuleDesigner-E866FFD3",
                ResourceKey = "SelectedItemCannotBeAddedWithMessage",
                ResourceFileName = "DecisionRuleDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.Culture))
            {
                exception.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.ResourceManager.GetString("SelectedItemCannotBeAddedWithMessage", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DecisionRuleDesignerUserException>(exception);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-DecisionRuleDesigner-BE4B7D81", "BE4B7D81", "Client", "DecisionRuleDesigner", "ThisBasicSelectionRuleCannotBeConvertedToAStandardSelectionRule", "DecisionRuleDesignerUserException")]
        public static DecisionRuleDesignerUserException ThisBasicSelectionRuleCannotBeConvertedToAStandardSelectionRule()
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.ThisBasicSelectionRuleCannotBeConvertedToAStandardSelectionRule;
            var exception = new DecisionRuleDesignerUserException(message)
            {
                ExceptionCode = "Client-DecisionRuleDesigner-BE4B7D81",
                ResourceKey = "ThisBasicSelectionRuleCannotBeConvertedToAStandardSelectionRule",
                ResourceFileName = "DecisionRuleDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DecisionRuleDesigner.ResourceManager.GetString("ThisBasicSelectionRuleCannotBeConvertedToAStandardSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DecisionRuleDesignerUserException>(exception);
        }
    }
}
