/*
 * Event data carrying one exception, or null, fixed at construction.
 */
using System;

namespace PelneRex.Google.Shared.GoogleCloudStorage;

public sealed class AuthorizationInfoEventArgs(
    Exception? error) : EventArgs
{
    public Exception? Error
    {
        get;
    } = error;
}
