/*
 * Provides a WPF user control base that connects a dashboard part to its page host, its model and
 * its configuration. The host and the model may be set in either order: whichever arrives second
 * triggers the model's OnPageHostLoaded, so each model hears of each host once. Configuration is a
 * dependency property whose changes go first to PropertyChanged listeners, then to the model, then
 * to the part's own hook. Context changes and broadcasts enter through public virtual methods that
 * do nothing in this base.
 */
using PelneRex.Shared.Personalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.PageParts
{
    /// <summary>
    /// Base of the parts a dashboard (or a page) shows in its cells, loaded from plugins. The host hands the part
    /// its page host, configuration and the dashboard's context; subclasses override the hooks.
    /// </summary>
    public class PagePart : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// WPF calls OnConfigurationPropertyChanged only when the effective value changes, so
        /// assigning the same configuration object again does not re-run the hooks.
        /// </summary>
        public static readonly DependencyProperty ConfigurationProperty =
            DependencyProperty.Register("Configuration", typeof(PagePartConfiguration), typeof(PagePart),
            new PropertyMetadata(null, OnConfigurationPropertyChanged));

        /// <summary>
        /// Any change of IsConfigurationAllowed goes straight to the part's hook; the model is not
        /// told.
        /// </summary>
        public static readonly DependencyProperty IsConfigurationAllowedProperty =
            DependencyProperty.Register("IsConfigurationAllowed", typeof(bool), typeof(PagePart),
            new PropertyMetadata(false, (d, e) => ((PagePart)d).OnIsConfigurationAllowedChanged()));

        /// <summary>
        /// Visible by default; with no callback, a change reaches bindings but never goes through
        /// RaisePropertyChanged.
        /// </summary>
        public static readonly DependencyProperty IsHeaderVisibleProperty =
            DependencyProperty.Register("IsHeaderVisible", typeof(bool), typeof(PagePart), new PropertyMetadata(true));

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(PagePart), new PropertyMetadata(null));

        /// <summary>
        /// Raised (bubbling) once a part has applied a new configuration, so the dashboard around it can save it.
        /// </summary>
        public static readonly RoutedEvent ConfigurationAppliedEvent =
            EventManager.RegisterRoutedEvent("ConfigurationApplied", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(PagePart));

        private IClientPageHost? _pageHost;
        private IPagePartModel? _model;

        public PagePart()
        {
            // WPF can raise Loaded more than once, for example when the part is removed from and
            // re-added to the visual tree, so OnPagePartControlLoaded overrides may run
            // repeatedly.
            this.Loaded += (sender, e) => OnPagePartControlLoaded();
        }

        public PagePartConfiguration? Configuration
        {
            get { return (PagePartConfiguration?)GetValue(ConfigurationProperty); }
            set { SetValue(ConfigurationProperty, value); }
        }

        public bool IsConfigurationAllowed
        {
            get { return (bool)GetValue(IsConfigurationAllowedProperty); }
            set { SetValue(IsConfigurationAllowedProperty, value); }
        }

        public bool IsHeaderVisible
        {
            get { return (bool)GetValue(IsHeaderVisibleProperty); }
            set { SetValue(IsHeaderVisibleProperty, value); }
        }

        public string? Title
        {
            get { return (string?)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// The page that hosts the part. Setting it (to a new host) tells the model and then the part that the
        /// host is there.
        /// </summary>
        public IClientPageHost? PageHost
        {
            get
            {
                return _pageHost;
            }
            set
            {
                // Reference comparison: assigning the current host again does nothing, so the
                // hooks run once per distinct host.
                if (_pageHost == value)
                {
                    return;
                }
                _pageHost = value;
                RaisePropertyChanged(nameof(PageHost));
                // Clearing the host to null only raises PropertyChanged; no hook is told that the
                // host has gone.
                if (value != null)
                {
                    // The model hears of the host before the part's own OnPageHostLoaded runs, so
                    // an override can rely on the model having seen it.
                    _model?.OnPageHostLoaded(value);
                    OnPageHostLoaded();
                }
            }
        }

        /// <summary>
        /// The part's model; it is tied to this part (ParentPagePart) and told of a host already there.
        /// </summary>
        public IPagePartModel? Model
        {
            get
            {
                return _model;
            }
            set
            {
                if (_model == value)
                {
                    return;
                }
                _model = value;
                if (_model != null)
                {
                    // The model is linked back to this part before it is told of the host, so its
                    // OnPageHostLoaded can already reach ParentPagePart.
                    _model.ParentPagePart = this;
                    if (_pageHost != null)
                    {
                        _model.OnPageHostLoaded(_pageHost);
                    }
                }
                // Unlike the PageHost setter, this raises PropertyChanged after the model has been
                // notified.
                RaisePropertyChanged(nameof(Model));
            }
        }

        private static void OnConfigurationPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var part = (PagePart)d;
            part.RaisePropertyChanged(nameof(Configuration));
            part._model?.OnConfigurationChanged();
            part.OnConfigurationChanged();
        }

        public event RoutedEventHandler ConfigurationApplied
        {
            add { AddHandler(ConfigurationAppliedEvent, value); }
            remove { RemoveHandler(ConfigurationAppliedEvent, value); }
        }

        /// <summary>
        /// Both overloads simply forward to the public virtual hooks of the same shape.
        /// </summary>
        public void HandleContextChange(DashboardContext context)
        {
            OnDashboardContextChanged(context);
        }

        public void HandleContextChange(DashboardContext context, string name)
        {
            OnDashboardContextChanged(context, name);
        }

        #region Hooks

        protected virtual void OnPagePartControlLoaded()
        {
        }

        protected virtual void OnPageHostLoaded()
        {
        }

        protected virtual void OnConfigurationChanged()
        {
        }

        protected virtual void OnIsConfigurationAllowedChanged()
        {
        }

        public virtual void OnDashboardContextChanged(DashboardContext context)
        {
        }

        public virtual void OnDashboardContextChanged(DashboardContext context, string name)
        {
        }

        public virtual void OnBroadcastParameters(Dictionary<string, object> parameters)
        {
        }

        #endregion

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Only Configuration, PageHost and Model are announced through this event; the other
        /// dependency properties notify through WPF's own property system.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
