/*
 * Event data for an authorization attempt; it carries the exception when one occurred, and null
 * when the attempt succeeded.
 */
using System;

namespace PelneRex.Google.Shared.GoogleFirebase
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
