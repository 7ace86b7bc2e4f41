/*
 * Drains web form messages from the reader's cache and appends each one as a line to a UTF-8 text
 * file, flushing on a timer and rolling over to new files. ExecuteAsync loops until cancellation
 * is requested and the cache has no outstanding results. For each message it calls
 * WriteToFileAsync, and it calls FlushAsync about every 30 seconds and once more at the end.
 * WriteToFileAsync opens the writer lazily through CreateStreamWriter, which gets its directory
 * from CreateFileOutputDirectory. The shared _streamWriter field is set to null after a failed
 * write or once the file has been open over ten minutes, so the next write opens a fresh file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using PelneRex.Shared;
using System.Text;

namespace PelneRex.Resonance.Process.QueueProcessing.Forms
{
    internal class WebFormFileProcessor : MessageProcessorBase<WebFormQueueReader>
    {
        /// <summary>
        /// Per-instance identifier placed in every file name, so separate processors produce
        /// distinct files.
        /// </summary>
        readonly string _processorID = Guid.NewGuid().ToString();
        /// <summary>
        /// Measures how long the current file has been open; restarted whenever a writer is created
        /// and read by FlushAsync to decide on rollover.
        /// </summary>
        Stopwatch fileTimer = Stopwatch.StartNew();

        public WebFormFileProcessor(WebFormQueueReader reader) : base(reader)
        {
        }

        public override string ProcessName { get { return "Web Form File Output"; } }

        public override async Task ExecuteAsync(CancellationToken cancellationToken)
        {
            try
            {
                var flushTimer = Stopwatch.StartNew();
                var resultsToFlush = 0;
                // Keeps running after cancellation while the cache reports outstanding results, so
                // queued messages are drained before the final flush.
                while (!cancellationToken.IsCancellationRequested ||
                        _reader.Cache.HasOutstandingResults)
                {
                    try
                    {
                        while (_reader.Cache.DequeueFileMessage(out var messageRead))
                        {
                            _processorEventCounter.Register();
                            await WriteToFileAsync(messageRead);
                            if (flushTimer.Elapsed.TotalSeconds > 30 || resultsToFlush >= 1000)
                            {
                                await FlushAsync();
                                flushTimer.Restart();
                            }
                        }
                        // Also flushes when the queue was empty, so earlier writes reach the file
                        // within roughly 30 seconds even when no new messages arrive.
                        if (flushTimer.Elapsed.TotalSeconds > 30)
                        {
                            await FlushAsync();
                            flushTimer.Restart();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors in one pass are logged and the loop carries on, so one failure
                        // does not stop the processor.
                        LogError(ex);
                    }
                    // The sleep is skipped once cancellation is requested, so remaining results
                    // drain without a 500 ms pause between passes.
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        Thread.Sleep(500);
                    }
                }

                //Flush the last events
                await FlushAsync();
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }

        private void CreateStreamWriter()
        {
            try
            {
                if (_streamWriter == null)
                {
                    var outputWriter = _reader.ConnectionStrings.GetFileOutputWriter();
                    // The configured path is read with an as-cast, so a missing or non-string
                    // value becomes null and the default directory is used.
                    var outputPath = CreateFileOutputDirectory(_reader.ConfigValues["WebFormOutputToFilePath"] as string, outputWriter);

                    // The name joins the processor ID with the local time to the second, e.g.
                    // FormSubmissions_<id>_<yyyyMMddHHmmss>.txt; Append means an existing file of
                    // that name is extended rather than replaced.
                    _streamWriter = outputWriter.GetFileStreamWriter(new FileOutputStreamWriterArgs
                    {
                        FileName = $"FormSubmissions_{_processorID}_{DateTime.Now.ToString("yyyyMMddHHmmss")}.txt",
                        OutputWriter = outputWriter,
                        AbsolutePath = outputPath,
                        Append = true,
                        Encoding = Encoding.UTF8
                    });
                    fileTimer.Restart();
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
        }

        IFileOutputStreamWriter _streamWriter;
        private string CreateFileOutputDirectory(string outputFilePath, FileOutputWriter outputWriter)
        {
            try
            {
                var outputPath = string.Empty;
                // A blank configured path skips this block and leaves outputPath empty, so the
                // default below applies.
                if (!string.IsNullOrWhiteSpace(outputFilePath))
                {
                    try
                    {
                        if (outputWriter.IsDirectoryCreationRequired)
                        {
                            if (!outputWriter.DirectoryExists(outputFilePath))
                            {
                                outputWriter.CreateDirectory(outputFilePath);
                            }
                        }
                        outputPath = outputFilePath;
                    }
                    catch (Exception ex)
                    {
                        ex.HandleException();
                        _reader.LogMessage("Unable to create the web form file output path", TraceEventType.Error);
                        // Rethrown after logging, so CreateStreamWriter fails and no writer is
                        // opened.
                        throw;
                    }
                }
                if (string.IsNullOrWhiteSpace(outputPath))
                {

                    // Fallback directory named WebFormOutput under the output writer's base
                    // location.
                    outputPath = outputWriter.CombineWithBase("WebFormOutput");
                    if (outputWriter.IsDirectoryCreationRequired)
                    {
                        if (!outputWriter.DirectoryExists(outputFilePath))
                        {
                            outputWriter.CreateDirectory(outputPath);
                        }
                    }
                }
                return outputPath;
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
        }

        private async Task WriteToFileAsync(string jsonMessage)
        {
            try
            {
                if (_streamWriter == null)
                {
                    CreateStreamWriter();
                }
                // Each message is written as one line, so the file holds one message per line.
                await _streamWriter.WriteLineAsync(jsonMessage);
            }
            catch (Exception ex)
            {
                // The failed message is only logged and not retried; the writer is torn down so
                // the next call opens a new file.
                LogError(ex);
                try
                {
                    try
                    {
                        _streamWriter.Flush();
                    }
                    finally
                    {
                        _streamWriter.Dispose();
                    }
                }
                catch (Exception)
                {
                    // Ignore problems disposing of the existing streamwriter
                }
                finally
                {
                    // Cleared even if flushing or disposing threw, so the next write always goes
                    // through CreateStreamWriter.
                    _streamWriter = null;
                }
            }
        }

        internal async Task FlushAsync()
        {
            try
            {
                if (_streamWriter != null)
                {
                    await _streamWriter.FlushAsync();
                    // Rollover is checked only here, so a file can stay open past ten minutes
                    // until the next flush, which the loop triggers about every 30 seconds.
                    if (fileTimer.Elapsed.TotalMinutes > 10)
                    {
                        //Close the existing stream and create a new one - this prevents files from getting to big.
                        try
                        {
                            _streamWriter.Dispose();
                            // Nulling the field makes the next WriteToFileAsync create a new file
                            // with a fresh timestamp.
                            _streamWriter = null;
                        }
                        catch (Exception)
                        {
                            // Ignore problems disposing of the existing streamwriter
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Flush errors are logged but not rethrown, so ExecuteAsync keeps running.
                LogError(ex);
            }
        }
    }
}
