/*
 * Buffers text written through the writer in memory and appends it to an Azure append blob in
 * blocks. Open resolves the blob path, creates the blob if it is missing, picks a byte threshold
 * and starts a buffer. Each write checks whether the next text would push the buffer past that
 * threshold and, if so, first calls Flush. Flush uploads the buffer as one block, or as several
 * blocks when it exceeds the service block limit, then starts a fresh buffer. Dispose drops the
 * buffer without uploading it, so callers must flush first to keep pending text.
 */
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Azure.Storage.Blobs.Specialized;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.Core;
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace PelneRex.Azure.Execution.AzureStorage;

public class AzureFileStreamWriter : FileOutputStreamWriterBase
{
    /// <summary>
    /// Holds encoded bytes awaiting upload; it is replaced by a new empty stream after every
    /// successful flush.
    /// </summary>
    private MemoryStream _memoryStream;
    private StreamWriter _writer;
    private AppendBlobClient _appendBlob;
    /// <summary>
    /// Byte threshold that triggers a flush before a write; Flush itself splits by the service
    /// limit instead.
    /// </summary>
    private int _maxBlockSize;
    /// <summary>
    /// Stays null unless the file manager passed in is an AzureFileManager.
    /// </summary>
    private readonly AzureFileOutputSettings _outputSettings;

    public AzureFileStreamWriter(IFileManager fileManager, FileOutputStreamWriterArgs args)
        : base(fileManager, args)
    {
        if (fileManager is AzureFileManager azureFileManager) _outputSettings = azureFileManager.AzureSettings;
    }

    public override void Dispose()
    {
        try
        {
            _writer?.Dispose();
            _memoryStream?.Dispose();
            _writer = null;
            _memoryStream = null;
        }
        catch (Exception)
        {
            //Ignore
        }
    }


