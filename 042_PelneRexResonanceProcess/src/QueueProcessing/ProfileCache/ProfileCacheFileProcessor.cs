/*
 * Drains file messages from the reader's cache and writes each one as a line of JSON to a rolling
 * text file. ExecuteAsync polls the cache. WriteToFileAsync opens the writer on first use through
 * CreateStreamWriter, which gets its folder from CreateFileOutputDirectory, and FlushAsync pushes
 * buffered lines to disk. The writer field and fileTimer are shared state: a null writer means no
 * file is open, and FlushAsync closes the file once it has been open over ten minutes, so the next
 * write starts a new one. After cancellation the loop keeps draining until the cache reports no
 * outstanding results, then flushes once more.
 */
using PelneRex.Shared;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Process.QueueProcessing.ProfileCache
{
    [ExcludeFromCodeCoverage]
    internal class ProfileCacheFileProcessor : MessageProcessorBase<ProfileCacheQueueReader>
    {
        #region Property

        public override string ProcessName => "Realtime Profile File Output";

        /// <summary>
        /// ID to indentify the given GUID in the given log process.
        /// </summary>
        private readonly string _processorID = Guid.NewGuid().ToString();

        /// <summary>
        /// Null when no file is open; set by CreateStreamWriter and cleared after a failed write or
        /// a ten-minute rotation.
        /// </summary>
        private IFileOutputStreamWriter _streamWriter;

        /// <summary>
        /// Measures how long the current file has been open; it is restarted when each new writer
        /// is created, so the rotation check in FlushAsync counts from file creation rather than
        /// from construction.
        /// </summary>
        private Stopwatch fileTimer = Stopwatch.StartNew();

        #endregion Property

        #region Constructor

        public ProfileCacheFileProcessor(ProfileCacheQueueReader reader) : base(reader)
        {

        }

        #endregion Constructor

        #region Method

        /// <summary>
        /// Each pass empties the queue, flushes at most every thirty seconds, then pauses half a
        /// second unless shutting down.
        /// </summary>
        public override async Task ExecuteAsync(CancellationToken cancellationToken)
        {
            try
            {
                Stopwatch flushTimer = Stopwatch.StartNew();
                int resultsToFlush = 0;
                // The OR keeps the loop alive after cancellation while results remain, so queued
                // items are written before shutdown.
                while (!cancellationToken.IsCancellationRequested || _reader.Cache.HasOutstandingResults)
                {
                    try
                    {
                        while (_reader.Cache.DequeueFileMessage(out var item))
                        {
                            _processorEventCounter.Register(1);
                            await WriteToFileAsync(item);
                            // A busy queue can keep this inner loop running for a long time, so
                            // the thirty-second flush check sits inside it as well as after it.
                            if(flushTimer.Elapsed.TotalSeconds > 30 || resultsToFlush >= 1000)
                            {
                                await this.FlushAsync();
                                flushTimer.Restart();
                            }
                        }
                        // Covers quiet periods: with an empty queue, lines written earlier are
                        // still flushed once thirty seconds have passed.
                        if (flushTimer.Elapsed.TotalSeconds > 30)
                        {
                            await this.FlushAsync();
                            flushTimer.Restart();
                        }
                    }
                    catch (Exception ex)
                    {
                        // An error in one pass is logged and the loop carries on rather than
                        // ending the processor.
                        this.LogError(ex);
                    }

                    // Skipping the pause once cancelled lets the final drain run without delay.
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        // Wait for incoming messages.
                        Thread.Sleep(500);
                    }
                }

                // Pushes anything written since the last timed flush before the method returns.
                await this.FlushAsync();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // Rethrows after logging so the caller sees the failure.
                throw;
            }
        }

        /// <summary>
        /// Creates the file stream writer in the output directory based on settings values.
        /// </summary>
        private void CreateStreamWriter()
        {
            try
            {
                if (this._streamWriter is null)
                {
                    var outputWriter = _reader.ConnectionStrings.GetFileOutputWriter();
                    // When the configured path is missing or blank, CreateFileOutputDirectory
                    // falls back to a default folder.
                    var path = CreateFileOutputDirectory(_reader.ConfigValues["WebCacheOutputToFilePath"] as string, outputWriter);
                    // The file name joins this instance's GUID with a local timestamp to the
                    // second, so separate processors and successive rotations write to different
                    // files.
                    this._streamWriter = outputWriter.GetFileStreamWriter(new FileOutputStreamWriterArgs
                    {
                        OutputWriter = outputWriter,
                        Append = true,
                        Encoding = System.Text.Encoding.UTF8,
                        FileName = $"RealtimeProfile_{_processorID}_{DateTime.Now.ToString("yyyyMMddHHmmss")}.txt",
                        AbsolutePath = path,
                    });
                    // Restarting here ties the ten-minute rotation to the age of this file.
                    fileTimer.Restart();
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// Creates the web cache file output directory based on settings values.
        /// </summary>
        /// <param name="outputFilePath"></param>
        /// <param name="outputWriter"></param>
        /// <returns></returns>
        private string CreateFileOutputDirectory(string? outputFilePath, FileOutputWriter outputWriter)
        {
            try
            {
                string path = string.Empty;
                // A null or blank setting skips straight to the default folder.
                if (!string.IsNullOrWhiteSpace(outputFilePath))
                {
                    try
                    {
                        // Existence checks and creation happen only when the writer reports that
                        // directories must be created.
                        if (outputWriter.IsDirectoryCreationRequired && !outputWriter.DirectoryExists(outputFilePath))
                        {
                            outputWriter.CreateDirectory(outputFilePath);
                        }

                        path = outputFilePath;
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                        _reader.LogMessage("Unable to create the web cache file output path", TraceEventType.Error);
                        // A configured path that cannot be prepared is an error here, not a cue to
                        // use the default folder.
                        throw;
                    }
                }

                if (string.IsNullOrWhiteSpace(path))
                {
                    // Fallback: a CacheOutput folder under the writer's base location.
                    path = outputWriter.CombineWithBase("CacheOutput");

                    if (outputWriter.IsDirectoryCreationRequired && !outputWriter.DirectoryExists(path))
                    {
                        outputWriter.CreateDirectory(path);
                    }
                }

                return path;
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
        }

        private async Task WriteToFileAsync(CacheVisitor cacheDetails)
        {
            try
            {
                if (this._streamWriter is null)
                {
                    CreateStreamWriter();
                }
                // Each CacheVisitor is serialized to JSON and written as one line, so the file
                // holds one JSON object per line.
                await _streamWriter.WriteLineAsync(System.Text.Json.JsonSerializer.Serialize(cacheDetails));
            }
            catch (Exception ex)
            {
                // The failed item is not retried. The writer is flushed, disposed and cleared so
                // the next item opens a fresh file, and errors during that cleanup are swallowed.
                LogError(ex);
                try
                {
                    try
                    {
                        _streamWriter.Flush();
                    }
                    finally
                    {
                        try
                        {
                            this._streamWriter.Dispose();
                        }
                        finally
                        {
                            // The nested finally blocks clear the field even when Flush or Dispose
                            // throws.
                            _streamWriter = null!;
                        }
                    }
                    return;
                }
                catch (Exception)
                {
                    return;
                }
            }
        }
        #endregion Method
        internal async Task FlushAsync()
        {
            try
            {
                if (this._streamWriter != null)
                {
                    await this._streamWriter.FlushAsync();
                    // Example: a file opened at minute 0 and flushed at minute 10.5 is closed
                    // here, and the next WriteToFileAsync call creates a new timestamped file.
                    if(this.fileTimer.Elapsed.TotalMinutes > 10)
                    {
                        try
                        {
                            this._streamWriter.Dispose();
                            this._streamWriter = null!;
                            return;
                        }
                        catch (Exception)
                        {
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Flush errors are logged but not thrown, so ExecuteAsync keeps running.
                this.LogError(ex);
            }

        }
    }
}
