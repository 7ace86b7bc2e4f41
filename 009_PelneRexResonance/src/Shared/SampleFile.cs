using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// Whether an export also writes a sample file beside the data file, and how many rows of the
    /// data file the sample holds.
    /// </summary>
    public class SampleFile : SerializorBase
    {
        private bool _createSampleFile;
        private int _sampleSize = DefaultSampleSize;

        /// <summary>
        /// Rows a sample file takes when no size is set.
        /// </summary>
        public const int DefaultSampleSize = 20;

        [SerializorProperty("crt")]
        public bool CreateSampleFile
        {
            get { return _createSampleFile; }
            set
            {
                if (_createSampleFile == value)
                {
                    return;
                }
                _createSampleFile = value;
                RaisePropertyChanged("CreateSampleFile");
            }
        }

        /// <summary>
        /// Number of rows written to the sample file: the first rows of the data file.
        /// </summary>
        [SerializorProperty("sz")]
        public int SampleSize
        {
            get { return _sampleSize; }
            set
            {
                if (_sampleSize == value)
                {
                    return;
                }
                _sampleSize = value;
                RaisePropertyChanged("SampleSize");
            }
        }
    }
}