    public override void Flush()
    {
        try
        {
            // Example: with a limit of 4,194,304 and 10,000,000 buffered bytes, the loop below
            // appends blocks of 4,194,304, 4,194,304 and 1,611,392 bytes.
            var maxBlockSize = _appendBlob.AppendBlobMaxAppendBlockBytes;
            
            var totalLength = _memoryStream.Length;
            if (totalLength <= maxBlockSize)
            {
                // Small enough to write in one block
                _memoryStream.Position = 0;
                // Position was reset to 0 so the whole buffer, not just bytes after the last
                // write, is uploaded.
                _appendBlob.AppendBlock(_memoryStream);
            }
            else
            {
                // Split into chunks that fit within maxBlockSize
                _memoryStream.Position = 0;
                var bytesRemaining = _memoryStream.Length - _memoryStream.Position;

                while (bytesRemaining > 0)
                {
                    byte[] chunk;
                    if (bytesRemaining >= maxBlockSize)
                    {
                        chunk = new byte[maxBlockSize];
                        _memoryStream.Read(chunk, 0, maxBlockSize);
                    }
                    else
                    {
                        chunk = new byte[bytesRemaining];
                        _memoryStream.Read(chunk, 0, Convert.ToInt32(bytesRemaining));
                    }

                    _appendBlob.AppendBlock(new MemoryStream(chunk));
                    // Recomputed from the stream position, which each Read advances by the chunk
                    // length.
                    bytesRemaining = _memoryStream.Length - _memoryStream.Position;
                }
            }

            try
            {
                _writer?.Dispose();
                _memoryStream?.Dispose();
            }
            catch (Exception)
            {
                // Ignore
            }

            // Only reached after every block is appended, so a failed upload leaves the old buffer
            // and its text in place.
            _memoryStream = new MemoryStream();
            // The new buffer starts at position 0, where the writer would emit a byte order mark
            // again; a preamble-free encoding stops marks appearing in the middle of the blob.
            _writer = new StreamWriter(_memoryStream, GetEncodingWithoutPreamble()) { AutoFlush = true };
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Same steps as Flush, but reads and appends chunks asynchronously when the buffer must be
    /// split.
    /// </summary>
    public override async Task FlushAsync()
    {
        try
        {
            var maxBlockSize = _appendBlob.AppendBlobMaxAppendBlockBytes;
            
            var totalLength = _memoryStream.Length;
            if (totalLength <= maxBlockSize)
            {
                // Small enough to write in one block
                _memoryStream.Position = 0;
                _appendBlob.AppendBlock(_memoryStream);
            }
            else
            {
                // Split into chunks that fit within maxBlockSize
                _memoryStream.Position = 0;
                var bytesRemaining = _memoryStream.Length - _memoryStream.Position;

                while (bytesRemaining > 0)
                {
                    byte[] chunk;
                    if (bytesRemaining >= maxBlockSize)
                    {
                        chunk = new byte[maxBlockSize];
                        await _memoryStream.ReadAsync(chunk, 0, maxBlockSize);
                    }
                    else
                    {
                        chunk = new byte[bytesRemaining];
                        await _memoryStream.ReadAsync(chunk, 0, Convert.ToInt32(bytesRemaining));
                    }

                    await _appendBlob.AppendBlockAsync(new MemoryStream(chunk));
                    bytesRemaining = _memoryStream.Length - _memoryStream.Position;
                }
            }

            try
            {
                _writer?.Dispose();
                _memoryStream?.Dispose();
            }
            catch (Exception)
            {
                // Ignore
            }

            _memoryStream = new MemoryStream();
            _writer = new StreamWriter(_memoryStream, GetEncodingWithoutPreamble()) { AutoFlush = true };
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    private Encoding GetEncodingWithoutPreamble()
    {
        var encoding = _args.Encoding;
        // Encodings with no preamble are returned as they are.
        if (encoding.GetPreamble().Length == 0) return encoding;
        // Keeps the original choice of throwing on invalid bytes in the rebuilt encoding.
        var throwOnInvalid = encoding.DecoderFallback is DecoderExceptionFallback;
        // Code page 1201 is big-endian UTF-16 and 12001 big-endian UTF-32, so byte order is kept;
        // other encodings fall through unchanged.
        return encoding switch
        {
            UTF8Encoding => new UTF8Encoding(false, throwOnInvalid),
            UnicodeEncoding => new UnicodeEncoding(encoding.CodePage == 1201, false, throwOnInvalid),
            UTF32Encoding => new UTF32Encoding(encoding.CodePage == 12001, false, throwOnInvalid),
            _ => encoding
        };
    }

    public override void Open()
    {
        try
        {
            // Returns early when a buffer is already open, so repeated calls reuse the same blob
            // client.
            if (_writer != null && _memoryStream != null)
                return;

            // A non-blank absolute path takes priority; otherwise the relative path is combined
            // with the writer's base.
            var fullPath = (_args.AbsolutePath?.Trim().Length > 0
                ? _args.OutputWriter.Combine(_args.AbsolutePath, _args.FileName)
                : _args.OutputWriter.CombineWithBase(_args.RelativePath, _args.FileName));

            var manager = _fileManager as AzureFileManager;
            // Fails if the manager is not an AzureFileManager.
            if (manager == null) throw new Exception("Azure File Manager not set");

            var azureBlobPath = new BlobDetails(fullPath);
            var container = manager.GetContainerClient(azureBlobPath.ContainerName);
            _appendBlob = container.GetAppendBlobClient(azureBlobPath.FilePath);
            // An existing blob is kept, so new blocks are appended after its current content.
            _appendBlob.CreateIfNotExists();
            if (_outputSettings?.MaxStreamBlockSize != null)
            {
                _maxBlockSize = _outputSettings.MaxStreamBlockSize.Value;
                if (_maxBlockSize > _appendBlob.AppendBlobMaxAppendBlockBytes - 2000)
                {
                    // Some blob types have slightly fewer allowed bytes per block than the maximum block size.
                    // If a block is slightly too large, it will fail to upload. So we reduce the maximum
                    // block size ever so slightly to counter this.
                    _maxBlockSize = _appendBlob.AppendBlobMaxAppendBlockBytes - 2000;
                }
            }
            else
                _maxBlockSize = _appendBlob.AppendBlobMaxAppendBlockBytes - 2000;
            // Example: if the service limit were 4,194,304, the default threshold is 4,192,304; if
            // subtracting 2000 leaves zero or less, the full limit is used.
            if (_maxBlockSize <= 0)
                _maxBlockSize = _appendBlob.AppendBlobMaxAppendBlockBytes;

            _memoryStream = new MemoryStream();
            // The first buffer uses the configured encoding as it is, so a byte order mark can be
            // written at its start.
            _writer = new StreamWriter(_memoryStream, _args.Encoding) { AutoFlush = true };
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    public override void Write(string text)
    {
        if (_writer == null) Open();
        // we need to flush based on _maxBlockSize, which converts and measures in bytes, not characters
        var totalSize = _args.Encoding.GetByteCount(text);
        // Counts only the text's bytes in the configured encoding. Example: with 4,000,000
        // buffered, 300,000 more and a threshold of 4,192,304, the total of 4,300,000 triggers a
        // flush first. An empty buffer never flushes, so oversized text is buffered whole and
        // split later by Flush.
        if (_memoryStream.Length > 0 && (_memoryStream.Length + totalSize) > _maxBlockSize)
            Flush();
        _writer?.Write(text);
    }

    public override void WriteLine(string text)
    {
        if (_writer == null) Open();
        // we need to flush based on _maxBlockSize, which converts and measures in bytes, not characters
        var totalSize = _args.Encoding.GetByteCount(text);
        // Same check as Write; the line terminator's bytes are not included in the count.
        if (_memoryStream.Length > 0 && (_memoryStream.Length + totalSize) > _maxBlockSize)
            Flush();
        _writer?.WriteLine(text);
    }

    public override async Task WriteLineAsync(string text)
    {
        if (_writer == null) Open();
        // we need to flush based on _maxBlockSize, which converts and measures in bytes, not characters
        var totalSize = _args.Encoding.GetByteCount(text);
        // Uses the synchronous Flush before the asynchronous write.
        if (_memoryStream.Length > 0 && (_memoryStream.Length + totalSize) > _maxBlockSize)
            Flush();
        await _writer?.WriteLineAsync(text);
    }
}
