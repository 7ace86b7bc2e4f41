using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
    /// <summary>
    /// Sorts the failures of a tracking read that may be skipped (the tracking collection or table
    /// not created yet) from those the user must see.
    /// </summary>
    internal static class PluginResultMatchForMessage
    {
        /// <summary>
        /// Rethrows an exception that carries a message for the user (a UserException, also as
        /// an inner exception); any other failure is logged and the caller carries on.
        /// </summary>
        public static void CheckForUserMessage(Exception ex)
        {
            for (var current = ex; current != null; current = current.InnerException)
            {
                if (current is UserException)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex).Throw();
                }
            }

            LoggerHelper.HandleException(ex, "Business Error");
        }
    }
}
