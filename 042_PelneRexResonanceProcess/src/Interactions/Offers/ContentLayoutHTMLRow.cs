/*
 * Renders one table row as a tr with top vertical alignment, appending the HTML of each cell in
 * list order, each on its own line.
 */
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// This class represents a row in an <see cref="PelneRex.Resonance.Process.Interactions.Offers.ContentLayoutHTMLTable"/>
    /// </summary>
    internal class ContentLayoutHTMLRow
    {
        #region Constructor
        internal ContentLayoutHTMLRow()
        {
            // Starts with an empty list so GetHTML can iterate even when no cells were added; such
            // a row renders as just the opening and closing tr tags.
            Cells = new List<ContentLayoutHTMLCell>();
        }
        #endregion

        #region Properties

        internal List<ContentLayoutHTMLCell> Cells { get; set; }
        #endregion

        #region methods

        /// <summary>
        /// Returns an HTML string reprsentation of a this row
        /// </summary>
        /// <returns></returns>
        internal string GetHTML(IActionInstanceChannelExecution actionInstance)
        {
            System.Text.StringBuilder ret = new System.Text.StringBuilder(128);
            ret.AppendLine("<tr style=\"vertical-align:top\">");
            foreach (ContentLayoutHTMLCell cell in Cells)
            {
                // The action instance is passed through so each cell can wrap its own HTML in a
                // shared region tag.
                ret.AppendLine(cell.GetHTML(actionInstance));
            }
            ret.Append("</tr>");
            return ret.ToString();
        }

        #endregion
    }
}
