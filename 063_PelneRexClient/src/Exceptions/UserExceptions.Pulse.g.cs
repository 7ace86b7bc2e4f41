namespace PelneRex.Client.Exceptions
{
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    public class PulseUserException : PelneRex.Shared.Exceptions.UserException
    {
        public PulseUserException()
        {
ResourceFileName = "Pulse";
ResourceGroupName = "Client";
ResourceKey = "DynamicMessage";
ExceptionCode = "Client-Pulse-0000000";
        }

        public PulseUserException(string message)
            : base(message)
        {
ResourceFileName = "Pulse";
ResourceGroupName = "Client";
ResourceKey = "DynamicMessage";
ExceptionCode = "Client-Pulse-0000000";
        }

        public PulseUserException(string message, System.Exception inner)
            : base(message, inner)
        {
ResourceFileName = "Pulse";
ResourceGroupName = "Client";
ResourceKey = "DynamicMessage";
ExceptionCode = "Client-Pulse-0000000";
        }

        [PelneRex.Shared.ExceptionDisplayAttribute(@"Client-Pulse-0000000", @"0000000", @"Client", @"Pulse", @"WithMessage", @"PulseUserException")]
        public static PulseUserException WithMessage(string message)
        {
            return new PulseUserException(message).AddMetadata<PulseUserException>();
        }

        public static PulseUserException WithMessage(string message, System.Exception exception)
        {
            return new PulseUserException(message, exception).AddMetadata<PulseUserException>();
        }

        [PelneRex.Shared.ExceptionDisplayAttribute(@"Client-Pulse-418D9BC9", @"418D9BC9", @"Client", @"Pulse", @"AttachmentCouldNotBeLoaded", @"PulseUserException")]
        public static PulseUserException AttachmentCouldNotBeLoaded()
        {
            var _localizedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.AttachmentCouldNotBeLoaded;
            var result = new PulseUserException(_localizedMessage)
            {
                ExceptionCode = "Client-Pulse-418D9BC9",
                ResourceKey = "AttachmentCouldNotBeLoaded",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };

            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.ResourceManager.GetString("AttachmentCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<PulseUserException>();
        }

        [PelneRex.Shared.ExceptionDisplayAttribute(@"Client-Pulse-68C25499", @"68C25499", @"Client", @"Pulse", @"FailedToAddAnAttachmentToThisMessage", @"PulseUserException")]
        public static PulseUserException FailedToAddAnAttachmentToThisMessage(System.Exception exception)
        {
            var _localizedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.FailedToAddAnAttachmentToThisMessage;
            var result = new PulseUserException(_localizedMessage, exception)
            {
                ExceptionCode = "Client-Pulse-68C25499",
                ResourceKey = "FailedToAddAnAttachmentToThisMessage",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };

            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.ResourceManager.GetString("FailedToAddAnAttachmentToThisMessage", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<PulseUserException>();
        }

        [PelneRex.Shared.ExceptionDisplayAttribute(@"Client-Pulse-A3AA1D1D", @"A3AA1D1D", @"Client", @"Pulse", @"FailedToAddFileAsAttachmentToCurrentMessage", @"PulseUserException")]
        public static PulseUserException FailedToAddFileAsAttachmentToCurrentMessage(System.Exception exception)
        {
            var _localizedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.FailedToAddFileAsAttachmentToCurrentMessage;
            var result = new PulseUserException(_localizedMessage, exception)
            {
                ExceptionCode = "Client-Pulse-A3AA1D1D",
                ResourceKey = "FailedToAddFileAsAttachmentToCurrentMessage",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };

            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.ResourceManager.GetString("FailedToAddFileAsAttachmentToCurrentMessage", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<PulseUserException>();
        }

        [PelneRex.Shared.ExceptionDisplayAttribute(@"Client-Pulse-F6F09CEA", @"F6F09CEA", @"Client", @"Pulse", @"FailedToCancelCurrentPendingPost", @"PulseUserException")]
        public static PulseUserException FailedToCancelCurrentPendingPost(System.Exception exception)
        {
            var _localizedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.FailedToCancelCurrentPendingPost;
            var result = new PulseUserException(_localizedMessage, exception)
            {
                ExceptionCode = "Client-Pulse-F6F09CEA",
                ResourceKey = "FailedToCancelCurrentPendingPost",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };

            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.ResourceManager.GetString("FailedToCancelCurrentPendingPost", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<PulseUserException>();
        }

        [PelneRex.Shared.ExceptionDisplayAttribute(@"Client-Pulse-920FD86F", @"920FD86F", @"Client", @"Pulse", @"FailedToClearAttachmentsFromCurrentMessage", @"PulseUserException")]
        public static PulseUserException FailedToClearAttachmentsFromCurrentMessage(System.Exception exception)
        {
            var _localizedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.FailedToClearAttachmentsFromCurrentMessage;
            var result = new PulseUserException(_localizedMessage, exception)
            {
                ExceptionCode = "Client-Pulse-920FD86F",
                ResourceKey = "FailedToClearAttachmentsFromCurrentMessage",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };

            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.ResourceManager.GetString("FailedToClearAttachmentsFromCurrentMessage", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<PulseUserException>();
        }

        [PelneRex.Shared.ExceptionDisplayAttribute(@"Client-Pulse-806AE4A3", @"806AE4A3", @"Client", @"Pulse", @"FailedToCreateANewPulseUsingTheContentProvided", @"PulseUserException")]
        public static PulseUserException FailedToCreateANewPulseUsingTheContentProvided(System.Exception exception)
        {
            var _localizedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.FailedToCreateANewPulseUsingTheContentProvided;
            var result = new PulseUserException(_localizedMessage, exception)
            {
                ExceptionCode = "Client-Pulse-806AE4A3",
                ResourceKey = "FailedToCreateANewPulseUsingTheContentProvided",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };

            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.ResourceManager.GetString("FailedToCreateANewPulseUsingTheContentProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<PulseUserException>();
        }

        [PelneRex.Shared.ExceptionDisplayAttribute(@"Client-Pulse-8A95A767", @"8A95A767", @"Client", @"Pulse", @"FailedToDeleteSelectedMessage", @"PulseUserException")]
        public static PulseUserException FailedToDeleteSelectedMessage(System.Exception exception)
        {
            var _localizedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.FailedToDeleteSelectedMessage;
            var result = new PulseUserException(_localizedMessage, exception)
            {
                ExceptionCode = "Client-Pulse-8A95A767",
                ResourceKey = "FailedToDeleteSelectedMessage",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };

            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.ResourceManager.GetString("FailedToDeleteSelectedMessage", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<PulseUserException>();
        }

        [PelneRex.Shared.ExceptionDisplayAttribute(@"Client-Pulse-27977654", @"27977654", @"Client", @"Pulse", @"FailedToLoadMoreMessagesFromServer", @"PulseUserException")]
        public static PulseUserException FailedToLoadMoreMessagesFromServer(System.Exception exception)
        {
            var _localizedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.FailedToLoadMoreMessagesFromServer;
            var result = new PulseUserException(_localizedMessage, exception)
            {
                ExceptionCode = "Client-Pulse-27977654",
                ResourceKey = "FailedToLoadMoreMessagesFromServer",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };

            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.ResourceManager.GetString("FailedToLoadMoreMessagesFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<PulseUserException>();
        }

        [PelneRex.Shared.ExceptionDisplayAttribute(@"Client-Pulse-9DD630F5", @"9DD630F5", @"Client", @"Pulse", @"FailedToLoadNewMessagesFromServer", @"PulseUserException")]
        public static PulseUserException FailedToLoadNewMessagesFromServer(System.Exception exception)
        {
            var _localizedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.FailedToLoadNewMessagesFromServer;
            var result = new PulseUserException(_localizedMessage, exception)
            {
                ExceptionCode = "Client-Pulse-9DD630F5",
                ResourceKey = "FailedToLoadNewMessagesFromServer",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };

            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.ResourceManager.GetString("FailedToLoadNewMessagesFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<PulseUserException>();
        }

        [PelneRex.Shared.ExceptionDisplayAttribute(@"Client-Pulse-3E648253", @"3E648253", @"Client", @"Pulse", @"FailedToPostNewMessage", @"PulseUserException")]
        public static PulseUserException FailedToPostNewMessage(System.Exception exception)
        {
            var _localizedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.FailedToPostNewMessage;
            var result = new PulseUserException(_localizedMessage, exception)
            {
                ExceptionCode = "Client-Pulse-3E648253",
                ResourceKey = "FailedToPostNewMessage",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };

            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.ResourceManager.GetString("FailedToPostNewMessage", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<PulseUserException>();
        }

        [PelneRex.Shared.ExceptionDisplayAttribute(@"Client-Pulse-9DD12711", @"9DD12711", @"Client", @"Pulse", @"FailedToRefreshMessages", @"PulseUserException")]
        public static PulseUserException FailedToRefreshMessages(System.Exception exception)
        {
            var _localizedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.FailedToRefreshMessages;
            var result = new PulseUserException(_localizedMessage, exception)
            {
                ExceptionCode = "Client-Pulse-9DD12711",
                ResourceKey = "FailedToRefreshMessages",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };

            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.ResourceManager.GetString("FailedToRefreshMessages", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<PulseUserException>();
        }

        [PelneRex.Shared.ExceptionDisplayAttribute(@"Client-Pulse-B018D2D2", @"B018D2D2", @"Client", @"Pulse", @"FailedToRemoveSelectedAttachmentFromCurrentMessage", @"PulseUserException")]
        public static PulseUserException FailedToRemoveSelectedAttachmentFromCurrentMessage(System.Exception exception)
        {
            var _localizedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.FailedToRemoveSelectedAttachmentFromCurrentMessage;
            var result = new PulseUserException(_localizedMessage, exception)
            {
                ExceptionCode = "Client-Pulse-B018D2D2",
                ResourceKey = "FailedToRemoveSelectedAttachmentFromCurrentMessage",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };

            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.ResourceManager.GetString("FailedToRemoveSelectedAttachmentFromCurrentMessage", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<PulseUserException>();
        }

        [PelneRex.Shared.ExceptionDisplayAttribute(@"Client-Pulse-38662548", @"38662548", @"Client", @"Pulse", @"FailedToRemoveTheSelectedAttachmentFromThisMessage", @"PulseUserException")]
        public static PulseUserException FailedToRemoveTheSelectedAttachmentFromThisMessage(System.Exception exception)
        {
            var _localizedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.FailedToRemoveTheSelectedAttachmentFromThisMessage;
            var result = new PulseUserException(_localizedMessage, exception)
            {
                ExceptionCode = "Client-Pulse-38662548",
                ResourceKey = "FailedToRemoveTheSelectedAttachmentFromThisMessage",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };

            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.ResourceManager.GetString("FailedToRemoveTheSelectedAttachmentFromThisMessage", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<PulseUserException>();
        }

        [PelneRex.Shared.ExceptionDisplayAttribute(@"Client-Pulse-FBCEF9A4", @"FBCEF9A4", @"Client", @"Pulse", @"FailedToShowPulseBrowserUsingConversationProvided", @"PulseUserException")]
        public static PulseUserException FailedToShowPulseBrowserUsingConversationProvided(System.Exception exception)
        {
            var _localizedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.FailedToShowPulseBrowserUsingConversationProvided;
            var result = new PulseUserException(_localizedMessage, exception)
            {
                ExceptionCode = "Client-Pulse-FBCEF9A4",
                ResourceKey = "FailedToShowPulseBrowserUsingConversationProvided",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };

            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.ResourceManager.GetString("FailedToShowPulseBrowserUsingConversationProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<PulseUserException>();
        }

        [PelneRex.Shared.ExceptionDisplayAttribute(@"Client-Pulse-DD2DD905", @"DD2DD905", @"Client", @"Pulse", @"FailedToShowPulseBrowserWithLatestMessages", @"PulseUserException")]
        public static PulseUserException FailedToShowPulseBrowserWithLatestMessages(System.Exception exception)
        {
            var _localizedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.FailedToShowPulseBrowserWithLatestMessages;
            var result = new PulseUserException(_localizedMessage, exception)
            {
                ExceptionCode = "Client-Pulse-DD2DD905",
                ResourceKey = "FailedToShowPulseBrowserWithLatestMessages",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };

            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.ResourceManager.GetString("FailedToShowPulseBrowserWithLatestMessages", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<PulseUserException>();
        }

        [PelneRex.Shared.ExceptionDisplayAttribute(@"Client-Pulse-D1FF20F2", @"D1FF20F2", @"Client", @"Pulse", @"FailedToShowPulseBrowserWithLatestMessagesRelatedToFileProvided", @"PulseUserException")]
        public static PulseUserException FailedToShowPulseBrowserWithLatestMessagesRelatedToFileProvided(System.Exception exception)
        {
            var _localizedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.FailedToShowPulseBrowserWithLatestMessagesRelatedToFileProvided;
            var result = new PulseUserException(_localizedMessage, exception)
            {
                ExceptionCode = "Client-Pulse-D1FF20F2",
                ResourceKey = "FailedToShowPulseBrowserWithLatestMessagesRelatedToFileProvided",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };

            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.ResourceManager.GetString("FailedToShowPulseBrowserWithLatestMessagesRelatedToFileProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<PulseUserException>();
        }

        [PelneRex.Shared.ExceptionDisplayAttribute(@"Client-Pulse-9EB1DC06", @"9EB1DC06", @"Client", @"Pulse", @"FailedToStartOrQueueNewRequestToLoadPulses", @"PulseUserException")]
        public static PulseUserException FailedToStartOrQueueNewRequestToLoadPulses(System.Exception exception)
        {
            var _localizedMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.FailedToStartOrQueueNewRequestToLoadPulses;
            var result = new PulseUserException(_localizedMessage, exception)
            {
                ExceptionCode = "Client-Pulse-9EB1DC06",
                ResourceKey = "FailedToStartOrQueueNewRequestToLoadPulses",
                ResourceFileName = "Pulse",
                ResourceGroupName = "Client",
            };

            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Pulse.ResourceManager.GetString("FailedToStartOrQueueNewRequestToLoadPulses", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<PulseUserException>();
        }
    }
}
