/*
 * Reads a delimited text file line by line, turning each line into a dictionary keyed by the
 * header names, and can also test the file name or delete the file. Create opens the file with a
 * tab delimiter and a header line. The constructor reads the header, and each Read call then reads
 * one line, so a caller loops on Read until it returns false and then disposes the object.
 */
using System.Diagnostics;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Csv;

public class CsvFile : IDisposable
{
    private readonly StreamReader _reader;
    private readonly List<string> _csvHeaders;
    private readonly char _delimiter;

    public string SourceFile { get; }

    private CsvFile(string sourceFile, char delimiter = '\t', bool hasHeader = true)
    {
        SourceFile = sourceFile;
        _csvHeaders = new List<string>();
        _delimiter = delimiter;
        // The share flags let other handles keep writing to the file, or delete it, while this
        // reader has it open.
        _reader = new StreamReader(File.Open(sourceFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete));
        if (_reader.EndOfStream)
        {
            return;
        }

        if (hasHeader)
        {
            var headers = Parse(_reader.ReadLine(), delimiter);

            if (headers == null)
            {
                return;
            }

            _csvHeaders.AddRange(headers);
        }
    }

    private static string[]? Parse(string? line, char delimiter)
    {
        return string.IsNullOrWhiteSpace(line)
            ? null
            : line.Split(delimiter);
    }

    public static CsvFile Create(string sourceFile)
    {
        return new CsvFile(sourceFile);
    }

    /// <summary>
    /// Returns false at end of stream and also on a blank line, so reading stops at the first blank
    /// line even if more lines follow. Keys are matched to header names by position; a line with
    /// fewer fields than headers gives fewer keys, and for a repeated header name only the first
    /// value is kept.
    /// </summary>
    public bool Read(out Dictionary<string, string>? row)
    {
        row = null;
        if (_reader.EndOfStream)
        {
            return false;
        }

        var parts = Parse(_reader.ReadLine(), _delimiter);

        if (parts == null)
        {
            return false;
        }

        row = new Dictionary<string, string>();

        for (var i = 0; i < parts.Length; i++)
        {
            var key = _csvHeaders[i];
            var value = parts[i];

            row.TryAdd(key, value);
        }
        return true;
    }

    public bool ContainsName(string stateName)
    {
        // Only the last '/'-separated segment is compared, without regard to case, so folder names
        // never match; a null name becomes empty, and an empty name matches any file.
        var fileName = SourceFile.Split('/', StringSplitOptions.RemoveEmptyEntries).Last();
        return fileName.IndexOf((stateName ?? string.Empty).ToLower(), StringComparison.InvariantCultureIgnoreCase) >= 0;
    }

    /// <summary>
    /// Traces the exception and returns false instead of throwing it.
    /// </summary>
    public bool TryHardDelete()
    {
        try
        {
            File.Delete(SourceFile);
            return true;
        }
        catch (Exception e)
        {
            Trace.TraceError($"{typeof(CsvFile).FullName}{Environment.NewLine}{e}");
            return false;
        }
    }

    public void Dispose()
    {
        try
        {
            _csvHeaders?.Clear();
            _reader?.Close();
            _reader?.Dispose();
        }
        catch (Exception e)
        {
            Trace.TraceError($"{typeof(CsvFile).FullName}{Environment.NewLine}{e}");
        }
    }
}
