/*
 * Defines DependantFileUserException, a UserException that names a file (FileName, FileID) and
 * lists the files depending on it as DependantFileSummary entries. The Details property adds these
 * values to the base XML using short attribute names and reads them back from the same names, so
 * the getter and setter must change together. Factories set the code and resource coordinates in
 * the same way as the other exception classes here. WithFileID and WithFileName return the same
 * instance, so they can be chained onto a factory result.
 */
using PelneRex.Shared.Exceptions.Globalization;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using PelneRex.Shared;
using Newtonsoft.Json;

namespace PelneRex.Shared.Exceptions
{
    public class DependantFileUserException : UserException
    {
        public String FileName { get; set; }

        public Guid FileID { get; set; }

        /// <summary>
        /// Keeps Newtonsoft.Json from serializing this XML form.
        /// </summary>
        [JsonIgnore]
        public override System.Xml.Linq.XElement Details
        {
            get
            {
                // Starts from the base element and adds to it: nme and iD become attributes, and
                // each dependant file becomes a child dfs element.
                var details = base.Details;
                details.SetAttributeValue("nme", this.FileName);
                details.SetAttributeValue("iD", this.FileID.ToString());
                foreach (var d in this.DependantFiles)
                {
                    XElement dependantFile = new XElement("dfs");
                    dependantFile.SetAttributeValue("fNme", d.FileName);
                    dependantFile.SetAttributeValue("lMBy", d.LastModifiedBy);
                    // Written as the Int64 from ToBinary of the UTC value, as a decimal string;
                    // the setter reverses this with FromBinary and ToLocalTime.
                    dependantFile.SetAttributeValue("lMDt", d.LastModifiedDate.ToUniversalTime().ToBinary().ToString());
                    // bool.ToString writes True or False, which Convert.ToBoolean accepts when the
                    // value is read back.
                    dependantFile.SetAttributeValue("rA", d.IsReadAllowed.ToString());
                    dependantFile.SetAttributeValue("fPth", d.FullPath);
                    details.Add(dependantFile);
                }
                return details;
            }
            set
            {
                var details = value;
                this.FileName = details.Attribute("nme")?.Value;
                var effectiveUserIDAttribute = details.Attribute("iD");
                // Without an iD attribute FileID keeps its current value; a present but malformed
                // value makes the Guid constructor throw FormatException.
                if (effectiveUserIDAttribute != null)
                {
                    this.FileID = new Guid(effectiveUserIDAttribute.Value);
                }

                // The list is replaced, not appended to, so entries held before the assignment are
                // dropped.
                this.DependantFiles = new List<DependantFileSummary>();
                foreach (var d in details.Elements("dfs"))
                {                    
                    // Missing child attributes give null strings; Convert.ToInt64(null) returns 0,
                    // so a missing lMDt becomes ticks 0, and Convert.ToBoolean(null) returns
                    // false.
                    var df = new DependantFileSummary
                    {
                        FileName = d.Attribute("fNme")?.Value,
                        LastModifiedBy = d.Attribute("lMBy")?.Value,
                        LastModifiedDate = System.DateTime.FromBinary(Convert.ToInt64(d.Attribute("lMDt")?.Value)).ToLocalTime(),
                        IsReadAllowed = Convert.ToBoolean(d.Attribute("rA")?.Value),
                        FullPath = d.Attribute("fPth")?.Value
                    };
                    this.DependantFiles.Add(df);
                }
            }
        }

        /// <summary>
        /// Returns this, allowing calls such as
        /// FileHasDependentFiles(name).WithFileID(id).WithFileName(name).
        /// </summary>
        public DependantFileUserException WithFileID(Guid fileID)
        {
            this.FileID = fileID;
            return this;
        }

        public DependantFileUserException WithFileName(String fileName)
        {
            this.FileName = fileName;
            return this;
        }

        /// <summary>
        /// Starts empty, so Details has no dfs children until entries are added.
        /// </summary>
        public List<DependantFileSummary> DependantFiles { get; set; } = new List<DependantFileSummary>();

        public class DependantFileSummary
        {
            private DateTime _lastModifiedDate;

            public String FileName { get; set; }

            public String LastModifiedBy { get; set; }

            /// <summary>
            /// The backing field holds UTC and the getter converts to local, so a value set in
            /// either kind reads back as local time.
            /// </summary>
            public DateTime LastModifiedDate
            {
                get
                {
                    return this._lastModifiedDate.ToLocalTime();
                }
                set
                {
                    this._lastModifiedDate = value.ToUniversalTime();
                }
            }

            public Boolean IsReadAllowed { get; set; }

            public String FullPath { get; set; }
        }

        /// <summary>
        /// Same defaults as the other exception classes here, but with file name DependantFile and
        /// the Shared-DependantFile code prefix.
        /// </summary>
        public DependantFileUserException()
        {
            this.ResourceFileName = "DependantFile";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-DependantFile-0000000";
        }

        public DependantFileUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "DependantFile";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-DependantFile-0000000";
        }

        public DependantFileUserException(string message, System.Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "DependantFile";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-DependantFile-0000000";
        }

        [ExceptionDisplay(
            exceptionCode: "Shared-DependantFile-0000000",
            resourceId: "0000000",
            resourceGroupName: "Shared",
            resourceFileName: "DependantFile",
            resourceKey: "WithMessage",
            exceptionClass: "DependantFileUserException")]
        public static DependantFileUserException WithMessage(
            string message)
        {
            return new DependantFileUserException(
                message)
                .AddMetadata<DependantFileUserException>();
        }

        public static DependantFileUserException WithMessage(
            string message,
            System.Exception exception)
        {
            return new DependantFileUserException(
                message,
                exception)
                .AddMetadata<DependantFileUserException>();
        }

        [ExceptionDisplay(
            exceptionCode: "Shared-DependantFile-DB6B9772",
            resourceId: "DB6B9772",
            resourceGroupName: "Shared",
            resourceFileName: "DependantFile",
            resourceKey: "FileHasDependentFiles",
            exceptionClass: "DependantFileUserException")]
        public static DependantFileUserException FileHasDependentFiles(
            object arg0)
        {
            // Formats the localized template with arg0 as argument 0.
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DependantFile.FileHasDependentFiles, arg0);
            var e = new DependantFileUserException(message)
            {
                ExceptionCode = @"Shared-DependantFile-DB6B9772",
                ResourceKey = @"FileHasDependentFiles",
                ResourceFileName = @"DependantFile",
                ResourceGroupName = @"Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DependantFile.Culture.IsInvariantUICulture())
            {
                    // The invariant template is formatted with the same arg0, so both messages
                    // carry the same value.
                    e.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DependantFile.ResourceManager.GetString("FileHasDependentFiles", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return e.AddMetadata<DependantFileUserException>();
        }

    }
}
