/*
 * Extension methods that report an exception to the user and log it. HandleUIException queues a
 * popup on the WPF dispatcher, logs the exception as JSON at Error level, and returns true. A null
 * exception is neither shown nor logged and yields false. The popup code picks a severity from the
 * exception type and message, and it swallows its own failures so that reporting never throws into
 * the caller.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared.Exceptions;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Threading;

namespace PelneRex.Shared
{
    public static class AppMessageExceptionHandler
    {
        /// <summary>
        /// The same exception comes back through exceptionToThrow so a caller can rethrow it; the
        /// return value only tells whether anything was handled.
        /// </summary>
        public static bool HandleUIException(this Exception exception, out Exception exceptionToThrow, string policyName = "UI Policy")
        {
            if (exception == null)
            {
                exceptionToThrow = null;
                return false;
            }
            exceptionToThrow = exception;

            ShowThreadExceptionDialog(exception);

            JObject jo = LoggerHelper.ToJSON(exception, true);
            LoggerHelper.Log(exception.Message, jo, TraceEventType.Error, "Business Error");

            return true;
        }

        public static bool HandleUIException(this Exception exception, string policyName = "UI Policy")
        {
            Exception ex;
            return HandleUIException(exception, out ex, policyName);
        }

        private static void ShowThreadExceptionDialog(Exception ex)
        {
            try
            {
                if (Application.Current != null)
                {
                    // BeginInvoke only queues the popup, so this returns at once and the logging
                    // does not wait on the UI thread; it also lets calls from worker threads reach
                    // the window.
                    Application.Current.Dispatcher.BeginInvoke(
                        DispatcherPriority.Normal,
                        new Action(() =>
                        {
                            try
                            {
                                // If the main window does not implement IRPMainWindow, no popup is
                                // shown, but the exception is still logged.
                                if (Application.Current.MainWindow is IRPMainWindow mainWindow)
                                {
                                    // This is checked first, so it is Critical whatever its
                                    // message says.
                                    if (ex is PermissionDeniedUserException)
                                    {
                                        mainWindow.ShowTopMessagePopup(ex.GetErrorMessage(), UserMessageSeverity.Critical, ex);
                                    }
                                    else if (ex is UserException)
                                    {
                                        var text = ex.GetErrorMessage();
                                        // This is a case-insensitive prefix test: "Failed to save"
                                        // becomes Critical and "Value required" becomes a Warning;
                                        // a null message also gives a Warning.
                                        if (text?.ToLower().StartsWith("fail") == true)
                                        {
                                            mainWindow.ShowTopMessagePopup(text, UserMessageSeverity.Critical, ex);
                                        }
                                        else
                                        {
                                            mainWindow.ShowTopMessagePopup(text, UserMessageSeverity.Warning, ex);
                                        }
                                    }
                                    else
                                    {
                                        mainWindow.ShowTopMessagePopup(ex.GetErrorMessage(), UserMessageSeverity.Critical, ex);
                                    }
                                }
                            }
                            catch
                            {
                                // Ignore.
                            }
                        }));
                }
            }
            catch
            {
                // Ignore.
            }
        }
    }
}
