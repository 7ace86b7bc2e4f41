/*
 * Resolves an icon URI string for a channel or a delivery method Guid. It follows the same order
 * as ChannelToImageSourceConverter, but without the custom-thumbnail step, the exception catch or
 * the pack URI prefixing. A channel is looked up in ClientPlugins first and then by its delivery
 * method; a Guid uses only the plugin lookup. Every path ends in a non-null string, because a null
 * result is replaced with the speech-balloon icon. ConvertBack throws.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(object), typeof(string))]
    public class ChannelToImageStringConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // Kept only for values that are neither an IChannel nor a Guid, since both lookup
            // branches overwrite it.
            string retVal = "pack://application:,,,/PelneRex.Client;component/images/speech_balloon_64.png";

            var channel = value as IChannel;
            if (channel != null)
            {
                // A non-null plugin string is returned unchanged, so a relative plugin path stays
                // relative here.
                retVal = ClientPlugins.GetIconImageSource(channel);
                if (retVal != null)
                {
                    // it came from the plugin.
                }
                else
                {
                    // Matching is exact and case-sensitive: "Email" matches, but "email" or
                    // "EMAIL" falls to default, and so does a null DeliveryMethod.
                    switch (channel.DeliveryMethod)
                    {
                        case "None":
                            retVal = "pack://application:,,,/PelneRex.Client;component/images/mail_remove_64.png";
                            break;
                        case "DataExtract":
                        case "Data Extract":
                            retVal = "pack://application:,,,/PelneRex.Client;component/images/export_64.png";
                            break;
                        case "Email":
                            retVal = "pack://application:,,,/PelneRex.Client;component/images/web_mail_64.png";
                            break;
                        case "SMS":
                            retVal = "pack://application:,,,/PelneRex.Client;component/images/mobile_phone_64.png";
                            break;
                        case "MMS":
                            retVal = "pack://application:,,,/PelneRex.Client;component/images/mobile_phone_64.png";
                            break;
                        case "RSS":
                            retVal = "pack://application:,,,/PelneRex.Client;component/images/news_a_64.png";
                            break;
                        case "Transpromo":
                            retVal = "pack://application:,,,/PelneRex.Client;component/images/invoice_64.png";
                            break;
                        case "Twitter":
                            retVal = "pack://application:,,,/PelneRex.Client;component/images/twitter_64.png";
                            break;
                        case "Facebook":
                            retVal = "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png";
                            break;
                        case "OutboundCall":
                        case "Outbound Call":
                            retVal = "pack://application:,,,/PelneRex.Client;component/images/call_center_operator_64.png";
                            break;
                        default:
                            // Outside the listed methods, only a ChannelATL gets an icon here;
                            // otherwise retVal stays null from the plugin lookup.
                            if (channel is ChannelATL)
                            {
                                retVal = "pack://application:,,,/PelneRex.Client;component/images/node_64.png";
                            }
                            break;
                    }
                }
            }
            else if (value is Guid)
            {
                var deliveryMethod = (Guid)value;
                // The Guid is looked up only through ClientPlugins; a null answer falls back to
                // the default below.
                retVal = ClientPlugins.GetIconImageSource(deliveryMethod);
            }

            // there is no error image needed, the errored channels has it's own error icon.

            if (retVal == null)
            {
                // Restores the default when the plugin lookup or the switch produced nothing.
                retVal = "pack://application:,,,/PelneRex.Client;component/images/speech_balloon_64.png";
            }
            return retVal;
        }

        public object ConvertBack(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
