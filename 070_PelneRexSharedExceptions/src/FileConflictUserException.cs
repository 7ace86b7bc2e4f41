/*
 * Defines a user-facing exception for file conflicts that carries structured details: the file's
 * ID and name, the owning user, the modification time, the two version strings and which kind of
 * conflict occurred. The Details property writes these values onto the XElement from the base
 * class as short attributes and reads them back, so the details can travel as XML. Static
 * factories build resource-backed messages but set no detail fields. Callers add those afterwards
 * through the chainable With methods.
 */
using Newtonsoft.Json;
using PelneRex.Shared.Exceptions.Globalization.UserExceptions;
using System;
using System.Xml.Linq;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Derives from UserException rather than PelneRexException, unlike the other categories here.
    /// </summary>
    public class FileConflictUserException : UserException
    {
        /// <summary>
        /// Holds the date in UTC. The public property converts to local time on read and to UTC on
        /// write.
        /// </summary>
        private DateTime _modifiedDate;
        /// <summary>
        /// The two conflict flags start as version-conflict true and filename-conflict false. Each
        /// setter keeps them opposite from then on.
        /// </summary>
        private bool _isVersionConflict = true;
        private bool _isFileNameConflict;

        /// <summary>
        /// The user name that owns the local copy of the file, if any.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// The modified date of the existing file.
        /// </summary>
        public DateTime ModifiedDate { get { return _modifiedDate.ToLocalTime(); } set { _modifiedDate = value.ToUniversalTime(); } }

        /// <summary>
        /// The name of the file.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// The unique ID of the file.
        /// </summary>
        public Guid FileID { get; set; }

        /// <summary>
        /// True if this is a <strong>version conflict</strong>; setting it also sets <see cref="IsFileNameConflict" /> to the opposite value.
        /// </summary>
        public bool IsVersionConflict
        {
            get
            {
                // Reading this flag returns the stored field directly, with no conversion.
                return _isVersionConflict;
            }
            set
            {
                // Assigning one flag also flips the other. IsFileNameConflict therefore never
                // needs to be serialized: it follows from IsVersionConflict.
                _isVersionConflict = value;
                _isFileNameConflict = !value;
            }
        }

        /// <summary>
        /// True if this is a <strong>filename conflict</strong>; setting it also sets <see cref="IsVersionConflict" /> to the opposite value.
        /// </summary>
        public bool IsFileNameConflict
        {
            get
            {
                return _isFileNameConflict;
            }
            set
            {
                // The mirror of the setter above. For example, setting IsFileNameConflict to true
                // leaves IsVersionConflict false.
                _isFileNameConflict = value;
                _isVersionConflict = !value;
            }
        }

        /// <summary>
        /// True if this is a <strong>same user conflict</strong>.
        /// </summary>
        public bool IsSameUserConflict { get; set; } = false;

        /// <summary>
        /// The latest known version on the current system (if any).
        /// </summary>
        public String LatestVersion { get; set; }

        /// <summary>
        /// The version the caller was expecting (if any).
        /// </summary>
        public String CurrentVersion { get; set; }

        /// <summary>
        /// JsonIgnore keeps this XML view out of Json.NET output, which already contains the public
        /// properties.
        /// </summary>
        [JsonIgnore]
        public override XElement Details
        {
            get
            {
                // Starts from the element the base class builds, then adds this class's attributes
                // to it.
                var element = base.Details;

                // XElement.SetAttributeValue removes the attribute when the value is null. A null
                // UserName, FileName, LatestVersion or CurrentVersion therefore writes no
                // attribute, and reading it back gives null.
                element.SetAttributeValue("user", this.UserName);
                // The UTC field is written with ToBinary, which keeps both the ticks and the
                // DateTimeKind. DateTime.FromBinary in the setter restores the same value.
                element.SetAttributeValue("mDte", this._modifiedDate.ToBinary().ToString());
                element.SetAttributeValue("nme", this.FileName);
                element.SetAttributeValue("iD", this.FileID.ToString());
                // Only the version flag is stored, because the filename flag is always its
                // opposite.
                element.SetAttributeValue("isVC", this.IsVersionConflict.ToString());
                element.SetAttributeValue("isSU", this.IsSameUserConflict.ToString());
                element.SetAttributeValue("lV", this.LatestVersion);
                element.SetAttributeValue("cV", this.CurrentVersion);

                return element;
            }
            set
            {
                // Reads the attributes back. Values that are strings become null when their
                // attribute is missing, while the date, ID and both flags keep their current
                // values when the attribute is missing or does not parse.
                var element = value;

                this.UserName = element.Attribute("user")?.Value;
                var attribute = element.Attribute("mDte");
                // The text must parse as a long before FromBinary runs, so a malformed date is
                // ignored instead of throwing.
                if (attribute != null && long.TryParse(attribute.Value, out long dte) && element.Attribute("mDte") != null)
                {
                    this._modifiedDate = DateTime.FromBinary(dte);
                }

                this.FileName = element.Attribute("nme")?.Value;

                attribute = element.Attribute("iD");
                if (attribute != null && Guid.TryParse(attribute.Value, out Guid guid))
                {
                    this.FileID = guid;
                }

                attribute = element.Attribute("isVC");
                // Assigning through the property rather than the field also updates the filename
                // flag.
                if (attribute != null && bool.TryParse(attribute.Value, out bool parse))
                {
                    this.IsVersionConflict = parse;
                }

                attribute = element.Attribute("isSU");
                if (attribute != null && bool.TryParse(attribute.Value, out bool sameUser))
                {
                    this.IsSameUserConflict = sameUser;
                }

                // A missing attribute sets these to null, which matches what the getter writes for
                // null values.
                this.LatestVersion = element.Attribute("lV")?.Value;
                this.CurrentVersion = element.Attribute("cV")?.Value;
            }
        }

        /// <summary>
        /// Each constructor sets the "FileConflict" file, the "Shared" group and the default code.
        /// The conflict flags keep their field defaults.
        /// </summary>
        public FileConflictUserException()
        {
            this.ResourceFileName = "FileConflict";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-FileConflict-0000000";
        }

        public FileConflictUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "FileConflict";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-FileConflict-0000000";
        }

        public FileConflictUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "FileConflict";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-FileConflict-0000000";
        }

        /// <summary>
        /// The unique ID of the file.
        /// </summary>
        public FileConflictUserException WithFileID(Guid fileID)
        {
            // Each With method assigns one property and returns the same instance, so calls can
            // chain onto a factory result before it is thrown.
            this.FileID = fileID;
            return this;
        }

        /// <summary>
        /// The user name that owns the local copy of the file, if any.
        /// </summary>
        public FileConflictUserException WithUserName(string userName)
        {
            this.UserName = userName;
            return this;
        }

        /// <summary>
        /// The modified date of the existing file.
        /// </summary>
        public FileConflictUserException WithModifiedDate(DateTime modifiedDate)
        {
            // Goes through the ModifiedDate property, so the value is stored in UTC.
            this.ModifiedDate = modifiedDate;
            return this;
        }

        /// <summary>
        /// The name of the file.
        /// </summary>
        public FileConflictUserException WithModifiedDate(string fileName)
        {
            // This overload sets FileName. Which overload runs depends on the argument type: a
            // string selects this one and a DateTime selects the one above.
            this.FileName = fileName;
            return this;
        }

        /// <summary>
        /// True if this is a <strong>version conflict</strong>.
        /// </summary>
        public FileConflictUserException WithIsVersionConflict(bool isVersionConflict)
        {
            // Because it uses the property, this also sets the filename flag to the opposite
            // value.
            this.IsVersionConflict = isVersionConflict;
            return this;
        }

        [ExceptionDisplay("Shared-FileConflict-0000000", "0000000", "Shared", "FileConflict", "WithMessage", "FileConflictUserException")]
        new public static FileConflictUserException WithMessage(string message)
        {
            // `new` hides the base factory so chained With calls stay typed as
            // FileConflictUserException.
            return new FileConflictUserException(message).AddMetadata();
        }

        new public static FileConflictUserException WithMessage(string message, Exception exception)
        {
            return new FileConflictUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The code suffix here has seven characters, the same length as the "0000000" default. The
        /// attribute mirrors the code the initializer below sets.
        /// </summary>
        [ExceptionDisplay("Shared-FileConflict-5284750", "5284750", "Shared", "FileConflict", "FileHasBeenCheckedOutByAnotherUser", "FileConflictUserException")]
        public static FileConflictUserException FileHasBeenCheckedOutByAnotherUser(object arg0, object arg1)
        {
            // arg0 fills {0} and arg1 fills {1}. The detail properties are not set from these
            // arguments, so callers must chain With methods to fill them.
            var EnglishMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.FileHasBeenCheckedOutByAnotherUser, arg0, arg1);
            var exception = new FileConflictUserException(EnglishMessage) { ExceptionCode = "Shared-FileConflict-5284750", ResourceKey = "FileHasBeenCheckedOutByAnotherUser", ResourceFileName = "FileConflict", ResourceGroupName = "Shared" };
            // InvariantMessage is added only when the resource culture is not the invariant UI
            // culture, and it uses the same two arguments.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.Culture))
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.ResourceManager.GetString("FileHasBeenCheckedOutByAnotherUser", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            return exception.AddMetadata();
        }

        [ExceptionDisplay("Shared-FileConflict-C7B9E01C", "C7B9E01C", "Shared", "FileConflict", "FileHasBeenModifiedByAnotherUser", "FileConflictUserException")]
        public static FileConflictUserException FileHasBeenModifiedByAnotherUser(object arg0, object arg1)
        {
            // Formatted the same way as the factory above, from a different resource entry.
            var EnglishMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.FileHasBeenModifiedByAnotherUser, arg0, arg1);
            var exception = new FileConflictUserException(EnglishMessage) { ExceptionCode = "Shared-FileConflict-C7B9E01C", ResourceKey = "FileHasBeenModifiedByAnotherUser", ResourceFileName = "FileConflict", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.Culture))
                exception.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.ResourceManager.GetString("FileHasBeenModifiedByAnotherUser", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            return exception.AddMetadata();
        }

        /// <summary>
        /// Parameterless, so the resource text is used without formatting.
        /// </summary>
        [ExceptionDisplay("Shared-FileConflict-EF8E8EFB", "EF8E8EFB", "Shared", "FileConflict", "FileOfThisTypeWithSameNameAlreadyExistsInThisFolder", "FileConflictUserException")]
        public static FileConflictUserException FileOfThisTypeWithSameNameAlreadyExistsInThisFolder()
        {
            var EnglishMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.FileOfThisTypeWithSameNameAlreadyExistsInThisFolder;
            var exception = new FileConflictUserException(EnglishMessage) { ExceptionCode = "Shared-FileConflict-EF8E8EFB", ResourceKey = "FileOfThisTypeWithSameNameAlreadyExistsInThisFolder", ResourceFileName = "FileConflict", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.Culture))
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.ResourceManager.GetString("FileOfThisTypeWithSameNameAlreadyExistsInThisFolder", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata();
        }

        [ExceptionDisplay("Shared-FileConflict-C4D9233A", "C4D9233A", "Shared", "FileConflict", "YouHaveAlreadyMadeChangesToAnotherVersionOfThisFile", "FileConflictUserException")]
        public static FileConflictUserException YouHaveAlreadyMadeChangesToAnotherVersionOfThisFile()
        {
            // Same parameterless pattern as the factory above. The conflict flags keep their
            // defaults unless the caller changes them.
            var EnglishMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.YouHaveAlreadyMadeChangesToAnotherVersionOfThisFile;
            var exception = new FileConflictUserException(EnglishMessage) { ExceptionCode = "Shared-FileConflict-C4D9233A", ResourceKey = "YouHaveAlreadyMadeChangesToAnotherVersionOfThisFile", ResourceFileName = "FileConflict", ResourceGroupName = "Shared" };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.Culture))
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.ResourceManager.GetString("YouHaveAlreadyMadeChangesToAnotherVersionOfThisFile", System.Globalization.CultureInfo.InvariantCulture);
            return exception.AddMetadata();
        }
    }
}
