/*
 * Holds a file-name pattern string together with a FileSchema and an IFileOptions, each serialized
 * under a short key. Every setter returns early when the new value equals the current one, so
 * PropertyChanged fires only on a real change.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.DataIntake.FileDefinition
{
    public class FileGrouping : SerializorBase
    {
        private string _FileNamePattern;
        private FileSchema _Schema;
        private IFileOptions _Options;

        [SerializorProperty("fnp")]
        public string FileNamePattern
        {
            get
            {
                return _FileNamePattern;
            }
            set
            {
                if (this._FileNamePattern == value)
                {
                    return;
                }
                this._FileNamePattern = value;
                RaisePropertyChanged("FileNamePattern");
            }
        }

        [SerializorProperty("fs")]
        public FileSchema Schema
        {
            get
            {
                return _Schema;
            }
            set
            {
                // Reassigning the same schema object raises nothing. Unlike FileInstance.Schema,
                // this setter does not set or clear the schema's ParentFileInstance.
                if (_Schema == value)
                {
                    return;
                }
                _Schema = value;
                RaisePropertyChanged("Schema");
            }
        }

        [SerializorProperty("fo")]
        public IFileOptions Options
        {
            get
            {
                return _Options;
            }
            set
            {
                // The options are stored as given. Their ParentFileInstance is left untouched
                // here, whereas the FileInstance.Options setter points it back at the instance.
                if (_Options == value)
                {
                    return;
                }
                _Options = value;
                RaisePropertyChanged("Options");
            }
        }

        public FileGrouping()
        {

        }
    }
}
