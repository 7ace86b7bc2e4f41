using PelneRex.Shared.Commands;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PelneRex.Shared.Utilities;

namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// A stored (S)FTP server that exports and published content are sent to: host, port, log-on,
    /// protocol and encryption, and the root folder every relative path is placed under.
    /// </summary>
    public class FTPLocation : SerializationCollectionItem
    {
        private string _host;
        private int? _portNumber;
        private string _userName;
        private PasswordEncryptor _password = new PasswordEncryptor();
        private bool _useBasicFTP;
        private FtpProtocolType _ftpProtocol = FtpProtocolType.SFTP;
        private FtpEncryption _encryptionType = FtpEncryption.None;
        private string _rootFolder = string.Empty;
        private bool _isDefault;
        private ObservableCollection<EmailAddress> _emailNotifications;

        public override Type GetParentCollectionType()
        {
            return typeof(FTPLocations);
        }

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }

        [SerializorProperty("host")]
        public string Host
        {
            get { return _host; }
            set { if (_host != value) { _host = value; RaisePropertyChanged("Host"); ValidationStateChanged(); } }
        }

        /// <summary>
        /// The server's port; null for the protocol's own port.
        /// </summary>
        [SerializorProperty("port")]
        public int? PortNumber
        {
            get { return _portNumber; }
            set { if (_portNumber != value) { _portNumber = value; RaisePropertyChanged("PortNumber"); } }
        }

        [SerializorProperty("user")]
        public string UserName
        {
            get { return _userName; }
            set { if (_userName != value) { _userName = value; RaisePropertyChanged("UserName"); ValidationStateChanged(); } }
        }

        [SerializorProperty("pwd", Order = 1)]
        public PasswordEncryptor Password
        {
            get { return _password; }
            set { if (!ReferenceEquals(_password, value)) { _password = value; RaisePropertyChanged("Password"); } }
        }

        /// <summary>
        /// Whether plain FTP is used instead of SFTP.
        /// </summary>
        [SerializorProperty("basic")]
        public bool UseBasicFTP
        {
            get { return _useBasicFTP; }
            set { if (_useBasicFTP != value) { _useBasicFTP = value; RaisePropertyChanged("UseBasicFTP"); } }
        }

        [SerializorProperty("prot")]
        public FtpProtocolType FTPProtocol
        {
            get { return _ftpProtocol; }
            set { if (_ftpProtocol != value) { _ftpProtocol = value; RaisePropertyChanged("FTPProtocol"); } }
        }

        [SerializorProperty("enc")]
        public FtpEncryption EncryptionType
        {
            get { return _encryptionType; }
            set { if (_encryptionType != value) { _encryptionType = value; RaisePropertyChanged("EncryptionType"); } }
        }

        /// <summary>
        /// The server folder relative paths are placed under, for example "/exports".
        /// </summary>
        [SerializorProperty("root")]
        public string RootFolder
        {
            get { return _rootFolder; }
            set { if (_rootFolder != value) { _rootFolder = value ?? string.Empty; RaisePropertyChanged("RootFolder"); } }
        }

        /// <summary>
        /// Whether this location is the one exports use when none is chosen.
        /// </summary>
        [SerializorProperty("dflt")]
        public bool IsDefault
        {
            get { return _isDefault; }
            set { if (_isDefault != value) { _isDefault = value; RaisePropertyChanged("IsDefault"); } }
        }

        /// <summary>
        /// The addresses the location's administrators entered to be told about it (the FTP
        /// locations admin page's list); null until the first one is added.
        /// </summary>
        [SerializorProperty("emails")]
        public ObservableCollection<EmailAddress> EmailNotifications
        {
            get { return _emailNotifications; }
            set { if (!ReferenceEquals(_emailNotifications, value)) { _emailNotifications = value; RaisePropertyChanged("EmailNotifications"); } }
        }

        /// <summary>
        /// A server location can be tested (GetTestFTPCommand); a file-system folder cannot.
        /// </summary>
        public bool IsConnectivityTestSupported
        {
            get { return _ftpProtocol != FtpProtocolType.Filesystem; }
        }

        /// <summary>
        /// The server path of a path relative to the root folder: the two joined with one '/',
        /// for example root "/exports" and "run1/file.txt" give "/exports/run1/file.txt". With no
        /// root folder the path is given back as it is.
        /// </summary>
        public string AddRootFolder(string relativePath)
        {
            var root = (_rootFolder ?? string.Empty).Replace('\\', '/').TrimEnd('/');
            var path = (relativePath ?? string.Empty).Replace('\\', '/');
            if (root.Length == 0)
            {
                return path;
            }
            return root + "/" + path.TrimStart('/');
        }

        /// <summary>
        /// A command that sends the file at sourceFilePath (read through outputWriter) to
        /// destinationFolder/destinationFileName under the root folder. With useTemporaryFileName
        /// the file is written under a temporary name and renamed once complete (the data files;
        /// samples and summaries are sent as they are).
        /// </summary>
        public SendToSFTPCommand GetSendToSFTPCommand(global::PelneRex.Shared.FileOutputWriter outputWriter, string destinationFileName, string destinationFolder, string sourceFilePath, bool useTemporaryFileName, bool waitForCompletion)
        {
            var command = ApplyConnection(new SendToSFTPCommand(false, outputWriter, sourceFilePath), waitForCompletion);
            command.DestinationFolder = AddRootFolder(destinationFolder);
            command.DestinationFileName = destinationFileName;
            command.UseTemporaryFileName = useTemporaryFileName;
            return command;
        }

        /// <summary>
        /// A command that sends the content of a stream to destinationFolder/destinationFileName
        /// under the root folder.
        /// </summary>
        public SendToSFTPCommand GetSendToSFTPCommand(string destinationFileName, string destinationFolder, System.IO.Stream inputStream, bool useTemporaryFileName, bool waitForCompletion)
        {
            var command = ApplyConnection(new SendToSFTPCommand(false, inputStream), waitForCompletion);
            command.DestinationFolder = AddRootFolder(destinationFolder);
            command.DestinationFileName = destinationFileName;
            command.UseTemporaryFileName = useTemporaryFileName;
            return command;
        }

        /// <summary>
        /// A command that creates a folder (and the folders above it) under the root folder.
        /// </summary>
        public CreatSFTPDirectoryCommand GetCreatSFTPDirectoryCommand(string directoryPath, bool waitForCompletion)
        {
            var command = ApplyConnection(new CreatSFTPDirectoryCommand(), waitForCompletion);
            command.DirectoryPath = AddRootFolder(directoryPath);
            return command;
        }

        /// <summary>
        /// A command that answers (as a bool) whether a file under the root folder exists.
        /// </summary>
        public FileExistsSFTPCommand GetFileExistsSFTPCommand(string filePath, bool waitForCompletion)
        {
            var command = ApplyConnection(new FileExistsSFTPCommand(), waitForCompletion);
            command.FilePath = AddRootFolder(filePath);
            return command;
        }

        /// <summary>
        /// A command that tests the log-on to this location, listing its log-on folder.
        /// </summary>
        public TestSFTPCommand GetTestFTPCommand()
        {
            return ApplyConnection(new TestSFTPCommand(true), true);
        }

        /// <summary>
        /// A command that downloads a file from this location; the caller sets the remote path
        /// (FTPPath) and the local file (LocalPath).
        /// </summary>
        public DownloadFromSFTPCommand GetDownloadFromFTPCommand()
        {
            return ApplyConnection(new DownloadFromSFTPCommand(_useBasicFTP), true);
        }

        /// <summary>
        /// A command that deletes files (paths under the root folder).
        /// </summary>
        public DeleteFromSFTPCommand GetDeleteFromSFTPCommand(List<string> filesToDelete)
        {
            var command = ApplyConnection(new DeleteFromSFTPCommand(true), true);
            command.FilesToDelete = (filesToDelete ?? new List<string>()).ConvertAll(AddRootFolder);
            return command;
        }

        /// <summary>
        /// A command that deletes a folder under the root folder with everything in it.
        /// </summary>
        public DeleteSFTPDirectoryCommand GetDeleteSFTPDirectoryCommand(string directoryPath, bool waitForCompletion = true)
        {
            var command = ApplyConnection(new DeleteSFTPDirectoryCommand(), waitForCompletion);
            command.DirectoryPath = AddRootFolder(directoryPath);
            return command;
        }

        /// <summary>
        /// Puts this location's server, log-on and protocol on a command.
        /// </summary>
        private T ApplyConnection<T>(T command, bool waitForCompletion) where T : SFTPCommandBase
        {
            command.Host = _host;
            command.PortNumber = _portNumber;
            command.UserName = _userName;
            command.Password = _password?.GetDecryptedPassword();
            command.UseStandardFTP = _useBasicFTP;
            command.FTPProtocol = _ftpProtocol;
            command.EncryptionType = _encryptionType;
            command.WaitForCompletion = waitForCompletion;
            return command;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                if (string.IsNullOrWhiteSpace(_host))
                {
                    issues.Add(ValidationIssue.NoFTPDetailsHaveBeenSelected());
                }
                return issues;
            }
        }
    }
}
