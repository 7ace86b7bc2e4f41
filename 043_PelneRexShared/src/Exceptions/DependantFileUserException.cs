/*
 * Builds a user exception about a file that other files depend on, carrying the file's name, its
 * ID and a list of dependent-file summaries. The Details property round-trips this data through
 * XML: the getter adds attributes and one "dfs" child per summary to the base element, and the
 * setter reads the same short names back and rebuilds the list. WithFileID and WithFileName return
 * the same instance, so they can be chained after a factory. FileHasDependentFiles formats both
 * the localized and the invariant resource text with one argument.
 */
using Newtonsoft.Json;
using PelneRex.Shared.Exceptions.Globalization;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace PelneRex.Shared.Exceptions
{
    public class DependantFileUserException : UserException
    {
        #region Public Properties

        public string FileName { get; set; }

        public Guid FileID { get; set; }

        /// <summary>
        /// Specifies that the XML element should be serialized into visible attributes.
        /// </summary>
        [JsonIgnore]
        public override XElement Details
        {
            get
            {
                // The getter and setter must agree on every attribute name ("nme", "iD", "fNme",
                // "lMBy", "lMDt", "rA", "fPth"). Renaming one on only one side silently drops that
                // value when the element is read back.
                XElement element = base.Details;

                //name
                element.SetAttributeValue("nme", FileName);
                // Written with Guid.ToString and read back with new Guid(string) in the setter.
                element.SetAttributeValue("iD", FileID.ToString());
                // Each summary becomes its own "dfs" child. An empty list adds no children.
                foreach (var dependantFile in DependantFiles)
                {

                    XElement dependantFileElement = new XElement("dfs");
                    dependantFileElement.SetAttributeValue("fNme", dependantFile.FileName);
                    dependantFileElement.SetAttributeValue("lMBy", dependantFile.LastModifiedBy);
                    // Stored as the UTC value's ToBinary result, a 64-bit number written in
                    // decimal. The setter reverses this with FromBinary followed by ToLocalTime.
                    dependantFileElement.SetAttributeValue("lMDt", dependantFile.LastModifiedDate.ToUniversalTime().ToBinary().ToString());
                    // bool.ToString writes "True" or "False", which Convert.ToBoolean in the
                    // setter accepts.
                    dependantFileElement.SetAttributeValue("rA", dependantFile.IsReadAllowed.ToString());
                    dependantFileElement.SetAttributeValue("fPth", dependantFile.FullPath);
                    element.Add(dependantFileElement);
                }
                return element;
            }
            set
            {
                XElement element = value;
                // A missing "nme" attribute gives null, and Convert.ToString returns that null as
                // is, so FileName becomes null.
                FileName = System.Convert.ToString(element.Attribute("nme")?.Value);

                var iD = element.Attribute("iD");
                // When "iD" is absent, FileID keeps its current value rather than being reset. A
                // malformed value makes the Guid constructor throw a FormatException.
                if (iD != null)
                {
                    FileID = new Guid(iD.Value);
                }

                // The list is replaced, not merged, so summaries already present before the
                // assignment are lost.
                DependantFiles = [];
                foreach (var dependantFile in element.Elements("dfs"))
                {
                    // Missing attributes fall back quietly: Convert.ToInt64(null) gives 0, so the
                    // date is whatever FromBinary(0) decodes to, and Convert.ToBoolean(null) gives
                    // false.
                    DependantFileSummary summary = new DependantFileSummary()
                    {
                        FileName = dependantFile.Attribute("fNme")?.Value,
                        LastModifiedBy = dependantFile.Attribute("lMBy")?.Value,
                        LastModifiedDate = DateTime.FromBinary(System.Convert.ToInt64(dependantFile.Attribute("lMDt")?.Value)).ToLocalTime(),
                        IsReadAllowed = System.Convert.ToBoolean(dependantFile.Attribute("rA")?.Value),
                        FullPath = dependantFile.Attribute("fPth")?.Value
                    };
                    DependantFiles.Add(summary);
                }
            }
        }

        /// <summary>
        /// Both fluent setters mutate this instance and return it, so
        /// FileHasDependentFiles(name).WithFileID(id) sets both values on one object.
        /// </summary>
        public DependantFileUserException WithFileID(Guid fileID)
        {
            FileID = fileID;
            return this;
        }

        public DependantFileUserException WithFileName(string fileName)
        {
            FileName = fileName;
            return this;
        }

        /// <summary>
        /// Starts empty, so the Details getter can loop over it on a new instance.
        /// </summary>
        public List<DependantFileSummary> DependantFiles { get; set; } = [];

        #endregion

        #region Constructors

        /// <summary>
        ///     Sets <see cref="ResourceFileName"/>, <see cref="ResourceGroupName"/>, <see cref="ResourceKey"/>, and <see cref="ExceptionCode"/> to the defaults for
        ///     this exception type. You can use this constructor when a message is not necessary in your exception.
        /// </summary>
        public DependantFileUserException()
        {
            // The default code is "Shared-DependantFile-0000000", group, file and suffix joined by
            // hyphens. WithMessage relies on this default because it never overwrites it.
            base.ResourceFileName = "DependantFile";
            base.ResourceGroupName = "Shared";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Shared-DependantFile-0000000";
        }

        /// <summary>Sets the dynamic user exception message.</summary>
        /// <param name="message">Dynamic user exception message.</param>
        /// <remarks>
        ///     Sets <see cref="ResourceFileName"/>, <see cref="ResourceGroupName"/>, <see cref="ResourceKey"/>, and <see cref="ExceptionCode"/> to the defaults for
        ///     this exception type.
        /// </remarks>
        public DependantFileUserException(string message) : base(message)
        {
            base.ResourceFileName = "DependantFile";
            base.ResourceGroupName = "Shared";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Shared-DependantFile-0000000";
        }

        /// <summary>Sets the dynamic user exception message, as well as a handle to the inner exception object.</summary>
        /// <param name="message">Message of the user exception.</param>
        /// <param name="inner">Inner exception object.</param>
        public DependantFileUserException(string message, Exception inner) : base(message, inner)
        {
            base.ResourceFileName = "DependantFile";
            base.ResourceGroupName = "Shared";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Shared-DependantFile-0000000";
        }

        #endregion

        #region Convenience constructors

        [ExceptionDisplay("Shared-DependantFile-0000000", "0000000", "Shared", "DependantFile", "WithMessage", "DependantFileUserException")]
        public static DependantFileUserException WithMessage(string message)
        {
            return new DependantFileUserException(message).AddMetadata();
        }

        public static DependantFileUserException WithMessage(string message, Exception exception)
        {
            return new DependantFileUserException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Shared-DependantFile-DB6B9772", "DB6B9772", "Shared", "DependantFile", "FileHasDependentFiles", "DependantFileUserException")]
        public static DependantFileUserException FileHasDependentFiles(Object arg0)
        {
            // arg0 fills the resource template's placeholder. String.Format throws a
            // FormatException if the template refers to more than one argument.
            DependantFileUserException exception = new DependantFileUserException(string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DependantFile.FileHasDependentFiles, arg0));
            exception.ExceptionCode = "Shared-DependantFile-DB6B9772";
            exception.ResourceKey = "FileHasDependentFiles";
            exception.ResourceFileName = "DependantFile";
            exception.ResourceGroupName = "Shared";
            if (!global::PelneRex.Shared.Exceptions.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DependantFile.Culture))
            {
                // The same argument is formatted into the invariant template, so both messages
                // carry the same value.
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.DependantFile.ResourceManager.GetString("FileHasDependentFiles", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        #endregion

        /// <summary>
        /// Holds one dependent file's details for the "dfs" children written and read by Details.
        /// </summary>
        public class DependantFileSummary
        {
            /// <summary>
            /// Holds the date in UTC form. The property converts on every read and write.
            /// </summary>
            private DateTime _lastModifiedDate;

            #region Public properties

            public string FileName { get; set; }

            public string LastModifiedBy { get; set; }

            public DateTime LastModifiedDate
            {
                // A value set as 12:00 UTC reads back as the machine's local equivalent, for
                // example 13:00 at UTC+1. A local input comes back unchanged.
                get { return _lastModifiedDate.ToLocalTime(); }
                set { _lastModifiedDate = value.ToUniversalTime(); }
            }

            public bool IsReadAllowed { get; set; }

            public string FullPath { get; set; }
            #endregion
        }
    }
}
