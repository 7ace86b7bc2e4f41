/*
 * Base model for a page part that stores no configuration of its own: Configuration reads and
 * writes through the parent page part. PageHost and ParentPagePart raise PropertyChanged only when
 * their value actually changes. The host passes itself to OnPageHostLoaded, which stores it and
 * then runs an overridable hook.
 */
namespace PelneRex.Resonance.ClientFramework.PageParts
{
    using System.ComponentModel;
    using PelneRex.Shared.Personalization;

    public class PagePartModel : IPagePartModel, INotifyPropertyChanged
    {
        private IClientPageHost? _PageHost;

        public PagePartConfiguration? Configuration
        {
            get => this.ParentPagePart?.Configuration;
            set
            {
                // With no parent the assigned value is dropped, and a later get returns null.
                if (this.ParentPagePart != null)
                {
                    this.ParentPagePart.Configuration = value;
                }
            }
        }

        public IClientPageHost? PageHost
        {
            get => this._PageHost;
            private set
            {
                // Setting the same host again returns early, so listeners see no duplicate event.
                if (this._PageHost == value)
                {
                    return;
                }

                this._PageHost = value;
                this.RaisePropertyChanged(nameof(this.PageHost));
            }
        }

        private PagePart? _ParentPagePart;

        public PagePart? ParentPagePart
        {
            get => this._ParentPagePart;
            set
            {
                if (this._ParentPagePart == value)
                {
                    return;
                }
                this._ParentPagePart = value;
                this.RaisePropertyChanged(nameof(this.ParentPagePart));
            }
        }

        public void OnPageHostLoaded(IClientPageHost pageHost)
        {
            // The host is stored before the hook runs, so overrides can already read PageHost.
            this.PageHost = pageHost;
            this.OnPageHostLoaded();
        }

        public virtual void OnPageHostLoaded()
        {
        }

        public virtual void OnConfigurationChanged()
        {
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // When no handler is attached, the event is not raised.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
