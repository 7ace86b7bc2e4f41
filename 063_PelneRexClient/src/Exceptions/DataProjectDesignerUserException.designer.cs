using System;

namespace PelneRex.Client.Exceptions
{
    public class DataProjectDesignerUserException : PelneRex.Shared.Exceptions.UserException
    {
        public DataProjectDesignerUserException()
        {
            ResourceFileName = "DataProjectDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataProjectDesigner-0000000";
        }

        public DataProjectDesignerUserException(string message) : base(message)
        {
            ResourceFileName = "DataProjectDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataProjectDesigner-0000000";
        }

        public DataProjectDesignerUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "DataProjectDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataProjectDesigner-0000000";
        }

        [PelneRex.Shared.ExceptionDisplay("Client-DataProjectDesigner-0000000", "0000000", "Client", "DataProjectDesigner", "WithMessage", "DataProjectDesignerUserException")]
        public static DataProjectDesignerUserException WithMessage(string message)
        {
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DataProjectDesignerUserException>(new DataProjectDesignerUserException(message));
        }

        public static DataProjectDesignerUserException WithMessage(string message, Exception exception)
        {
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DataProjectDesignerUserException>(new DataProjectDesignerUserException(message, exception));
        }

        [PelneRex.Shared.ExceptionDisplay("Client-DataProjectDesigner-B89DE6D0", "B89DE6D0", "Client", "DataProjectDesigner", "CurrentDataProjectHasNotBeenInitializedToPreviewFile", "DataProjectDesignerUserException")]
        public static DataProjectDesignerUserException CurrentDataProjectHasNotBeenInitializedToPreviewFile()
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.CurrentDataProjectHasNotBeenInitializedToPreviewFile;
            var exception = new DataProjectDesignerUserException(message)
            {
                ExceptionCode = "Client-DataProjectDesigner-B89DE6D0",
                ResourceKey = "CurrentDataProjectHasNotBeenInitializedToPreviewFile",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.ResourceManager.GetString("CurrentDataProjectHasNotBeenInitializedToPreviewFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DataProjectDesignerUserException>(exception);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-DataProjectDesigner-B8A4D008", "B8A4D008", "Client", "DataProjectDesigner", "FailedToAddNewJoinKeyPair", "DataProjectDesignerUserException")]
        public static DataProjectDesignerUserException FailedToAddNewJoinKeyPair(Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.FailedToAddNewJoinKeyPair;
            var exception2 = new DataProjectDesignerUserException(message, exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-B8A4D008",
                ResourceKey = "FailedToAddNewJoinKeyPair",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.Culture))
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToAddNewJoinKeyPair", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DataProjectDesignerUserException>(exception2);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-DataProjectDesigner-6961A43", "6961A43", "Client", "DataProjectDesigner", "FailedToRemoveSelectedJoinKeyPairs", "DataProjectDesignerUserException")]
        public static DataProjectDesignerUserException FailedToRemoveSelectedJoinKeyPairs(Exception exception)
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.FailedToRemoveSelectedJoinKeyPairs;
            var exception2 = new DataProjectDesignerUserException(message, exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-6961A43",
                ResourceKey = "FailedToRemoveSelectedJoinKeyPairs",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.Culture))
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToRemoveSelectedJoinKeyPairs", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DataProjectDesignerUserException>(exception2);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-DataProjectDesigner-CE58B5D4", "CE58B5D4", "Client", "DataProjectDesigner", "FilePreviewIsEmptySoNoLoadPreviewCanBeGenerated", "DataProjectDesignerUserException")]
        public static DataProjectDesignerUserException FilePreviewIsEmptySoNoLoadPreviewCanBeGenerated()
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.FilePreviewIsEmptySoNoLoadPreviewCanBeGenerated;
            var exception = new DataProjectDesignerUserException(message)
            {
                ExceptionCode = "Client-DataProjectDesigner-CE58B5D4",
                ResourceKey = "FilePreviewIsEmptySoNoLoadPreviewCanBeGenerated",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.ResourceManager.GetString("FilePreviewIsEmptySoNoLoadPreviewCanBeGenerated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DataProjectDesignerUserException>(exception);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-DataProjectDesigner-D664890E", "D664890E", "Client", "DataProjectDesigner", "FileToAnalyzeIsEmptyOrCouldNotBeFound", "DataProjectDesignerUserException")]
        public static DataProjectDesignerUserException FileToAnalyzeIsEmptyOrCouldNotBeFound()
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.FileToAnalyzeIsEmptyOrCouldNotBeFound;
            var exception = new DataProjectDesignerUserException(message)
            {
                ExceptionCode = "Client-DataProjectDesigner-D664890E",
                ResourceKey = "FileToAnalyzeIsEmptyOrCouldNotBeFound",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.ResourceManager.GetString("FileToAnalyzeIsEmptyOrCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DataProjectDesignerUserException>(exception);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-DataProjectDesigner-ADEC843E", "ADEC843E", "Client", "DataProjectDesigner", "FileToPreviewIsEmptyOrCouldNotBeFound", "DataProjectDesignerUserException")]
        public static DataProjectDesignerUserException FileToPreviewIsEmptyOrCouldNotBeFound()
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.FileToPreviewIsEmptyOrCouldNotBeFound;
            var exception = new DataProjectDesignerUserException(message)
            {
                ExceptionCode = "Client-DataProjectDesigner-ADEC843E",
                ResourceKey = "FileToPreviewIsEmptyOrCouldNotBeFound",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.ResourceManager.GetString("FileToPreviewIsEmptyOrCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DataProjectDesignerUserException>(exception);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-DataProjectDesigner-D100ED91", "D100ED91", "Client", "DataProjectDesigner", "NoFileNameIsAvailableForDataProjectProjectToPreview", "DataProjectDesignerUserException")]
        public static DataProjectDesignerUserException NoFileNameIsAvailableForDataProjectProjectToPreview()
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.NoFileNameIsAvailableForDataProjectProjectToPreview;
            var exception = new DataProjectDesignerUserException(message)
            {
                ExceptionCode = "Client-DataProjectDesigner-D100ED91",
                ResourceKey = "NoFileNameIsAvailableForDataProjectProjectToPreview",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.ResourceManager.GetString("NoFileNameIsAvailableForDataProjectProjectToPreview", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DataProjectDesignerUserException>(exception);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-DataProjectDesigner-7328C2B5", "7328C2B5", "Client", "DataProjectDesigner", "PleaseEnsureThatTheExpiryDateIsGreaterThanOrEqualTheCurrentDate", "DataProjectDesignerUserException")]
        public static DataProjectDesignerUserException PleaseEnsureThatTheExpiryDateIsGreaterThanOrEqualTheCurrentDate()
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.PleaseEnsureThatTheExpiryDateIsGreaterThanOrEqualTheCurrentDate;
            var exception = new DataProjectDesignerUserException(message)
            {
                ExceptionCode = "Client-DataProjectDesigner-7328C2B5",
                ResourceKey = "PleaseEnsureThatTheExpiryDateIsGreaterThanOrEqualTheCurrentDate",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.ResourceManager.GetString("PleaseEnsureThatTheExpiryDateIsGreaterThanOrEqualTheCurrentDate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DataProjectDesignerUserException>(exception);
        }

        [PelneRex.Shared.ExceptionDisplay("Client-DataProjectDesigner-1FA173C7", "1FA173C7", "Client", "DataProjectDesigner", "SelectAwsEcp", "DataProjectDesignerUserException")]
        public static DataProjectDesignerUserException SelectAwsEcp()
        {
            var message = PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.SelectAwsEcp;
            var exception = new DataProjectDesignerUserException(message)
            {
                ExceptionCode = "Client-DataProjectDesigner-1FA173C7",
                ResourceKey = "SelectAwsEcp",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client"
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.Culture))
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DataProjectDesigner.ResourceManager.GetString("SelectAwsEcp", System.Globalization.CultureInfo.InvariantCulture);
            }
            return PelneRex.Shared.ExceptionExtensions.AddMetadata<DataProjectDesignerUserException>(exception);
        }
    }
}
