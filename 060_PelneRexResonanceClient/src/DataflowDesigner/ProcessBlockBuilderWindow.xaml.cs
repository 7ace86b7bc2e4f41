namespace PelneRex.Resonance.Client.DataflowDesigner
{
    using System;
    using System.Windows;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.Process.Base;
    using PelneRex.Resonance.Shared.DataManagement;
    using PelneRex.Shared;

    /// <summary>
    /// Configures one block of an audience: its name and whether the audience pauses before it plays. The
    /// dataflow designer keeps one, with the database levels and data management projects it has loaded, and
    /// builds a new one once the user has closed it.
    /// </summary>
    public partial class ProcessBlockBuilderWindow : Window
    {
        private IBlock? _block;

        public ProcessBlockBuilderWindow()
        {
            this.InitializeComponent();
        }

        /// <summary>True once the window has closed; a closed window cannot be shown again.</summary>
        public bool HasClosed { get; private set; }

        public DatabaseKeys? DatabaseLevels { get; set; }

        public DataManagementProjects? AvailableDataManagementProjects { get; set; }

        /// <summary>Shows the block's settings; OK writes them back to the block.</summary>
        public void ConfigureBlock(IBlock block)
        {
            _block = block;
            this.blockTypeTextBlock.Text = block.TypeName;
            this.nameTextBox.Text = block.Name;
            this.pauseBeforePlayCheckBox.IsChecked = block.PauseBeforePlay;
            this.Show();
            this.Activate();
            this.nameTextBox.Focus();
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_block != null)
                {
                    if (_block.Name != this.nameTextBox.Text)
                    {
                        _block.Name = this.nameTextBox.Text;
                    }
                    if (_block.PauseBeforePlay != (this.pauseBeforePlayCheckBox.IsChecked == true))
                    {
                        _block.PauseBeforePlay = this.pauseBeforePlayCheckBox.IsChecked == true;
                    }
                }
                this.Hide();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            this.HasClosed = true;
        }
    }
}
