/*
 * A WPF window that hosts dynamicContentInstanceViewer to show dynamic content for a channel
 * execution, a web page, or an offer's template content. Each constructor sets the title and
 * initialises the viewer. The first activation starts the viewer's search, and the close button
 * sets DialogResult.
 */
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared;
using System;
using System.ComponentModel;
using System.Windows;

namespace PelneRex.Resonance.ClientFramework.Explorers
{
    /// <summary>
    /// Interaction logic for DynamicContentInstanceExplorer.xaml
    /// </summary>
    public partial class DynamicContentInstanceExplorer : Window, INotifyPropertyChanged
    {
        public DynamicContentInstanceExplorer(ClientSession session, Int32 channelExecutionID, String title, Boolean usePhoneMockup)
        {
            InitializeComponent();

            this.Title = title;

            this.dynamicContentInstanceViewer.Initialise(session, channelExecutionID, usePhoneMockup);
        }

        public DynamicContentInstanceExplorer(ClientSession session, WebPage webPage, String title)
        {
            InitializeComponent();

            this.Title = title;

            this.dynamicContentInstanceViewer.Initialise(session, webPage);
        }

        /// <summary>
        /// The private constructor runs first: it calls InitializeComponent, sets the title and
        /// initialises the viewer with only the session and the phone-mockup flag. This body then
        /// repeats those steps and initialises the viewer with the offer details.
        /// </summary>
        public DynamicContentInstanceExplorer(ClientSession session, Offer offer, Guid templateID, ITextContent content, String title, Boolean usePhoneMockup)
            : this(session, title, usePhoneMockup)
        {
            InitializeComponent();

            this.Title = title;

            this.dynamicContentInstanceViewer.Initialise(session, offer, templateID, content, usePhoneMockup);
        }

        #region Constructors

        private DynamicContentInstanceExplorer(ClientSession session, String title, Boolean usePhoneMockup)
        {
            InitializeComponent();

            this.Title = title;

            this.dynamicContentInstanceViewer.Initialise(session, usePhoneMockup);
        }

        #endregion

        /// <summary>
        /// Activated fires each time the window gains focus, so this flag limits the search to the
        /// first activation.
        /// </summary>
        private Boolean _initialised;
        #region Methods

        private void Window_Activated(object sender, EventArgs e)
        {
            try
            {
                if (!this._initialised)
                {
                    this._initialised = true;

                    this.dynamicContentInstanceViewer.StartSearch(1);
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        /// <summary>
        /// Setting DialogResult to true closes a window shown with ShowDialog. On a window that was
        /// not shown modally, WPF throws InvalidOperationException, which is handled below.
        /// </summary>
        private void closeButton_Click(Object sender, RoutedEventArgs e)
        {
            try
            {
                this.DialogResult = true;
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }
    }
}
