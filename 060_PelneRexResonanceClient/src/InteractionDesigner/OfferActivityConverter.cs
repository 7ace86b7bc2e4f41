/*
 * Converts a schedule of test offers into checkable list items and back, for a WPF binding.
 * Convert builds one item per entry of OfferActivities, sorted by name, checks the items whose
 * activity is already scheduled and tags each item with a TestOfferActivity. ConvertBack returns
 * the tagged offers of the checked items. If OfferActivities is unset, Convert returns an empty
 * list.
 */
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process.Interactions.Workflow;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    [ValueConversion(typeof(ObservableCollection<TestOfferActivity>), typeof(ObservableCollection<ExtendedListItemViewModel>))]
    public class OfferActivityConverter : IValueConverter
    {
        /// <summary>
        /// The full set of offers to list; every item in Convert's result comes from this list, not
        /// from the bound schedule.
        /// </summary>
        public List<OfferActivity> OfferActivities
        {
            get;
            set;
        }

        public object Convert(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            var results = new ObservableCollection<ExtendedListItemViewModel>();

            var selectedTestOffers = value as ObservableCollection<TestOfferActivity>;
            if (selectedTestOffers != null && OfferActivities != null)
            {
                // Scheduled entries without an activity get no list item, so ConvertBack does not
                // return them.
                var validscheduledOffers = selectedTestOffers.Where(testOfferActivity => testOfferActivity.OfferActivity != null).ToList();
                foreach (var offerActivity in OfferActivities.OrderBy(offerActivity => offerActivity.Name))
                {
                    var viewModel = new ExtendedListItemViewModel
                    {
                        Name = offerActivity.Name
                    };

                    // find the corresponding scheduled offer in the schedule for default value
                    TestOfferActivity matchingScheduledOffer = validscheduledOffers.Where(selectedTestOffer => selectedTestOffer.OfferActivity == offerActivity).FirstOrDefault();
                    // Only the first matching entry is used, so a second scheduled entry for the
                    // same activity has no item of its own.
                    if (matchingScheduledOffer != null)
                    {
                        viewModel.IsChecked = true;
                        // Tagging the existing instance lets ConvertBack return it unchanged,
                        // keeping settings such as IsDefault.
                        viewModel.Tag = matchingScheduledOffer;
                    }
                    else
                    {
                        // mark the unchecked item associated with a new scheduled offer
                        viewModel.Tag = new TestOfferActivity
                        {
                            OfferActivity = offerActivity,
                            IsDefault = false
                        };
                    }

                    results.Add(viewModel);
                }
            }

            return results;
        }

        public object ConvertBack(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            var results = new ObservableCollection<TestOfferActivity>();
            var items = value as ObservableCollection<ExtendedListItemViewModel>;
            if (items != null)
            {
                // A new instance tagged by Convert joins the result once its item is checked. For
                // example, with offers A and B and only A scheduled, checking B returns A's
                // original instance plus B's new one.
                var checkedOffers = items.Where(item => item.IsChecked && item.Tag is TestOfferActivity)
                                         .Select(item => (TestOfferActivity)item.Tag);
                foreach (var offer in checkedOffers)
                {
                    results.Add(offer);
                }
            }

            return results;
        }
    }
}
