/*
 * Pairs a cell's text with a DataFieldType and renders that text as one CSV cell.
 */
using System.ComponentModel;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Csv;

[Localizable(false)]
public class CsvFieldInfo
{
    public DataFieldType DataType { get; set; }

    public string Value { get; set; }
    
    public string StringToCsvCell()
    {
        // Concatenating with an empty string turns a null Value into an empty cell.
        var str = Value + string.Empty;
        str = str.Trim();

        if (!str.Contains(',') && !str.Contains('"') && !str.Contains('\r') && !str.Contains('\n'))
        {
            return str;
        }

        // CR is dropped and LF becomes a space, so the cell stays on one line. Inner quotes are
        // doubled, so say "hi" becomes "say ""hi""" in quotes.
        str = str.Replace("\r", "");
        str = str.Replace("\n", " ");
        
        return "\"" + str.Replace("\"", "\"\"") + "\"";
    }
}
