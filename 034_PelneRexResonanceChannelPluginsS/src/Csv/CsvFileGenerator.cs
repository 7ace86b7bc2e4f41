/*
 * Collects header names and rows, then writes them as one or more CSV files in a directory. Create
 * returns an empty generator. Headers must be added before rows are created, because CreateCsvRow
 * copies the current header list. AddCsvRow queues rows, and Export drains that queue, opening a
 * new file with the header line whenever the next row would reach the size limit.
 */
using System.Text;
using PelneRex.Plugins.Exceptions;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Csv;

public class CsvFileGenerator
{
    /// <summary>
    /// Counted in units of 1,000,000 bytes, so each file is kept under 5,000,000 bytes.
    /// </summary>
    public const int MaximumFileSize = 5;
    private readonly List<string> _csvHeaders;
    private readonly List<CsvDataRow> _csvDataRows;
    
    private CsvFileGenerator()
    {
        _csvHeaders = new List<string>();
        _csvDataRows = new List<CsvDataRow>();
    }

    public string[] Headers => _csvHeaders.ToArray();

    public string GetCsvHeaders()
    {
        var str = new StringBuilder(128);
        
        if (_csvHeaders == null)
        {
            return str.ToString();
        }

        foreach (var item in Headers)
        {
            if (str.Length > 0)
            {
                str.Append(",");
            }

            str.Append(item);
        }

        return str.ToString();
    }

    public static CsvFileGenerator Create()
    {
        return new CsvFileGenerator();
    }

    public void AddHeader(string fieldName)
    {
        if (IsHeaderExists(fieldName))
        {
            throw SendGridPelneRexException.AlreadyExistsInFileHeaders(fieldName);
        }

        _csvHeaders.Add(fieldName);
    }

    public bool IsHeaderExists(string fieldName)
    {
        // The second test catches names that differ only in case, so "Email" and "email" count as
        // the same header.
        return _csvHeaders.Contains(fieldName) || _csvHeaders.Where(h => h.Equals(fieldName, StringComparison.InvariantCultureIgnoreCase)).Any();
    }
    public void Export(string workingDirectoryPath, int batch, List<string> dynamicAsset = null)
    {
        if (!Uri.TryCreate(workingDirectoryPath, UriKind.RelativeOrAbsolute, out var absoluteUri))
        {
            throw SendGridPelneRexException.AnInvalidUniformResourceIdentifierDetected(absoluteUri);
        }

        // An absolute URI yields its local file path, while a relative one is used exactly as
        // given.
        var directoryPath = absoluteUri.IsAbsoluteUri ? absoluteUri.LocalPath : absoluteUri.ToString();

        if (!Directory.Exists(directoryPath))
        {
            throw SendGridPelneRexException.AttemptedToAccessPathThatIsNotOnTheDisk(directoryPath);
        }
        
        var counter = 1;
        // Each pass of this loop opens one new file, and it stops once every row has been written.
        while (_csvDataRows.Any())
        {
            // The file name carries the batch, a timestamp and the counter, so each pass gets its
            // own file.
            using var fileStream = new FileStream(Path.Combine(directoryPath, $"NORTALIA_Sendgrid_Export{batch}_{DateTime.Now:yyyyMMdddHHmmss}_{counter}.csv"), FileMode.Append);
            using var sw = new StreamWriter(fileStream);
            
            sw.WriteLine(GetCsvHeaders());
            
            while (_csvDataRows.Any())
            {
                var nextLine = _csvDataRows.First();
                // A row is written only while the stream length plus the row's UTF-8 byte count
                // stays below 5,000,000.
                if (fileStream.Length + Encoding.UTF8.GetByteCount(nextLine.ToString().ToCharArray()) < CsvFileGenerator.MaximumFileSize * 1000000)
                {
                    sw.WriteLine(nextLine.ToString());
                    // Written rows are removed, so Export empties the generator and a second call
                    // writes nothing.
                    _csvDataRows.Remove(nextLine);
                }
                else
                {
                    // This moves on to the next file number. Leaving the loop disposes the writer
                    // and stream before the outer loop opens the next file.
                    ++counter;
                    break;
                }
            }
        }
    }

    public CsvDataRow[] Rows => _csvDataRows.ToArray();

    public CsvDataRow CreateCsvRow()
    {
        // The row gets a snapshot of the headers, so headers added later are missing from rows
        // created before them.
        return new CsvDataRow(_csvHeaders.ToArray());
    }

    public void AddCsvRow(CsvDataRow row)
    {
        _csvDataRows.Add(row);
    }
}
