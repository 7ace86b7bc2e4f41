/*
 * Sets up a "NameParseMacro" node that takes name parts as parameters and adds standardized name
 * columns to the schema. Each of the seven parameter properties is created in the constructor with
 * a fixed key. The same object is also added to MacroParams, so setting a value through a property
 * changes the parameter that gets emitted. Assigning a new object to a property after construction
 * does not replace the entry already in MacroParams. GetOutputSchema copies InputSchema again on
 * every call and appends six string fields.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Macros.DataLoad
{
    public class MacroNameParse : MacroBase
    {
        public const string MacroType = "NameParseMacro";

        public enum NameTypes
        {
            FullName, ParsedName
        }

        /// <summary>
        /// Each parameter property uses the same setter pattern: skip when the value is equal,
        /// otherwise store it and raise PropertyChanged.
        /// </summary>
        private DataManagementParameter _NameType;
        [SerializorProperty("nt")]
        public DataManagementParameter NameType
        {
            get { return _NameType; }
            set
            {
                if (_NameType == value)
                    return;
                _NameType = value;
                RaisePropertyChanged("NameType");
            }
        }
        private DataManagementParameter _FullName;
        [SerializorProperty("fn")]
        public DataManagementParameter FullName
        {
            get { return _FullName; }
            set
            {
                if (_FullName == value)
                    return;
                _FullName = value;
                RaisePropertyChanged("FullName");
            }
        }
        private DataManagementParameter _NamePrefix;
        [SerializorProperty("np")]
        public DataManagementParameter NamePrefix
        {
            get { return _NamePrefix; }
            set
            {
                if (_NamePrefix == value)
                    return;
                _NamePrefix = value;
                RaisePropertyChanged("NamePrefix");
            }
        }
        private DataManagementParameter _NameFirst;
        [SerializorProperty("nf")]
        public DataManagementParameter NameFirst
        {
            get { return _NameFirst; }
            set
            {
                if (_NameFirst == value)
                    return;
                _NameFirst = value;
                RaisePropertyChanged("NameFirst");
            }
        }
        private DataManagementParameter _NameMiddle;
        [SerializorProperty("nm")]
        public DataManagementParameter NameMiddle
        {
            get { return _NameMiddle; }
            set
            {
                if (_NameMiddle == value)
                    return;
                _NameMiddle = value;
                RaisePropertyChanged("NameMiddle");
            }
        }
        private DataManagementParameter _NameLast;
        [SerializorProperty("nl")]
        public DataManagementParameter NameLast
        {
            get { return _NameLast; }
            set
            {
                if (_NameLast == value)
                    return;
                _NameLast = value;
                RaisePropertyChanged("NameLast");
            }
        }
        private DataManagementParameter _NameSuffix;
        [SerializorProperty("ns")]
        public DataManagementParameter NameSuffix
        {
            get { return _NameSuffix; }
            set
            {
                if (_NameSuffix == value)
                    return;
                _NameSuffix = value;
                RaisePropertyChanged("NameSuffix");
            }
        }
        public MacroNameParse(Guid clientId)
        {
            // Connection settings are looked up from the client id, not passed in by the caller as
            // in the log macros.
            var connectionDetails = DatabaseMapping.DatabaseAdapterFactory.CreateDatabaseConnectionDetails(clientId);
            base.MacroName = MacroType;
            MacroPath = ConfigurationHelper.GetValue(connectionDetails.ConnectionStrings.OperationDatabase, "MacroPath").Value.ToString();

            // Each parameter is keyed, then added to MacroParams; the order of these blocks sets
            // the order of MacroParams: nametype, fullname, prefix, fname, mname, lname, suffix.
            NameType = new DataManagementParameter();
            NameType.Key = "nametype";
            MacroParams.Add(NameType);

            FullName = new DataManagementParameter();
            FullName.Key = "fullname";
            MacroParams.Add(FullName);

            NamePrefix = new DataManagementParameter();
            NamePrefix.Key = "prefix";
            MacroParams.Add(NamePrefix);

            NameFirst = new DataManagementParameter();
            NameFirst.Key = "fname";
            MacroParams.Add(NameFirst);

            NameMiddle = new DataManagementParameter();
            NameMiddle.Key = "mname";
            MacroParams.Add(NameMiddle);

            NameLast = new DataManagementParameter();
            NameLast.Key = "lname";
            MacroParams.Add(NameLast);

            NameSuffix = new DataManagementParameter();
            NameSuffix.Key = "suffix";
            MacroParams.Add(NameSuffix);
        }

        public override FileSchema GetOutputSchema()
        {
            // Because this copies InputSchema on every call, calling it twice does not add the six
            // fields twice. The result is also stored in OutputSchema.
            this.OutputSchema = (FileSchema)this.InputSchema.CopySerializorObject();//this is a deep copy

            // The five name-part fields each get length 64, and each is appended after all input
            // fields.
            var prefixfield = AddStringFileField("RP_STD_NAME_PREFIX", 64, this.OutputSchema);

            var firstfield = AddStringFileField("RP_STD_FIRST_NAME", 64, this.OutputSchema);

            var middlefield = AddStringFileField("RP_STD_MIDDLE_NAME", 64, this.OutputSchema);

            var lastfield = AddStringFileField("RP_STD_LAST_NAME", 64, this.OutputSchema);

            var suffixfield = AddStringFileField("RP_STD_NAME_SUFFIX", 64, this.OutputSchema);

            // The gender field has length 1, so it holds a single character.
            var genderfield = AddStringFileField("RP_STD_GENDER", 1, this.OutputSchema);

            return this.OutputSchema;
        }
    }
}
