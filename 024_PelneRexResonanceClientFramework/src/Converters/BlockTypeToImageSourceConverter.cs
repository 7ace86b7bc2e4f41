/*
 * Picks a 64-pixel image for a block-type display name and returns it either as an ImageSource for
 * WPF binding or as the raw pack URI string. Convert first matches the name, falling back to a
 * default filter image, then uses the converter parameter to choose which form to return.
 * Converting back is not supported and throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using PelneRex.Shared.Exceptions;
namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(string), typeof(ImageSource))]
    public class BlockTypeToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This URI stays as the fallback for null, for non-string values and for any name not
            // listed below, so an unknown block type still shows an image.
            string imageResource = "pack://application:,,,/PelneRex.Client;component/images/filter_64.png"; //default
            var inputString = value as string;

            if (inputString != null)
            {
                // Matching is exact and case-sensitive, so "filter block" in lower case gets the
                // default image rather than the Filter block image.
                switch (inputString)
                {
                    case "Split rule block":
                        imageResource = "pack://application:,,,/PelneRex.Client;component/images/split_block_64.png";
                        break;
                    case "Auxiliary Filter block":
                        imageResource = "pack://application:,,,/PelneRex.Client;component/images/selrule_aux_64.png";
                        break;
                    case "Cascade rule block":
                        imageResource = "pack://application:,,,/PelneRex.Client;component/images/document_64.png";
                        break;
                    case "Cell list block":
                        imageResource = "pack://application:,,,/PelneRex.Client;component/images/registry_64.png";
                        break;
                    case "Embedded audience block":
                        imageResource = "pack://application:,,,/PelneRex.Client;component/images/relationship_64.png";
                        break;
                    case "Filter block":
                        imageResource = "pack://application:,,,/PelneRex.Client;component/images/filter_block_64.png";
                        break;
                    case "Suppression block":
                        imageResource = "pack://application:,,,/PelneRex.Client;component/images/suppression_block_64.png";
                        break;
                    case "Data processing block":
                        imageResource = "pack://application:,,,/PelneRex.Client;component/images/dmproject_64.png";
                        break;
                    case "Model project block":
                        imageResource = "pack://application:,,,/PelneRex.Client;component/images/machinelearning_64.png";
                        break;
                }
            }

            // A parameter of "returnString" makes the converter hand back the URI itself, for
            // binding targets that take a string; any other parameter, or none, gets an
            // ImageSource built from the URI.
            var returnString = parameter as string;
            if (returnString != null && returnString == "returnString")
            {
                return imageResource;
            }

            // ImageSourceConverter resolves the pack URI into an image from the application's
            // resources, and a new converter instance is created on each call.
            ImageSourceConverter imageResult = new ImageSourceConverter();
            return imageResult.ConvertFromString(imageResource);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
