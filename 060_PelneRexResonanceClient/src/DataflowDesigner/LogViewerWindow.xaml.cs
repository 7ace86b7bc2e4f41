namespace PelneRex.Resonance.Client.DataflowDesigner
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using PelneRex.Resonance.ClientFramework;
    using PelneRex.Resonance.Process.WorkflowInteraction;
    using PelneRex.Shared;

    /// <summary>
    /// The log of an audience instance: a tool window that asks for the log of the instance it shows through
    /// the RequestInstanceLog event (handled by the dataflow designer page) and shows the text it gets back.
    /// Closing it drops its owner, which tells the page to build a new one next time.
    /// </summary>
    public partial class LogViewerWindow : Window
    {
        private DataflowStatusSummary? _statusSummary;

        public LogViewerWindow(ClientSession session)
        {
            this.InitializeComponent();
            this.Session = session;
        }

        public ClientSession Session { get; }

        /// <summary>Shows the log of the instance that the status summary describes.</summary>
        public void ShowLog(DataflowStatusSummary statusSummary)
        {
            _statusSummary = statusSummary;
            this.Title = statusSummary.ProcessName;
            this.RefreshLog();
            this.Show();
            this.Activate();
        }

        private void RefreshLog()
        {
            if (_statusSummary == null)
            {
                return;
            }
            var args = new ResonanceEvents.InstanceRoutedEventArgs(ResonanceEvents.RequestInstanceLogEvent) { DataflowStatusSummary = _statusSummary };
            this.RaiseEvent(args);
            this.logTextBox.Text = args.Log ?? string.Empty;
        }

        private void refreshButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.RefreshLog();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            this.Owner = null;
        }
    }
}
