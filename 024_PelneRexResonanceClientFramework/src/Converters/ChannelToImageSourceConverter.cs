/*
 * Resolves an icon for a channel, or for a delivery method Guid, and returns it as an ImageSource
 * or, on request, as a URI string. For a channel, its own thumbnail wins first, then the
 * ClientPlugins lookup, then a fixed icon chosen by delivery method. A Guid goes straight to the
 * plugin lookup. The chosen string is normalized to a pack URI and passed through
 * ImageSourceConverter. Any exception along the way makes Convert return null, and ConvertBack
 * throws.
 */
namespace PelneRex.Resonance.ClientFramework.Converters
{
    using PelneRex.Client.Exceptions;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Resonance.Process.Interactions.Channels;
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media;

    [ValueConversion(typeof(object), typeof(ImageSource))]
    public class ChannelToImageSourceConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            try
            {
                // The default speech-balloon icon, kept for values that are neither an IChannel
                // nor a Guid.
                string retVal = "pack://application:,,,/PelneRex.Client;component/images/speech_balloon_64.png";

                var channel = value as IChannel;
                if (channel != null)
                {
                    // Check if we have a custom RawImage that we can make into an ImageSource.
                    if (channel.IconRawImage?.Thumbnail != null)
                    {
                        // This returns early, before the pack URI handling and the "returnstring"
                        // check, so the caller gets whatever GetIcon produces even when a string
                        // was asked for.
                        return channel.GetIcon();
                    }

                    retVal = ClientPlugins.GetIconImageSource(channel);
                    if (retVal != null)
                    {
                        // it came from the plugin.
                    }
                    else
                    {
                        // The delivery method is lower-cased, so "Email" and "EMAIL" both match
                        // "email". A null DeliveryMethod makes the switch value null, which lands
                        // in default.
                        switch (channel.DeliveryMethod?.ToLower())
                        {
                            case "none":
                                retVal = "pack://application:,,,/PelneRex.Client;component/images/mail_remove_64.png";
                                break;
                            case "dataextract":
                            case "data extract":
                                retVal = "pack://application:,,,/PelneRex.Client;component/images/export_64.png";
                                break;
                            case "email":
                                retVal = "pack://application:,,,/PelneRex.Client;component/images/web_mail_64.png";
                                break;
                            case "sms":
                                retVal = "pack://application:,,,/PelneRex.Client;component/images/mobile_phone_64.png";
                                break;
                            case "mms":
                                retVal = "pack://application:,,,/PelneRex.Client;component/images/mobile_phone_64.png";
                                break;
                            case "rss":
                                retVal = "pack://application:,,,/PelneRex.Client;component/images/news_a_64.png";
                                break;
                            case "transpromo":
                                retVal = "pack://application:,,,/PelneRex.Client;component/images/invoice_64.png";
                                break;
                            case "twitter":
                                retVal = "pack://application:,,,/PelneRex.Client;component/images/twitter_64.png";
                                break;
                            case "facebook":
                                retVal = "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png";
                                break;
                            case "outboundcall":
                            case "outbound call":
                                retVal = "pack://application:,,,/PelneRex.Client;component/images/call_center_operator_64.png";
                                break;
                            default:
                                // Unknown methods leave retVal null unless the channel is a
                                // ChannelATL; the null check further down then restores the
                                // default icon.
                                if (channel is ChannelATL)
                                {
                                    retVal = "pack://application:,,,/PelneRex.Client;component/images/node_64.png";
                                }
                                break;
                        }
                    }
                }
                else if (value is Guid guid)
                {
                    // A Guid is resolved only through ClientPlugins; a null result falls back to
                    // the default below.
                    retVal = ClientPlugins.GetIconImageSource(guid);
                }

                if (retVal != null && !retVal.StartsWith("pack://application:,,,")
                    && retVal.StartsWith("/PelneRex"))
                {
                    retVal = "pack://application:,,," + retVal;
                }
                else if (retVal == null)
                {
                    retVal = "pack://application:,,,/PelneRex.Client;component/images/speech_balloon_64.png";
                }
                // The parameter must equal "returnstring" exactly to skip creating the image.
                if (parameter is string && (string)parameter == "returnstring")
                {
                    return retVal;
                }

                var sic = new ImageSourceConverter();
                // ConvertFromString throws on a string it cannot turn into an image source, and
                // the catch turns that into a null result.
                return (ImageSource)sic.ConvertFromString(retVal);
            }
            catch
            {
                return null;
            }
        }

        public object ConvertBack(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }

        #endregion
    }
}
