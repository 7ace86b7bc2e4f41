/*
 * Drives the configuration panel of the Facebook page part through the host's open, apply and
 * cancel lifecycle. When the panel opens, it reads any saved FacebookConfigParam, remembers the
 * channel name, page name and sort order, and hands the parameter to the view model, which loads
 * channels in the background. On apply, it serializes the view model's selections and records the
 * controls' current state. On cancel, it writes that recorded state back into the controls.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels;
using PelneRex.Shared;
using PelneRex.Shared.Personalization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts
{
    /// <summary>
    /// Interaction logic for FacebookPagePartConfig.xaml
    /// </summary>
    public partial class FacebookPagePartConfig
    {
        #region Private Variables

        /// <summary>
        /// These hold the channel and page names as they were last opened or applied, and
        /// OnConfigCancelled writes them back into the combo boxes' Text.
        /// </summary>
        private string _currentChannel = string.Empty;
        private string _currentPage = string.Empty;
        /// <summary>
        /// Stays null until a TopMost or MostRecent sort type is read or the radio button is read
        /// on apply; a null value restores the radio button with IsChecked null.
        /// </summary>
        private bool? _isTopStories;
        /// <summary>
        /// Only OnConfigApplied sets this, so a cancel before any apply writes null back to the
        /// check box.
        /// </summary>
        private bool? _isUpdateAutomatically;

        #endregion

        #region Constructor

        public FacebookPagePartConfig()
        {
            InitializeComponent();
        }

        #endregion

        #region Internal Properties
         
        /// <summary>
        /// Returns the currently active view model.
        /// </summary>
        internal FacebookPagePartViewModel ActiveViewModel
        {
            // Every method below dereferences this value, so the XAML must set the grid's
            // DataContext to a FacebookPagePartViewModel.
            get { return MainGridContainer.DataContext as FacebookPagePartViewModel; }
        }

        #endregion

        #region Public Methods

        protected override void OnPageHostLoaded()
        {
            // Sets a 60-second interval on each host load; the view model raises a change only
            // when the value differs.
            ActiveViewModel.RefreshIntervalSeconds = 60;
        }

        /// <summary>
        ///  Configures the (already defined) View Model for displaying/editing a page part configuration object.
        /// </summary>
        /// <param name="currentConfiguration">The page part configuration from which to draw initial configuration settings from.</param>
        public override void OnConfigOpened(PagePartConfiguration currentConfiguration)
        {
            try
            {
                var configParameter = currentConfiguration.GetSerializorValueOrNull("FacebookConfigParam") as FacebookConfigParam;
                // The session comes from the page host only when none is set yet, because the view
                // model's background channel load reads it.
                if (ActiveViewModel.CurrentSession == null)
                    ActiveViewModel.CurrentSession = PageHost.CurrentSession;

                if (configParameter != null)
                {
                   
                    if (configParameter.FacebookChannel != null)
                        _currentChannel = configParameter.FacebookChannel.Name;

                    if (configParameter.FacebookPage != null)
                        _currentPage = configParameter.FacebookPage.PageName;
                    
                    // Any other sort type leaves _isTopStories at its previous value.
                    if (configParameter.SortType == PostSortType.TopMost)
                        _isTopStories = true;
                    else if (configParameter.SortType == PostSortType.MostRecent)
                        _isTopStories = false;
                }
                else
                    IsUpdatedAutomaticallyCheckBox.IsChecked = false;

                // Starts the channel load even when the parameter is null; in that case channels
                // are listed but no previous selection is restored.
                ActiveViewModel.LoadChannels(configParameter);

            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public override PagePartConfiguration OnConfigApplied()
        {
            var config = new PagePartConfiguration();
            try
            {
                // The saved parameter is built from the view model's current selections, not from
                // the fields captured below.
                config.SetSerializorValue<PagePartConfigItemSerializorObject>("FacebookConfigParam", ActiveViewModel.GetConfigParam());
                
                // Captures the applied state so that a later cancel restores these values.
                _currentChannel = FacebookChannelComboBox.Text;
                _currentPage = PageComboBox.Text;
                
                _isTopStories = UseTopPostsRadioButton.IsChecked;
                _isUpdateAutomatically = IsUpdatedAutomaticallyCheckBox.IsChecked;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            return config;
        }

        public override void OnConfigCancelled()
        {
            FacebookChannelComboBox.Text = _currentChannel;
            PageComboBox.Text = _currentPage;

            UseTopPostsRadioButton.IsChecked = _isTopStories;
            IsUpdatedAutomaticallyCheckBox.IsChecked = _isUpdateAutomatically;
        }
        
        #endregion
    }
}
