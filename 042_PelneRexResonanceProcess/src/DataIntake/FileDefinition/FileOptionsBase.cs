/*
 * Common base for the file-type options (delimited and Excel in this document). Each concrete
 * subclass supplies an analyzer for its file type and a code-generator input block built from a
 * file name and schema. The base holds the back-link to the owning FileInstance, the reanalysis
 * and auto-update flags, and the encoding string. The flag setters also call
 * ValidationStateChanged after notifying, so validation listeners refresh; ParentFileInstance and
 * Encoding only raise PropertyChanged.
 */
using PelneRex.Resonance.Process.DataIntake.Analysis;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.DataIntake.FileDefinition
{
    public abstract class FileOptionsBase : SerializorBase, IFileOptions, IFileMetaAssociation
    {
        /// <summary>
        /// Set and cleared by the FileInstance property setters when these options are assigned to,
        /// or replaced on, an instance.
        /// </summary>
        private FileInstance _ParentFileInstance;
        private bool _IsReAnalyzed;
        private bool _AllowAutoUpdates;
        private string _encoding;

        protected FileOptionsBase()
        {

        }

        /// <summary>
        /// Subclasses create a fresh analyzer and initialise it with themselves, so it reads the
        /// option values current at call time.
        /// </summary>
        public abstract IFileAnalyzer GetAnalyzer();

        /// <summary>
        /// Subclasses copy their settings into the block and add one data-type entry per field of
        /// the given schema.
        /// </summary>
        public abstract BlockInput GetDataSourceBlock(string fileName, FileSchema schema);

        [ParentSerializorObject]
        public FileInstance ParentFileInstance
        {
            get
            {
                return _ParentFileInstance;
            }
            set
            {
                if (_ParentFileInstance == value)
                {
                    return;
                }
                _ParentFileInstance = value;
                RaisePropertyChanged("ParentFileInstance");
            }
        }

        [SerializorProperty("iRA")]
        public bool IsReAnalyzed
        {
            get
            {
                return _IsReAnalyzed;
            }
            set
            {
                if (_IsReAnalyzed == value)
                {
                    return;
                }
                _IsReAnalyzed = value;
                RaisePropertyChanged("IsReAnalyzed");
                // Runs after the notification so that validation is re-evaluated against the
                // already stored value.
                ValidationStateChanged();
            }
        }

        [SerializorProperty("aAU")]
        public bool AllowAutoUpdates
        {
            get
            {
                return _AllowAutoUpdates;
            }
            set
            {
                if (_AllowAutoUpdates == value)
                {
                    return;
                }
                _AllowAutoUpdates = value;
                RaisePropertyChanged("AllowAutoUpdates");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Encoding of the file, such as ANSI.
        /// </summary>
        [SerializorProperty("eNc")]
        public string Encoding
        {
            get
            {
                return _encoding;
            }
            set
            {
                if (_encoding == value)
                {
                    return;
                }
                _encoding = value;
                // Encoding changes raise no validation refresh. The delimited block treats any
                // value not containing "ANSI" as a code page, with spaces removed.
                RaisePropertyChanged("Encoding");
            }
        }
    }
}
