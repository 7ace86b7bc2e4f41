/*
 * Declares what a main window must offer: a top popup message with a severity and optional
 * exception, and a refresh of status indicators.
 */
using PelneRex.Resonance.ClientFramework;
using System;
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Markup;

namespace PelneRex.Shared
{
    public interface IRPMainWindow
    {
        void ShowTopMessagePopup(string message, UserMessageSeverity severity, Exception ex = null);

        void RefreshStatusIndicators();
    }
}
