using Google.Apis.Storage.v1.Data;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace PelneRex.Google.Execution.GoogleCloudStorage;

/// <summary>
/// The stream writer GoogleFileManager hands out. As AzureFileStreamWriter does for append
/// blobs, it buffers text and each flush
/// appends the buffer to the object. Cloud Storage objects cannot be appended to, so a flush
/// uploads the buffer as a temporary object and composes the two into the target.
/// </summary>
public class GoogleFileStreamWriter : FileOutputStreamWriterBase
{
    /// <summary>Buffer size used when the settings give no MaxStreamBlockSize.</summary>
    private const int DefaultMaxBlockSize = 8 * 1024 * 1024;

    private readonly GoogleFileManager _manager;
    private MemoryStream _buffer;
    private string _bucket;
    private string _name;
    private long _storedLength;
    private int _maxBlockSize;

    public GoogleFileStreamWriter(IFileManager fileManager, FileOutputStreamWriterArgs args)
        : base(fileManager, args)
    {
        _manager = fileManager as GoogleFileManager;
    }

    private Encoding Encoding => _args.Encoding ?? Encoding.UTF8;

    /// <summary>
    /// Without Append, or when the object is missing, the object is created empty (replacing an
    /// existing one), and the encoding's preamble starts the buffer. With Append, output goes after
    /// the object's current content. Open does nothing once the buffer exists.
    /// </summary>
    public override void Open()
    {
        try
        {
            if (_buffer != null)
                return;
            if (_manager == null) throw new Exception("Google File Manager not set");

            var fullPath = (_args.AbsolutePath?.Trim().Length > 0
                ? _args.OutputWriter.Combine(_args.AbsolutePath, _args.FileName)
                : _args.OutputWriter.CombineWithBase(_args.RelativePath, _args.FileName));
            (_bucket, _name) = _manager.Locate(fullPath);

            var existing = _args.Append ? _manager.GetObjectOrNull(_bucket, _name) : null;
            _buffer = new MemoryStream();
            if (existing == null)
            {
                _manager.Client.UploadObject(_bucket, _name, null, new MemoryStream());
                _storedLength = 0;
                _buffer.Write(Encoding.GetPreamble());
            }
            else
            {
                _storedLength = (long)(existing.Size ?? 0);
            }

            var configured = _manager.GoogleSettings?.MaxStreamBlockSize;
            _maxBlockSize = configured > 0 ? configured.Value : DefaultMaxBlockSize;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    public override void Write(string text)
    {
        if (_buffer == null) Open();
        var bytes = Encoding.GetBytes(text ?? string.Empty);
        // The buffer is flushed before it would pass the block size; a single text larger than
        // that still goes into an empty buffer whole.
        if (_buffer.Length > 0 && _buffer.Length + bytes.Length > _maxBlockSize)
            Flush();
        _buffer.Write(bytes);
    }

    public override void WriteLine(string text) => Write(text + Environment.NewLine);

    public override Task WriteLineAsync(string text) => Task.Run(() => WriteLine(text));

    /// <summary>
    /// Appends the buffered bytes to the object. An empty object just takes the buffer; else the
    /// buffer goes to a temporary object that is composed after the target and then deleted. On an
    /// error the buffer is kept, so the same bytes can be flushed again.
    /// </summary>
    public override void Flush()
    {
        try
        {
            if (_buffer == null || _buffer.Length == 0)
                return;

            var client = _manager.Client;
            _buffer.Position = 0;
            if (_storedLength == 0)
            {
                client.UploadObject(_bucket, _name, null, _buffer);
            }
            else
            {
                var part = _name + ".part-" + Guid.NewGuid().ToString("N");
                client.UploadObject(_bucket, part, null, _buffer);
                try
                {
                    client.Service.Objects.Compose(new ComposeRequest
                    {
                        SourceObjects = new List<ComposeRequest.SourceObjectsData>
                        {
                            new() { Name = _name },
                            new() { Name = part },
                        },
                    }, _bucket, _name).Execute();
                }
                finally
                {
                    client.DeleteObject(_bucket, part);
                }
            }

            _storedLength += _buffer.Length;
            _buffer.SetLength(0);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    public override Task FlushAsync() => Task.Run(Flush);

    /// <summary>
    /// Dispose uploads nothing: text still in the buffer is dropped, so callers flush before
    /// disposing.
    /// </summary>
    public override void Dispose()
    {
        _buffer?.Dispose();
        _buffer = null;
    }
}
