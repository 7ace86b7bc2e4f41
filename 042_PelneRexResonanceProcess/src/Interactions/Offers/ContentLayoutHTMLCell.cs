using PelneRex.Resonance.Process.Dataflow.ProcessInstance;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// This class represents an cell in an <see cref="PelneRex.Resonance.Process.Interactions.Offers.ContentLayoutHTMLRow"/>
    /// </summary>
    internal class ContentLayoutHTMLCell
    {
        #region Properties
        /// <summary>
        /// When true, no width parameter is set for the cell, so its width is the minimum required to render its content.
        /// When false, the cell's Width is applied.
        /// </summary>
        internal bool isMinWidth { get; set; }

        /// <summary>
        /// The width of the cell.  If null, there is no width parameter set for the <td> tag.
        /// </summary>
        internal double? Width { get; set; }

        /// <summary>
        /// When true, no height parameter is set for the cell, so its height is the minimum required to render its content.
        /// When false, the cell's Height is applied.
        /// </summary>
        internal bool isMinHeight { get; set; }
        
        /// <summary>
        /// The height of the cell.  If null, there is no height parameter set for the <td> tag.
        /// </summary>
        internal double? Height { get; set; }

        /// <summary>
        /// The amount of padding between the content and the edges of the cell
        /// </summary>
        internal int Padding { get; set; }
        
        /// <summary>
        /// The number of columns this cell spans.  Default is 1 if no value is specified.
        /// </summary>
        internal int ColumnSpan { get; set; } = 1;

        /// <summary>
        /// Textual (HTML) content inserted into this cell.
        /// </summary>
        internal string Content { get; set; }
        
        /// <summary>
        /// An HTML table to insert into the cell.  Takes precedence over Content.
        /// </summary>
        internal ContentLayoutHTMLTable Table { get; set; }

        /// <summary>
        /// The name of the region to use when the cell is wrapped in a shared region tag.
        /// </summary>
        internal string SharedRegionName { get; set; }
        
        /// <summary>
        /// If true, the cell's HTML is wrapped in a shared region tag.
        /// </summary>
        internal bool IsSharedRegion { get; set; }
        
        /// <summary>
        /// Returns a description of this cell formatted for a Shared Region tag HTML comment.
        /// </summary>
        internal string SharedRegionDescription { get; set; }

        /// <summary>
        /// Additional style to apply to the td
        /// </summary>
        internal string StyleOverride { get; set; }
        #endregion

        /// <summary>
        /// Returns an HTML string found in the built up HTML <td>.  To render it onscreen, it just needs to be enclosed in <table>
        /// and <tr> tags.
        /// </summary>
        /// <returns></returns>
        internal string GetHTML(IActionInstanceChannelExecution actionInstance)
        {
            string sHeight = "";
            string sWidth = "";

            // A null or non-positive height, or the min-height flag, leaves out the attribute so
            // the browser sizes the cell to its content.
            if (!isMinHeight && Height != null && Height > 0)
                sHeight = string.Format(" height={0}{1}{0}", '\"', Height.ToString());

            // Width follows the same rule: it is written only when positive and min-width is off.
            if (!isMinWidth && Width != null && Width > 0)
                sWidth = string.Format(" width={0}{1}{0}", '\"', Width.ToString());

            // colspan is always written, even at its default of 1.
            string sColSpan = string.Format(" colspan={0}{1}{0}", '\"', ColumnSpan.ToString());

            // prepare subtable or content
            string style = string.Empty;
            // Padding from the property is added only when StyleOverride does not already set
            // padding, so the override's own padding wins.
            if (!string.IsNullOrEmpty(StyleOverride)) 
            {
                var styleHelper = new CSSStyleHelper(StyleOverride);
                if (Padding > 0)
                    styleHelper.AddIfNotExists("padding", string.Format("{0}px", Padding));
                
                style = string.Format(" style=\"{0}\"", styleHelper.GetCSSString());
            } 
            else if (Padding > 0)
            {
                // Without an override, padding becomes the whole style attribute; zero padding
                // writes no style at all.
                style = string.Format(" style=\"padding: {0}px;\"", Padding);
            }

            string content = null;
            // A nested table takes precedence over Content; when both are empty an empty td is
            // still written so the row keeps its column count.
            if (Table != null)
            {
                content = string.Format(@"<td{0}{1}{3}{4}>{2}</td>",
                    sWidth, sHeight, Table.GetHTML(actionInstance), sColSpan, style);
            }
            else if (!string.IsNullOrEmpty(Content))
            {
                content = string.Format(@"<td{0}{1}{3}{4}>{2}</td>",
                    sWidth, sHeight, Content, sColSpan, style);
            }
            else
            {
                content = string.Format(@"<td{0}{1}{2}{3}></td>",
                    sWidth, sHeight, sColSpan, style);
            }

            // Region wrapping needs an execution context; with a null actionInstance the cell is
            // returned unwrapped even if IsSharedRegion is set.
            if (actionInstance != null && IsSharedRegion)
            {
                content = actionInstance.GenerateRegionTag(content, SharedRegionName, SharedRegionDescription, false);
            }

            return content;
        }
    }
}
