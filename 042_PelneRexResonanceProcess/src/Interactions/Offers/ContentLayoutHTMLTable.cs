using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// This class represents an HTML table to be used for populating HTML content from a ContentManager prior to sending the message.  
    /// It holds a list of rows.
    /// </summary>
    internal class ContentLayoutHTMLTable
    {
        #region Constructor

        internal ContentLayoutHTMLTable()
        {
            Rows = new List<ContentLayoutHTMLRow>();
        }

        #endregion

        #region Properties
        internal double? Width { get; set; }

        internal List<ContentLayoutHTMLRow> Rows { get; set; }
        #endregion

        #region methods

        /// <summary>
        /// Returns an HTML string representation of this ContentLayoutHTMLTable 
        /// </summary>
        /// <returns></returns>
        internal string GetHTML(IActionInstanceChannelExecution actionInstance)
        {
            System.Text.StringBuilder ret = new System.Text.StringBuilder(128);
            // A width is written only when it is positive; zero spacing and padding are fixed here
            // so cell padding controls the spacing.
            if (Width != null && Width > 0)
                ret.AppendLine(string.Format(@"<table width={0}{1}{0} cellspacing={0}0{0} cellpadding={0}0{0}>",
                    '\"', Width.ToString()));
            else
                ret.AppendLine(string.Format(@"<table>",
                    '\"', Width.ToString()));

            // Rows are emitted in list order, each on its own line; an empty Rows list yields an
            // empty table.
            foreach (ContentLayoutHTMLRow row in Rows)
            {
                ret.AppendLine(row.GetHTML(actionInstance));
            }
            ret.Append("</table>");
            return ret.ToString();
        }

        #endregion
    }
}
