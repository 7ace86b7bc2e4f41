using Newtonsoft.Json;
using System;
using System.Text;
using System.Xml.Linq;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Thrown when the file being saved against has different changes in the server's version
    /// of it.
    /// </summary>
    public class FileConflictUserException : UserException
    {
        // <summary>
        // Name of the user against which the file has last been committed.
        // </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Stored in UTC so the value written to XML by ToBinary is independent of the local zone
        /// of whichever side serializes it; the public property converts on the way out.
        /// </summary>
        private DateTime _modifiedDate;

        /// <summary>
        /// Date and time to which the file was committed at.
        /// </summary>
        public DateTime ModifiedDate
        {
            get
            {
                // Getter always returns local time, so a value set as UTC reads back shifted by
                // the local offset, not as the same instant's UTC form.
                return _modifiedDate.ToLocalTime();
            }
            set
            {
                // A value with Kind Unspecified is treated as local by ToUniversalTime, so callers
                // passing server UTC values must mark them as UTC or they shift by the local
                // offset.
                _modifiedDate = value.ToUniversalTime();
            }
        }

        /// <summary>
        /// Name of the file.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// ID of the file.
        /// </summary>
        public Guid FileID { get; set; }

        /// <summary>
        /// Defaults to true, so a freshly constructed exception reads as a version conflict until
        /// another flag is set.
        /// </summary>
        private bool _isVersionConflict = true;

        /// <summary>
        /// If this exception represents a version conflict.
        /// </summary>
        public bool IsVersionConflict
        {
            get { return _isVersionConflict; }
            // Version and file-name flags are kept mutually exclusive: setting one to true clears
            // the other, and setting it false sets the other true.
            set { _isVersionConflict = value; _isFileNameConflict = !value; }
        }

        private bool _isFileNameConflict;

        /// <summary>
        /// If this exception represents a file name conflict.
        /// </summary>
        public bool IsFileNameConflict
        {
            get { return _isFileNameConflict; }
            // Mirror of IsVersionConflict's setter; assigning false here makes IsVersionConflict
            // true.
            set { _isFileNameConflict = value; _isVersionConflict = !value; }
        }

        private bool _isDatabaseColumnConflict;

        /// <summary>
        /// If this exception represents a database column conflict.
        /// </summary>
        public bool IsDatabaseColumnConflict
        {
            get { return _isDatabaseColumnConflict; }
            // Setting this true clears both other flags, but setting it false sets both of them
            // true at once, breaking the exclusivity the other two setters keep.
            set { _isDatabaseColumnConflict = value; _isVersionConflict = !value; _isFileNameConflict = !value; }
        }

        /// <summary>
        /// If this exception represents a "username matches" conflict.
        /// </summary>
        public bool IsSameUserConflict { get; set; }

        /// <summary>
        /// The latest version of the file.
        /// </summary>
        public string LatestVersion { get; set; }

        /// <summary>
        /// The current version of the file.
        /// </summary>
        public string CurrentVersion { get; set; }

        /// <summary>
        /// Specify details using XML.
        /// </summary>
        [JsonIgnore]
        public override XElement Details
        {
            get
            {
                // Starts from the base element so base attributes are kept and these are added
                // beside them; the attribute names are the wire format and must match the setter.
                var xml = base.Details;
                xml.SetAttributeValue("user", UserName);
                // ToBinary of the UTC field keeps Kind in the value, so FromBinary in the setter
                // restores a UTC DateTime without string parsing.
                xml.SetAttributeValue("mDte", _modifiedDate.ToBinary().ToString());
                xml.SetAttributeValue("nme", FileName);
                xml.SetAttributeValue("iD", FileID.ToString());
                // IsFileNameConflict is not written; the reader derives it from "isVC" through the
                // property setter.
                xml.SetAttributeValue("isVC", IsVersionConflict.ToString());
                xml.SetAttributeValue("isDC", IsDatabaseColumnConflict.ToString());
                xml.SetAttributeValue("isSU", IsSameUserConflict.ToString());
                xml.SetAttributeValue("lV", LatestVersion);
                xml.SetAttributeValue("cV", CurrentVersion);
                return xml;
            }
            set
            {
                // Absent or unparsable attributes leave the current value of that field untouched
                // rather than resetting it, except the string fields, which become null.
                var xml = value;
                UserName = xml.Attribute("user")?.Value;
                if (xml.Attribute("mDte") != null &&
                    xml.Attribute("mDte") != null &&
                    long.TryParse(xml.Attribute("mDte").Value, out var _modifiedDateBinary))
                {
                    // Writes the field directly, bypassing the ModifiedDate setter, since the
                    // stored binary value is already UTC.
                    _modifiedDate = DateTime.FromBinary(_modifiedDateBinary);
                }
                FileName = xml.Attribute("nme")?.Value;
                if (Guid.TryParse(xml.Attribute("iD")?.Value, out var fileId))
                {
                    FileID = fileId;
                }
                if (bool.TryParse(xml.Attribute("isVC")?.Value, out var isVersionConflict))
                {
                    // Order matters: "isVC" is applied before "isDC", so a true "isDC" ends up
                    // clearing the version and file-name flags, and a false one leaves them as read.
                    IsVersionConflict = isVersionConflict;
                }
                if (bool.TryParse(xml.Attribute("isSU")?.Value, out var isSameUserConflict))
                {
                    IsSameUserConflict = isSameUserConflict;
                }
                if (bool.TryParse(xml.Attribute("isDC")?.Value, out var isDatabaseColumnConflict))
                {
                    if (isDatabaseColumnConflict)
                    {
                        IsDatabaseColumnConflict = true;
                    }
                    else
                    {
                        _isDatabaseColumnConflict = false;
                    }
                }
                LatestVersion = xml.Attribute("lV")?.Value;
                CurrentVersion = xml.Attribute("cV")?.Value;
            }
        }

        /// <summary>
        /// Configure the file ID.
        /// </summary>
        /// <param name="fileID"></param>
        /// <returns></returns>
        public FileConflictUserException WithFileID(Guid fileID)
        {
            // Fluent setters return the same instance so calls can chain after a factory method.
            FileID = fileID;
            return this;
        }

        /// <summary>
        /// Configure the user name.
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public FileConflictUserException WithUserName(string userName)
        {
            UserName = userName;
            return this;
        }

        /// <summary>
        /// Configure the modified date.
        /// </summary>
        /// <param name="modifiedDate"></param>
        /// <returns></returns>
        public FileConflictUserException WithModifiedDate(DateTime modifiedDate)
        {
            ModifiedDate = modifiedDate;
            return this;
        }

        /// <summary>
        /// Configure the file name.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public FileConflictUserException WithModifiedDate(string fileName)
        {
            FileName = fileName;
            return this;
        }

        /// <summary>
        /// Configure if this exception is for a version conflict.
        /// </summary>
        /// <param name="isVersionConflict"></param>
        /// <returns></returns>
        public FileConflictUserException WithIsVersionConflict(bool isVersionConflict)
        {
            IsVersionConflict = isVersionConflict;
            return this;
        }

        /// <summary>
        /// Construct this exception.
        /// </summary>
        public FileConflictUserException()
        {
            // Every constructor sets the same resource keys and the generic code; factory methods
            // below override them with a specific code.
            ResourceFileName = "FileConflict";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-FileConflict-0000000";
        }

        /// <summary>
        /// Construct this exception.
        /// </summary>
        public FileConflictUserException(string message) : base(message)
        {
            ResourceFileName = "FileConflict";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-FileConflict-0000000";
        }

        /// <summary>
        /// Construct this exception.
        /// </summary>
        public FileConflictUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "FileConflict";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-FileConflict-0000000";
        }

        /// <summary>
        /// <para>Exception message</para>
        /// <para>Value: {0}</para>
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        [ExceptionDisplay("Shared-FileConflict-0000000", "0000000", "Shared", "FileConflict", "WithMessage", "FileConflictUserException")]
        public static FileConflictUserException WithMessage(string message)
        {
            // AddMetadata is called on every factory result before it is returned.
            return new FileConflictUserException(message).AddMetadata();
        }

        /// <summary>
        /// <para>Exception message</para>
        /// <para>Value: {0}</para>
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        /// <returns></returns>
        public static FileConflictUserException WithMessage(string message, Exception exception)
        {
            return new FileConflictUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// <para>'{0}' has been checked out by {1} since it was last committed. Refresh the file and try again. </para>
        /// <para>Value: '{0}' has been checked out by {1} since it was last committed. Refresh the file and try again. </para>
        /// </summary>
        /// <param name="arg0"></param>
        /// <param name="arg1"></param>
        /// <returns></returns>
        [ExceptionDisplay("Shared-FileConflict-5284750", "5284750", "Shared", "FileConflict", "FileHasBeenCheckedOutByAnotherUser", "FileConflictUserException")]
        public static FileConflictUserException FileHasBeenCheckedOutByAnotherUser(object arg0, object arg1)
        {
            // The message uses the resource for the current UI culture; arg0 fills '{0}' and arg1
            // fills '{1}'.
            var exception = new FileConflictUserException(System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.FileHasBeenCheckedOutByAnotherUser, arg0, arg1))
            {
                ExceptionCode = "Shared-FileConflict-5284750",
                ResourceKey = "FileHasBeenCheckedOutByAnotherUser",
                ResourceFileName = "FileConflict",
                ResourceGroupName = "Shared",
            };
            // When the resource culture is not invariant, a second copy formatted from the
            // invariant resource is kept so logs carry the same text whatever the user's language.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.Culture))
            {
                exception.InvariantMessage = System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.ResourceManager.GetString("FileHasBeenCheckedOutByAnotherUser", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            // ExceptionCode and ResourceKey must stay equal to the ExceptionDisplay attribute
            // values above the method.
            return exception.AddMetadata();
        }

        /// <summary>
        /// <para>'{0}' has been modified by {1} since it was last committed. Refresh the file and try again. </para>
        /// <para>Value: '{0}' has been modified by {1} since it was last committed. Refresh the file and try again. </para>
        /// </summary>
        /// <param name="arg0"></param>
        /// <param name="arg1"></param>
        /// <returns></returns>
        [ExceptionDisplay("Shared-FileConflict-C7B9E01C", "C7B9E01C", "Shared", "FileConflict", "FileHasBeenModifiedByAnotherUser", "FileConflictUserException")]
        public static FileConflictUserException FileHasBeenModifiedByAnotherUser(object arg0, object arg1)
        {
            var exception = new FileConflictUserException(System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.FileHasBeenModifiedByAnotherUser, arg0, arg1))
            {
                ExceptionCode = "Shared-FileConflict-C7B9E01C",
                ResourceKey = "FileHasBeenModifiedByAnotherUser",
                ResourceFileName = "FileConflict",
                ResourceGroupName = "Shared",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.Culture))
            {
                exception.InvariantMessage = System.String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.ResourceManager.GetString("FileHasBeenModifiedByAnotherUser", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// <para>A file of this type with the same name already exists in this folder. See below for possible reasons: </para>
        /// <para>Value: A file of this type with the same name already exists in this folder. See below for possible reasons: </para>
        /// </summary>
        /// <returns></returns>
        [ExceptionDisplay("Shared-FileConflict-EF8E8EFB", "EF8E8EFB", "Shared", "FileConflict", "FileOfThisTypeWithSameNameAlreadyExistsInThisFolder", "FileConflictUserException")]
        public static FileConflictUserException FileOfThisTypeWithSameNameAlreadyExistsInThisFolder()
        {
            // Takes no arguments, so the resource text is used as is without String.Format.
            var exception = new FileConflictUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.FileOfThisTypeWithSameNameAlreadyExistsInThisFolder)
            {
                ExceptionCode = "Shared-FileConflict-EF8E8EFB",
                ResourceKey = "FileOfThisTypeWithSameNameAlreadyExistsInThisFolder",
                ResourceFileName = "FileConflict",
                ResourceGroupName = "Shared",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.ResourceManager.GetString("FileOfThisTypeWithSameNameAlreadyExistsInThisFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// <para>You've already made changes to another version of this file. You must save your changes to that file before you can save over it. </para>
        /// <para>Value: You've already made changes to another version of this file. You must save your changes to that file before you can save over it. </para>
        /// </summary>
        /// <returns></returns>
        [ExceptionDisplay("Shared-FileConflict-C4D9233A", "C4D9233A", "Shared", "FileConflict", "YouHaveAlreadyMadeChangesToAnotherVersionOfThisFile", "FileConflictUserException")]
        public static FileConflictUserException YouHaveAlreadyMadeChangesToAnotherVersionOfThisFile()
        {
            var exception = new FileConflictUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.YouHaveAlreadyMadeChangesToAnotherVersionOfThisFile)
            {
                ExceptionCode = "Shared-FileConflict-C4D9233A",
                ResourceKey = "YouHaveAlreadyMadeChangesToAnotherVersionOfThisFile",
                ResourceFileName = "FileConflict",
                ResourceGroupName = "Shared",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.FileConflict.ResourceManager.GetString("YouHaveAlreadyMadeChangesToAnotherVersionOfThisFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

    }
}
