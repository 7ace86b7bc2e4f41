using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Shared.Personalization;

namespace PelneRex.Resonance.ClientFramework.PageParts
{
    /// <summary>
    /// Base of the panels in which a page part's configuration is edited. The host sets PageHost,
    /// calls OnConfigOpened with the current configuration, and on OK takes OnConfigApplied's new
    /// configuration (allowed only while IsConfigValid), on Cancel calls OnConfigCancelled.
    /// </summary>
    public class PagePartConfigurationPanel : UserControl, INotifyPropertyChanged
    {
        public static readonly DependencyProperty IsConfigValidProperty = DependencyProperty.Register(
            nameof(IsConfigValid), typeof(bool), typeof(PagePartConfigurationPanel),
            new PropertyMetadata(true, (d, e) => ((PagePartConfigurationPanel)d).RaisePropertyChanged(nameof(IsConfigValid))));

        private IClientPageHost? _pageHost;

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>Whether the edited settings can be applied (the host's OK is enabled by it).</summary>
        public bool IsConfigValid
        {
            get { return (bool)GetValue(IsConfigValidProperty); }
            set { SetValue(IsConfigValidProperty, value); }
        }

        /// <summary>
        /// The page that hosts the configured part. Setting a new host calls OnPageHostLoaded.
        /// </summary>
        public IClientPageHost? PageHost
        {
            get
            {
                return this._pageHost;
            }
            set
            {
                if (this._pageHost == value)
                {
                    return;
                }
                this._pageHost = value;
                this.RaisePropertyChanged(nameof(PageHost));
                if (value != null)
                {
                    this.OnPageHostLoaded();
                }
            }
        }

        /// <summary>Shows the given configuration in the panel's controls.</summary>
        public virtual void OnConfigOpened(PagePartConfiguration currentConfiguration)
        {
        }

        /// <summary>Builds the configuration from the panel's controls; the base returns an empty one.</summary>
        public virtual PagePartConfiguration OnConfigApplied()
        {
            return new PagePartConfiguration();
        }

        /// <summary>Puts the controls back as they were when the configuration was opened or last applied.</summary>
        public virtual void OnConfigCancelled()
        {
        }

        protected virtual void OnPageHostLoaded()
        {
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
