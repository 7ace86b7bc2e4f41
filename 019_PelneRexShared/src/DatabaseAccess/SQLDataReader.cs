/*
 * Wraps an IDataReader so that Read retries transient failures after a short, randomized, growing
 * delay, while the other accessors pass straight through to the reader. The IDatabaseAccess set on
 * the instance decides whether a failure may be retried and builds the schema table. DataReader
 * must be set before any call, and GetSchemaTable also needs DatabaseAccess. Errors that are not
 * retried go through HandleException and are rethrown.
 */
using System;
using System.Data;
using System.Threading;
using Microsoft.Data.SqlClient;

namespace PelneRex.Shared.DatabaseAccess
{
    public class SQLDataReader : ISQLDataReader
    {
        public IDataReader DataReader { get; set; }
        public IDatabaseAccess DatabaseAccess { get; set; }
        private int _startDelay = 50; // Initial delay is 5 times the number of retries
        private Random _rnd = new Random();
        private double _delayMultiplier = 1.1;
        private int _totalMilliseconds = 60000;

        public bool Read()
        {
            try
            {
                int retryCount = 1;
                bool tryAgain = false;
                // tryAgain only marks success. The loop is left either by returning the read
                // result or by throwing.
                while (!tryAgain)
                {
                    try
                    {
                        var result = DataReader.Read();
                        tryAgain = true;
                        return result;
                    }
                    catch (Exception ex)
                    {
                        // With no DatabaseAccess nothing is retried. Otherwise the read is
                        // attempted up to 10 times before the error is rethrown.
                        if (DatabaseAccess == null || !DatabaseAccess.CanRetryReaderException(ex) || retryCount >= 10)
                        {
                            throw;
                        }
                        retryCount++;
                        // The delay is a random fraction of 50 ms scaled by 1.1 raised to the
                        // count. For example, it is up to about 60 ms on the first retry (count 2)
                        // and about 130 ms on the last (count 10).
                        var delayTime = Math.Round((_rnd.NextDouble() * _startDelay) * Math.Pow(_delayMultiplier, retryCount));
                        if (delayTime > _totalMilliseconds)
                        {
                            delayTime = _totalMilliseconds;
                        }
                        Thread.Sleep((int)delayTime);
                    }

                }
            }
            catch (Exception ex)
            {
                ex.HandleException(); throw;
            }
            return false;
        }
        public object[] GetValues()
        {
            try
            {
                // The buffer is sized to FieldCount so that GetValues fills every column of the
                // current row.
                object[] retval = new object[this.DataReader.FieldCount];
                this.DataReader.GetValues(retval);

                return retval;
            }
            catch (Exception ex)
            {
                ex.HandleException(); throw;
            }


        }
        public object GetRowValue(string field)
        {
            try
            {
                return this.DataReader[field];
            }
            catch (Exception ex)
            {
                ex.HandleException(); throw;
            }


        }
        public object GetRowValue(int fieldIndex)
        {
            try
            {
                return this.DataReader[fieldIndex];
            }
            catch (Exception ex)
            {
                ex.HandleException(); throw;
            }


        }
        public void Close()
        {
            DataReader.Close();
        }

        public System.Data.DataTable GetSchemaTable()
        {
            try
            {
                return this.DatabaseAccess.GetSchemaTable(this.DataReader);
            }
            catch (Exception ex)
            {
                ex.HandleException(); throw;
            }
        }
    }
}
