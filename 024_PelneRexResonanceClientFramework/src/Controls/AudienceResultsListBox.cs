/*
 * Shows a list of AudienceResults as a list box of bars and derives the shared scale values its
 * template needs. Assigning AudienceResultsList runs the change handler. The handler takes the
 * largest AudienceOutputCount and UniverseCount across the list and builds placeholder entries
 * that pad the display up to MinResultsToChart. It then asks CollectionViewHelper to sort by
 * WorkflowAssociationInstanceID. The handler runs only when the property receives a different
 * value, so adding items to the same List instance recomputes nothing. A null list resets both
 * maxima to 0 and clears the placeholders.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class AudienceResultsListBox : ListBox
    {
        static AudienceResultsListBox()
        {
            AudienceResultsListProperty = DependencyProperty.Register(
                "AudienceResultsList",
                typeof(List<AudienceResults>),
                typeof(AudienceResultsListBox),
                new PropertyMetadata(null, OnAudienceResultsListChanged));
            MaxAudienceOutputCountProperty = DependencyProperty.Register(
                "MaxAudienceOutputCount",
                typeof(long),
                typeof(AudienceResultsListBox),
                new PropertyMetadata((long)0));
            MaxUniverseCountProperty = DependencyProperty.Register(
                "MaxUniverseCount",
                typeof(long),
                typeof(AudienceResultsListBox),
                new PropertyMetadata((long)0));
            BarWidthProperty = DependencyProperty.Register(
                "BarWidth",
                typeof(double),
                typeof(AudienceResultsListBox),
                new PropertyMetadata((double)12));
            // Sets the minimum number of slots shown. With the default of 10 and 3 results, the
            // change handler produces 7 placeholder entries.
            MinResultsToChartProperty = DependencyProperty.Register(
                "MinResultsToChart",
                typeof(int),
                typeof(AudienceResultsListBox),
                new PropertyMetadata(10));
            // Holds only the placeholder list. Every entry the handler adds is false, so the code
            // here depends only on how many entries there are.
            DummyAudienceResultsProperty = DependencyProperty.Register(
                "DummyAudienceResults",
                typeof(List<bool>),
                typeof(AudienceResultsListBox),
                new PropertyMetadata(null));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AudienceResultsListBox), new FrameworkPropertyMetadata(typeof(AudienceResultsListBox)));
        }

        public static readonly DependencyProperty DummyAudienceResultsProperty;
        public List<bool> DummyAudienceResults
        {
            get { return (List<bool>)GetValue(DummyAudienceResultsProperty); }
            set { SetValue(DummyAudienceResultsProperty, value); }
        }

        public static readonly DependencyProperty MinResultsToChartProperty;
        public int MinResultsToChart
        {
            get { return (int)GetValue(MinResultsToChartProperty); }
            set { SetValue(MinResultsToChartProperty, value); }
        }

        public static readonly DependencyProperty AudienceResultsListProperty;
        public List<AudienceResults> AudienceResultsList
        {
            get { return (List<AudienceResults>)GetValue(AudienceResultsListProperty); }
            set { SetValue(AudienceResultsListProperty, value); }
        }

        public static readonly DependencyProperty MaxAudienceOutputCountProperty;
        public long MaxAudienceOutputCount
        {
            get { return (long)GetValue(MaxAudienceOutputCountProperty); }
            set { SetValue(MaxAudienceOutputCountProperty, value); }
        }

        public static readonly DependencyProperty MaxUniverseCountProperty;
        public long MaxUniverseCount
        {
            get { return (long)GetValue(MaxUniverseCountProperty); }
            set { SetValue(MaxUniverseCountProperty, value); }
        }

        public static readonly DependencyProperty BarWidthProperty;
        public double BarWidth
        {
            get { return (double)GetValue(BarWidthProperty); }
            set { SetValue(BarWidthProperty, value); }
        }

        private static void OnAudienceResultsListChanged(
            DependencyObject sender,
            DependencyPropertyChangedEventArgs e)
        {
            // Failures while recomputing are reported through the app's UI exception handler
            // instead of escaping from the property change notification.
            try
            {
                (sender as AudienceResultsListBox)?.OnAudienceResultsListChanged();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void OnAudienceResultsListChanged()
        {
            if (AudienceResultsList != null)
            {
                // Max throws on an empty sequence, so an empty list is handled separately and sets
                // both maxima to 0.
                if (AudienceResultsList.Any())
                {
                    // The two maxima are taken independently, so they may come from different
                    // results in the list.
                    this.SetCurrentValue(MaxAudienceOutputCountProperty,
                        AudienceResultsList.Max(aR => aR.AudienceOutputCount));
                    this.SetCurrentValue(MaxUniverseCountProperty,
                        AudienceResultsList.Max(aR => aR.UniverseCount));
                }
                else
                {
                    this.SetCurrentValue(MaxAudienceOutputCountProperty, 0L);
                    this.SetCurrentValue(MaxUniverseCountProperty, 0L);
                }

                var dummyAudienceResults = new List<bool>();
                // Pads the display up to MinResultsToChart. With the default 10, 3 results give 7
                // placeholders, while 12 results give Math.Max(0, -2) = 0.
                var dummyCount = Math.Max(0, MinResultsToChart - AudienceResultsList.Count);
                // The post-decrement tests the count before reducing it, so the loop adds exactly
                // dummyCount entries and adds none when the count is 0.
                while (dummyCount-- > 0)
                {
                    dummyAudienceResults.Add(false);
                }

                // Assigned through the CLR setter, which stores it as a local value with SetValue,
                // while the null branch below writes this property with SetCurrentValue.
                DummyAudienceResults = dummyAudienceResults;
                // Sorting is requested only for a non-null list. The sort property is passed by
                // name as a string, so renaming it on AudienceResults would not be caught at
                // compile time.
                CollectionViewHelper.ApplySorting(AudienceResultsList, "WorkflowAssociationInstanceID", ListSortDirection.Ascending);
            }
            else
            {
                // A null list gives zero maxima and no placeholder list at all, not an empty one.
                this.SetCurrentValue(MaxAudienceOutputCountProperty, 0L);
                this.SetCurrentValue(MaxUniverseCountProperty, 0L);
                this.SetCurrentValue(DummyAudienceResultsProperty, null);
            }
        }
    }
}
