/*
 * Designer content control that shows an image. It has two dependency properties: Source, the
 * ImageSource to display, and ImageContentFile, whose ID the clipboard item stores. The static
 * constructor points the default style lookup at this type, so a style keyed by DesignerImage
 * supplies its look. The control reports that it does not support connectors.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    public class DesignerImage : DesignerContentControl
    {
        public static readonly DependencyProperty SourceProperty =
         DependencyProperty.Register("Source", typeof(ImageSource), typeof(DesignerImage), new PropertyMetadata(null));

        public static readonly DependencyProperty ImageContentFileProperty =
            DependencyProperty.Register("ImageContentFile", typeof(ImageContentFile), typeof(DesignerImage), new PropertyMetadata(null));
        
        static DesignerImage()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DesignerImage),
                new FrameworkPropertyMetadata(typeof(DesignerImage)));
        }
        
        /// <summary>
        /// Defaults to null even though the type is not nullable. The clipboard item skips images
        /// where it is null.
        /// </summary>
        public ImageContentFile ImageContentFile
        {
            get { return (ImageContentFile)GetValue(DesignerImage.ImageContentFileProperty); }
            set { SetValue(DesignerImage.ImageContentFileProperty, value); }
        }

        public ImageSource Source
        {
            get { return (ImageSource)GetValue(DesignerImage.SourceProperty); }
            set { SetValue(DesignerImage.SourceProperty, value); }
        }

        public override bool SupportsConnectors => false;
    }
}
