using System.Diagnostics;
using PelneRex.Shared;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Csv;

public class CsvFileReader
{
    private readonly Stack<CsvFile> _csvFiles;
    private readonly List<CsvFile> _processedFiles;

    internal string SourceDirectory { get; }

    private CsvFileReader(string sourceDirectory)
    {
        SourceDirectory = sourceDirectory;
        _csvFiles = new Stack<CsvFile>();
        _processedFiles = new List<CsvFile>();

        // Only the top level of the folder is listed, and every file is taken regardless of
        // extension. Files are pushed as found, so NextFile hands them back in reverse enumeration
        // order.
        var csvFiles = Directory.EnumerateFiles(sourceDirectory);

        foreach (var file in csvFiles)
        {
            _csvFiles.Push(CsvFile.Create(file));
        }
    }

    public static CsvFileReader Create(string sourceDirectory)
    {
        return new CsvFileReader(sourceDirectory);
    }

    /// <summary>
    /// Returns and removes the latest csv file in the stack and adds it to the processed files list.
    /// This method does not read or open any files itself, it just looks at the list of file paths.
    /// </summary>
    public bool NextFile(out CsvFile? nextFile)
    {
        nextFile = null;

        // An empty or exhausted stack returns false with nextFile left null.
        if (!_csvFiles.Any())
            return false;

        nextFile = _csvFiles.Pop();
        // The file is recorded before the caller uses it, so Cleanup also removes files that were
        // handed out but never finished.
        _processedFiles.Add(nextFile);
        return nextFile != null;
    }


    public void Cleanup(IPluginTrace? trace)
    {
        try
        {
            // Only files already returned by NextFile are disposed here. Any still on the stack
            // are removed only by the recursive directory delete below.
            while (_processedFiles.Any())
            {
                var file = _processedFiles.First();
                _processedFiles.RemoveAt(0);
                // The file is disposed before it is deleted so that an open handle does not block
                // the delete.
                file.Dispose();
                file.TryHardDelete();

                trace?.TraceVerboseInformation(typeof(CsvFileReader).FullName + " => Cleanup => Deleted file: " + file.SourceFile);
            }

            // This is recursive, so anything else in the folder is removed as well.
            Directory.Delete(SourceDirectory, true);

            trace?.TraceVerboseInformation(typeof(CsvFileReader).FullName + " => Cleanup => Directory deleted: " + SourceDirectory);
        }
        catch (Exception ex)
        {
            Trace.TraceError(typeof(CsvFileReader).FullName + Environment.NewLine + ex);
        }
    }
}
