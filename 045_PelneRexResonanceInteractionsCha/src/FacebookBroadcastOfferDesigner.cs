/*
 * Handles WPF events for a Facebook broadcast offer designer. A radio button switches the carousel
 * ad to video. A set of property-change handlers each re-run validation and report an edit under a
 * fixed section name. A page selection sets _updateConditionalPageFiles when the chosen objective
 * is "Offer Claims" or "Event Responses". Handlers that can throw pass the exception to
 * HandleUIException tagged "UI Policy", so it does not escape the UI event.
 */
using System;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using System.Windows.Controls;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
	/// <summary>
	/// Interaction logic for FacebookBroadcastOfferDesigner.xaml
	/// </summary>
	public partial class FacebookBroadcastOfferDesigner : OfferDesignerBase
	{
		private void RbVideoCarousel_Checked(object sender, System.Windows.RoutedEventArgs e)
		{
			try
			{
				// The null-conditional only covers a missing _template; a null MarketingTemplate
				// throws here and is handled by the catch below.
				if (_template?.MarketingTemplate.CarouselAd != null)
				{
					// This handler only turns video on; nothing shown here sets UseVideo back to
					// false.
					_template.MarketingTemplate.CarouselAd.UseVideo = true;
				}
			}
			catch (Exception ex)
			{
				PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
			}
		}

		private void Campaign_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Validation is refreshed before the edit is reported, the same order every handler
			// below uses; the string names the section that changed.
			this.OfferTemplate.ValidationStateChanged();
			this.OfferTemplate.PropogateEditStatus("Campaign");
		}

		private void AdSet_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			this.OfferTemplate.ValidationStateChanged();
			this.OfferTemplate.PropogateEditStatus("AdSet");
		}

		private void AdPlacement_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			this.OfferTemplate.ValidationStateChanged();
			this.OfferTemplate.PropogateEditStatus("AdPlacement");
		}

		private void CarouselAdPlacement_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			this.OfferTemplate.ValidationStateChanged();
			// Carousel and slideshow placements carry a dotted prefix, which keeps them apart from
			// the plain "AdPlacement" section.
			this.OfferTemplate.PropogateEditStatus("Carousel.AdPlacement");
		}

		private void SlideshowAdPlacement_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			this.OfferTemplate.ValidationStateChanged();
			this.OfferTemplate.PropogateEditStatus("Slideshow.AdPlacement");
		}

		private void Event_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			this.OfferTemplate.ValidationStateChanged();
			this.OfferTemplate.PropogateEditStatus("Event");
		}

		private void Offer_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			this.OfferTemplate.ValidationStateChanged();
			this.OfferTemplate.PropogateEditStatus("Offer");
		}

		private void PagePost_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			this.OfferTemplate.ValidationStateChanged();
			this.OfferTemplate.PropogateEditStatus("PagePost");
		}

		private void CarouselAd_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			this.OfferTemplate.ValidationStateChanged();
			this.OfferTemplate.PropogateEditStatus("CarouselAd");
		}

		private void SlideshowAd_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			this.OfferTemplate.ValidationStateChanged();
			this.OfferTemplate.PropogateEditStatus("SlideshowAd");
		}

		private void MarketingPagesComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				// With no combo box or no objective chosen, the flag keeps its current value.
				if (this.ObjectiveComboBox?.SelectedValue == null)
				{
					// ignore
					return;
				}

				// The match is exact and case-sensitive, so "offer claims" would not count.
				if (string.Equals(this.ObjectiveComboBox.SelectedValue.ToString(), "Offer Claims", StringComparison.InvariantCulture))
				{
					// The flag only ever moves from false to true here; any other objective leaves
					// it unchanged.
					if (!_updateConditionalPageFiles)
					{
						_updateConditionalPageFiles = true;
					}
				}
				else if (
                    string.Equals(this.ObjectiveComboBox.SelectedValue.ToString(), "Event Responses", StringComparison.InvariantCulture) &&
                    !_updateConditionalPageFiles)
                {
					_updateConditionalPageFiles = true;
				}
			}
			catch (Exception ex)
			{
				PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
			}
		}
	}
}
