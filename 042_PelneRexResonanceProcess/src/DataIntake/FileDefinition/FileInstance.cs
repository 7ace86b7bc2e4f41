using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process.DataIntake.Project;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Process.DataIntake.FileDefinition
{
    /// <summary>
    /// One concrete file within a data project. Each schema or options setter detaches the old
    /// object's ParentFileInstance link and attaches the new one, so an object points back only to
    /// the instance that currently holds it.
    /// </summary>
    public class FileInstance : SerializorBase
    {
        private DataProject _ParentDataProject;
        private int _MaxLineLength;
        private FileSchema _Schema;
        private FileSchema _MinimalSchema;
        private IFileOptions _Options;
        private IFileOptions _TransformedOptions;
        private FileSchema _OriginalSchema;
        private int _updateColumn;

        [ParentSerializorObject]
        public DataProject ParentDataProject
        {
            get
            {
                return _ParentDataProject;
            }
            set
            {
                if (_ParentDataProject == value)
                {
                    return;
                }
                _ParentDataProject = value;
                RaisePropertyChanged("ParentDataProject");
            }
        }

        /// <summary>
        /// Live property. Will capture the length of the longest line in the file. Is used to check if a fixed width file originally was populated with any records.
        /// </summary>
        [SerializorProperty("mll")]
        public int MaxLineLength
        {
            get
            {
                return _MaxLineLength;
            }
            set
            {
                if (_MaxLineLength == value)
                {
                    return;
                }
                _MaxLineLength = value;
                RaisePropertyChanged("MaxLineLength");
            }
        }

        public bool IsFixedWidth
        {
            get
            {
                // The file type is derived from the runtime type of Options alone; there is no
                // stored flag.
                return Options is FileOptionsFixedWidth;
            }
        }

        /// <summary>
        ///  For example, a regular file schema could look like:
        ///  LastName, FirstName, EmailAddress, AccountCode.
        /// </summary>
        [SerializorProperty("fs", PropogateSaveStatus = true)]
        public FileSchema Schema
        {
            get
            {
                return _Schema;
            }
            set
            {
                if (_Schema == value)
                {
                    return;
                }

                if(_Schema != null)
                {
                    _Schema.ParentFileInstance = null;
                }
                _Schema = value;
                if (_Schema != null)
                {
                    _Schema.ParentFileInstance = this;
                }
                RaisePropertyChanged("Schema");
            }
        }

        /// <summary>
        /// This structure will contain the minimum set of fields that can be used for analysis. When a full scan is
        /// performed on a file, the file is analyzed as per Option settings, and the data/type that is collected in preparation
        /// for performing DataCalculations, in addition, a FileSchema object will be created as a minimum to contain these fields.
        /// This file schema object will be used as part of the DataCalculation execution as data is being extracted from a file.
        /// </summary>
        [SerializorProperty("ms", PropogateSaveStatus = true)]
        public FileSchema MinimalSchema
        {
            get
            {
                return _MinimalSchema;
            }
            set
            {
                if (_MinimalSchema == value)
                {
                    return;
                }

                if (_MinimalSchema != null)
                {
                    _MinimalSchema.ParentFileInstance = null;
                }
                _MinimalSchema = value;
                if (_MinimalSchema != null)
                {
                    _MinimalSchema.ParentFileInstance = this;
                }

                RaisePropertyChanged("MinimalSchema");
            }
        }
        /// <summary>
        ///  These are the associated options that must be settled before a file can be successfully imported.
        ///  Some options, such as delimiter identification are still scanned automatically based on
        ///  the header line, and a check to see what delimiter is 'most' likely.
        /// </summary>
        [SerializorProperty("ops", PropogateSaveStatus = true)]
        public IFileOptions Options
        {
            get
            {
                return _Options;
            }
            set
            {
                if (_Options == value)
                {
                    return;
                }
                if (_Options != null)
                {
                    _Options.ParentFileInstance = null;
                }
                _Options = value;
                if (_Options != null)
                {
                    _Options.ParentFileInstance = this;
                }
                RaisePropertyChanged("Options");
                // IsFixedWidth depends on Options, so it must be raised too or bound views would
                // show the old file type.
                RaisePropertyChanged("IsFixedWidth");
            }
        }
        /// <summary>
        /// These options represent the "default" options, taken from the original user defined options.
        /// Live property.
        /// As of yet, this property is not yet implemented or set to live. This will allow preservation
        /// of option types from transformation so that everything in the options collection does not need to be recreated.
        /// </summary>
        [SerializorProperty("tOps")]
        public IFileOptions TransformedOptions
        {
            get
            {
                return _TransformedOptions;
            }
            set
            {
                if (_TransformedOptions == value)
                {
                    return;
                }
                if (_TransformedOptions != null)
                {
                    _TransformedOptions.ParentFileInstance = null;
                }
                _TransformedOptions = value;
                if (_TransformedOptions != null)
                {
                    _TransformedOptions.ParentFileInstance = this;
                }
                RaisePropertyChanged("TransformedOptions");
            }
        }
        /// <summary>
        /// Preserve any original schema field defintions at the time of data set up.
        /// This allows teh ability to "reset" the original binding type in the future.
        /// Instead of completely re-working the original component to remove completely any previous defintion.
        /// Important to note that we do not necessarily need to preserve what the first guess is, only what we have
        /// subsequently defined the table columns as.
        /// 
        /// If the original schema / typing has never been changed, there is no requirement to preseve that object here (as far as I can tell).
        /// </summary>
        [SerializorProperty("oS", PropogateSaveStatus = true)]
        public FileSchema OriginalSchema
        {
            get
            {
                return _OriginalSchema;
            }
            set
            {
                if (_OriginalSchema == value)
                {
                    return;
                }
                if (_OriginalSchema != null)
                {
                    _OriginalSchema.ParentFileInstance = null;
                }
                _OriginalSchema = value;
                if (_OriginalSchema != null)
                {
                    _OriginalSchema.ParentFileInstance = this;
                }
                RaisePropertyChanged("OriginalSchema");
            }
        }

        /// <summary>
        /// In order to check if the property has been changed, compare it to the original file column index to search to see if the property is "OriginalColumn" or not prefixed.
        /// <br>PrefixKeyToken ("//");.</br>
        /// If it doesn't exist, the key does not exist as a column.
        /// </summary>
        [SerializorProperty("uC", PropogateSaveStatus = true)]
        public int UpdateColumn
        {
            get
            {
                return _updateColumn;
            }
            set
            {
                if (_updateColumn == value)
                {
                    return;
                }
                this._updateColumn = value;
                RaisePropertyChanged("UpdateColumn");
            }
        }

        /// <summary>
        /// Property used to check if the file instance is missing any validation checks necessary to add it to the data project.
        /// Collects the issues of the instance itself, its schema and its options.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                // Issues accumulate onto the list returned by the base. A null schema or null
                // options simply contributes nothing.
                var issues = base.ValidationIssues;
                if (Schema != null)
                {
                    issues.AddRange(Schema.ValidationIssues);
                }

                if(Options != null)
                {
                    issues.AddRange(Options.ValidationIssues);
                }
                return issues;
            }
        }

        /// <summary>
        /// This routine will set the file options as required.
        /// If the file options are changed (ie newFileOption not equal to Options), then the file must be reanalysed to work out the schema that it matches.
        /// Was previously working based on the file options changing.  This is unreliable since Delimited options have to deal with piping.
        /// If a file's options are switched from piped to comma separated, then we should update the information being tracked (the FileOptions)
        /// </summary>
        /// <param name="newFileOptions"></param>
        public void SetFileOptions(IFileOptions newFileOptions)
        {
            try
            {
                // A change of options, for example from delimited to fixed width or to another
                // delimiter, swaps the options and flags the schema for reanalysis. Options equal
                // to the current ones are left in place. A null Options, argument or Schema ends
                // in the wrapped exception.
                if (Options.GetType() != newFileOptions.GetType() || !Options.Equals(newFileOptions))
                {
                    Options = newFileOptions;
                    Schema.IsAnalysisRequired = true;
                }
            }
            catch (Exception e)
            {
                throw DataIntakeException.FailedToSetTheFileOptionsToNewOptionsProvided(e);
            }
        }

        /// <summary>
        /// Function retrieves a collection of warning messages that we want to show the user.
        /// </summary>
        public List<string> GetInstanceWarningMessages()
        {
            var warnings = new List<string>();
            return warnings;
        }
    }

}
