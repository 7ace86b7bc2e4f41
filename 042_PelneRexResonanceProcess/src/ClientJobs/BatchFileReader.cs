/*
 * Reads text lines from a stream and hands them out as lists of at most the batch size. A batch
 * also ends early at an empty line. The underlying reader is closed by Dispose, which the
 * enumerator also calls itself once the stream is exhausted.
 */
using System.Collections;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class BatchFileReader : IEnumerable<List<String>>, IDisposable
    {
        private readonly int _batchSize;

        private int _batchCnt;

        public bool IsFirstBatch => _batchCnt == 1;

        private readonly StreamReader _sr;

        public BatchFileReader(Stream importStream, int batchSize)
        {
            if (batchSize > 0)
                _batchSize = batchSize;
            else
                throw new ArgumentException("Batch size should be greater than zero", nameof(batchSize));

            _sr = new StreamReader(importStream);
        }

        public void Dispose()
        {
            if (_sr != null)
            {
                _sr.Close();
            }
        }

        public IEnumerator<List<string>> GetEnumerator()
        {
            // Resetting here makes IsFirstBatch refer to the first batch of the current
            // enumeration.
            _batchCnt = 0;
            while (!_sr.EndOfStream)
            {
                var listSize = 0;

                var batch = new List<string>();
                string? itemRecord;
                // An empty line ends the batch and is dropped, so with batch size 3 the lines a,
                // b, empty, c give batches [a, b] and [c].
                while ((listSize < _batchSize) && ((itemRecord = _sr.ReadLine()) != null && !string.IsNullOrEmpty(itemRecord)))
                {
                    batch.Add(itemRecord);
                    listSize++;
                }

                // Consecutive empty lines produce no empty batch, and only yielded batches advance
                // the counter.
                if(batch.Count > 0)
                {
                    _batchCnt++;
                    yield return batch;
                }
            }

            Dispose();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
