/*
 * A WPF content control that hosts a widget's configuration UI. It exposes the widget, a title, a
 * scrolling switch and a minimum height as dependency properties so templates and bindings can use
 * them. Assigning Widget flows through a static change callback into a virtual OnWidgetChanged
 * hook that subclasses override. Outside the designer, the control fetches the client session when
 * it loads and caches it for subclasses through CurrentSession.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared.Personalization;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public class WidgetConfig : ContentControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Registered in the static constructor; only Widget's metadata attaches a change callback,
        /// the others just set defaults.
        /// </summary>
        public static readonly DependencyProperty WidgetProperty;
        public static readonly DependencyProperty TitleProperty;
        public static readonly DependencyProperty IsScrollingEnabledProperty;
        public static readonly DependencyProperty MinimumConfigHeightProperty;
        private ClientSession? _currentSession;

        static WidgetConfig()
        {
            // Default null; WPF skips the callback when the new value equals the old, so
            // OnWidgetChanged runs only when a different widget is assigned.
            WidgetProperty = DependencyProperty.Register(nameof(Widget),
                                                             typeof(IWidget),
                                                             typeof(WidgetConfig),
                                                             new PropertyMetadata(null, OnWidgetChanged));
            TitleProperty = DependencyProperty.Register(nameof(Title),
                                                             typeof(string),
                                                             typeof(WidgetConfig),
                                                             new PropertyMetadata(string.Empty));
            IsScrollingEnabledProperty = DependencyProperty.Register(nameof(IsScrollingEnabled),
                                                             typeof(bool),
                                                             typeof(WidgetConfig),
                                                             new PropertyMetadata(true));
            // The default must be a double literal, since a boxed int default would make
            // registration throw.
            MinimumConfigHeightProperty = DependencyProperty.Register(nameof(MinimumConfigHeight),
                                                             typeof(double),
                                                             typeof(WidgetConfig),
                                                             new PropertyMetadata(120.0));

            // Makes WPF look up the theme style keyed by WidgetConfig instead of reusing
            // ContentControl's, so the control's template comes from that style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WidgetConfig), new FrameworkPropertyMetadata(typeof(WidgetConfig)));
        }

        public WidgetConfig()
        {
            // Skipped in design mode so the designer never reaches ClientSessionHelper.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                Loaded += WidgetConfig_Loaded;
            }
        }

        /// <summary>
        /// Static because dependency property callbacks are shared; the cast routes to the instance
        /// and ignores any other sender type.
        /// </summary>
        private static void OnWidgetChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            (sender as WidgetConfig)?.OnWidgetChanged();
        }

        public double MinimumConfigHeight
        {
            get
            {
                return (double)GetValue(MinimumConfigHeightProperty);
            }
            set
            {
                SetValue(MinimumConfigHeightProperty, value);
            }
        }

        public IWidget Widget
        {
            get
            {
                return (IWidget)GetValue(WidgetProperty);
            }
            set
            {
                SetValue(WidgetProperty, value);
            }
        }

        public string Title
        {
            get
            {
                return (string)GetValue(TitleProperty);
            }
            set
            {
                SetValue(TitleProperty, value);
            }
        }

        public bool IsScrollingEnabled
        {
            get
            {
                return (bool)GetValue(IsScrollingEnabledProperty);
            }
            set
            {
                SetValue(IsScrollingEnabledProperty, value);
            }
        }

        protected ClientSession CurrentSession
        {
            // Reads the helper on first access and caches the result; a null result is not cached,
            // so later reads try again.
            get => _currentSession ?? (_currentSession = ClientSessionHelper.CurrentSession);
            set
            {
                _currentSession = ClientSessionHelper.CurrentSession;
            }
        }

        /// <summary>
        /// Empty base hook; it runs after the new value is stored, so Widget already returns it.
        /// </summary>
        protected virtual void OnWidgetChanged()
        {
        }

        private void WidgetConfig_Loaded(object sender, RoutedEventArgs e)
        {
            // Reading CurrentSession here already triggers the lazy fetch, so this branch runs
            // only when the helper still returns no session.
            if (CurrentSession == null)
            {
                CurrentSession = ClientSessionHelper.CurrentSession;
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// Separate from dependency property notifications; subclasses call it with the name of
        /// their own plain property.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
