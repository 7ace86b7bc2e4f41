/*
 * Event handlers for the Facebook offer designer: edits to the carousel or slideshow ad make the
 * offer template recheck validation and propagate edit status under that ad's name, and a page
 * selection change reloads offers or events depending on the chosen objective.
 */
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Interaction logic for FacebookMarketingOfferDesigner.xaml
    /// </summary>
    [ResonancePlugin("815B5596-687B-45F4-802E-471B6FE3976D",
        IsDocumentDatabaseEnabled = true,
        Icon = "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png",
        Type = "",
        XAMLFileName = "/PelneRex.Client;component/FacebookMarketingOfferDesigner.xaml",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.FacebookMarketingOfferDesigner",
        IsAdministrationRequired = false,
        UserInterfaceObjectType = "PelneRex.Resonance.Interactions.Channels.Facebook.FacebookAppAdTemplate, PelneRex.Resonance.Facebook")]
    public partial class FacebookMarketingOfferDesigner : OfferDesignerBase
    {
        private void CarouselAd_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Validation is re-evaluated before the edit status is propagated, so the template
            // sees the new state of the changed ad.
            base.OfferTemplate.ValidationStateChanged();
            base.OfferTemplate.PropogateEditStatus("CarouselAd");
        }

        private void SlideshowAd_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OfferTemplate.ValidationStateChanged();
            base.OfferTemplate.PropogateEditStatus("SlideshowAd");
        }

        private void PagesComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // Without a selected objective there is no list to reload, so the page change is
                // ignored.
                if (ObjectiveComboBox?.SelectedValue == null)
                {
                    return;
                }

                // Exact, culture-invariant text match: only "Offer Claims" and "Event Responses"
                // trigger a reload, and any other objective leaves the page change with no effect.
                if (string.Equals(ObjectiveComboBox.SelectedValue.ToString(), "Offer Claims", StringComparison.InvariantCulture))
                {
                    if (_updateConditionalPageFiles)
                    {
                        GetOffers();
                    }
                    else
                    {
                        // While the flag is false, this page change loads nothing and only sets
                        // the flag, so the next change with this objective calls GetOffers.
                        _updateConditionalPageFiles = true;
                    }
                }
                else if (string.Equals(ObjectiveComboBox.SelectedValue.ToString(), "Event Responses", StringComparison.InvariantCulture))
                {
                    if (_updateConditionalPageFiles)
                    {
                        GetEvents();
                    }
                    else
                    {
                        _updateConditionalPageFiles = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while loading are passed to the UI exception handler instead of
                // propagating out of the event.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
