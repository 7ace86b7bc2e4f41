/*
 * Maps a string naming an activity kind to an icon ImageSource. Names that parse as an
 * InteractionActivityType use that type's icon from InteractionActivityHelper. Three other names
 * are mapped by hand, and anything else, including non-string values, leaves the path empty.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared.Exceptions;
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(object), typeof(ImageSource))]
    public class WorkflowAIResultsIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                string filepath = string.Empty;

                if (value is string)
                {
                    // InteractionActivityType provides the icons we're using for the activities
                    if (Enum.TryParse((string)value, out InteractionActivityType activityType))
                    {
                        filepath = InteractionActivityHelper.GetActivityIconImageSource(activityType);
                    } 
                    else
                    {
                        // ExportTemplate and AttachedOffer reuse the icons of the
                        // SendOfferMessages and AttachOfferToMessages activity types, while
                        // Audience points at a fixed packaged image.
                        switch ((string)value)
                        {
                            case "ExportTemplate":
                                filepath = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.SendOfferMessages);
                                break;
                            case "AttachedOffer":
                                filepath = InteractionActivityHelper.GetActivityIconImageSource(InteractionActivityType.AttachOfferToMessages);
                                break;
                            case "Audience":
                                filepath = "pack://application:,,,/PelneRex.Client;component/images/relationship_64.png";
                            break;
                        }
                    }
                }

                // ImageSourceConverter turns the path string into an image. Any exception here or
                // above is swallowed by the catch, and the binding gets null instead of an error.
                return (ImageSource)new ImageSourceConverter().ConvertFromString(filepath);
            }
            catch
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
