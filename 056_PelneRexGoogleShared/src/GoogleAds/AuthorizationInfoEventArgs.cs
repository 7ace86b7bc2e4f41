/*
 * Carries the failure, or null on success, when a channel's asynchronous authorization finishes.
 */
using System;

namespace PelneRex.Google.Shared.GoogleAds
{
    public sealed class AuthorizationInfoEventArgs : EventArgs
    {
        public AuthorizationInfoEventArgs(Exception error)
        {
            Error = error;
        }

        public Exception Error { get; }
    }
}
