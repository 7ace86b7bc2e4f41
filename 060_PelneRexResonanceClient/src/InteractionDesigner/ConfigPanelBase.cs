using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    /// <summary>
    /// Base of the configuration panels of the interaction designer's activity panels: holds the host
    /// (session and edited item), the information text shown above the panel and the read-only state.
    /// Panels override ApplyChanges to write their edits into the activity.
    /// </summary>
    public class ConfigPanelBase : UserControl, IConfigPanel, INotifyPropertyChanged
    {
        private IConfigPanelHost _panelHost;
        private string _informationText;
        private bool _isReadOnly;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Setting the host lets the panel load what it needs from the host's session (OnPanelHostInitialised).
        /// </summary>
        public IConfigPanelHost PanelHost
        {
            get { return _panelHost; }
            set
            {
                if (_panelHost != value)
                {
                    _panelHost = value;
                    RaisePropertyChanged(nameof(PanelHost));
                    if (_panelHost != null)
                        OnPanelHostInitialised();
                }
            }
        }

        public virtual bool SupportsInputTab => false;

        public string InformationText
        {
            get { return _informationText; }
            set
            {
                if (_informationText != value)
                {
                    _informationText = value;
                    RaisePropertyChanged(nameof(InformationText));
                }
            }
        }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                if (_isReadOnly != value)
                {
                    _isReadOnly = value;
                    RaisePropertyChanged(nameof(IsReadOnly));
                    OnIsReadOnlyChanged();
                }
            }
        }

        /// <summary>
        /// A panel with nothing of its own to write has applied its changes.
        /// </summary>
        public virtual bool ApplyChanges()
        {
            return true;
        }

        protected virtual void OnPanelHostInitialised()
        {
        }

        protected virtual void OnIsReadOnlyChanged()
        {
        }

        /// <summary>
        /// The container (tabs of configuration, inputs, outputs and seeds) that shows this panel, or null.
        /// </summary>
        protected ConfigPanelContainer GetConfigPanelContainer()
        {
            DependencyObject current = this;
            while (current != null)
            {
                current = VisualTreeHelper.GetParent(current) ?? LogicalTreeHelper.GetParent(current);
                if (current is ConfigPanelContainer container)
                    return container;
            }
            return null;
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
