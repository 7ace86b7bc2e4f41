/*
 * Carries one table column's width as a mutable double, set by the constructor and still writable
 * afterwards through the property.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Resources;
using System.Security.Policy;

namespace PelneRex.Resonance.ClientFramework.XamlToHtmlParser
{
    internal class TableColumnInfo
    {
        public double Width { get; set; }

        public TableColumnInfo(double dWidth)
        {
            this.Width = dWidth;
        }
    }
}
