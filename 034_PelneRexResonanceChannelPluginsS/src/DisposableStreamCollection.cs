/*
 * Collects streams so they can be disposed together. Dispose disposes every added stream in
 * insertion order, logging and swallowing each exception so one failing stream does not stop the
 * rest, and does its work only once. The finalizer path touches no streams, because managed
 * objects may already have been finalized.
 */
using System.Diagnostics;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid;

public sealed class DisposableStreamCollection : IDisposable
{
    bool disposedValue;
    private readonly IList<Stream> _disposableStreams = new List<Stream>();

    public void Add(Stream sourceStream)
    {
        // Null streams are ignored, so callers can pass optional streams without checking them
        // first.
        if (sourceStream == null)
        {
            return;
        }
        _disposableStreams.Add(sourceStream);
    }

    private void Dispose(bool disposing)
    {
        if (disposedValue)
        {
            return;
        }

        if (disposing)
        {
            foreach (var stream in _disposableStreams)
            {
                DisposeFileStream(stream);
            }
        }

        disposedValue = true;
    }

    private static void DisposeFileStream(Stream stream)
    {
        try
        {
            stream.Dispose();
        }
        catch (Exception ex)
        {
            Trace.TraceError(string.Concat(typeof(DisposableStreamCollection).FullName, Environment.NewLine, ex));
        }
    }

    ~DisposableStreamCollection()
    {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
        Dispose(disposing: false);
    }

    public void Dispose()
    {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
