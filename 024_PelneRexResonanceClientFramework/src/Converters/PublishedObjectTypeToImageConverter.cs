/*
 * Picks a 64-pixel icon for a published web object type. It returns the icon either as its pack
 * URI string or as a decoded image source. Each known type replaces the default document icon URI,
 * while unknown types and non-enum values keep the default. The converter parameter "returnString"
 * returns the URI itself; otherwise ImageSourceConverter turns the URI into an ImageSource. Any
 * exception gives null, and conversion back is not supported.
 */
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(PublishedObjectType), typeof(object))]
    public class PublishedObjectTypeToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // The default icon, used for null, for values of other types and for any enum
                // member that has no case below.
                string image = "pack://application:,,,/PelneRex.Client;component/images/document_64.png";
                if (value is PublishedObjectType)
                {
                    // Several types share one icon. The inbound message-list image serves both the
                    // landing page channel keyword and the SMS message channel keyword. The
                    // outbound message-list image serves both the push notification and the SMS
                    // operator channel keywords. A new enum member needs its own case here, or it
                    // silently shows the document icon.
                    switch ((PublishedObjectType)value)
                    {
                        case PublishedObjectType.FixedWidthSite:
                            image = "pack://application:,,,/PelneRex.Client;component/images/mini_sites_64.png";
                            break;
                        case PublishedObjectType.LandingPage:
                            image = "pack://application:,,,/PelneRex.Client;component/images/content_realtime_64.png";
                            break;
                        case PublishedObjectType.WebForm:
                            image = "pack://application:,,,/PelneRex.Client;component/images/web_form_64.png";
                            break;
                        case PublishedObjectType.LandingPageForm:
                            image = "pack://application:,,,/PelneRex.Client;component/images/goals_64.png";
                            break;
                        case PublishedObjectType.Interaction:
                            image = "pack://application:,,,/PelneRex.Client;component/images/interaction_64.png";
                            break;
                        case PublishedObjectType.InteractionStatistics:
                            image = "pack://application:,,,/PelneRex.Client;component/images/webstats_64.png";
                            break;
                        case PublishedObjectType.LandingPageChannelKeyword:
                            image = "pack://application:,,,/PelneRex.Client;component/images/messagelist_inbound_64.png";
                            break;
                        case PublishedObjectType.LandingPageMessageSlot:
                            image = "pack://application:,,,/PelneRex.Client;component/images/messageslot_inbound_64.png";
                            break;
                        case PublishedObjectType.PushNotificationChannelKeyword:
                            image = "pack://application:,,,/PelneRex.Client;component/images/messagelist_outbound_64.png";
                            break;
                        case PublishedObjectType.SmsMessageChannelKeyword:
                            image = "pack://application:,,,/PelneRex.Client;component/images/messagelist_inbound_64.png";
                            break;
                        case PublishedObjectType.SmsOperatorChannelKeyword:
                            image = "pack://application:,,,/PelneRex.Client;component/images/messagelist_outbound_64.png";
                            break;
                        case PublishedObjectType.Campaign:
                            image = "pack://application:,,,/PelneRex.Client;component/images/journeygroup_64.png";
                            break;
                        case PublishedObjectType.CampaignActivity:
                            image = "pack://application:,,,/PelneRex.Client;component/images/journeyactivity_64.png";
                            break;
                        case PublishedObjectType.OutboundOffer:
                            image = "pack://application:,,,/PelneRex.Client;component/images/offer_64.png";
                            break;
                    }
                }

                // The comparison is exact and case-sensitive. Any other parameter, or none, takes
                // the image source path below.
                if (parameter is string && (string)parameter == "returnString")
                {
                    return image;
                }
                else
                {
                    // A new ImageSourceConverter is created on every call. ConvertFromString turns
                    // the pack URI into an ImageSource, and any exception it raises is caught
                    // below and yields null.
                    ImageSourceConverter ic = new ImageSourceConverter();
                    return ic.ConvertFromString(image);
                }
            }
            catch
            {
                // Null leaves the image empty rather than letting the exception escape the
                // binding.
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException(nameof(ConvertBack));
        }
    }
}
