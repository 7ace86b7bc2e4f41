/*
 * Adds uploaded-file details to content assets: the original name, the extension and the size in
 * bytes, with rounded readouts in KB, MB and GB. Validation reports a missing upload when
 * OriginalFileName is null or empty, and the name's setter signals a validation change so that
 * this issue is re-evaluated.
 */
using HtmlAgilityPack;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public abstract class FileContentBase : DigitalContentBase, IFileContent
    {
        private string _originalFileName;
        [SerializorProperty("ofn")]
        public string OriginalFileName
        {
            get { return _originalFileName; }
            set
            {
                if (_originalFileName == value)
                {
                    return;
                }
                _originalFileName = value;
                RaisePropertyChanged("OriginalFileName");
                // ValidationIssues depends on this name, so a validation change is signalled as
                // well as the property change.
                ValidationStateChanged();
            }
        }

        private string _fileExtension;
        [SerializorProperty("fe")]
        public virtual string FileExtension
        {
            get { return _fileExtension; }
            set
            {
                if (_fileExtension == value)
                {
                    return;
                }
                _fileExtension = value;
                RaisePropertyChanged("FileExtension");
            }
        }

        private long _fileSize;
        [SerializorProperty("fs")]
        public long FileSize
        {
            get { return _fileSize; }
            set
            {
                if (_fileSize == value)
                {
                    return;
                }
                _fileSize = value;
                RaisePropertyChanged("FileSize");
            }
        }

        /// <summary>
        /// Math.Round uses banker's rounding here: 1536 bytes (1.5) gives 2 KB, and 2560 bytes
        /// (2.5) also gives 2 KB.
        /// </summary>
        public long FileSizeKB
        {
            get { return (long)Math.Round((double)_fileSize / 1024); }
        }

        public long FileSizeMB
        {
            get { return (long)Math.Round((double)_fileSize / 1048576); }
        }

        public long FileSizeGB
        {
            // 1024 * 1048576 is 1,073,741,824 bytes per GB, which still fits in int.
            get { return (long)Math.Round((double)_fileSize / (1024 * 1048576)); }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Extends the base list with this check rather than replacing it.
                List<string> issues = base.ValidationIssues;

                if (string.IsNullOrEmpty(OriginalFileName))
                {
                    issues.Add(ValidationIssue.NoFileHasBeenUploaded());
                }

                return issues;
            }
        }
    }
}
