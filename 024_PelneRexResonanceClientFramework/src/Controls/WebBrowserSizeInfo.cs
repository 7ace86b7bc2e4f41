/*
 * Plain data holder for one browser size preset: pixel width and height, an icon string and a
 * title.
 */
namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class WebBrowserSizeInfo
    {
        public int Width { get; set; }

        public int Height { get; set; }

        public string Icon { get; set; }

        public string Title { get; set; }
    }
}
