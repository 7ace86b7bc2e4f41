/*
 * Describes one script file by folder and file name, with two error-handling flags and a
 * string-to-string replacement map; the full path is derived from the folder and file name on each
 * read.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Record equality compares the fields, so the dictionary is compared by reference: two scripts
    /// with equal but separate maps are unequal.
    /// </summary>
    public record DBScript
    {
        private string _folderPath;
        private string _fileName;
        private bool _stopOnError;
        private bool _ignoreError;
        private Dictionary<string, string> _replaceStrings;

        public DBScript(string folderPath, string fileName)
        {
            this.FolderPath = folderPath;
            this.FileName = fileName;
            this.StopOnError = false;
            this.ReplaceStrings = new Dictionary<string, string>();
            this.IgnoreError = false;
        }

        /// <summary>
        /// IgnoreError is not assigned here, so it keeps the bool default of false.
        /// </summary>
        public DBScript(string folderPath, string fileName, bool stopOnError)
        {
            this.FolderPath = folderPath;
            this.FileName = fileName;
            this.StopOnError = stopOnError;
            this.ReplaceStrings = new Dictionary<string, string>();
        }

        public string FolderPath
        {
            get => this._folderPath;
            set => this._folderPath = value;
        }

        public string FileName
        {
            get => this._fileName;
            set => this._fileName = value;
        }

        /// <summary>
        /// This is recomputed on each read, so later edits to FolderPath or FileName show up here.
        /// If FileName is rooted, the folder is dropped, and a null part throws
        /// ArgumentNullException.
        /// </summary>
        public string FilePath
        {
            get
            {
                return Path.Combine(this.FolderPath, this.FileName);
            }
        }

        public bool StopOnError
        {
            get => this._stopOnError;
            set => this._stopOnError = value;
        }

        public bool IgnoreError
        {
            get => this._ignoreError;
            set => this._ignoreError = value;
        }

        /// <summary>
        /// Both constructors start with a new empty map, but the setter can swap in a shared map or
        /// null.
        /// </summary>
        public Dictionary<string, string> ReplaceStrings
        {
            get => this._replaceStrings;
            set => this._replaceStrings = value;
        }
    }
}
