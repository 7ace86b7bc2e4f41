using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// A specialisation on the RecentItemsList designed for use in design
    /// environments alongside the DesignStudio. Ensures we open designs
    /// on the same host and that we always have a RecentItems property set
    /// during design too.
    /// </summary>
    public class DesignerRecentItemsList : Control
    {


        public static readonly DependencyProperty AllowedTypeNamesProperty =
            DependencyProperty.Register("AllowedTypeNames", typeof(List<string>), typeof(DesignerRecentItemsList), new PropertyMetadata(null));

        public static readonly DependencyProperty RecentItemsProperty =
            DependencyProperty.Register("RecentItems", typeof(RecentItems), typeof(DesignerRecentItemsList), new PropertyMetadata(null, OnRecentItemsChanged));

        public static readonly DependencyProperty AllowedRecentItemsProperty =
            DependencyProperty.Register("AllowedRecentItems", typeof(List<RecentItem>), typeof(DesignerRecentItemsList), new PropertyMetadata(null));

        static DesignerRecentItemsList()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DesignerRecentItemsList), new FrameworkPropertyMetadata(typeof(DesignerRecentItemsList)));
            CommandManager.RegisterClassCommandBinding(
                typeof(DesignerRecentItemsList),
                new CommandBinding(ResonanceCommands.NavigateToLocalRecentItem, OnNavigateToLocalRecentItem));  // we don't need the host version of this, because it opens the file for us
        }

        public DesignerRecentItemsList()
        {
            SetCurrentValue(AllowedTypeNamesProperty, new List<string>());
            SetCurrentValue(AllowedRecentItemsProperty, new List<RecentItem>());
            Loaded += designerRecentItemsList_Loaded;
            Unloaded += designerRecentItemsList_Unloaded;
        }

        public List<RecentItem> AllowedRecentItems
        {
            get
            {
                return (List<RecentItem>)GetValue(AllowedRecentItemsProperty);
            }

            set
            {
                SetValue(AllowedRecentItemsProperty, value);
            }
        }

        private static void OnRecentItemsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is DesignerRecentItemsList list)
            {
                if (e.OldValue is RecentItems oldItems)
                {
                    oldItems.CollectionChanged -= list.recentItemsList_CollectionChanged;
                    list.EventsRegistered = false;
                }
                if (e.NewValue is RecentItems newItems)
                {
                    newItems.CollectionChanged += list.recentItemsList_CollectionChanged;
                    list.EventsRegistered = true;
                }
                list.Update();
            }
        }

#if NETCOREAPP
        [System.Runtime.Versioning.SupportedOSPlatform("windows")]
#endif
        void recentItemsList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                this.Update();
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// When specified, the recent item list will only show the specified object types.
        /// </summary>
        public List<string> AllowedTypeNames
        {
            get
            {
                return (List<string>)GetValue(AllowedTypeNamesProperty);
            }

            set
            {
                SetValue(AllowedTypeNamesProperty, value);
            }
        }

        /// <summary>
        /// Get or set the current recent items lists. Setting allows you to override the client session value.
        /// </summary>
        public RecentItems RecentItems
        {
            get
            {
                return (RecentItems)GetValue(RecentItemsProperty);
            }

            set
            {
                SetValue(RecentItemsProperty, value);
            }
        }

#if NETCOREAPP
        [System.Runtime.Versioning.SupportedOSPlatform("windows")]
#endif
        private static void OnNavigateToLocalRecentItem(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (sender is DesignerRecentItemsList recentItemsList)
                {
                    if (e.Parameter is RecentItem recentItem)
                    {
                        // Find our parent context.
                        var iclientPage = UIHelper.GetParentByType(recentItemsList, typeof(IClientPage));

                        if (iclientPage is IClientPage parent)
                        {
                            ClientSessionHelper.ClientPageHost.NavigateToRecentItem(recentItem, parent);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// Forcefully update the display.
        /// </summary>
        public void Update()
        {
            try
            {
                if (AllowedTypeNames != null && AllowedTypeNames.Any())
                {
                    SetCurrentValue(AllowedRecentItemsProperty, RecentItems
                        .Where(recentItem => recentItem is FileRecentItem && AllowedTypeNames!.Contains((recentItem as FileRecentItem)!.TypeName!))
                        .OrderByDescending(recentItem => recentItem.DateAdded)
                        .ToList());
                }
                else if (RecentItems != null)
                {
                    SetCurrentValue(AllowedRecentItemsProperty, RecentItems
                        .OrderByDescending(recentItem => recentItem.DateAdded)
                        .ToList());
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        private bool EventsRegistered = false;

#if NETCOREAPP
        [System.Runtime.Versioning.SupportedOSPlatform("windows")]
#endif
        private void designerRecentItemsList_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Get the recent items for the current session.
                if (!DesignerProperties.GetIsInDesignMode(this) && RecentItems == null)
                {
                    this.SetCurrentValue(RecentItemsProperty, ClientSessionHelper.CurrentSession.RecentItems);
                }

                if (RecentItems != null && !EventsRegistered)
                {
                    RecentItems.CollectionChanged += recentItemsList_CollectionChanged;
                    EventsRegistered = true;
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

#if NETCOREAPP
        [System.Runtime.Versioning.SupportedOSPlatform("windows")]
#endif
        private void designerRecentItemsList_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (RecentItems != null && EventsRegistered)
                {
                    RecentItems.CollectionChanged -= recentItemsList_CollectionChanged;
                    EventsRegistered = false;
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }
    }
}
